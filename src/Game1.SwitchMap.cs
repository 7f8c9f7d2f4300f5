/*
 * Handles moving between maps and the bookkeeping that goes with it. SetLocation only stages a
 * destination in mySys, and SwitchMap later commits it. SwitchMap flips the double-buffered map
 * slot when the tile set changes, moves the player and refreshes chests and the encounter
 * countdown. It then rebuilds the myLiving entries and tile patches for the new map, and finally
 * places the party and picks the song. DetermineRandomCount turns the current map into a group
 * index and sets the number of steps before a random battle. ResetBattleStuff clears per-battle
 * buffs, statuses and summon counters for the party, the monster slots and myBattle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace BoDVIIPC
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Tests whether the player stands on the given tile. The coordinate array is stored
        /// y-first: cordinates[1] holds x and cordinates[0] holds y.
        /// </summary>
        public bool CheckLocation(int x, int y)
        {
            bool a = false;
            
            // Both axes must match. For example, with cordinates {4, 9}, only CheckLocation(9, 4)
            // returns true.
            if (myQuest.cordinates[1] == x && myQuest.cordinates[0] == y)
            {
                a = true;
            }

            return a;
        }

        /// <summary>
        /// Only records the destination map and position in mySys. Nothing moves until SwitchMap
        /// reads newmap, newx and newy.
        /// </summary>
        public void SetLocation(int themap, int thex, int they)
        {
            // Once story reaches 50, any request for map 2 is sent to map 94 instead, so callers
            // can keep asking for map 2 regardless of story progress.
            if (themap == 2)
            {
                if (myQuest.story >= 50)
                {
                    themap = 94;
                }
            }

            mySys.newmap = themap;
            mySys.newx = thex;
            mySys.newy = they;
        }

        /// <summary>
        /// Sets mySys.stepsToBattle, the countdown to the next random encounter, from the map in
        /// myQuest.map. SwitchMap calls it only after myQuest.map has been updated.
        /// </summary>
        public void DetermineRandomCount()
        {
            // 999 marks a map with no encounter group. It stays in place for every map the switch
            // below does not list, such as 0, 1, 6 or 21.
            mySys.whichreputation = 999;
            // Maps group into shared indices, and each index is used both to read
            // myQuest.reputation and to choose a step range. For example, maps 10, 11 and 12 all
            // resolve to 2.
            switch (myQuest.map)
            {
                // --brewington--
                case 2:
                    mySys.whichreputation = 0;
                    break;
                // --kon_keep--
                case 3:
                    mySys.whichreputation = 1;
                    break;
                // --abandoned_house--
                case 4:
                    mySys.whichreputation = 1;
                    break;
                // --manor--
                case 5:
                    mySys.whichreputation = 1;
                    break;
                // --taros--
                case 7:
                    mySys.whichreputation = 2;
                    break;
                // --ghost_town--
                case 8:
                    mySys.whichreputation = 2;
                    break;
                // --destroyed_village--
                case 9:
                    mySys.whichreputation = 2;
                    break;
                // --cave--
                case 10:
                    mySys.whichreputation = 2;
                    break;
                // --cave-level_2--
                case 11:
                    mySys.whichreputation = 2;
                    break;
                // --cave-level_3--
                case 12:
                    mySys.whichreputation = 2;
                    break;
                // --ant_cave--
                case 13:
                    mySys.whichreputation = 3;
                    break;
                // --bat___cave--
                case 14:
                    mySys.whichreputation = 3;
                    break;
                // --catacombs--
                case 15:
                    mySys.whichreputation = 3;
                    break;
                // --snowy_catacombs--
                case 16:
                    mySys.whichreputation = 3;
                    break;
                // --seashell_cave--
                case 17:
                    mySys.whichreputation = 4;
                    break;
                // --cavern--
                case 18:
                    mySys.whichreputation = 5;
                    break;
                // --cavern_exit--
                case 19:
                    mySys.whichreputation = 6;
                    break;
                // --cavern_2--
                case 20:
                    mySys.whichreputation = 6;
                    break;
                // --tower--
                case 24:
                    mySys.whichreputation = 7;
                    break;
                // --tower_floor___1--
                case 25:
                    mySys.whichreputation = 7;
                    break;
                // --tower_floor___3--
                case 26:
                    mySys.whichreputation = 12;
                    break;
                // --tower_floor___4--
                case 27:
                    mySys.whichreputation = 12;
                    break;
                // --tower_floor___1_a--
                case 28:
                    mySys.whichreputation = 7;
                    break;
                // --tower_floor___2--
                case 29:
                    mySys.whichreputation = 7;
                    break;
                // --tower_floor___1_b--
                case 30:
                    mySys.whichreputation = 7;
                    break;
                // --tower_floor___2_a--
                case 31:
                    mySys.whichreputation = 7;
                    break;
                // --dungeon--
                case 32:
                    mySys.whichreputation = 8;
                    break;
                // --dungeon_2--
                case 33:
                    mySys.whichreputation = 8;
                    break;
                case 34:
                    mySys.whichreputation = 8;
                    break;
                case 35:
                    mySys.whichreputation = 8;
                    break;
                case 36:
                    mySys.whichreputation = 8;
                    break;//dungeon_7
                // --storm_entrance--
                case 37:
                    mySys.whichreputation = 9;
                    break;
                // --storm_point--
                case 38:
                    mySys.whichreputation = 9;
                    break;
                // --storm_passage--
                case 39:
                    mySys.whichreputation = 9;
                    break;
                // Map 40 is the only map given group 13, even though its neighbours 37 to 41 use
                // 9.
                case 40:mySys.whichreputation = 13;
                    break;
                // --storm_eruption--
                case 41:
                    mySys.whichreputation = 9;
                    break;
                // --storm_adit--
                case 43:
                    mySys.whichreputation = 10;
                    break;
                // --storm_left_cavern--
                case 44:
                    mySys.whichreputation = 10;
                    break;
                // --storm_right_cavern--
                case 46:
                    mySys.whichreputation = 10;
                    break;
                // --storm_inner_sanctuary--
                case 47:
                    mySys.whichreputation = 10;
                    break;
                // --boots_cavern--
                case 51:
                    mySys.whichreputation = 11;
                    break;
            }

            // Copied before the checks below, so the display value is set even when encounters end
            // up disabled.
            mySys.reputationdisplay = mySys.whichreputation;

            if (mySys.whichreputation != 999)
            {
                // A zero entry for the group turns random battles off on this map by setting a
                // 999-step countdown.
                if (myQuest.reputation[mySys.whichreputation] == 0)
                {
                    mySys.stepsToBattle = 999;
                }
                else
                {
                    // A countdown of 1 to 9 is not rerolled on a map change. It only gets a small
                    // top-up, so the player cannot clear a nearly due battle just by walking
                    // through a doorway.
                    if (mySys.stepsToBattle < 10 && mySys.stepsToBattle > 0)
                    {
                        // If rand is a System.Random, whose upper bound is exclusive, this adds 3
                        // to 6. For example, 4 remaining steps become 7 to 10.
                        mySys.stepsToBattle = mySys.stepsToBattle + rand.Next(3, 7);
                    }
                    else
                    {
                        // Any other countdown (0, 10 or more, or the 999 left by a quiet map) is
                        // replaced by a fresh value from the group's range. For group 0 that is
                        // rand.Next(90, 170).
                        switch (mySys.whichreputation)
                        {
                            case 0:
                                mySys.stepsToBattle = (rand.Next(90, 170));
                                break;
                            case 1:
                                mySys.stepsToBattle = rand.Next(60, 120);
                                break;
                            case 2:
                                mySys.stepsToBattle = rand.Next(55, 100);
                                break;
                            case 3:
                                mySys.stepsToBattle = rand.Next(65, 125);
                                break;
                            case 4:
                                mySys.stepsToBattle = rand.Next(50, 90);
                                break;
                            case 5:
                                mySys.stepsToBattle = rand.Next(50, 90);
                                break;
                            case 6:
                                mySys.stepsToBattle = (rand.Next(80, 120));
                                break;
                            case 7:
                                mySys.stepsToBattle = (rand.Next(60, 100));
                                break;
                            case 8:
                                mySys.stepsToBattle = (rand.Next(60, 100));
                                break;
                            case 9:
                                mySys.stepsToBattle = (rand.Next(65, 115));
                                break;
                            case 10:
                                mySys.stepsToBattle = (rand.Next(90, 140));
                                break;
                            case 11:
                                mySys.stepsToBattle = rand.Next(50, 90);
                                break;
                            case 12:
                                mySys.stepsToBattle = (rand.Next(60, 100));
                                break;
                            case 13:
                                mySys.stepsToBattle = rand.Next(65, 115);
                                break;
                        }
                    }
                }
            }
            else
            {
                mySys.stepsToBattle = 999;
            }

            // Any nonzero debug mode overrides every result above with a countdown too large to
            // reach in normal play.
            if (mySys.debugmode != 0)
            {
                mySys.stepsToBattle = 500000;
            }
        }

        /// <summary>
        /// Commits the destination that SetLocation staged.
        /// </summary>
        public void SwitchMap()
        {
            // Compares tile sets while myQuest.map still holds the old map, so this check must
            // stay ahead of the assignment further down.
            if (myDungeon.tilemap[mySys.newmap] != (myDungeon.tilemap[myQuest.map]))
            {

                // loadedmap toggles between 0 and 1 and notloadedmap holds the other value, so the
                // two map sprite fields act as a pair of buffers.
                switch (mySys.loadedmap)
                {
                    case 0:
                        mySys.loadedmap = 1;
                        mySys.notloadedmap = 0;
                        // The empty loop spins until SpCurrentMapB is non-null. Nothing in this
                        // method sets it, so it waits on whatever other code fills that field.
                        while (SpCurrentMapB == null)
                        {
                        }
                        break;
                    case 1:
                        mySys.loadedmap = 0;
                        mySys.notloadedmap = 1;
                        while (SpCurrentMapA == null)
                        {
                        }
                        break;
                }
            }

            // Every door flag from 0 to 14 is closed on each switch, including a warp within the
            // same map.
            for (int a = 0; a < 15; a++)
            {
                mySys.IsDoorOpen[a] = false;
            }

            // Flight state is cleared only when the map number actually changes, so a same-map
            // warp keeps the player airborne.
            if (myQuest.map != mySys.newmap)
            {
                mySys.IsFlying = false;
                mySys.flyingheight = 0;
                mySys.ascendingstatus = 0;
            }
            
            // From here on myQuest.map is the new map. DetermineRandomCount and the per-map switch
            // below both depend on this.
            myQuest.map = mySys.newmap;

            // Stored y-first, matching the layout that CheckLocation reads.
            myQuest.cordinates[1] = mySys.newx;
            myQuest.cordinates[0] = mySys.newy;

            DetermineChests();
            DetermineRandomCount();

            // Slot 0 is skipped. For slots 1 to 3, the myLiving entry is reset when the character
            // in that party slot has an empty name.
            for (int a = 1; a < 4; a++)
            {
                if (myChar[myQuest.party[a]].name == "")
                {
                    myLiving[a].Reset();
                }
            }

            // Entries 4 to 49 are always cleared before the map switch repopulates some of them.
            // Any map without a case, such as 25, is therefore left with no entries in that range.
            for (int a = 4; a < 50; a++)
            {
                myLiving[a].Reset();
            }

            // Each case rebuilds the map's entities through Set calls and can overwrite single
            // tiles in myDungeon.map. Because these writes repeat on every entry, the tile patches
            // are reapplied each time the map is loaded.
            switch (myQuest.map)
            {
                case 0:
                    myLiving[6].Set(7, 10, 39);
                    myDungeon.map[myQuest.map][39, 18] = 35;

                    // Story checks make entities vanish once progress passes a threshold. For
                    // example, entry 4 appears only while story is 0, and entry 5 while story is
                    // below 2.
                    if (myQuest.story < 1)
                    {
                        myLiving[4].Set(20, 18, 33);
                    }
                    if (myQuest.story < 2)
                    {
                        myLiving[5].Set(21, 18, 3);
                    }

                    break;
                case 1:
                    if (myQuest.story < 3)
                    {
                        myLiving[13].Set(0, 36, 5);
                    }

                    myLiving[4].Set(12, 6, 5);
                    myLiving[5].Set(6, 32, 4);
                    myLiving[6].Set(4, 9, 27);
                    myLiving[6].facing = 3;
                    myLiving[7].Set(11, 5, 12);
                    myLiving[8].Set(5, 39, 16);
                    myLiving[9].Set(10, 40, 32);
                    myLiving[10].Set(8, 30, 34);
                    myLiving[11].Set(11, 16, 15);
                    myLiving[12].Set(14, 24, 13);

                    // MoveRoutine takes pairs of direction and count, ends with "Repeat", 0 and
                    // pads the remaining slots with "", 0. Calls in this method pass different
                    // numbers of pairs.
                    myLiving[11].MoveRoutine("Right", 4, "Down", 3, "Right", 6, "Down", 4, "Left", 11, "Up", 7, "Right", 1, "Repeat", 0, "", 0, "", 0);
                    myLiving[12].MoveRoutine("Right", 4, "Down", 2, "Left", 4, "Up", 2, "Repeat", 0, "", 0, "", 0, "", 0, "", 0, "", 0);
                    // intervals is set after MoveRoutine on each entity that uses it, here 20,
                    // while other entities keep whatever value Set or Reset leaves.
                    myLiving[12].intervals = 20;

                    break;
                case 5:
                    myDungeon.map[myQuest.map][48, 70] = 54;
                    break;
                case 6:
                    myLiving[4].Set(4, 11, 9);
                    myLiving[4].facing = 3;
                    myLiving[5].Set(12, 41, 25);
                    myLiving[6].Set(5, 27, 28);
                    myLiving[7].Set(6, 8, 18);
                    myLiving[8].Set(10, 4, 38);
                    myLiving[9].Set(8, 37, 41);
                    myLiving[10].Set(9, 44, 2);
                    myLiving[11].Set(11, 29, 7);
                    myLiving[12].Set(7, 19, 14);

                    myLiving[6].MoveRoutine("Up", 3, "Down", 3, "Repeat", 0, "", 0, "", 0);

                    myLiving[8].MoveRoutine("Right", 7, "Down", 4, "Left", 7, "Up", 4, "Repeat", 0);
                    myLiving[8].intervals = 30;

                    myLiving[12].MoveRoutine("Right", 11, "Down", 4, "Left", 11, "Up", 4, "Repeat", 0);
                    myLiving[12].intervals = 1;

                    break;
                case 7:
                    if(myQuest.story < 7){
                        myLiving[4].Set(1, 37, 50);
                    }
                    break;
                case 10:
                    myDungeon.map[myQuest.map][59, 5] = 376;
                    break;
                case 16:
                    myDungeon.map[myQuest.map][25, 19] = 35;
                    break;
                case 18:
                    // This entity is placed only while chest flag 14 is false. Maps 20 and 51
                    // follow the same pattern with flags 15 and 45.
                    if (myQuest.chest[14] == false)
                    {
                        myLiving[4].Set(15, 27, 5);
                    }
                    break;
                case 20:
                    if (myQuest.chest[15] == false)
                    {
                        myLiving[4].Set(17, 8, 6);
                    }
                    break;
                case 21:
                    myLiving[4].Set(4, 41, 38);
                    myLiving[4].facing = 2;
                    myLiving[5].Set(12, 9, 25);
                    myLiving[6].Set(8, 21, 31);
                    myLiving[7].Set(8, 32, 38);
                    myLiving[8].Set(10, 17, 41);
                    myLiving[9].Set(6, 33, 26);
                    myLiving[10].Set(7, 26, 14);
                    myLiving[11].Set(9, 6, 26);

                    myLiving[6].MoveRoutine("Right", 5, "Down", 5, "Left", 5, "Up", 5, "Repeat", 0);
                    myLiving[6].intervals = 30;

                    break;
                case 22:
                    myLiving[4].Set(14, 45, 13);
                    myLiving[5].Set(14, 15, 25);
                    myLiving[6].Set(14, 6, 9);
                    myLiving[7].Set(14, 34, 9);

                    myLiving[6].MoveRoutine("Right", 7, "Down", 10, "Left", 3, "Up", 1, "Left", 4, "Right", 4, "Down", 1, "Right", 3, "Up", 10, "Left", 7, "Repeat", 0, "", 0, "", 0, "", 0, "", 0);

                    myLiving[7].MoveRoutine("Left", 16, "Right", 16, "Repeat", 0, "", 0, "", 0);

                    myLiving[6].intervals = 20;
                    myLiving[7].intervals = 40;
                    break;
                case 23:
                    myLiving[4].Set(13, 9, 15);
                    myLiving[5].Set(14, 6, 20);
                    myLiving[6].Set(14, 6, 21);
                    myLiving[7].Set(14, 6, 22);
                    myLiving[8].Set(14, 6, 23);
                    myLiving[9].Set(14, 12, 20);
                    myLiving[10].Set(14, 12, 21);
                    myLiving[11].Set(14, 12, 22);
                    myLiving[12].Set(14, 12, 23);
                    break;
                case 24:
                    myDungeon.map[myQuest.map][103, 12] = 758;
                    // Map 24 uses two separate story checks at the same threshold of 11: one
                    // controls whether entry 4 appears, the other chooses which tile values go at
                    // (99, 11) and (100, 11).
                    if (myQuest.story < 11)
                    {
                        myLiving[4].Set(2, 11, 106);
                    }
                    if (myQuest.story >= 11)
                    {
                        myDungeon.map[myQuest.map][99, 11] = 645;
                        myDungeon.map[myQuest.map][100, 11] = 645;
                    }
                    else
                    {
                        myDungeon.map[myQuest.map][99, 11] = 662;
                        myDungeon.map[myQuest.map][100, 11] = 672;
                    }
                    break;
                case 25:
                    break;
                case 26:
                    myDungeon.map[myQuest.map][31, 3] = 758;
                    break;
                case 27:
                    myDungeon.map[myQuest.map][137, 12] = 759;
                    break;
                case 37:
                    myDungeon.map[myQuest.map][67, 19] = 376;
                    break;
                case 41:
                    myDungeon.map[myQuest.map][44, 28] = 376;
                    break;
                case 42:
                    // The group of ten entities on map 42 appears only while story is 15 or less.
                    if (myQuest.story <= 15)
                    {
                        myLiving[4].Set(19, 10, 7);
                        myLiving[5].Set(19, 11, 7);
                        myLiving[6].Set(19, 8, 8);
                        myLiving[7].Set(19, 8, 10);
                        myLiving[8].Set(19, 13, 8);
                        myLiving[9].Set(19, 13, 10);
                        myLiving[10].Set(19, 10, 11);
                        myLiving[11].Set(19, 11, 11);
                        myLiving[12].Set(16, 9, 14);
                        myLiving[13].Set(16, 12, 14);
                    }
                    break;
                case 45:
                    myDungeon.map[myQuest.map][42, 11] = 311;
                    break;
                case 46:
                    myDungeon.map[myQuest.map][5, 50] = 311;
                    break;
                case 48:
                    myLiving[4].Set(18, 13, 5);
                    break;
                case 49:
                    myDungeon.map[myQuest.map][16, 30] = 310;
                    myLiving[4].Set(12, 37, 13);
                    break;
                case 51:
                    if (myQuest.chest[45] == false)
                    {
                        myLiving[4].Set(22, 26, 11);
                    }
                    break;
                case 52:
                    myLiving[4].Set(10, 10, 15);
                    break;
            }

            // Runs after all entity slots are settled, followed by song selection for the new map.
            InitializePartyLocation();
            DetermineSong();

            // A one-time dialogue fires when a fresh game (story 0) lands on map 0 with x equal to
            // 6.
            if (myQuest.story == 0 && myQuest.map == 0 && myQuest.cordinates[1] == 6)
            {
                QuickDialogue(0);
            }
        }

        /// <summary>
        /// Only re-runs chest evaluation, without touching position, entities or the encounter
        /// countdown.
        /// </summary>
        public void ModifyMap()
        {
            DetermineChests();
        }

        /// <summary>
        /// Loops over party slots 0 to 3 through myQuest.party, so it resets the characters
        /// currently in the party rather than fixed myChar entries.
        /// </summary>
        public void ResetBattleStuff()
        {
            for (int a = 0; a < 4; a++)
            {
                myChar[myQuest.party[a]].MPRegenerate = 0;
                myChar[myQuest.party[a]].Regenerate = 0;
                // The Kaja fields are reset to 1, not 0, and the monsters below are reset the same
                // way.
                myChar[myQuest.party[a]].StrKaja = 1;
                myChar[myQuest.party[a]].MagKaja = 1;
                myChar[myQuest.party[a]].AgiKaja = 1;
                myChar[myQuest.party[a]].DefKaja = 1;
                myChar[myQuest.party[a]].MDefKaja = 1;
                myChar[myQuest.party[a]].PersonalEffect[0] = 0;
                myChar[myQuest.party[a]].Poison = 0;
                myChar[myQuest.party[a]].Stun = 0;
                myChar[myQuest.party[a]].Sleep = 0;
                myChar[myQuest.party[a]].Seal = 0;
                myChar[myQuest.party[a]].Curse = 0;

                // A party member with passive 5024 starts each battle with Regenerate at 30
                // instead of 0.
                if (myChar[myQuest.party[a]].HasPassive(5024) == true)
                {
                    myChar[myQuest.party[a]].Regenerate = 30;
                }

                // Clears all 50 PersonalEffect slots. It comes before EquipmentEffect and the 5025
                // loop, so whatever those write into PersonalEffect is not wiped.
                for (int b = 0; b < 50; b++)
                {
                    myChar[myQuest.party[a]].PersonalEffect[b] = 0;
                }
                myChar[myQuest.party[a]].InsanityBoost = 0;

                // EquipmentEffect is passed true only when gamemode is 5.
                if (mySys.gamemode == 5)
                {
                    myChar[myQuest.party[a]].EquipmentEffect(true);
                }
                else
                {
                    myChar[myQuest.party[a]].EquipmentEffect(false);
                }

                // Scans every party member b. Each one with passive 5025 adds effect 5025 to
                // member a, so one carrier applies it to all four, and the call runs once per
                // carrier.
                for (int b = 0; b < 4; b++)
                {
                    if (myChar[myQuest.party[b]].HasPassive(5025) == true)
                    {
                        myChar[myQuest.party[a]].AddPersonalEffect(5025);
                    }
                }

                // GroupEffect is zeroed before the aura scan so that only passives present in this
                // battle's party count.
                for (int b = 0; b < 20; b++)
                {
                    myChar[myQuest.party[a]].GroupEffect[b] = 0;
                }

                // Shield Aura (5101, then 5103) raises everyone's defences, Sword Aura (5102, then 5104) their strength.
                for (int b = 0; b < 4; b++)
                {
                    // p selects both the slot (1 + p % 2) and the value (3 + p / 2). Passive 5101
                    // writes slot 1 = 3, 5102 writes slot 2 = 3, 5103 writes slot 1 = 4 and 5104
                    // writes slot 2 = 4. The last matching write for a slot is the one that stays.
                    for (int p = 0; p < 4; p++)
                    {
                        if (myChar[myQuest.party[b]].HasPassive(5101 + p) == true)
                        {
                            myChar[myQuest.party[a]].GroupEffect[1 + p % 2] = 3 + p / 2;
                        }
                    }
                }
            }
            // All 12 monster slots are reset, whether or not they take part in the next fight.
            for (int a = 0; a < 12; a++)
            {
                myMonster[a].Regenerate = 0;
                myMonster[a].StrKaja = 1;
                myMonster[a].MagKaja = 1;
                myMonster[a].AgiKaja = 1;
                myMonster[a].DefKaja = 1;
                myMonster[a].MDefKaja = 1;
                myMonster[a].ClearAllPersonalEffect();
                myMonster[a].Cure();
            }

            // Battle-wide flags and summon counters are zeroed so that nothing from the previous
            // fight carries into the next.
            myBattle.SirensCall = false;
            myBattle.KeepFighting = false;
            myBattle.apocalypsepower = 0;
            myBattle.callkrakenpower = 0;
            myBattle.combomasterpower = 0;
            myBattle.nukepower = 0;
            myBattle.protector = 0;
            myBattle.rainoffirepower = 0;
            myBattle.callangrybreeze = 0;
            myBattle.callbats = 0;
            myBattle.callmawfish = 0;
            myBattle.callmysticflower = 0;
            myBattle.callwolves = 0;
            myBattle.summonpower = 0;
            myBattle.boo = false;
        }
    }
}
