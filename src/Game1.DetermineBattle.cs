/*
 * Builds the enemy side of a new battle from the encounter number in mySys.battle and settles the
 * values the battle reads. It clears the battle record and all twelve monster slots, snapshots
 * potions, music and party MP, rolls a formation into slots 0 to 4, loads a backdrop picked by
 * myQuest.map, and may swap everything for one test monster. Occupied slots, those whose name is
 * non-empty, are then laid out across the screen, grouped, refilled, scaled by difficulty and
 * summed into the XP and gold reward. Slots are filled before layout, and layout comes before
 * DetermineMonsterGroups.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;

namespace BoDVIIPC
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads mySys.battle, difficulty, gamemode and
        /// testingmonster and myQuest.party, map and healthpotion, and writes its results into
        /// myBattle, myMonster[0..11] and the mySys monster counters. The later passes find
        /// monsters by a non-empty name, not by monstercount, so any change to how slots are filled
        /// must keep that test true for every placed monster.
        /// </summary>
        public void DetermineBattle()
        {
            // Index of the next free monster slot while a formation is built from more than one
            // group. Groups after the first write to myMonster[monstercount], so every loop in a
            // multi-group formation must advance it, including the first loop that indexes by n.
            // Single-group formations leave it at zero, which does no harm because nothing after
            // the encounter switch reads it.
            int monstercount = 0;
            // Running XP sum. It is filled only near the end, from all twelve slots, and then
            // scaled by 1.1 and by the game mode.
            int totalxp = 0;
            // Reset runs before any myBattle field is written in this method, so the potion count,
            // starting MP, song and reward set below are not undone by it.
            myBattle.Reset();
            // Holds one drawn group size; only encounter 1001, formation 2, uses it.
            int i = 0;
            int n = 0;

            // All twelve slots go through Reset, not just the five a formation can fill, so
            // whatever an earlier battle left in a slot is cleared before the name checks in the
            // layout, HP, difficulty and reward loops.
            for (n = 0; n < 12; n++)
                myMonster[n].Reset();

            //Do not escape from boss battles
            if (mySys.battle != 0)
                myBattle.escapeable = false;

            // Snapshot of the heal potion count taken before the fight begins, kept on the battle
            // record next to the starting MP.
            myBattle.starthealpotions = myQuest.healthpotion;

            //Start MP = Current MP
            mySys.newSong = mySys.battlesong;
            // newSong only requests the battle track; currentsong is not written anywhere in this
            // method, so myBattle.song takes the track that was current before that request.
            myBattle.song = mySys.currentsong;
            // Fresh counters for this battle: a limit of 10, a remaining size of 10 and the
            // current monster at slot 0. The testing override below sets the same three values
            // again, so a test battle starts from them too.
            mySys.monsterlimit = 10;
            mySys.remainingMonsterSize = 10;
            mySys.currentMonster = 0;
            // Records each party member's MP at battle start. Party entry 49 marks an empty seat
            // here, so that seat gets 0 rather than being used as an index into myChar. Example:
            // party {0, 3, 49, 49} gives startingMP {MP of character 0, MP of character 3, 0, 0}.
            for (n = 0; n < 4; n++)
            {
                if (myQuest.party[n] != 49)
                    myBattle.startingMP[n] = myChar[myQuest.party[n]].MP;
                else
                    myBattle.startingMP[n] = 0;
            }

            // Each case is one encounter number. Random cases roll a formation with rand.Next(0,
            // k), where k matches the number of formation labels 0 to k-1. Checked case by case,
            // every formation below fills at most slots 0 to 4. An encounter number with no case
            // falls to default and creates no monsters.
            switch (mySys.battle)
            {
                // A single fixed monster in slot 0; no random roll.
                case 0: //Dahak (Scripted, Test Battle)
                    myMonster[0].CreateMonster(500);
                    break;
                case 3: //Late Start 2G1
                    // Two formations, each a single group of one kind.
                    switch (rand.Next(0, 2))
                    {
                        case 0:
                            // The loop bound calls rand.Next again on every pass, so the group
                            // size is not a single draw: the loop keeps going while each fresh
                            // draw is larger than n. Here rand.Next(1, 3) gives 1 or 2, so pass 0
                            // always runs and pass 1 runs only when its new draw is 2. Result: one
                            // monster half the time, two the other half.
                            for (n = 0; n < rand.Next(1, 3); n++)
                                myMonster[n].CreateMonster(28);
                            break;
                        case 1:
                            // Same redraw rule with rand.Next(2, 4): passes 0 and 1 always run
                            // because every draw is at least 2, and pass 2 runs only if its draw
                            // is 3, giving two or three monsters with even odds.
                            for (n = 0; n < rand.Next(2, 4); n++)
                                myMonster[n].CreateMonster(29);
                            break;
                    }
                    break;
                case 4: //Bronson Canyon
                    // Four formations picked by rand.Next(0, 4).
                    switch (rand.Next(0, 4))
                    {
                        case 0:
                            // rand.Next(2, 5) draws 2, 3 or 4 afresh on each pass. Two monsters
                            // always appear; the third needs a draw of 3 or 4 (two chances in
                            // three), and the fourth then needs a draw of 4 (one in three). That
                            // gives two, three or four monsters with odds 3/9, 4/9 and 2/9.
                            for (n = 0; n < rand.Next(2, 5); n++)
                                myMonster[n].CreateMonster(29);
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(1, 4); n++)
                                myMonster[n].CreateMonster(26);
                            break;
                        case 2:
                            // Two-group formation. The first loop indexes by n but also advances
                            // monstercount, so afterwards monstercount equals the number placed.
                            // The second loop writes at monstercount, placing its monsters right
                            // after. Example: two of the first kind fill slots 0 and 1, one of the
                            // second kind then lands in slot 2, and monstercount ends at 3.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(28);
                                monstercount++;
                            }
                            // Indexing by monstercount here, not n, is what keeps this group from
                            // writing over the first group from slot 0.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(26);
                                monstercount++;
                            }
                            break;
                        case 3:
                            for (n = 0; n < rand.Next(1, 3); n++)
                                myMonster[n].CreateMonster(31);
                            break;
                    }
                    break;
                case 5: //Faust's Tower 1F
                    // Five formations picked by rand.Next(0, 5).
                    switch (rand.Next(0, 5))
                    {
                        case 0:
                            // rand.Next(2, 6) redrawn each pass yields two to five monsters; five
                            // is the most this loop can place, which fills slots 0 to 4 exactly.
                            for (n = 0; n < rand.Next(2, 6); n++)
                                myMonster[n].CreateMonster(29);
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(2, 5); n++)
                                myMonster[n].CreateMonster(26);
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(28);
                                monstercount++;
                            }
                            // The second group's bound rand.Next(2, 4) gives two or three, so with
                            // one or two in the first group the total runs from three to five.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[monstercount].CreateMonster(26);
                                monstercount++;
                            }
                            break;
                        case 3:
                            for (n = 0; n < rand.Next(2, 4); n++)
                                myMonster[n].CreateMonster(31);
                            break;
                        case 4:
                            // One to three of the first kind, then one or two of the second at the
                            // following slots; at most 3 + 2 = 5, ending at slot 4.
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(26);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(31);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                case 7: //Faust's Tower 3F
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Fixed lead monster in slot 0; advancing monstercount by hand makes
                            // the following groups start at slot 1.
                            myMonster[0].CreateMonster(46);
                            monstercount++;
                            // Two groups of one or two each follow the lead, so this formation
                            // holds three to five monsters, ending at slot 4 at most.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(50);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(32);
                                monstercount++;
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(46);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(52);
                                monstercount++;
                            }
                            break;
                        case 2:
                            // rand.Next(3, 8) draws 3 to 7, so up to seven passes can run, but the
                            // monstercount < 5 guard turns every pass after the fifth placement
                            // into a no-op. The formation holds three to five monsters.
                            for (n = 0; n < rand.Next(3, 8); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(50);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 9: //Faust's Tower 3F (Alt)
                    switch (rand.Next(0, 3))
                    {
                        // Three formations for this encounter, each ending with a group capped by
                        // the monstercount < 5 guard.
                        case 0:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(46);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(50);
                                monstercount++;
                            }
                            // Two fixed passes guarded by monstercount < 5 top the formation up.
                            // The earlier groups place three to five monsters (two or three, then
                            // one or two), so this step adds two, one or none and the total is
                            // always five.
                            for (n = 0; n < 2; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(32);
                                    monstercount++;
                                }                            
                            }
                            break;
                        case 1:
                            // Two to four of the first kind, then two or three guarded passes of
                            // the second. Totals are four (2 + 2) or five; a first group of four
                            // leaves room for one more.
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                myMonster[n].CreateMonster(46);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(52);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            // Two or three of the first kind, then two or three more of the second
                            // with the guard stopping at five; totals are four or five.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(32);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(52);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 10: //Faust's Tower 4F
                    switch (rand.Next(0, 4))
                    {
                        case 0:
                            // rand.Next(2, 6) on each pass gives two to five of the first kind;
                            // the guarded second loop then adds up to three while slots remain, so
                            // a full first group of five leaves room for none.
                            for (n = 0; n < rand.Next(2, 6); n++)
                            {
                                myMonster[n].CreateMonster(48);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(52);
                                    monstercount++;
                                }
                            }
                            break;
                        case 1:
                            // Fixed formation: exactly five of one kind in slots 0 to 4.
                            for (n = 0; n < 5; n++)
                                myMonster[n].CreateMonster(50);
                            break;
                        case 2:
                            // rand.Next(3, 5) redrawn per pass: three always, a fourth only when
                            // its draw is 4, so three or four monsters with even odds.
                            for (n = 0; n < rand.Next(3, 5); n++)
                                myMonster[n].CreateMonster(52);
                            break;
                        case 3:
                            // One or two of the first kind, then three or four guarded passes of
                            // the second: totals are four (1 + 3) or five.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(48);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(3, 5); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(32);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 13: //Cythera (Swamp)
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Same capped swarm as before: three to seven passes, at most five
                            // placed.
                            for (n = 0; n < rand.Next(3, 8); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(3);
                                    monstercount++;
                                }
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(3, 8); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(30);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            // Two or three of the first kind, then two or three guarded ones: four
                            // or five in total.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(56);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(30);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 14: //Hidden Sewer
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Two to four of one kind, then one monster of another kind at slot
                            // monstercount, directly after them. That single placement is the last
                            // in this formation, so monstercount is not advanced after it.
                            // Example: three in slots 0 to 2 put the single in slot 3.
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                myMonster[n].CreateMonster(56);
                                monstercount++;
                            }
                            myMonster[monstercount].CreateMonster(55);
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                myMonster[n].CreateMonster(3);
                                monstercount++;
                            }
                            // Two guarded passes add up to two of the second kind: two placed
                            // first leaves room for both, three leaves room for both, four leaves
                            // room for one.
                            for (n = 0; n < 2; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(58);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            // One to three of the first kind, then exactly one each of two more
                            // kinds in the next two slots. monstercount is advanced between the
                            // two singles so the second does not land on the first. Totals are
                            // three to five.
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(56);
                                monstercount++;
                            }
                            myMonster[monstercount].CreateMonster(55);
                            monstercount++;
                            myMonster[monstercount].CreateMonster(58);
                            break;
                    }
                    break;
                case 15: //Hidden Sewer (2)
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Fixed formation: three of one kind in slots 0 to 2, then two of
                            // another at slots 3 and 4 through monstercount.
                            for (n = 0; n < 3; n++)
                            {
                                myMonster[n].CreateMonster(58);
                                monstercount++;
                            }
                            for (n = 0; n < 2; n++)
                            {
                                myMonster[monstercount].CreateMonster(3);
                                monstercount++;
                            }
                            break;
                        case 1:
                            // One to three of the first kind, then two to four guarded passes of
                            // the second; the total is three to five, since the guard stops
                            // placement at five.
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(30);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(55);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            // Three groups: one to three, one to three guarded, then three guarded
                            // passes. The first two groups place at least two, and three more
                            // passes can always bring that up to the cap, so this formation always
                            // ends with five monsters.
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(55);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(58);
                                    monstercount++;
                                }
                            }
                            for (n = 0; n < 3; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(3);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 17: //Alymont
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Single group with rand.Next(3, 6): three always, a fourth if its
                            // draw is 4 or 5, and a fifth if its later draw is 5, giving three to
                            // five.
                            for (n = 0; n < rand.Next(3, 6); n++)
                            {
                                myMonster[n].CreateMonster(2);
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                // One or two of each of two kinds, unguarded: at most 2 + 2 = 4
                                // monsters.
                                myMonster[n].CreateMonster(2);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(1);
                                monstercount++;
                            }
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(1);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(8);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                case 18: //Baldarov
                    switch (rand.Next(0, 3))
                    {                        
                        case 0:
                            // One to three of the first kind, then one to three guarded passes of
                            // the second, capped at five.
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(13);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(17);
                                    monstercount++;
                                }
                            }
                            break;
                        case 1:
                            // rand.Next(2, 6) redrawn each pass gives two to five of one kind; as
                            // the only group it needs no monstercount.
                            for (n = 0; n < rand.Next(2, 6); n++)
                            {
                                myMonster[n].CreateMonster(17);
                            }
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                myMonster[n].CreateMonster(19);
                            }
                            break;
                    }
                    break;
                case 19: //Thorn Forest
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Two or three of the first kind, then one to three guarded passes of
                            // the second: totals from three to five.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(27);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(21);
                                    monstercount++;
                                }
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(3, 6); n++)
                            {
                                myMonster[n].CreateMonster(23);
                            }
                            break;
                        case 2:
                            // Three groups, the last two guarded: the first gives one to three,
                            // and the later groups place what their redrawn bounds allow until
                            // five slots are in use.
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(27);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(23);
                                    monstercount++;
                                }
                            }
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(21);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 24: //Sewer of Encrenia
                    switch (rand.Next(0, 2))
                    {
                        case 0:
                            // Single-kind swarm: three to seven passes, capped at five placements
                            // by the guard.
                            for (n = 0; n < rand.Next(3, 8); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(74);
                                    monstercount++;
                                }
                            }
                            break;
                        case 1:
                            // Two or three, then one or two unguarded: the most is 3 + 2 = 5, so
                            // the second loop stays within slot 4 without a guard.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(74);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(75);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                case 25: //Narshe Catacombs
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // One or two of the first kind, then two to four guarded passes of the
                            // second: totals from three to five.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(74);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(75);
                                    monstercount++;
                                }
                            }
                            break;
                        case 1:
                            // Two or three, then one or two unguarded, again at most 3 + 2 = 5.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(76);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(75);
                                monstercount++;
                            }
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(74);
                                monstercount++;
                            }
                            // One or two, then a fixed two, then two guarded passes. Three or four
                            // are placed before the guarded pair, so the total always reaches
                            // five: 3 + 2 or 4 + 1.
                            for (n = 0; n < 2; n++)
                            {
                                myMonster[monstercount].CreateMonster(76);
                                monstercount++;
                            }
                            for (n = 0; n < 2; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(75);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 26: //Alt Narshe Catacombs
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Lead in slot 0 set by hand, one or two of a second kind, then
                            // exactly two of a third, unguarded; the largest case is 1 + 2 + 2 =
                            // 5, ending at slot 4.
                            myMonster[0].CreateMonster(74);
                            monstercount++;
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(75);
                                monstercount++;
                            }
                            for (n = 0; n < 2; n++)
                            {
                                myMonster[monstercount].CreateMonster(72);
                                monstercount++;
                            }
                            break;
                        case 1:
                            // Single group of two or three of one kind.
                            for (n = 0; n < rand.Next(2, 4); n++)
                                myMonster[n].CreateMonster(72);
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(76);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[monstercount].CreateMonster(75);
                                monstercount++;
                            }
                            // One optional last monster: the first two groups place three to five,
                            // and this one is added only when a slot below 5 is still free, so the
                            // total is four or five.
                            if (monstercount < 5)
                                myMonster[monstercount].CreateMonster(72);
                            break;
                    }
                    break;
                case 27: //Alt Narshe Catacombs BTM
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Two or three of the first kind, then two or three guarded passes of
                            // the second: four or five in total.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(75);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(72);
                                    monstercount++;
                                }
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(3, 6); n++)
                                myMonster[n].CreateMonster(72);
                            break;
                        case 2:
                            // Fixed: two of one kind in slots 0 and 1, then three of another in
                            // slots 2 to 4.
                            for (n = 0; n < 2; n++)
                            {
                                myMonster[n].CreateMonster(76);
                                monstercount++;
                            }
                            for (n = 0; n < 3; n++)
                            {
                                myMonster[monstercount].CreateMonster(72);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                case 32: //Earthern Shrine / Lobos Cave
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // rand.Next(3, 8) allows up to seven passes, but this single group
                            // never advances monstercount, so the n < 5 check is what stops
                            // placement past slot 4. The result is three to five monsters.
                            for (n = 0; n < rand.Next(3, 8); n++)
                            {
                                if(n < 5)
                                    myMonster[n].CreateMonster(51);
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                myMonster[n].CreateMonster(51);
                                monstercount++;
                            }
                            // Two guarded passes: two, three or four placed first leave room for
                            // two, two or one more.
                            for (n = 0; n < 2; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(97);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(51);
                                monstercount++;
                            }
                            // One to three of the first kind, then two or three guarded passes of
                            // the second, capped at five.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(57);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 34: //Lobos Cave BTM
                    switch (rand.Next(0, 4))
                    {
                        case 0:
                            // Fixed formation: five of one kind in slots 0 to 4.
                            for (n = 0; n < 5; n++)
                                myMonster[n].CreateMonster(51);
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(57);
                                monstercount++;
                            }
                            // One to three of the first kind, then up to two more guarded: 1 + 2 =
                            // 3, 2 + 2 = 4, 3 + 2 = 5.
                            for (n = 0; n < 2; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(38);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(57);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(64);
                                    monstercount++;
                                }
                            }
                            break;
                        case 3:
                            // Three groups of one or two each. The first two together place two to
                            // four without a guard, and only the third can reach past five, so
                            // only it carries the monstercount < 5 guard.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(38);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(64);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(97);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 36: //Doma
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Same n < 5 cap on a single group of three to seven passes.
                            for (n = 0; n < rand.Next(3, 8); n++)
                            {
                                if (n < 5)
                                    myMonster[n].CreateMonster(57);
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(38);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(64);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(51);
                                monstercount++;
                            }
                            // After one or two of the first kind, three or four guarded passes
                            // fill up to five: one first plus three gives four, and every other
                            // combination reaches five.
                            for (n = 0; n < rand.Next(3, 5); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(97);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 37: //South Figaro Caves
                    switch (rand.Next(0, 2))
                    {
                        case 0:
                            // Capped single group, then a two-kind formation with the second group
                            // guarded.
                            for (n = 0; n < rand.Next(3, 8); n++)
                            {
                                if (n < 5)
                                    myMonster[n].CreateMonster(47);
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(47);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(53);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 38: //South Figaro Caves
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Single group of three to five, as rand.Next(3, 6) is redrawn on each
                            // pass.
                            for (n = 0; n < rand.Next(3, 6); n++)
                            {
                                myMonster[n].CreateMonster(53);
                            }
                            break;
                        case 1:
                            // Fixed lead in slot 0 with monstercount advanced by hand, then two or
                            // three of a second kind and up to two guarded of a third.
                            myMonster[0].CreateMonster(47);
                            monstercount++;
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[monstercount].CreateMonster(53);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(59);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            // Two or three of the first kind, then two or three guarded passes:
                            // four or five in total.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(47);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(59);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 39: //Test Battle 1*
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Encounters 39 and 40 follow the same patterns as the others: an
                            // unguarded first group of two or three, then a guarded second group
                            // capped at five.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(47);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(49);
                                    monstercount++;
                                }
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(53);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(79);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            // rand.Next(3, 5) redrawn per pass: three or four of one kind.
                            for (n = 0; n < rand.Next(3, 5); n++)
                            {
                                myMonster[n].CreateMonster(59);
                            }
                            break;
                    }
                    break;
                case 40: //Test Battle 2*
                    switch (rand.Next(0, 4))
                    {
                        case 0:
                            for (n = 0; n < rand.Next(3, 8); n++)
                            {
                                if (n < 5)
                                    myMonster[n].CreateMonster(79);
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(49);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(79);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            // rand.Next(4, 6): four always, a fifth if the fifth pass draws 5, so
                            // four or five monsters.
                            for (n = 0; n < rand.Next(4, 6); n++)
                            {
                                myMonster[n].CreateMonster(59);
                            }
                            break;
                        case 3:
                            // A lone monster in slot 0 for this formation.
                            myMonster[0].CreateMonster(45);
                            break;
                    }
                    break;
                case 43: //Guardian Wolf
                    switch (rand.Next(0, 4))
                    {
                        case 0:
                            // Fixed formation: five of one kind.
                            for (n = 0; n < 5; n++)
                                myMonster[n].CreateMonster(91);
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(91);
                                monstercount++;
                            }
                            // Four guarded passes after one or two of the first kind always fill
                            // to exactly five: one plus four, or two plus three with the fourth
                            // pass blocked.
                            for (n = 0; n < 4; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(89);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(90);
                                monstercount++;
                            }
                            // Three guarded passes after two or three of the first kind: two plus
                            // three, or three plus two; five either way.
                            for (n = 0; n < 3; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(92);
                                    monstercount++;
                                }
                            }
                            break;
                        case 3:
                            // Fixed: two of one kind in slots 0 and 1, then three of another at
                            // slots 2 to 4 through monstercount.
                            for (n = 0; n < 2; n++)
                            {
                                myMonster[n].CreateMonster(89);
                                monstercount++;
                            }
                            for (n = 0; n < 3; n++)
                            {
                                myMonster[monstercount].CreateMonster(87);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                case 46: //Guardian Wolf (Cave)
                    switch (rand.Next(0, 4))
                    {
                        case 0:
                            // Fixed formation of five monsters, one per slot 0 to 4.
                            myMonster[0].CreateMonster(91);
                            myMonster[1].CreateMonster(90);
                            myMonster[2].CreateMonster(89);
                            myMonster[3].CreateMonster(87);
                            myMonster[4].CreateMonster(88);
                            break;
                        case 1:
                            for (n = 0; n < 2; n++)
                            {
                                myMonster[n].CreateMonster(87);
                                monstercount++;
                            }
                            for (n = 0; n < 3; n++)
                            {
                                myMonster[monstercount].CreateMonster(88);
                                monstercount++;
                            }
                            break;
                        case 2:
                            // Lead at slot 0, one or two of the next kind, then the guarded loop
                            // fills the rest, so the total is always five: 1 + 1 + 3 or 1 + 2 + 2.
                            myMonster[0].CreateMonster(89);
                            monstercount++;
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(92);
                                monstercount++;
                            }
                            for (n = 0; n < 3; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(87);
                                    monstercount++;
                                }
                            }
                            break;
                        case 3:
                            // As the only group, indexing by monstercount from zero places the
                            // same slots as indexing by n would: four monsters in slots 0 to 3.
                            for (n = 0; n < 4; n++)
                            {
                                myMonster[monstercount].CreateMonster(88);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                case 51: //Ancient Castle
                    switch (rand.Next(0, 5))
                    {
                        case 0:
                            // Fixed formation: five of one kind.
                            for (n = 0; n < 5; n++)
                                myMonster[n].CreateMonster(70);
                            break;
                        case 1:
                            for (n = 0; n < 2; n++)
                            {
                                // Fixed: two of one kind in slots 0 and 1, then three of another
                                // at slots 2 to 4.
                                myMonster[n].CreateMonster(77);
                                monstercount++;
                            }
                            for (n = 0; n < 3; n++)
                            {
                                myMonster[monstercount].CreateMonster(73);
                                monstercount++;
                            }
                            break;
                        case 2:
                            // Two or three of the first kind, then three guarded passes: two plus
                            // three or three plus two, five either way.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(73);
                                monstercount++;
                            }
                            for (n = 0; n < 3; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(67);
                                    monstercount++;
                                }
                            }
                            break;
                        case 3:
                            // Fixed lineup of five in slots 0 to 4.
                            myMonster[0].CreateMonster(70);
                            myMonster[1].CreateMonster(77);
                            myMonster[2].CreateMonster(77);
                            myMonster[3].CreateMonster(67);
                            myMonster[4].CreateMonster(67);
                            break;
                        case 4:
                            // Two fixed placements in slots 0 and 1, with monstercount advanced
                            // twice by hand to match, then one or two more from slot 2, for three
                            // or four in total.
                            myMonster[0].CreateMonster(73);
                            myMonster[1].CreateMonster(73);
                            monstercount++;
                            monstercount++;
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(66);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                //Boss Stage
                case 1001: //Airship 2*
                    // The 1000-range cases build formations the same way; in this method their
                    // only other difference from the 2000 range is the escape flag set near the
                    // end, which allows escape below 2000.
                    switch (rand.Next(0, 3))
                    {                        
                        case 0:
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                // rand.Next(1, 4) per pass: one always, a second if its draw is 2
                                // or 3 (two in three), a third then if its draw is 3 (one in
                                // three).
                                myMonster[n].CreateMonster(5);
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(7);
                                monstercount++;
                            }
                            // Single trailing monster at the next free slot, after one or two of
                            // the first kind.
                            myMonster[monstercount].CreateMonster(9);
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(5);
                                monstercount++;
                            }
                            // Unlike the other loops, this group size is drawn once into i, so the
                            // bound does not change between passes and the loop runs exactly i
                            // times, 1 or 2. Slots are addressed as monstercount + n, and
                            // monstercount is advanced by i afterwards. Example: two of the first
                            // kind (monstercount 2) and i = 2 fill slots 2 and 3, monstercount
                            // becomes 4, and the last monster goes in slot 4.
                            i = rand.Next(1, 3);
                            for (n = 0; n < i; n++)
                            {
                                myMonster[monstercount + n].CreateMonster(7);
                            }
                            monstercount = monstercount + i;
                            myMonster[monstercount].CreateMonster(9);
                            break;
                    }
                    break;
                case 1002: //Baroque Works 1*
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Single group of two to four, as rand.Next(2, 5) is redrawn each
                            // pass.
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                myMonster[n].CreateMonster(12);
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(12);
                                monstercount++;
                            }
                            // Up to two of the first kind plus up to three of the second,
                            // unguarded, gives at most five, ending at slot 4.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[monstercount].CreateMonster(14);
                                monstercount++;
                            }
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(11);
                            }
                            break;
                    }
                    break;
                case 1003: //Baroque Works 1 Down*
                    switch (rand.Next(0, 2))
                    {
                        case 0:
                            // Two formations, each a single group of one kind.
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                myMonster[n].CreateMonster(16);
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(18);
                            }
                            break;
                    }
                    break;
                case 1004: //Baroque Works 2*
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(24);
                            }
                            break;
                        case 1:
                            // Fixed formation: one monster in slot 0 and two of another kind in
                            // slots 1 and 2.
                            myMonster[0].CreateMonster(22);
                            myMonster[1].CreateMonster(20);
                            myMonster[2].CreateMonster(20);
                            break;
                        case 2:
                            // One or two, one or two, then one trailing monster at the next free
                            // slot: three to five in all.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(22);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(24);
                                monstercount++;
                            }
                            myMonster[monstercount].CreateMonster(20);
                            break;
                    }
                    break;
                case 1005: //Sky's Gate 3F*
                    switch (rand.Next(0, 5))
                    {
                        case 0:
                            // Single group of two to four.
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                myMonster[n].CreateMonster(6);
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(34);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(36);
                                monstercount++;
                            }
                            break;
                        case 2:
                            // At most 2 + 3 = 5 across these two loops, so they need no guard.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(6);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[monstercount].CreateMonster(37);
                                monstercount++;
                            }
                            break;
                        case 3:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(34);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[monstercount].CreateMonster(36);
                                monstercount++;
                            }
                            break;
                        case 4:
                            // The first two groups place two to four without a guard; only the
                            // third group can run past five, so only it carries the monstercount <
                            // 5 guard.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(6);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(37);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                if(monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(36);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                case 1006: //Sky's Gate Top*
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // rand.Next(1, 3) per pass: one or two monsters.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(39);
                            }
                            break;
                        case 1:
                            // Two to four of the first kind, then one of another at the next free
                            // slot, for three to five.
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                myMonster[n].CreateMonster(15);
                                monstercount++;
                            }
                            myMonster[monstercount].CreateMonster(40);
                            break;
                        case 2:
                            // Fixed lead in slot 0 with monstercount advanced by hand, then two or
                            // three of another kind: three or four in total.
                            myMonster[0].CreateMonster(15);
                            monstercount++;
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[monstercount].CreateMonster(40);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                case 1007: //Wiggles*
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Single group of three to five.
                            for (n = 0; n < rand.Next(3, 6); n++)
                            {
                                myMonster[n].CreateMonster(44);
                            }
                            break;
                        case 1:
                            // One to three of the first kind, then one trailing monster: two to
                            // four.
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(42);
                                monstercount++;
                            }
                            myMonster[monstercount].CreateMonster(43);
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(43);
                            }
                            break;
                    }
                    break;
                case 1008: //Kraken*
                    switch (rand.Next(0, 4))
                    {
                        case 0:
                            // One to three of the first kind, then a guarded second group of two
                            // to four passes, capped at five.
                            for (n = 0; n < rand.Next(1, 4); n++)
                            {
                                myMonster[n].CreateMonster(10);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 5); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(35);
                                    monstercount++;
                                }
                            }
                            break;
                        case 1:
                            // rand.Next(3, 7) allows three to six passes; the guard keeps
                            // placements at five at most.
                            for (n = 0; n < rand.Next(3, 7); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(63);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            // Two or three of the first kind, then two or three guarded: four or
                            // five.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(35);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(63);
                                    monstercount++;
                                }
                            }
                            break;
                        case 3:
                            // Fixed lead in slot 0, then two or three more from slot 1: three or
                            // four in total.
                            myMonster[0].CreateMonster(61);
                            monstercount++;
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[monstercount].CreateMonster(63);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                case 1009: //Sky's Edge 1*
                    switch (rand.Next(0, 4))
                    {
                        case 0:
                            // n < 5 cap on a single group of three to seven passes, as in the
                            // other swarms.
                            for (n = 0; n < rand.Next(3, 8); n++)
                            {
                                if (n < 5)
                                    myMonster[n].CreateMonster(41);
                            }
                            break;
                        case 1:
                            // rand.Next(4, 8) per pass: four always, then the fifth pass places
                            // only if it draws 5 or more; any later passes fail the n < 5 check.
                            // Four or five monsters.
                            for (n = 0; n < rand.Next(4, 8); n++)
                            {
                                if (n < 5)
                                    myMonster[n].CreateMonster(63);
                            }
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(41);
                                monstercount++;
                            }
                            // This loop starts at monstercount and runs to slot 4 with a fixed
                            // bound, so it fills every slot left: two of the first kind get three
                            // of the second, three get two. The formation always has five.
                            for (n = monstercount; n < 5; n++)
                            {
                                    myMonster[n].CreateMonster(63);
                            }
                            break;
                        case 3:
                            // A lone monster in slot 0.
                            myMonster[0].CreateMonster(65);
                            break;
                    }
                    break;
                case 1010: //Sky's Edge 3*
                    switch (rand.Next(0, 4))
                    {
                        case 0:
                            // Two formations of two or three of a single kind.
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(69);
                            }
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(61);
                            }
                            break;
                        case 2:
                            // One or two of the first kind, then two or three of the second: at
                            // most 2 + 3 = 5.
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(69);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[monstercount].CreateMonster(61);
                                monstercount++;
                            }
                            break;
                        case 3:
                            // Fixed two, then one or two more from slot 2, for three or four.
                            for (n = 0; n < 2; n++)
                            {
                                myMonster[n].CreateMonster(71);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(61);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                case 1012: //Sky's Edge 4*
                    switch (rand.Next(0, 4))
                    {
                        case 0:
                            // Fixed formation: five of one kind.
                            for (n = 0; n < 5; n++)
                                myMonster[n].CreateMonster(82);
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(83);
                                monstercount++;
                            }
                            // Three guarded passes after two or three of the first kind fill to
                            // exactly five.
                            for (n = 0; n < 3; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(84);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            // Exactly three in slots 0 to 2; as the only group it needs no
                            // monstercount.
                            for (n = 0; n < 3; n++)
                            {
                                myMonster[n].CreateMonster(85);
                            }
                            break;
                        case 3:
                            // Three fixed, then one or two more from slot 3: four or five.
                            for (n = 0; n < 3; n++)
                            {
                                myMonster[n].CreateMonster(82);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[monstercount].CreateMonster(85);
                                monstercount++;
                            }
                            break;
                    }
                    break;
                case 1013: //Sky's Edge 5*, Echo Sigil
                    switch (rand.Next(0, 3))
                    {
                        case 0:
                            // Two fixed, then two or three more unguarded, reaching at most slot
                            // 4.
                            for (n = 0; n < 2; n++)
                            {
                                myMonster[n].CreateMonster(68);
                                monstercount++;
                            }
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[monstercount].CreateMonster(62);
                                monstercount++;
                            }  
                            break;
                        case 1:
                            for (n = 0; n < rand.Next(2, 4); n++)
                            {
                                myMonster[n].CreateMonster(68);
                                monstercount++;
                            }
                            // Three guarded passes after two or three of the first kind fill to
                            // exactly five.
                            for (n = 0; n < 3; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(86);
                                    monstercount++;
                                }
                            }
                            break;
                        case 2:
                            for (n = 0; n < rand.Next(1, 3); n++)
                            {
                                myMonster[n].CreateMonster(86);
                                monstercount++;
                            }
                            // Four guarded passes after one or two of the first kind fill to
                            // exactly five.
                            for (n = 0; n < 4; n++)
                            {
                                if (monstercount < 5)
                                {
                                    myMonster[monstercount].CreateMonster(62);
                                    monstercount++;
                                }
                            }
                            break;
                    }
                    break;
                // The 2000-range encounters are fixed lineups with no random roll. Near the end,
                // numbers from 2000 up are made not escapeable, and under game mode 2 their XP
                // reward is set to zero.
                case 2001: //Nautilus (1 Star)
                    myMonster[0].CreateMonster(0);
                    myMonster[1].CreateMonster(0);
                    break;
                case 2002: //Shoe Fox (2 Star)
                    myMonster[0].CreateMonster(4);
                    break;
                case 2003: //Third Corsair (3 Star)
                    myMonster[0].CreateMonster(33);
                    break;
                case 2004: //Trash of the County (4 Star)
                    // Fixed lineup of five of one kind in slots 0 to 4.
                    for (n = 0; n < 5; n++)
                        myMonster[n].CreateMonster(19);
                    break;
                case 2005: //Pirate Bob (5 Star)
                    // Fixed lineup of three, with one kind in slots 0 and 2 around another in slot
                    // 1.
                    myMonster[0].CreateMonster(52);
                    myMonster[1].CreateMonster(54);
                    myMonster[2].CreateMonster(52);
                    break;
                case 2006: //Gold Leopard (6)
                    // Fixed lineup of three of one kind.
                    for (n = 0; n < 3; n++)
                        myMonster[n].CreateMonster(25);
                    break;
                case 2007: //Master Roc (7)
                    myMonster[0].CreateMonster(60);
                    break;
                case 2008: //Pain Doctor (9 Star)
                    // Fixed lineup of three, with one kind in slots 0 and 2 around another in slot
                    // 1.
                    myMonster[0].CreateMonster(72);
                    myMonster[1].CreateMonster(78);
                    myMonster[2].CreateMonster(72);
                    break;
                case 2009: //Cheap Hero (10 Star)
                    myMonster[0].CreateMonster(80);
                    myMonster[1].CreateMonster(81);
                    break;
                case 2010: //Four Seed House (12 Star)
                    // Fixed lineup of four different monsters in slots 0 to 3.
                    myMonster[0].CreateMonster(94);
                    myMonster[1].CreateMonster(93);
                    myMonster[2].CreateMonster(96);
                    myMonster[3].CreateMonster(95);
                    break;
                case 2011: //Dragon
                    myMonster[0].CreateMonster(3000);
                    break;
                case 2012: //Ghost
                    myMonster[0].CreateMonster(104);
                    break;
                // Any other encounter number creates no monsters, so unless the testing override
                // runs, the layout, grouping and scaling passes find no occupied slots, and the
                // reward sums take only what the twelve reset slots hold.
                default:
                    break;
            }

            // Chooses the battle backdrop from the current map, not from the encounter number.
            // Several maps share one backdrop index; maps with no case load no backdrop in this
            // method.
            switch (myQuest.map)
            {
                case 10:
                    LoadBattleBG(5); //Dark Doom
                    break;
                case 11:
                    LoadBattleBG(5); //Dark Doom
                    break;
                case 12:
                    LoadBattleBG(5); //Dark Doom
                    break;
                case 14:
                    LoadBattleBG(6); //Hidden Sewer (1)
                    break;
                case 15:
                    LoadBattleBG(1); //Dark Island
                    break;
                case 16:
                    LoadBattleBG(1); //Dark Island
                    break;
                case 17:
                    LoadBattleBG(1); //Dark Island
                    break;
                case 18:
                    LoadBattleBG(7); //Stone Face (1)
                    break;
                case 19:
                    LoadBattleBG(7); //Stone Face (2)
                    break;
                case 20:
                    LoadBattleBG(6); //Hidden Sewer (2)
                    break;
                case 21:
                    LoadBattleBG(7); //Stone Face (3)
                    break;
                case 22:
                    LoadBattleBG(7); //Stone Face (4)
                    break;
                case 23:
                    LoadBattleBG(6); //Hidden Sewer (3)
                    break;
                case 24:
                    LoadBattleBG(7); //Stone Face (5)
                    break;
                case 25:
                    LoadBattleBG(7); //Stone Face (6)
                    break;
                case 26:
                    LoadBattleBG(6); //Hidden Sewer (4)
                    break;
                default:
                    break;
            }

            //Testing Overrides
            if (mySys.testingmonster != 9999)
            {
                // A testingmonster other than 9999 discards the formation rolled above: the
                // counters and all twelve slots are reset to the same starting values used
                // earlier, the battle's enemy count is zeroed, and AddMonster adds that one
                // monster. This runs before layout, scaling and rewards, so those passes treat the
                // test monster like any other.
                mySys.currentMonster = 0;
                mySys.monsterlimit = 10;
                mySys.remainingMonsterSize = 10;
                myBattle.enemycount = 0;
                for (n = 0; n < 12; n++)
                    myMonster[n].Reset();

                AddMonster(mySys.testingmonster);
            }

            // First layout pass: each occupied slot adds a width by its size, with sizes 0 to 3
            // giving 100, 200, 400 and 800, doubling at each step. A size outside 0 to 3 adds no
            // width.
            int totalSize = 0;
            for (n = 0; n < 12; n++)
            {
                if (myMonster[n].name != "")
                {
                    switch (myMonster[n].size)
                    {
                        case 0:
                            totalSize += 100;
                            break;
                        case 1:
                            totalSize += 200;
                            break;
                        case 2:
                            totalSize += 400;
                            break;
                        case 3:
                            totalSize += 800;
                            break;
                    }
                }
            }

            // Turns the total width into the left edge that centres the row in a 1024-unit span
            // starting at 128, using integer division. Example: three size-0 monsters and one
            // size-1 total 500, so the start is 128 + (1024 - 500) / 2 = 390. A total over 1024
            // moves the start below 128; 1200 gives 40.
            totalSize = 128 + ((1024 - totalSize) / 2);

            // Second pass walks the slots in the same order, giving each occupied one the current
            // edge as its coordinate and then advancing by its width. Continuing the example with
            // the size-1 monster last: coordinates 390, 490, 590 and 690, and the row ends at 890,
            // as far from 1152 as 390 is from 128.
            for (n = 0; n < 12; n++)
            {
                if (myMonster[n].name != "")
                {
                    // The width table here must match the first pass, or the row no longer ends
                    // where the centring assumed.
                    myMonster[n].coordinate = totalSize;
                    switch (myMonster[n].size)
                    {
                        case 0:
                            totalSize += 100;
                            break;
                        case 1:
                            totalSize += 200;
                            break;
                        case 2:
                            totalSize += 400;
                            break;
                        case 3:
                            totalSize += 800;
                            break;
                    }
                }
            }

            // Called only after every slot is filled, including a test monster, and after each
            // occupied slot has its coordinate.
            DetermineMonsterGroups();

            //Adjust Based on Party Size
            int partysize = 0;
            for (n = 0; n < 4; n++)
            {
                if (myChar[myQuest.party[n]].name != "")
                    partysize++;
            }
                // For each occupied slot MaxHP is rebuilt from HP times partymod, which is 1.0
                // here, so MaxHP becomes equal to HP; GainHP is then called with 999999. The
                // difficulty passes below scale from that MaxHP.
                double partymod = 1.0;
                for (n = 0; n < 12; n++)
                {
                    if (myMonster[n].name != "")
                    {
                        myMonster[n].MaxHP = (int)(myMonster[n].HP * partymod);
                        myMonster[n].GainHP(999999);
                    }
                }

            //Adjust Based on Difficulty
            if (mySys.difficulty == 2) //Final Fantasy Mode
            {
                // Difficulty 2 multiplies Str, Mag, Agi and MaxHP by 1.25 and truncates through
                // the int cast: 30 becomes 37, 50 becomes 62. HP is then refreshed with
                // GainHP(999999) rather than assigned.
                for (n = 0; n < 12; n++)
                {
                    if (myMonster[n].name != "")
                    {
                        myMonster[n].Str = (int)(myMonster[n].Str * 1.25);
                        myMonster[n].Mag = (int)(myMonster[n].Mag * 1.25);
                        myMonster[n].Agi = (int)(myMonster[n].Agi * 1.25);
                        myMonster[n].MaxHP = (int)(myMonster[n].MaxHP * 1.25);
                        myMonster[n].GainHP(999999);
                    }
                }
            }

            if (mySys.difficulty == 3) //Easy Mode
            {
                // Difficulty 3 scales the same four stats by 0.75 with truncation (30 becomes 22,
                // 10 becomes 7) and sets HP straight to the new MaxHP.
                for (n = 0; n < 12; n++)
                {
                    if (myMonster[n].name != "")
                    {
                        myMonster[n].Str = (int)(myMonster[n].Str * 0.75);
                        myMonster[n].Mag = (int)(myMonster[n].Mag * 0.75);
                        myMonster[n].Agi = (int)(myMonster[n].Agi * 0.75);
                        myMonster[n].MaxHP = (int)(myMonster[n].MaxHP * 0.75);
                        myMonster[n].HP = myMonster[n].MaxHP;
                    }
                }
            }

            if (mySys.difficulty == 4) //Hell Mode
            {
                // Difficulty 4 scales by 1.5 with truncation: 30 becomes 45, 25 becomes 37. At
                // most one of the three difficulty blocks runs, since each tests a different value
                // of mySys.difficulty; any other difficulty leaves the stats unchanged here.
                for (n = 0; n < 12; n++)
                {
                    if (myMonster[n].name != "")
                    {
                        myMonster[n].Str = (int)(myMonster[n].Str * 1.5);
                        myMonster[n].Mag = (int)(myMonster[n].Mag * 1.5);
                        myMonster[n].Agi = (int)(myMonster[n].Agi * 1.5);
                        myMonster[n].MaxHP = (int)(myMonster[n].MaxHP * 1.5);
                        myMonster[n].HP = myMonster[n].MaxHP;
                    }
                }
            }

            //Determine XP/Gold from Monsters
            int goldsum = 0;
            // The sums cover all twelve slots, not only occupied ones, and come after the stat
            // scaling, which does not change xp or gold.
            for (n = 0; n < 12; n++)
            {
                totalxp += myMonster[n].xp;
                goldsum += myMonster[n].gold;
            }
            
            // XP gets a 10% bonus with truncation before the game-mode step: 90 becomes 99, 95
            // becomes 104. Gold is not scaled anywhere in this method.
            totalxp = (int)(totalxp * 1.1);
            // Game mode 3 multiplies the bonused XP by four, so 99 becomes 396. Game mode 4
            // instead calls TestLVs with 40 for all seven arguments and leaves XP as it is; other
            // modes change nothing here.
            switch (mySys.gamemode)
            {
                case 3: //XP +
                    totalxp = totalxp * 4;
                    break;
                case 4: //Super Power
                    TestLVs(40, 40, 40, 40, 40, 40, 40);
                    break;
            }

            // Hands the final XP and gold to the battle record; the escape flag and the mode-2 XP
            // rule are applied after this call.
            myBattle.SetReward(totalxp, goldsum);

            // The escape flag is decided from the encounter number alone: below 2000 allows
            // escape, 2000 and above does not. This is the last assignment to escapeable in this
            // method.
            if (mySys.battle < 2000)
            {
                myBattle.escapeable = true;
            }
            else
            {
                myBattle.escapeable = false;
            }

            // Placed after SetReward so this zero is the last write to myBattle.xp in this method;
            // gold keeps the value SetReward was given.
            if (mySys.battle >= 2000 && mySys.gamemode == 2) //Disable Mist Mason Rewards
                myBattle.xp = 0;
        }
    }
}
