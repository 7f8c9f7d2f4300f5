/*
 * Holds the strings and screen rectangle for one on-screen text box and loads them from numbered
 * script pages. Dialogue maps a page number to a single Change call, and the overload is picked by
 * how many strings follow the speaker. Each Change first calls ResetBox, which blanks both string
 * buffers, the counters and the rectangle. It then writes the speaker into name and the strings
 * into text from slot 0, and ends with SetXY to restore the dialogue rectangle. ChangeL runs the
 * same reset but writes into the separate line buffer and sets neither name nor a rectangle, so
 * its caller must position that box itself. Right after either call, only the buffer that call
 * wrote can hold non-empty strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BoDVIIPC
{
    /// <summary>
    /// All state sits in public fields. The methods here only write them, so reading the loaded
    /// page back (name, text, line and the four coordinates) is left to whatever code holds the
    /// instance.
    /// </summary>
    class TextBox
    {
        //Stuff the base needs set to show us where to draw the box
        public int myX1;
        /// <summary>
        /// SetXY and DescriptionXY both put 450 here and 649 in myY2, so the two layouts differ
        /// only in their horizontal span.
        /// </summary>
        public int myY1;
        /// <summary>
        /// After either setter this is larger than myX1: 1079 against 180 for dialogue, or 1151
        /// against 612 for descriptions. After ResetBox both are 0.
        /// </summary>
        public int myX2;
        /// <summary>
        /// The vertical span is 649 - 450 = 199 between the edges in both layouts.
        /// </summary>
        public int myY2;

        /// <summary>
        /// Body strings of the current page. Change writes them from slot 0 upward, so the k-th
        /// string passed after the speaker lands in text[k-1]. The 25 slots match the largest
        /// Change overload exactly.
        /// </summary>
        public string[] text;
        /// <summary>
        /// Separate buffer written only by ChangeL, from slot 0 upward. Its 117 slots are more than
        /// the 20 the widest ChangeL fills, and the rest keep the empty strings from the
        /// constructor or ResetBox.
        /// </summary>
        public string[] line;

        //These are split text stuff
        public int lastSpace;

        //These two are used to make sure we don't go off the deep end
        public int startText;
        /// <summary>
        /// startText, startSpot, endText and endSpot are only ever set to 0 in this class, by the
        /// constructor and by ResetBox, so every new page starts with all four at zero.
        /// </summary>
        public int startSpot;

        /// <summary>
        /// Reset together with startText and startSpot. Any value stored here from outside is lost
        /// on the next Change or ChangeL.
        /// </summary>
        public int endText;
        /// <summary>
        /// Like endText, zeroed on every reset and written nowhere else in this class.
        /// </summary>
        public int endSpot;

        /// <summary>
        /// maxLines goes back to 0 on each Change and ChangeL. No method here computes it from the
        /// number of strings a page passes.
        /// </summary>
        public int maxLines;

        /// <summary>
        /// pressA is zeroed by every reset, so any count kept in it does not carry over from one
        /// page to the next.
        /// </summary>
        public int pressA;
        /// <summary>
        /// startLine is reset alongside pressA whenever a new page is loaded through Change or
        /// ChangeL.
        /// </summary>
        public int startLine;

        //Character name
        public string name;

        //Did we come from a dialogue
        public bool DialogueSwitch;

        //Basic Dialogue Settings
        public TextBox()
        {
            // Both arrays are created once here and never replaced anywhere in this class.
            // ResetBox, Change and ChangeL only overwrite elements, so a reference to text or line
            // taken earlier keeps showing whatever page is current.
            text = new string[25];
            // line gets 117 slots against 25 for text. Only the first 20 can ever be filled by a
            // ChangeL overload; the rest stay as the empty strings written below.
            line = new string[117];

            // The bound 25 is written out rather than read from text.Length, so it must match the
            // array size on the line above. If the array grew without this loop changing, the
            // extra slots would start as null.
            for (int a = 0; a < 25; a++)
            {
                // Without this fill every slot would start as null. After it, a slot that no
                // Change call has written reads as an empty string.
                text[a] = "";
            }

            // Same written-out count, here 117, matching the size given to line. The loop in
            // ResetBox repeats this number and must change with it.
            for (int a = 0; a < 117; a++)
            {
                // Every line slot starts as an empty string, so a ChangeL that fills only a few
                // slots still leaves defined values in the rest.
                line[a] = "";
            }

            // The counters and rectangle below get exactly the values ResetBox writes. A fresh box
            // and one just reset therefore match, except for name, which stays null until the
            // first Change.
            lastSpace = 0;

            // Kept equal to the ResetBox values. If a field is added to one block, it needs adding
            // to the other as well, or a reset box and a new box will differ.
            startText = 0;
            startSpot = 0;

            endText = 0;
            endSpot = 0;

            // A new box reports zero lines until something outside this class sets maxLines.
            maxLines = 0;

            // A new box has a zero-size rectangle until SetXY or DescriptionXY runs, either
            // directly or through Change.
            myX1 = 0;
            myX2 = 0;
            myY1 = 0;
            myY2 = 0;

            // Counters start at zero here, just as after every reset.
            pressA = 0;
            startLine = 0;
        }

        /// <summary>
        /// Returns the buffers, counters and rectangle to their just-constructed values, but leaves
        /// name and DialogueSwitch as they were. Change and ChangeL call it first so that no string
        /// from an earlier, longer page can show through on a shorter one.
        /// </summary>
        public void ResetBox()
        {
            // This full clear matters for overloads with eight or fewer strings, which blank only
            // up to text[7] themselves. After a ten-string page, text[8] and text[9] would
            // otherwise survive into a following one-string page.
            for (int a = 0; a < 25; a++)
            {
                // Each slot goes back to an empty string, not null, keeping the state the
                // constructor established.
                text[a] = "";
            }

            // line is cleared here too, so any Change wipes a description loaded earlier with
            // ChangeL, and any ChangeL wipes the previous dialogue text.
            for (int a = 0; a < 117; a++)
            {
                // Same 117 bound as in the constructor. It has to match the size of line or this
                // loop will either miss slots or run past the end.
                line[a] = "";
            }

            // lastSpace and the four start/end counters below go back to 0 on every new page.
            lastSpace = 0;

            startText = 0;
            startSpot = 0;

            endText = 0;
            endSpot = 0;

            // maxLines is zeroed with the rest, so a count left over from the previous page never
            // applies to the new one.
            maxLines = 0;

            // The rectangle goes to all zeros. It stays there after ResetBox alone or after
            // ChangeL, until an XY setter runs.
            myX1 = 0;
            myX2 = 0;
            myY1 = 0;
            myY2 = 0;

            // pressA and startLine restart at 0, which also happens on every Change because Change
            // calls this method.
            pressA = 0;
            startLine = 0;
        }

        /// <summary>
        /// Dialogue layout: 180 to 1079 across and 450 to 649 down, a 899 by 199 gap between the
        /// edges. Every Change overload calls this as its last step.
        /// </summary>
        public void SetXY()
        {
            // Left edge of the dialogue box, well left of the 612 used by DescriptionXY.
            myX1 = 180;
            myX2 = 1079;
            myY1 = 450;
            // Bottom edge, shared with DescriptionXY.
            myY2 = 649;
        }

        /// <summary>
        /// Description layout: the same vertical band as SetXY, but 612 to 1151 across, 539 between
        /// the edges, so narrower and further right. The two spans overlap only from 612 to 1079.
        /// ChangeL does not call this, so a box loaded with ChangeL keeps a zero rectangle until it
        /// is called.
        /// </summary>
        public void DescriptionXY()
        {
            // Starts 432 units to the right of the dialogue box's left edge (612 - 180).
            myX1 = 612;
            // Ends 72 units past the dialogue box's right edge (1151 - 1079).
            myX2 = 1151;
            myY1 = 450;
            myY2 = 649;
        }

        /// <summary>
        /// Largest overload: 25 strings after the speaker, exactly one per slot of text. A page
        /// that needs a 26th string has no overload to call, and text would need a larger array as
        /// well.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS, string textT, string textU, string textV, string textW, string textX, string textY)
        {
            //Set our X1 and Y1
            ResetBox();
            // name is written after ResetBox, which leaves name alone. The previous speaker is
            // replaced, and a null nam would be stored as null.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            text[18] = textS;
            text[19] = textT;
            text[20] = textU;
            text[21] = textV;
            text[22] = textW;
            text[23] = textX;
            // text has indices 0 to 24, so this overload writes every one of them and none keeps
            // the empty string ResetBox just wrote.
            text[24] = textY;
            // Must come after ResetBox, which zeroes myX1 to myY2. Moving it above ResetBox would
            // leave every dialogue page with a 0,0,0,0 box.
            SetXY();
        }

        /// <summary>
        /// Overload for 24 strings, textA to textX.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS, string textT, string textU, string textV, string textW, string textX)
        {
            //Set our X1 and Y1
            ResetBox();
            // Speaker first, then slots 0 to 23. text[24] is not assigned here and keeps the empty
            // string ResetBox wrote.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            text[18] = textS;
            text[19] = textT;
            text[20] = textU;
            text[21] = textV;
            text[22] = textW;
            // textX lands in slot 23, one short of the end of the array.
            text[23] = textX;
            // Sets the dialogue rectangle after the reset, as in every Change overload.
            SetXY();
        }

        /// <summary>
        /// Overload for 23 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS, string textT, string textU, string textV, string textW)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 22; slots 23 and 24 stay empty from the reset just above.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            text[18] = textS;
            text[19] = textT;
            text[20] = textU;
            text[21] = textV;
            // Last assignment: textW goes to slot 22.
            text[22] = textW;
            SetXY();
        }

        /// <summary>
        /// Overload for 22 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS, string textT, string textU, string textV)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 21, leaving three empty slots, 22 to 24.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            text[18] = textS;
            text[19] = textT;
            text[20] = textU;
            // textV is the 22nd string and lands at index 21.
            text[21] = textV;
            SetXY();
        }

        /// <summary>
        /// Overload for 21 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS, string textT, string textU)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 20; the reset leaves slots 21 to 24, four in all, as empty strings.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            text[18] = textS;
            text[19] = textT;
            text[20] = textU;
            SetXY();
        }

        /// <summary>
        /// Overload for 20 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS, string textT)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 19, leaving five empty slots at the end of text.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            text[18] = textS;
            // Slot 19, the 20th string, is the last one written.
            text[19] = textT;
            SetXY();
        }

       

        /// <summary>
        /// Overload for 19 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 18. Slots 19 to 24, six in all, rely on ResetBox for their empty
            // strings.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            text[18] = textS;
            SetXY();
        }

        /// <summary>
        /// Overload for 18 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 17. The seven slots from 18 to 24 stay empty.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            SetXY();
        }

        /// <summary>
        /// Overload for 17 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 16. Eight trailing slots, 17 to 24, keep the reset value.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            SetXY();
        }

        /// <summary>
        /// Overload for 16 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 15; slots 16 to 24 remain empty strings.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            SetXY();
        }

        /// <summary>
        /// Overload for 15 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 14; ten slots, 15 to 24, are left as ResetBox set them.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            SetXY();
        }

        /// <summary>
        /// Overload for 14 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 13; slots 14 to 24 stay empty.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            SetXY();
        }

        /// <summary>
        /// Overload for 13 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 12, leaving twelve empty slots.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            SetXY();
        }

        /// <summary>
        /// Overload for 12 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 11; slots 12 to 24 stay empty.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            SetXY();
        }

        /// <summary>
        /// Overload for 11 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 10; the remaining fourteen slots keep empty strings.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            SetXY();
        }

        /// <summary>
        /// Overload for 10 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 9. After this page, a shorter page still shows no leftovers in
            // slots 8 and 9 because its own ResetBox clears them.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            SetXY();
        }

        /// <summary>
        /// Overload for 9 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 8; slots 9 to 24 stay empty.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            SetXY();
        }

        /// <summary>
        /// Overload for 8 strings, the largest one that fills exactly the block text[0] to text[7].
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 7. Slots 8 to 24, seventeen in all, keep the reset's empty strings.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            SetXY();
        }

        /// <summary>
        /// Overload for 7 strings. From here down, each overload also blanks the unused slots up to
        /// text[7] itself.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF, string textG)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 6, then writes "" into slot 7 below.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            // Slot 7 is the last slot the short overloads blank by hand; slots 8 to 24 rely on
            // ResetBox alone for their empty strings.
            text[7] = "";
            SetXY();
        }

        /// <summary>
        /// Overload for 6 strings.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE, string textF)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 5 and blanks slots 6 and 7 below.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            // Slot 6 already holds "" from ResetBox; it is written again here along with slot 7.
            text[6] = "";
            text[7] = "";
            SetXY();
        }

        /// <summary>
        /// Overload for 5 strings. Script pages 309 and 853 reach this one: slots 0 to 4 hold their
        /// strings and slots 5 to 7 are blanked.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD, string textE)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 4; slots 5, 6 and 7 are set to "" just below.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = "";
            text[6] = "";
            text[7] = "";
            SetXY();
        }

        /// <summary>
        /// Overload for 4 strings; page 945 uses it, putting a name in text[0] and three short
        /// lines in text[1] to text[3].
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC, string textD)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 3, then blanks slots 4 to 7.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = "";
            text[5] = "";
            text[6] = "";
            text[7] = "";
            SetXY();
        }

        /// <summary>
        /// Overload for 3 strings. Page 3 uses it for ". . ." followed by two bracketed sentences,
        /// and several tombstone pages use it for a name followed by two lines.
        /// </summary>
        public void Change(string nam, string textA, string textB, string textC)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 to 2, then blanks slots 3 to 7.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = "";
            text[4] = "";
            text[5] = "";
            text[6] = "";
            text[7] = "";
            SetXY();
        }

        /// <summary>
        /// Overload for 2 strings. Pages spoken by "DEM" use it as ". . ." in text[0] and a
        /// bracketed sentence in text[1].
        /// </summary>
        public void Change(string nam, string textA, string textB)
        {
            //Set our X1 and Y1
            ResetBox();
            // Fills slots 0 and 1, then blanks slots 2 to 7.
            name = nam;
            text[0] = textA;
            text[1] = textB;
            text[2] = "";
            text[3] = "";
            text[4] = "";
            text[5] = "";
            text[6] = "";
            text[7] = "";
            SetXY();
        }

        /// <summary>
        /// Overload for a single string. A one-line script page ends with its text in text[0] and
        /// text[1] to text[7] written as "".
        /// </summary>
        public void Change(string nam, string textA)
        {
            //Set our X1 and Y1
            ResetBox();
            // Only slot 0 receives a caller string; the rest of the array is empty after this
            // method.
            name = nam;
            text[0] = textA;
            text[1] = "";
            text[2] = "";
            text[3] = "";
            text[4] = "";
            text[5] = "";
            text[6] = "";
            text[7] = "";
            // Even a one-word page ends with the full dialogue rectangle, 180..1079 by 450..649.
            SetXY();
        }

        //Set descriptions with same name
        public void ChangeL(string textA)
        {
            // Clears text, line, counters and rectangle, then fills line[0] only. Unlike Change it
            // neither sets name nor calls an XY setter, so name keeps the previous speaker and all
            // four coordinates stay 0 until the caller picks a layout.
            ResetBox();
            // A single description line goes into slot 0; text stays fully empty from the reset.
            line[0] = textA;
        }

        public void ChangeL(string textA, string textB)
        {
            // Two lines: line[0] and line[1]. Slots 2 to 116 stay empty, and the rectangle remains
            // zero.
            ResetBox();
            line[0] = textA;
            line[1] = textB;
        }

        public void ChangeL(string textA, string textB, string textC)
        {
            // Three lines into slots 0 to 2. name is not touched, so it still holds whatever the
            // last Change stored, or null if Change has never run.
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
        }

        public void ChangeL(string textA, string textB, string textC, string textD)
        {
            // Reset comes before the writes, as in Change. Reversing the order would wipe the
            // lines just written.
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
        }

        /// <summary>
        /// Five lines into slots 0 to 4.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
        }

        /// <summary>
        /// Six lines into slots 0 to 5.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
        }

        /// <summary>
        /// Seven lines into slots 0 to 6.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
        }

        /// <summary>
        /// Eight lines into slots 0 to 7. Unlike the short Change overloads, no ChangeL blanks the
        /// trailing slots itself; it relies entirely on ResetBox.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
        }

        /// <summary>
        /// Nine lines into slots 0 to 8.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
        }

        /// <summary>
        /// Ten lines into slots 0 to 9.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
        }

        /// <summary>
        /// Eleven lines into slots 0 to 10.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
        }

        /// <summary>
        /// Twelve lines into slots 0 to 11.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
        }

        /// <summary>
        /// Thirteen lines into slots 0 to 12.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
        }

        /// <summary>
        /// Fourteen lines into slots 0 to 13.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
        }

        /// <summary>
        /// Fifteen lines into slots 0 to 14.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
        }

        /// <summary>
        /// Sixteen lines into slots 0 to 15.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
            line[15] = textP;
        }

        /// <summary>
        /// Seventeen lines into slots 0 to 16.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
            line[15] = textP;
            line[16] = textQ;
        }

        /// <summary>
        /// Eighteen lines into slots 0 to 17.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
            line[15] = textP;
            line[16] = textQ;
            line[17] = textR;
        }

        /// <summary>
        /// Nineteen lines into slots 0 to 18.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
            line[15] = textP;
            line[16] = textQ;
            line[17] = textR;
            line[18] = textS;
        }

        /// <summary>
        /// Largest ChangeL: twenty lines into slots 0 to 19. Slots 20 to 116 keep their empty
        /// strings.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS, string textT)
        {
            // The reset here also zeroes myX1 to myY2, so a box that was on screen at the dialogue
            // position loses its rectangle.
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
            line[15] = textP;
            line[16] = textQ;
            line[17] = textR;
            line[18] = textS;
            // Slot 19 is the last one any ChangeL writes.
            line[19] = textT;
        }
        
        //set dialogue
        public void Dialogue(int page)
        {
            // Selects one page by number and loads it through Change. There is no default label,
            // so a number with no case, such as -1 or 1501, matches nothing and leaves name, text
            // and the rectangle exactly as the previous call left them. No case touches line,
            // since every non-empty case goes through Change.
            switch (page)
            {
                // An empty speaker string is passed for narration. It is stored in name as "", not
                // null, so a narrated page differs from a spoken one only by name being empty.
                case 0:
                    Change("", "Welcome to Breath of Death VII: The Beginning. As we begin our story, we find our silent protagonist in the den of a vile band of trolls. Let's look in on him, shall we?");
                    break;
                // Speaker "DEM" with the single string ". . ." uses the one-string overload, so
                // text[1] is cleared. Compare page 3, where the same speaker gets two more
                // strings.
                case 1:
                    Change("DEM", ". . .");
                    break;
                // A long sentence goes into text[0] in one piece. Nothing in this class splits it
                // across slots or lines.
                case 2:
                    Change("", "What DEM lacks in verbosity, he more than makes up in stoicism and rugged good looks. However, since you're going to be spending quite some time with DEM, it would probably be for the best if I turned on the Thoughts-Subtitle-O-Matic.");
                    break;
                // Three strings after the speaker pick the three-string overload. text[0] is ". .
                // .", text[1] and text[2] hold the two bracketed sentences, and text[3] to text[7]
                // are set empty by that overload.
                case 3:
                    Change("DEM", ". . .", "(This band of trolls has terrorized the town of Palad-Lennus for the last time!", "They shall learn to fear the blade of DEM the Skeleton!)");
                    break;
                case 4:
                    Change("", "Now it's all up to you, brave game player. Do try your best not to get good old DEM killed at the first sign of battle, would you?");
                    break;
                // A question page, but this method returns nothing and records no answer. Page 6
                // only supplies the next text; whichever code calls Dialogue decides which page
                // follows.
                case 5:
                    Change("", "Would you like to see the controls?");
                    break;
                // Plain narration; nothing here opens a controls screen. The method only loads
                // strings.
                case 6:
                    Change("", "Even though that means no, we're going to assume that you choose it for comedic value and show you the controls screen anyway.");
                    break;
                case 7:
                    Change("Troll A", "Hey, look at this puny little skeleton warrior! Does he seriously think he can take on our chief?");
                    break;
                // Two-string form: ". . ." in text[0] and the bracketed thought in text[1], via
                // the two-string overload.
                case 8:
                    Change("DEM", ". . .", "(Only a fool looks down upon an enemy before he has beaten them into submission.)");
                    break;
                // The whole sentence sits in text[0], however long. Any wrapping to fit the
                // 899-wide box has to happen outside these methods.
                case 9:
                    Change("Troll B", "Ha! I bet this skeleton is so dumb that he doesn't realize that he can restore his MP & save the game just by stepping into that pillar of light in front of us. He could freely use his special techniques on us and then regain all his lost MP in the blink of an eye.");
                    break;
                case 10:
                    Change("DEM", ". . .", "(Thanks for the tip. Let's dance!)");
                    break;
                case 11:
                    Change("", "DEM approaches the troll chief. A truly legendary exchange ensues.");
                    break;
                // Two strings, so the second sentence lands in text[1] as its own entry rather
                // than being joined to the first.
                case 12:
                    Change("Troll Chief", "What is an undead man? A miserable little pile of secrets!", ". . . and bones!");
                    break;
                // The bracketed string starts with a space after the opening bracket. Strings are
                // stored as given, with no trimming.
                case 13:
                    Change("DEM", ". . .", "( Enough talk! Have at you!)");
                    break;
                // Narration again, with name set to "". A page that follows a spoken page always
                // replaces the speaker, because every Change writes name.
                case 14:
                    Change("", "And so, with the troll chief defeated, DEM heads back to tell the inhabitants of Palad-Lennus of his success. Will DEM find a beautiful new companion to join his adventures there? Press on, bold adventurer!");
                    break;
                case 15:
                    Change("Syd", "Welcome to the town of Palad-Lennus.");
                    break;
                case 16:
                    Change("Barkeeper", "Welcome back, DEM! What'll it be? The usual?");
                    break;
                // Speaker "DEM" with a thought in text[1], the same slot layout as pages 3, 8 and
                // 10.
                case 17:
                    Change("DEM", ". . .", "(Actually, I'd like something with a bit more kick. . .)");
                    break;
                case 18:
                    Change("Barkeeper", "The usual it is! One chocolate milk coming up!");
                    break;
                // Only two short strings, but the reset inside Change still clears all 25 slots of
                // text and all 117 of line.
                case 19:
                    Change("DEM", ". . .", "(Sigh)");
                    break;
                case 20:
                    Change("Alyl", "I've heard rumors of a fabulous treasure guarded by terrible monsters in a cave to the northwest. Many adventurers have sought to claim this treasure, but none have succeeded. Shall you be the first?");
                    break;
                case 21:
                    Change("Elmin", "The town of Lufestpolis lies to the east, but to reach it, you have to pass through the graveyard of lost souls.");
                    break;
                case 22:
                    Change("Kazuma", "A skilled mage once told me that the better you perform in combat, the more MP you'll regain when you're victorious. Defeat the enemy quickly for maximum regeneration!");
                    break;
                case 23:
                    Change("Rozari", "The more hits you make in combat, the higher your combat count will rise, and the more powerful Combo Boost skills will become. Watch out for Combo Break skills though - they reset the combo count to zero.");
                    break;
                case 24:
                    Change("Delt", "If you fight a lot of battles in a single area, enemies there will do their best to avoid you. Don't worry though, you can always initiate a battle on your own, by selecting the Fight command from the main menu.");
                    break;
                // A new speaker name appears here. name holds any string, so a new speaker needs
                // no setup beyond the call.
                case 25:
                    Change("SARA", "Yay! I've been waiting for you to get back, brave hero, and here you are! I'm so excited!");
                    break;
                // A very short thought still goes through the two-string overload, with text[2] to
                // text[7] written as "".
                case 26:
                    Change("DEM", ". . .", "(Huh?)");
                    break;
                case 27:
                    Change("SARA", "Where are my manners? I forgot to introduce myself! How embarrassing! I'm SARA the historian! I'm on a quest to explore ancient ruins and uncover the secrets of the past and you're just the bodyguard I need! So what do you say?");
                    break;
                case 28:
                    Change("DEM", ". . .", "(Wait, what?)");
                    break;
                case 29:
                    Change("SARA", "So you'll do it? Wonderful! The first ruins I want to go visit are to the east, but before we do that we should probably talk to the townspeople for tips and explore the countryside for fun and profit!");
                    break;
                case 30:
                    Change("DEM", ". . .", "(This has got to be the most hyper girl I've ever seen.)");
                    break;
                case 31:
                    Change("SARA", "I heard that! Did I neglect to mention that I'm also a mind reader? Well, I am, so don't go thinking anything naughty! Heehee!");
                    break;
                case 32:
                    Change("DEM", ". . .", "(Oh brother!)");
                    break;
                // Announces a party change as text only. This page changes no party or game state;
                // it only sets name and text.
                case 33:
                    Change("", "SARA has forcefully joined your party!");
                    break;
                // The technique named here is display text. Dialogue grants nothing.
                case 34:
                    Change("", "DEM & SARA gain the Unite technique, Fire & Ice!");
                    break;
                // A single long narration string in text[0].
                case 35:
                    Change("", "Unite techniques are special abilities that require two or more characters to use. As you progress through the story and gain more allies, more unite techniques will be made available to you.");
                    break;
                case 36:
                    Change("", "And so the skeleton DEM and the ghost SARA team up to embark on a phantastic adventure!");
                    break;
                case 37:
                    Change("", "Will they discover the secrets of the past? Will they find true love? Will they find two more allies to join their quest? Yes! Maybe! Yes!");
                    break;
                case 38:
                    Change("DEM", ". . .", "(The monsters here are more dangerous than those near Palad-Lennus. Stay close by my side.)");
                    break;
                case 39:
                    Change("SARA", "Ooh! How romantic! My white knight in shiny armor!");
                    break;
                case 40:
                    Change("DEM", ". . .", "(Are all women like this?)");
                    break;
                // Narration page; name is "" and the rectangle is the dialogue one, not the
                // description one.
                case 41:
                    Change("", "You can feel the presence of a terrifying demon. . .");
                    break;
                case 42:
                    Change("Reaper", "The black wind howls again...");
                    break;
                // Page 44 is not next; its label sits near the bottom of the switch with an empty
                // body. Reading order therefore jumps from 43 to 45 without leaving a page number
                // unhandled.
                case 43:
                    Change("Reaper", "You undead do not belong in this world. Let me take you to your final resting place!");
                    break;
                // Resumes after 43. Case order inside a switch has no effect on which label
                // matches.
                case 45:
                    Change("DEM", ". . .", "(The exit is just up ahead. We should stop in Lufestpolis for supplies and news before we explore these ruins of yours.)");
                    break;
                case 46:
                    Change("SARA", "Good thinking! Brave and intelligent! The perfect travelling companion!");
                    break;
                case 47:
                    Change("DEM", ". . .", "(If only you put this kind of enthusiasm into your fighting.)");
                    break;
                case 48:
                    Change("SARA", "Shepherd!");
                    break;
                case 49:
                    Change("Shepherd", "Rex!");
                    break;
                case 50:
                    Change("Shepherd", "Excuse me, but have you seen my lost mutant sheep, Rex? I can't find him anywhere and I'm almost positive I didn't eat him last night.");
                    break;
                case 51:
                    Change("SARA", "Almost positive?");
                    break;
                case 52:
                    Change("Shepherd", "Well, you know how things are when it's late at night and you're in the mood for a bit of mutton. Burp!");
                    break;
                case 53:
                    Change("Naya", "Ruins? Why, yes, I do believe there are some ruins nearby. Just head east, cross the two rivers, and you'll find some ruins in a clearing surrounded by swamps.");
                    break;
                case 54:
                    Change("Fiora", "If you go exploring the ruins to the east, watch out for that crazy techno-freak vampire, LITA. She's always there, searching for new machines to mess around with.");
                    break;
                case 55:
                    Change("Janas", "Do you got a good feeling? I know I got a good feeling.");
                    break;
                case 56:
                    Change("SARA", "I got a good feeling too!");
                    break;
                case 57:
                    Change("DEM", ". . .", "(Everyone around me is insane.)");
                    break;
                case 58:
                    Change("Talon", "It doesn't matter how many times you save the day, a good merchant still won't give you a discount on weapons and armor.");
                    break;
                // One string with several sentences; they all stay together in text[0].
                case 59:
                    Change("Drick", "Our continent is divided into four major regions. There's Palad-Lennus to the southwest, Lufestpolis to the southeast, and Motherbound to the northeast. No one knows for sure what's to the northwest. I bet adventurers like yourselves are just dying to find out.");
                    break;
                case 60:
                    Change("SARA", "DEM, let's go to the northwest!");
                    break;
                case 61:
                    Change("DEM", ". . .", "(We'll see.)");
                    break;
                case 62:
                    Change("Nabi", "Hey, listen! There's some good treasure if you explore off the beaten track. But don't tell anyone. It's a secret to everybody!");
                    break;
                case 63:
                    Change("LITA", "Howdy! You're not here to steal all my money, are you?");
                    break;
                case 64:
                    Change("SARA", "No, we're just. . .");
                    break;
                case 65:
                    Change("LITA", "Or stick a stake through my heart?");
                    break;
                case 66:
                    Change("SARA", "No!");
                    break;
                case 67:
                    Change("LITA", "Or chop off my head?");
                    break;
                case 68:
                    Change("SARA", "Of course not!");
                    break;
                case 69:
                    Change("LITA", "Just wanted to make sure. You can never be too careful in a place like this.");
                    break;
                case 70:
                    Change("LITA", "The name's LITA, vampire inventor and scavenger of old technology extraordinaire. What brings you two to this old junk heap?");
                    break;
                case 71:
                    Change("SARA", "I'm SARA and this here is my bodyguard, DEM.");
                    break;
                case 72:
                    Change("DEM", ". . .", "(Not bodyguard. Hero.)");
                    break;
                case 73:
                    Change("SARA", "We're on a quest to discover the secrets of the past by searching old ruins for ancient artifacts.");
                    break;
                case 74:
                    Change("LITA", "Sounds like fun. Count me in.");
                    break;
                case 75:
                    Change("SARA", "Yay! The more, the merrier!");
                    break;
                case 76:
                    Change("DEM", ". . .", "(Wait, we just met you! Besides, I work best alone.)");
                    break;
                case 77:
                    Change("SARA", "DEM said he's happy to have you on the team.");
                    break;
                // Same wording pattern as page 33 but with a different name inside the text; each
                // page is its own literal, so editing one does not change the other.
                case 78:
                    Change("", "LITA has forcefully joined your party!");
                    break;
                case 79:
                    Change("", "You can feel the presence of a terrifying robot.");
                    break;
                case 80:
                    Change("Robot", "I am error.");
                    break;
                case 81:
                    Change("", "The robot stops moving.");
                    break;
                case 82:
                    Change("SARA", "What a terrifying machine!");
                    break;
                case 83:
                    Change("LITA", "It's not its fault that it was trying to kill us. Robots just do what they've been programmed to do. In fact, I bet that I could fix it up so that it's a great help to us!");
                    break;
                case 84:
                    Change("DEM", ". . .", "(We just defeated this monster and now you want to bring it back to life? What a foolish idea.)");
                    break;
                case 85:
                    Change("SARA", "DEM says that he's scared of the big bad robot.");
                    break;
                case 86:
                    Change("DEM", ". . .", "(I said nothing of the sort! I just think it's a waste of time.)");
                    break;
                case 87:
                    Change("LITA", "Don't worry! I won't reactivate it until I'm sure it won't try to kill us.");
                    break;
                case 88:
                    Change("", "Several hours pass while LITA fiddles with the robot.");
                    break;
                case 89:
                    Change("DEM", ". . .", "(Will this ever end?)");
                    break;
                case 90:
                    Change("LITA", "Hmm...this is interesting.");
                    break;
                case 91:
                    Change("SARA", "Did you figure out how to fix it?");
                    break;
                case 92:
                    Change("LITA", "No, the robot's too far gone to repair. However, listen to this. Someone tampered with this robot before it attacked us. Yup, here's your problem. Someone set this thing to Evil.");
                    break;
                case 93:
                    Change("SARA", "Why would someone do such a thing?");
                    break;
                case 94:
                    Change("LITA", "Guess they didn't want it accomplishing its goal. Looking at the original code, the robot's original purpose was to retrieve 6 magical crystals from a large ruined city surrounded by mountains and deliver them to a certain location in the desert badlands.");
                    break;
                case 95:
                    Change("SARA", "Large ruined city surrounded by mountains. . .that must be referring to the city of Langsong!");
                    break;
                case 96:
                    Change("SARA", "Hey, DEM! Let's go to Langsong and look for those crystals! It's a big ruin so we're sure to find more secrets of the past! Besides, we owe it to Mr. Robot to fulfill his mission since we destroyed him.");
                    break;
                case 97:
                    Change("DEM", ". . .", "(I don't think we owe anything to anyone who was trying to kill us.)");
                    break;
                case 98:
                    Change("LITA", "That's a great idea! We'll be able to find all sorts of nifty gadgets in a big ruin like that!");
                    break;
                // States a mission as text only; this method stores no mission or goal.
                case 99:
                    Change("", "You have acquired a new mission - To travel to the ruined city of Langsong and acquire the 6 magical crystals.");
                    break;
                // Long narration in a single slot, like page 9.
                case 100:
                    Change("", "Yes, seriously. You're supposed to go collect magic crystals now. Deal with it. Just be glad that the developers are lazy enough that they stuck the crystals all in the same place instead of making you traipse about the four corners of the world looking for them.");
                    break;
                case 101:
                    Change("LITA", "There's a series of caves near Motherbound that lead to the ruins so Motherbound should be our next destination.");
                    break;
                case 102:
                    Change("SARA", "To Motherbound!");
                    break;
                case 103:
                    Change("DEM", ". . .", "(Motherbound is up north. There's a chain of mountains in the way so we'll need to pass through the Water Cave to get there.)");
                    break;
                case 104:
                    Change("", "You can feel the presence of a terrifying dragon.");
                    break;
                case 105:
                    Change("DEM", ". . .", "(Are you okay?)");
                    break;
                case 106:
                    Change("SARA", "Yes, thanks for asking!");
                    break;
                // The points mentioned are display text; nothing here changes a relationship
                // value.
                case 107:
                    Change("", "DEM and SARA gain 10 relationship points!");
                    break;
                case 108:
                    Change("LITA", "Just a little farther and we'll be in Motherbound. We should stop there to regroup and find out about the area.");
                    break;
                case 109:
                    Change("Guard", "Stop! No one enters these caves without the permission of the lord ruler of Motherbound!");
                    break;
                case 110:
                    Change("DEM", ". . .", "(Looks like we need to pay this lord ruler a visit.)");
                    break;
                // Narration with name "". The blocked entrance it describes is not enforced by
                // this page.
                case 111:
                    Change("", "Nope. Sorry. Nada. No sequence breaking allowed in this game. You're not getting in here until you're carrying a bunch of crystals from the ruins of Langsong.");
                    break;
                case 112:
                    Change("Aeri", "The equipment at the shop here is so expensive. But the monsters around town are so powerful, I can't go out and hunt them for gold without facing certain doom. I'm so unlucky. Why couldn't I have started out in Palad-Lennus where the monsters are easy?");
                    break;
                case 113:
                    Change("Galf", "A true hero uses every skill available to defeat his opponents. Even ailment spells can prove to be invaluable in a fight. Except against boss monsters - everybody knows those guys are immune to everything but direct damage.");
                    break;
                case 114:
                    Change("Paul", "Welcome to Motherbound. Most people never get a chance to enjoy our fair town. I guess it would be unprofitable to make it more accessible to the rest of the world.");
                    break;
                case 115:
                    Change("Maxm", "Has anyone seen Prince ERIK? He used to spend all his time in town trying to woo the ladies, but ever since his uncle took over the kingdom and threw him in jail, he hasn't been around.");
                    break;
                case 116:
                    Change("DEM", ". . .", "(I think you've answered your own question.)");
                    break;
                case 117:
                    Change("Ronf", "Have you heard of the legendary Chainsaw Axe? It can defeat a horde of zombies with no problems at all! A merchant was trying to sell it in town recently, but when he found nobody willing to pay his exorbitant rates, he headed west.");
                    break;
                case 118:
                    Change("Cro", "Ever since the lord ruler took over from our pathetic excuse for our prince, Motherbound has been great! Taxes are low, the people are happy, and no one is afraid to walk out at night.");
                    break;
                case 119:
                    Change("SARA", "Soldier!");
                    break;
                case 120:
                    Change("Soldier", "Barrel!");
                    break;
                case 121:
                    Change("Ruler", "Welcome to the castle town of Motherbound, brave adventurers. How can I be of assistance?");
                    break;
                case 122:
                    Change("SARA", "We'd like to visit the ruins of Langsong.");
                    break;
                case 123:
                    Change("Ruler", "But of course, I'd be happy to let you visit the. . .Guards! Seize them!");
                    break;
                // The speaker string is stored exactly as written, including capitals.
                case 124:
                    Change("ERIK", "Bonjer my cherries! Welcome to Prison Motherbound! I am la Prince ERIK, zombie heir to ze throne! And you are?");
                    break;
                case 125:
                    Change("", "SARA explains the situation.");
                    break;
                case 126:
                    Change("ERIK", "But of course. My uncle, he has ze love for throwing ze people in ze prison. Even I, ze prince! LE BRAINS! Excuse me. But enough about ze prince, let me kiss ze beautiful lips of zis fair mademoissella.");
                    break;
                case 127:
                    Change("LITA", "Ew! Get lost!");
                    break;
                case 128:
                    Change("ERIK", "Perhaps I come on ze too strong. LE BRAINS! Permit me to demonstrate my love for you by rescuing you from zis dungeon!");
                    break;
                case 129:
                    Change("", "ERIK pulls out a key from his suit coat and unlocks the door to the prison cell.");
                    break;
                case 130:
                    Change("DEM", ". . .", "(If he had the key all this time, why is he still in this cell?)");
                    break;
                case 131:
                    Change("SARA", "That's a good question. Why have you been sitting around in prison when you had the key all along?");
                    break;
                case 132:
                    Change("ERIK", "It was all ze plan of me. Sit in ze cell, wait for a beauty to pop in, and voyla! Here she is! My petite leetle vampire.");
                    break;
                case 133:
                    Change("LITA", "Oh whatever. Let's just get out of here and take down that jerk of a ruler.");
                    break;
                // Party-join message as text only, like pages 33 and 78.
                case 134:
                    Change("", "ERIK has forcefully joined your party!");
                    break;
                case 135:
                    Change("", "DEM & ERIK gain the unite technique, Cross Slash!");
                    break;
                case 136:
                    Change("", "SARA & ERIK gain the unite technique, Gas!");
                    break;
                case 137:
                    Change("", "LITA & ERIK gain the unite technique, Cover Fire!");
                    break;
                case 138:
                    Change("Ruler", "You may have escaped the prison, but you shall never escape this castle! Die!");
                    break;
                case 139:
                    Change("Ruler", "I admit defeat. Go ahead. Chop off my head.");
                    break;
                case 140:
                    Change("ERIK", "LE BRAINS! My uncle, I could never do zat. We are family and blood iz water.");
                    break;
                case 141:
                    Change("LITA", "Why'd you go and throw us in the dungeon anyway?");
                    break;
                case 142:
                    Change("Ruler", "I thought that ERIK had hired you to get revenge for taking over the throne. Forgive me.");
                    break;
                case 143:
                    Change("ERIK", "Oh, my foolish uncle. I have no need for ze throne. I am a freebound soul. My heart soars on ze waves of love. You may keep my crown while I seek ze heart of yon maideness.");
                    break;
                case 144:
                    Change("Ruler", "Really? All I had to do was ask for the throne and you'd give it to me? I feel so foolish. Whatever can I do to atone for my sin?");
                    break;
                case 145:
                    Change("SARA", "Give us permission to visit the ruins of Langsong!");
                    break;
                case 146:
                    Change("Ruler", "Consider it done.");
                    break;
                // Announces access to a new area; nothing in this method changes access.
                case 147:
                    Change("", "You have gained access to the mountain caves leading to Langsong! Oh and ERIK doesn't look to be leaving anytime soon!");
                    break;
                case 148:
                    Change("Ruler", "Thank you for sparing my life. I shall rule well in your stead, Prince ERIK.");
                    break;
                case 149:
                    Change("SARA", "We've been traveling together for a while, haven't we, DEM?");
                    break;
                case 150:
                    Change("DEM", ". . .", "(Yes, I suppose we have.)");
                    break;
                case 151:
                    Change("SARA", "I've been meaning to ask you. . .");
                    break;
                case 152:
                    Change("DEM", ". . .", "(. . .)");
                    break;
                case 153:
                    Change("SARA", "No, don't say anything. I can see it in your eyes. You do love me! I'm so happy!");
                    break;
                // Technique message as text only, like pages 34 and 135 to 137.
                case 154:
                    Change("", "DEM and SARA gain the unite technique, True Love!");
                    break;
                case 155:
                    Change("ERIK", "Do you love me, my leetle escargot?");
                    break;
                case 156:
                    Change("LITA", "Yuck! I could never love you!");
                    break;
                case 157:
                    Change("", "ERIK and LITA gain the unite technique, Scorned Love!");
                    break;
                // A single long narration string, stored whole in text[0].
                case 158:
                    Change("", "According to Article 12l.09 of the RPG making code, all RPGs are required, by law, to include at least one sewer dungeon or face severe legal penalties. So here you go - one sewer dungeon.");
                    break;
                case 159:
                    Change("SARA", "There they are! The crystals!");
                    break;
                case 160:
                    Change("ERIK", "Zey are almost as beautiful as you, my dear. LE BRAINS!");
                    break;
                // Item messages such as this one are display only; no inventory is touched.
                case 161:
                    Change("", "You have acquired the crystals!");
                    break;
                case 162:
                    Change("Turret", "Warning! Attempts to steal crystals in progress! Activate defense system!");
                    break;
                case 163:
                    Change("LITA", "Whew! We made it!");
                    break;
                case 164:
                    Change("SARA", "So what now?");
                    break;
                case 165:
                    Change("LITA", "Yeah, what next, narrator?");
                    break;
                case 166:
                    Change("", "You need to take the crystals to a secret lab in the desert wasteland west of Motherbound. There, all will be revealed!");
                    break;
                case 167:
                    Change("SARA", "Thanks for the tip!");
                    break;
                case 168:
                    Change("DEM", ". . .", "(I suppose we're going to have to backtrack our way back to Motherbound. What a cheap way to pad things out.)");
                    break;
                case 169:
                    Change("", "The crystals begin to glow! They teleport you back to Motherbound!");
                    break;
                case 170:
                    Change("LITA", "Was that supposed to be a dungeon?");
                    break;
                case 171:
                    Change("SARA", "I think so.");
                    break;
                case 172:
                    Change("LITA", "I get the strange feeling that this is a very difficult place, even harder than the end of the game.");
                    break;
                case 173:
                    Change("DEM", ". . .", "(I agree. Retreating would be wise.)");
                    break;
                case 174:
                    Change("Duck", "Everyone thinks I'm a duck, but I'm actually the most powerful dragon in the world! Graveyard duck? Bah! I'll show them! I'll kill you all!");
                    break;
                case 175:
                    Change("", "You can feel the presence of a terrifying. . . you?");
                    break;
                // Narration; any gain it describes happens outside this method, if at all.
                case 176:
                    Change("", "Defeating your evil doppelgangers has brought you all together as a team. You have gained the final unite technique, Death Breath!");
                    break;
                case 177:
                    Change("Titas", "The crystals! You've brought the crystals! Oh joyous day!");
                    break;
                case 178:
                    Change("SARA", "Yay! We win!");
                    break;
                case 179:
                    Change("", "Not yet.");
                    break;
                case 180:
                    Change("LITA", "Just what's going on, old man?");
                    break;
                case 181:
                    Change("Titas", "Forgive me. You must have many questions. Allow me to explain.");
                    break;
                case 182:
                    Change("Titas", "I am Dr. Titas Dark, the last survivor of the human race. Many years ago, humanity wiped itself out in a magic apocalypse. Billions of innocent people were killed. The undead flourished in the now dead land.");
                    break;
                case 183:
                    Change("Titas", "But I survived in this laboratory. Ever since then, I've been working to avert that terrible disaster. I've created a time machine that will allow me to go back to the past and change history! All I need for the time machine to work is those crystals that you're carrying.");
                    break;
                case 184:
                    Change("LITA", "So you created robots to go fetch the crystals for you?");
                    break;
                case 185:
                    Change("Titas", "Precisely!");
                    break;
                case 186:
                    Change("Titas", "Now give me the crystals and help me rewrite the past!");
                    break;
                case 187:
                    Change("LITA", "Wait a second. What happens to us if you change the past?");
                    break;
                case 188:
                    Change("Titas", "You'll be erased from reality. It'll be like you never existed, like you were merely a dream. I know it's a terrible sacrifice to make - one that I could never do myself - but it's for the greater good!");
                    break;
                case 189:
                    Change("SARA", "What say you, leader? What should we do? Should we give the crystals to him?");
                    break;
                // A choice outcome stated as narration. The method does not check or record which
                // choice was made.
                case 190:
                    Change("", "DEM hands over the crystals.");
                    break;
                case 191:
                    Change("Titas", "Excellent!");
                    break;
                case 192:
                    Change("Voice", "Not so fast.");
                    break;
                case 193:
                    Change("", "You can feel the presence of a terrifying demon.");
                    break;
                case 194:
                    Change("SARA", "Look out!");
                    break;
                case 195:
                    Change("DEM", ". . .", "(It's over.)");
                    break;
                case 196:
                    Change("LITA", "That must have been the thing that messed with the programming of your robots, Doctor!");
                    break;
                case 197:
                    Change("Titas", "Indeed. I'm lucky that you brave heroes were here to stop it.");
                    break;
                case 198:
                    Change("", "Dr. Titas Dark pulls out a handheld time machine and inserts the crystals.");
                    break;
                case 199:
                    Change("Titas", "Thank you once again. I'll never forget the sacrifice you've all made to save countless lives.");
                    break;
                case 200:
                    Change("LITA", "This is it.");
                    break;
                case 201:
                    Change("ERIK", "Now that I am, shall we say, making ze ultimate sacrifice, will you love me, my beauty?");
                    break;
                case 202:
                    Change("LITA", "I'll think about it.");
                    break;
                case 203:
                    Change("ERIK", "It is ze close enough. LE BRAINS!");
                    break;
                case 204:
                    Change("SARA", "DEM, thank you for everything you've done. Meeting you was the greatest thing that has ever happened to me.");
                    break;
                case 205:
                    Change("", "Dr. Dark disappears.");
                    break;
                // Speaker "DEM" but with one string and no bracketed thought, so the one-string
                // overload clears text[1], unlike the usual two-string pages for this speaker.
                case 206:
                    Change("DEM", "S. . .a. . .r. . .a. . .");
                    break;
                case 207:
                    Change("", "And so, Dr. Dark traveled back in time and through unspecified methods managed to stop the apocalypse from ever happening. Peace was restored and the world was green once again.");
                    break;
                case 208:
                    Change("", "In remembrance of the undead heroes that had given so much to save the world, Dr. Dark created a monument in their honor. Farewell brave heroes! May you receive the eternal rest you so richly deserve!");
                    break;
                // The save it mentions does not happen here; this page only loads text.
                case 209:
                    Change("", "Congraturations! You've beaten the game! Let's save the epitaphs you've earned!");
                    break;
                case 210:
                    Change("", "Don't forget to try out Score Attack Mode!");
                    break;
                // Speaker "DEM" with a thought in text[1], as on the other pages for that speaker.
                case 211:
                    Change("DEM", ". . .", "(We'd better not open this. True heroes don't steal from the townsfolk.)");
                    break;
                case 212:
                    Change("DEM", ". . .", "(Sorry. A true hero never budges from his principles.)");
                    break;
                // Locked-chest message; this page does not test any lock state.
                case 213:
                    Change("", "The chest is locked.");
                    break;
                case 214:
                    Change("", "If you knew a master of unlocking, you'd be able to get the treasure within.");
                    break;
                // Mentions a party-size rule, but the page loads its text regardless of party
                // size. Any check sits with whatever calls Dialogue.
                case 215:
                    Change("", "The chat command only works when you have 2 or more characters in your group.");
                    break;
                case 216:
                    Change("SARA", "Why don't you ever talk, DEM?");
                    break;
                case 217:
                    Change("DEM", ". . .", "(Everyone knows that a true hero never speaks. His silence becomes his strength and his shield.)");
                    break;
                case 218:
                    Change("SARA", "Is that so...?");
                    break;
                case 219:
                    Change("DEM", ". . .", "(Plus I have no tongue.)");
                    break;
                case 220:
                    Change("SARA", "That would do it.");
                    break;
                case 221:
                    Change("SARA", "I wanna be the very best, like no one ever was! To explore ruins is my real test, to learn stuff is my cause!");
                    break;
                case 222:
                    Change("SARA", "I will travel across the land, searching far and wide. Teach DEM to understand, the love he feels inside!");
                    break;
                case 223:
                    Change("SARA", "Gotta explore it all!");
                    break;
                case 224:
                    Change("DEM", ". . .", "(. . .)");
                    break;
                case 225:
                    Change("SARA", "These ruins are such a quiet place. Doesn't the silence drive you crazy, LITA?");
                    break;
                case 226:
                    Change("LITA", "Nah, I'm used to it. Plus, I'm too busy thinking about all the cool pieces of technology that I can salvage to worry about such things.");
                    break;
                case 227:
                    Change("SARA", "That's true. Hey, DEM! We should keep searching these ruins until we make a great discovery of our own! There's bound to be something that sheds light on this ancient civilization here!");
                    break;
                case 228:
                    Change("DEM", ". . .", "(Looks like just a bunch of junk to me, but we might as well keep looking.)");
                    break;
                case 229:
                    Change("LITA", "Have you noticed that all of the cities in the world have really weird names? Palad-Lennus, Lufestpolis, Motherbound, Langsong - they just get odder and odder.");
                    break;
                case 230:
                    Change("SARA", "Ooh! I know this one! The people of the past named their cities by taking a single name in two different languages and mushing them together.");
                    break;
                case 231:
                    Change("DEM", ". . .", "(What an odd thing to do.)");
                    break;
                case 232:
                    Change("SARA", "Prince ERIK, why do you talk so funny?");
                    break;
                case 233:
                    Change("ERIK", "Ze funny? I do not speak with ze funny! I am eloquent!");
                    break;
                case 234:
                    Change("LITA", "Ha!");
                    break;
                case 235:
                    Change("LITA", "So this is it. We're nearing the end of the game. Seems like kind of a short game so far.");
                    break;
                // The dollar signs are ordinary characters in a C# string literal and need no
                // escaping.
                case 236:
                    Change("DEM", ". . .", "(Seriously. $3 dollars? What were they thinking? More like $0.25, am I right?)");
                    break;
                case 237:
                    Change("SARA", "Now, let's not be too harsh on the developers. I mean they added a bunch of cool stuff for after you beat the game like a superhard hidden boss and the Score Attack mode! Plus there's Cthulhu Saves the World to play when you're done with this.");
                    break;
                case 238:
                    Change("DEM", ". . .", "(Okay, $0.50 then.)");
                    break;
                case 239:
                    Change("SARA", "It's so dark in here.");
                    break;
                case 240:
                    Change("DEM", ". . .", "(I hope we don't get eaten by a grue.)");
                    break;
                case 241:
                    Change("Soldier", "I love to teach the new recruits how to fight. Go for the eyes, boy! That's my motto!");
                    break;
                case 242:
                    Change("Soldier", "Prince ERIK? I haven't seen him in ages. Perhaps your prince is in another castle?");
                    break;
                case 243:
                    Change("Soldier", "This castle is a neutral area.  All acts of hostility are prohibited here.  Violate this rule and the guards reserve the right to attack you.");
                    break;
                case 244:
                    Change("Soldier", "Stay a while and listen. The lord ruler has a terrible temper. Watch your step.");
                    break;
                case 245:
                    Change("", "DEM & LITA gain the unite technique, Bone Storm!");
                    break;
                case 246:
                    Change("", "SARA & LITA gain the unite technique, Relic!");
                    break;
                case 247:
                    Change("SARA", "Here we are. The ruins of Langsong!");
                    break;
                case 248:
                    Change("LITA", "It's so quiet.");
                    break;
                case 249:
                    Change("DEM", ". . .", "(The crystals are probably at the deepest part of the ruins.)");
                    break;
                case 250:
                    Change("SARA", "Let's go!");
                    break;
                case 251:
                    Change("DEM", ". . .", "(I should go back to town first and let everyone know they're safe from the troll threat before traveling to distant lands.)");
                    break;
                case 252:
                    Change("DEM", ". . .", "(I can't leave now. The villagers are depending on me to eradicate the troll threat!)");
                    break;
                case 253:
                    Change("LITA", "Did everyone hear that? The music changed. Sounds foreboding.");
                    break;
                case 254:
                    Change("SARA", "I'm scared.");
                    break;
                case 255:
                    Change("DEM", ". . .", "(Something's not right here. Be ready for a fight at a moment's notice.)");
                    break;
                case 256:
                    Change("LITA", "Eeee! So many pretty machines!");
                    break;
                case 257:
                    Change("DEM", ". . .", "(Don't get distracted. I sense this is a very dangerous place.)");
                    break;
                case 258:
                    Change("SARA", "DEM's right. We need to focus on the task at hand. Let's deliver these crystals and get to the bottom of all this.");
                    break;
                case 259:
                    Change("LITA", "But. . .but. . .the pretty machines. . .");
                    break;
                case 260:
                    Change("SARA", "That's a really big door.");
                    break;
                case 261:
                    Change("LITA", "Think we're ever going to get through it?");
                    break;
                case 262:
                    Change("DEM", ". . .", "(No.)");
                    break;
                case 263:
                    Change("SARA", "Wait! We haven't taken the crystals yet!");
                    break;
                case 264:
                    Change("", "It's not moving.");
                    break;
                // Item-gain message as text only, like pages 267 and 269.
                case 265:
                    Change("", "You have defeated the Dragonduck and acquired the ultimate sword, Excalibur!");
                    break;
                case 266:
                    Change("Ogre", "Grrrraaaaaagghhh!!!!");
                    break;
                case 267:
                    Change("", "You have acquired a Death Staff!");
                    break;
                case 268:
                    Change("Sushiman", "We'll teach you to eat us raw!");
                    break;
                case 269:
                    Change("", "You have acquired Heart Glasses!");
                    break;
                case 270:
                    Change("SARA", "Wait! We can't leave yet! We haven't explored the eastern ruins yet!");
                    break;
                case 271:
                    Change("Innkeeper", "Welcome! Finest beds in town! No need for payment for a great hero like yourself!");
                    break;
                case 272:
                    Change("LITA", "But what if there's something important in there? This chest screams Bazooka of Ultimate Destruction to me.");
                    break;
                // Two strings from one speaker: the greeting in text[0], the question in text[1].
                case 273:
                    Change("Merchant", "Welcome, strangah!", "What'cha buyin'?");
                    break;
                case 274:
                    Change("", "Hint: Build up your combo count with multi-hit techniques, then finish off the enemy with a powerful Combo Boost ability like Deathblow. Watch out for abilities with Combo Break - those abilities reset your combo count after using them!");
                    break;
                // A speaker name with a space in it is stored as one string in name.
                case 275:
                    Change("Nameless Hero", "Greetings! I am the spirit of adventure. Let me tell you about character statistics.");
                    break;
                case 276:
                    Change("DEM", ". . .", "(No need. I'm a battle-hardened warrior, after all.)");
                    break;
                case 277:
                    Change("Nameless Hero", "Strength determines the damage of your physical attacks. Magic does the same for your magic attacks. Agility determines who moves first in battle. Vitality determines your defense against physical attacks and Will determines your defense against magic attacks.");
                    break;
                case 278:
                    Change("Nameless Hero", "Now that you know all about character statistics, use that knowledge wisely.");
                    break;
                case 279:
                    Change("DEM", ". . .", "(But I already knew all this. . .)");
                    break;
                case 280:
                    Change("", "This door is locked. Move along, nothing to see here.");
                    break;
                case 281:
                    Change("", "Dem finds a note on the door.");
                    break;
                case 282:
                    Change("", "Adding lyrics to the victory music theme. Please do not disturb.");
                    break;
                case 283:
                    Change("", "Somehow, you know there's a treasure chest on the other side of this door. Too bad you're never getting in.");
                    break;
                case 284:
                    Change("SARA", "Ooh, a graveyard! I wonder if any of the tombstones have interesting writing on them.");
                    break;
                case 285:
                    Change("", "Promotional tombstones provided by the Graveyard foundation. All rights reserved.");
                    break;
                case 286:
                    Change("", "Need a new place to rest your dead body? Try Tombs Plus - the tombstone superstore!");
                    break;
                case 287:
                    Change("DEM", ". . .", "(Lots of junk mail. The owner of this grave must be on vacation.)");
                    break;
                case 288:
                    Change("", "Mark & Sally Forever");
                    break;
                // Tombstone form: the heading goes in text[0] and the inscription in text[1], with
                // name "".
                case 289:
                    Change("", "Our beloved Grandfather.", "One day, he bumped his head and woke up dead and couldn't get up in the morning.");
                    break;
                case 290:
                    Change("", "You search the tombstone for the names of anyone you know, but don't find anyone.");
                    break;
                case 291:
                    Change("", "For a fun time, call 555-TOMB.");
                    break;
                case 292:
                    Change("", "You get the feeling that you're in GRAVE danger.");
                    break;
                case 293:
                    Change("", "You can't make out the words on this tombstone.");
                    break;
                case 294:
                    Change("", "Everyone dies someday.");
                    break;
                case 295:
                    Change("", "You knock on the tomb. No one answers.");
                    break;
                case 296:
                    Change("", "To our beloved friend. Wish you weren't dead.");
                    break;
                case 297:
                    Change("", "Fear the reaper.");
                    break;
                case 298:
                    Change("", "This is a look-at door. Purely ornamental, no function whatsoever.");
                    break;
                case 299:
                    Change("", "If you can read this, you went the wrong way.");
                    break;
                case 300:
                    Change("", "Tombstones - the standard that other stones aspire to.");
                    break;
                // Two-string tombstone: the name line in text[0], the epitaph in text[1].
                case 301:
                    Change("", "Molly the Were-Zompire.", "May you find peace in obscurity.");
                    break;
                // The bracketed warning goes to text[1], separate from the first line.
                case 302:
                    Change("", "Here lies a true hero.", "(Warning, grave may not actually contain a true hero.)");
                    break;
                case 303:
                    Change("LITA", "It's a Happy Grave-2000! It's got everything - elevator access, full cable hookups, and even a built in decay monitoring system!");
                    break;
                // Last text page before the empty 305.
                case 304:
                    Change("", "Dem reaches his hand through the bars for the treasure chest, but it's too far away.");
                    break;
                // Empty body. Calling Dialogue(305) skips Change entirely, so the box keeps the
                // previous page's name, text and rectangle with no reset.
                case 305:
                    break;
                // Speaker "DEM" thought via the two-string overload, as elsewhere.
                case 306:
                    Change("DEM", ". . .", "(What strange device is this?)");
                    break;
                case 307:
                    Change("", "Oh right. This is the PC version.");
                    break;
                // One lead-in string. The list of keys follows as its own page, 309.
                case 308:
                    Change("", "If you don't have a controller, you can use the keyboard. Default controls are:");
                    break;
                // Five strings pick the five-string overload. Each key mapping lands in its own
                // slot, text[0] to text[4], and text[5] to text[7] are blanked. The key names are
                // display text only and are not read as bindings here.
                case 309:
                    Change("", "Confirm = Enter", "Cancel/Run = Shift", "Menu = Space", "System Menu = ESC", "Run Toggle = CapsLocks");
                    break;
                // Text only; no option is changed from this page.
                case 310:
                    Change("", "Of course, feel free to change the settings in the Options menu!");
                    break;
                // Pages 311 to 350 all have empty bodies, so each leaves the box exactly as the
                // previous call left it.
                case 311:
                    break;
                case 312:
                    break;
                case 313:
                    break;
                case 314:
                    break;
                case 315:
                    break;
                case 316:
                    break;
                case 317:
                    break;
                case 318:
                    break;
                case 319:
                    break;
                case 320:
                    break;
                case 321:
                    break;
                case 322:
                    break;
                case 323:
                    break;
                case 324:
                    break;
                case 325:
                    break;
                case 326:
                    break;
                case 327:
                    break;
                case 328:
                    break;
                case 329:
                    break;
                case 330:
                    break;
                case 331:
                    break;
                case 332:
                    break;
                case 333:
                    break;
                case 334:
                    break;
                case 335:
                    break;
                case 336:
                    break;
                case 337:
                    break;
                case 338:
                    break;
                case 339:
                    break;
                case 340:
                    break;
                case 341:
                    break;
                case 342:
                    break;
                case 343:
                    break;
                case 344:
                    break;
                case 345:
                    break;
                case 346:
                    break;
                case 347:
                    break;
                case 348:
                    break;
                case 349:
                    break;
                case 350:
                    break;
                // First page of a run whose speaker strings often carry a second word, here
                // "Cthulhu Happy". name receives the whole string; Change does not split off the
                // second word.
                case 351:
                    Change("Cthulhu Happy", "Consider it saved! Let's move out!");
                    break;
                // Narration with name "".
                case 352:
                    Change("", "Cthulhu, Umi, and Sharpe arrive at the city of Dunwitch and discover that it is indeed infested with undead monsters as far as the eye can see.");
                    break;
                // name becomes "Umi Angry" as one string. A lookup that compares name with "Umi"
                // exactly would not match this page.
                case 353:
                    Change("Umi Angry", "Let's kick some zombie butt!");
                    break;
                // Same pattern with a different suffix word; the suffix is just part of the name
                // string.
                case 354:
                    Change("Sharpe Angry", "We can do this! Let's give these unholy monstrosities their just desserts!");
                    break;
                case 355:
                    Change("Umi Angry", "Let's go!");
                    break;
                case 356:
                    Change("Cthulhu Disgust", "Oh please.");
                    break;
                case 357:
                    Change("Cthulhu", "A zombie is a noble creature. Free of sanity, enjoying every whim that comes to it.");
                    break;
                case 358:
                    Change("Cthulhu", "Although we may have to kill some zombies to free this town, I will NOT authorize killing any more than is needed. Do you hear me?");
                    break;
                case 359:
                    Change("Umi", "Um, okay?");
                    break;
                case 360:
                    Change("Sharpe Happy", "Showing mercy even to monsters? Perhaps I have misjudged you.");
                    break;
                case 361:
                    Change("Cthulhu", "I just like insane things. Is that a problem?");
                    break;
                case 362:
                    Change("Umi", "Of course not! Onward! To save the city...and the zombies!");
                    break;
                // Narration in one string.
                case 363:
                    Change("", "You find a young woman fighting for her life against a group of zombies!");
                    break;
                case 364:
                    Change("Umi Fear", "Oh no! We have to rescue her!");
                    break;
                case 365:
                    Change("October", "Fireball!");
                    break;
                case 366:
                    Change("October", "Fried zombie.");
                    break;
                case 367:
                    Change("Cthulhu Happy", "Well done...zombie.");
                    break;
                case 368:
                    Change("October", "What? Cthulhu?!");
                    break;
                case 369:
                    Change("October", "Why am I still sane?");
                    break;
                case 370:
                    Change("Umi Laugh", "Oh don't worry about that! He's one of the good guys now! That was pretty awesome how you burned those zombies!");
                    break;
                case 371:
                    Change("Sharpe Happy", "Most impressive, young lady.");
                    break;
                case 372:
                    Change("Cthulhu", "I could use a mage of your considerable talents. What do you say?");
                    break;
                case 373:
                    Change("October", "Me?");
                    break;
                case 374:
                    Change("October", "I'd be honored to serve you, dark lord.");
                    break;
                case 375:
                    Change("Sharpe", "Dark lord?");
                    break;
                case 376:
                    Change("Cthulhu", "She is obviously a practitioner of the dark arts and as such, knows all about me.");
                    break;
                case 377:
                    Change("October", "Yes, I'm October, a necromancer. When I heard about the zombie uprising, I came here immediately. Unfortunately, my power is too weak to take control of this many zombies.");
                    break;
                case 378:
                    Change("Cthulhu", "I wager it's no ordinary necromancer who has created the chaos here. No, I imagine it's the deity, Nyarlathotep, who is behind this.");
                    break;
                case 379:
                    Change("Umi Fear", "A deity?");
                    break;
                case 380:
                    Change("Cthulhu Laugh", "Have no fear! Nyarlathotep is naught but a fly compared to my awesome power! A power that will be even greater with a talented necromancer at my side.");
                    break;
                case 381:
                    Change("October Happy", "It is a pleasure to meet you all!");
                    break;
                // Party-join message as text only; no party list is changed here.
                case 382:
                    Change("", "October has joined the party!");
                    break;
                case 383:
                    Change("Cthulhu", "I sense a powerful force in the eastern part of the city. Let's go!");
                    break;
                case 384:
                    Change("Nyar", "Cthulhu! What are you doing here?");
                    break;
                case 385:
                    Change("Cthulhu Angry", "I'm here to be a true hero!");
                    break;
                case 386:
                    Change("Nyar", "What? I thought you were one of us!");
                    break;
                case 387:
                    Change("Umi Happy", "Not any more!");
                    break;
                case 388:
                    Change("Cthulhu Angry", "It's a long story.");
                    break;
                case 389:
                    Change("Nyar", "If you're not one of us, then I shall do my worst!");
                    break;
                case 390:
                    Change("Nyar", "Zombies, attack!");
                    break;
                case 391:
                    Change("Cthulhu Angry", "You've tortured these poor zombies (and humans) long enough! Your wickedness ends today!");
                    break;
                case 392:
                    Change("Nyar", "You know, I've never liked you, Cthulhu. Die!");
                    break;
                case 393:
                    Change("Nyar", "No! This isn't possible! My name is longer than yours - I must be more powerful!");
                    break;
                case 394:
                    Change("Cthulhu Disgust", "Pitiful Nyarlathotep, accept your defeat with dignity.");
                    break;
                case 395:
                    Change("", "Nyarlathotep disappears.");
                    break;
                case 396:
                    Change("", "A miraculous transformation begins!");
                    break;
                case 397:
                    Change("", "The zombies are free from Nyarlathotep's control and are now the fun-loving monsters that Cthulhu always knew they were!");
                    break;
                case 398:
                    Change("Umi Happy", "We did it! Victory pose!");
                    break;
                case 399:
                    Change("", "The day has been saved, thanks to Cthulhu!");
                    break;
                // The hero points are part of the string; no counter is changed by this page.
                case 400:
                    Change("", "Cthulhu has gained 10 hero points!");
                    break;
                case 401:
                    Change("", "But he is still not a true hero.");
                    break;
                case 402:
                    Change("", "Later that night, everyone celebrates at the local bar with a foamy mug of...milk.");
                    break;
                case 403:
                    Change("", "The next day, Cthulhu and his group leave the eastern city of Dunwitch. What new adventures will await them in the dreaded Ghost Forest? Press on, brave Cthulhu!");
                    break;
                case 404:
                    Change("Umi", "What is this place?");
                    break;
                case 405:
                    Change("October", "A cult worship site. We should be on our guard.");
                    break;
                case 406:
                    Change("Umi", "But they worship Cthulhu, right? We should be safe, right?");
                    break;
                case 407:
                    Change("October", "Not necessarily. Cultists aren't known for being reasonable. They will probably attack everyone on sight, even their own god.");
                    break;
                case 408:
                    Change("Umi", "You have some weird followers!");
                    break;
                case 409:
                    Change("Cthulhu", "You're telling me!");
                    break;
                case 410:
                    Change("Sharpe", "What manner of beast is this?");
                    break;
                case 411:
                    Change("Cthulhu", "The Ape Princess. Don't let the princess title fool you - this is one princess you do NOT want to date.");
                    break;
                case 412:
                    Change("October Laugh", "Speaking from personal experience, Cthulhu?");
                    break;
                case 413:
                    Change("Cthulhu Disgust", "Um...");
                    break;
                case 414:
                    Change("Umi Angry", "Grr.");
                    break;
                case 415:
                    Change("", "The Ape Princess attacks!");
                    break;
                case 416:
                    Change("Umi Angry", "Was that thing that just tried to kill us seriously an ex-girlfriend of yours?");
                    break;
                case 417:
                    Change("Cthulhu Fear", "Girlfriend? No! We just had dinner once or twice. It was nothing!");
                    break;
                case 418:
                    Change("Sharpe", "Watch out! Umi is seriously angry!");
                    break;
                case 419:
                    Change("Cthulhu", "Let's hurry on out of this forest to the next town!");
                    break;
                case 420:
                    Change("Umi", "Grr!");
                    break;
                // A speaker string of three words including a digit, stored whole in name.
                case 421:
                    Change("Man Fed 2", "Those blasted aliens keep stealing my cows! Luckily I have a good supplier who keeps replacing them for me, but it's getting annoying!");
                    break;
                case 422:
                    Change("October Disgust", "Aliens? Ridiculous.");
                    break;
                case 423:
                    Change("Cthulhu", "I wouldn't be so sure. I'm an alien myself. We should investigate.");
                    break;
                case 424:
                    Change("Umi Happy", "Let's check out the cows!");
                    break;
                case 425:
                    Change("Man Fed 2", "See! I told you there were aliens!");
                    break;
                case 426:
                    Change("", "You take a look at the cow.");
                    break;
                case 427:
                    Change("", "A tractor beam appears and pulls the cow into the air!");
                    break;
                case 428:
                    Change("October Fear", "It can't be!");
                    break;
                case 429:
                    Change("", "A tractor beam appears and pulls you into the air!");
                    break;
                case 430:
                    Change("Umi Fear", "Aaaaah!!!");
                    break;
                case 431:
                    Change("Sharpe Fear", "I'm too young to die!");
                    break;
                case 432:
                    Change("Cthulhu Laugh", "This is kind of fun!");
                    break;
                case 433:
                    Change("", "Inside the alien ship, a green cat-like creature approaches.");
                    break;
                case 434:
                    Change("Paws", "I've been waiting for you, Cthulhu.");
                    break;
                case 435:
                    Change("Cthulhu Happy", "Paws! Long time no see! How's life on your home planet of Ulthar?");
                    break;
                case 436:
                    Change("Paws", "Violent as ever.");
                    break;
                case 437:
                    Change("Cthulhu Happy", "Good to hear it. So what are you doing in this neck of the galaxy?");
                    break;
                case 438:
                    Change("Paws", "My people have sent this ship on a mission to take over this world. By abducting cows and injecting them with DNA mutagens, we have been creating an army of immense proportions. Before long, we'll have enough firepower to take this entire planet with ease.");
                    break;
                case 439:
                    Change("Umi Angry", "We can't let you do that! Tell him, Cthulhu! You're a good guy now!");
                    break;
                case 440:
                    Change("Cthulhu Sad", "I'm afraid it's true.");
                    break;
                case 441:
                    Change("Paws", "I know. I've been monitoring you. That's why I've brought you here.");
                    break;
                case 442:
                    Change("Paws", "I've grown tired of the Ultharian's constant warmongering. Please, lend me your aid in foiling their plans.");
                    break;
                case 443:
                    Change("Cthulhu Happy", "I thought you'd never ask! Why, it'll be just like our old college days! Fighting against the establishment, not taking guff from no one!");
                    break;
                case 444:
                    Change("Paws", "Indeed.");
                    break;
                // Join message; Dialogue has no access to party data.
                case 445:
                    Change("", "Paws the Alien Cat has joined your party!");
                    break;
                case 446:
                    Change("Sharpe", "We're letting a cat joins us now? What next?");
                    break;
                case 447:
                    Change("Paws Angry", "I am an Ultharian, not a CAT. I have certain special powers that will come in handy.");
                    break;
                case 448:
                    Change("Umi", "Woah! I've never seen a cat do that!");
                    break;
                case 449:
                    Change("Paws Angry", "NOT A CAT!");
                    break;
                case 450:
                    Change("Cthulhu", "Stop it, guys. Paws is not a cat.");
                    break;
                case 451:
                    Change("Cthulhu Laugh", "He's a big kitty!");
                    break;
                case 452:
                    Change("Paws Angry", "Hiss.");
                    break;
                case 453:
                    Change("Paws", "You haven't changed a bit.");
                    break;
                case 454:
                    Change("Paws", "In order to stop the Ultharians from conquering this planet, we'll need to make it to the bridge. There are a series of electrical force fields we'll need to deactivate. Follow my lead.");
                    break;
                case 455:
                    Change("Umi Laugh", "Follow the kitty!");
                    break;
                case 456:
                    Change("Cthulhu", "Beam us up, Paws!");
                    break;
                case 457:
                    Change("Paws", "Tractor beam, activate!");
                    break;
                case 458:
                    Change("", "It's just a cow. If it could talk and think, it would probably thank you for saving it from the Ultharians. But it's just a cow, so it says nothing.");
                    break;
                // States a party limit of four as text; nothing here enforces it.
                case 459:
                    Change("", "Only 4 characters can be in your combat group at once. To change who you'd like to fight with you, select the Party command from the main menu.");
                    break;
                // Gameplay hint as one narration string.
                case 460:
                    Change("", "Keep in mind that characters who are not in the active combat group will still gain XP at the regular rate. Experiment to find the best group for the situation!");
                    break;
                case 461:
                    Change("Paws", "We can use these warp floors to teleport back to the planet. When you're ready to return to the space ship, go back to the ranch and examine a cow and I'll activate the tractor beam to bring us back.");
                    break;
                case 462:
                    Change("Paws", "We just deactivated a laser barrier in the southeast corner of the first floor. We'll have to backtrack to go forward.");
                    break;
                case 463:
                    Change("Sharpe", "How convoluted.");
                    break;
                case 464:
                    Change("Paws", "This is the ship's bridge. With just a few button presses, we can take over the ship and save the world.");
                    break;
                case 465:
                    Change("Pawz", "Not so fast!");
                    break;
                case 466:
                    Change("Umi Fear", "Another kitty!");
                    break;
                case 467:
                    Change("Paws Angry", "Pawz! My evil one-eyed twin!");
                    break;
                case 468:
                    Change("Pawz", "I never thought you'd stoop to working with humans!");
                    break;
                case 469:
                    Change("Pawz", "Oh, hi, Cthulhu. Long time, no see.");
                    break;
                case 470:
                    Change("Cthulhu", "Hey.");
                    break;
                case 471:
                    Change("Paws", "Associating with these humans has taught me that there is more to life than subjugating planets!");
                    break;
                case 472:
                    Change("October Disgust", "But we just met a few minutes ago...");
                    break;
                case 473:
                    Change("Pawz", "Foolish twin! You always were the soft one. It's time to teach you a lesson!");
                    break;
                case 474:
                    Change("Paws", "I will not lose to the likes of you!");
                    break;
                case 475:
                    Change("Paws", "Farewell, evil twin with the bad eye.");
                    break;
                case 476:
                    Change("Pawz", "Nooo!");
                    break;
                case 477:
                    Change("", "Pawz disappears.");
                    break;
                case 478:
                    Change("Paws", "Now, all I have to do is push a few buttons and the space ship will be ours.");
                    break;
                case 479:
                    Change("Umi Happy", "Don't worry about that! I already took care of it!");
                    break;
                case 480:
                    Change("", "BOOM!");
                    break;
                case 481:
                    Change("Paws Angry", "What did you do?!");
                    break;
                case 482:
                    Change("Umi Fear", "I just pressed the big red button! Wasn't that right?");
                    break;
                case 483:
                    Change("Paws Angry", "That was the self-destruct button, you idiot!");
                    break;
                case 484:
                    Change("Cthulhu", "Everybody! Out of the space ship!");
                    break;
                case 485:
                    Change("", "Everyone runs back to the teleport pads.");
                    break;
                case 486:
                    Change("Paws", "Teleport activate!");
                    break;
                case 487:
                    Change("", "Cthulhu and his group escape the space ship just as it crashes into the river below.");
                    break;
                case 488:
                    Change("October", "That was close.");
                    break;
                case 489:
                    Change("Cthulhu", "We may have lost a nifty space ship, but I saved the world, just like the game's title said I would!");
                    break;
                // Display text only; compare page 400, whose figure is likewise only text.
                case 490:
                    Change("", "Cthulhu has gained 50 hero points!");
                    break;
                case 491:
                    Change("", "But he's still not a true hero.");
                    break;
                case 492:
                    Change("Cthulhu Angry", "What?! I saved the world!");
                    break;
                case 493:
                    Change("", "Only once though. Come back after you've saved it multiple times.");
                    break;
                case 494:
                    Change("Cthulhu", "I'm starting to dislike you, narrator.");
                    break;
                case 495:
                    Change("Umi Happy", "Hey, look! The ship has blocked the river, revealing a new path for us to take! I guess crashing the space ship was a good thing after all, right?");
                    break;
                case 496:
                    Change("Paws", "Don't talk to me, woman.");
                    break;
                case 497:
                    Change("Sharpe", "Onward! To glory!");
                    break;
                case 498:
                    Change("Cthulhu", "Stupid narrator.");
                    break;
                case 499:
                    Change("", "Cthulhu and his party enter the city of Kingsport and are greeted with a shocking sight!");
                    break;
                case 500:
                    Change("", "The city is filled with the sick and diseased!");
                    break;
                case 501:
                    Change("October Sad", "What happened here?");
                    break;
                case 502:
                    Change("Man", "The terrible disease broke out a week ago. Men, women, children - none are spared. Work in Kingsport has come to a halt. Even the port has closed down.");
                    break;
                case 503:
                    Change("Man", "The few healthy people remaining take care of the sick as best they can...until they catch the disease as well.");
                    break;
                case 504:
                    Change("Umi Sad", "That's horrible!");
                    break;
                case 505:
                    Change("Umi", "Cthulhu, we have to do something!");
                    break;
                case 506:
                    Change("Cthulhu", "Let's look around town. Maybe we'll find a clue as to how this disease can be reversed.");
                    break;
                case 507:
                    Change("", "Upon entering the water shrine, you discover an old man.");
                    break;
                case 508:
                    Change("Cthulhu", "Hey! Old Man!");
                    break;
                case 509:
                    Change("Dacre Happy", "Welcome, welcome! Dacre is the name! I'm too old to be real, but I'm glad I'm here to meet you!");
                    break;
                case 510:
                    Change("Cthulhu", "Who is this guy?");
                    break;
                case 511:
                    Change("Dacre Happy", "Dacre is the name! I'm too..");
                    break;
                case 512:
                    Change("Cthulhu", "Yes, yes, I heard you. You're off your rocker.");
                    break;
                case 513:
                    Change("Dacre Happy", "Aye, the brain is a wee bit addled from the years. Brain, shbrain. Ho, ho, ho!");
                    break;
                case 514:
                    Change("Umi", "Could it be the fabled giver of gifts? No, it can't be. But maybe...");
                    break;
                case 515:
                    Change("Dacre Happy", "I'm glad you came! Deep within this shrine is a pool of magical water. It's essential we get some. Forgot why.");
                    break;
                case 516:
                    Change("Umi", "To help the sick people in Kingsport.");
                    break;
                case 517:
                    Change("Dacre Disgust", "No, that's not it.");
                    break;
                case 518:
                    Change("Dacre", "Something about sick people in Kingsport.");
                    break;
                case 519:
                    Change("Cthulhu", "This old man is hopeless, but he has a magic staff so he must be good for something. Join my party!");
                    break;
                case 520:
                    Change("Dacre", "A party? Why, yes, I like parties.");
                    break;
                // Join message as narration.
                case 521:
                    Change("", "Old man, Dacre, has joined your party!");
                    break;
                case 522:
                    Change("October", "We don't have much time. We must find that magic pool of water before more people die.");
                    break;
                case 523:
                    Change("Paws", "We have no need to go here as of now.");
                    break;
                case 524:
                    Change("October", "Agreed. There is a city to the northwest. We should go there before exploring strange dungeons.");
                    break;
                case 525:
                    Change("October", "The pool of magic healing water!");
                    break;
                case 526:
                    Change("Umi", "I'l just scoop up a bit into these water bottles...");
                    break;
                case 527:
                    Change("", "A shoggoth crawls out of the pool!");
                    break;
                case 528:
                    Change("Umi Fear", "Ahh!");
                    break;
                case 529:
                    Change("", "The shoggoth leaps at Umi!");
                    break;
                case 530:
                    Change("Umi Fear", "No!!!");
                    break;
                case 531:
                    Change("Cthulhu Angry", "Not on my watch!");
                    break;
                case 532:
                    Change("Cthulhu Angry", "NO ONE lays a finger on my groupie!");
                    break;
                case 533:
                    Change("Umi", "You saved me!");
                    break;
                case 534:
                    Change("Cthulhu Angry", "By the time I'm through with this shoggoth, there won't be enough left to traumatize a toddler!");
                    break;
                case 535:
                    Change("", "With the shoggoth defeated, Cthulhu and his party fill their bottles with the magical healing water and return to Kingsport.");
                    break;
                case 536:
                    Change("Cthulhu Happy", "Drink up.");
                    break;
                case 537:
                    Change("Umi Happy", "Here you go.");
                    break;
                case 538:
                    Change("", "Everyone has been healed!");
                    break;
                case 539:
                    Change("", "Cthulhu has saved the day yet again!");
                    break;
                case 540:
                    Change("", "Cthulhu has gained 100 hero points!");
                    break;
                case 541:
                    Change("", "But he is not yet a true hero.");
                    break;
                case 542:
                    Change("Cthulhu Disgust", "Fhtagn! There is no pleasing you!");
                    break;
                case 543:
                    Change("", "Thanks to your efforts, the port is back in operation. You can journey to the north now!");
                    break;
                // The potions mentioned are text; no inventory is changed.
                case 544:
                    Change("", "Also, you have a bit of magic water left over. You have gained 5 potions!");
                    break;
                case 545:
                    Change("Umi Happy", "Thank you again for saving me from that awful Shoggoth.");
                    break;
                case 546:
                    Change("Cthulhu", "Think nothing of it. I couldn't let my number one fan get shoggothed after all. Besides, you have a certain Umi-ness to you that I wouldn't be able to find elsewhere.");
                    break;
                case 547:
                    Change("Umi Happy", "Thank you!");
                    break;
                case 548:
                    Change("Sharpe", "Methinks Umi's crush may no longer be unrequited.");
                    break;
                case 549:
                    Change("Cthulhu", "Shut up, sword man!");
                    break;
                case 550:
                    Change("Dacre Laugh", "I don't know what's happening but I don't care. Onward to adventure!");
                    break;
                case 551:
                    Change("October Happy", "To the port!");
                    break;
                case 552:
                    Change("Cthulhu", "I sense a dark power dwells within this volcano. Probably a demon or a dragon. Maybe a demon dragon.");
                    break;
                case 553:
                    Change("October Fear", "Those poor villagers are in danger.");
                    break;
                case 554:
                    Change("Umi", "We must save them!");
                    break;
                case 555:
                    Change("Cthulhu", "Looks like it's up to Cthulhu to save the day yet again.");
                    break;
                case 556:
                    Change("", "Our band of adventurers approaches the summit of the volcano.");
                    break;
                case 557:
                    Change("Paws", "So where's the monster?");
                    break;
                case 558:
                    Change("", "A dragon bursts out of the lava!");
                    break;
                case 559:
                    Change("Umi", "Woah!");
                    break;
                case 560:
                    Change("Cthulhu", "Don't worry! I'll handle this!");
                    break;
                case 561:
                    Change("Umi", "He looks so small!");
                    break;
                case 562:
                    Change("Sharpe", "We should probably help him.");
                    break;
                case 563:
                    Change("October", "Let's go!");
                    break;
                case 564:
                    Change("Ember", "I give up! Don't kill me!");
                    break;
                case 565:
                    Change("Cthulhu", "Cthulhu triumphs again!");
                    break;
                case 566:
                    Change("", "Cthulhu has saved the villagers from the demon dragon, Ember!");
                    break;
                case 567:
                    Change("", "Cthulhu has gained 150 hero points!");
                    break;
                case 568:
                    Change("", "Cthulhu is almost a true hero!");
                    break;
                case 569:
                    Change("Cthulhu", "Almost? Didn't you see how I schooled that dragon?");
                    break;
                case 570:
                    Change("Umi Happy", "I thought you were awesome!");
                    break;
                case 571:
                    Change("Cthulhu Happy", "Thanks!");
                    break;
                case 572:
                    Change("Cthulhu", "Dragon, I will only spare you on one condition! That you become my loyal follower!");
                    break;
                case 573:
                    Change("Ember", "Eh, beats death. I accept.");
                    break;
                case 574:
                    Change("", "The demon dragon, Ember, has joined your party!");
                    break;
                case 575:
                    Change("Cthulhu", "Let's get out of here.");
                    break;
                case 576:
                    Change("", "With Ember the dragon on your team, you can better explore the world around you.");
                    break;
                // Button names here are literal text and are not tied to any binding in this
                // class.
                case 577:
                    Change("", "Just press the X button at any time on the world map to fly up into the air! Press A or X to land.");
                    break;
                case 578:
                    Change("October", "Now that we can fly anywhere we want, I recommend we travel to Innsmouth. It's a dark town full of cultists - there's bound to be some heroic deeds to be done there!");
                    break;
                case 579:
                    Change("Cthulhu", "Ah, good old Innsmouth. Home of many of my most loyal followers.");
                    break;
                case 580:
                    Change("October", "Innsmouth is on a small island off the west coast between Miskatonia and Dunwitch.");
                    break;
                case 581:
                    Change("Umi", "To Innsmouth!");
                    break;
                case 582:
                    Change("Cthulhu", "Ah, Innsmouth. Home away from home. Where everyone is rude and surly all the time. It's good to be back.");
                    break;
                case 583:
                    Change("Paws", "It's getting late. We should find a place to stay.");
                    break;
                case 584:
                    Change("Cthulhu", "Good thinking. No visit to Innsmouth would be complete without a stay at the Innsmouth Inn. To sleep!");
                    break;
                case 585:
                    Change("Inn Woman", "Why if it isn't Lord Cthulhu! Let me show you to your room.");
                    break;
                case 586:
                    Change("Cthulhu", "Thank you.");
                    break;
                case 587:
                    Change("", "Night falls on Innsmouth.");
                    break;
                case 588:
                    Change("", "Cthulhu and his party are getting some much needed rest, when suddenly...");
                    break;
                case 589:
                    Change("", "The villagers attack!");
                    break;
                case 590:
                    Change("", "Thwak!");
                    break;
                case 591:
                    Change("Cthulhu", "Idiots! I was having a dream about taking over the world!");
                    break;
                case 592:
                    Change("", "The villagers have been thoroughly thwacked!");
                    break;
                case 593:
                    Change("Cthulhu Angry", "How dare you break into my room! You're only supposed to do that with outsiders!");
                    break;
                case 594:
                    Change("Inn Man", "My apologies, Lord Cthulhu, but Lord Dagon told us to attack everyone who came to Innsmouth, even your lordship!");
                    break;
                case 595:
                    Change("Cthulhu Angry", "Dagon is trying to take over my cult? The nerve! I'd better pay old Dagon a little visit. To the Marsh gold foundry!");
                    break;
                case 596:
                    Change("Umi Happy", "To the foundry!");
                    break;
                case 597:
                    Change("Umi", "Um...where's that?");
                    break;
                case 598:
                    Change("Inn Man", "Lord Dagon can be found in the deepest part of the factory in the east part of town. I'll tell the guards to get out of your way.");
                    break;
                case 599:
                    Change("", "You have found Dagon!");
                    break;
                case 600:
                    Change("", "Dagon! Who do you think you are, stealing my cultists!");
                    break;
                case 601:
                    Change("Dagon", "Hello, Cthulhu. Or should I say, Cthulhu the Hero! Pwah!");
                    break;
                case 602:
                    Change("Dagon", "You used to be one of the great old ones! Now, you're nothing but the lapdog of the humans! Steal your cultists? You don't deserve cultists!");
                    break;
                case 603:
                    Change("Cthulhu Disgust", "That's not true! That's impossible! I deserve cultists! Tell him, Umi!");
                    break;
                case 604:
                    Change("Umi Laugh", "Well, you are a pretty swell guy! Do swell guys get cultists?");
                    break;
                case 605:
                    Change("Dagon", "Poor, poor Cthulhu. Let me put you out of your misery!");
                    break;
                case 606:
                    Change("Dagon", "How can this be?");
                    break;
                case 607:
                    Change("", "Dagon has been destroyed.");
                    break;
                case 608:
                    Change("", "Cthulhu gains 500 hero points!");
                    break;
                case 609:
                    Change("", "A light appears above Cthulhu.");
                    break;
                case 610:
                    Change("Cthulhu", "What is happening?");
                    break;
                // Two strings: the announcement in text[0] and the stat line in text[1]. The stat
                // change is text only.
                case 611:
                    Change("", "Cthulhu has become a true hero!", "Cthulhu's stats increase by 50!");
                    break;
                case 612:
                    Change("Sharpe Fear", "Oh no!");
                    break;
                case 613:
                    Change("October Fear", "Is Cthulhu going to devour the world now?");
                    break;
                case 614:
                    Change("Paws Fear", "All that work for naught.");
                    break;
                case 615:
                    Change("Dacre Fear", "I like cheesecake.");
                    break;
                case 616:
                    Change("Umi Fear", "No!");
                    break;
                case 617:
                    Change("", "Power rushes into Cthulhu!");
                    break;
                case 618:
                    Change("Umi", "I believe in you, Cthulhu!");
                    break;
                // The garbled characters are part of the literal and are stored as typed.
                case 619:
                    Change("Umi", "I love yo..asgh! nfazdfz!");
                    break;
                case 620:
                    Change("", "Everyone is now insane!");
                    break;
                // Two-string narration: "Game over." in text[0] and the second line in text[1].
                // Nothing here ends any session.
                case 621:
                    Change("", "Game over.", "Return of Cthulhu.");
                    break;
                case 622:
                    Change("", "Wait, what? You don't want Cthulhu to destroy the world?");
                    break;
                case 623:
                    Change("", "Don't be ridiculous! That's what Cthulhu does! He brings insanity to the world and eats his followers! Haven't you read the books?");
                    break;
                case 624:
                    Change("", "Fine. Have it your way. I'll rewind and give you the super happy ending.");
                    break;
                case 625:
                    Change("", "Goodbye artistic integrity. Goodbye any last vestige of adhering to the source material.");
                    break;
                case 626:
                    Change("Cthulhu Happy", "Yes, I AM a true hero!");
                    break;
                case 627:
                    Change("Cthulhu", "I could reclaim my forbidden power and destroy the world, but I choose not to. My adventures have taught me the power of love, friendship, and heroism.");
                    break;
                case 628:
                    Change("", "Gack.");
                    break;
                case 629:
                    Change("Umi Laugh", "I love you, Cthulhu!");
                    break;
                case 630:
                    Change("Cthulhu Laugh", "I love you, too!");
                    break;
                case 631:
                    Change("", "Bleh.");
                    break;
                case 632:
                    Change("", "Enough of this!");
                    break;
                case 633:
                    Change("", "There will be no super happy ending!");
                    break;
                case 634:
                    Change("", "A mysterious voice begins to speak!");
                    break;
                // The backslash-quote pairs put literal quotation marks inside the string, so
                // text[0] starts and ends with a " character.
                case 635:
                    Change("", "\"Foolish Cthulhu! You have betrayed your destiny in vain! Arise great R'lyeh!\"");
                    break;
                case 636:
                    Change("", "And from the bottom of the sea...");
                    break;
                case 637:
                    Change("", "The lost city of R'lyeh rises!");
                    break;
                // Same escaped-quote pattern, marking the line as quoted speech while name stays
                // "".
                case 638:
                    Change("", "\"Before long, the inhabitants of R'lyeh will swarm over this land, bringing death and insanity to all!\"");
                    break;
                case 639:
                    Change("Cthulhu Angry", "Not if I get to them first!");
                    break;
                // Quoted speech again, with the quotation marks stored as part of text[0].
                case 640:
                    Change("", "\"Yes, by all means. Come to R'lyeh. Be a hero. Die a hero.\"");
                    break;
                case 641:
                    Change("Sharpe Happy", "The fight will be difficult, but together we will succeed.");
                    break;
                case 642:
                    Change("October Happy", "I've always wanted to visit R'lyeh!");
                    break;
                case 643:
                    Change("Ember Happy", "Finally, a real challenge!");
                    break;
                case 644:
                    Change("Paws Happy", "It all comes down to this.");
                    break;
                case 645:
                    Change("Dacre Happy", "Lead the way!");
                    break;
                case 646:
                    Change("Umi Happy", "We can do it! I know we can!");
                    break;
                case 647:
                    Change("Cthulhu Happy", "It's Cthulhu time!");
                    break;
                case 648:
                    Change("", "\"Come to R'lyeh, if you dare!\"");
                    break;
                case 649:
                    Change("Cthulhu", "This is it! R'lyeh!");
                    break;
                case 650:
                    Change("Dash", "Stop right, there, fiend!");
                    break;
                case 651:
                    Change("Elonalina", "We have gathered the seven holy crystals...");
                    break;
                case 652:
                    Change("Switchblade", "And have the power to stop you.");
                    break;
                case 653:
                    Change("Dash", "Raising R'lyeh to the surface. How predictable. Your evil stop here!");
                    break;
                case 654:
                    Change("Umi", "Wait! He's a good guy! We're the heroes!");
                    break;
                case 655:
                    Change("Cthulhu Disgust", "Don't bother. The only thing these guys will listen to is a swift kick to the head.");
                    break;
                case 656:
                    Change("Sharpe", "That was surprisingly easy.");
                    break;
                case 657:
                    Change("Cthulhu", "Easy indeed.");
                    break;
                case 658:
                    Change("Cthulhu", "We can't afford to be distracted. We must press on!");
                    break;
                case 659:
                    Change("", "You approach the giant golem Cthulhu!");
                    break;
                case 660:
                    Change("Cthulhu Angry", "No mere golem is going to conquer the world without my permission!");
                    break;
                case 661:
                    Change("Cthulhu Angry", "For the sake of the world, we must win!");
                    break;
                case 662:
                    Change("", "Golthulhu leaps into action!");
                    break;
                case 663:
                    Change("Umi Happy", "We deactivated the Golthulhu!");
                    break;
                case 664:
                    Change("Azathoth", "Better than I expected.");
                    break;
                case 665:
                    Change("Sharpe", "Where are we?");
                    break;
                case 666:
                    Change("Azathoth", "Welcome to my domain! Come to me if you dare!");
                    break;
                case 667:
                    Change("", "You look at the defeated Golthulhu and are sucked into Azathoth's domain!");
                    break;
                case 668:
                    Change("Azathoth", "I am one who knows the vastness of space.");
                    break;
                case 669:
                    Change("Azathoth", "I was there when you crawled out of the ocean for the first time, an old one in embryo.");
                    break;
                case 670:
                    Change("Azathoth", "Your power is naught compared to mine. Now die for your insolence!");
                    break;
                case 671:
                    Change("", "You have done the unthinkable. You have slain Azathoth!");
                    break;
                case 672:
                    Change("", "Cthulhu has saved the world!");
                    break;
                case 673:
                    Change("", "Which world? All of them!");
                    break;
                case 674:
                    Change("", "The last R'lyehian is in captivity. The world is at peace.");
                    break;
                case 675:
                    Change("", "Many months pass.");
                    break;
                case 676:
                    Change("", "And now, behold the dawn of a new day. The final day.");
                    break;
                case 677:
                    Change("Cthulhu", "Goodbye! I'll never forget all of you!");
                    break;
                case 678:
                    Change("Paws", "It is time to go.");
                    break;
                case 679:
                    Change("", "Cthulhu begins to board the newly repaired space ship.");
                    break;
                case 680:
                    Change("", "Behind him, a lovely maiden silently weeps.");
                    break;
                case 681:
                    Change("", "Cthulhu turns back...");
                    break;
                case 682:
                    Change("", "and stretches out his hand...");
                    break;
                case 683:
                    Change("Cthulhu", "Come with me, Umi.");
                    break;
                // Short closing narration.
                case 684:
                    Change("", "The end.");
                    break;
                // Completion message as text only.
                case 685:
                    Change("", "Congratulations on completing Cthulhu Saves the World!");
                    break;
                // Mentions saving, but no save happens in this method.
                case 686:
                    Change("", "Be sure to save your game (and your records in the Necronomicon)!");
                    break;
                case 687:
                    Change("", "Save your victory!");
                    break;
                case 688:
                    Change("", "Be sure to try out the unlocked Bonus Modes!");
                    break;
                case 689:
                    Change("Cthulhu Disgust", "A live starfish in your hair...and people think I'm disgusting!");
                    break;
                case 690:
                    Change("Umi Happy", "Let's head back to the cafe in Miskatonia. It's party time!");
                    break;
                case 691:
                    Change("Umi", "Sharpe, doesn't it dull your blade walking around on it like that?");
                    break;
                case 692:
                    Change("Sharpe", "Oh, I don't actually walk on my blade. It just looks like I do. I actually use magic to hover slightly above the ground.");
                    break;
                case 693:
                    Change("Umi", "I wish I could use magic to hover. My feet are so tired from all the walking we do.");
                    break;
                case 694:
                    Change("Sharpe", "You know it's pretty tiring to hover. It's not like it's a free ride or something.");
                    break;
                case 695:
                    Change("Umi Happy", "Oh? Then I guess it's walking for me!");
                    break;
                case 696:
                    Change("Umi", "October, how did you get to become a necromancer?");
                    break;
                case 697:
                    Change("October", "It just sort of runs in my family. Plus, with my name being October, it just felt right to get involved in the occult.");
                    break;
                case 698:
                    Change("Umi", "Becoming something because of your name? I wonder what that's like.");
                    break;
                case 699:
                    Change("October", "The town of Providence lies beyond the Ghost Forest. We should probably make that our next goal.");
                    break;
                case 700:
                    Change("Umi", "I wonder why no one has noticed this space ship other than the rancher.");
                    break;
                case 701:
                    Change("Paws", "That's easy to explain. The ship has a cloaking device that is only disabled when we activate the tractor beam.");
                    break;
                case 702:
                    Change("Umi", "Cloaking device? Tractor beam? Huh?");
                    break;
                case 703:
                    Change("Paws", "Forget about it.");
                    break;
                case 704:
                    Change("Cthulhu", "How convenient that the space ship crashed in just precisely the right spot to block the river and let us progress.");
                    break;
                case 705:
                    Change("Paws", "Indeed. It's like something out of a video game.");
                    break;
                case 706:
                    Change("Umi", "We have to save the people of Kingsport! I'm sure if we ask around, we'll get an idea of where we should go next.");
                    break;
                case 707:
                    Change("Sharpe", "It's a good thing we showed up, Dacre. Your offensive capabilities are minimal - you wouldn't be able to defeat the monsters here in the Water Shrine by yourself.");
                    break;
                case 708:
                    Change("Dacre", "This old man has a few secrets up his sleeve. Ho ho ho!");
                    break;
                case 709:
                    Change("Umi Laugh", "Santa for sure.");
                    break;
                case 710:
                    Change("Ember", "If you wish to take to the skies, just press the X button while on the world map.");
                    break;
                case 711:
                    Change("Umi Happy", "Don't forget to head to Innsmouth (an island between Dunwitch and Miskatonia) when we're done exploring!");
                    break;
                case 712:
                    Change("October", "Finally, it's time to explore R'lyeh!");
                    break;
                case 713:
                    Change("Dacre", "The cliffs here look strangely familiar. Ho ho ho!");
                    break;
                case 714:
                    Change("Cthulhu", "This is it! Time for the final battle!");
                    break;
                case 715:
                    Change("Umi", "Well, technically it's not the final battle since there is that secret super-boss.");
                    break;
                case 716:
                    Change("Cthulhu", "Shh! That's a secret!");
                    break;
                case 717:
                    Change("Umi Happy", "You can tell a lot about a person based on their blood type. For example, I have B Positive blood, so I'm a really energetic person! What kind of blood do you have, Cthulhu?");
                    break;
                case 718:
                    Change("Cthulhu", "Ink.");
                    break;
                case 719:
                    Change("Umi", "Ink? I'm not sure what personality ink goes with.");
                    break;
                case 720:
                    Change("Paws", "Uranium blood here.");
                    break;
                case 721:
                    Change("Ember", "Acid.");
                    break;
                case 722:
                    Change("Umi Disgust", "Is there anyone here with normal blood?!");
                    break;
                case 723:
                    Change("Dacre Happy", "I forgot!");
                    break;
                case 724:
                    Change("October", "Pain. What I feel when I bleed in the dark recesses in my soul. I linger for the light but yearn for the darkness.");
                    break;
                case 725:
                    Change("Umi Disgust", "Agh!");
                    break;
                case 726:
                    Change("Umi Happy", "I love sailing! The smell of the sea, the roll of the waves...");
                    break;
                case 727:
                    Change("Sharpe Sad", "So...very...sick.");
                    break;
                case 728:
                    Change("October", "How does a sword get sea sick anyway?");
                    break;
                case 729:
                    Change("Sharpe Sad", "I'm don't know...ugh!");
                    break;
                case 730:
                    Change("October", "And yet you don't get motion sickness when you're slicing up bad guys? Strange.");
                    break;
                case 731:
                    Change("Umi", "Paws, I don't know how to ask this, but...are you a, you know...");
                    break;
                // Page 733 comes next in number but its label is at the bottom of the switch;
                // reading order skips from 732 to 734.
                case 732:
                    Change("Paws", "Spit it out.");
                    break;
                // Continues after 732; page 733 is matched further down and has an empty body.
                case 734:
                    Change("Umi", "Are you a boy alien or a girl alien?");
                    break;
                case 735:
                    Change("Paws Laugh", "Hahahahaha!");
                    break;
                case 736:
                    Change("Paws", "In my race, there are no boys or girls. Each individual has their own unique gender.");
                    break;
                case 737:
                    Change("October", "Intriguing.");
                    break;
                case 738:
                    Change("Umi", "Zuh? What should we call you, then?");
                    break;
                case 739:
                    Change("Paws", "'He' will be fine.");
                    break;
                case 740:
                    Change("Umi Happy", "Okay!");
                    break;
                case 741:
                    Change("Umi Happy", "Paws is a boy kitty!");
                    break;
                case 742:
                    Change("Paws", "Why do I even bother?");
                    break;
                case 743:
                    Change("Sharpe", "A seasoned warrior never loses his lunch on the battlefield. Gurgh!");
                    break;
                // The stat explanation is text only; no stat values are read or changed.
                case 744:
                    Change("Old Man", "The higher your strength, the more damage your physical attacks and skills will deal.");
                    break;
                case 745:
                    Change("Old Man", "Magic affects the power of spells!");
                    break;
                case 746:
                    Change("Old Man", "Agility determines who goes first in combat! Have a higher agility than the monsters to save yourself some pain.");
                    break;
                case 747:
                    Change("Old Man", "Vitality determines your defense against physical attacks and will determines your magic defense.");
                    break;
                case 748:
                    Change("Old Man", "Now that you understand what each stat does, build the ultimate team of heroes!");
                    break;
                // A speaker string used by a series of commentary pages that follows.
                case 749:
                    Change("Director", "Welcome to the Cthulhu Saves the World director's cut commentary! Scattered throughout the game are a number of question marks like this one. Talk to each one to go behind the scenes and learn about the game's development!");
                    break;
                // Two strings: a lead-in sentence in text[0] and a long quoted passage in text[1],
                // via the two-string overload.
                case 750:
                    Change("Director", "From the original design document plan for the beginning of the game:", "Underwater Palace of Cthulhu - Begins with control of Cthulhu in his powerful evil state. An easily won battle with a group of heroes serves as an introduction to combat. Basically, let the player have fun being very overpowered right at the start of the game to give them a good demo experience. After the battle, a cut scene where it sets up the premise of the game (loses his power, has to regain it).");
                    break;
                case 751:
                    Change("Director", "In the end, we scrapped this idea. With only 8 minutes for the trial experience (with the XBLIG version), we decided that it was more important to get the player into the main part of the game as soon as possible and so we created the opening that you can see in the game.");
                    break;
                // One long string kept whole in text[0].
                case 752:
                    Change("Director", "Speaking of the opening, we wanted to show off our new map engine for Cthulhu Saves the World in the demo, so we made sure that the player has to walk under a bridge in the first couple of minutes. Ooh! Multiple layers on a single map! Sadly, not one review for the game mentioned the joys of walking under bridges - all that work for naught.");
                    break;
                case 753:
                    Change("Director", "As we neared completion of the game, we made a discovery - the layouts on some of our dungeons were too complicated and players were getting lost. Including some sort of sophisticated mapping system would have taken a lot of time that we didn't have so instead, we added lanterns in some of the dungeons to help guide the player to the next area.");
                    break;
                case 754:
                    Change("Director", "The three generic heroes that Cthulhu faces is one of the few story elements in the game that was originally proposed by Bill Calberex (the artist). We were planning on integrating them more tightly with the plot and making them a recurring element, but after I put them in the first dungeon, I promptly forgot about them. Whoops. The new Cthulhu's Angels mode rectifies this somewhat though.");
                    break;
                case 755:
                    Change("Director", "In an early playtest build of the game, there was no restore point before the Star Terror boss. After several complaints from players reaching the boss and dying because they were out of MP (and perhaps forgetting to save as well since they were used to only saving at restore points), we fixed this and added restore points before pretty much every boss in the game.");
                    break;
                case 756:
                    Change("Director", "Cthulhu and Umi looking over the mountain cliff with a sunrise behind them was one of the very first screenshots we released for the game. I wanted to show off the improvements we had made to the engine and besides, there are few things more heroic than a squid man standing on top of a cliff with a sword in hand.");
                    break;
                case 757:
                    Change("Director", "An early version of the Star Terror boss had the difficulty all messed up - it was easy to cheese if you repeatedly used ailment attacks since that would keep it in a perpetual lock, but if you didn't, you were toast. Before release, we upped its ailment resistance a tad while simultaneously lowering its power to make it more manageable.");
                    break;
                case 758:
                    Change("Director", "All of the town names are based on various locations associated with H.P. Lovecraft and his work. The towns were named fairly late in development so to this day, I still refer to them by names like Volcano Town and Zombie City. Also, we were originally going to name one of the towns Arkham, however due to that name's use in other works, we decided we would be better off playing it safe and not including it.");
                    break;
                case 759:
                    Change("Director", "For the opening movie that plays before the title screen, I had the idea of focusing on a Miskatonic University professor who had been driven insane by dreams of Cthulhu saving the world and not destroying it like the literature said he should. The cutscene would take place in an insane asylum, but Bill rightly pointed out that our world had no asylum map in it and it was too late to put one in. In the end, we decided to scrap the idea.");
                    break;
                case 760:
                    Change("Director", "See that Blacksmith? Unlike most of the character sprites in the game, the blacksmith sprite only consists of 1 image. No point in making more if he's only going to be facing down all the time!");
                    break;
                case 761:
                    Change("Director", "In an early version of the game's design, we intended to do a full fledged dating sim segment here between Cthulhu and Umi. Sadly, this got cut due to time constraints.");
                    break;
                case 762:
                    Change("Director", "Beltman, of course, is a reference to Tetsuya Nomura's love of sticking belts all over the place in his character designs.");
                    break;
                case 763:
                    Change("Director", "The town music didn't change much from its original version to what's actually in the game, but it did change in one important way. The original version had a ten second intro before the main body of the music started. By moving this intro to the end of the song, the overall feel of the music changed from a ballroom dance theme to the small rural town theme we were looking for.");
                    break;
                case 764:
                    Change("Director", "The Shane reference was my wife's. It's all her fault!");
                    break;
                case 765:
                    Change("Director", "This cave tile set is a remake of the one we used for caves in Breath of Death VII. Like the improvements?");
                    break;
                case 766:
                    Change("Director", "At one point, we were planning on giving each bonus dungeon its own story, but when development was running late, we ended up scrapping this idea and so the later bonus dungeons all turned into optional treasure hunts.");
                    break;
                case 767:
                    Change("Director", "Can you spot all of the references in the list of heroes given when you first enter the Shrine of Heroes?");
                    break;
                case 768:
                    Change("Director", "One of the many ways that Cthulhu Saves the World is better than Breath of Death VII: The Beginning is in its inclusion of genre-defying puzzles. A locked door and a switch to unlock this door? Genius!");
                    break;
                case 769:
                    Change("Director", "Stat boosting items are a common feature in many RPGs, however many players have a tendency to hoard items that they discover instead of using them. Our solution? Make the stat boost occur automatically once you discover it.");
                    break;
                case 770:
                    Change("Director", "Sharpe was originally going to fly around in the air, but his sprite sliding around on his blade was just too funny so we went with that instead.");
                    break;
                case 771:
                    Change("Director", "All of my games to date have featured zombies in a prominent role. There's Breath of Death VII and Molly the Were-Zompire, both of which have zombies as playable characters (or hybrid zombies in the case of Molly). There's Epiphany in Spaaace! where one of the storylines focuses on a zombie-like race. And of course, there's this game where an entire dungeon is focused on zombies.");
                    break;
                case 772:
                    Change("Director", "What's next for Melbenix Games? Is it another zombie game? Stay tuned!");
                    break;
                case 773:
                    Change("Director", "October as the name of our Goth necromancer? Too obvious? How about Umi (ocean in Japan) for the ocean-loving heroine? Ember for the fire dragon? Sharpe for the sword? Paws for the cat? Hitting a bunch of random keys on my keyboard for the priest? Yeah, naming stuff isn't really my thing.");
                    break;
                case 774:
                    Change("Director", "When I was playtesting this dungeon, I discovered a horrible mistake  - there weren't enough random encounters! It turns out that the random encounter step count was resetting every time the player switched maps. Switching maps happens frequently here with all of the buildings that the player needs to go through. In its early form, you could go through the entire city with only running into a couple of battles. Rather than reprogram the whole thing, I just lowered the required count to run into an encounter in this one dungeon. If you walk back and forth, you'll get into battles much more frequently here than in other dungeons, but if you go explore normally, the rate is about the same due to the map switching.");
                    break;
                case 775:
                    Change("Director", "Originally, we were going to have two versions of this city - one with zombies and one without. In the end, creating two versions of the city was more work than I wanted to do so I came up with idea of the zombies turning good instead of disappearing. We saved a lot of time and I think the story ended up being funnier this way anyway.");
                    break;
                case 776:
                    Change("Director", "In an early build of the game, there was a bug that let you skip this dungeon. The inside of the ghost forest on the world map didn't have proper obstruction mapping so you could enter the forest dungeon from the south side, immediately exit, walk through the forest on the world map, enter the north entrance, and immediately exit to skip the whole thing. Needless to say, we fixed this before release.");
                    break;
                case 777:
                    Change("Director", "The ghost forest dungeon is constructed in a way different than any other location in the game. Instead of strictly using our normal tile system, here, trees are pasted directly onto certain locations. The whole process required a lot of annoyingly difficult custom code to get working correctly and the end result wasn't any better looking than the other dungeons so we're definitely not going to do that again.");
                    break;
                case 778:
                    Change("Director", "My love of killer squirrels comes partially from my past experiences with a certain collectable card game and partially because my wife is positive that squirrels are the single most evil type of creature in existence.");
                    break;
                case 779:
                    Change("Director", "The Ape Princess is one of the more obscure Lovecraftian references in the game. I love how the monster art for the Ape Princess doesn't look anything like a princess.");
                    break;
                case 780:
                    Change("Director", "The Itozumaki monster name comes from the name of Japanese horror manga writer, Junji Ito, best known for his Uzumaki series. Junji Ito has acknowledged Lovecraft as one of his influences so it seemed appropriate to me to give him a nod in our Lovecraftian RPG.");
                    break;
                case 781:
                    Change("Director", "Moo!");
                    break;
                case 782:
                    Change("Director", "In Breath of Death VII, we tied random encounter setups to maps and locations. In Cthulhu Saves the World, we did things a little differently. In dungeons, it would determine the monster setup based on how many battles you had already fought there so that the monster groupings get more difficult later on. On the world map, we don't look at location at all (outside of which tile type you're standing on) - instead, we look at how far you are into the story and select an appropriate group of foes based on that.");
                    break;
                case 783:
                    Change("Director", "Speaking of which, try fighting a battle in a swamp near the end of the game for a Breath of Death VII throwback.");
                    break;
                case 784:
                    Change("Director", "I think Bill put all of these tombstones in this dungeon just so he could laugh at me when I had to write text for each and every one of them.");
                    break;
                case 785:
                    Change("Director", "Bill sent me this map early on, but I didn't actually notice this hidden room until near the end of development. I was very surprised that I had overlooked it for so long.");
                    break;
                case 786:
                    Change("Director", "I thought of several different ways to handle to handle the water rising and lowering in this dungeon, but in the end, the solution we went with was pretty simple - create 2 maps for each section, one with water, one without.");
                    break;
                case 787:
                    Change("Director", "One of the screenshots we released for the game - a Shoggoth in a swamp - can't actually occur in the finished version of the game since the only place you fight a Shoggoth is here.");
                    break;
                case 788:
                    Change("Director", "The final version of the volcano music that we ended up using is actually the tenth revision. Most of the songs in the game only went through three or four revisions before we were satisfied, but the volcano theme took quite some time to get just right.");
                    break;
                case 789:
                    Change("Director", "We were originally intending to have the volcano dungeon start at the summit and work its way down, but the dragon fighting atop a volcano reference was too hard to resist. Plus, it was a lot easier on the world map to have a cave at the base of the volcano than at the summit.");
                    break;
                case 790:
                    Change("Director", "For the longest time, this town was called Cult Town. The connection between cult town and Innsmouth was obvious, but I didn't stumble upon it until after we had already been working on the game for several months. Using Innsmouth let us do a parody of the famous Inn scene in The Shadow Over Innsmouth so that's a plus as well.");
                    break;
                case 791:
                    Change("Director", "The Marsh gold refinery, besides being a place associated with Innsmouth in Lovecraft's writing, is designed as a homage to a certain famous dungeon in both its visuals and music.");
                    break;
                case 792:
                    Change("Director", "Originally, we were planning on having the two endings be separate, but after all of the narrator wall breaking we had done earlier, I thought it would be more elegant to have the evil ending occur and then get rewritten.");
                    break;
                case 793:
                    Change("Director", "The evil ending was by far the more popular ending based on the feedback we've gotten from fans. Still, I'm glad we went with the traditional happy ending as well, if for no other reason than that it lets us do a sequel - Cthulhu in Spaaace! The Unnecessary Sequel!");
                    break;
                case 794:
                    Change("Director", "At one point in development, we were going to fill the final dungeon with tentacles that appeared out of the walls and blocked off your path. This proved to be more difficult than we had expected so we did a more traditional dungeon instead.");
                    break;
                case 795:
                    Change("Director", "The bridge segments in R'lyeh were included to give a sense of the humongous scale of the place without requiring us to actually MAKE a humongous dungeon.");
                    break;
                case 796:
                    Change("Director", "This final battle with the 3 generic heroes was added at the last minute. Originally, I was going to scale their stats to make them an appropriate challenge, but I decided that it would be funnier to just keep that at the same level of power as they are at the beginning of the game. Plus, it gives the player some perspective on just how much more powerful they've grown by this stage.");
                    break;
                case 797:
                    Change("Director", "In hindsight, several of the dungeons are too long in the current state. If we had to do it over again, we would shorten some and add more variety to others.");
                    break;
                case 798:
                    Change("Director", "The inspiration for the look of this final map of the game was taken mostly from the Moon dungeon at the end of a certain iconic RPG that has been remade and ported approximately two hundred and eighty-five times.");
                    break;
                case 799:
                    Change("Director", "Here it is! The moment you've all been waiting for! The obligatory Ice Cave!");
                    break;
                case 800:
                    Change("Director", "Cthulhu Saves the World was originally intended to be a quick little game to help us gain more experience before working on a bigger, more ambitious project. Yeah, that didn't work out - Cthulhu Saves the World ended up taking nearly three times as long to create as our first RPG did.");
                    break;
                case 801:
                    Change("Director", "The name of Paws is a reference to a staff member on RPGamer - one of the first major sites to cover our games.");
                    break;
                case 802:
                    Change("", "The gate is far too big to open by hand.");
                    break;
                case 803:
                    Change("", "'Tis a barn door and nothing more.");
                    break;
                case 804:
                    Change("", "The Colour out of Space");
                    break;
                case 805:
                    Change("", "It's an educational children's book that teaches exotic colours like gleen and burple.");
                    break;
                case 806:
                    Change("", "The Dreams in the Witch House");
                    break;
                case 807:
                    Change("", "To your great surprise, all of the dreams are about giving class presentations while suffering from a distinct lack of clothing.");
                    break;
                case 808:
                    Change("", "The Shadow out of Time");
                    break;
                case 809:
                    Change("", "Looks like an interesting book, but you don't have enough time to read it right now.");
                    break;
                case 810:
                    Change("", "Azathoth");
                    break;
                case 811:
                    Change("Cthulhu Disgust", "Only 2 pages long? Pathetic!");
                    break;
                case 812:
                    Change("", "Cool Air");
                    break;
                case 813:
                    Change("", "You feel a chill as you read this book.");
                    break;
                case 814:
                    Change("", "The Whisperer in Darkness");
                    break;
                case 815:
                    Change("Cthulhu Disgust", "Ugh! A romance novel!");
                    break;
                case 816:
                    Change("", "The Horror at Red Hook");
                    break;
                case 817:
                    Change("", "You feel like you've heard this story a long time ago, possibly while sitting around a camp fire.");
                    break;
                case 818:
                    Change("", "The Evil Clergyman");
                    break;
                case 819:
                    Change("", "The big plot twist is that the clergyman...is evil!");
                    break;
                case 820:
                    Change("", "The Hound");
                    break;
                case 821:
                    Change("", "You read a heartwarming tale of a man and his beloved dog.");
                    break;
                case 822:
                    Change("", "The Rats in the Walls");
                    break;
                case 823:
                    Change("Cthulhu", "One of the only truly horrifying novels to have been written by a mere humans.");
                    break;
                case 824:
                    Change("Umi Happy", "Such a cute little rat! I just want to hug him!");
                    break;
                case 825:
                    Change("Cthulhu", "Nonsense! Rats aren't cu...no, actually that is a really cute rat, isn't it? What was the illustrator thinking?");
                    break;
                case 826:
                    Change("Umi Happy", "I want a pet rat!");
                    break;
                case 827:
                    Change("Cthulhu", "When I've destroyed the world, I'll get you all the rats you could want.");
                    break;
                case 828:
                    Change("Umi Laugh", "Yay!");
                    break;
                case 829:
                    Change("", "Pickman's Model");
                    break;
                case 830:
                    Change("", "Pickman had a model train, he played with it all day. And everywhere that Pickman went, the train was sure to go.");
                    break;
                case 831:
                    Change("", "One day, Pickman lost his model train, he lost it in the snow. So Pickman went on a killing spree, that's something you didn't know.");
                    break;
                case 832:
                    Change("", "The train, he found, oh Pickman did, but murder is hard to lose. The cops they found Pickman, they did, and tied his neck with noose.");
                    break;
                case 833:
                    Change("", "Pickman is dead and all rejoiced, but the model train lives on. The model train, the model train, the model train lives on.");
                    break;
                case 834:
                    Change("", "The Street");
                    break;
                case 835:
                    Change("", "You try to read The Street, but the plot doesn't go anywhere.");
                    break;
                case 836:
                    Change("", "The Book");
                    break;
                case 837:
                    Change("", "You read The Book. It doesn't live up to expectations. Sure, it's a perfectly fine A book, but A The Book?");
                    break;
                case 838:
                    Change("", "He: A Story of Pronouns");
                    break;
                case 839:
                    Change("", "It's a decent book, but it feels abbreviated.");
                    break;
                case 840:
                    Change("", "A Novel of 100,000 words");
                    break;
                case 841:
                    Change("", "You think about taking the time to count each word to see if the title is accurate, but decide against it.");
                    break;
                case 842:
                    Change("", "Various cooking utensils.");
                    break;
                case 843:
                    Change("", "If these are their ingredients, you don't think you want to eat here.");
                    break;
                case 844:
                    Change("", "There's a note inside the drawer.");
                    break;
                // Two strings: the note's message in text[0] and its signature line in text[1].
                case 845:
                    Change("", "Please enjoy our complimentary gifts for the road-weary traveller!", "-The Management");
                    break;
                case 846:
                    Change("", "There's nothing else in the drawer. Guess this room has been raided before.");
                    break;
                // Stored exactly as written, dots included; no expansion happens here.
                case 847:
                    Change("", "R.I.P.P.D.C.B.A.E.O.B");
                    break;
                case 848:
                    Change("Umi", "Huh?");
                    break;
                case 849:
                    Change("Sharpe", "Rest in Peace. Please Don't Come Back And Eat Our Brains.");
                    break;
                case 850:
                    Change("Umi Happy", "That makes more sense! Thanks!");
                    break;
                case 851:
                    Change("", "The tombstone is covered with so much grafitti that you can't make out what it says.");
                    break;
                // Two-string tombstone: heading in text[0], inscription in text[1].
                case 852:
                    Change("", "To our beloved kitty.", "We loved you so much that we buried you in the people graveyard.");
                    break;
                // Five strings reach the five-string overload: the heading in text[0], four short
                // lines in text[1] to text[4], and text[5] to text[7] blanked.
                case 853:
                    Change("", "Grave Digger Carl", "Dug a hole,", "It took its toll,", "Bumped his head,", "Now he's dead.");
                    break;
                case 854:
                    Change("", "This tombstone looks vaguely like a delicious pizza, covered with yummy toppings.");
                    break;
                case 855:
                    Change("", "This gravestone is reserved for only the richest of corpses.");
                    break;
                // A name in text[0] and the epitaph in text[1]; name itself stays "".
                case 856:
                    Change("", "Eliza Hashwhip", "I told you I was sick.");
                    break;
                case 857:
                    Change("", "William Shakespear", "Nothing in his life became him like the leaving of it.");
                    break;
                case 858:
                    Change("", "In case of zombie apocalypse, do not break open.");
                    break;
                case 859:
                    Change("", "Bob", "His wife repeated his name again and again and again. It annoyed him so much that he wished that he were dead. He got his wish.");
                    break;
                case 860:
                    Change("", "Presenting the new magnetic fun tombstone! Rearrange your epitaphs with the attached metal letters. Hours of creative entertainment!");
                    break;
                case 861:
                    Change("", "Francis the Hero", "He never said much, but he swung a mean sword.");
                    break;
                case 862:
                    Change("", "This tombstone has pink hearts and flowers scribbled onto it.");
                    break;
                case 863:
                    Change("", "Vance Vilka", "He said that if we struck him down, he'd come back more powerful than before. He was wrong.");
                    break;
                case 864:
                    Change("", "Snow White", "No longer the fairest in the land.");
                    break;
                case 865:
                    Change("", "There's an empty hexagonal slot in the tombstone relief. Probably just a puzzle for some worthless treasure.");
                    break;
                case 866:
                    Change("", "You find several brochures for houses in other towns. Guess the owners here would rather live some place where they aren't faced with complete annihilation by the zombie hordes.");
                    break;
                case 867:
                    Change("", "The bookshelf is filled with coloring books and paint by number books.");
                    break;
                case 868:
                    Change("", "The drawer is filled with unmentionables. Although I guess since I've mentioned that, they're now mentionables.");
                    break;
                case 869:
                    Change("", "How to Make Millions of gold pieces without leaving your home: A practical guide to creating your own gold forgery business.");
                    break;
                case 870:
                    Change("", "Cat Dictionary");
                    break;
                case 871:
                    Change("Cthulhu", "How useless!");
                    break;
                case 872:   
                    Change("Umi", "Maybe not. What if a cat joins our group?");
                    break;
                case 873:
                    Change("Cthulhu", "Hahaha! How ridiculous would that be!");
                    break;
                case 874:
                    Change("Umi", "Will this let me speak your language, Paws?");
                    break;
                case 875:
                    Change("Paws Angry", "Hardly!");
                    break;
                case 876:
                    Change("", "You open the drawer and find a wonderful collection of cobwebs and venemous spiders.", "You quickly close it.");
                    break;
                case 877:
                    Change("", "You find a completely blank book.");
                    break;
                case 878:
                    Change("", "You find an incredibly powerful artifact in the drawer!");
                    break;
                case 879:
                    Change("", "Nah, just messing with ya.");
                    break;
                case 880:
                    Change("Cthulhu Angry", "Curse you, narrator!");
                    break;
                case 881:
                    Change("", "You discover an anti-zombie kit on the shelf. Unfortunately, the contents have already been pillaged.");
                    break;
                case 882:
                    Change("", "Rainbow Despair");
                    break;
                case 883:
                    Change("", "Let me tell you a tale of that awesome power that shook the very heavens from their foundations many years ago. The power commonly called Rainbow Despair.");
                    break;
                case 884:
                    Change("", "My tale begins, innocently enough, with a 16 year old girl named Molly Despair. Enrolled in the academy of witchcraft in the southern part of the kingdom of Elzdor, she was being instructed in those magical arts essential to a woman of high stature. Spells for cooking delicious meals, creating beatiful quilts and decorations, entertaining guests, and other highly useful tasks made up Molly's daily studies. But Molly was not interested in such things. She dreamt of a life of high adventure, not high society. And so, one day, she left the school of witchcraft to make her mark on the world as an adventurer.");
                    break;
                case 885:
                    Change("", "Accompanied by her friend and familiar, Larry the cat, and armed with her trusty broom, she was determined to succeed. Little did she know that the forest surrounding the academy of witchcraft was filled with strange and vicious monsters who loved to devour little girls who were foolish enough to wander into their domain. And so, my story begins.");
                    break;
                case 886:
                    Change("", "The book ends there.");
                    break;
                case 887:
                    Change("Cthulhu", "That's it? The creator really should have finished his game...I mean novel.");
                    break;
                case 888:
                    Change("Elona", "The picture of Molly kind of looks like you.");
                    break;
                case 889:
                    Change("Molly", "No way! I'm way cooler than her!");
                    break;
                case 890:
                    Change("", "The Zombie Thrival Guide", "Don't just survive! Thrive! With the Zombie Thrival Guide!");
                    break;
                case 891:
                    Change("", "You find rows of socks, all neatly sorted by color.");
                    break;
                case 892:
                    Change("", "You find a mysterious key. It doesn't unlock anything important though so you don't take it.");
                    break;
                case 893:
                    Change("", "You try to open the drawer but it's stuck.");
                    break;
                case 894:
                    Change("", "You find birthday cards and party favors in the drawer. Since none of you are having a birthday anytime soon, you leave them there.");
                    break;
                case 895:
                    Change("", "You find a statue of a black bird. Looks valuable, but it's actually a fake.");
                    break;
                case 896:
                    Change("", "The Kitty Inside: The Mostly True Autobiography of Mr. Tiddles");
                    break;
                case 897:
                    Change("", "You open the book eager to read its contents, but it's empty. Guess you'll need to play another RPG to find out more.");
                    break;
                case 898:
                    Change("", "These shelves are so dusty that you almost consider pulling out a feather duster and cleaning them up. Just in time, you realize that this would probably lose you cool points and so you refrain.");
                    break;
                case 899:
                    Change("", "You try pulling out various books, but no secret passage appears.");
                    break;
                case 900:
                    Change("", "Why do they call them drawers anyway? Shouldn't they be called droors? Or rectangular box thingies that go in and out?");
                    break;
                case 901:
                    Change("", "You discover a badelynge of rubber ducks.");
                    break;
                case 902:
                    Change("", "It's a pop-up version of The Girl Who Loved Crazy Killer Clowns.");
                    break;
                case 903:
                    Change("", "You find a copy of the delightful children's tale, Pop Goes the Hamster: A Cautionary Tale");
                    break;
                case 904:
                    Change("Umi", "Ewww!");
                    break;
                case 905:
                    Change("Cthulhu Laugh", "Cautionary indeed!");
                    break;
                // Tombstone pages from here on mostly use two strings, the name in text[0] and the
                // inscription in text[1].
                case 906:
                    Change("", "George Smith", "Wish you were here!");
                    break;
                // Three strings: the name in text[0] and the two rhyming lines in text[1] and
                // text[2].
                case 907:
                    Change("", "Yara White", "Dig 4 feet and you will see,", "A chilly body that once was me.");
                    break;
                case 908:
                    Change("", "Lucas Lewis", "Farewell, cruel world.");
                    break;
                case 909:
                    Change("", "Woody Allen", "I don't want to achieve immortality through my work; I want to achieve immortality through not dying.");
                    break;
                case 910:
                    Change("", "Mark Twain", "The report of my death was an exaggeration.");
                    break;
                case 911:
                    Change("", "William Saroyan", "Everybody has got to die but I have always believed an exception would be made in my case.");
                    break;
                case 912:
                    Change("", "Ian Fleming", "I shall not waste my days in trying to prolong them.");
                    break;
                case 913:
                    Change("", "John Maynard", "In the long run, we are all dead.");
                    break;
                case 914:
                    Change("", "Garrison Keillor", "They say such nice things about people at their funerals that it makes me sad to realize that I'm going to miss mine by just a few days.");
                    break;
                case 915:
                    Change("", "Lytton Strachey", "If this is dying, then I don't think much of it.");
                    break;
                case 916:
                    Change("", "Although it looks the same as all of the other tombstones from a distance, this tombstone is actually made of used chewing gum.");
                    break;
                case 917:
                    Change("", "Darren Seldom", "Left behind a beautiful widow in search of consoling.");
                    break;
                case 918:
                    Change("", "Sveld Linka", "Drank and drank and drank some more,", "Until he found, he could drink no more.");
                    break;
                case 919:
                    Change("", "This grave deliberately left empty.");
                    break;
                case 920:
                    Change("", "Joshua King", "Not much of a view, but the rent's cheap.");
                    break;
                case 921:
                    Change("", "William Calberex", "Worked to death by his cruel and unfeeling partner.");
                    break;
                case 922:
                    Change("", "Robert Garrerel", "Worked better under dead-lines.");
                    break;
                case 923:
                    Change("", "Gordon EvtaRex", "Played an awesome musical triangle.");
                    break;
                case 924:
                    Change("", "Your Name", "That's right, this tomb has your name on it! Yes, you! The person with the controller! Scared yet?");
                    break;
                case 925:
                    Change("", "Oliver Hill's hand", "All that we found of him was his hand so that's what's buried here.");
                    break;
                case 926:
                    Change("", "Umiko the Ninja Pirate", "Trapped between two worlds. Welcome in neither. Killed by a robot zombie. May she find the rest she deserves.");
                    break;
                case 927:
                    Change("", "Ruby Green", "Died of embarassment from the name that her parents gave her.");
                    break;
                case 928:
                    Change("", "Maya Reed", "Liked to play the clarinet.");
                    break;
                case 929:
                    Change("", "Maria Morgan", "Loving daughter, taken from us too soon.");
                    break;
                case 930:
                    Change("", "Alyssa Cooper", "Dead.");
                    break;
                case 931:
                    Change("", "Felix Morris", "Died in a random encounter. How lame is that?");
                    break;
                case 932:
                    Change("", "Gabriel Rivera", "We're sure he'll make for a better zombie.");
                    break;
                case 933:
                    Change("", "Alexander Nuevo", "Fought until his dying breath.");
                    break;
                case 934:
                    Change("", "Chloe Ross", "Let us remember her not for what she was, but for what she might have become.");
                    break;
                case 935:
                    Change("", "Jessica Patterson", "Mother of 24.");
                    break;
                case 936:
                    Change("", "Emma Bryant", "Lived until she was 135.", "We're still not sure how she did that.");
                    break;
                case 937:
                    Change("", "This is a lode bearing tombstone. Please do not remove.");
                    break;
                case 938:
                    Change("", "Mia West", "Died in her sleep. Must have been one crazy dream.");
                    break;
                case 939:
                    Change("", "Anna Cole", "Prettier in death than she ever was in life.");
                    break;
                case 940:
                    Change("", "Jacob Stevens", "Team Jacob was very popular until his tragic demise.");
                    break;
                case 941:
                    Change("", "Jayden Graham", "A cookie a day keeps the doctor very busy.");
                    break;
                case 942:
                    Change("", "Lucy Ford", "Died while crossing a river in the middle of Winter.");
                    break;
                case 943:
                    Change("", "Benjamin Tucker", "Towered above the crowd in life.");
                    break;
                case 944:
                    Change("", "Beth Hines", "Caught every disease known to man,", "We're surprised she lasted as long as she did.");
                    break;
                // Four strings pick the four-string overload: the name in text[0], then three
                // lines in text[1] to text[3], and text[4] to text[7] blanked.
                case 945:
                    Change("", "Aryen Valdez", "Beloved father,", "Friend to all,", "Really awesome cultist.");
                    break;
                case 946:
                    Change("", "Josephine Reeves", "Buried with her twin who is also named Josephine.");
                    break;
                case 947:
                    Change("", "Charles Burgess", "Lived to a ripe old age.", "Ripened even further when we failed to bury him for a month.");
                    break;
                case 948:
                    Change("", "Paula Tate", "Hoped to become a banshee after death.");
                    break;
                case 949:
                    Change("", "Caden Cobb", "Claimed he would never die.", "My hatchet sure showed him!");
                    break;
                case 950:
                    Change("", "Elanore Kramer", "Really, we're all better off now.");
                    break;
                case 951:
                    Change("", "Tim Boyer", "Fluent in 25 languages.");
                    break;
                case 952:
                    Change("", "Maria Pace", "She kept pace until the very end.");
                    break;
                case 953:
                    Change("", "Hugo Rivers", "Famous science fiction writer.", "May you sail among the stars.");
                    break;
                case 954:
                    Change("", "Nicole Kerr", "Dreamer in life, dreamer in death.");
                    break;
                // The number in this line is display text; nothing here counts how many times the
                // page is shown.
                case 955:
                    Change("", "If you examine this tombstone 10 times, absolutely nothing special will happen.");
                    break;
                case 956:
                    Change("", "But you're going to try anyway, aren't you?");
                    break;
                case 957:
                    Change("", "Zehra Branch", "Crushed to death by her beloved cherry blossom tree.");
                    break;
                case 958:
                    Change("", "Arda Blevins", "I'm not dead yet! Honest! I just want to be prepared!");
                    break;
                case 959:
                    Change("", "Abigail Salas", "Living until the very end.");
                    break;
                case 960:
                    Change("", "Cameron Dickson", "The first poor soul to be buried here, but not the last.");
                    break;
                case 961:
                    Change("", "Willow Howe", "Cutest corpse in all the world.");
                    break;
                case 962:
                    Change("", "Logan Britt", "Self cannibalization is a bad idea.", "From one who knows.");
                    break;
                case 963:
                    Change("", "Jade Levy", "Working on a novel with rogue robot ninja fashion spies.");
                    break;
                case 964:
                    Change("", "Alexei Riddle", "She found a mistake in the map obstruction code and walked clean out of the game.");
                    break;
                // A character's name here is a line of text in text[0], not the speaker; name is
                // "".
                case 965:
                    Change("", "October", "R.I.P.");
                    break;
                case 966:
                    Change("Umi", "Hey, you're not dead!");
                    break;
                // Same string as page 1065. The two pages are independent literals, so an edit to
                // one must be repeated in the other to keep them alike.
                case 967:
                    Change("October", "It's a necromancer tradition. Having your own tombstone is supposed to bring good luck.");
                    break;
                case 968:
                    Change("Umi", "Weird.");
                    break;
                // Three strings; the numbers in text[1] are plain text and nothing parses them.
                case 969:
                    Change("", "Adam Odom", "Lived 14,867 days, 13 hours, 12 minutes, and 34 seconds.", "(He was rather OCD).");
                    break;
                case 970:
                    Change("", "You see a completely ordinary tombstone. Yes, absolutely nothing unusual here. Keep walking.");
                    break;
                case 971:
                    Change("", "Daniel Ratilf", "Asked to be buried completely nude. He's not even wearing any skin!");
                    break;
                case 972:
                    Change("", "Shannon Garrerel", "Lover of sushi and cake, but not sushi cake.");
                    break;
                case 973:
                    Change("", "Nathan Clements", "Wishes he was still alive.");
                    break;
                case 974:
                    Change("", "Helen Guthrie", "Studied the harp all through her life just to be prepared.");
                    break;
                case 975:
                    Change("", "Oliver Huber", "Scared to death one cold Halloween night.");
                    break;
                case 976:
                    Change("", "Holly Wooten", "Tries to do everything for her family, even as a corpse.");
                    break;
                case 977:
                    Change("", "This is the quintessential tombstone. Can't get more tombstoney than this.");
                    break;
                case 978:
                    Change("", "Virginia Conner", "No one is searching for her now.");
                    break;
                case 979:
                    Change("", "Levin Hammond", "Literally and figuratively died laughing.");
                    break;
                case 980:
                    Change("", "Hannah Flowers", "Her hair is now pink naturally.");
                    break;
                case 981:
                    Change("", "Rayvan Floyd", "He didn't realize he was dead until the next day.");
                    break;
                case 982:
                    Change("", "Fiona Ballard", "Inspiration to us all.");
                    break;
                case 983:
                    Change("", "Stephan Briggs", "Money isn't everything, but it let him buy this swell burial plot.");
                    break;
                case 984:
                    Change("", "Dorothy Zimmerman", "Angel by day, devil by night.");
                    break;
                case 985:
                    Change("", "Magnus Gill", "Failed to break his own record for holding his breath under water.");
                    break;
                case 986:
                    Change("", "Patricia Wise", "Got into the dark arts,", "Then the dark arts got into her.");
                    break;
                // Angle brackets are stored literally and given no special meaning here.
                case 987:
                    Change("", "Milan Doyle", "<Insert funny joke here>");
                    break;
                case 988:
                    Change("", "This is a rock. It is not a tombstone.");
                    break;
                case 989:
                    Change("", "This is not a tombstone. It is a rock.");
                    break;
                case 990:
                    Change("", "A Tale of Two Mirrors: Into Infinity");
                    break;
                case 991:
                    Change("", "You try to read the book but it gives you a headache.");
                    break;
                case 992:
                    Change("", "You find a million gold! Unfortunately, it's just play money.");
                    break;
                case 993:
                    Change("", "You find a cute little diary with a lock on it. Your attempts at prying the lock open are in vain.");
                    break;
                case 994:
                    Change("", "You open the drawer and find an application for studying at the Miskatonic University.");
                    break;
                case 995:
                    Change("", "You find...nothing!");
                    break;
                case 996:
                    Change("", "Have you finally found what you were looking for? No.");
                    break;
                case 997:
                    Change("", "You discover a pile of very stale candy.");
                    break;
                case 998:
                    Change("", "The bookshelf is filled with scrapbooks.");
                    break;
                case 999:
                    Change("", "You find cosplay supplies.");
                    break;
                case 1000:
                    Change("", "UFO Spotting for Morons");
                    break;
                case 1001:
                    Change("", "Since you are not a moron, you do not read the book.");
                    break;
                case 1002:
                    Change("", "Little Girls");
                    break;
                case 1003:
                    Change("Cthulhu Laugh", "I love this book! So touching!");
                    break;
                case 1004:
                    Change("Cthulhu Angry", "Hey, stop looking at me like that!");
                    break;
                case 1005:
                    Change("", "Square Dancing Made Easy.");
                    break;
                case 1006:
                    Change("", "Step one, don't square dance.");
                    break;
                case 1007:
                    Change("", "Done! Wasn't that easy?");
                    break;
                case 1008:
                    Change("", "You find a pufferfish baby toy. It make an odd squeak when you squeeze it.");
                    break;
                case 1009:
                    Change("", "Given the sorry state of wood used in this drawer, merely touching it would guarantee a splinter. You refuse to touch it.");
                    break;
                case 1010:
                    Change("", "The World is Square");
                    break;
                case 1011:
                    Change("October", "What an old text! People haven't believed the world is square in ages. Everybody knows the world is actually a rectangle.");
                    break;
                case 1012:
                    Change("", "Inside the drawer is a case.");
                    break;
                case 1013:
                    Change("", "Inside the case is a box.");
                    break;
                case 1014:
                    Change("", "Inside the box is a smaller box.");
                    break;
                case 1015:
                    Change("", "Inside the smaller box is a smaller case.");
                    break;
                case 1016:
                    Change("", "Inside the smaller case is a tiny box.");
                    break;
                case 1017:
                    Change("", "Inside the tiny box is nothing.");
                    break;
                case 1018:
                    Change("", "The Official Cthulhu Saves the World Strategy Guide");
                    break;
                case 1019:
                    Change("", "Hey, put that down! No cheating!");
                    break;
                case 1020:
                    Change("", "You find an autographed painting by Bill Calberex.");
                    break;
                case 1021:
                    Change("", "You find a drawer full of watches. Interestingly enough, each watch displays a different time.");
                    break;
                case 1022:
                    Change("", "You find a baby Snailey in the drawer. You leave it alone - the 1XP isn't worth the fight.");
                    break;
                case 1023:
                    Change("", "The drawer is full of old school assignments.");
                    break;
                case 1024:
                    Change("", "Epiphany in Spaaace!");
                    break;
                case 1025:
                    Change("", "The year is 2801 SY. You are Philemon K. Bort, a young man in your 20s who has been studying for the past 4 years at G.A.S.H. - the Galactic Academy of Space for Humans. Tomorrow is a big day, the day that you finally graduate from the academy and begin your new life as an official member of the Universal Galactic Space Corps.");
                    break;
                case 1026:
                    Change("", "To read the next page, please play the game.");
                    break;
                case 1027:
                    Change("", "The Rise and Fall of the Providence Empire");
                    break;
                case 1028:
                    Change("", "Hypochondria Made Easy");
                    break;
                case 1029:
                    Change("", "Take our simple test to find out if you too are a Hypochondriac.");
                    break;
                case 1030:
                    Change("", "If you take this test, you're a Hypochondriac.");
                    break;
                case 1031:
                    Change("", "Pixel Perfect: A Guide to Drawing Realistic Pictures");
                    break;
                case 1032:
                    Change("", "The bookshelf is full of books from the Kingsport best sellers lists.");
                    break;
                // Item-find message; no inventory change.
                case 1033:
                    Change("", "You find a Mother Hydra voodoo doll.");
                    break;
                case 1034:
                    Change("", "The bookshelf is full of strange foreign books.");
                    break;
                case 1035:
                    Change("", "For a good time, play our other games!");
                    break;
                case 1036:
                    Change("", "Inside the drawer, you see a sight so horrifying that merely reading the details would cause the player to go permanently insane.");
                    break;
                case 1037:
                    Change("", "You've been obsessively checking every object in the game in case you get something good, haven't you? Admit it!");
                    break;
                case 1038:
                    Change("", "You find the popular game book - Tombs and Tarantulas");
                    break;
                case 1039:
                    Change("", "Cthulhu Saves the World: The Junior Novelization");
                    break;
                case 1040:
                    Change("", "It's a work in progress.");
                    break;
                case 1041:
                    Change("", "You find a collection of old seeing glasses.");
                    break;
                case 1042:
                    Change("", "The drawer is full of water.");
                    break;
                case 1043:
                    Change("", "Lava and Passion");
                    break;
                case 1044:
                    Change("", "My passion is like lava, destroying everything in its path.");
                    break;
                case 1045:
                    Change("", "My passion is like lava, hiding inside me and then exploding forth.");
                    break;
                case 1046:
                    Change("", "My passion is like lava, the fire, not the soap.");
                    break;
                case 1047:
                    Change("", "The book goes on like this for page and page. You quickly give up reading it.");
                    break;
                case 1048:
                    Change("", "You never would have believed that you could stick a full grown cat inside such a smaller drawer if you weren't seen it with your own eyes.");
                    break;
                case 1049:
                    Change("", "Pompeii: Don't Let it Happen to Your Town!");
                    break;
                case 1050:
                    Change("", "V is for Volcano: A Child's First Alphabet Book of Destruction");
                    break;
                case 1051:
                    Change("", "You open the drawer and discover a portal to another dimension. The portal is too small for you to fit into, so you close the drawer.");
                    break;
                case 1052:
                    Change("", "Virgin Sacrifices: Quick Fix or Regrettable Problem?");
                    break;
                case 1053:
                    Change("", "You find a moldy pizza inside the drawer.");
                    break;
                case 1054:
                    Change("", "What to Expect when You're Mutating into a Fish Man");
                    break;
                case 1055:
                    Change("", "Chapter 1 - Early Warning Signs");
                    break;
                case 1056:
                    Change("", "Chapter 29 - Swimming among the other demons in R'lyeh");
                    break;
                case 1057:
                    Change("", "It's just a junk drawer. Nothing more.");
                    break;
                case 1058:
                    Change("", "You find a note hidden between the books.");
                    break;
                case 1059:
                    Change("", "Unfortunately, the note was written by one of the professors at the Miskatonic University so the handwriting is so poor that you can't make anything out other than HELP and THEY'RE GOING TO EAT ME!");
                    break;
                case 1060:
                    Change("", "Ah, so that's why this room smells so foul!");
                    break;
                case 1061:
                    Change("", "The Innkeeper's Almanac");
                    break;
                case 1062:
                    Change("", "You find a number of free guide books to Miskatonia in the drawer.");
                    break;
                case 1063:
                    Change("Elona", "Agh! October must be a ghost!");
                    break;
                case 1064:
                    Change("October Laugh", "Ha ha ha! Don't be silly!");
                    break;
                // Duplicate of page 967's text with the same speaker.
                case 1065:
                    Change("October", "It's a necromancer tradition. Having your own tombstone is supposed to bring good luck.");
                    break;
                case 1066:
                    Change("Elona", "Are you sure? Let me pinch you.");
                    break;
                case 1067:
                    Change("October Disgust", "Ouch!");
                    break;
                case 1068:
                    Change("Elona", "Now I believe you!");
                    break;
                case 1069:
                    Change("October Disgust", "Thank you SO MUCH for your trust.");
                    break;
                case 1070:
                    Change("", "October was a necromancer. This wasn't by choice, mind you. Her parents had been necromancers, their parents had been necromancers, and she was pretty sure that their parents had been necromancers as well.");
                    break;
                case 1071:
                    Change("", "October learned her spells and incantations like a dutiful child, but her heart wasn't into it. She had no desires to raise the dead and terrorize the living. She just wanted a quiet life doing what she thought was right.");
                    break;
                case 1072:
                    Change("", "Of course, no one believed her. As soon as people discovered that she was a necromancer, they would scorn and fear her. Whenever misfortune befell someone in town, October would be the one who was blamed. Though October moved from place to place in hopes of escaping her heritage, eventually she would be found out and forced to move once more to escape persecution.");
                    break;
                case 1073:
                    Change("", "When October was feeling especially down, she would go to the beach and gaze at the endless waves. Here there was no pain. Here there was no fear. Just the rhythmic melodies of nature.");
                    break;
                case 1074:
                    Change("", "It was during one of these beach reveries that October discovered a device that would change her life forever.");
                    break;
                case 1075:
                    Change("October Surprise", "What is that strange disk lying there on the beach?");
                    break;
                // Item-gain message as text only.
                case 1076:
                    Change("", "October has gained the Holographic Communicator Device or HCD for short!");
                    break;
                case 1077:
                    Change("", "When October picked up the HCD, a holographic image of Cthulhu appeared before her!");
                    break;
                case 1078:
                    Change("October Fear", "Eep! A holographic image of Cthulhu has appeared before me!");
                    break;
                case 1079:
                    Change("Cthulhu Laugh", "Fear not, child! I am indeed the dark lord Cthulhu, but I have turned over a new leaf! I wish to save the world now, not destroy it!");
                    break;
                case 1080:
                    Change("October Disgust", "Okay...ish.");
                    break;
                case 1081:
                    Change("Cthulhu", "Yes, I wish to save the world! Unfortunately, my power has been drained away, so I'll need your help. Will you be my emissary of heroics to the world? Will you save the world on my behalf?");
                    break;
                case 1082:
                    Change("October Happy", "People think I'm evil just because I'm a necromancer, just like they think that you're evil just because you're a hideous octopus demon-man who drives people insane with your presence. They're wrong about me and so they must be wrong about you. Yes, I will become a hero on your behalf and prove to the world that they shouldn't judge us books by our covers!");
                    break;
                case 1083:
                    Change("Cthulhu Laugh", "Excellent! Mwahahaha! I mean, thank you!");
                    break;
                case 1084:
                    Change("Cthulhu", "It's dangerous to go alone! Take this!");
                    break;
                // The gold amount is text; no gold is added here.
                case 1085:
                    Change("", "You get 25 gold.");
                    break;
                case 1086:
                    Change("October Disgust", "Thanks, but that's not even enough to buy a cheap weapon, much less save the world.");
                    break;
                case 1087:
                    Change("Cthulhu Angry", "Curse you, inflation!");
                    break;
                case 1088:
                    Change("Cthulhu", "Since the sum of my treasury is insufficient, you must find allies to join you on your righteous quest. But make sure the allies you recruit are all hot chicks, otherwise I won't be able to call you my angels.");
                    break;
                case 1089:
                    Change("October Disgust", "That's a bizarre and sexist request, but I'll do my best.");
                    break;
                case 1090:
                    Change("Cthulhu Happy", "Hark! My Cthulhu sense is tingling! There's a hot chick in the vicinity! Find her and convince her to join our quest!");
                    break;
                case 1091:
                    Change("October Surprise", "That woman is being attacked by monsters! From the look of her attire, she's a healer which means she probably can't win a battle by herself. I must save her!");
                    break;
                case 1092:
                    Change("Elonalina Happy", "Thank you for rescuing me! I was exploring these beach caves with my companions when I got separated from them. I hesitate to think of what would have become of me if you hadn't shown up.");
                    break;
                case 1093:
                    Change("October Happy", "Don't mention it!");
                    break;
                case 1094:
                    Change("October", "Hey, I know it sounds crazy and all, but would you like to join my quest to save the world on behalf of Cthulhu? I know he's got a bad rap and all, but he's actually a nice guy...er, squid  now!");
                    break;
                case 1095:
                    Change("Elonalina Laugh", "Ha ha ha ha ha! Don't be absurd! Cthulhu is the pure embodiment of chaos! I couldn't possibly work for him.");
                    break;
                case 1096:
                    Change("October Sad", "Then I guess I'll just leave you here to be eaten by the other slime monsters.");
                    break;
                case 1097:
                    Change("Elonalina Surprise", "Eep!");
                    break;
                case 1098:
                    Change("Elonalina", "Don't take this the wrong way, but could I join up with you for a bit anyway? Just until I find my old companions, of course.");
                    break;
                case 1099:
                    Change("October", "I suppose I can't just leave you here by yourself. Okay, but I hope you change your mind about Cthulhu.");
                    break;
                // Refers to a status box, but this page sets no limit on name length; name accepts
                // any string.
                case 1100:
                    Change("", "Elonalina tries to join your party but her name is too long to fit in the status box!");
                    break;
                case 1101:
                    Change("October", "What just happened?");
                    break;
                case 1102:
                    Change("Elonalina Laugh", "Ha ha ha ha ha! You must be using one of those horid little retro RPG engines. Not me! Nothing but the best in 3D polygon rendering technology for this sexy body!");
                    break;
                case 1103:
                    Change("Elonalina", "But I suppose if I'm going to receive your help, I have to make do. You can use my nickname, Elona.");
                    break;
                case 1104:
                    Change("", "Elonalina becomes Elona!");
                    break;
                case 1105:
                    Change("", "Elona joins your party!");
                    break;
                case 1106:
                    Change("Elona", "Since my companions aren't here on the beach, they must be somewhere further up in the caves or on the cliffs. Let's go!");
                    break;
                // A plain one-word narration page, loaded like any other.
                case 1107:
                    Change("", "Test.");
                    break;
                case 1108:
                    Change("Elona", "There they are! Switchblade! Dash! It's me!");
                    break;
                case 1109:
                    Change("Switchblade", "...");
                    break;
                case 1110:
                    Change("Dash", "...");
                    break;
                case 1111:
                    Change("October", "Quiet bunch.");
                    break;
                case 1112:
                    Change("Elona Fear", "What's the matter? Why won't you say something?");
                    break;
                case 1113:
                    Change("Switchblade", "Traitor.");
                    break;
                case 1114:
                    Change("Elona", "What?!");
                    break;
                case 1115:
                    Change("Dash", "Teaming up with a necromancer to revive the dark lord, Cthulhu? I never thought you would fall so low.");
                    break;
                case 1116:
                    Change("October Angry", "Hey! Just because I'm a necromancer doesn't mean I'm evil! There are good necromancers too!");
                    break;
                case 1117:
                    Change("Elona Fear", "No! It's not like that! See, there were these monsters and then she rescued me and she said Cthulhu was different now but I didn't believe her and then we went to find you and here we are!");
                    break;
                case 1118:
                    Change("Switchblade", "Enough with your lies! Your evil is as clear to see as the mountains on a day with minimal fog while standing near them!");
                    break;
                case 1119:
                    Change("Elona Angry", "WHY WON'T YOU LISTEN!?");
                    break;
                case 1120:
                    Change("Switchblade", "Tsk, tsk, tsk. And to think I had such high hopes for you.");
                    break;
                case 1121:
                    Change("Dash", "Former allies forced to turn sword against one another on the field of battle. How heroic!");
                    break;
                case 1122:
                    Change("October Surprise", "Watch out!");
                    break;
                case 1123:
                    Change("Elona Sad", "My friends...killed at my hand.");
                    break;
                case 1124:
                    Change("Elona Sad", "What I have I done?");
                    break;
                case 1125:
                    Change("Elona Disgust", "I'm a murderer!");
                    break;
                case 1126:
                    Change("October", "Actually, I'm pretty sure I saw them crawl away after we pummeled them.");
                    break;
                case 1127:
                    Change("Elona Surprise", "Really? Well, in that case...");
                    break;
                case 1128:
                    Change("Elona Angry", "TAKE THAT, YOU PUNKS!");
                    break;
                case 1129:
                    Change("Elona Angry", "Seriously, what were they thinking?! Accusing me of evil doing? I'm the most heroic and righteous person I know!");
                    break;
                case 1130:
                    Change("October", "I can see that.");
                    break;
                case 1131:
                    Change("Elona", "Look, you've been great so I've had a chance of heart. I'd be honored to join your quest for heroics.");
                    break;
                case 1132:
                    Change("October", "Really?");
                    break;
                case 1133:
                    Change("Elona Angry", "I'll show those jerks what I'm made of! You hear that! I'm so awesome that I can even help the lord of darkness switch over to the good guys' side! Take that!");
                    break;
                case 1134:
                    Change("", "Elona has officially joined your quest.");
                    break;
                case 1135:
                    Change("October Surprise", "That seemed oddly uneventful.");
                    break;
                case 1136:
                    Change("Elona Surprise", "Yeah, what's up with that? I was sure that a bridge that big would have a troll or monster or something guarding it.");
                    break;
                case 1137:
                    Change("", "If you insist.");
                    break;
                case 1138:
                    Change("", "The bridge has come alive and prepares to attack you!");
                    break;
                case 1139:
                    Change("Elona Disgust", "I was just kidding!");
                    break;
                case 1140:
                    Change("", "Awed by your fighting prowess, the bridge monsters has reverted back to being just a bridge.");
                    break;
                case 1141:
                    Change("October", "Whew! That was an odd and tiring experience.");
                    break;
                case 1142:
                    Change("Cthulhu Angry", "You gotta watch out for the narrator! He'll stab you in the back every time!");
                    break;
                case 1143:
                    Change("", "Mwahahahaha!");
                    break;
                case 1144:
                    Change("Elona Fear", "Maybe teaming up with you wasn't the best idea.");
                    break;
                case 1145:
                    Change("Cthulhu Laugh", "Nonsense! It was the best idea you ever had!");
                    break;
                case 1146:
                    Change("Cthulhu Happy", "Listen up, angels! To the east, you'll find the Shrine of Villains. There's bound to be something heroic you can do there. Maybe set the place on fire!");
                    break;
                case 1147:
                    Change("October Disgust", "I know I always associate pyromaniacal behavior with heroes.");
                    break;
                case 1148:
                    Change("Cthulhu Happy", "You might want to stop by the village of Miskatonia first for information gathering and supplies. Onward to Miskatonia!");
                    break;
                case 1149:
                    Change("Cthulhu", "I sense a force of great evil on the topmost floor of this shrine. You must destroy it!");
                    break;
                case 1150:
                    Change("Elona", "I've heard stories of a cursed sword of great power being hidden within this shrine. Maybe that's what you're sensing.");
                    break;
                case 1151:
                    Change("Cthulhu", "No doubt. Angels! You must find this cursed sword and destroy it! Only then, will the world be saved!");
                    break;
                case 1152:
                    Change("October", "Who goes there?");
                    break;
                case 1153:
                    Change("Dark Umi", "What a ragtag group of adventurers! You are too late! I have claimed the dark sword Sharpe for myself! I can feel its energy flow through my veins! Nothing can stop me!");
                    break;
                case 1154:
                    Change("Umi Fear", "Help me!");
                    break;
                // The speaker part has two words here, "Dark Umi", followed by a mood word.
                // Splitting name on the first space would give "Dark", not "Dark Umi".
                case 1155:
                    Change("Dark Umi Angry", "Silence, you fool! I am so much better than you ever were! I have evolved beyond the scope of a mere human! Just look at my nails!");
                    break;
                case 1156:
                    Change("Umi Surprise", "You're right - those are nice nails!");
                    break;
                case 1157:
                    Change("Elona", "What's going on?");
                    break;
                case 1158:
                    Change("October Fear", "The cursed sword must have possessed her and split her personality in two. Quick! Do you know the spell of exorcism?");
                    break;
                case 1159:
                    Change("Elona Laugh", "Nope! It seemed useless at the time so I never learned it.");
                    break;
                case 1160:
                    Change("Elona", "But no worries! I find that beating people senseless tends to have a similar result.");
                    break;
                case 1161:
                    Change("October Disgust", "Just what kind of healer are you?!");
                    break;
                case 1162:
                    Change("Dark Umi Angry", "Enough of your babbling! My first act as a supreme force of destruction shall be to send you to your graves!");
                    break;
                case 1163:
                    Change("Dark Umi", "Nooooooo! I can't hold on...");
                    break;
                case 1164:
                    Change("Umi", "You've saved me! Thanks to you, the horrible evil me is gone! Now to just drop this evil sword before she comes back...");
                    break;
                case 1165:
                    Change("", "Umi drops the evil sword, but the sword flys back up to her hand.");
                    break;
                case 1166:
                    Change("Umi", "What?!");
                    break;
                case 1167:
                    Change("Elona Angry", "You blockhead! It's a cursed weapon! You can't unequip those unless you use a scroll of curse removal.");
                    break;
                case 1168:
                    Change("October", "And no one has seen a scroll of curse removal for hundreds of years.");
                    break;
                // The string starts with a space, which is stored as given.
                case 1169:
                    Change("Umi Sad", " Oh no! What will I do? What will...");
                    break;
                case 1170:
                    Change("Dark Umi Laugh", "...I'm back! Now to destroy you like I should have...");
                    break;
                case 1171:
                    Change("Umi Angry", "No, you don't! This is my body! I'm not letting you kill these nice people!");
                    break;
                case 1172:
                    Change("Dark Umi Angry", "Kill them!");
                    break;
                case 1173:
                    Change("Umi Fear", "No, no, no!");
                    break;
                case 1174:
                    Change("Dark Umi Happy", "Yes, yes, yes!");
                    break;
                case 1175:
                    Change("Umi Angry", "I won't let you!");
                    break;
                case 1176:
                    Change("Dark Umi Angry", "Try and stop me!");
                    break;
                case 1177:
                    Change("Cthulhu", "Girls, girls, girls! I have a solution that should make everyone happy.");
                    break;
                case 1178:
                    Change("Umi Disgust", "Huh? Who's that flickering image of a squid guy?");
                    break;
                // Narration summarizing an exchange, in one string.
                case 1179:
                    Change("", "October, Elona, and the hologram of Cthulhu explained the situation to Umi and Dark Umi.");
                    break;
                case 1180:
                    Change("Umi", "So if I help you, we can save the world?");
                    break;
                case 1181:
                    Change("Dark Umi", "And I get to kill things?");
                    break;
                case 1182:
                    Change("Umi", "But only bad things!");
                    break;
                case 1183:
                    Change("Dark Umi Laugh", "Right. Only bad things. Hehehe.");
                    break;
                case 1184:
                    Change("Cthulhu", "Precisely! So girls, will you join my Cthulhu's Angels team?");
                    break;
                case 1185:
                    Change("Umi Happy", "Sure thing!");
                    break;
                case 1186:
                    Change("Dark Umi Happy", "Eh, why not?");
                    break;
                case 1187:
                    Change("Elona", "A quadrangle?");
                    break;
                case 1188:
                    Change("October", "No, a quartet.");
                    break;
                case 1189:
                    Change("Cthulhu Happy", "Well, whatever it's called, let's go find a fourth member and make one! Only with four beautiful women can we properly save the world!");
                    break;
                case 1190:
                    Change("Elona Disgust", "Umi's kind of like two members. Does that count?");
                    break;
                case 1191:
                    Change("Cthulhu", "No.");
                    break;
                case 1192:
                    Change("Cthulhu", "Listen up, angels! The bridge south of Miskatonia has been fixed! Let's journey forth to the city of Dunwitch in search of more chances of heroism!");
                    break;
                case 1193:
                    Change("", "October, Elona, and Umi arrive at the city of Dunwitch and discover that it is infested with zombies!");
                    break;
                case 1194:
                    Change("Umi", "Oh no! Those poor townsfolk!");
                    break;
                case 1195:
                    Change("Dark Umi Laugh", "Hehehe. Time to kick some zombie butt.");
                    break;
                case 1196:
                    Change("October", "An entire city infested with the undead...this is not the work of an ordinary necromancer.");
                    break;
                case 1197:
                    Change("Cthulhu", "I'm detecting an otherworldly presence in the city. Be on your guard, angels!");
                    break;
                case 1198:
                    Change("", "A portal to another dimension appears before you!");
                    break;
                case 1199:
                    Change("", "A strange looking girl jumps out of the portal.");
                    break;
                case 1200:
                    Change("October", "Hello?");
                    break;
                case 1201:
                    Change("Molly Happy", "Hi there! I'm Molly the were-zompire, heroine extraordinaire!");
                    break;
                case 1202:
                    Change("Umi", "Were-zompire?");
                    break;
                case 1203:
                    Change("Molly Happy", "Yep! I used to be human but then I got killed simultaneously by a werewolf, zombie, and vampire. Poof! I was turned into a were-zompire and got a bunch of cool powers!");
                    break;
                case 1204:
                    Change("Dark Umi Disgust", "You let your guard down and became more powerful? How pathetic.");
                    break;
                case 1205:
                    Change("Molly", "Whatever. Anyway, I was running out of evil to fight in my previous dimension and I found this cool cell phone that can open portals to other worlds so I thought I'd give it a try. Are there any cool acts of heroism that need doing here?");
                    break;
                case 1206:
                    Change("October", "Well, the city we're currently standing in is being attacked by zombies.");
                    break;
                case 1207:
                    Change("Molly", "Zombies? You mean they still eat brains? How old fashioned! Back where I come from, zombies are strict vegetarians.");
                    break;
                case 1208:
                    Change("Molly Laugh", "Since it looks like you could use a hand, let me lend you one. A claw anyway. Hahaha! I crack myself up!");
                    break;
                case 1209:
                    Change("", "The strange were-zompire Molly has joined your party!");
                    break;
                // A party count mentioned in text; no party data is read.
                case 1210:
                    Change("Cthulhu Happy", "Yes! Now there are 4 people in my Cthulhu's angels team! Our party is complete!");
                    break;
                case 1211:
                    Change("Molly Disgust", "What's with the Octopus?");
                    break;
                case 1212:
                    Change("October", "I'll fill you in later. Right now, we need to find the source of these zombies.");
                    break;
                case 1213:
                    Change("Molly Happy", "Works for me! Time to show you what I'm made of!");
                    break;
                case 1214:
                    Change("Elona", "Molly, do you have a twin?");
                    break;
                case 1215:
                    Change("Molly Disgust", "No. Why?");
                    break;
                case 1216:
                    Change("", "Elona points to the other Molly standing in front of you.");
                    break;
                case 1217:
                    Change("Molly Angry", "Curses! My arch-nemesis! My own evil time travelling alternate dimension version of myself! She must be responsible for all of these evil zombies!");
                    break;
                case 1218:
                    Change("Dark Umi", "If we kill her, will it create a paradox that will destroy the very fabric of existence?");
                    break;
                case 1219:
                    Change("Molly", "Not that I'm aware of.");
                    break;
                case 1220:
                    Change("Dark Umi Sad", "Too bad.");
                    break;
                case 1221:
                    Change("", "With the evil time travelling alternate dimension Molly defeated, the zombies reverted to their natural fun loving vegetarian selves.");
                    break;
                case 1222:
                    Change("October Happy", "We did it!");
                    break;
                case 1223:
                    Change("Molly Happy", "Be free, my zombie siblings! Dance and play! Eat lima beans!");
                    break;
                case 1224:
                    Change("Cthulhu Happy", "Good job, angels! But our work isn't over yet! We saved a city, but we can't rest until we've saved the whole world.");
                    break;
                case 1225:
                    Change("Cthulhu", "Listen up, angels! I'm detecting cult activities in the mist forest to the northeast. We must investigate!");
                    break;
                case 1226:
                    Change("Elona", "Can't we take a break? Gee, who would have known that being a heroine was such hard work!?");
                    break;
                case 1227:
                    Change("Cthulhu", "No rest for the righteous! To the mist forest!");
                    break;
                case 1228:
                    Change("Cthulhu", "This forest is a sacred burial ground for the cult of Cthulhu. We must stop them!");
                    break;
                case 1229:
                    Change("Umi Disgust", "Stopping your own cult? Isn't that a little harsh?");
                    break;
                case 1230:
                    Change("Cthulhu", "I'm no longer the evil insane demon I once was. My previous followers must be made to see the light.");
                    break;
                case 1231:
                    Change("Dark Umi", "And the best way to see the light is through the tip of my blade.");
                    break;
                case 1232:
                    Change("Molly Disgust", "I smell something horrible. Like someone who hasn't used deoderant in months.");
                    break;
                case 1233:
                    Change("Cosplayer", "Stop!");
                    break;
                case 1234:
                    Change("Cosplayer", "I am the leader of the cult of Cthulhu! I am the grand cultmaster, Zarbakovaz!");
                    break;
                case 1235:
                    Change("Dark Umi", "That is the ugliest costume I've ever seen.");
                    break;
                case 1236:
                    Change("Cosplayer", "How dare you besmirch the sacred robes of the cult of Cthulhu!");
                    break;
                case 1237:
                    Change("October", "Cthulhu is a good guy now so if you'll just let us pass...");
                    break;
                case 1238:
                    Change("Cosplayer", "Foul harpies! You have seduced the dark lord from his true path with your womanly wiles!");
                    break;
                case 1239:
                    Change("Elona", "Although I have womanly wiles out the wazoo, Cthulhu made the decision to be a hero on his own accord before we met him.");
                    break;
                case 1240:
                    Change("Cosplayer", "Blasphemy!");
                    break;
                case 1241:
                    Change("Molly", "Dude, you seriously need to get yourself a girlfriend.");
                    break;
                case 1242:
                    Change("Cosplayer", "Are you volunteering?");
                    break;
                case 1243:
                    Change("Molly Disgust", "Uh, no.");
                    break;
                case 1244:
                    Change("Cosplayer", "No matter. I shall free Cthulhu from your spells by killing you all!");
                    break;
                case 1245:
                    Change("", "Cosplayer cultmaster Zarbakovaz has been defeated.");
                    break;
                case 1246:
                    Change("October Disgust", "That's the strangest foe we're ever going to have to face, right?");
                    break;
                case 1247:
                    Change("", "I make no promises.");
                    break;
                case 1248:
                    Change("October Disgust", "The angry breezes were pretty ridiculous as far as foes go, but at least they didn't smell like stinky tofu.");
                    break;
                case 1249:
                    Change("Molly", "Mmm...stinky tofu. Hey, do you have Chinese food in this dimension?");
                    break;
                case 1250:
                    Change("October", "No.");
                    break;
                case 1251:
                    Change("Molly Sad", "Drat.");
                    break;
                case 1252:
                    Change("Cthulhu", "Enough idle chattering, angels! I'm picking up rumors of an imminent alien invasion. We need to investigate!");
                    break;
                // Same text as page 426. The two pages are separate literals.
                case 1253:
                    Change("", "You take a look at the cow.");
                    break;
                // Same text as page 427.
                case 1254:
                    Change("", "A tractor beam appears and pulls the cow into the air!");
                    break;
                case 1255:
                    Change("", "You're pulled up with it!");
                    break;
                // Same text as page 433.
                case 1256:
                    Change("", "Inside the alien ship, a green cat-like creature approaches.");
                    break;
                case 1257:
                    Change("Paws", "I've been waiting for you.");
                    break;
                case 1258:
                    Change("", "A laser appears out of nowhere and vaporizes the green cat.");
                    break;
                case 1259:
                    Change("Cthulhu", "Paws! Noooo!");
                    break;
                case 1260:
                    Change("", "You hear a voice over the spaceship's intercom.");
                    break;
                case 1261:
                    Change("U-Bovinator", "Attention! All crewmembers found to be asssisting the intruders will be vaporized! The preparations for the invasion of this puny world must not be interrupted! That is all.");
                    break;
                case 1262:
                    Change("Umi", "Those monsters! They even kill their own kind.");
                    break;
                case 1263:
                    Change("Cthulhu Angry", "Angels, you must take this ship down! The future of humanity depends on it!");
                    break;
                case 1264:
                    Change("Molly", "Leave it to us!");
                    break;
                case 1265:
                    Change("U-Bovinator", "Intruders! I was hoping you would show your faces here.");
                    break;
                case 1266:
                    Change("Elona Fear", "We're not afraid of you!");
                    break;
                case 1267:
                    Change("U-Bovinator", "You should be. I'm not one of your ordinary genetically engineered cow soldiers. I have been mutated by the potent U-Virus and integrated with some of the most advanced weaponry this side of the Gamma quandrant. I am the ultimate killing machine.");
                    break;
                case 1268:
                    Change("Dark Umi Happy", "Wrong! The ultimate killing machine is me. If you beg, I'll let you claim second place though.");
                    break;
                case 1269:
                    Change("U-Bovinator", "...");
                    break;
                case 1270:
                    Change("Molly", "So there were these three guys and one of them said that the other guys only told lies. But the other guys said...");
                    break;
                case 1271:
                    Change("October", "Pss...what are you doing?");
                    break;
                case 1272:
                    Change("Molly", "It's a robot! I'm going to make it self destruct with a paradox.");
                    break;
                case 1273:
                    Change("Elona Fear", "Too late! Here it comes!");
                    break;
                case 1274:
                    Change("U-Bovinator", "You may have destroyed me, but I shall have my revenge! Initiate ship self destruct sequence.");
                    break;
                case 1275:
                    Change("Elona Fear", "Agh! What will we do? I'm too beautiful to die!");
                    break;
                case 1276:
                    Change("", "Molly pulls out her self phone and pushes a few buttons.");
                    break;
                case 1277:
                    Change("Molly", "Quick, everyone! Into the cell phone portal!");
                    break;
                case 1278:
                    Change("", "You escape through the portal just before the space ship crashes into the river below.");
                    break;
                case 1279:
                    Change("Elona Happy", "I'm Still Alive!");
                    break;
                case 1280:
                    Change("October", "Molly?");
                    break;
                case 1281:
                    Change("Molly", "Yes?");
                    break;
                case 1282:
                    Change("October", "If you have a device that creates portals, why haven't we been using it?");
                    break;
                case 1283:
                    Change("Molly Laugh", "That's easy! I don't want to waste the battery!");
                    break;
                case 1284:
                    Change("October", "Oh.");
                    break;
                case 1285:
                    Change("Cthulhu", "Yes! You've saved the world. By proxy, that means I've saved the world! I'm a true hero!");
                    break;
                case 1286:
                    Change("", "Not exactly. When you're dealing with proxy hero work, it takes a lot more acts of heroism than normal for it to count.");
                    break;
                case 1287:
                    Change("Cthulhu Angry", "Fhtagn!");
                    break;
                case 1288:
                    Change("Cthulhu", "The crashed space ship has opened up a new path. Onward to the next city and further acts of heroism!");
                    break;
                case 1289:
                    Change("", "You enter the city of Kingsport and are greeted with a shocking sight!");
                    break;
                // Same text as page 500.
                case 1290:
                    Change("", "The city is filled with the sick and diseased!");
                    break;
                case 1291:
                    Change("Cthulhu Happy", "Fantastic! I mean, it's not fantastic that people are sick and dying but fantastic that it gives us an opportunity to save people!");
                    break;
                case 1292:
                    Change("Cthulhu", "Angels! I command you to question the populace and discover a way to cure this disease.");
                    break;
                case 1293:
                    Change("Molly Disgust", "Why are we taking orders from him again?");
                    break;
                case 1294:
                    Change("October", "His name's on the game title. Seemed prudent.");
                    break;
                case 1295:
                    Change("Molly", "Works for me.");
                    break;
                case 1296:
                    Change("", "You enter the water shrine and find...no one!");
                    break;
                case 1297:
                    Change("October Surprise", "Feels like we should have met someone here.");
                    break;
                case 1298:
                    Change("Dark Umi", "We're wasting time.");
                    break;
                case 1299:
                    Change("Elona", "There should be some magical healing water somewhere inside. Let's go!");
                    break;
                case 1300:
                    Change("", "You discover an old man next to the pool of water.");
                    break;
                case 1301:
                    Change("Dacre Laugh", "Ho ho ho! What have we here? A group of attractive adventurers come to claim some healing water? Ho ho ho!");
                    break;
                case 1302:
                    Change("Elona", "Weirdo.");
                    break;
                case 1303:
                    Change("Dacre", "Sorry but you have wasted your time. I could have gotten the healing water just fine by myself.");
                    break;
                case 1304:
                    Change("Molly", "We didn't know you'd be here. Can we help escort you out?");
                    break;
                case 1305:
                    Change("Dacre", "A moment.");
                    break;
                case 1306:
                    Change("Dacre Surprise", "I sense something I haven't sensed in a long time.");
                    break;
                case 1307:
                    Change("Dacre Angry", "Cthulhu! Your taint is all over these women.");
                    break;
                case 1308:
                    Change("Dacre Angry", "I sealed your power to save the world and to teach you a lesson! Not for you to shirk your responsibilities by sending a bunch of lackeys on meaningless quests!");
                    break;
                case 1309:
                    Change("Elona Angry", "Hey!");
                    break;
                case 1310:
                    Change("Dacre", "I'm sorry girls, but I can't let you save the world on Cthulhu's behalf. Your journey ends here.");
                    break;
                case 1311:
                    Change("October Angry", "You're wrong, old man! Our quest for heroics has benefited many people, Cthulhu not the least! It has taught us teamwork, friendship, and the power of love! Right, Cthulhu?");
                    break;
                case 1312:
                    Change("Cthulhu Happy", "That'll show you! Seal my power? Ha! Serves you right! What's that? Oh right, yes, love and teamwork. Good stuff.");
                    break;
                case 1313:
                    Change("Cthulhu", "Now that you've defeated that crazy old man, grab some of the healing water and head back to Kingsport.");
                    break;
                case 1314:
                    Change("", "You have acquired the magical healing water!");
                    break;
                case 1315:
                    Change("", "You return to Kingsport and share the healing water with the sick and the afflicted.");
                    break;
                // Same text as page 538.
                case 1316:
                    Change("", "Everyone has been healed!");
                    break;
                // Same text as page 544; still display only.
                case 1317:
                    Change("", "Also, you have a bit of magic water left over. You have gained 5 potions!");
                    break;
                case 1318:
                    Change("", "All of you are true heroes!");
                    break;
                case 1319:
                    Change("Molly Happy", "Yay!");
                    break;
                case 1320:
                    Change("", "Except for Cthulhu.");
                    break;
                case 1321:
                    Change("Cthulhu", "No!");
                    break;
                case 1322:
                    Change("October Happy", "Don't worry. I'm sure just a few more acts of heroism and you'll be a true hero too.");
                    break;
                case 1323:
                    Change("Cthulhu", "I hope so.");
                    break;
                case 1324:
                    Change("Elona Laugh", "I was already a hero when we started this journey. I guess that makes me a super hero now!");
                    break;
                case 1325:
                    Change("Dark Umi", "Take that!");
                    break;
                case 1326:
                    Change("Elona Sad", "Ouch! What was that for?");
                    break;
                case 1327:
                    Change("Dark Umi", "For being a moron.");
                    break;
                case 1328:
                    Change("Cthulhu", "With the port operational, we can travel across the sea to the town of Alhazred. There's sure to be more heroics we can do there!");
                    break;
                case 1329:
                    Change("Umi Happy", "Let's go!");
                    break;
                case 1330:
                    Change("Umi", "I love the ocean! It's so fun and exciting!");
                    break;
                case 1331:
                    Change("Dark Umi Disgust", "I'm bored. When am I going to get to kill something.");
                    break;
                case 1332:
                    Change("Molly Surprise", "What's that?");
                    break;
                case 1333:
                    Change("", "A giant kraken appears!");
                    break;
                case 1334:
                    Change("Elona Surprise", "Kraken!");
                    break;
                case 1335:
                    Change("October", "Everybody, attack the Kraken! We can do this!");
                    break;
                case 1336:
                    Change("Molly", "Still love the ocean, Umi?");
                    break;
                case 1337:
                    Change("Umi", "Of course! I'm not going to let one little Kraken ruin the whole ocean for me.");
                    break;
                case 1338:
                    Change("Molly", "What's that?");
                    break;
                case 1339:
                    Change("Umi Fear", "Agh!");
                    break;
                case 1340:
                    Change("Molly Laugh", "Got you!");
                    break;
                case 1341:
                    Change("", "The rest of the journey passed by uneventfully. What strange new adventures await our heroines in this new land?");
                    break;
                case 1342:
                    Change("", "Cthulhu and his party of brave adventurers take a short uneventful sea voyage to the north. What strange new adventures await them in this new land?");
                    break;
                case 1343:
                    Change("", "You take a short uneventful sea voyage to the south. Not sure why, but there you have it.");
                    break;
                case 1344:
                    Change("Cthulhu", "Angels, listen up! I sense a powerful dark force within this volcano. We must stop it!");
                    break;
                case 1345:
                    Change("October", "Probably a dragon.");
                    break;
                case 1346:
                    Change("Molly Happy", "Ooh! A dragon! I've never fought one of those before. This should be fun!");
                    break;
                case 1347:
                    Change("Dark Umi Happy", "For once, I agree with the freak of nature. Finally a foe worthy of my blade.");
                    break;
                case 1348:
                    Change("October", "Dragon lairs can generally be found near the summit.");
                    break;
                case 1349:
                    Change("Elona", "Up, up, and away!");
                    break;
                case 1350:
                    Change("Dark Umi Angry", "You're not a super hero!");
                    break;
                case 1351:
                    Change("Elona Sad", "Hey! Stop it!");
                    break;
                case 1352:
                    Change("Cthulhu", "Break it up, angels! This looks like a long dungeon. I need all of you at full strength.");
                    break;
                case 1353:
                    Change("Dark Umi Laugh", "Another time perhaps. Hehehe.");
                    break;
                case 1354:
                    Change("Elona Disgust", "You're creeping me out.");
                    break;
                case 1355:
                    Change("", "You approach the summit of the volcano.");
                    break;
                case 1356:
                    Change("Molly", "So, where's the dragon?");
                    break;
                case 1357:
                    Change("", "A dragon bursts out of the lava.");
                    break;
                case 1358:
                    Change("October", "Prepare yourself!");
                    break;
                case 1359:
                    Change("Ember", "Greetings travellers!");
                    break;
                case 1360:
                    Change("Elona", "It talks?");
                    break;
                case 1361:
                    Change("Ember", "Of course, I talk. All dragons can talk.");
                    break;
                case 1362:
                    Change("Cthulhu", "Strange. I'm not sensing any evil energy from this dragon.");
                    break;
                case 1363:
                    Change("Ember Laugh", "Evil energy? Me? Don't be ridiculous! I'm the nicest dragon you'll ever meet!");
                    break;
                case 1364:
                    Change("Ember", "No, if you want evil energy, then you're looking for the other dragon.");
                    break;
                case 1365:
                    Change("", "Another dragon arrives, much bigger than the first.");
                    break;
                case 1366:
                    Change("Ember", "Speak of the devil! There he is.");
                    break;
                case 1367:
                    Change("Ember", "I've never liked that guy so if you'd all be a dear and dispose of him, I'd be very grateful.");
                    break;
                case 1368:
                    Change("Elona Surprise", "So...big...");
                    break;
                case 1369:
                    Change("Molly Laugh", "That's what she said! Hahaha!");
                    break;
                case 1370:
                    Change("Elona Disgust", "Huh?");
                    break;
                case 1371:
                    Change("Ember Happy", "Good luck!");
                    break;
                case 1372:
                    Change("Elona Fear", "Wait! Come back! Don't leave us with this thing!");
                    break;
                case 1373:
                    Change("", "The humongous dragon attacks!");
                    break;
                case 1374:
                    Change("Ember", "Bravo!");
                    break;
                case 1375:
                    Change("Ember", "Didn't think you were going to make it. Boy, did you prove me wrong!");
                    break;
                case 1376:
                    Change("", "You have defeated the dark dragon and saved the villagers!");
                    break;
                case 1377:
                    Change("", "Unfortunately, that's still not enough to make Cthulhu a true hero.");
                    break;
                case 1378:
                    Change("Cthulhu Angry", "Hey! That's not fair!");
                    break;
                case 1379:
                    Change("Elona Angry", "He's right! It was a lot of work beating up that bad dragon.");
                    break;
                case 1380:
                    Change("Molly Angry", "Cut us a break!");
                    break;
                case 1381:
                    Change("", "Fine.");
                    break;
                case 1382:
                    Change("", "If you destroy the abomination that lies deep beneath the Marsh foundry in Innsmouth, I'll consider Cthulhu to be a true hero.");
                    break;
                case 1383:
                    Change("October", "Innsmouth is on a small island off the west coast between Miskatonia and Dunwitch. How are we supposed to get there?");
                    break;
                case 1384:
                    Change("Ember", "Allow me.");
                    break;
                case 1385:
                    Change("Ember", "Although I cannot join your team in battle, allow me to carry you to your destination.");
                    break;
                // Join message as text only.
                case 1386:
                    Change("", "Ember has sort of joined your party.");
                    break;
                // The key names are text; this page does not read or set any binding.
                case 1387:
                    Change("", "Just press the fly button (Default is the X button or Ctrl key) at any time on the world map to fly up into the air! Press A or X to land.");
                    break;
                case 1388:
                    Change("Cthulhu", "Watch out, angels! The people of Innsmouth don't take kindly to strangers. Let's head to the Marsh foundry and get out of here ASAP.");
                    break;
                case 1389:
                    Change("", "You have found Mother Hydra.");
                    break;
                // The outer escaped quotes wrap the whole line, and the inner pair wraps a quoted
                // phrase, so text[0] holds four literal quotation marks.
                case 1390:
                    Change("Cthulhu", "\"Ah, Mother Hydra. The source of all \"You're momma's so fat\" jokes. Your wicked obesity ends here!\"");
                    break;
                case 1391:
                    Change("", "You have defeated Mother Hydra!");
                    break;
                case 1392:
                    Change("Cthulhu", "True hero, here I come!");
                    break;
                case 1393:
                    Change("", "But Cthulhu is still not a true hero.");
                    break;
                case 1394:
                    Change("Cthulhu Surprise", "What?!");
                    break;
                case 1395:
                    Change("Elona Angry", "You promised!");
                    break;
                case 1396:
                    Change("", "Tough beans. I really don't think it's a good idea for Cthulhu to become a true hero.");
                    break;
                case 1397:
                    Change("Cthulhu", "I thought this might happen.");
                    break;
                case 1398:
                    Change("Cthulhu", "Molly, initiate plan B.");
                    break;
                case 1399:
                    Change("Molly", "Aye aye!");
                    break;
                case 1400:
                    Change("", "Molly pulls out her cell phone and pushes a few buttons causing a portal to appear. Hey, wait. What are you doing?");
                    break;
                case 1401:
                    Change("Cthulhu", "Everybody in the portal!");
                    break;
                case 1402:
                    Change("October", "Where are we?");
                    break;
                case 1403:
                    Change("Cthulhu", "This is the grand library, the home dimension of one annoying narrator.");
                    break;
                case 1404:
                    Change("Cthulhu Angry", "For too long have I bent to his every whim! Now, it's time to take the fight to him! It's time to overthrow Go..the narrator!");
                    break;
                case 1405:
                    Change("", "Fool! Don't you realize I have all power? With just a single sentence I could kill you all. In fact, I think I'll do that right now!");
                    break;
                case 1406:
                    Change("Cthulhu", "Activate generic narrator override!");
                    break;
                case 1407:
                    Change("", "Generic narrator override activated.");
                    break;
                case 1408:
                    Change("Elona Disgust", "What just happened?");
                    break;
                case 1409:
                    Change("Cthulhu", "This holographic device has a secondary feature - the generic narrator override. This will protect us from the whims of the regular narrator by replacing him with a generic narrator. It's only temporary though so we need to find and defeat the narrator quickly!");
                    break;
                case 1410:
                    Change("Cthulhu", "Listen up, angels! This is your final mission! Destroy the narrator! You can do it! I believe in you!");
                    break;
                case 1411:
                    Change("October Angry", "We won't let you down!");
                    break;
                case 1412:
                    Change("Narrator", "There you are.");
                    break;
                case 1413:
                    Change("Narrator", "Look at me. I'm just a poor old man, sitting in a comfy chair, reading his favorite book.");
                    break;
                case 1414:
                    Change("Cthulhu", "Don't be fooled, angels! He's the embodiment of all that is evil!");
                    break;
                case 1415:
                    Change("Elona Angry", "Even old men still need to keep their promises! I'm a betrayer? You're the true betrayer!");
                    break;
                case 1416:
                    Change("Dark Umi Happy", "We get to destroy an old man? Excellent!");
                    break;
                case 1417:
                    Change("Molly Angry", "This is weird even for me, but we must defeat you and restore balance to the narrative!");
                    break;
                case 1418:
                    Change("October Angry", "From the time I was born until this moment, I have faced hardship after hardship. With just a phrase, you could have given me a happy life, but no, you had to be artistic. Well, I'm fed up. It's time to end this charade and restore freedom of choice to the world!");
                    break;
                case 1419:
                    Change("Narrator", "So be it.");
                    break;
                case 1420:
                    Change("Narrator", "Even with that pathetic narrator override, my power is more than enough to deal with the likes of you!");
                    break;
                case 1421:
                    Change("", "The narrator attacks!");
                    break;
                case 1422:
                    Change("October Happy", "We did it! We're free!");
                    break;
                case 1423:
                    Change("Cthulhu Happy", "Well done, angels!");
                    break;
                // Announces a change in powers; no state besides name and text is changed.
                case 1424:
                    Change("", "Cthulhu has become a true hero and regained his powers!");
                    break;
                case 1425:
                    Change("Molly Happy", "Yay! We've saved the world!");
                    break;
                case 1426:
                    Change("Cthulhu", "Not quite.");
                    break;
                case 1427:
                    Change("Elona Disgust", "Huh?");
                    break;
                case 1428:
                    Change("Cthulhu", "It's time to come clean.");
                    break;
                case 1429:
                    Change("Cthulhu", "I only wanted to become a true hero so that I would regain my true powers and could destroy the world.");
                    break;
                case 1430:
                    Change("Molly Angry", "You monster!");
                    break;
                case 1431:
                    Change("Cthulhu", "But that was then. I'm a changed demonic squid dragon man thing now. Your trials and friendship have taught me a valuable lesson.");
                    break;
                case 1432:
                    Change("Cthulhu Happy", "Therefore, in honor of your accomplishments, I will not destroy your world!");
                    break;
                case 1433:
                    Change("October Disgust", "Our world?");
                    break;
                case 1434:
                    Change("Cthulhu Laugh", "Well, I've gotta destroy a world. It just won't be yours. I'll be sure to pick a world that deserves destruction. Hey, I think Earth is nearby.");
                    break;
                case 1435:
                    Change("", "And so, thanks to the efforts of the Cthulhu's Angels, the world was saved!");
                    break;
                case 1436:
                    Change("", "And what became of our heroines?");
                    break;
                case 1437:
                    Change("", "Umi went on a quest to search out the ruins of the past. After many long years of searching, she finally found a scroll of curse removal and freed herself of her evil alter ego.");
                    break;
                case 1438:
                    Change("", "Elona went on a press junket around the world to tell everyone how awesome she was. Thanks to her efforts, her name lived on in history long after the knowledge of what really happened had faded away.");
                    break;
                case 1439:
                    Change("", "Molly grew bored with the lack of adventure in this dimension, built a cell phone charger, and travelled to other dimensions in search of heroics to perform.");
                    break;
                case 1440:
                    Change("", "October finally found the self confidence she needed to live her own life.");
                    break;
                case 1441:
                    Change("", "And as for Cthulhu?");
                    break;
                case 1442:
                    Change("", "Why don't you ask him yourself? By my calculations, he should be arriving any day now.");
                    break;
                // Last text page in the main run before the empty 1444.
                case 1443:
                    Change("", "The End.");
                    break;
                // Empty body: the box keeps the previous page's contents unchanged.
                case 1444:
                    break;
                // Spoken page after the empty 1444, back to the one-string overload.
                case 1445:
                    Change("Cthulhu Happy", "Wonderful! Our duet has become a trio! Hey, what comes after a trio?");
                    break;
                case 1446:
                    Change("October", "We don't have time to read right now!");
                    break;
                case 1447:
                    Change("October", "We don't have time to look at that!");
                    break;
                // The last of three similar refusal pages, 1446 to 1448, each a single string from
                // the same speaker.
                case 1448:
                    Change("October", "We don't have time to rummage through shelves!");
                    break;
                // Pages 1449 to 1500 all have empty bodies. Calling any of them leaves name, text
                // and the rectangle untouched.
                case 1449:
                    break;
                case 1450:
                    break;
                case 1451:
                    break;
                case 1452:
                    break;
                case 1453:
                    break;
                case 1454:
                    break;
                case 1455:
                    break;
                case 1456:
                    break;
                case 1457:
                    break;
                case 1458:
                    break;
                case 1459:
                    break;
                case 1460:
                    break;
                case 1461:
                    break;
                case 1462:
                    break;
                case 1463:
                    break;
                case 1464:
                    break;
                case 1465:
                    break;
                case 1466:
                    break;
                case 1467:
                    break;
                case 1468:
                    break;
                case 1469:
                    break;
                case 1470:
                    break;
                case 1471:
                    break;
                case 1472:
                    break;
                case 1473:
                    break;
                case 1474:
                    break;
                case 1475:
                    break;
                case 1476:
                    break;
                case 1477:
                    break;
                case 1478:
                    break;
                case 1479:
                    break;
                case 1480:
                    break;
                case 1481:
                    break;
                case 1482:
                    break;
                case 1483:
                    break;
                case 1484:
                    break;
                case 1485:
                    break;
                case 1486:
                    break;
                case 1487:
                    break;
                case 1488:
                    break;
                case 1489:
                    break;
                case 1490:
                    break;
                case 1491:
                    break;
                case 1492:
                    break;
                case 1493:
                    break;
                case 1494:
                    break;
                case 1495:
                    break;
                case 1496:
                    break;
                case 1497:
                    break;
                case 1498:
                    break;
                case 1499:
                    break;
                // End of the empty run. A page above 1500 matches only if it is exactly 9999.
                case 1500:
                    break;
                // Sits far outside the 0 to 1500 range, so only an explicit 9999 reaches it. It
                // loads a one-string page with name "".
                case 9999:
                    Change("", "Testing");
                    break;
                // Out of sequence at the bottom, but a switch matches labels by value, not
                // position, so Dialogue(44) lands here. The empty body leaves the box as it was.
                case 44:
                    break;
                // Same for 733: matched by value despite its position, and with an empty body it
                // changes nothing.
                case 733:
                    break;
            }
        }
    }
}
