/*
 * Part of the Game1 class that holds battle and menu helpers. Two matching routines word-wrap the
 * myTextBox.text entries into myTextBox.line rows sized to the box and font, and a third wraps
 * text into the three mySys.tempstring rows shown on the bestiary panel. Damage is worked out in
 * both directions, and the attacker is read from myAttack[mySys.nextperson], so that index must be
 * set before either path runs. DetermineDamage first runs AdjustDamageElement for resistances,
 * undead and insanity boosts, then subtracts the monster's defence. DetermineDamageEnemies
 * subtracts the party member's defence, then applies status, difficulty and poison rules. Other
 * methods place the party on the map, draw quick status boxes, pick a song for the map, fill the
 * five descline rows and pass an insane-monster count to each character.
 */
using System;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace BoDVIIPC
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Word-wraps each entry of myTextBox.text, in order, into consecutive entries of
        /// myTextBox.line, and stops at the first empty or null entry among the first 24. Its body
        /// is the same as FitBoxReal, so any change to the wrapping rules has to be made in both.
        /// </summary>
        public void FitBoxRealMonsterDesc()
        {
            // When the first entry is empty or null, nothing is touched: the line buffer,
            // finishmessage and maxLines all keep their old values.
            if (myTextBox.text[0] != "" && myTextBox.text[0] != null)
            {
                int maxlines = 0;
                mySys.finishmessage = false;
                // clear out any old junk
                for (int j = 0; j < 100; j++)
                {
                    // Blanking all 100 slots stops rows from a longer earlier message from
                    // surviving below the new rows.
                    myTextBox.line[j] = "";
                }

                int counter = 0;
                int printcount = 0;
                int startspot = 0;

                // The first row of the first entry starts at myTextBox.endSpot rather than 0, so
                // characters before that index are skipped. Once an entry is finished, startspot
                // resets to 0 for the next entry.
                startspot = myTextBox.endSpot;


                if (mySys.widescreen)
                {
                    // Widescreen row count comes from the box height at 35 pixels per row, after a
                    // 2-pixel margin. For example, a box from y 100 to y 282 gives (282 - 100 - 2)
                    // / 35 = 5 rows with integer division.
                    maxlines = (myTextBox.myY2 - myTextBox.myY1 - 2) / 35;
                }
                else
                {
                    maxlines = 5;
                }
                // Stored on the box, where the page-boundary test further down reads it back.
                myTextBox.maxLines = maxlines;

                int maxLength;
                Vector2 stringSize;

                // printcount is not reset between entries, so each entry's rows follow straight
                // after the previous entry's rows.
                for (int i = 0; i < 24; i++)
                {
                    if (myTextBox.text[i] == "" || myTextBox.text[i] == null)
                    {
                        break;
                    }
                    // Splits the entry into one-character strings, so a space can be found by
                    // comparing word[j] with a single space.
                    string[] word = new string[myTextBox.text[i].Length];
                    for (int j = 0; j < myTextBox.text[i].Length; j++)
                    {
                        word[j] = myTextBox.text[i].Substring(j, 1);
                    }

                    string printword = "";
                    int spaceloc = 0;
                    // counter stays 0 while the entry still has text left to lay out. It becomes 1
                    // once the scan reaches the entry's last character, and that ends the while
                    // loop after one more row.
                    counter = 0; // this is my flag to do text boxes
                    while (counter == 0)
                    {
                        maxLength = 0;

                        if (mySys.widescreen)
                        {
                            // Every fifth row (printcount 4, 9, 14, ...) is given 35 pixels less
                            // width. For example, a box with myX1 100 and myX2 600 allows 430
                            // pixels on those rows and 465 on the others.
                            if ((printcount + 1) % 5 == 0)
                            {
                                // skip the face
                                maxLength = myTextBox.myX2 - myTextBox.myX1 - 70;
                            }

                            else
                            {
                                maxLength = myTextBox.myX2 - myTextBox.myX1 - 35;
                            }
                        }

                        else // standard definition
                        {
                            // Standard definition uses fixed pixel widths, again narrower on every
                            // fifth row, by 17 pixels.
                            if ((printcount + 1) % 5 == 0)
                            {
                                // skip the face
                                maxLength = 475;
                            }

                            else
                            {
                                maxLength = 492;
                            }
                        }
                        printword = "";

                        if (mySys.widescreen)
                        {
                            stringSize = font.MeasureString(printword);
                            // width is in stringSize.X
                        }


                        int printwidth = 0;

                        // Grows the candidate row one character at a time from startspot and
                        // remembers the last space seen. It stops when the measured width passes
                        // maxLength or when the entry's last character is reached.
                        for (int j = startspot; j < myTextBox.text[i].Length; j++)
                        {
                            if (word[j] == " ")
                            {
                                spaceloc = j;
                            }
                            printword += word[j];
                            stringSize = font.MeasureString(printword);
                            printwidth = (int)stringSize.X;
                            // The character that pushes the width over the limit is already in
                            // printword. The row is later cut at the last space instead, so the
                            // word that overflowed moves to the next row.
                            if (printwidth > maxLength)
                            {
                                break;
                            }
                            // if we can fit it all on one line then don't bother doing a new break
                            if (j == myTextBox.text[i].Length - 1)
                            {
                                // spaceloc is set to the entry length so that the whole remaining
                                // text becomes this row.
                                counter = 1;
                                spaceloc = myTextBox.text[i].Length;
                                break;
                            }
                        }

                        printword = "";
                        // The row is rebuilt from startspot up to, but not including, spaceloc, so
                        // the breaking space is dropped. Example: for "aa bb cc", if the width
                        // overflows on the final c, spaceloc is 5, the row is "aa bb", and the
                        // next row starts at index 6 with "cc".
                        for (int j = startspot; j < spaceloc; j++)
                        {
                            printword += word[j];
                        }
                        // Rows are written at printcount, which keeps counting across entries
                        // instead of restarting.
                        myTextBox.line[printcount] = printword;

                        if (counter == 1)
                        {
                            spaceloc = myTextBox.text[i].Length;

                            // When an entry ends, printcount advances by one whether or not this
                            // row closes a page of maxLines rows, so the next entry starts on the
                            // following row.
                            if (printcount == myTextBox.maxLines - 1 || printcount == myTextBox.maxLines * 2 - 1 ||
                                    printcount == myTextBox.maxLines * 3 - 1 || printcount == myTextBox.maxLines * 4 - 1 ||
                                    printcount == myTextBox.maxLines * 5 - 1)
                            {
                                printcount++;
                            }
                            else
                            {
                                printcount++;
                            }
                            // startspot returns to 0 because endSpot only offsets the start of the
                            // first entry.
                            startspot = 0;
                        }
                        else
                        {
                            // The next row of the same entry starts just after the breaking space.
                            startspot = spaceloc + 1;
                            printcount++;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Performs the same wrapping as FitBoxRealMonsterDesc, line for line. It fills
        /// myTextBox.line from myTextBox.text starting at myTextBox.endSpot, sets
        /// myTextBox.maxLines, and clears mySys.finishmessage, but only when the first entry has
        /// text.
        /// </summary>
        public void FitBoxReal()
        {
            if (myTextBox.text[0] != "" && myTextBox.text[0] != null)
            {
                int maxlines = 0;
                mySys.finishmessage = false;
                // clear out any old junk
                for (int j = 0; j < 100; j++)
                {
                    myTextBox.line[j] = "";
                }

                int counter = 0;
                int printcount = 0;
                int startspot = 0;

                // A nonzero endSpot skips that many leading characters of text[0] only, not of
                // later entries.
                startspot = myTextBox.endSpot;


                if (mySys.widescreen)
                {
                    // Integer division drops any partial row. A box 150 pixels tall gives (150 -
                    // 2) / 35 = 4 rows.
                    maxlines = (myTextBox.myY2 - myTextBox.myY1 - 2) / 35;
                }
                else
                {
                    maxlines = 5;
                }
                myTextBox.maxLines = maxlines;

                int maxLength;
                Vector2 stringSize;

                for (int i = 0; i < 24; i++)
                {
                    if (myTextBox.text[i] == "" || myTextBox.text[i] == null)
                    {
                        break;
                    }
                    string[] word = new string[myTextBox.text[i].Length];
                    for (int j = 0; j < myTextBox.text[i].Length; j++)
                    {
                        word[j] = myTextBox.text[i].Substring(j, 1);
                    }

                    string printword = "";
                    int spaceloc = 0;
                    counter = 0; // this is my flag to do text boxes
                    while (counter == 0)
                    {
                        maxLength = 0;

                        if (mySys.widescreen)
                        {
                            // The narrower width falls on rows 4, 9, 14 and so on, counted over
                            // the whole message rather than within one entry.
                            if ((printcount + 1) % 5 == 0)
                            {
                                // skip the face
                                maxLength = myTextBox.myX2 - myTextBox.myX1 - 70;
                            }

                            else
                            {
                                maxLength = myTextBox.myX2 - myTextBox.myX1 - 35;
                            }
                        }

                        else // standard definition
                        {
                            if ((printcount + 1) % 5 == 0)
                            {
                                // skip the face
                                maxLength = 475;
                            }

                            else
                            {
                                maxLength = 492;
                            }
                        }
                        printword = "";

                        if (mySys.widescreen)
                        {
                            stringSize = font.MeasureString(printword);
                            // width is in stringSize.X
                        }


                        int printwidth = 0;

                        for (int j = startspot; j < myTextBox.text[i].Length; j++)
                        {
                            if (word[j] == " ")
                            {
                                spaceloc = j;
                            }
                            printword += word[j];
                            stringSize = font.MeasureString(printword);
                            printwidth = (int)stringSize.X;
                            // If the very first character already measures wider than maxLength,
                            // the scan stops with spaceloc still holding its value from the
                            // previous row.
                            if (printwidth > maxLength)
                            {
                                break;
                            }
                            // if we can fit it all on one line then don't bother doing a new break
                            if (j == myTextBox.text[i].Length - 1)
                            {
                                counter = 1;
                                spaceloc = myTextBox.text[i].Length;
                                break;
                            }
                        }

                        printword = "";
                        for (int j = startspot; j < spaceloc; j++)
                        {
                            printword += word[j];
                        }
                        myTextBox.line[printcount] = printword;

                        if (counter == 1)
                        {
                            spaceloc = myTextBox.text[i].Length;

                            // The test covers page ends up to five pages of maxLines rows, but
                            // both branches advance printcount by one in the same way.
                            if (printcount == myTextBox.maxLines - 1 || printcount == myTextBox.maxLines * 2 - 1 ||
                                    printcount == myTextBox.maxLines * 3 - 1 || printcount == myTextBox.maxLines * 4 - 1 ||
                                    printcount == myTextBox.maxLines * 5 - 1)
                            {
                                printcount++;
                            }
                            else
                            {
                                printcount++;
                            }
                            startspot = 0;
                        }
                        else
                        {
                            startspot = spaceloc + 1;
                            printcount++;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Places each named party member at myQuest.cordinates on myQuest.floor, passing
        /// cordinates[1] before cordinates[0] to Set. The first Set argument depends on the
        /// character number held in the slot, not on the slot itself: character 0 gets 3, 1 gets 0,
        /// 2 gets 1 and 3 gets 2.
        /// </summary>
        public void InitializePartyLocation()
        {
            // The lead's facing is saved first and written back after every slot, so the lead ends
            // with the facing it had before this call.
            int storagefacing = myLiving[0].facing;
            for (int i = 0; i < 4; i++)
            {
                // new facing code
                switch (myQuest.party[i])
                {
                    case 0:
                        if (myChar[myQuest.party[i]].name != "")
                        {
                            myLiving[i].Set(3, myQuest.cordinates[1], myQuest.cordinates[0]);
                        }
                        break;
                    case 1:
                        if (myChar[myQuest.party[i]].name != "")
                        {
                            myLiving[i].Set(0, myQuest.cordinates[1], myQuest.cordinates[0]);
                        }
                        break;
                    case 2:
                        if (myChar[myQuest.party[i]].name != "")
                        {
                            myLiving[i].Set(1, myQuest.cordinates[1], myQuest.cordinates[0]);
                        }
                        break;
                    case 3:
                        if (myChar[myQuest.party[i]].name != "")
                        {
                            myLiving[i].Set(2, myQuest.cordinates[1], myQuest.cordinates[0]);
                        }
                        break;

                    // Character numbers outside 0 to 3 are not placed, although that slot's floor
                    // is still updated below.
                    default:
                        {
                            break;
                        }
                } // end switch
                myLiving[0].facing = storagefacing;
                // Floor is set for every one of the four slots, named or not.
                myLiving[i].floor = myQuest.floor;
            }
        }

        /// <summary>
        /// Damage that a monster's attack deals to the party member in slot targ. The acting
        /// monster is myMonster[mySys.nextperson - 4], so nextperson must be at least 4 on this
        /// path.
        /// </summary>
        public int DetermineDamageEnemies(int targ)
        {
            int damage = 0;
            // Starts from the raw power of the acting attack entry. Element resistances are not
            // applied on this path.
            damage = myAttack[mySys.nextperson].power;

            // damage subtraction

            switch (myAttack[mySys.nextperson].type)
            {
                // physical
                case 0:
                    // Physical attacks above defence lose the defence but get a quarter of it
                    // back. Power 100 against TrueDef 40 gives 100 - 40 + 10 = 70, while power 30
                    // against 40 gives (int)(30 * 0.25) = 7. Types other than 0 or 1 skip this
                    // step.
                    if (damage > myChar[myQuest.party[targ]].TrueDef())
                    {
                        damage = damage - myChar[myQuest.party[targ]].TrueDef() + (int)(myChar[myQuest.party[targ]].TrueDef() * 0.25);
                    }
                    else
                    {
                        damage = (int)(damage * 0.25);
                    }
                    break;
                // magical
                case 1:
                    if (damage > myChar[myQuest.party[targ]].TrueMDef())
                    {
                        damage = damage - myChar[myQuest.party[targ]].TrueMDef() + (int)(myChar[myQuest.party[targ]].TrueMDef() * 0.25);
                    }
                    else
                    {
                        damage = (int)(damage * 0.25);
                    }
                    break;
            }

            // modify according to items, statuses

            if (myChar[myQuest.party[targ]].HasIndividualEffect(6) == true ||
                myChar[myQuest.party[targ]].HasIndividualEffect(7) == true ||
                myChar[myQuest.party[targ]].HasIndividualEffect(2069) == true)
            {
                // Any one of effects 6, 7 or 2069 on the target halves the damage, truncated.
                // Having two of them still halves it only once.
                damage = (int)(damage * 0.5);
            }


            // modify against sanity

            // nerf the sanity bonus for 0.91 since not all monsters
            // are insane at the start of the battle

            if (myMonster[mySys.nextperson - 4].sanity == false)
            {
                // An insane attacking monster raises damage by a factor that depends on
                // difficulty: 1.2 at 1, 1.4 at 2, 1.1 at 3 and double at 4. Any other difficulty
                // leaves it unchanged. For example, 70 at difficulty 2 becomes 98.
                switch (mySys.difficulty)
                {
                    case 1:
                        damage = (int)(damage * 1.2);
                        break;
                    case 2:
                        damage = (int)(damage * 1.4);
                        break;
                    // hell mode
                    case 3:
                        damage = (int)(damage * 1.1);
                        break;
                    // insane mode
                    case 4:
                        {
                            damage *= 2;
                            break;
                        }
                }
            }


            // modify according to elements
            if (myAttack[mySys.nextperson].element == "Poison")
            {
                // Poison replaces everything above with the raw attack power, so defence, halving
                // and the insanity factor are all ignored. Effect 4015 on the target then cuts it
                // to 0.
                damage = myAttack[mySys.nextperson].power;
                if (myChar[myQuest.party[targ]].HasIndividualEffect(4015) == true) // stone skin
                {
                    damage = 0;
                }
            }

            return damage;
        }

        /// <summary>
        /// Damage that a party member's attack deals to monster targ. The power is first scaled by
        /// AdjustDamageElement, then defence is subtracted with a third of it added back.
        /// </summary>
        public int DetermineDamage(int targ)
        {
            // we are assuming the attack will do damage and is not healing
            int damage = 0;

            // Every later step works on the element-, undead- and sanity-adjusted value, not the
            // raw power.
            damage = AdjustDamageElement(targ);

            // damage subtraction
            switch (myAttack[mySys.nextperson].type)
            {
                // physical
                case 0:
                    if (damage > myMonster[targ].TrueDef())
                    {
                        // Adjusted 90 against TrueDef 30 gives 90 - 30 + (int)9.9 = 69, and
                        // adjusted 20 against 30 gives (int)6.6 = 6. Attack types other than 0 or
                        // 1 return the adjusted value with no defence step.
                        damage = damage - myMonster[targ].TrueDef() + (int)(myMonster[targ].TrueDef() * .33);
                    }
                    else
                    {
                        damage = (int)(damage * .33);
                    }
                    break;
                // magical
                case 1:
                    if (damage > myMonster[targ].TrueMDef())
                    {
                        damage = damage - myMonster[targ].TrueMDef() + (int)(myMonster[targ].TrueMDef() * .33);
                    }
                    else
                    {
                        damage = (int)(damage * .33);
                    }
                    break;
            }


            return damage;
        }

        /// <summary>
        /// Multiplies the attack's power by the target's field for a recognised element name,
        /// truncating the result; unrecognised names keep the raw power. "Aqua" reads IceRes. If
        /// the attacker's TrueUndeadBoost is not exactly 1.0 and the target is undead, the result
        /// is then scaled by that boost. The attacker is myChar[myQuest.party[mySys.nextperson]],
        /// so nextperson must be a party slot 0 to 3 here.
        /// </summary>
        public int AdjustDamageElement(int targ)
        {
            int damage = 0;
            damage = myAttack[mySys.nextperson].power;
            // adjust element
            if (myAttack[mySys.nextperson].element == "Earth")
            {
                // Each element check compares the whole string and is case-sensitive. A factor of
                // 0.5 turns 100 power into 50, and 1.5 turns it into 150.
                damage = (int)(myAttack[mySys.nextperson].power * myMonster[targ].EarthRes);
            }

            if (myAttack[mySys.nextperson].element == "Aqua")
            {
                damage = (int)(myAttack[mySys.nextperson].power * myMonster[targ].IceRes);
            }

            if (myAttack[mySys.nextperson].element == "Fire")
            {
                damage = (int)(myAttack[mySys.nextperson].power * myMonster[targ].FireRes);
            }

            if (myAttack[mySys.nextperson].element == "Elec")
            {
                damage = (int)(myAttack[mySys.nextperson].power * myMonster[targ].ElecRes);
            }

            if (myAttack[mySys.nextperson].element == "Holy")
            {
                damage = (int)(myAttack[mySys.nextperson].power * myMonster[targ].HolyRes);
            }

            if (myAttack[mySys.nextperson].element == "Dark")
            {
                damage = (int)(myAttack[mySys.nextperson].power * myMonster[targ].DarkRes);
            }

            if (myAttack[mySys.nextperson].element == "Poison")
            {
                damage = (int)(myAttack[mySys.nextperson].power * myMonster[targ].PoisonRes);
            }


            // adjust damage modifier for exorcisms etc

            if (myChar[myQuest.party[mySys.nextperson]].TrueUndeadBoost() != 1.0 && myMonster[targ].IsUndead)
            {
                // default to 1.0 in case we used a weapon that doesn't do anything...
                damage = (int)(damage * myChar[myQuest.party[mySys.nextperson]].TrueUndeadBoost());
            }

            // additional modifier for damage multiplier for sanity
            if (myMonster[targ].sanity == false)
            {
                // Against an insane target, an attacker whose TrueInsaneBoost is exactly 1 deals
                // 1.5x. Any other boost value gives a flat 2x rather than the boost itself, so 60
                // becomes 90 or 120.
                if (myChar[myQuest.party[mySys.nextperson]].TrueInsaneBoost() == 1) // didn't have any modifier
                {
                    damage = (int)(damage * 1.5);
                }
                // only reason we ever don't deal the default 1.5x more damage is due to Galt's nuke being unaffected
                // or Alicia's "do more damage when applying insanity" thing
                else
                {
                    damage *= 2;
                }
            }
            return damage;
        }

        /// <summary>
        /// Draws a panel for each named party member in 180-pixel columns starting at x 130, y 75.
        /// All positions add mySys.shakex and shakey so the panels move with the screen shake. Each
        /// panel is a 50-high name box over a 90-high box holding H and M rows.
        /// </summary>
        public void DrawQuickStats()
        {
            string temp = "";
            Vector2 stringSize;
            int length; // what our calculations for centering role into
            int h_start, v_start;

            // store height of box so we don't need to use those shitty numbers all the time!

            if (mySys.mode == "Map")
            {
                // Both modes currently use the same origin.
                h_start = 130;
                v_start = 75;
            }

            else
            {
                h_start = 130;
                v_start = 75;
            }


            for (int i = 0; i < 4; i++)
            {
                if (myChar[myQuest.party[i]].name != "")
                {
                    // boxes with names up top
                    DrawRectangle(h_start + i * 180 + mySys.shakex, v_start + mySys.shakey, 180, 50, 0);
                    DrawRectangle(h_start + i * 180 + mySys.shakex, v_start + 50 + mySys.shakey, 180, 90, 0); // 140
                    temp = System.Convert.ToString(myChar[myQuest.party[i]].name);
                    stringSize = font.MeasureString(temp);
                    length = (int)stringSize.X;
                    // The name is centred in its column. A 100-pixel name in column 1 starts at
                    // 130 + 180 + (180 - 100) / 2 = 350.
                    DrawText(font, myChar[myQuest.party[i]].name, new Vector2(h_start + i * 180 + (180 - length) / 2 + mySys.shakex, v_start - 2 + mySys.shakey), battleTextColor);

                    DrawText(font, "H", new Vector2(h_start + 10 + i * 180 + mySys.shakex, v_start + 47 + mySys.shakey), battleTextColor);
                    DrawText(font, "M", new Vector2(h_start + 10 + i * 180 + mySys.shakex, v_start + 87 + mySys.shakey), battleTextColor);

                    temp = System.Convert.ToString(myChar[myQuest.party[i]].HP);
                    stringSize = font.MeasureString(temp);
                    length = (int)stringSize.X;
                    // HP and MP are right-aligned, so their right edge sits 165 pixels into the
                    // column.
                    DrawText(font, temp, new Vector2(h_start + 165 + i * 180 - length + mySys.shakex, v_start + 47 + mySys.shakey), battleTextColor);

                    temp = System.Convert.ToString(myChar[myQuest.party[i]].MP);
                    stringSize = font.MeasureString(temp);
                    length = (int)stringSize.X;
                    DrawText(font, temp, new Vector2(h_start + 165 + i * 180 - length + mySys.shakex, v_start + 87 + mySys.shakey), battleTextColor);
                }
            }
        }

        /// <summary>
        /// Only sets mySys.newSong from myQuest.map and does not start playback here. A map with no
        /// case, such as any number above 53, leaves newSong unchanged.
        /// </summary>
        public void DetermineSong()
        {
            switch (myQuest.map)
            {
                case 0:
                    mySys.newSong = 2;
                    break;
                case 1:
                    mySys.newSong = 7;
                    break;
                case 2:
                    mySys.newSong = 10;
                    // On map 2, song 1 replaces 10 when the position falls in any of three
                    // rectangles anchored at the origin. A point with cordinates[1] 60 and
                    // cordinates[0] 50 matches the second rectangle, and one with 90 and 10
                    // matches none.
                    if ((myQuest.cordinates[1] <= 81 && myQuest.cordinates[0] <= 47) ||
                        (myQuest.cordinates[1] <= 65 && myQuest.cordinates[0] <= 51) ||
                        (myQuest.cordinates[1] <= 15 && myQuest.cordinates[0] <= 20))
                    {
                        mySys.newSong = 1;
                    }
                    break;
                case 3:
                    mySys.newSong = 4;
                    break;
                case 4:
                    mySys.newSong = 4;
                    break;
                case 5:
                    mySys.newSong = 4;
                    break;
                case 6:
                    mySys.newSong = 7;
                    break;
                case 7:
                    mySys.newSong = 5;
                    break;
                case 8:
                    mySys.newSong = 5;
                    break;
                case 9:
                    mySys.newSong = 5;
                    break;
                case 10:
                    mySys.newSong = 5;
                    break;
                case 11:
                    mySys.newSong = 5;
                    break;
                case 12:
                    mySys.newSong = 5;
                    break;
                case 13:
                    mySys.newSong = 2;
                    break;
                case 14:
                    mySys.newSong = 2;
                    break;
                case 15:
                    mySys.newSong = 2;
                    break;
                case 16:
                    mySys.newSong = 2;
                    break;
                case 17:
                    mySys.newSong = 2;
                    break;
                case 18:
                    mySys.newSong = 2;
                    break;
                case 19:
                    mySys.newSong = 2;
                    break;
                case 20:
                    mySys.newSong = 2;
                    break;
                case 21:
                    mySys.newSong = 7;
                    break;
                case 22:
                    mySys.newSong = 9;
                    break;
                case 23:
                    mySys.newSong = 9;
                    break;
                case 24:
                    mySys.newSong = 9;
                    break;
                case 25:
                    mySys.newSong = 9;
                    break;
                case 26:
                    mySys.newSong = 9;
                    break;
                case 27:
                    mySys.newSong = 9;
                    break;
                case 28:
                    mySys.newSong = 9;
                    break;
                case 29:
                    mySys.newSong = 9;
                    break;
                case 30:
                    mySys.newSong = 9;
                    break;
                case 31:
                    mySys.newSong = 9;
                    break;

                case 32:
                    mySys.newSong = 4;
                    break;

                // New for version 0.8 build

                case 33:
                    mySys.newSong = 2;
                    break;
                case 34:
                    mySys.newSong = 2;
                    break;
                case 35:
                    mySys.newSong = 2;
                    break;
                case 36:
                    mySys.newSong = 2;
                    break;
                case 37:
                    mySys.newSong = 5;
                    break;
                case 38:
                    mySys.newSong = 5;
                    break;
                case 39:
                    mySys.newSong = 5;
                    break;
                case 40:
                    mySys.newSong = 5;
                    break;
                case 41:
                    mySys.newSong = 5;
                    break;
                case 42:
                    mySys.newSong = 5;
                    break;


                // New for 0.9 
                case 43:
                    mySys.newSong = 3;
                    break;
                case 44:
                    mySys.newSong = 3;
                    break;
                case 45:
                    mySys.newSong = 3;
                    break;
                case 46:
                    mySys.newSong = 3;
                    break;
                case 47:
                    mySys.newSong = 3;
                    break;
                case 48:
                    mySys.newSong = 3;
                    break;
                case 49:
                    mySys.newSong = 3;
                    break;
                case 50: // inside forest
                    mySys.newSong = 2;
                    break;
                case 51: // hexagon thingy once I get to it
                    mySys.newSong = 2;
                    break;
                case 52: // underwater hot springs island
                    mySys.newSong = 7;
                    break;
                case 53: // smaller town map
                    mySys.newSong = 7;
                    break;
            } // end switch


        } // end determinetheSOng

        #region bestiary
        public void DetermineUnites()
        {
        }

        /// <summary>
        /// Draws the 540 by 200 panel at (612, 450) and fills its five descline rows based on
        /// mySys.modeint. Mode 27 labels the selected gallery group. Mode 28 shows the monster in
        /// slot 0 with a sanity hint and three wrapped rows. Any other mode leaves the rows blank.
        /// </summary>
        public void BestiaryDescription()
        {
            DrawRectangle(612, 450, 540, 200, 0);

            for (int i = 0; i < 5; i++)
            {
                // All five rows are cleared first so text from the previous selection does not
                // remain.
                descline[i] = "";
            }

            if (mySys.modeint == 27)
            {
                // Menu entries above 3 leave every row blank.
                switch (myMenu[mySys.currentmenu].current)
                {
                    case 0:
                        descline[0] = "Medium enemies";
                        descline[1] = "Group A";
                        break;
                    case 1:
                        descline[0] = "Medium  enemies";
                        descline[1] = "Group B";
                        break;
                    case 2:
                        descline[0] = "Small enemies";
                        break;
                    case 3:
                        descline[0] = "Large & huge enemies";
                        break;

                } // end switch

            } // end mode_gallery



            if (mySys.modeint == 28)
            {
                if (mySys.bestiarysanity == true)
                {
                    // The hint names the state that Left/Right switches to, the opposite of the
                    // current bestiarysanity value.
                    SetDescription(myMonster[0].name, "Left/Right -> insanity.");
                }
                else
                {
                    SetDescription(myMonster[0].name, "Left/Right -> sanity.");
                }
                // MonsterDescription fills mySys.tempstring[0] to [2], which are copied into rows
                // 2 to 4 below the name and the hint.
                MonsterDescription(myMonster[0].which, 2);
                for (int i = 2; i < 5; i++)
                {
                    descline[i] = mySys.tempstring[i - 2];
                }
            }


            // print out the text

            for (int i = 0; i < 5; i++)
            {
                // Rows are 35 pixels apart starting at y 450, indented 20 pixels into the panel.
                DrawText(font, descline[i], new Vector2(612 + 20, 450 + 35 * i), battleTextColor);
            }
        }

        /// <summary>
        /// Wraps the local text temp into at most three rows of mySys.tempstring, each no wider
        /// than 490 pixels, using the same last-space rule as FitBoxReal.
        /// </summary>
        public void MonsterDescription(int whichmonster, int whichline)
        {
            string temp = "";

            string[] word = new string[temp.Length];
            for (int j = 0; j < temp.Length; j++)
            {
                word[j] = temp.Substring(j, 1);
            }


            int counter = 0;
            int startspot = 0;
            int maxLength = 0;
            for (int i = 0; i < 3; i++)
            {
                // All three rows are cleared so rows the wrap never reaches stay empty.
                mySys.tempstring[i] = "";
            }

            // One fixed width is used for every row, whatever the screen mode.
            int oldmaxlength = 490; // settings for monster window

            int count2 = 0;
            int spaceloc = 0;
            string printword = "";
            counter = 0;
            Vector2 stringSize;

            while (counter == 0)
            {
                maxLength = oldmaxlength;
                printword = "";

                if (mySys.widescreen)
                {
                    stringSize = font.MeasureString(printword);
                    // width is in stringSize.X
                }


                int printwidth = 0;

                for (int j = startspot; j < temp.Length; j++)
                {
                    if (word[j] == " ")
                    {
                        spaceloc = j;
                    }
                    printword += word[j];
                    stringSize = font.MeasureString(printword);
                    printwidth = (int)stringSize.X;
                    if (printwidth > maxLength)
                    {
                        break;
                    }
                    // if we can fit it all on one line then don't bother doing a new break
                    if (j == temp.Length - 1)
                    {
                        counter = 1;
                        spaceloc = temp.Length;
                        break;
                    }
                }

                printword = "";
                for (int j = startspot; j < spaceloc; j++)
                {
                    printword += word[j];
                }
                // Writes to count2, which only moves forward after a break, so the final row of
                // the text can overwrite nothing earlier.
                mySys.tempstring[count2] = printword;

                if (counter == 1)
                {
                    // Reaching the end of the text does not advance count2. counter is already 1,
                    // so the loop exits.
                    spaceloc = temp.Length;
                    startspot = 0;
                }
                else
                {
                    startspot = spaceloc + 1;
                    // After a break on the third row (count2 2), the loop stops and any text that
                    // would follow is dropped.
                    if (count2 < 2)
                    {
                        count2++;
                    }
                    else // don't go past 3 lines
                    {
                        counter = 1;
                    }
                }


            }

        }

        /// <summary>
        /// Maps a targeting code to its label. The codes are 0 to 3, 10, 20, 100, 999 and 1000; any
        /// other code, such as 4, returns an empty string.
        /// </summary>
        public string TargetDescr(int targ)
        {
            string temp = "";
            switch (targ)
            {
                case 0:
                    temp = "Special";
                    break;
                case 1:
                    temp = "Targets One Enemy";
                    break;
                case 2:
                    temp = "Targets One Ally";
                    break;
                case 3:
                    temp = "Targets Self";
                    break;
                case 10:
                    temp = "Targets All Enemies";
                    break;
                case 999:
                    temp = "Passive Ability";
                    break;
                case 20:
                    temp = "Targets All Allies";
                    break;
                case 100:
                    temp = "Targets Random Enemies";
                    break;
                case 1000:
                    temp = "Targets One Group";
                    break;
            }
            return temp;
        }

        /// <summary>
        /// Gives "x1 Hit" for one hit and "x3 Hits" for three. Zero or a negative count returns an
        /// empty string.
        /// </summary>
        public string HitsDescr(int hits)
        {
            string temp = "";
            if (hits == 1)
            {
                temp = "x1 Hit";
            }
            if (hits > 1)
            {
                temp = "x" + System.Convert.ToString(hits) + " Hits";
            }
            return temp;
        }
        /// <summary>
        /// Each overload writes rows from the top. The shorter forms leave the later descline rows
        /// as they were, so callers that want those rows blank must clear them first, as
        /// BestiaryDescription does.
        /// </summary>
        public void SetDescription(string a, string b, string c, string d, string e)
        {
            descline[0] = a;
            descline[1] = b;
            descline[2] = c;
            descline[3] = d;
            descline[4] = e;
        }

        public void SetDescription(string a, string b, string c, string d)
        {
            descline[0] = a;
            descline[1] = b;
            descline[2] = c;
            descline[3] = d;
        }

        public void SetDescription(string a, string b, string c)
        {
            descline[0] = a;
            descline[1] = b;
            descline[2] = c;
        }

        public void SetDescription(string a, string b)
        {
            // BestiaryDescription uses this form for the name and the sanity hint, leaving rows 2
            // to 4 for the wrapped description.
            descline[0] = a;
            descline[1] = b;
        }
        #endregion


        // special public void for the galt scene

        public void DetermineInsanityNumber()
        {
            // Counts monsters in the first 12 slots that have nonzero HP, a non-empty name and
            // sanity false. For example, three such monsters plus one insane monster at 0 HP give
            // 3.
            int temp = 0;

            for (int i = 0; i < 12; i++)
            {
                if (myMonster[i].HP != 0 && myMonster[i].name != "" && myMonster[i].sanity == false)
                {
                    temp++;
                }
            }

            for (int i = 0; i < 8; i++)
            {
                // The count goes to all 8 characters, not only the four in myQuest.party.
                myChar[i].DetermineTheInsanityNumber(temp);
            }

        }

    } // end game1
} // end namespace
