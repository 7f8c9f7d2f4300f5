/*
 * Saves and loads game state through XNA storage containers: it writes and reads the settings
 * file, writes one save slot, merges a shared epitaph file of achievement values, and builds the
 * text shown for a selected save slot. SaveSettings, StorageDeviceSelected and LoadSettings each
 * take the result of the storage device selector, end it with EndShowSelector, and open the same
 * named container through OpenContainer. Each file's byte layout is set only by the order of its
 * Write calls, so whatever reads a file must use the same types in the same order. The slot writer
 * also copies the saved state into the myTempSave cache, which DetermineSaveDescriptions reads.
 * Success and failure are reported through myTextBox, FitBoxReal, the current menu's Reset and the
 * mySys.modeint value.
 */
using System;
using System.IO;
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
        //Other methods.
        public void DetermineSaveDescriptions()
        {
            //Main array to hold the text per save file.
            string[] Description = new string[3];
            //Loop to set each array element to nothing.
            for (int i = 0; i < 3; i++)
            {
                // Each of the three lines starts empty rather than null. A story value that
                // matches no chapter, an unknown gamemode or an unknown difficulty therefore
                // leaves its line blank. Every lookup below reads the cached slot picked by the
                // current menu's selection, myTempSave[myMenu[mySys.currentmenu].current].
                Description[i] = "";
            }
            //If the file does exist...
            if (myTempSave[myMenu[mySys.currentmenu].current].exists)
            {
                //Our blocks where we check the story variable from the save data for its appropriate chapter name.
                if (myTempSave[myMenu[mySys.currentmenu].current].story <= 2)
                {
                    // This first range has no lower bound, so 0 and any negative story value also
                    // show Chapter 1.
                    Description[0] = "Chapter 1 - The Beginning";
                }
                // The ranges after the first are contiguous and do not overlap, so at most one
                // block assigns. For example, story 4 passes only the 3 to 5 test and shows
                // Chapter 2, and story 13 shows Chapter 6.
                if (myTempSave[myMenu[mySys.currentmenu].current].story >= 3 && myTempSave[myMenu[mySys.currentmenu].current].story <= 5)
                {
                    Description[0] = "Chapter 2 - Ghost Historian";
                }
                if (myTempSave[myMenu[mySys.currentmenu].current].story >= 6 && myTempSave[myMenu[mySys.currentmenu].current].story <= 7)
                {
                    Description[0] = "Chapter 3 - Ruins of the Past";
                }
                if (myTempSave[myMenu[mySys.currentmenu].current].story >= 8 && myTempSave[myMenu[mySys.currentmenu].current].story <= 9)
                {
                    Description[0] = "Chapter 4 - Journey to the North";
                }
                if (myTempSave[myMenu[mySys.currentmenu].current].story >= 10 && myTempSave[myMenu[mySys.currentmenu].current].story <= 11)
                {
                    Description[0] = "Chapter 5 - Zombie Royalty";
                }
                if (myTempSave[myMenu[mySys.currentmenu].current].story >= 12 && myTempSave[myMenu[mySys.currentmenu].current].story <= 13)
                {
                    Description[0] = "Chapter 6 - Undead Mountain";
                }
                if (myTempSave[myMenu[mySys.currentmenu].current].story >= 14 && myTempSave[myMenu[mySys.currentmenu].current].story <= 16)
                {
                    Description[0] = "Chapter 7 - Langsong";
                }
                if (myTempSave[myMenu[mySys.currentmenu].current].story >= 17 && myTempSave[myMenu[mySys.currentmenu].current].story <= 19)
                {
                    Description[0] = "Chapter 8 - A Ruined Land";
                }
                // Only a story of exactly 20 gets this line. Any value above 20 matches no block,
                // and Description[0] stays empty.
                if (myTempSave[myMenu[mySys.currentmenu].current].story == 20)
                {
                    Description[0] = "Chapter ? - We won!";
                }
                //Normal variable for holding party member names.
                string partystring = "";
                //Loop for up to four party members.
                for (int i = 0; i < 4; i++)
                {
                    //But only if the party member is actually in the party.
                    if (myTempSave[myMenu[mySys.currentmenu].current].party[i] != 49)
                    {
                        //An if to determine whether to add a comma or not.
                        if (i != 0)
                        {
                            // The comma depends only on the slot index. With slots 0 and 1 both
                            // filled, the result reads like "A L5, B L3", and each later filled
                            // slot adds its own leading ", ".
                            partystring += ", ";
                        }
                        // The party entry is used directly as a character index into the cached
                        // name and LV arrays, which the save code fills for characters 0 to 19.
                        // Each included member adds its name, " L" and its level as text, so a
                        // name "A" at level 12 becomes "A L12".
                        partystring = partystring + myTempSave[myMenu[mySys.currentmenu].current].name[myTempSave[myMenu[mySys.currentmenu].current].party[i]] + " L" + Convert.ToString(myTempSave[myMenu[mySys.currentmenu].current].LV[myTempSave[myMenu[mySys.currentmenu].current].party[i]]);
                    }
                }
                //Compile that string into the array.
                Description[1] = partystring;
                //Switch determines the gamemode.
                switch (myTempSave[myMenu[mySys.currentmenu].current].gamemode)
                {
                    // Gamemode 1 shows a difficulty label and gamemode 2 shows the score. Any
                    // other gamemode leaves the third line empty.
                    case 1:
                        switch (myTempSave[myMenu[mySys.currentmenu].current].difficulty)
                        {
                            // The difficulty codes are not in order of challenge: 3 is Easy, 1 is
                            // Normal, 2 is Hard and 4 is Insanity. DetermineEpitaphs uses the same
                            // codes when it ranks a finished game.
                            case 1:
                                Description[2] = "Normal Mode";
                                break;
                            case 2:
                                Description[2] = "Hard Mode";
                                break;
                            case 3:
                                Description[2] = "Easy Mode";
                                break;
                            case 4:
                                Description[2] = "Insanity Mode";
                                break;
                        }
                        break;
                    case 2:
                        // The score is turned into text with Convert.ToString and appended after
                        // the label, so a score of 1500 reads "Score Attack Mode, Score = 1500".
                        Description[2] = "Score Attack Mode, Score = " + Convert.ToString(myTempSave[myMenu[mySys.currentmenu].current].score);
                        break;
                }
                // The three description lines are passed after the same leading empty string that
                // every Change call in this file uses.
                myTextBox.Change("", Description[0], Description[1], Description[2]);
            }
            else
            {
                // A slot whose cache entry is not marked as existing shows a single line. The
                // chapter, party and mode fields are not read for it.
                myTextBox.Change("", "Empty File");
            }
            // FitBoxReal runs on both branches after the text has changed. Every Change call in
            // this file is followed by it.
            FitBoxReal();
        }
        /// <summary>
        /// Opens the named storage container on the device and waits until it is ready.
        /// </summary>
        private static StorageContainer OpenContainer(StorageDevice storageDevice, String saveGameName)
        {
            // No callback and no state object are passed. The wait on the handle then blocks the
            // calling thread until the container is open, which turns the asynchronous API into a
            // plain synchronous call for the selector callbacks.
            IAsyncResult result = storageDevice.BeginOpenContainer(saveGameName, null, null);
            result.AsyncWaitHandle.WaitOne();
            // If opening the container fails, EndOpenContainer raises the failure here, and it
            // reaches the calling method's catch blocks.
            StorageContainer container = storageDevice.EndOpenContainer(result);
            // Only the wait handle is closed here. The returned container belongs to the caller,
            // and each caller in this file disposes it with a using block.
            result.AsyncWaitHandle.Close();
            return container;
        }

        /// <summary>
        /// Runs as the selector callback for saving settings. It converts the key and button
        /// bindings to integers, writes them with the display and audio settings to the "Settings"
        /// file, and then shows a confirmation. If the selector returns no device, it returns
        /// without any message and without changing modeint.
        /// </summary>
        private void SaveSettings(IAsyncResult result)
        {
            try
            {
                // If the user selected a device...
                StorageDevice device = StorageDevice.EndShowSelector(result);
                // This flag is set as soon as the selector is ended, before the device is checked
                // for null and before any write is attempted.
                mySys.devicechosen = true;
                if (device != null)
                {
                    try
                    {
                        // Open a storage container.
                        using (StorageContainer container = OpenContainer(device, "Breath of Death VII"))
                        {
                            // The name "Settings" must match the file name that LoadSettings
                            // checks for and opens.
                            string filename = "";

                            filename = "Settings";
                            // The file stores integers, so each keyboard binding is converted with
                            // KeystoInt and stored in its matching I-prefixed field before
                            // writing. LoadSettings reverses this with InttoKeys after reading.
                            MySettings.ICustomConfirm = KeystoInt(MySettings.CustomConfirm);
                            MySettings.ICustomCancel = KeystoInt(MySettings.CustomCancel);
                            MySettings.ICustomMenu = KeystoInt(MySettings.CustomMenu);
                            MySettings.ICustomFly = KeystoInt(MySettings.CustomFly);
                            MySettings.ICustomQuitMenu = KeystoInt(MySettings.CustomQuitMenu);
                            MySettings.ICustomRunToggle = KeystoInt(MySettings.CustomRunToggle);
                            MySettings.ICustomUp = KeystoInt(MySettings.CustomUp);
                            MySettings.ICustomLeft = KeystoInt(MySettings.CustomLeft);
                            MySettings.ICustomRight = KeystoInt(MySettings.CustomRight);
                            MySettings.ICustomDown = KeystoInt(MySettings.CustomDown);
                            // The X-prefixed bindings are controller bindings. They go through
                            // ButtontoInt, and LoadSettings reverses them with InttoButton.
                            MySettings.ICustomXConfirm = ButtontoInt(MySettings.CustomXConfirm);
                            MySettings.ICustomXCancel = ButtontoInt(MySettings.CustomXCancel);
                            MySettings.ICustomXMenu = ButtontoInt(MySettings.CustomXMenu);
                            MySettings.ICustomXFly = ButtontoInt(MySettings.CustomXFly);
                            MySettings.ICustomXQuitMenu = ButtontoInt(MySettings.CustomXQuitMenu);
                            MySettings.ICustomXToggleRun = ButtontoInt(MySettings.CustomXToggleRun);
                            // Open the file.
                            using (Stream stream = container.OpenFile(filename, FileMode.Create, FileAccess.Write))
                            {
                                // The stream was opened with FileMode.Create, so an existing
                                // Settings file is replaced whole, not patched in place.
                                using (BinaryWriter writer = new BinaryWriter(stream))
                                {
                                    // The order of these writes is the file layout. LoadSettings
                                    // reads one boolean, three Int32 values and three booleans,
                                    // then sixteen Int32 bindings and a final Int32, which is 84
                                    // bytes in all. Adding, removing or reordering a field here
                                    // without the same change in LoadSettings shifts every later
                                    // read.
                                    writer.Write(MySettings.isFullScreen);
                                    writer.Write(MySettings.screenwidth);
                                    writer.Write(MySettings.screenheight);
                                    writer.Write(MySettings.volume);
                                    writer.Write(MySettings.skipbattlemusic);
                                    writer.Write(MySettings.usecustomkeyboardcontrols);
                                    writer.Write(MySettings.usecustomcontrollercontrols);
                                    writer.Write(MySettings.ICustomConfirm);
                                    writer.Write(MySettings.ICustomCancel);
                                    writer.Write(MySettings.ICustomMenu);
                                    writer.Write(MySettings.ICustomFly);
                                    writer.Write(MySettings.ICustomQuitMenu);
                                    writer.Write(MySettings.ICustomRunToggle);
                                    writer.Write(MySettings.ICustomUp);
                                    writer.Write(MySettings.ICustomLeft);
                                    writer.Write(MySettings.ICustomRight);
                                    writer.Write(MySettings.ICustomDown);
                                    writer.Write(MySettings.ICustomXConfirm);
                                    writer.Write(MySettings.ICustomXCancel);
                                    writer.Write(MySettings.ICustomXMenu);
                                    writer.Write(MySettings.ICustomXFly);
                                    writer.Write(MySettings.ICustomXQuitMenu);
                                    writer.Write(MySettings.ICustomXToggleRun);
                                    // The sound effect volume is written after all the bindings,
                                    // so it must stay last in both this method and LoadSettings.
                                    writer.Write(MySettings.soundeffectvolume);
                                }
                            }
                            // Reset the selector and update the text display.
                            myMenu[mySys.currentmenu].Reset();
                            // The success path shows a message, plays the save jingle, refits the
                            // box and sets modeint to 5. The failure paths set modeint to 29
                            // instead.
                            myTextBox.Change("", "Settings saved!");
                            SoSaveJingle.Play();
                            FitBoxReal();
                            mySys.modeint = 5;
                        }
                    }
                    catch
                    {
                        // This catch covers failures in opening the container and in writing the
                        // file. It shows the same device-choice message as the outer catch, even
                        // when the fault came from the write.
                        myMenu[mySys.currentmenu].Reset();
                        myTextBox.Change("", "Sorry, there was an error choosing a hard drive/memory unit. Please try again.");
                        FitBoxReal();
                        mySys.modeint = 29;
                    }
                }
            }
            catch
            {
                // The outer catch covers failures in EndShowSelector itself and handles them the
                // same way as the inner one.
                myMenu[mySys.currentmenu].Reset();
                myTextBox.Change("", "Sorry, there was an error choosing a hard drive/memory unit. Please try again.");
                FitBoxReal();
                mySys.modeint = 29;
            }
        }

        /// <summary>
        /// This is one of the most important methods in the whole game, this does the saving!
        /// </summary>
        private void StorageDeviceSelected(IAsyncResult result)
        {
            // Runs as the selector callback that writes one save slot. It writes the game state to
            // the file for mySys.whichSave, mirrors that state into the myTempSave cache, and
            // merges the current achievement values into the shared Epitaph file. Unlike
            // SaveSettings, a null device here shows the error message and sets modeint to 29.
            try
            {
                // If the user selected a device...
                StorageDevice device = StorageDevice.EndShowSelector(result);
                // As in SaveSettings, the flag is set before the device is checked or any write is
                // attempted.
                mySys.devicechosen = true;
                if (device != null)
                {
                    try
                    {
                        // Open a storage container.
                        using (StorageContainer container = OpenContainer(device, "Breath of Death VII"))
                        {
                            string filename = "";
                            // Slot numbers 0 to 4 map to the names Save1 to Save5. Any other value
                            // leaves the file name as the empty string, and the same index is
                            // later used on myTempSave.
                            switch (mySys.whichSave)
                            {
                                case 0:
                                    filename = "Save1";
                                    break;
                                case 1:
                                    filename = "Save2";
                                    break;
                                case 2:
                                    filename = "Save3";
                                    break;
                                case 3:
                                    filename = "Save4";
                                    break;
                                case 4:
                                    filename = "Save5";
                                    break;
                            }

                            // Open the file.
                            using (Stream stream = container.OpenFile(filename, FileMode.Create, FileAccess.Write))
                            {
                                using (BinaryWriter writer = new BinaryWriter(stream))
                                {
                                    // The version is written first, so a reader can learn it
                                    // before it reaches the later fields whose presence depends on
                                    // it.
                                    writer.Write(mySys.version);
                                    writer.Write(myQuest.map);
                                    // The second coordinate is written before the first. The cache
                                    // stores cordinates[1] as newx and cordinates[0] as newy, so x
                                    // comes before y in the file.
                                    writer.Write(myQuest.cordinates[1]);
                                    writer.Write(myQuest.cordinates[0]);
                                    writer.Write(myQuest.story);
                                    writer.Write(mySys.difficulty);
                                    writer.Write(mySys.gamemode);
                                    writer.Write(myQuest.healthpotion);
                                    writer.Write(myQuest.gold);
                                    writer.Write(myQuest.floor);
                                    writer.Write(mySys.IsFlying);
                                    writer.Write(myQuest.OneUp);

                                    // These loop counts are part of the format: 4 party slots, 300
                                    // chest flags, 100 reputation values, then only the first 50
                                    // weapon flags and the first 45 armor flags.
                                    for (int i = 0; i < 4; i++)
                                    {
                                        writer.Write(myQuest.party[i]);
                                    }
                                    for (int i = 0; i < 300; i++)
                                    {
                                        writer.Write(myQuest.chest[i]);
                                    }
                                    for (int i = 0; i < 100; i++)
                                    {
                                        writer.Write(myQuest.reputation[i]);
                                    }
                                    for (int i = 0; i < 50; i++)
                                    {
                                        writer.Write(myQuest.equipmentWep[i]);
                                    }
                                    for (int i = 0; i < 45; i++)
                                    {
                                        writer.Write(myQuest.equipmentArm[i]);
                                    }
                                    // Only characters 0 to 7 are written here, ahead of the score.
                                    // Characters 8 to 19 go at the very end of the file, after the
                                    // version 2 block, so the character records are split in two.
                                    for (int i = 0; i < 8; i++)
                                    {
                                        writer.Write(myChar[i].LV);
                                        writer.Write(myChar[i].XP);
                                        writer.Write(myChar[i].Nextlevel);
                                        writer.Write(myChar[i].Str);
                                        writer.Write(myChar[i].Mag);
                                        writer.Write(myChar[i].Agi);
                                        writer.Write(myChar[i].Vit);
                                        writer.Write(myChar[i].Will);
                                        writer.Write(myChar[i].HP);
                                        writer.Write(myChar[i].MaxHP);
                                        writer.Write(myChar[i].MP);
                                        writer.Write(myChar[i].MaxMP);
                                        writer.Write(myChar[i].Hits);
                                        writer.Write(myChar[i].WeaponNumber);
                                        writer.Write(myChar[i].ArmorNumber);
                                        // The four effect arrays are interleaved by index:
                                        // TechEffect[0], SpellEffect[0], UniteEffect[0],
                                        // Passive[0], then TechEffect[1], and so on, giving 200
                                        // values per character.
                                        for (int j = 0; j < 50; j++)
                                        {
                                            writer.Write(myChar[i].TechEffect[j]);
                                            writer.Write(myChar[i].SpellEffect[j]);
                                            writer.Write(myChar[i].UniteEffect[j]);
                                            writer.Write(myChar[i].Passive[j]);
                                        }

                                        // BinaryWriter stores each string with a length prefix
                                        // followed by its bytes. A null name or other null string
                                        // throws ArgumentNullException, and the inner catch then
                                        // reports the error.
                                        writer.Write(myChar[i].name);
                                        writer.Write(myChar[i].WeaponName);
                                        writer.Write(myChar[i].ArmorName);
                                        // The names are interleaved the same way as the effects,
                                        // giving 150 strings per character in the order Tech,
                                        // Spell, Unite for each index.
                                        for (int j = 0; j < 50; j++)
                                        {
                                            writer.Write(myChar[i].TechName[j]);
                                            writer.Write(myChar[i].SpellName[j]);
                                            writer.Write(myChar[i].UniteName[j]);
                                        }

                                        writer.Write(myChar[i].tauntlevel);
                                        writer.Write(myChar[i].MPVictory);
                                        writer.Write(myChar[i].FireBoost);
                                        writer.Write(myChar[i].AquaBoost);
                                        writer.Write(myChar[i].ElecBoost);
                                        writer.Write(myChar[i].EarthBoost);
                                        writer.Write(myChar[i].WindBoost);
                                        writer.Write(myChar[i].DarkBoost);
                                        writer.Write(myChar[i].LightBoost);
                                        writer.Write(myChar[i].PoisBoost);
                                        writer.Write(myChar[i].HealBoost);
                                        writer.Write(myChar[i].IsInParty);
                                    }
                                    // The score and the 50 teleport flags come after the first
                                    // eight characters and before any version 2 data.
                                    writer.Write(myQuest.score);
                                    for (int i = 0; i < 50; i++)
                                    {
                                        writer.Write(myQuest.canTeleport[i]);
                                    }

                                    //Save version 2 additions
                                    //New with version 2 data (equipment flags)

                                    if (mySys.version >= 2)
                                    {
                                        // For version 2 or later, weapon flags 50 to 99 and armor
                                        // flags 45 to 99 are appended, which completes the
                                        // 100-entry arrays. A version 1 file holds only the first
                                        // 50 and 45 entries.
                                        for (int i = 50; i < 100; i++)
                                        {
                                            writer.Write(myQuest.equipmentWep[i]);
                                        }
                                        for (int i = 45; i < 100; i++)
                                        {
                                            writer.Write(myQuest.equipmentArm[i]);
                                        }
                                    }

                                    // Characters 8 to 19 are written for every version, right
                                    // after the version-gated block. In a version 1 file they
                                    // follow the teleport flags directly, so a reader must apply
                                    // the same version test before it reads them.
                                    for (int i = 8; i < 20; i++)
                                    {
                                        // This record layout is field for field the same as the
                                        // loop for characters 0 to 7, so a change to one loop must
                                        // be made in both.
                                        writer.Write(myChar[i].LV);
                                        writer.Write(myChar[i].XP);
                                        writer.Write(myChar[i].Nextlevel);
                                        writer.Write(myChar[i].Str);
                                        writer.Write(myChar[i].Mag);
                                        writer.Write(myChar[i].Agi);
                                        writer.Write(myChar[i].Vit);
                                        writer.Write(myChar[i].Will);
                                        writer.Write(myChar[i].HP);
                                        writer.Write(myChar[i].MaxHP);
                                        writer.Write(myChar[i].MP);
                                        writer.Write(myChar[i].MaxMP);
                                        writer.Write(myChar[i].Hits);
                                        writer.Write(myChar[i].WeaponNumber);
                                        writer.Write(myChar[i].ArmorNumber);
                                        for (int j = 0; j < 50; j++)
                                        {
                                            writer.Write(myChar[i].TechEffect[j]);
                                            writer.Write(myChar[i].SpellEffect[j]);
                                            writer.Write(myChar[i].UniteEffect[j]);
                                            writer.Write(myChar[i].Passive[j]);
                                        }

                                        writer.Write(myChar[i].name);
                                        writer.Write(myChar[i].WeaponName);
                                        writer.Write(myChar[i].ArmorName);
                                        for (int j = 0; j < 50; j++)
                                        {
                                            writer.Write(myChar[i].TechName[j]);
                                            writer.Write(myChar[i].SpellName[j]);
                                            writer.Write(myChar[i].UniteName[j]);
                                        }

                                        writer.Write(myChar[i].tauntlevel);
                                        writer.Write(myChar[i].MPVictory);
                                        writer.Write(myChar[i].FireBoost);
                                        writer.Write(myChar[i].AquaBoost);
                                        writer.Write(myChar[i].ElecBoost);
                                        writer.Write(myChar[i].EarthBoost);
                                        writer.Write(myChar[i].WindBoost);
                                        writer.Write(myChar[i].DarkBoost);
                                        writer.Write(myChar[i].LightBoost);
                                        writer.Write(myChar[i].PoisBoost);
                                        writer.Write(myChar[i].HealBoost);
                                        writer.Write(myChar[i].IsInParty);
                                    }
                                }
                            }
                            // The cache is updated only after the file has been written and
                            // closed. An exception during the write jumps to the catch and leaves
                            // this slot's cached data as it was, so the slot list from
                            // DetermineSaveDescriptions matches what is on disk.
                            myTempSave[mySys.whichSave].exists = true;
                            myTempSave[mySys.whichSave].version = mySys.version;
                            myTempSave[mySys.whichSave].newmap = myQuest.map;
                            // The same coordinate order as the file is kept: cordinates[1] becomes
                            // newx and cordinates[0] becomes newy.
                            myTempSave[mySys.whichSave].newx = myQuest.cordinates[1];
                            myTempSave[mySys.whichSave].newy = myQuest.cordinates[0];
                            myTempSave[mySys.whichSave].story = myQuest.story;
                            myTempSave[mySys.whichSave].difficulty = mySys.difficulty;
                            myTempSave[mySys.whichSave].gamemode = mySys.gamemode;
                            myTempSave[mySys.whichSave].healthpotion = myQuest.healthpotion;
                            myTempSave[mySys.whichSave].gold = myQuest.gold;
                            myTempSave[mySys.whichSave].floor = myQuest.floor;
                            myTempSave[mySys.whichSave].IsFlying = mySys.IsFlying;
                            myTempSave[mySys.whichSave].OneUp = myQuest.OneUp;

                            for (int i = 0; i < 4; i++)
                            {
                                myTempSave[mySys.whichSave].party[i] = myQuest.party[i];
                            }
                            for (int i = 0; i < 300; i++)
                            {
                                myTempSave[mySys.whichSave].chest[i] = myQuest.chest[i];
                            }
                            for (int i = 0; i < 100; i++)
                            {
                                myTempSave[mySys.whichSave].reputation[i] = myQuest.reputation[i];
                            }
                            // The cache copies all 100 weapon and armor entries in one loop,
                            // whatever the version, unlike the split layout in the file.
                            for (int i = 0; i < 100; i++)
                            {
                                myTempSave[mySys.whichSave].equipmentWep[i] = myQuest.equipmentWep[i];
                                myTempSave[mySys.whichSave].equipmentArm[i] = myQuest.equipmentArm[i];
                            }
                            // The cache copies all 20 characters in one loop, while the file
                            // writes them in two separate groups.
                            for (int i = 0; i < 20; i++)
                            {
                                myTempSave[mySys.whichSave].LV[i] = myChar[i].LV;
                                myTempSave[mySys.whichSave].XP[i] = myChar[i].XP;
                                myTempSave[mySys.whichSave].NextLevel[i] = myChar[i].Nextlevel;
                                myTempSave[mySys.whichSave].Str[i] = myChar[i].Str;
                                myTempSave[mySys.whichSave].Mag[i] = myChar[i].Mag;
                                myTempSave[mySys.whichSave].Agi[i] = myChar[i].Agi;
                                myTempSave[mySys.whichSave].Vit[i] = myChar[i].Vit;
                                myTempSave[mySys.whichSave].Will[i] = myChar[i].Will;
                                myTempSave[mySys.whichSave].HP[i] = myChar[i].HP;
                                myTempSave[mySys.whichSave].MaxHP[i] = myChar[i].MaxHP;
                                myTempSave[mySys.whichSave].MP[i] = myChar[i].MP;
                                myTempSave[mySys.whichSave].MaxMP[i] = myChar[i].MaxMP;
                                myTempSave[mySys.whichSave].Hits[i] = myChar[i].Hits;
                                myTempSave[mySys.whichSave].WeaponNumber[i] = myChar[i].WeaponNumber;
                                myTempSave[mySys.whichSave].ArmorNumber[i] = myChar[i].ArmorNumber;
                                for (int j = 0; j < 50; j++)
                                {
                                    // The cache keeps the per-character arrays as two-dimensional
                                    // arrays indexed by character and then slot number.
                                    myTempSave[mySys.whichSave].TechEffect[i, j] = myChar[i].TechEffect[j];
                                    myTempSave[mySys.whichSave].SpellEffect[i, j] = myChar[i].SpellEffect[j];
                                    myTempSave[mySys.whichSave].UniteEffect[i, j] = myChar[i].UniteEffect[j];
                                    myTempSave[mySys.whichSave].Passive[i, j] = myChar[i].Passive[j];
                                }

                                myTempSave[mySys.whichSave].name[i] = myChar[i].name;
                                myTempSave[mySys.whichSave].WeaponName[i] = myChar[i].WeaponName;
                                myTempSave[mySys.whichSave].ArmorName[i] = myChar[i].ArmorName;
                                for (int j = 0; j < 50; j++)
                                {
                                    myTempSave[mySys.whichSave].TechName[i, j] = myChar[i].TechName[j];
                                    myTempSave[mySys.whichSave].SpellName[i, j] = myChar[i].SpellName[j];
                                    myTempSave[mySys.whichSave].UniteName[i, j] = myChar[i].UniteName[j];
                                }

                                myTempSave[mySys.whichSave].tauntlevel[i] = myChar[i].tauntlevel;
                                myTempSave[mySys.whichSave].MPVictory[i] = myChar[i].MPVictory;
                                myTempSave[mySys.whichSave].FireBoost[i] = myChar[i].FireBoost;
                                myTempSave[mySys.whichSave].AquaBoost[i] = myChar[i].AquaBoost;
                                myTempSave[mySys.whichSave].ElecBoost[i] = myChar[i].ElecBoost;
                                myTempSave[mySys.whichSave].EarthBoost[i] = myChar[i].EarthBoost;
                                myTempSave[mySys.whichSave].WindBoost[i] = myChar[i].WindBoost;
                                myTempSave[mySys.whichSave].DarkBoost[i] = myChar[i].DarkBoost;
                                myTempSave[mySys.whichSave].LightBoost[i] = myChar[i].LightBoost;
                                myTempSave[mySys.whichSave].PoisBoost[i] = myChar[i].PoisBoost;
                                myTempSave[mySys.whichSave].HealBoost[i] = myChar[i].HealBoost;
                                myTempSave[mySys.whichSave].IsInParty[i] = myChar[i].IsInParty;
                            }
                            myTempSave[mySys.whichSave].score = myQuest.score;
                            for (int i = 0; i < 50; i++)
                            {
                                myTempSave[mySys.whichSave].canTeleport[i] = myQuest.canTeleport[i];
                            }

                            if (mySys.version >= 2)
                            {
                                for (int i = 50; i < 100; i++)
                                {
                                    myTempSave[mySys.whichSave].equipmentWep[i] = myQuest.equipmentWep[i];
                                }
                                for (int i = 45; i < 100; i++)
                                {
                                    myTempSave[mySys.whichSave].equipmentArm[i] = myQuest.equipmentArm[i];
                                }
                            }
                            // The live epitaph values are recomputed from the current progress
                            // before they are merged with the stored file.
                            DetermineEpitaphs();
                            // One Epitaph file is shared by all save slots in the container.
                            // Saving any slot reads it and writes it back.
                            filename = "Epitaph";

                            if (container.FileExists(filename))
                            {
                                using (Stream stream = container.OpenFile(filename, FileMode.Open, FileAccess.Read))
                                {
                                    //That reads the file;
                                    using (BinaryReader reader = new BinaryReader(stream))
                                    {
                                        // The stored layout is 40 Int32 achievement values
                                        // followed by an Int32 top score, 164 bytes. A shorter
                                        // file makes ReadInt32 throw. The inner catch then shows
                                        // the error, although the slot file and cache have already
                                        // been updated.
                                        for (int i = 0; i < 40; i++)
                                        {
                                            myTempEpitaph.achievements[i] = reader.ReadInt32();
                                        }
                                        myTempEpitaph.topscore = reader.ReadInt32();
                                    }
                                }

                            }
                            else
                            {
                                // Without an existing file, the baseline is all zeros, so the
                                // merge below keeps the current values unchanged.
                                for (int i = 0; i < 40; i++)
                                {
                                    myTempEpitaph.achievements[i] = 0;
                                }
                                myTempEpitaph.topscore = 0;
                            }
                            // The merge keeps the larger value for each entry, so stored values
                            // never go down. A stored 3 against a current 2 stays 3, and a current
                            // 5 replaces a stored 3.
                            for (int i = 0; i < 40; i++)
                            {
                                if (myEpitaph.achievements[i] > myTempEpitaph.achievements[i])
                                {
                                    myTempEpitaph.achievements[i] = myEpitaph.achievements[i];
                                }
                            }
                            // The top score is merged the same way and keeps the larger of the
                            // stored value and myEpitaph.topscore.
                            if (myEpitaph.topscore > myTempEpitaph.topscore)
                            {
                                myTempEpitaph.topscore = myEpitaph.topscore;
                            }
                            filename = "Epitaph";
                            // FileMode.Create rewrites the whole file with the merged values, in
                            // the same order the read loop uses.
                            using (Stream stream = container.OpenFile(filename, FileMode.Create, FileAccess.Write))
                            {
                                using (BinaryWriter writer = new BinaryWriter(stream))
                                {
                                    for (int i = 0; i < 40; i++)
                                    {
                                        writer.Write(myTempEpitaph.achievements[i]);
                                    }
                                    writer.Write(myTempEpitaph.topscore);
                                }
                            }
                            // Reset the selector and update the text display.
                            myMenu[mySys.currentmenu].Reset();
                            // This message and the jingle run only when the slot file, the cache
                            // update and the epitaph merge have all completed without an
                            // exception.
                            myTextBox.Change("", "Save successfully created!", "Don't forget that you can save at any time by selecting save on the main menu!");
                            SoSaveJingle.Play();
                            FitBoxReal();
                            // Success sets modeint to 5, the same value SaveSettings uses after it
                            // writes successfully.
                            mySys.modeint = 5;
                        }
                    }
                    catch
                    {
                        // This catch covers every failure after a device is chosen: opening the
                        // container, writing the slot, reading the epitaph and writing the
                        // epitaph. The message is the same in each case.
                        myMenu[mySys.currentmenu].Reset();
                        myTextBox.Change("", "Sorry, there was an error choosing a hard drive/memory unit. Please try again.");
                        FitBoxReal();
                        mySys.modeint = 29;
                    }
                }
                else
                {
                    // A null device, such as a selector that returned nothing, is reported with
                    // the same message and mode as an exception.
                    myMenu[mySys.currentmenu].Reset();
                    myTextBox.Change("", "Sorry, there was an error choosing a hard drive/memory unit. Please try again.");
                    FitBoxReal();
                    mySys.modeint = 29;
                }
            }
            catch
            {
                // The outer catch handles failures in EndShowSelector and repeats the same reset,
                // message, refit and mode change.
                myMenu[mySys.currentmenu].Reset();
                myTextBox.Change("", "Sorry, there was an error choosing a hard drive/memory unit. Please try again.");
                FitBoxReal();
                mySys.modeint = 29;
            }
        }

        /// <summary>
        /// Pretty self-explinitory dude.
        /// </summary>
        public void DetermineEpitaphs()
        {
            //If the player beat the game..
            if (myQuest.story >= 20)
            {
                //Get the right difficulty...
                if (mySys.difficulty == 1)
                {
                    // A finished game stores a rank that follows the difficulty labels: Easy (3)
                    // becomes 1, Normal (1) becomes 2, Hard (2) becomes 3 and Insanity (4) becomes
                    // 4. Any other difficulty code leaves entry 0 holding whatever value it had
                    // before.
                    myEpitaph.achievements[0] = 2;
                }
                if (mySys.difficulty == 2)
                {
                    myEpitaph.achievements[0] = 3;
                }
                if (mySys.difficulty == 3)
                {
                    myEpitaph.achievements[0] = 1;
                }
                if (mySys.difficulty == 4)
                {
                    myEpitaph.achievements[0] = 4;
                }
            }
            else
            {
                // An unfinished game sets entry 0 to 0. The merge in StorageDeviceSelected still
                // keeps any higher value already stored in the Epitaph file.
                myEpitaph.achievements[0] = 0;
            }
            // Entry 1 is reset and then raised by tests in rising order. Each later passing test
            // overwrites the earlier one, so the highest threshold reached wins. Story 10 passes
            // 6, 8 and 9 and gives 3, and story 20 gives 7.
            myEpitaph.achievements[1] = 0;
            if (myQuest.story >= 6)
            {
                myEpitaph.achievements[1] = 1;
            }
            if (myQuest.story >= 8)
            {
                myEpitaph.achievements[1] = 2;
            }
            if (myQuest.story >= 9)
            {
                myEpitaph.achievements[1] = 3;
            }
            if (myQuest.story >= 12)
            {
                myEpitaph.achievements[1] = 4;
            }
            if (myQuest.story >= 16)
            {
                myEpitaph.achievements[1] = 5;
            }
            if (myQuest.story >= 19)
            {
                myEpitaph.achievements[1] = 6;
            }
            if (myQuest.story >= 20)
            {
                myEpitaph.achievements[1] = 7;
            }
            if (myQuest.chest[45])
            {
                // A set chest[45] flag overrides the story ladder and gives 8, whatever the story
                // value is.
                myEpitaph.achievements[1] = 8;
            }
            //Level achievement...
            myEpitaph.achievements[2] = myChar[0].LV;
            //Score achievement...
            myEpitaph.achievements[3] = myQuest.score;
            // Entry 4 uses the same overwrite ladder with the values 1, 3, 6, 8 and 9. Story 12
            // passes 3, 7 and 11 and gives 6.
            myEpitaph.achievements[4] = 0;
            if (myQuest.story >= 3)
            {
                myEpitaph.achievements[4] = 1;
            }
            if (myQuest.story >= 7)
            {
                myEpitaph.achievements[4] = 3;
            }
            if (myQuest.story >= 11)
            {
                myEpitaph.achievements[4] = 6;
            }
            if (myQuest.story >= 13)
            {
                myEpitaph.achievements[4] = 8;
            }
            if (myQuest.story >= 19)
            {
                myEpitaph.achievements[4] = 9;
            }
            // Entries 2, 3 and 5 hold raw values: the level of character 0, the score and the
            // gold. Entries 6 to 39 are not set here and keep whatever myEpitaph already holds.
            myEpitaph.achievements[5] = myQuest.gold;
        }

        /// <summary>
        /// Runs as the selector callback that reads the Settings file written by SaveSettings and
        /// applies it. A null device, a missing file and any exception are all ignored without a
        /// message, which leaves the current settings in place. Unlike the two save callbacks, it
        /// does not set mySys.devicechosen.
        /// </summary>
        private void LoadSettings(IAsyncResult result)
        {
            String filename = "";
            try
            {
                // If the user selected a device...
                StorageDevice device = StorageDevice.EndShowSelector(result);

                if (device != null)
                {
                    // Open a storage container.
                    using (StorageContainer container = OpenContainer(device, "Breath of Death VII"))
                    {
                        filename = "Settings";

                        // Check to see whether the save exists.
                        if (container.FileExists(filename))
                        {
                            // Open the file.
                            try
                            {
                                // Every value is read into TempSettings first. A short or damaged
                                // file then throws before any live setting in MySettings is
                                // changed, and the empty catch leaves the old settings intact.
                                using (Stream stream = container.OpenFile(filename, FileMode.Open, FileAccess.Read))
                                {
                                    //That reads the file;
                                    using (BinaryReader reader = new BinaryReader(stream))
                                    {
                                        // The read order and types mirror the writes in
                                        // SaveSettings: four booleans placed among the Int32
                                        // values, with soundeffectvolume last.
                                        TempSettings.isFullScreen = reader.ReadBoolean();
                                        TempSettings.screenwidth = reader.ReadInt32();
                                        TempSettings.screenheight = reader.ReadInt32();
                                        TempSettings.volume = reader.ReadInt32();
                                        TempSettings.skipbattlemusic = reader.ReadBoolean();
                                        TempSettings.usecustomkeyboardcontrols = reader.ReadBoolean();
                                        TempSettings.usecustomcontrollercontrols = reader.ReadBoolean();
                                        TempSettings.ICustomConfirm = reader.ReadInt32();
                                        TempSettings.ICustomCancel = reader.ReadInt32();
                                        TempSettings.ICustomMenu = reader.ReadInt32();
                                        TempSettings.ICustomFly = reader.ReadInt32();
                                        TempSettings.ICustomQuitMenu = reader.ReadInt32();
                                        TempSettings.ICustomRunToggle = reader.ReadInt32();
                                        TempSettings.ICustomUp = reader.ReadInt32();
                                        TempSettings.ICustomLeft = reader.ReadInt32();
                                        TempSettings.ICustomRight = reader.ReadInt32();
                                        TempSettings.ICustomDown = reader.ReadInt32();
                                        TempSettings.ICustomXConfirm = reader.ReadInt32();
                                        TempSettings.ICustomXCancel = reader.ReadInt32();
                                        TempSettings.ICustomXMenu = reader.ReadInt32();
                                        TempSettings.ICustomXFly = reader.ReadInt32();
                                        TempSettings.ICustomXQuitMenu = reader.ReadInt32();
                                        TempSettings.ICustomXToggleRun = reader.ReadInt32();
                                        TempSettings.soundeffectvolume = reader.ReadInt32();
                                    }
                                }

                                // The copy to MySettings happens only after all reads have
                                // succeeded. The fullscreen and screen size values are stored here
                                // but not applied in this method.
                                MySettings.isFullScreen = TempSettings.isFullScreen;
                                MySettings.screenwidth = TempSettings.screenwidth;
                                MySettings.screenheight = TempSettings.screenheight;
                                MySettings.volume = TempSettings.volume;
                                MySettings.skipbattlemusic = TempSettings.skipbattlemusic;
                                MySettings.usecustomkeyboardcontrols = TempSettings.usecustomkeyboardcontrols;
                                MySettings.usecustomcontrollercontrols = TempSettings.usecustomcontrollercontrols;
                                MySettings.ICustomConfirm = TempSettings.ICustomConfirm;
                                MySettings.ICustomCancel = TempSettings.ICustomCancel;
                                MySettings.ICustomMenu = TempSettings.ICustomMenu;
                                MySettings.ICustomFly = TempSettings.ICustomFly;
                                MySettings.ICustomQuitMenu = TempSettings.ICustomQuitMenu;
                                MySettings.ICustomRunToggle = TempSettings.ICustomRunToggle;
                                MySettings.ICustomUp = TempSettings.ICustomUp;
                                MySettings.ICustomLeft = TempSettings.ICustomLeft;
                                MySettings.ICustomRight = TempSettings.ICustomRight;
                                MySettings.ICustomDown = TempSettings.ICustomDown;
                                MySettings.ICustomXConfirm = TempSettings.ICustomXConfirm;
                                MySettings.ICustomXCancel = TempSettings.ICustomXCancel;
                                MySettings.ICustomXMenu = TempSettings.ICustomXMenu;
                                MySettings.ICustomXFly = TempSettings.ICustomXFly;
                                MySettings.ICustomXQuitMenu = TempSettings.ICustomXQuitMenu;
                                MySettings.ICustomXToggleRun = TempSettings.ICustomXToggleRun;

                                // The integer bindings are turned back into Keys values with
                                // InttoKeys and into controller buttons with InttoButton, which
                                // reverses the conversions done before saving.
                                MySettings.CustomConfirm = InttoKeys(MySettings.ICustomConfirm);
                                MySettings.CustomCancel = InttoKeys(MySettings.ICustomCancel);
                                MySettings.CustomMenu = InttoKeys(MySettings.ICustomMenu);
                                MySettings.CustomFly = InttoKeys(MySettings.ICustomFly);
                                MySettings.CustomQuitMenu = InttoKeys(MySettings.ICustomQuitMenu);
                                MySettings.CustomRunToggle = InttoKeys(MySettings.ICustomRunToggle);
                                MySettings.CustomUp = InttoKeys(MySettings.ICustomUp);
                                MySettings.CustomLeft = InttoKeys(MySettings.ICustomLeft);
                                MySettings.CustomRight = InttoKeys(MySettings.ICustomRight);
                                MySettings.CustomDown = InttoKeys(MySettings.ICustomDown);
                                MySettings.CustomXConfirm = InttoButton(MySettings.ICustomXConfirm);
                                MySettings.CustomXCancel = InttoButton(MySettings.ICustomXCancel);
                                MySettings.CustomXMenu = InttoButton(MySettings.ICustomXMenu);
                                MySettings.CustomXFly = InttoButton(MySettings.ICustomXFly);
                                MySettings.CustomXQuitMenu = InttoButton(MySettings.ICustomXQuitMenu);
                                MySettings.CustomXToggleRun = InttoButton(MySettings.ICustomXToggleRun);

                                // The sound effect volume is copied after the bindings and before
                                // both volumes are applied below.
                                MySettings.soundeffectvolume = TempSettings.soundeffectvolume;

                                // The volumes are stored as whole steps that are scaled by 0.1, so
                                // a stored 7 sets the music volume to 0.7 and a stored 10 sets it
                                // to 1.0.
                                MediaPlayer.Volume = MySettings.volume * 0.1f;
                                SoundEffect.MasterVolume = MySettings.soundeffectvolume * 0.1f;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
