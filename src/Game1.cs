/*
 * Supplies parts of the game class that serve the controls screen, the location name, the epitaph
 * screen and the start of dialogue. The two CheckDuplicates methods stop one key or button from
 * being bound to two actions in TempSettings. They do this by resetting any clashing slot to a
 * marker value: Keys.F24 for the keyboard and Buttons.RightStick for the controller. DrawControls
 * reads the same TempSettings fields and mySys.whichcustomizestep to show each binding, a prompt
 * for the slot being set, or "?" for a cleared slot, so the step numbers in these methods must
 * agree. LocationName turns myQuest.map into a display name, LetsEpitaph draws centred lines from
 * myEpitaph.achievements, and QuickDialogue opens a dialogue page and switches controls to talk
 * mode.
 */
using System;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;


namespace BoDVIIPC
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Sets every keyboard binding that already holds tempkey to Keys.F24, except the slot for
        /// the current mySys.whichcustomizestep, which keeps its value. The keyboard step numbers
        /// are 0 Up, 1 Down, 2 Left, 3 Right, 4 RunToggle, 5 Confirm, 6 Cancel, 7 Menu, 8 Fly and 9
        /// QuitMenu, which match the prompts in DrawControls mode 3. Example: at step 5 with
        /// tempkey Z, a Cancel bound to Z becomes F24 and Confirm is not touched.
        /// </summary>
        public void CheckDuplicatesKeyboard(Keys tempkey)
        {
            // Each test stands alone, so the order of the checks does not change the result, and
            // one call can clear several slots if more than one held tempkey.
            if (TempSettings.CustomCancel == tempkey && mySys.whichcustomizestep != 6)
                TempSettings.CustomCancel = Keys.F24;
            if (TempSettings.CustomConfirm == tempkey && mySys.whichcustomizestep != 5)
                TempSettings.CustomConfirm = Keys.F24;
            if (TempSettings.CustomFly == tempkey && mySys.whichcustomizestep != 8)
                TempSettings.CustomFly = Keys.F24;
            if (TempSettings.CustomMenu == tempkey && mySys.whichcustomizestep != 7)
                TempSettings.CustomMenu = Keys.F24;
            if (TempSettings.CustomQuitMenu == tempkey && mySys.whichcustomizestep != 9)
                TempSettings.CustomQuitMenu = Keys.F24;
            if (TempSettings.CustomRunToggle == tempkey && mySys.whichcustomizestep != 4)
                TempSettings.CustomRunToggle = Keys.F24;
            // The four directions are checked last, but they own steps 0 to 3 in the keyboard
            // numbering.
            if (TempSettings.CustomUp == tempkey && mySys.whichcustomizestep != 0)
                TempSettings.CustomUp = Keys.F24;
            if (TempSettings.CustomDown == tempkey && mySys.whichcustomizestep != 1)
                TempSettings.CustomDown = Keys.F24;
            if (TempSettings.CustomLeft == tempkey && mySys.whichcustomizestep != 2)
                TempSettings.CustomLeft = Keys.F24;
            if (TempSettings.CustomRight == tempkey && mySys.whichcustomizestep != 3)
                TempSettings.CustomRight = Keys.F24;
        }
        /// <summary>
        /// Works like CheckDuplicatesKeyboard but for the controller, using Buttons.RightStick as
        /// the cleared marker and its own numbering: 0 ToggleRun, 1 Confirm, 2 Cancel, 3 Menu, 4
        /// Fly, 5 QuitMenu. Directions have no controller slot, so the numbering starts at the run
        /// toggle and matches DrawControls mode 2. Example: at step 1 with tempbutton A, a Cancel
        /// bound to A becomes RightStick and Confirm keeps A.
        /// </summary>
        public void CheckDuplicatesController(Buttons tempbutton)
        {
            if (TempSettings.CustomXCancel == tempbutton && mySys.whichcustomizestep != 2)
                TempSettings.CustomXCancel = Buttons.RightStick;
            if (TempSettings.CustomXConfirm == tempbutton && mySys.whichcustomizestep != 1)
                TempSettings.CustomXConfirm = Buttons.RightStick;
            if (TempSettings.CustomXFly == tempbutton && mySys.whichcustomizestep != 4)
                TempSettings.CustomXFly = Buttons.RightStick;
            if (TempSettings.CustomXMenu == tempbutton && mySys.whichcustomizestep != 3)
                TempSettings.CustomXMenu = Buttons.RightStick;
            if (TempSettings.CustomXQuitMenu == tempbutton && mySys.whichcustomizestep != 5)
                TempSettings.CustomXQuitMenu = Buttons.RightStick;
            if (TempSettings.CustomXToggleRun == tempbutton && mySys.whichcustomizestep != 0)
                TempSettings.CustomXToggleRun = Buttons.RightStick;
        }

        
        /// <summary>
        /// Draws the table of controls in one of four modes: 0 shows fixed button names, 1 fixed
        /// key names, 2 the custom controller bindings and 3 the custom keyboard bindings. For each
        /// row, a switch fills tempstring, then the label is drawn at x 300 and the value at x 570
        /// on the same y. In modes 2 and 3, a slot holding its device's marker shows a prompt when
        /// its step equals mySys.whichcustomizestep and "?" otherwise. A bound slot shows its enum
        /// name.
        /// </summary>
        public void DrawControls(int mode)
        {
            // The heading follows mySys.whichcontrolcustomize, not mode: 0 gives Controller and
            // any other value gives Keyboard.
            if (mySys.whichcontrolcustomize == 0)
                DrawText(font, "Controller", new Vector2(525, 75), Color.White);
            else
                DrawText(font, "Keyboard", new Vector2(525, 75), Color.White);
            // Starts empty, so a mode outside 0 to 3 draws empty values because no case assigns
            // it.
            string tempstring = "";
            switch (mode)
            {
                case 0:
                    tempstring = "Up";
                    break;
                // Mode 1 puts every key shown for an action into one comma-separated string.
                case 1:
                    tempstring = "Up, W, NumPad8";
                    break;
                // Mode 2 has no custom direction slots, so the direction rows show the same fixed
                // names as mode 0.
                case 2:
                    tempstring = "Up";
                    break;
                case 3:
                    // Keys.F24 is the marker that CheckDuplicatesKeyboard writes for an unbound
                    // key. Step 0 in keyboard numbering is the Up slot.
                    if (TempSettings.CustomUp == Keys.F24)
                    {
                        if (mySys.whichcustomizestep == 0)
                            tempstring = "Press your desired key.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        // Convert.ToString on a Keys value gives the enum member's name, for
                        // example NumPad8 or LeftShift.
                        tempstring = Convert.ToString(TempSettings.CustomUp);
                    }
                    break;
            }
            // Rows are 40 pixels apart from y 125 to y 285, then resume at y 365, which leaves the
            // y 325 position blank.
            DrawText(font, "Up: ", new Vector2(300, 125), Color.White);
            DrawText(font, tempstring, new Vector2(570, 125), Color.White);
            switch (mode)
            {
                case 0:
                    tempstring = "Down";
                    break;
                case 1:
                    tempstring = "Down, S, NumPad2";
                    break;
                case 2:
                    tempstring = "Down";
                    break;
                case 3:
                    // Keyboard step 1 is Down, one after Up, in the same order that
                    // CheckDuplicatesKeyboard uses.
                    if (TempSettings.CustomDown == Keys.F24)
                    {
                        if (mySys.whichcustomizestep == 1)
                            tempstring = "Press your desired key.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomDown);
                    }
                    break;
            }
            DrawText(font, "Down: ", new Vector2(300, 165), Color.White);
            DrawText(font, tempstring, new Vector2(570, 165), Color.White);
            switch (mode)
            {
                case 0:
                    tempstring = "Left";
                    break;
                case 1:
                    tempstring = "Left, A, NumPad4";
                    break;
                case 2:
                    tempstring = "Left";
                    break;
                case 3:
                    if (TempSettings.CustomLeft == Keys.F24)
                    {
                        if (mySys.whichcustomizestep == 2)
                            tempstring = "Press your desired key.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomLeft);
                    }
                    break;
            }
            DrawText(font, "Left: ", new Vector2(300, 205), Color.White);
            DrawText(font, tempstring, new Vector2(570, 205), Color.White);
            switch (mode)
            {
                case 0:
                    tempstring = "Right";
                    break;
                case 1:
                    tempstring = "Right, D, NumPad6";
                    break;
                case 2:
                    tempstring = "Right";
                    break;
                case 3:
                    if (TempSettings.CustomRight == Keys.F24)
                    {
                        if (mySys.whichcustomizestep == 3)
                            tempstring = "Press your desired key.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomRight);
                    }
                    break;
            }
            DrawText(font, "Right: ", new Vector2(300, 245), Color.White);
            DrawText(font, tempstring, new Vector2(570, 245), Color.White);
            switch (mode)
            {
                case 0:
                    tempstring = "Back";
                    break;
                case 1:
                    tempstring = "CapsLock";
                    break;
                case 2:
                    // From this row on, mode 2 reads the custom controller fields. Here step 0
                    // means the run toggle, while in mode 3 step 0 means Up.
                    if (TempSettings.CustomXToggleRun == Buttons.RightStick)
                    {
                        if (mySys.whichcustomizestep == 0)
                            tempstring = "Press your desired button.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomXToggleRun);
                    }
                    break;
                case 3:
                    // Keyboard step 4 is the run toggle, the first step after the four directions.
                    if (TempSettings.CustomRunToggle == Keys.F24)
                    {
                        if (mySys.whichcustomizestep == 4)
                            tempstring = "Press your desired key.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        // A bound run toggle shows its key name; two slots can show the same name
                        // only if CheckDuplicatesKeyboard was not called after binding.
                        tempstring = Convert.ToString(TempSettings.CustomRunToggle);
                    }
                    break;
            }
            // The run toggle row at y 285 ends the evenly spaced top block.
            DrawText(font, "Run Toggle: ", new Vector2(300, 285), Color.White);
            DrawText(font, tempstring, new Vector2(570, 285), Color.White);
            switch (mode)
            {
                case 0:
                    tempstring = "A";
                    break;
                case 1:
                    tempstring = "Z, Enter";
                    break;
                case 2:
                    // Confirm is controller step 1 and keyboard step 5, the same numbers the
                    // CheckDuplicates methods skip for it.
                    if (TempSettings.CustomXConfirm == Buttons.RightStick)
                    {
                        if (mySys.whichcustomizestep == 1)
                            tempstring = "Press your desired button.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomXConfirm);
                    }
                    break;
                case 3:
                    if (TempSettings.CustomConfirm == Keys.F24)
                    {
                        if (mySys.whichcustomizestep == 5)
                            tempstring = "Press your desired key.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomConfirm);
                    }
                    break;
            }
            // Confirm begins the lower block at y 365.
            DrawText(font, "Confirm: ", new Vector2(300, 365), Color.White);
            DrawText(font, tempstring, new Vector2(570, 365), Color.White);
            switch (mode)
            {
                case 0:
                    tempstring = "B";
                    break;
                case 1:
                    tempstring = "X, Shift, Backspace, NumPad0";
                    break;
                case 2:
                    // Cancel is controller step 2 and keyboard step 6.
                    if (TempSettings.CustomXCancel == Buttons.RightStick)
                    {
                        if (mySys.whichcustomizestep == 2)
                            tempstring = "Press your desired button.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomXCancel);
                    }
                    break;
                case 3:
                    if (TempSettings.CustomCancel == Keys.F24)
                    {
                        if (mySys.whichcustomizestep == 6)
                            tempstring = "Press your desired key.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomCancel);
                    }
                    break;
            }
            // The Cancel slots feed the row labelled Cancel/Run.
            DrawText(font, "Cancel/Run: ", new Vector2(300, 405), Color.White);
            DrawText(font, tempstring, new Vector2(570, 405), Color.White);
            switch (mode)
            {
                case 0:
                    tempstring = "Y";
                    break;
                case 1:
                    tempstring = "Tab, Space, Plus";
                    break;
                case 2:
                    // Menu is controller step 3 and keyboard step 7.
                    if (TempSettings.CustomXMenu == Buttons.RightStick)
                    {
                        if (mySys.whichcustomizestep == 3)
                            tempstring = "Press your desired button.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomXMenu);
                    }
                    break;
                case 3:
                    if (TempSettings.CustomMenu == Keys.F24)
                    {
                        if (mySys.whichcustomizestep == 7)
                            tempstring = "Press your desired key.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomMenu);
                    }
                    break;
            }
            DrawText(font, "Menu: ", new Vector2(300, 445), Color.White);
            DrawText(font, tempstring, new Vector2(570, 445), Color.White);
            switch (mode)
            {
                case 0:
                    tempstring = "X";
                    break;
                case 1:
                    tempstring = "Ctrl, NumPad1";
                    break;
                case 2:
                    // The Fly fields feed the row labelled Eq Compare. Both CheckDuplicates
                    // methods treat this slot as step 4 on the controller and step 8 on the
                    // keyboard.
                    if (TempSettings.CustomXFly == Buttons.RightStick)
                    {
                        if (mySys.whichcustomizestep == 4)
                            tempstring = "Press your desired button.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomXFly);
                    }
                    break;
                case 3:
                    if (TempSettings.CustomFly == Keys.F24)
                    {
                        if (mySys.whichcustomizestep == 8)
                            tempstring = "Press your desired key.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomFly);
                    }
                    break;
            }
            DrawText(font, "Eq Compare: ", new Vector2(300, 485), Color.White);
            DrawText(font, tempstring, new Vector2(570, 485), Color.White);
            switch (mode)
            {
                case 0:
                    tempstring = "Start";
                    break;
                case 1:
                    tempstring = "ESC";
                    break;
                case 2:
                    // QuitMenu is the last step for each device: 5 on the controller and 9 on the
                    // keyboard.
                    if (TempSettings.CustomXQuitMenu == Buttons.RightStick)
                    {
                        if (mySys.whichcustomizestep == 5)
                            tempstring = "Press your desired button.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomXQuitMenu);
                    }
                    break;
                case 3:
                    if (TempSettings.CustomQuitMenu == Keys.F24)
                    {
                        if (mySys.whichcustomizestep == 9)
                            tempstring = "Press your desired key.";
                        else
                            tempstring = "?";
                    }
                    else
                    {
                        tempstring = Convert.ToString(TempSettings.CustomQuitMenu);
                    }
                    break;
            }
            // The Quit row at y 525 is the lowest row drawn.
            DrawText(font, "Quit: ", new Vector2(300, 525), Color.White);
            DrawText(font, tempstring, new Vector2(570, 525), Color.White);
        }

        /// <summary>
        /// Maps myQuest.map to the name shown for the current location. An index with no case
        /// returns the empty string; this includes 100, any negative value and anything above 103.
        /// Several indices share one name: for example 2, 77 and 94 all give World Map. So a name
        /// cannot be turned back into a single map index.
        /// </summary>
        public string LocationName()
        {
            string locationname = "";
            switch (myQuest.map)
            {
                case 0:
                    locationname = "Troll Cave";
                    break;
                case 1:
                    locationname = "Palad-Lennus";
                    break;
                case 2:
                    locationname = "World Map";
                    break;
                case 3:
                    locationname = "Grave Pass 1";
                    break;
                case 4:
                    locationname = "Grave Pass 2";
                    break;
                case 5:
                    locationname = "Grave Pass 3";
                    break;
                case 6:
                    locationname = "Lufestpolis";
                    break;
                case 7:
                    locationname = "Small Ruins 1";
                    break;
                case 8:
                    locationname = "Small Ruins 1 - Upstairs";
                    break;
                case 9:
                    locationname = "Small Ruins 2";
                    break;
                case 10:
                    locationname = "Small Ruins 3";
                    break;
                case 11:
                    locationname = "Small Ruins 3 - Upstairs";
                    break;
                case 12:
                    locationname = "Small Ruins 4";
                    break;
                case 13:
                    locationname = "Water Cave 1";
                    break;
                case 14:
                    locationname = "Water Cave 2";
                    break;
                case 15:
                    locationname = "Water Cave 3";
                    break;
                case 16:
                    locationname = "Water Cave 4";
                    break;
                case 17:
                    locationname = "Bonus Cave 1";
                    break;
                case 18:
                    locationname = "Bonus Cave 2";
                    break;
                case 19:
                    locationname = "Bonus Cave 3-1";
                    break;
                case 20:
                    locationname = "Bonus Cave 3-2";
                    break;
                case 21:
                    locationname = "Motherbound Castle 1";
                    break;
                case 22:
                    locationname = "Motherbound Castle 2";
                    break;
                case 23:
                    locationname = "Motherbound Castle 3";
                    break;
                case 24:
                    locationname = "Motherbound Castle 4";
                    break;
                case 25:
                    locationname = "Motherbound Castle 5";
                    break;
                case 26:
                    locationname = "Motherbound Castle 6-1";
                    break;
                case 27:
                    locationname = "Motherbound Castle 7";
                    break;
                case 28:
                    locationname = "Motherbound Castle 8";
                    break;
                case 29:
                    locationname = "Motherbound Castle 9";
                    break;
                case 30:
                    locationname = "Motherbound Castle 10";
                    break;
                // Index 31 is the second part of Motherbound Castle 6 and comes after Castle 10,
                // so the names do not follow index order.
                case 31:
                    locationname = "Motherbound Castle 6-2";
                    break;
                case 32:
                    locationname = "Undeath Mountain 1";
                    break;
                case 33:
                    locationname = "Undeath Mountain 2";
                    break;
                case 34:
                    locationname = "Undeath Mountain 3";
                    break;
                case 35:
                    locationname = "Undeath Mountain 4";
                    break;
                case 36:
                    locationname = "Undeath Mountain 5";
                    break;
                case 37:
                    locationname = "Big Ruins 1";
                    break;
                case 38:
                    locationname = "Subway";
                    break;
                case 39:
                    locationname = "Big Ruins 2";
                    break;
                case 40:
                    locationname = "Mandatory Sewer Dungeon";
                    break;
                case 41:
                    locationname = "Big Ruins 3";
                    break;
                case 42:
                    locationname = "Crystal Lab";
                    break;
                case 43:
                    locationname = "Lab 1";
                    break;
                case 44:
                    locationname = "Lab 2-1";
                    break;
                case 45:
                    locationname = "Lab 2-2";
                    break;
                case 46:
                    locationname = "Lab 3";
                    break;
                case 47:
                    locationname = "Lab 4";
                    break;
                case 48:
                    locationname = "Lab 5";
                    break;
                case 49:
                    locationname = "Outside Lab";
                    break;
                case 50:
                    locationname = "Tiny Pass";
                    break;
                case 51:
                    locationname = "Super Secret Cave";
                    break;
                case 52:
                    locationname = "Palad-Lennus - Upstairs";
                    break;
                case 53:
                    locationname = "Lufestpolis - Upstairs";
                    break;
                case 54:
                    locationname = "Motherbound - Upstairs";
                    break;
                case 55:
                    locationname = "Not a real dungeon";
                    break;
                case 56:
                    locationname = "Not a real dungeon";
                    break;
                case 57:
                    locationname = "Marsh Foundry 4";
                    break;
                case 58:
                    locationname = "Marsh Foundry 5";
                    break;
                case 59:
                    locationname = "Marsh Foundry 6";
                    break;
                // The even indices from 60 to 68 all give R'lyeh - Outside, and each odd index
                // between them gives a numbered R'lyeh map.
                case 60:
                    locationname = "R'lyeh - Outside";
                    break;
                case 61:
                    locationname = "R'lyeh 1";
                    break;
                case 62:
                    locationname = "R'lyeh - Outside";
                    break;
                case 63:
                    locationname = "R'lyeh 2";
                    break;
                case 64:
                    locationname = "R'lyeh - Outside";
                    break;
                case 65:
                    locationname = "R'lyeh 3";
                    break;
                case 66:
                    locationname = "R'lyeh - Outside";
                    break;
                case 67:
                    locationname = "R'lyeh 4";
                    break;
                case 68:
                    locationname = "R'lyeh - Outside";
                    break;
                case 69:
                    locationname = "Beyond Angled Space";
                    break;
                case 70:
                    locationname = "Ninja Burial Ground";
                    break;
                case 71:
                    locationname = "Swamp of Despair";
                    break;
                case 72:
                    locationname = "Graveyard of Memories";
                    break;
                case 73:
                    locationname = "Ice Cave 1";
                    break;
                case 74:
                    locationname = "Ice Cave 2";
                    break;
                case 75:
                    locationname = "Astral Cave 1";
                    break;
                case 76:
                    locationname = "Astral Cave 2";
                    break;
                case 77:
                    locationname = "World Map";
                    break;
                case 78:
                    locationname = "Miskatonia";
                    break;
                case 79:
                    locationname = "Miskatonia";
                    break;
                case 80:
                    locationname = "Ghost Forest 1";
                    break;
                case 81:
                    locationname = "Ghost Forest 5";
                    break;
                case 82:
                    locationname = "Providence";
                    break;
                case 83:
                    locationname = "Alhazred";
                    break;
                case 84:
                    locationname = "Providence";
                    break;
                case 85:
                    locationname = "Alhazred";
                    break;
                case 86:
                    locationname = "Ranch";
                    break;
                case 87:
                    locationname = "Kingsport";
                    break;
                case 88:
                    locationname = "Kingsport";
                    break;
                case 89:
                    locationname = "Innsmouth";
                    break;
                case 90:
                    locationname = "Innsmouth";
                    break;
                case 91:
                    locationname = "Cave of Destiny";
                    break;
                case 92:
                    locationname = "Cliff of the Legendary Hero";
                    break;
                case 93:
                    locationname = "Innsmouth";
                    break;
                case 94:
                    locationname = "World Map";
                    break;
                case 95:
                    locationname = "Grand Library 1";
                    break;
                case 96:
                    locationname = "Grand Library 2";
                    break;
                case 97:
                    locationname = "Grand Library 3";
                    break;
                case 98:
                    locationname = "Grand Library 4";
                    break;
                case 99:
                    locationname = "Grand Library 5";
                    break;
                // There is no case 100, so map 100 returns the empty string.
                case 101:
                    locationname = "Soulcaster Cave 1";
                    break;
                case 102:
                    locationname = "Soulcaster Cave 2";
                    break;
                case 103:
                    locationname = "Soulcaster Cave 3";
                    break;
            }
            return locationname;
        }

        /// <summary>
        /// Draws the epitaph text with each line centred on x 645. It reads six entries of
        /// myEpitaph.achievements: index 0 picks a difficulty title and index 1 a boss title, while
        /// indices 2 to 5 are written as numbers for level, score, unite techniques and gold. The
        /// heading is at y 175, and the other lines run from y 315 in steps of 40. It calls
        /// spriteBatch.DrawString directly, so it must run between the SpriteBatch's Begin and End.
        /// </summary>
        public void LetsEpitaph()
        {
            Vector2 tempmeasure;
            int movex;
            string tempname = "Here lies Dem";
            // MeasureString gives the rendered size in this font, so the centring adapts to
            // whatever text or font is used.
            tempmeasure = font.MeasureString(tempname);
            // Starts the line half its measured width to the left of 645. Example: a width of 300
            // gives 645 - 150 = 495. A width of 301 floors 150.5 to 150 and also starts at 495,
            // which puts that line's centre at 645.5.
            movex = (645 - (int)Math.Floor(tempmeasure.X / 2));
            spriteBatch.DrawString(font, tempname, new Vector2(movex, 175), Color.White);
            // Index 0 holds 0 to 4. 0 gives the not-beaten title and 1 to 4 name a difficulty from
            // Easy to Insane.
            switch (myEpitaph.achievements[0])
            {
                case 0:
                    tempname = "Master of not beating the game";
                    break;
                case 1:
                    tempname = "Master of Easy Mode";
                    break;
                case 2:
                    tempname = "Master of Normal Mode";
                    break;
                case 3:
                    tempname = "Master of Hard Mode";
                    break;
                case 4:
                    tempname = "Master of Insane Mode";
                    break;
            }
            // The width is measured again after the switch, so each title is centred on its own
            // length and not on the heading's.
            tempmeasure = font.MeasureString(tempname);
            movex = (645 - (int)Math.Floor(tempmeasure.X / 2));
            spriteBatch.DrawString(font, tempname, new Vector2(movex, 315), Color.White);
            // Index 1 holds 0 to 8. 0 means nothing vanquished and 1 to 8 each name one foe.
            switch (myEpitaph.achievements[1])
            {
                case 0:
                    tempname = "Vanquisher of nothing";
                    break;
                case 1:
                    tempname = "Vanquisher of the Grim Reaper";
                    break;
                case 2:
                    tempname = "Vanquisher of the Junk Monster";
                    break;
                case 3:
                    tempname = "Vanquisher of the Dead Dragon";
                    break;
                case 4:
                    tempname = "Vanquisher of the Usurper";
                    break;
                case 5:
                    tempname = "Vanquisher of the Turrets";
                    break;
                case 6:
                    tempname = "Vanquisher of Evil Dem";
                    break;
                case 7:
                    tempname = "Vanquisher of the Ultimate Evil";
                    break;
                case 8:
                    tempname = "Vanquisher of the Dragonduck";
                    break;
            }
            tempmeasure = font.MeasureString(tempname);
            movex = (645 - (int)Math.Floor(tempmeasure.X / 2));
            spriteBatch.DrawString(font, tempname, new Vector2(movex, 355), Color.White); 
            // The string is built with the number before it is measured, so a longer number still
            // yields a centred line.
            tempname = "Champion of LV " + Convert.ToString(myEpitaph.achievements[2]);
            tempmeasure = font.MeasureString(tempname);
            movex = (645 - (int)Math.Floor(tempmeasure.X / 2));
            spriteBatch.DrawString(font, tempname, new Vector2(movex, 395), Color.White); 
            // Index 3 is shown as a Score Attack points total and centred the same way at y 435.
            tempname = "Winner of " + Convert.ToString(myEpitaph.achievements[3]) + " points in Score Attack";
            tempmeasure = font.MeasureString(tempname);
            movex = (645 - (int)Math.Floor(tempmeasure.X / 2));
            spriteBatch.DrawString(font, tempname, new Vector2(movex, 435), Color.White); 
            // Index 4 is the count of unite techniques, drawn at y 475.
            tempname = "Learner of " + Convert.ToString(myEpitaph.achievements[4]) + " unite techniques";
            tempmeasure = font.MeasureString(tempname);
            movex = (645 - (int)Math.Floor(tempmeasure.X / 2));
            spriteBatch.DrawString(font, tempname, new Vector2(movex, 475), Color.White); 
            // Index 5 is the gold total and is the last line, drawn at y 515.
            tempname = "Hoarder of " + Convert.ToString(myEpitaph.achievements[5]) + " gold";
            tempmeasure = font.MeasureString(tempname);
            movex = (645 - (int)Math.Floor(tempmeasure.X / 2));
            spriteBatch.DrawString(font, tempname, new Vector2(movex, 515), Color.White); 
        }
        /// <summary>
        /// Opens dialogue page whichpage and hands input to talk mode. The page is stored in
        /// mySys.page first, because that field is what Dialogue receives. FitBoxReal then runs
        /// after the page has been loaded, and controlmode becomes Talk only after both of those
        /// steps.
        /// </summary>
        public void QuickDialogue(int whichpage)
        {
            mySys.page = whichpage;
            myTextBox.Dialogue(mySys.page);
            FitBoxReal();
            mySys.controlmode = "Talk";

        }
       
    }
}
