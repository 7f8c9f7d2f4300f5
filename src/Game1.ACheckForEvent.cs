/*
 * Handles an interaction on the current map. It first looks through myLiving entries 4 to 49 for
 * one on the tile next to myLiving[0], in the direction myLiving[0] faces, and may turn that entry
 * round. It then branches on myQuest.map and acts on the coordinates testx, testy and on the index
 * it found. The actions are of three kinds: one-time chests tracked in myQuest.chest that grant
 * gold, potions or equipment and switch control to "Talk"; dialogue started through QuickDialogue
 * with a fixed id; and map changes through SetLocation that also start a visual effect and stop
 * movement. Maps 95 to 99 are handled after the switch by reading the tile value at testx, testy
 * in myDungeon. Within one map the checks are separate ifs, so when several match, each runs in
 * source order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
namespace BoDVIIPC
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// testx and testy are compared against fixed spots on each map, but the search for an
        /// adjacent entry ignores them and uses myLiving[0]'s own coordinates and facing. Nothing
        /// is returned: every effect is a write to shared state (myQuest, mySys, myTextBox,
        /// myLiving) or a call to QuickDialogue, EmptyChest, SetLocation and the chest helpers.
        /// </summary>
        public void ACheckForEvent(int testx, int testy)
        {
            // 999 means no adjacent entry was found. It lies outside the searched range 4 to 49,
            // so none of the per-map index checks below can match it.
            int whichone = 999;
            // Entries 0 to 3 are never tested, and myLiving must hold at least 50 entries. The
            // loop does not stop at a match, so when several entries stand on the target tile the
            // highest index wins: if entries 7 and 12 both match, whichone ends as 12.
            for (int npc = 4; npc < 50; npc++)
            {
                // The facing of myLiving[0] picks the neighbouring tile: 0 checks (x, y+1), 1
                // checks (x, y-1), 2 checks (x-1, y) and 3 checks (x+1, y). Any other facing value
                // matches no case, so whichone stays 999.
                switch (myLiving[0].facing)
                {
                    case 0:
                        // Example: with myLiving[0] at (10, 5) and facing 0, an entry at (10, 6)
                        // matches and an entry at (10, 4) does not.
                        if ((myLiving[0].coordinates[0] == myLiving[npc].coordinates[0] && myLiving[0].coordinates[1] + 1 == myLiving[npc].coordinates[1]) == true)
                        {
                            whichone = npc;
                        }
                        break;

                    case 1:
                        // Facing 1 mirrors facing 0, with the target one step toward smaller y.
                        if ((myLiving[0].coordinates[0] == myLiving[npc].coordinates[0] && myLiving[0].coordinates[1] - 1 == myLiving[npc].coordinates[1]) == true)
                        {
                            whichone = npc;
                        }
                        break;

                    case 2:
                        // Facing 2 keeps y and looks one step toward smaller x.
                        if ((myLiving[0].coordinates[0] - 1 == myLiving[npc].coordinates[0] && myLiving[0].coordinates[1] == myLiving[npc].coordinates[1]) == true)
                        {
                            whichone = npc;
                        }
                        break;

                    case 3:
                        // Facing 3 keeps y and looks one step toward larger x.
                        if ((myLiving[0].coordinates[0] + 1 == myLiving[npc].coordinates[0] && myLiving[0].coordinates[1] == myLiving[npc].coordinates[1]) == true)
                        {
                            whichone = npc;
                        }
                        break;
                }
            }
            // Only a real match reaches the turning logic. whichone is still used further down
            // when it is 999; there it simply matches no index check.
            if (whichone != 999)
            {
                // facechar decides whether the found entry turns. An entry with it false keeps its
                // current facing, though its dialogue below still runs.
                if (myLiving[whichone].facechar == true)
                {
                    // The found entry gets the opposite of myLiving[0]'s facing, using the same
                    // 0/1 and 2/3 pairs as the search. Example: myLiving[0] facing 2 finds the
                    // entry at x-1; that entry is set to 3, which in this scheme points toward
                    // x+1, back at myLiving[0].
                    switch (myLiving[0].facing)
                    {
                        case 0:
                            myLiving[whichone].facing = 1;
                            break;

                        case 1:
                            myLiving[whichone].facing = 0;
                            break;

                        case 2:
                            myLiving[whichone].facing = 3;
                            break;

                        case 3:
                            myLiving[whichone].facing = 2;
                            break;
                    }
                }
            }
            // Each map number has its own fixed coordinates and index checks. A map number with no
            // case, including 95 to 99, passes through this switch untouched. In that case only
            // the facing change above, and for 95 to 99 the tile lookup after the switch, can have
            // any effect.
            switch (myQuest.map)
            {
                // Map 0 has two chests and three entries that talk. The chest tests and the index
                // switch are independent, so one call can both open a chest and start an entry's
                // dialogue.
                case 0:
                    // The chest pattern used throughout this method runs as follows. The
                    // myQuest.chest flag is set first, so a later visit takes the EmptyChest
                    // branch. The sound then plays and DetermineChests runs with the flag already
                    // set. mySys.page is assigned before the text box receives the message. The
                    // reward is added, FitBoxReal runs after the text has changed, and controlmode
                    // becomes "Talk". Chest 0 adds 200 to myQuest.gold.
                    if (testx == 11 && testy == 22)
                    {
                        if (myQuest.chest[0] == false)
                        {
                            myQuest.chest[0] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 200 Gold!");
                            myQuest.gold += 200;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            // An opened chest changes no flag or reward; only EmptyChest is
                            // called.
                            EmptyChest();
                        }
                    }
                    // Chest 1 adds 4 to myQuest.healthpotion. It pays once, because chest[1] stays
                    // true after the first opening.
                    if (testx == 25 && testy == 21)
                    {
                        if (myQuest.chest[1] == false)
                        {
                            myQuest.chest[1] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 4 Potions!");
                            myQuest.healthpotion += 4;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // On this map, dialogue keys on the found index, so it depends on where
                    // myLiving[0] stands and faces, not on testx and testy. A whichone of 999, or
                    // any index other than 4, 5 or 6, does nothing here.
                    switch (whichone)
                    {
                        case 4:
                            QuickDialogue(7);
                            break;

                        case 5:
                            QuickDialogue(11);
                            break;

                        case 6:
                            QuickDialogue(275);
                            break;
                    }
                    break;

                // Map 1 uses three fixed tiles for dialogue and indices 7 to 13 for entries, each
                // index with its own dialogue id.
                case 1:     // Position Start
                    // The three tile pairs differ, so at most one of these three dialogues starts
                    // for a given testx, testy.
                    if (testx == 32 && testy == 5)
                    {
                        QuickDialogue(16);
                    }
                    if (testx == 10 && testy == 27)
                    {
                        QuickDialogue(271);
                    }
                    if (testx == 6 && testy == 6)
                    {
                        QuickDialogue(273);
                    }
                    // Indices 4 to 6, and any index above 13, give no dialogue on this map.
                    switch (whichone)
                    {
                        case 7:
                            QuickDialogue(15);
                            break;

                        case 8:
                            QuickDialogue(20);
                            break;

                        case 9:
                            QuickDialogue(21);
                            break;

                        case 10:
                            QuickDialogue(22);
                            break;

                        case 11:
                            QuickDialogue(23);
                            break;

                        case 12:
                            QuickDialogue(24);
                            break;

                        case 13:
                            QuickDialogue(25);
                            break;
                    }
                    break;

                // Map 2 has no events, so only the facing change above can have an effect here.
                case 2:     // North Position Shop
                    break;

                // Map 3 mixes two chests with groups of tiles, and the tiles in each group share
                // one dialogue id.
                case 3:     // Outpost
                    // Chest 3 grants equipmentWep[6] only while that slot is 0. Otherwise it pays
                    // 180 gold, so this chest never sets the weapon twice. Example: with
                    // equipmentWep[6] already 1, the gold message is shown and gold rises by 180.
                    if (testx == 94 && testy == 56)
                    {
                        if (myQuest.chest[3] == false)
                        {
                            myQuest.chest[3] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentWep[6] == 0)
                            {
                                myTextBox.Change("", "You got a Mystic Staff!");
                                myQuest.equipmentWep[6] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 180 Gold!");
                                myQuest.gold += 180;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Chest 5 grants 2 potions. Its tile (104, 10) is not in the dialogue 289
                    // group below, whose row 10 stops at x = 102, so opening it starts no extra
                    // dialogue.
                    if (testx == 104 && testy == 10)
                    {
                        if (myQuest.chest[5] == false)
                        {
                            myQuest.chest[5] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 2 Potions!");
                            myQuest.healthpotion += 2;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Rows 36, 40, 44 and 48 each list x = 44, 46, 48 and 50, so sixteen tiles
                    // open dialogue 285.
                    if ((testy == 36 && (testx == 44 || testx == 46 || testx == 48 || testx == 50)) ||
                        (testy == 40 && (testx == 44 || testx == 46 || testx == 48 || testx == 50)) ||
                        (testy == 44 && (testx == 44 || testx == 46 || testx == 48 || testx == 50)) ||
                        (testy == 48 && (testx == 44 || testx == 46 || testx == 48 || testx == 50)))
                    {
                        QuickDialogue(285);
                    }
                    // Two rows of four tiles, eight in all, share dialogue 286.
                    if ((testy == 53 && (testx == 75 || testx == 77 || testx == 79 || testx == 81)) ||
                        (testy == 58 && (testx == 75 || testx == 77 || testx == 79 || testx == 81)))
                    {
                        QuickDialogue(286);
                    }
                    // Three tiles on row 11, three columns apart, share dialogue 287.
                    if ((testy == 11 && (testx == 51 || testx == 54 || testx == 57)))
                    {
                        QuickDialogue(287);
                    }
                    // Eight tiles, four on each of rows 7 and 10, share dialogue 288.
                    if ((testy == 7 && (testx == 77 || testx == 79 || testx == 81 || testx == 83)) ||
                        (testy == 10 && (testx == 77 || testx == 79 || testx == 81 || testx == 83)))
                    {
                        QuickDialogue(288);
                    }
                    // Row 10 lists three columns and row 12 lists four. So (104, 12) opens
                    // dialogue 289, while (104, 10) is the chest above.
                    if ((testy == 10 && (testx == 98 || testx == 100 || testx == 102)) ||
                        (testy == 12 && (testx == 98 || testx == 100 || testx == 102 || testx == 104)))
                    {
                        QuickDialogue(289);
                    }
                    break;

                // Map 4 has one chest and four tile groups, each group with its own dialogue id.
                case 4:     // Fort Neon
                    // Chest 4 has no equipment branch: each first opening adds exactly 150 gold.
                    if (testx == 76 && testy == 49)
                    {
                        if (myQuest.chest[4] == false)
                        {
                            myQuest.chest[4] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 150 Gold!");
                            myQuest.gold += 150;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Twelve tiles, columns 26 to 36 in steps of two on rows 35 and 38.
                    if ((testy == 35 && (testx == 26 || testx == 28 || testx == 30 || testx == 32 || testx == 34 || testx == 36)) ||
                        (testy == 38 && (testx == 26 || testx == 28 || testx == 30 || testx == 32 || testx == 34 || testx == 36)))
                    {
                        QuickDialogue(290);
                    }
                    // Rows 7 and 11 have four columns each, but row 15 has only 24 and 26, so ten
                    // tiles open dialogue 291.
                    if ((testy == 7 && (testx == 22 || testx == 24 || testx == 26 || testx == 28)) ||
                        (testy == 11 && (testx == 22 || testx == 24 || testx == 26 || testx == 28)) ||
                        (testy == 15 && (testx == 24 || testx == 26)))
                    {
                        QuickDialogue(291);
                    }
                    // Twelve tiles, four columns on each of rows 26, 28 and 30.
                    if ((testy == 26 && (testx == 52 || testx == 54 || testx == 56 || testx == 58)) ||
                        (testy == 28 && (testx == 52 || testx == 54 || testx == 56 || testx == 58)) ||
                        (testy == 30 && (testx == 52 || testx == 54 || testx == 56 || testx == 58)))
                    {
                        QuickDialogue(292);
                    }
                    // Row 32 spans five columns from 113 to 121 and row 36 only the middle three,
                    // so eight tiles open dialogue 293.
                    if ((testy == 32 && (testx == 113 || testx == 115 || testx == 117 || testx == 119 || testx == 121)) ||
                        (testy == 36 && (testx == 115 || testx == 117 || testx == 119)))
                    {
                        QuickDialogue(293);
                    }
                    break;

                // Map 5 has two equipment chests that fall back to gold, and four dialogue tile
                // groups.
                case 5:     // Cocoon
                    // Chest 6 grants equipmentWep[1] while that slot is 0, and 100 gold otherwise.
                    if (testx == 38 && testy == 21)
                    {
                        if (myQuest.chest[6] == false)
                        {
                            myQuest.chest[6] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentWep[1] == 0)
                            {
                                myTextBox.Change("", "You got an Iron Sword!");
                                myQuest.equipmentWep[1] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 100 Gold!");
                                myQuest.gold += 100;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Chest 7 tests equipmentArm[21] rather than the weapon array, and falls back
                    // to 125 gold. Its tile (35, 47) lies outside the row 47 list of dialogue 296,
                    // which starts at x = 37.
                    if (testx == 35 && testy == 47)
                    {
                        if (myQuest.chest[7] == false)
                        {
                            myQuest.chest[7] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentArm[21] == 0)
                            {
                                myTextBox.Change("", "You got an Iron Shield!");
                                myQuest.equipmentArm[21] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 125 Gold!");
                                myQuest.gold += 125;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Twelve tiles, columns 19 to 29 in steps of two on rows 42 and 48.
                    if ((testy == 42 && (testx == 19 || testx == 21 || testx == 23 || testx == 25 || testx == 27 || testx == 29)) ||
                        (testy == 48 && (testx == 19 || testx == 21 || testx == 23 || testx == 25 || testx == 27 || testx == 29)))
                    {
                        QuickDialogue(294);
                    }
                    // Here the columns step by three, from 50 to 68: seven per row on rows 36 and
                    // 38, fourteen tiles in all.
                    if ((testy == 36 && (testx == 50 || testx == 53 || testx == 56 || testx == 59 || testx == 62 || testx == 65 || testx == 68)) ||
                        (testy == 38 && (testx == 50 || testx == 53 || testx == 56 || testx == 59 || testx == 62 || testx == 65 || testx == 68)))
                    {
                        QuickDialogue(295);
                    }
                    // Rows 47, 51 and 55 list three, four and two columns, nine tiles in all. (35,
                    // 51) is included, while (35, 47) is the chest.
                    if ((testy == 47 && (testx == 37 || testx == 39 || testx == 41)) ||
                        (testy == 51 && (testx == 35 || testx == 37 || testx == 39 || testx == 41)) ||
                        (testy == 55 && (testx == 37 || testx == 39)))
                    {
                        QuickDialogue(296);
                    }
                    // Rows 5 and 19 run to x = 114 with eleven columns each, while rows 10 and 14
                    // stop at x = 108 with eight each, so 38 tiles open dialogue 297.
                    if ((testy == 5 && (testx == 94 || testx == 96 || testx == 98 || testx == 100 || testx == 102 || testx == 104 || testx == 106 || testx == 108 || testx == 110 || testx == 112 || testx == 114)) ||
                        (testy == 10 && (testx == 94 || testx == 96 || testx == 98 || testx == 100 || testx == 102 || testx == 104 || testx == 106 || testx == 108)) ||
                        (testy == 14 && (testx == 94 || testx == 96 || testx == 98 || testx == 100 || testx == 102 || testx == 104 || testx == 106 || testx == 108)) ||
                        (testy == 19 && (testx == 94 || testx == 96 || testx == 98 || testx == 100 || testx == 102 || testx == 104 || testx == 106 || testx == 108 || testx == 110 || testx == 112 || testx == 114))
                        )
                    {
                        QuickDialogue(297);
                    }
                    break;

                // Map 6 has two fixed tiles and entries 6 to 12. The tile dialogue ids 271 and 273
                // are also used by maps 1 and 21, at other coordinates.
                case 6:     // Freighter Pirates
                    if (testx == 12 && testy == 9)
                    {
                        QuickDialogue(271);
                    }
                    if (testx == 41 && testy == 26)
                    {
                        QuickDialogue(273);
                    }
                    // Indices 4 and 5 have no dialogue here. The ids do not follow index order: 8
                    // gives 48 while 6 gives 53.
                    switch (whichone)
                    {
                        case 6:
                            QuickDialogue(53);
                            break;

                        case 7:
                            QuickDialogue(62);
                            break;

                        case 8:
                            QuickDialogue(48);
                            break;

                        case 9:
                            QuickDialogue(55);
                            break;

                        case 10:
                            QuickDialogue(58);
                            break;

                        case 11:
                            QuickDialogue(59);
                            break;

                        case 12:
                            QuickDialogue(54);
                            break;
                    }
                    break;

                // Map 7 has two chests and one entry that talks.
                case 7:     // Castle
                    // Chest 8 grants equipmentWep[11], or 900 gold if that slot is already
                    // non-zero.
                    if (testx == 7 && testy == 49)
                    {
                        if (myQuest.chest[8] == false)
                        {
                            myQuest.chest[8] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentWep[11] == 0)
                            {
                                myTextBox.Change("", "You got a Shotgun!");
                                myQuest.equipmentWep[11] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 900 Gold!");
                                myQuest.gold += 900;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Chest 9 always pays 700 gold on its first opening.
                    if (testx == 48 && testy == 11)
                    {
                        if (myQuest.chest[9] == false)
                        {
                            myQuest.chest[9] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 700 Gold!");
                            myQuest.gold += 700;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Only entry 4 speaks on this map; any other found index is ignored.
                    if (whichone == 4)
                    {
                        QuickDialogue(63);
                    }
                    break;

                // Map 8 has no events.
                case 8:     // City of Love
                    // NOTHING
                    break;

                // Map 9 has two chests: one with equipment that falls back to gold, one with
                // potions.
                case 9:     // Mango Island
                    // Chest 10 grants equipmentWep[2], or 500 gold if that slot is already set.
                    if (testx == 78 && testy == 44)
                    {
                        if (myQuest.chest[10] == false)
                        {
                            myQuest.chest[10] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentWep[2] == 0)
                            {
                                myTextBox.Change("", "You got a Katana!");
                                myQuest.equipmentWep[2] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 500 Gold!");
                                myQuest.gold += 500;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Chest 11 adds 4 potions.
                    if (testx == 30 && testy == 23)
                    {
                        if (myQuest.chest[11] == false)
                        {
                            myQuest.chest[11] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 4 Potions!");
                            myQuest.healthpotion += 4;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 10 uses chest index 13 while map 11 below uses 12, so a flag index belongs
                // to its chest, not to the map order.
                case 10:    // Galactic Isle
                    // Chest 13 pays a flat 1200 gold.
                    if (testx == 50 && testy == 11)
                    {
                        if (myQuest.chest[13] == false)
                        {
                            myQuest.chest[13] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 1200 Gold!");
                            myQuest.gold += 1200;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 11: chest 12 tests equipmentArm[27] and falls back to 700 gold.
                case 11:    // Happy
                    if (testx == 45 && testy == 52)
                    {
                        if (myQuest.chest[12] == false)
                        {
                            myQuest.chest[12] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentArm[27] == 0)
                            {
                                myTextBox.Change("", "You got a Health Ring!");
                                myQuest.equipmentArm[27] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 700 Gold!");
                                myQuest.gold += 700;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 12 has no events.
                case 12:    // City of Roses
                    // NOTHING
                    break;

                // Map 13: chest 16 adds 5 potions.
                case 13:    // Heart Reef
                    if (testx == 62 && testy == 37)
                    {
                        if (myQuest.chest[16] == false)
                        {
                            myQuest.chest[16] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 5 Potions!");
                            myQuest.healthpotion += 5;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 14 holds chest 17, which pays 1200 gold, and chest 19, which gives 3
                // potions. Chest 18 is on map 15.
                case 14:    // Arena
                    if (testx == 68 && testy == 55)
                    {
                        if (myQuest.chest[17] == false)
                        {
                            myQuest.chest[17] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 1200 Gold!");
                            myQuest.gold += 1200;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    if (testx == 17 && testy == 44)
                    {
                        if (myQuest.chest[19] == false)
                        {
                            myQuest.chest[19] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 3 Potions!");
                            myQuest.healthpotion += 3;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }

                    break;

                // Map 15 has three equipment chests. Each falls back to gold when its slot is
                // already non-zero.
                case 15:    // Hospital
                    // Chest 18 tests equipmentArm[32] and falls back to 500 gold.
                    if (testx == 23 && testy == 91)
                    {
                        if (myQuest.chest[18] == false)
                        {
                            myQuest.chest[18] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentArm[32] == 0)
                            {
                                myTextBox.Change("", "You got Heart Glasses!");
                                myQuest.equipmentArm[32] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 500 Gold!");
                                myQuest.gold += 500;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Chest 20 tests equipmentWep[7] and also falls back to 500 gold.
                    if (testx == 55 && testy == 43)
                    {
                        if (myQuest.chest[20] == false)
                        {
                            myQuest.chest[20] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentWep[7] == 0)
                            {
                                myTextBox.Change("", "You got a Death Staff!");
                                myQuest.equipmentWep[7] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 500 Gold!");
                                myQuest.gold += 500;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Chest 21 tests equipmentWep[12] and falls back to 1250 gold, the largest
                    // fallback on this map.
                    if (testx == 20 && testy == 38)
                    {
                        if (myQuest.chest[21] == false)
                        {
                            myQuest.chest[21] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentWep[12] == 0)
                            {
                                myTextBox.Change("", "You got a Rifle!");
                                myQuest.equipmentWep[12] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 1250 Gold!");
                                myQuest.gold += 1250;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 16 has no events.
                case 16:    // City of Hate
                    // NOTHING
                    break;

                // Map 17 uses chest index 2, which is out of sequence with its neighbours.
                case 17:    // Fallen City
                    // Unlike the chests with a fallback, this one writes 1 to equipmentArm[26]
                    // without reading it first, so the message and result are the same whether or
                    // not the slot was already set.
                    if (testx == 23 && testy == 5)
                    {
                        if (myQuest.chest[2] == false)
                        {
                            myQuest.chest[2] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got a Strong Ring!");
                            myQuest.equipmentArm[26] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 18: only entry 4 gives dialogue.
                case 18:    // Skeleton City
                    if (whichone == 4)
                    {
                        QuickDialogue(266);
                    }
                    break;

                case 19:    // Battery City
                    // NOTHING
                    break;

                // Map 20: only entry 4 gives dialogue.
                case 20:    // City of Gold
                    if (whichone == 4)
                    {
                        QuickDialogue(268);
                    }
                    break;

                // Map 21 reuses ids 271 and 273 on two of its tiles, and gives dialogue to entries
                // 6 to 11.
                case 21:    // Junk City
                    if (testx == 40 && testy == 38)
                    {
                        QuickDialogue(271);
                    }
                    if (testx == 9 && testy == 26)
                    {
                        QuickDialogue(273);
                    }
                    // Each of the six entries has its own id between 112 and 118, and the ids do
                    // not follow index order.
                    switch (whichone)
                    {
                        case 6:
                            QuickDialogue(118);
                            break;

                        case 7:
                            QuickDialogue(113);
                            break;

                        case 8:
                            QuickDialogue(114);
                            break;

                        case 9:
                            QuickDialogue(117);
                            break;

                        case 10:
                            QuickDialogue(115);
                            break;

                        case 11:
                            QuickDialogue(112);
                            break;
                    }
                    break;

                // Map 22 checks the found entry before the tiles, the reverse of most maps. When
                // both match, the entry's dialogue is started first.
                case 22:    // Temple City
                    switch (whichone)
                    {
                        case 4:
                            QuickDialogue(241);
                            break;

                        case 5:
                            QuickDialogue(242);
                            break;

                        case 6:
                            QuickDialogue(243);
                            break;

                        case 7:
                            QuickDialogue(244);
                            break;
                    }
                    // Two tiles on row 7, at x = 6 and x = 46, open dialogue 298.
                    if (testy == 7 && (testx == 6 || testx == 46))
                    {
                        QuickDialogue(298);
                    }
                    break;

                // Map 23 chooses entry 4's dialogue by story progress.
                case 23:    // City of Death
                    // The two tests split between 11 and 12 and together cover every story value,
                    // so entry 4 always gets exactly one of the two ids. Example: story 11 gives
                    // 138 and story 12 gives 148.
                    if (whichone == 4 && myQuest.story <= 11)
                    {
                        QuickDialogue(138);
                    }
                    if (whichone == 4 && myQuest.story >= 12)
                    {
                        QuickDialogue(148);
                    }
                    // Entries 5 through 12 all share dialogue 119; indices above 12 give nothing.
                    if (whichone >= 5 && whichone <= 12)
                    {
                        QuickDialogue(119);
                    }
                    break;

                // Map 24 has a chest, entry 4, and a dialogue spot two tiles tall.
                case 24:    // Factory Ruins
                    // Chest 22 writes equipmentWep[16] without testing the slot first.
                    if (testx == 27 && testy == 59)
                    {
                        if (myQuest.chest[22] == false)
                        {
                            myQuest.chest[22] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got a Hideous Axe!");
                            myQuest.equipmentWep[16] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    if (whichone == 4)
                    {
                        QuickDialogue(124);
                    }
                    // Both (69, 35) and (69, 36) open dialogue 304.
                    if (testx == 69 && (testy == 35 || testy == 36))
                    {
                        QuickDialogue(304);
                    }
                    break;

                // Map 25: chest 23 writes equipmentArm[36] without a fallback.
                case 25:    // Museum
                    if (testx == 20 && testy == 16)
                    {
                        if (myQuest.chest[23] == false)
                        {
                            myQuest.chest[23] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got a Fancy Suit!");
                            myQuest.equipmentArm[36] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 26: because && binds tighter than ||, the test reads as (32, 3) or (33, 3),
                // two neighbouring tiles that open dialogue 260.
                case 26:    // Item Factory
                    if ((testx == 32 && testy == 3 || testx == 33 && testy == 3))
                    {
                        QuickDialogue(260);
                    }
                    break;

                // Map 27 has a potion chest and a 5000 gold chest.
                case 27:    // Pocket Realm
                    if (testx == 48 && testy == 31)
                    {
                        if (myQuest.chest[24] == false)
                        {
                            myQuest.chest[24] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 4 Potions!");
                            myQuest.healthpotion += 4;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    if (testx == 64 && testy == 77)
                    {
                        if (myQuest.chest[25] == false)
                        {
                            myQuest.chest[25] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 5000 Gold!");
                            myQuest.gold += 5000;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Maps 28 to 31 have no events.
                case 28:    // Species Garden
                    // NOTHING
                    break;

                case 29:    // TurboTunnel
                    // NOTHING
                    break;

                case 30:    // Princess of Death
                    // NOTHING
                    break;

                case 31:    // Saturn Facility
                    // NOTHING
                    break;

                // Map 32 has two chests and four dialogue tile groups.
                case 32:   // Fort Octopus
                    // Chest 26 adds a single potion.
                    if (testx == 9 && testy == 14)
                    {
                        if (myQuest.chest[26] == false)
                        {
                            myQuest.chest[26] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 1 Potion!");
                            myQuest.healthpotion += 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Chest 27 writes equipmentWep[13] without testing the slot first.
                    if (testx == 42 && testy == 39)
                    {
                        if (myQuest.chest[27] == false)
                        {
                            myQuest.chest[27] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got an SMG!");
                            myQuest.equipmentWep[13] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Twelve tiles, columns 17 to 23 in steps of two on rows 24, 26 and 28.
                    if ((testy == 24 && (testx == 17 || testx == 19 || testx == 21 || testx == 23)) ||
                        (testy == 26 && (testx == 17 || testx == 19 || testx == 21 || testx == 23)) ||
                        (testy == 28 && (testx == 17 || testx == 19 || testx == 21 || testx == 23)))
                    {
                        QuickDialogue(300);
                    }
                    // Nine tiles: columns 66, 68 and 70 on rows 19, 23 and 27, four rows apart.
                    if ((testy == 19 && (testx == 66 || testx == 68 || testx == 70)) ||
                        (testy == 23 && (testx == 66 || testx == 68 || testx == 70)) ||
                        (testy == 27 && (testx == 66 || testx == 68 || testx == 70)))
                    {
                        QuickDialogue(301);
                    }
                    // Nine tiles: the columns are one to the right of the group above (67, 69,
                    // 71), on rows 37, 41 and 45.
                    if ((testy == 37 && (testx == 67 || testx == 69 || testx == 71)) ||
                        (testy == 41 && (testx == 67 || testx == 69 || testx == 71)) ||
                        (testy == 45 && (testx == 67 || testx == 69 || testx == 71)))
                    {
                        QuickDialogue(302);
                    }
                    // Twelve tiles: columns 3, 5 and 7 on rows 40, 43, 46 and 49.
                    if ((testy == 40 && (testx == 3 || testx == 5 || testx == 7)) ||
                        (testy == 43 && (testx == 3 || testx == 5 || testx == 7)) ||
                        (testy == 46 && (testx == 3 || testx == 5 || testx == 7)) ||
                        (testy == 49 && (testx == 3 || testx == 5 || testx == 7)))
                    {
                        QuickDialogue(303);
                    }
                    break;

                // Map 33: row 33 has two columns and row 35 four, so six tiles open dialogue 299.
                case 33:   // Fort of Punishment
                    if ((testy == 33 && (testx == 7 || testx == 10)) ||
                        (testy == 35 && (testx == 4 || testx == 7 || testx == 10 || testx == 13)))
                    {
                        QuickDialogue(299);
                    }
                    break;

                // Map 34 has no events.
                case 34:   // Mix Factory
                    // NOTHING
                    break;

                // Map 35: chest 28 writes equipmentArm[23] without a fallback.
                case 35:   // Desert
                    if (testx == 31 && testy == 50)
                    {
                        if (myQuest.chest[28] == false)
                        {
                            myQuest.chest[28] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got an Energy Shield!");
                            myQuest.equipmentArm[23] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 36: chest 29 writes equipmentArm[37] without a fallback.
                case 36:   // Rapid Falls
                    if (testx == 27 && testy == 49)
                    {
                        if (myQuest.chest[29] == false)
                        {
                            myQuest.chest[29] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got a Silver Suit!");
                            myQuest.equipmentArm[37] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 37 has potion chest 30 and chest 31, which sets equipmentWep[18] without
                // reading it.
                case 37:   // Desolate City
                    if (testx == 22 && testy == 35)
                    {
                        if (myQuest.chest[30] == false)
                        {
                            myQuest.chest[30] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 4 Potions!");
                            myQuest.healthpotion += 4;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    if (testx == 50 && testy == 69)
                    {
                        if (myQuest.chest[31] == false)
                        {
                            myQuest.chest[31] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got a Giant Axe!");
                            myQuest.equipmentWep[18] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 38 has no events.
                case 38:   // Dark City
                    // NOTHING
                    break;

                // Map 39: chest 32 pays 1 gold. Chest 33 writes equipmentArm[29], the same slot
                // that chest 36 on map 43 tests before it offers 20,000 gold instead.
                case 39:   // Cave City
                    if (testx == 17 && testy == 49)
                    {
                        if (myQuest.chest[32] == false)
                        {
                            myQuest.chest[32] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 1 Gold!");
                            myQuest.gold += 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    if (testx == 2 && testy == 8)
                    {
                        if (myQuest.chest[33] == false)
                        {
                            myQuest.chest[33] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got a Magic Ring!");
                            myQuest.equipmentArm[29] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 40: chest 34 tests equipmentArm[38], a slot shared with chest 40 on map 44.
                // Chest 35 writes equipmentWep[9], the slot that chest 41 on map 46 tests.
                case 40:   // Lost City
                    if (testx == 40 && testy == 46)
                    {
                        if (myQuest.chest[34] == false)
                        {
                            myQuest.chest[34] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            // Example: if chest 40 on map 44 has already set equipmentArm[38],
                            // this chest pays 2000 gold instead of the suit.
                            if (myQuest.equipmentArm[38] == 0)
                            {
                                myTextBox.Change("", "You got a Gold Suit!");
                                myQuest.equipmentArm[38] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 2000 Gold");
                                myQuest.gold += 2000;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    if (testx == 68 && testy == 23)
                    {
                        if (myQuest.chest[35] == false)
                        {
                            myQuest.chest[35] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got a Caduceus!");
                            myQuest.equipmentWep[9] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 41: a single tile leads to map 42.
                case 41:   // Forest
                    if (testx == 23 && testy == 11)
                    {
                        // SetLocation receives the destination map and coordinates, here map 42 at
                        // (11, 32). The arrival point is one row from map 42's return tile (11,
                        // 33), just as the return lands on (23, 12), one row from this trigger
                        // (23, 11).
                        SetLocation(42, 11, 32);
                        // VisualEffect and VisualEffectCount are set together so the effect starts
                        // at count 0. canMove is set false here, and nothing in this method sets
                        // it back to true.
                        mySys.VisualEffect = 1;
                        mySys.VisualEffectCount = 0;
                        mySys.canMove = false;
                    }
                    break;

                case 42:   // Tree
                    // This is the return tile to map 41, using the same effect and movement lock
                    // as the trip here.
                    if (testx == 11 && testy == 33)
                    {
                        SetLocation(41, 23, 12);
                        mySys.VisualEffect = 1;
                        mySys.VisualEffectCount = 0;
                        mySys.canMove = false;
                    }
                    // The exit at (12, 0) depends on story progress. At 16 or more it moves to map
                    // 2 at (80, 51); lower values show dialogue 263 and leave the map unchanged.
                    if (testx == 12 && testy == 0)
                    {
                        if (myQuest.story >= 16)
                        {
                            SetLocation(2, 80, 51);
                            mySys.VisualEffect = 1;
                            mySys.VisualEffectCount = 0;
                            mySys.canMove = false;
                        }
                        else
                        {
                            QuickDialogue(263);
                        }
                    }
                    // Entries 4 to 11 share dialogue 159, and entries 12 and 13 share 264. The
                    // ranges do not overlap, so at most one of the two starts.
                    if (whichone >= 4 && whichone <= 11)
                    {
                        QuickDialogue(159);
                    }
                    if (whichone == 12 || whichone == 13)
                    {
                        QuickDialogue(264);
                    }
                    break;

                // Map 43: chest 36 pays 20,000 gold instead of the ring when equipmentArm[29] is
                // already set, for example by chest 33 on map 39.
                case 43:   // Legion
                    if (testx == 89 && testy == 51)
                    {
                        if (myQuest.chest[36] == false)
                        {
                            myQuest.chest[36] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentArm[29] == 0)
                            {
                                myTextBox.Change("", "You got a Magic Ring!");
                                myQuest.equipmentArm[29] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 20,000 Gold");
                                myQuest.gold += 20000;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Chest 37 writes equipmentArm[34] without testing it.
                    if (testx == 40 && testy == 16)
                    {
                        if (myQuest.chest[37] == false)
                        {
                            myQuest.chest[37] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got IQ Glasses!");
                            myQuest.equipmentArm[34] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 44 has three chests. Chest 38 and chest 39 set their equipment slots without
                // testing them.
                case 44:   // Greek Isles
                    if (testx == 102 && testy == 89)
                    {
                        if (myQuest.chest[38] == false)
                        {
                            myQuest.chest[38] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got an Aegis!");
                            myQuest.equipmentArm[24] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    if (testx == 71 && testy == 73)
                    {
                        if (myQuest.chest[39] == false)
                        {
                            myQuest.chest[39] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got a Laser Gun!");
                            myQuest.equipmentWep[14] = 1;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Chest 40 pays 25,000 gold if equipmentArm[38] is already set, for example
                    // after chest 34 on map 40.
                    if (testx == 34 && testy == 17)
                    {
                        if (myQuest.chest[40] == false)
                        {
                            myQuest.chest[40] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            if (myQuest.equipmentArm[38] == 0)
                            {
                                myTextBox.Change("", "You got a Gold Suit!");
                                myQuest.equipmentArm[38] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 25,000 Gold!");
                                myQuest.gold += 25000;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 45 has no events.
                case 45:    // Sect of Greek
                    // NOTHING
                    break;

                // Map 46 checks the largest coordinates in this method, x up to 186 and y up to
                // 154, and holds four chests with indices 41 to 44.
                case 46:   // The Ark
                    if (testx == 186 && testy == 154)
                    {
                        if (myQuest.chest[41] == false)
                        {
                            myQuest.chest[41] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            // If chest 35 on map 40 has already set equipmentWep[9], this chest
                            // pays 30,000 gold instead.
                            if (myQuest.equipmentWep[9] == 0)
                            {
                                myTextBox.Change("", "You got a Caduceus!");
                                myQuest.equipmentWep[9] = 1;
                            }
                            else
                            {
                                myTextBox.Change("", "You got 30,000 Gold!");
                                myQuest.gold += 30000;
                            }
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    // Chest 42 adds 5 potions.
                    if (testx == 19 && testy == 89)
                    {
                        if (myQuest.chest[42] == false)
                        {
                            myQuest.chest[42] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            myTextBox.Change("", "You got 5 Potions!");
                            myQuest.healthpotion += 5;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    if (testx == 41 && testy == 36)
                    {
                        if (myQuest.chest[43] == false)
                        {
                            myQuest.chest[43] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            // A flat 50000 gold, the largest single reward in this method.
                            myTextBox.Change("", "You got 50000 Gold!");
                            myQuest.gold += 50000;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    if (testx == 171 && testy == 32)
                    {
                        if (myQuest.chest[44] == false)
                        {
                            myQuest.chest[44] = true;
                            SoOpenChest.Play();
                            DetermineChests();
                            mySys.page = 99999;
                            // Chest 44 adds 15 potions, the largest potion reward here.
                            myTextBox.Change("", "You got 15 Potions!");
                            myQuest.healthpotion += 15;
                            FitBoxReal();
                            mySys.controlmode = "Talk";
                        }
                        else
                        {
                            EmptyChest();
                        }
                    }
                    break;

                // Map 47 has no events.
                case 47:   // Technology Cave
                    // NOTHING
                    break;

                // Map 48: only entry 4 speaks.
                case 48:    // Piano
                    if (whichone == 4)
                    {
                        QuickDialogue(177);
                    }
                    break;

                // Map 49: tile (34, 10) moves to map 43 at (49, 102), with the same effect reset
                // and movement lock as the other transfers.
                case 49:    // Final City
                    if (testx == 34 && testy == 10)
                    {
                        SetLocation(43, 49, 102);
                        mySys.VisualEffect = 1;
                        mySys.VisualEffectCount = 0;
                        mySys.canMove = false;
                    }
                    // Entry 4 opens dialogue 273, an id that maps 1, 6 and 21 trigger from tiles.
                    if (whichone == 4)
                    {
                        QuickDialogue(273);
                    }
                    break;

                // Map 50 has no events.
                case 50:    // Rebirth
                    // NOTHING
                    break;

                // Map 51: only entry 4 speaks.
                case 51:    // Princess
                    if (whichone == 4)
                    {
                        QuickDialogue(174);
                    }
                    break;

                // Map 52 has three fixed tiles, each with its own dialogue id.
                case 52:    // Freedom
                    if (testx == 4 && testy == 16)
                    {
                        QuickDialogue(280);
                    }
                    if (testx == 7 && testy == 16)
                    {
                        QuickDialogue(281);
                    }
                    if (testx == 35 && testy == 3)
                    {
                        QuickDialogue(283);
                    }
                    break;

                // Map 53: one tile, (10, 1), opens dialogue 213.
                case 53:    // Game
                    if (testx == 10 && testy == 1)
                    {
                        QuickDialogue(213);
                    }
                    break;

                // Map 54: one tile, (1, 3), opens dialogue 211.
                case 54:    // Dejavu
                    if (testx == 1 && testy == 3)
                    {
                        QuickDialogue(211);
                    }
                    break;
            }
            // Maps 95 to 99 are checked by tile value rather than by coordinates. myDungeon.map is
            // indexed by map number and then by [row, column], so testy comes first. testx and
            // testy must lie within that map's bounds.
            if (myQuest.map >= 95 && myQuest.map <= 99)
            {
                // Each dialogue belongs to a pair of tile values, and either value of the pair
                // triggers it. The three pairs are distinct, so at most one of these three
                // dialogues starts per call.
                if (myDungeon.map[myQuest.map][testy, testx] == 791 || myDungeon.map[myQuest.map][testy, testx] == 792)
                {
                    QuickDialogue(1446);
                }
                if (myDungeon.map[myQuest.map][testy, testx] == 931 || myDungeon.map[myQuest.map][testy, testx] == 932)
                {
                    QuickDialogue(1447);
                }
                if (myDungeon.map[myQuest.map][testy, testx] == 811 || myDungeon.map[myQuest.map][testy, testx] == 812)
                {
                    QuickDialogue(1448);
                }
            }
        }
    }
}
