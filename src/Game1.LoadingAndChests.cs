/*
 * Reads up to five save slots and an achievement record from a storage container into the staging
 * arrays myTempSave and myTempEpitaph. Once a slot is chosen, LetsActuallyLoad copies that staged
 * slot into the live party, quest and system state and enters the map. A second callback merges
 * the live achievement record with the stored one, keeping the larger value of each entry, and
 * writes the result back. DetermineChests rewrites chest tiles on the current map from the quest's
 * chest flags. The small helpers show an empty-chest message, set per-character test levels and
 * report whether a player can buy the game.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO;
using Microsoft.Xna.Framework.Storage;

namespace BoDVIIPC
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Async callback for a storage-device selector that only stages data; it restores nothing.
        /// LetsActuallyLoad must run later, with mySys.whichSave pointing at a slot whose exists
        /// flag is true. Each slot file is parsed field by field in a fixed order, so reading one
        /// field out of place shifts every later value. After the container is disposed, the
        /// current menu is rebuilt and mySys.modeint is set from mySys.mode. Any exception outside
        /// the per-slot handler, including one from a malformed Epitaph file, lands in the outer
        /// catch.
        /// </summary>
        void StorageDeviceSelectedreadAll(IAsyncResult result)
        {
            string filename = "";
            int i = 0;
            // The outer try covers EndShowSelector, opening the container and reading the Epitaph
            // file. A failure in any of these shows an error message and sets a mode value instead
            // of letting the exception leave the callback.
            try
            {
                // Get the selected storage device and close the selector UI.
                StorageDevice device = StorageDevice.EndShowSelector(result);

                // Open a storage container.
                if (device != null)
                {
                    // The using block disposes the container before the menu is rebuilt below, so
                    // every file access in this pass happens inside it.
                    using (StorageContainer container = OpenContainer(device, "Breath of Death VII"))
                    {
                        // Slots are indexed 0 to 4, so myTempSave must hold at least five entries.
                        for (i = 0; i < 5; i++)
                        {
                            switch (i)
                            {
                                // Slot i maps to file Save(i+1); for example, slot 2 reads Save3.
                                case 0: filename = "Save1"; break;
                                case 1: filename = "Save2"; break;
                                case 2: filename = "Save3"; break;
                                case 3: filename = "Save4"; break;
                                case 4: filename = "Save5"; break;
                            }
                            // A missing file only marks the slot absent instead of failing, so a
                            // fresh device yields five empty slots.
                            if (container.FileExists(filename) == true)
                            {
                                try
                                {
                                    // exists is set before reading so that a slot that parses
                                    // fully stays marked; the catch below turns it back off on
                                    // failure.
                                    myTempSave[i].exists = true;
                                    using (Stream stream = container.OpenFile(filename, FileMode.Open, FileAccess.Read))
                                    {
                                        using (BinaryReader reader = new BinaryReader(stream))
                                        {
                                            // version decides which optional blocks follow the
                                            // base layout: 2 or higher adds extended equipment,
                                            // and 3 or higher adds characters 8 to 19.
                                            myTempSave[i].version = reader.ReadInt32();
                                            // The header is ten Int32 values, one Boolean and one
                                            // more Int32, which is 11 × 4 + 1 = 45 bytes before
                                            // the party list begins.
                                            myTempSave[i].newmap = reader.ReadInt32();
                                            myTempSave[i].newx = reader.ReadInt32();
                                            myTempSave[i].newy = reader.ReadInt32();
                                            myTempSave[i].story = reader.ReadInt32();
                                            myTempSave[i].difficulty = reader.ReadInt32();
                                            myTempSave[i].gamemode = reader.ReadInt32();
                                            myTempSave[i].healthpotion = reader.ReadInt32();
                                            myTempSave[i].gold = reader.ReadInt32();
                                            myTempSave[i].floor = reader.ReadInt32();
                                            // IsFlying is a single byte and breaks the run of
                                            // four-byte values, so it must be read with
                                            // ReadBoolean, not ReadInt32.
                                            myTempSave[i].IsFlying = reader.ReadBoolean();
                                            myTempSave[i].OneUp = reader.ReadInt32();
                                            // Four party entries, 16 bytes.
                                            for (int v = 0; v < 4; v++)
                                            {
                                                myTempSave[i].party[v] = reader.ReadInt32();
                                            }
                                            // 300 chest flags of one byte each, indexed the same
                                            // way as myQuest.chest, which DetermineChests reads.
                                            for (int v = 0; v < 300; v++)
                                            {
                                                myTempSave[i].chest[v] = reader.ReadBoolean();
                                            }
                                            // 100 reputation values, 400 bytes.
                                            for (int v = 0; v < 100; v++)
                                            {
                                                myTempSave[i].reputation[v] = reader.ReadInt32();
                                            }
                                            // The base layout holds only the first 50 weapon
                                            // counts and 45 armor counts; the rest come from the
                                            // version-2 block near the end.
                                            for (int v = 0; v < 50; v++)
                                            {
                                                myTempSave[i].equipmentWep[v] = reader.ReadInt32();
                                            }
                                            for (int v = 0; v < 45; v++)
                                            {
                                                myTempSave[i].equipmentArm[v] = reader.ReadInt32();
                                            }
                                            // Characters 0 to 7 are present in every version. Each
                                            // record is 15 Int32 stats, 200 Int32 effect values
                                            // (four per slot × 50 slots), 153 length-prefixed
                                            // strings, one Int32 taunt level, ten doubles and one
                                            // Boolean. Its fixed-size part is therefore 216 × 4 +
                                            // 10 × 8 + 1 = 945 bytes, plus the strings.
                                            for (int j = 0; j < 8; j++)
                                            {
                                                myTempSave[i].LV[j] = reader.ReadInt32();
                                                myTempSave[i].XP[j] = reader.ReadInt32();
                                                myTempSave[i].NextLevel[j] = reader.ReadInt32();
                                                myTempSave[i].Str[j] = reader.ReadInt32();
                                                myTempSave[i].Mag[j] = reader.ReadInt32();
                                                myTempSave[i].Agi[j] = reader.ReadInt32();
                                                myTempSave[i].Vit[j] = reader.ReadInt32();
                                                myTempSave[i].Will[j] = reader.ReadInt32();
                                                myTempSave[i].HP[j] = reader.ReadInt32();
                                                myTempSave[i].MaxHP[j] = reader.ReadInt32();
                                                myTempSave[i].MP[j] = reader.ReadInt32();
                                                myTempSave[i].MaxMP[j] = reader.ReadInt32();
                                                myTempSave[i].Hits[j] = reader.ReadInt32();
                                                myTempSave[i].WeaponNumber[j] = reader.ReadInt32();
                                                myTempSave[i].ArmorNumber[j] = reader.ReadInt32();
                                                // Effects are interleaved per slot: for each k the
                                                // four arrays are read in turn, rather than one
                                                // whole array after another.
                                                for (int k = 0; k < 50; k++)
                                                {
                                                    myTempSave[i].TechEffect[j, k] = reader.ReadInt32();
                                                    myTempSave[i].SpellEffect[j, k] = reader.ReadInt32();
                                                    myTempSave[i].UniteEffect[j, k] = reader.ReadInt32();
                                                    myTempSave[i].Passive[j, k] = reader.ReadInt32();
                                                }
                                                // ReadString expects the BinaryReader string format,
                                                // a length prefix followed by the encoded
                                                // characters, which is UTF-8 for a reader built
                                                // without an encoding argument.
                                                myTempSave[i].name[j] = reader.ReadString();
                                                myTempSave[i].WeaponName[j] = reader.ReadString();
                                                myTempSave[i].ArmorName[j] = reader.ReadString();
                                                // Names follow the same interleaved order as
                                                // effects: for each k, the tech, spell and unite
                                                // names in turn.
                                                for (int k = 0; k < 50; k++)
                                                {
                                                    myTempSave[i].TechName[j, k] = reader.ReadString();
                                                    myTempSave[i].SpellName[j, k] = reader.ReadString();
                                                    myTempSave[i].UniteName[j, k] = reader.ReadString();
                                                }
                                                myTempSave[i].tauntlevel[j] = reader.ReadInt32();
                                                // Ten doubles per character, MPVictory and then nine
                                                // element boosts, 80 bytes.
                                                myTempSave[i].MPVictory[j] = reader.ReadDouble();
                                                myTempSave[i].FireBoost[j] = reader.ReadDouble();
                                                myTempSave[i].AquaBoost[j] = reader.ReadDouble();
                                                myTempSave[i].ElecBoost[j] = reader.ReadDouble();
                                                myTempSave[i].EarthBoost[j] = reader.ReadDouble();
                                                myTempSave[i].WindBoost[j] = reader.ReadDouble();
                                                myTempSave[i].DarkBoost[j] = reader.ReadDouble();
                                                myTempSave[i].LightBoost[j] = reader.ReadDouble();
                                                myTempSave[i].PoisBoost[j] = reader.ReadDouble();
                                                myTempSave[i].HealBoost[j] = reader.ReadDouble();
                                                myTempSave[i].IsInParty[j] = reader.ReadBoolean();
                                            }
                                            // score and the 50 teleport flags close the base
                                            // layout; a version-1 file ends here.
                                            myTempSave[i].score = reader.ReadInt32();
                                            for (int v = 0; v < 50; v++)
                                            {
                                                myTempSave[i].canTeleport[v] = reader.ReadBoolean();
                                            }
                                            // Version 2 appends weapon indices 50 to 99 (50
                                            // values) and armor indices 45 to 99 (55 values). That
                                            // is 105 × 4 = 420 bytes, and it fills both arrays up
                                            // to 100 entries.
                                            if (myTempSave[i].version >= 2)
                                            {
                                                for (int v = 50; v < 100; v++)
                                                {
                                                    myTempSave[i].equipmentWep[v] = reader.ReadInt32();
                                                }
                                                for (int v = 45; v < 100; v++)
                                                {
                                                    myTempSave[i].equipmentArm[v] = reader.ReadInt32();
                                                }
                                            }
                                            // This check follows the version-2 block, so a
                                            // version-3 file is read as containing both the
                                            // extended equipment and the extra characters, in that
                                            // order.
                                            if (myTempSave[i].version >= 3)
                                            {
                                                for (int v = 8; v < 20; v++)
                                                {
                                                    // Characters 8 to 19 use the same field order as
                                                    // characters 0 to 7 above, indexed by v, so the
                                                    // per-character arrays in myTempSave need room for
                                                    // 20 characters.
                                                    myTempSave[i].LV[v] = reader.ReadInt32();
                                                    myTempSave[i].XP[v] = reader.ReadInt32();
                                                    myTempSave[i].NextLevel[v] = reader.ReadInt32();
                                                    myTempSave[i].Str[v] = reader.ReadInt32();
                                                    myTempSave[i].Mag[v] = reader.ReadInt32();
                                                    myTempSave[i].Agi[v] = reader.ReadInt32();
                                                    myTempSave[i].Vit[v] = reader.ReadInt32();
                                                    myTempSave[i].Will[v] = reader.ReadInt32();
                                                    myTempSave[i].HP[v] = reader.ReadInt32();
                                                    myTempSave[i].MaxHP[v] = reader.ReadInt32();
                                                    myTempSave[i].MP[v] = reader.ReadInt32();
                                                    myTempSave[i].MaxMP[v] = reader.ReadInt32();
                                                    myTempSave[i].Hits[v] = reader.ReadInt32();
                                                    myTempSave[i].WeaponNumber[v] = reader.ReadInt32();
                                                    myTempSave[i].ArmorNumber[v] = reader.ReadInt32();
                                                    for (int k = 0; k < 50; k++)
                                                    {
                                                        myTempSave[i].TechEffect[v, k] = reader.ReadInt32();
                                                        myTempSave[i].SpellEffect[v, k] = reader.ReadInt32();
                                                        myTempSave[i].UniteEffect[v, k] = reader.ReadInt32();
                                                        myTempSave[i].Passive[v, k] = reader.ReadInt32();
                                                    }
                                                    myTempSave[i].name[v] = reader.ReadString();
                                                    myTempSave[i].WeaponName[v] = reader.ReadString();
                                                    myTempSave[i].ArmorName[v] = reader.ReadString();
                                                    for (int k = 0; k < 50; k++)
                                                    {
                                                        myTempSave[i].TechName[v, k] = reader.ReadString();
                                                        myTempSave[i].SpellName[v, k] = reader.ReadString();
                                                        myTempSave[i].UniteName[v, k] = reader.ReadString();
                                                    }
                                                    myTempSave[i].tauntlevel[v] = reader.ReadInt32();
                                                    myTempSave[i].MPVictory[v] = reader.ReadDouble();
                                                    myTempSave[i].FireBoost[v] = reader.ReadDouble();
                                                    myTempSave[i].AquaBoost[v] = reader.ReadDouble();
                                                    myTempSave[i].ElecBoost[v] = reader.ReadDouble();
                                                    myTempSave[i].EarthBoost[v] = reader.ReadDouble();
                                                    myTempSave[i].WindBoost[v] = reader.ReadDouble();
                                                    myTempSave[i].DarkBoost[v] = reader.ReadDouble();
                                                    myTempSave[i].LightBoost[v] = reader.ReadDouble();
                                                    myTempSave[i].PoisBoost[v] = reader.ReadDouble();
                                                    myTempSave[i].HealBoost[v] = reader.ReadDouble();
                                                    myTempSave[i].IsInParty[v] = reader.ReadBoolean();
                                                }
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    // A slot whose read throws, for example because its file ends
                                    // early, is dropped. It is marked absent and its file is
                                    // deleted from the container, so it does not appear on the
                                    // next scan either. The loop then continues with the next
                                    // slot.
                                    myTempSave[i].exists = false;
                                    container.DeleteFile(filename);
                                }
                            }
                            else
                            {
                                // Clearing exists here matters when myTempSave is reused between
                                // scans: a slot whose file has since vanished does not keep its
                                // old flag.
                                myTempSave[i].exists = false;
                            }
                        }
                        // The achievement record is a separate file of 40 Int32 achievements
                        // followed by an Int32 top score, 4 × 41 = 164 bytes.
                        filename = "Epitaph";
                        if (container.FileExists(filename) == true)
                        {
                            using (Stream stream = container.OpenFile(filename, FileMode.Open, FileAccess.Read))
                            {
                                using (BinaryReader reader = new BinaryReader(stream))
                                {
                                    for (int j = 0; j < 40; j++)
                                    {
                                        myTempEpitaph.achievements[j] = reader.ReadInt32();
                                    }
                                    myTempEpitaph.topscore = reader.ReadInt32();
                                }
                            }
                        }
                        else
                        {
                            // Without an Epitaph file the staged record is zeroed, so values from
                            // an earlier read do not survive into this pass.
                            for (int j = 0; j < 40; j++)
                            {
                                myTempEpitaph.achievements[j] = 0;
                            }
                            myTempEpitaph.topscore = 0;
                        }

                    }

                    // The menu is rebuilt only when a device was chosen; the labels Slot A to Slot
                    // E line up with slots 0 to 4 read above.
                    myMenu[mySys.currentmenu].Reset();
                    myMenu[mySys.currentmenu].UpDown("Slot A", "Slot B", "Slot C", "Slot D", "Slot E");
                    myMenu[mySys.currentmenu].SetXY(720, 110);
                    // Called only after every slot has been staged and the container has been
                    // disposed.
                    DetermineSaveDescriptions();

                    // From the title screen, the staged achievements are copied into the live
                    // record and the slot menu just built is replaced by the title menu. From the
                    // map, only mySys.modeint changes and the slot menu stays.
                    if (mySys.mode == "Title")
                    {
                        for (int j = 0; j < 20; j++)
                        {
                            myEpitaph.achievements[j] = myTempEpitaph.achievements[j];
                        }
                        myEpitaph.topscore = myTempEpitaph.topscore;

                        myMenu[mySys.currentmenu].Reset();
                        myMenu[mySys.currentmenu].UpDown("New Game", "Continue", "Epitaphs", "Options & Credits", "Quit");
                        myMenu[mySys.currentmenu].SetXY(720, 110);
                        myMenu[mySys.currentmenu].ExtraBig();
                        myTextBox.Change("", "Begin a new game! An undead RPG adventure of epic proportions awaits!");
                        FitBoxReal();
                        mySys.modeint = 1;
                    }
                    if (mySys.mode == "Map")
                    {
                        mySys.modeint = 3;
                    }

                }
                else
                {
                    // When no device was chosen, modeint is first set to 29 and then overridden to
                    // 13 on the title screen or 2 on the map. So 29 remains only for other modes.
                    myTextBox.Change("", "Sorry, there was an error choosing a hard drive/memory unit. Please try again.");
                    FitBoxReal();

                    myMenu[mySys.currentmenu].Reset();
                    mySys.modeint = 29;
                    if (mySys.mode == "Title")
                    {
                        myMenu[mySys.currentmenu].Reset();
                        myTextBox.Change("", "Sorry, there was an error loading your data. A storage device is necessary to play.", "Please try again.");
                        FitBoxReal();
                        mySys.modeint = 13;
                    }
                    if (mySys.mode == "Map")
                    {
                        mySys.modeint = 2;
                    }
                }
            }
            catch
            {
                myMenu[mySys.currentmenu].Reset();
                myTextBox.Change("", "Sorry, there was an error loading your data. A storage device is necessary to play.", "Please try again.");
                FitBoxReal();
                // The value depends on mySys.mode as in the null-device branch, 2 on the map and
                // otherwise 13; here every mode other than Map gets 13.
                mySys.modeint = mySys.mode == "Map" ? 2 : 13;
            }
        }


        /// <summary>
        /// Restores the staged slot mySys.whichSave into live state and enters the map. It reads
        /// only myTempSave, so StorageDeviceSelectedreadAll must have filled that slot first.
        /// Characters are reset and the four starting characters are rebuilt before saved values
        /// are copied over them. As a result, indices 8 to 49 keep their reset state, and fields
        /// the save does not hold, such as HPUp and MPUp for characters 0 to 3, keep the values set
        /// here.
        /// </summary>
        public void LetsActuallyLoad()
        {
            for (int i = 0; i < 50; i++)
            {
                // All 50 characters are reset, not only the eight restored from the save, so no
                // stats survive from an earlier session.
                myChar[i].Reset();
            }
            // The loop further down assigns the saved level, stats, equipment, skills and names
            // for characters 0 to 7 after these calls, so for those fields the saved values win.
            myChar[0].InitiateChar("DEM", 4);
            myChar[1].InitiateChar("SARA", 2);
            myChar[2].InitiateChar("LITA", 7);
            myChar[3].InitiateChar("ERIK", 20);

            myChar[0].HPUp = 10; myChar[0].MPUp = 5;
            myChar[1].HPUp = 8; myChar[1].MPUp = 8;
            myChar[2].HPUp = 6; myChar[2].MPUp = 6;
            myChar[3].HPUp = 14; myChar[3].MPUp = 3;

            // myQuest.map is set to 55 before the saved destination goes into mySys.newmap, newx
            // and newy; the map itself is entered only by the calls at the end.
            myQuest.map = 55;
            mySys.newmap = myTempSave[mySys.whichSave].newmap;
            mySys.newx = myTempSave[mySys.whichSave].newx;
            mySys.newy = myTempSave[mySys.whichSave].newy;
            myQuest.story = myTempSave[mySys.whichSave].story;
            mySys.difficulty = myTempSave[mySys.whichSave].difficulty;
            mySys.gamemode = myTempSave[mySys.whichSave].gamemode;
            myQuest.healthpotion = myTempSave[mySys.whichSave].healthpotion;
            myQuest.gold = myTempSave[mySys.whichSave].gold;
            myQuest.floor = myTempSave[mySys.whichSave].floor;
            mySys.IsFlying = myTempSave[mySys.whichSave].IsFlying;
            myQuest.OneUp = myTempSave[mySys.whichSave].OneUp;
            for (int i = 0; i < 4; i++)
            {
                myQuest.party[i] = myTempSave[mySys.whichSave].party[i];
            }
            for (int i = 0; i < 300; i++)
            {
                // All 300 chest flags are copied, so DetermineChests reads the saved chest state
                // from here on.
                myQuest.chest[i] = myTempSave[mySys.whichSave].chest[i];
            }
            for (int i = 0; i < 100; i++)
            {
                myQuest.reputation[i] = myTempSave[mySys.whichSave].reputation[i];
            }
            for (int i = 0; i < 50; i++)
            {
                myQuest.equipmentWep[i] = myTempSave[mySys.whichSave].equipmentWep[i];
            }
            for (int i = 0; i < 45; i++)
            {
                myQuest.equipmentArm[i] = myTempSave[mySys.whichSave].equipmentArm[i];
            }
            // Extended equipment is copied only for version 2 and later. For older saves, weapon
            // indices 50 to 99 and armor indices 45 to 99 keep whatever myQuest already held.
            if (myTempSave[mySys.whichSave].version >= 2)
            {
                for (int i = 50; i < 100; i++)
                {
                    myQuest.equipmentWep[i] = myTempSave[mySys.whichSave].equipmentWep[i];
                }
                for (int i = 45; i < 100; i++)
                {
                    myQuest.equipmentArm[i] = myTempSave[mySys.whichSave].equipmentArm[i];
                }
            }
            // Per-character fields are copied for indices 0 to 7, and each two-dimensional effect
            // or name array is flattened by taking row i into that character's one-dimensional
            // array.
            for (int i = 0; i < 8; i++)
            {
                myChar[i].LV = myTempSave[mySys.whichSave].LV[i];
                myChar[i].XP = myTempSave[mySys.whichSave].XP[i];
                myChar[i].Nextlevel = myTempSave[mySys.whichSave].NextLevel[i];
                myChar[i].Str = myTempSave[mySys.whichSave].Str[i];
                myChar[i].Mag = myTempSave[mySys.whichSave].Mag[i];
                myChar[i].Agi = myTempSave[mySys.whichSave].Agi[i];
                myChar[i].Vit = myTempSave[mySys.whichSave].Vit[i];
                myChar[i].Will = myTempSave[mySys.whichSave].Will[i];
                myChar[i].HP = myTempSave[mySys.whichSave].HP[i];
                myChar[i].MaxHP = myTempSave[mySys.whichSave].MaxHP[i];
                myChar[i].MP = myTempSave[mySys.whichSave].MP[i];
                myChar[i].MaxMP = myTempSave[mySys.whichSave].MaxMP[i];
                myChar[i].Hits = myTempSave[mySys.whichSave].Hits[i];
                myChar[i].WeaponNumber = myTempSave[mySys.whichSave].WeaponNumber[i];
                myChar[i].ArmorNumber = myTempSave[mySys.whichSave].ArmorNumber[i];
                for (int j = 0; j < 50; j++)
                {
                    myChar[i].TechEffect[j] = myTempSave[mySys.whichSave].TechEffect[i, j];
                    myChar[i].SpellEffect[j] = myTempSave[mySys.whichSave].SpellEffect[i, j];
                    myChar[i].UniteEffect[j] = myTempSave[mySys.whichSave].UniteEffect[i, j];
                    myChar[i].Passive[j] = myTempSave[mySys.whichSave].Passive[i, j];
                }
                myChar[i].name = myTempSave[mySys.whichSave].name[i];
                myChar[i].WeaponName = myTempSave[mySys.whichSave].WeaponName[i];
                myChar[i].ArmorName = myTempSave[mySys.whichSave].ArmorName[i];
                for (int j = 0; j < 50; j++)
                {
                    myChar[i].TechName[j] = myTempSave[mySys.whichSave].TechName[i, j];
                    myChar[i].SpellName[j] = myTempSave[mySys.whichSave].SpellName[i, j];
                    myChar[i].UniteName[j] = myTempSave[mySys.whichSave].UniteName[i, j];
                }
                myChar[i].tauntlevel = myTempSave[mySys.whichSave].tauntlevel[i];
                myChar[i].MPVictory = myTempSave[mySys.whichSave].MPVictory[i];
                myChar[i].FireBoost = myTempSave[mySys.whichSave].FireBoost[i];
                myChar[i].AquaBoost = myTempSave[mySys.whichSave].AquaBoost[i];
                myChar[i].ElecBoost = myTempSave[mySys.whichSave].ElecBoost[i];
                myChar[i].EarthBoost = myTempSave[mySys.whichSave].EarthBoost[i];
                myChar[i].WindBoost = myTempSave[mySys.whichSave].WindBoost[i];
                myChar[i].DarkBoost = myTempSave[mySys.whichSave].DarkBoost[i];
                myChar[i].LightBoost = myTempSave[mySys.whichSave].LightBoost[i];
                myChar[i].PoisBoost = myTempSave[mySys.whichSave].PoisBoost[i];
                myChar[i].HealBoost = myTempSave[mySys.whichSave].HealBoost[i];
                myChar[i].IsInParty = myTempSave[mySys.whichSave].IsInParty[i];
            }
            myQuest.score = myTempSave[mySys.whichSave].score;
            for (int i = 0; i < 50; i++)
            {
                myQuest.canTeleport[i] = myTempSave[mySys.whichSave].canTeleport[i];
            }
            // EquipmentEffect runs only after every stat and equipment number is in place;
            // gamemode 5 passes true and every other mode passes false.
            for (int i = 0; i < 8; i++)
            {
                if (mySys.gamemode == 5)
                {
                    myChar[i].EquipmentEffect(true);
                }
                else
                {
                    myChar[i].EquipmentEffect(false);
                }
            }
            // Gamemode 2 discards the saved reputation and starts all 100 entries at zero.
            if (mySys.gamemode == 2)
            {
                for (int i = 0; i < 100; i++)
                {
                    myQuest.reputation[i] = 0;
                }
            }
            // A saved story value of 20 resumes as 19; every other value is kept as saved.
            if (myQuest.story == 20)
            {
                myQuest.story = 19;
            }
            // Gamemode 4 sets test level 40 for characters 0 to 6, and any other mode clears them
            // to 0, so a test level never carries over from an earlier session.
            switch (mySys.gamemode)
            {
                default:
                    TestLVs(0, 0, 0, 0, 0, 0, 0);
                    break;
                case 4:
                    TestLVs(40, 40, 40, 40, 40, 40, 40);
                    break;
            }
            // These run last, after the party, quest and system fields are restored. The mode is
            // set to Map and control to Move between the two map calls.
            LoadNewMap();
            mySys.mode = "Map";
            mySys.controlmode = "Move";
            SwitchMap();
        }

        /// <summary>
        /// Async callback that folds the live achievement record into the stored one and writes it
        /// back. Each of the 40 entries and the top score becomes the larger of the stored and live
        /// values, so a stored value can rise but never drop. For example, a stored achievements[3]
        /// of 0 with a live value of 2 writes 2, while a stored top score of 500 with a live 300
        /// keeps 500. When no device was chosen, nothing is read or written.
        /// </summary>
        private void CreateEpitaph(IAsyncResult result)
        {
            string filename = "";
            // Get the selected storage device and close the selector UI.
            StorageDevice device = StorageDevice.EndShowSelector(result);
            // Open a storage container.
            if (device != null)
            {
                using (StorageContainer container = OpenContainer(device, "Breath of Death VII"))
                {
                    filename = "Epitaph";
                    // A missing file is treated as all zeros, so the first write stores each live
                    // value that exceeds zero and zero otherwise.
                    if (container.FileExists(filename) == true)
                    {
                        using (Stream stream = container.OpenFile(filename, FileMode.Open, FileAccess.Read))
                        {
                            using (BinaryReader reader = new BinaryReader(stream))
                            {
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
                        for (int i = 0; i < 40; i++)
                        {
                            myTempEpitaph.achievements[i] = 0;
                        }
                        myTempEpitaph.topscore = 0;
                    }
                    for (int i = 0; i < 40; i++)
                    {
                        // Each achievement index is compared independently, as an element-wise
                        // maximum.
                        if (myEpitaph.achievements[i] > myTempEpitaph.achievements[i])
                        {
                            myTempEpitaph.achievements[i] = myEpitaph.achievements[i];
                        }
                    }
                    if (myEpitaph.topscore > myTempEpitaph.topscore)
                    {
                        myTempEpitaph.topscore = myEpitaph.topscore;
                    }
                    filename = "Epitaph";
                    // The reading stream was disposed above, so the file is closed before
                    // FileMode.Create truncates and recreates it. The 164-byte layout written
                    // here, 40 Int32 values and then the top score, matches what
                    // StorageDeviceSelectedreadAll reads.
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
                }
            }
            else
            {
                //don't save
            }
        }





        /// <summary>
        /// The player argument is ignored and the result is always false.
        /// </summary>
        public static bool CanPlayerBuyGame(PlayerIndex player)
        {
            return false;
        }
        /// <summary>
        /// Sets each chest tile on the current map, myQuest.map, from its flag in myQuest.chest: a
        /// false flag writes the first value of the pair and a true flag writes the value one
        /// higher. The pairs depend on the map (36/37, 52/53, 206/207, 463/464 and 147/148), and
        /// each cell has a fixed flag index that does not follow map order. Maps with no case are
        /// left untouched, and only the array for the current map is written.
        /// </summary>
        public void DetermineChests()
        {
            switch (myQuest.map)
            {
                // For example, with chest[0] false, cell [22, 11] of map 0 becomes 36; once the
                // flag is true it becomes 37.
                case 0:
                    if (myQuest.chest[0] == false)
                    {
                        myDungeon.map[0][22, 11] = 36;
                    }
                    else
                    {
                        myDungeon.map[0][22, 11] = 37;
                    }
                    if (myQuest.chest[1] == false)
                    {
                        myDungeon.map[0][21, 25] = 36;
                    }
                    else
                    {
                        myDungeon.map[0][21, 25] = 37;
                    }
                    break;
                // Map 17 uses flag 2 even though its case comes after map 0; the flag numbering is
                // independent of the map number.
                case 17:
                    if (myQuest.chest[2] == false)
                    {
                        myDungeon.map[17][5, 23] = 36;
                    }
                    else
                    {
                        myDungeon.map[17][5, 23] = 37;
                    }
                    break;
                // Map 3 uses flags 3 and 5, while flag 4 belongs to map 4 below.
                case 3:
                    if (myQuest.chest[3] == false)
                    {
                        myDungeon.map[3][56, 94] = 52;
                    }
                    else
                    {
                        myDungeon.map[3][56, 94] = 53;
                    }
                    if (myQuest.chest[5] == false)
                    {
                        myDungeon.map[3][10, 104] = 52;
                    }
                    else
                    {
                        myDungeon.map[3][10, 104] = 53;
                    }
                    break;
                case 4:
                    if (myQuest.chest[4] == false)
                    {
                        myDungeon.map[4][49, 76] = 52;
                    }
                    else
                    {
                        myDungeon.map[4][49, 76] = 53;
                    }
                    break;
                case 5:
                    if (myQuest.chest[6] == false)
                    {
                        myDungeon.map[5][21, 38] = 52;
                    }
                    else
                    {
                        myDungeon.map[5][21, 38] = 53;
                    }
                    if (myQuest.chest[7] == false)
                    {
                        myDungeon.map[5][47, 35] = 52;
                    }
                    else
                    {
                        myDungeon.map[5][47, 35] = 53;
                    }
                    break;
                // Maps 7, 9, 10 and 11 use the 206/207 pair; map 11 comes before map 10 here, and
                // the case order has no effect.
                case 7:
                    if (myQuest.chest[8] == false)
                    {
                        myDungeon.map[7][49, 7] = 206;
                    }
                    else
                    {
                        myDungeon.map[7][49, 7] = 207;
                    }
                    if (myQuest.chest[9] == false)
                    {
                        myDungeon.map[7][11, 48] = 206;
                    }
                    else
                    {
                        myDungeon.map[7][11, 48] = 207;
                    }
                    break;
                case 9:
                    if (myQuest.chest[10] == false)
                    {
                        myDungeon.map[9][44, 78] = 206;
                    }
                    else
                    {
                        myDungeon.map[9][44, 78] = 207;
                    }
                    if (myQuest.chest[11] == false)
                    {
                        myDungeon.map[9][23, 30] = 206;
                    }
                    else
                    {
                        myDungeon.map[9][23, 30] = 207;
                    }
                    break;
                case 11:
                    if (myQuest.chest[12] == false)
                    {
                        myDungeon.map[11][52, 45] = 206;
                    }
                    else
                    {
                        myDungeon.map[11][52, 45] = 207;
                    }
                    break;
                case 10:
                    if (myQuest.chest[13] == false)
                    {
                        myDungeon.map[10][11, 50] = 206;
                    }
                    else
                    {
                        myDungeon.map[10][11, 50] = 207;
                    }
                    break;
                case 13:
                    if (myQuest.chest[16] == false)
                    {
                        myDungeon.map[13][37, 62] = 36;
                    }
                    else
                    {
                        myDungeon.map[13][37, 62] = 37;
                    }
                    break;
                // Flags 17 and 19 are on map 14, while 18, 20 and 21 are on map 15.
                case 14:
                    if (myQuest.chest[17] == false)
                    {
                        myDungeon.map[14][55, 68] = 36;
                    }
                    else
                    {
                        myDungeon.map[14][55, 68] = 37;
                    }
                    if (myQuest.chest[19] == false)
                    {
                        myDungeon.map[14][44, 17] = 36;
                    }
                    else
                    {
                        myDungeon.map[14][44, 17] = 37;
                    }
                    break;
                case 15:
                    if (myQuest.chest[18] == false)
                    {
                        myDungeon.map[15][91, 23] = 36;
                    }
                    else
                    {
                        myDungeon.map[15][91, 23] = 37;
                    }
                    if (myQuest.chest[20] == false)
                    {
                        myDungeon.map[15][43, 55] = 36;
                    }
                    else
                    {
                        myDungeon.map[15][43, 55] = 37;
                    }
                    if (myQuest.chest[21] == false)
                    {
                        myDungeon.map[15][38, 20] = 36;
                    }
                    else
                    {
                        myDungeon.map[15][38, 20] = 37;
                    }
                    break;
                // Maps 24, 25 and 27 use the 463/464 pair.
                case 24:
                    if (myQuest.chest[22] == false)
                    {
                        myDungeon.map[24][59, 27] = 463;
                    }
                    else
                    {
                        myDungeon.map[24][59, 27] = 464;
                    }
                    break;
                case 25:
                    if (myQuest.chest[23] == false)
                    {
                        myDungeon.map[25][16, 20] = 463;
                    }
                    else
                    {
                        myDungeon.map[25][16, 20] = 464;
                    }
                    break;
                case 27:
                    if (myQuest.chest[24] == false)
                    {
                        myDungeon.map[27][31, 48] = 463;
                    }
                    else
                    {
                        myDungeon.map[27][31, 48] = 464;
                    }
                    if (myQuest.chest[25] == false)
                    {
                        myDungeon.map[27][77, 64] = 463;
                    }
                    else
                    {
                        myDungeon.map[27][77, 64] = 464;
                    }
                    break;
                case 32:
                    if (myQuest.chest[26] == false)
                    {
                        myDungeon.map[32][14, 9] = 52;
                    }
                    else
                    {
                        myDungeon.map[32][14, 9] = 53;
                    }
                    if (myQuest.chest[27] == false)
                    {
                        myDungeon.map[32][39, 42] = 52;
                    }
                    else
                    {
                        myDungeon.map[32][39, 42] = 53;
                    }
                    break;
                case 35:
                    if (myQuest.chest[28] == false)
                    {
                        myDungeon.map[35][50, 31] = 52;
                    }
                    else
                    {
                        myDungeon.map[35][50, 31] = 53;
                    }
                    break;
                case 36:
                    if (myQuest.chest[29] == false)
                    {
                        myDungeon.map[36][49, 27] = 52;
                    }
                    else
                    {
                        myDungeon.map[36][49, 27] = 53;
                    }
                    break;
                case 37:
                    if (myQuest.chest[30] == false)
                    {
                        myDungeon.map[37][35, 22] = 206;
                    }
                    else
                    {
                        myDungeon.map[37][35, 22] = 207;
                    }
                    if (myQuest.chest[31] == false)
                    {
                        myDungeon.map[37][69, 50] = 206;
                    }
                    else
                    {
                        myDungeon.map[37][69, 50] = 207;
                    }
                    break;
                case 39:
                    if (myQuest.chest[32] == false)
                    {
                        myDungeon.map[39][49, 17] = 206;
                    }
                    else
                    {
                        myDungeon.map[39][49, 17] = 207;
                    }
                    if (myQuest.chest[33] == false)
                    {
                        myDungeon.map[39][8, 2] = 206;
                    }
                    else
                    {
                        myDungeon.map[39][8, 2] = 207;
                    }
                    break;
                case 40:
                    if (myQuest.chest[34] == false)
                    {
                        myDungeon.map[40][46, 40] = 206;
                    }
                    else
                    {
                        myDungeon.map[40][46, 40] = 207;
                    }
                    if (myQuest.chest[35] == false)
                    {
                        myDungeon.map[40][23, 68] = 206;
                    }
                    else
                    {
                        myDungeon.map[40][23, 68] = 207;
                    }
                    break;
                // Maps 43, 44 and 46 share the 147/148 pair.
                case 43:
                    if (myQuest.chest[36] == false)
                    {
                        myDungeon.map[43][51, 89] = 147;
                    }
                    else
                    {
                        myDungeon.map[43][51, 89] = 148;
                    }
                    if (myQuest.chest[37] == false)
                    {
                        myDungeon.map[43][16, 40] = 147;
                    }
                    else
                    {
                        myDungeon.map[43][16, 40] = 148;
                    }
                    break;
                case 44:
                    if (myQuest.chest[38] == false)
                    {
                        myDungeon.map[44][89, 102] = 147;
                    }
                    else
                    {
                        myDungeon.map[44][89, 102] = 148;
                    }
                    if (myQuest.chest[39] == false)
                    {
                        myDungeon.map[44][73, 71] = 147;
                    }
                    else
                    {
                        myDungeon.map[44][73, 71] = 148;
                    }
                    if (myQuest.chest[40] == false)
                    {
                        myDungeon.map[44][17, 34] = 147;
                    }
                    else
                    {
                        myDungeon.map[44][17, 34] = 148;
                    }
                    break;
                // Map 46 has four chests, flags 41 to 44, the highest flag index written by this
                // method.
                case 46:
                    if (myQuest.chest[41] == false)
                    {
                        myDungeon.map[46][154, 186] = 147;
                    }
                    else
                    {
                        myDungeon.map[46][154, 186] = 148;
                    }
                    if (myQuest.chest[42] == false)
                    {
                        myDungeon.map[46][89, 19] = 147;
                    }
                    else
                    {
                        myDungeon.map[46][89, 19] = 148;
                    }
                    if (myQuest.chest[43] == false)
                    {
                        myDungeon.map[46][36, 41] = 147;
                    }
                    else
                    {
                        myDungeon.map[46][36, 41] = 148;
                    }
                    if (myQuest.chest[44] == false)
                    {
                        myDungeon.map[46][32, 171] = 147;
                    }
                    else
                    {
                        myDungeon.map[46][32, 171] = 148;
                    }
                    break;
            }
        }
        /// <summary>
        /// Sets mySys.page to 99999 and control to Talk. FitBoxReal follows Change, the same order
        /// used with every text-box change in this file.
        /// </summary>
        public void EmptyChest()
        {
            mySys.page = 99999;
            myTextBox.Change("", "The chest is empty.");
            FitBoxReal();
            mySys.controlmode = "Talk";
        }
        /// <summary>
        /// The arguments map by position to characters 0 to 6; character 7 and above keep their
        /// existing testlevel.
        /// </summary>
        public void TestLVs(int first, int second, int third, int fourth, int fifth, int sixth, int seventh)
        {
            myChar[0].testlevel = first;
            myChar[1].testlevel = second;
            myChar[2].testlevel = third;
            myChar[3].testlevel = fourth;
            myChar[4].testlevel = fifth;
            myChar[5].testlevel = sixth;
            myChar[6].testlevel = seventh;
        }
    }
}
