/*
 * Runs after the party lands on a tile. It plays a stair sound chosen by the tile value and the
 * current map's tile set, then checks position and story triggers that may move the party to
 * another map, show a dialogue or call SaveSpot. Triggers request a move through SetLocation, and
 * the method detects a pending move by comparing myQuest's map and coordinates with mySys.newmap,
 * newx and newy. A pending move starts visual effect 1 and locks movement. Otherwise the step
 * counts down mySys.stepsToBattle, and at zero it picks an encounter set in mySys.battle and
 * starts visual effect 3.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace BoDVIIPC
{ 
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Functions
        /// <summary>
        /// The trigger switch runs only when forcebattle is false and ascendingstatus is 0. The
        /// encounter countdown runs only when no move is pending and controlmode is not "Talk".
        /// Every trigger is a plain if rather than else if, so several SetLocation, QuickDialogue
        /// or SaveSpot calls can run on one step when their tests overlap.
        /// </summary>
        public void CheckForEvent()
        {
            int eventType = 0;
            // The tile value comes from myLiving[0].coordinates with index 1 first, not from
            // myQuest.cordinates, which every later trigger test reads.
            eventType = myDungeon.map[myQuest.map][myLiving[0].coordinates[1], myLiving[0].coordinates[0]];
            // Stair tile values differ per tile set, so this switch is keyed by myDungeon.tilemap
            // for the current map, not by the map number. A tile set with no case, or a tile value
            // not listed, plays nothing. In every case the up and down lists share no value, so at
            // most one sound plays per step.
            switch (myDungeon.tilemap[myQuest.map])
            {
  				// In tile set 0 the up sound for tile 9 waits until myQuest.story is at least 2.
  				// Tile 66 plays the down sound at any story value.
  				case 0:	if (eventType == 9 && myQuest.story >= 2)
        					SoStairsUp.Play();
       					if (eventType == 66)
        					SoStairsDown.Play();
   					break;				
   				// Tile set 1 has an up sound for tile 91 and no down case.
   				case 1:	if (eventType == 91)
        					SoStairsUp.Play();
					break;		
				case 3:	if (eventType == 50 || eventType == 58)
        					SoStairsUp.Play();
       					if (eventType == 51)
        					SoStairsDown.Play();
   					break;	
				case 4:	if (eventType == 91)
        					SoStairsUp.Play();
       					if (eventType == 92)
        					SoStairsDown.Play();
   					break;
				// Tile sets 5, 6 and 12 use identical up and down lists. Set 11 below matches them
				// and adds tiles 443 and 457 as down stairs.
				case 5:	if (eventType == 196 || eventType == 217 || eventType == 338 || eventType == 424)
        					SoStairsUp.Play();
       					if (eventType == 197 || eventType == 216)
        					SoStairsDown.Play();
   					break;
				case 6:	if (eventType == 196 || eventType == 217 || eventType == 338 || eventType == 424)
        					SoStairsUp.Play();
       					if (eventType == 197 || eventType == 216)
        					SoStairsDown.Play();
   					break;		
				case 11:if (eventType == 196 || eventType == 217 || eventType == 338 || eventType == 424)
        					SoStairsUp.Play();
       					if (eventType == 197 || eventType == 216 || eventType == 443 || eventType == 457)
        					SoStairsDown.Play();
   					break;
				case 12:if (eventType == 196 || eventType == 217 || eventType == 338 || eventType == 424)
        					SoStairsUp.Play();
       					if (eventType == 197 || eventType == 216)
        					SoStairsDown.Play();
   					break;			
				// Tile set 7 reuses tiles 9 and 66 from set 0, adds 30 as an up stair, and has no
				// story condition.
				case 7: if (eventType == 9 || eventType == 30)
        					SoStairsUp.Play();
       					if (eventType == 66)
        					SoStairsDown.Play();
   					break;
				case 8: if (eventType == 441 || eventType == 466 || eventType == 699)
        					SoStairsUp.Play();
       					if (eventType == 462 || eventType == 709)
        					SoStairsDown.Play();
   					break;
				case 9: if (eventType == 91)
        					SoStairsUp.Play();
       					if (eventType == 92 || eventType == 112)
        					SoStairsDown.Play();
   					break;
				// Tile set 10 has the longest lists, five up values and three down values, and it
				// shares 50, 51 and 58 with set 3.
				case 10:if (eventType == 50 || eventType == 55 || eventType == 58 || eventType == 99 || eventType == 169)
        					SoStairsUp.Play();
       					if (eventType == 51 || eventType == 156 || eventType == 226)
        					SoStairsDown.Play();
   					break;
				case 13:if (eventType == 217)
        					SoStairsUp.Play();
       					if (eventType == 216)
        					SoStairsDown.Play();
   					break;
                case 14:if (eventType == 158 || eventType == 163 || eventType == 217)
        					SoStairsUp.Play();
                        if (eventType == 159 || eventType == 216)
                            SoStairsDown.Play();
                    break;
                case 17:if (eventType == 91)
                            SoStairsUp.Play();
                        if (eventType == 112)
                            SoStairsDown.Play();
                    break;
                case 18:if (eventType == 91)
                            SoStairsUp.Play();
                        if (eventType == 92)
                            SoStairsDown.Play();
                    break;
                // Sets 9 and 19 have identical lists. Set 18 drops 112 from the down list, and set
                // 17 drops 92.
                case 19:if (eventType == 91)
                            SoStairsUp.Play();
                        if (eventType == 92 || eventType == 112)
                            SoStairsDown.Play();
                    break;
            }
            // Calls SetLocation with the current map and position before any trigger can run. The
            // argument order is map, cordinates[1], cordinates[0]. The final check pairs the same
            // fields with newx and newy in that order.
            SetLocation(myQuest.map, myQuest.cordinates[1], myQuest.cordinates[0]);
            // While a battle is forced or ascendingstatus is nonzero, no door, dialogue or save
            // spot fires on this step.
            if (mySys.forcebattle == false && mySys.ascendingstatus == 0)
            {
                // Each case holds the triggers of one map number. Positions are (x, y) pairs with
                // x from cordinates[1], matching SetLocation's order. Most doors come in pairs:
                // world map (39, 81) sends to map 0 at (6, 48), and map 0 at (6, 48) sends back to
                // (39, 81).
                switch (myQuest.map)
                {
                    case 0:
                        // Before story 2, map 0's exit at (6, 48) only shows dialogue 252. From
                        // story 2 on, it leads to the world map, which is map 2.
                        if (CheckLocation(6, 48))
                        {
                            if (myQuest.story < 2)
                                QuickDialogue(252);
                            else
                                SetLocation(2, 39, 81);
                        }//Castle Leadworth
                        if (CheckLocation(2, 48)) { }//World Map - Castle Leadworth
                        // Save spots call SaveSpot instead of moving the party. The same pattern
                        // appears on maps 5, 10, 16, 24, 26, 27, 37, 41, 45, 46 and 49.
                        if (CheckLocation(18, 39))
                            SaveSpot();
                        break;
                    // Any tile with x 0 or 45, or y 0 or 38, counts as leaving map 1. Outside
                    // story 3 it returns to world tile (38, 85). During story 3, dialogue 36 plays
                    // instead and the party stays.
                    case 1: if (myQuest.cordinates[1] == 0 || myQuest.cordinates[1] == 45 || myQuest.cordinates[0] == 0 || myQuest.cordinates[0] == 38)//Eagleshrike Mansion
                        {
                            if (myQuest.story != 3)
                                SetLocation(2, 38, 85);
                            else
                                QuickDialogue(36);
                        }
                        // Map 1 also links to map 52 through two doors, answered by map 52's
                        // triggers at (6, 19) and (37, 2).
                        if (CheckLocation(9, 33))//Portmouth
                            SetLocation(52, 6, 19);
                        if (CheckLocation(41, 15))//Beachfront Resort
                            SetLocation(52, 37, 2);
                        break;
                    // These are the world map entrances. Most are single tiles, and some wait on a
                    // story value, showing a dialogue until it is reached.
                    case 2: if (CheckLocation(39, 81))//World Map
                            SetLocation(0, 6, 48);//Castle Leadworth
                        if (CheckLocation(38, 85))//World Map
                            SetLocation(1, 1, 13);//Eagleshrike Mansion
                        if (CheckLocation(83, 84)) //World Map
                        {
                            // Worked gate: at story 3 the tile (83, 84) shows dialogue 251. At
                            // story 4 or later, the same tile moves the party to map 3 at (1, 40).
                            if (myQuest.story >= 4)
                                SetLocation(3, 1, 40); //Eagleshrike Swamp
                            else
                                QuickDialogue(251);
                        }
                        if (CheckLocation(86, 85))//World Map
                            SetLocation(5, 114, 12); //Station (Outlaw See)
                        if (CheckLocation(97, 89))//World Map
                            SetLocation(6, 1, 25); //Cliff Side Forest
                        if (CheckLocation(138, 78))//World Map
                            SetLocation(7, 25, 64); //Bastile of Fort Heinkel
                        if (CheckLocation(124, 47))//World Map
                        {
                            if (myQuest.story >= 8)
                                SetLocation(13, 24, 79); //Runemont Town
                            else
                                QuickDialogue(270);
                        }
                        if (CheckLocation(124, 44))//World Map
                            SetLocation(16, 14, 1); //Quanas Hills
                        if (CheckLocation(24, 66))//World Map
                            SetLocation(17, 30, 69); //Pynn Town
                        if (CheckLocation(120, 104))//World Map
                            SetLocation(18, 30, 84); //Monstalc City
                        if (CheckLocation(152, 52))//World Map
                            SetLocation(19, 30, 67); //Altamura Town
                        // St. Harlow, Hamulon Mayor and Town of Zto each cover a 2 by 2 block of
                        // world tiles. Any of the four tiles leads to the same landing spot.
                        if (CheckLocation(103, 22) || CheckLocation(104, 22) || CheckLocation(103, 23) || CheckLocation(104, 23))//World Map
                            SetLocation(21, 23, 47); //St. Harlow
                        if (CheckLocation(97, 29))//World Map
                        {
                            // Map 32 has two world entrances: (97, 29) needs story 12, and (92,
                            // 34) has no gate. Map 32 returns through y 0 to the first and x 1 to
                            // the second. Maps 34 and 36 also have two entrances each.
                            if (myQuest.story >= 12)
                                SetLocation(32, 67, 1); //Fields of Fahma
                            else
                                QuickDialogue(109);
                        }
                        if (CheckLocation(92, 34))//World Map
                            SetLocation(32, 2, 63); //Victoria Canyon
                        if (CheckLocation(88, 38))//World Map
                            SetLocation(33, 32, 5); //Quitto Cave
                        if (CheckLocation(94, 40))//World Map
                            SetLocation(34, 74, 1); //Anura Plains
                        if (CheckLocation(87, 42))//World Map
                            SetLocation(34, 12, 67); //Shagohod
                        if (CheckLocation(88, 47))//World Map
                            SetLocation(35, 1, 4); //Merc Valley
                        if (CheckLocation(83, 44))//World Map
                            SetLocation(36, 50, 1); //Whitetail Woods
                        if (CheckLocation(83, 49))//World Map
                            SetLocation(36, 22, 80); //Erita White
                        if (CheckLocation(79, 51) || CheckLocation(80, 51) || CheckLocation(79, 52) || CheckLocation(80, 52))//World Map
                            SetLocation(37, 20, 70); //Hamulon Mayor
                        if (CheckLocation(22, 26) || CheckLocation(23, 26) || CheckLocation(22, 27) || CheckLocation(23, 27))//World Map
                            SetLocation(49, 34, 41); //Town of Zto
                        if (CheckLocation(80, 15))//World Map
                            SetLocation(50, 1, 4); //Fort of the Giants
                        if (CheckLocation(87, 14))//World Map
                        {
                            // The entrance at (87, 14) into map 50 waits for story 16, while (80,
                            // 15) into the same map has no gate. Map 50 sends x 0 back to the
                            // first tile and x 8 back to the second.
                            if (myQuest.story >= 16)
                                SetLocation(50, 7, 4); //Dunburg East
                            else
                                QuickDialogue(111);
                        }
                        if (CheckLocation(65, 49))//World Map
                            SetLocation(51, 50, 34); //Barnes
                        break;
                    // A test on a single coordinate, here x 0, fires anywhere along that whole
                    // line. This lets a map edge act as one exit.
                    case 3: if (myQuest.cordinates[1] == 0)
                            SetLocation(2, 83, 84);//World Map
                        if (CheckLocation(16, 4))
                            SetLocation(4, 3, 44);
                        if (CheckLocation(80, 4))
                            SetLocation(4, 119, 53);
                        if (CheckLocation(112, 26))
                            SetLocation(5, 9, 32);
                        break;
                    case 4: if (CheckLocation(3, 44))
                            SetLocation(3, 16, 4);
                        if (CheckLocation(119, 53))
                            SetLocation(3, 80, 4);
                        break;
                    case 5: if (CheckLocation(9, 32))
                            SetLocation(3, 112, 26);
                        if (CheckLocation(114, 12))//World Map
                            SetLocation(2, 86, 85);
                        // Dialogue triggers combine one coordinate with an exact story value, here
                        // x 102 at story 5. They fire on any tile of that line while the story
                        // value holds. The only story change in this method happens on map 21.
                        if (myQuest.cordinates[1] == 102 && myQuest.story == 5)
                            QuickDialogue(41);
                        if (CheckLocation(70, 48))
                            SaveSpot();
                        break;
                    // Map 6 leads back to world tile (97, 89) from x 0, y 0 or y 46.
                    case 6: if (myQuest.cordinates[1] == 0 || myQuest.cordinates[0] == 0 || myQuest.cordinates[0] == 46)//World Map
                            SetLocation(2, 97, 89);
                        if (CheckLocation(6, 4))
                            SetLocation(53, 2, 1);
                        if (CheckLocation(5, 31))
                            SetLocation(53, 1, 28);
                        break;
                    case 7: if (myQuest.cordinates[0] == 65)//World Map
                            SetLocation(2, 138, 78);
                        if (CheckLocation(10, 13))
                            SetLocation(8, 3, 6);
                        if (CheckLocation(14, 7))
                            SetLocation(8, 7, 1);
                        // On map 7, y 65 leads out to the world map, and y 0 leads on to map 9.
                        // Map 9 returns to map 7 through y 49 and continues to map 10 through x
                        // 83.
                        if (myQuest.cordinates[0] == 0)
                            SetLocation(9, 21, 48);
                        break;
                    case 8: if (CheckLocation(3, 6))
                            SetLocation(7, 10, 13);
                        if (CheckLocation(7, 1))
                            SetLocation(7, 14, 7);
                        break;
                    case 9: if (myQuest.cordinates[0] == 49)
                            SetLocation(7, 24, 1);
                        if (myQuest.cordinates[1] == 83)
                            SetLocation(10, 1, 63);
                        break;
                    // Map 10 links to map 11 through five doors, each answered by a trigger in
                    // case 11 that returns to the same map 10 tile. Map 10's y 0 edge leads to map
                    // 12.
                    case 10:if (myQuest.cordinates[1] == 0)
                            SetLocation(9, 82, 19);
                        if (CheckLocation(8, 54))
                            SetLocation(11, 3, 48);
                        if (CheckLocation(17, 47))
                            SetLocation(11, 9, 43);
                        if (CheckLocation(38, 51))
                            SetLocation(11, 40, 44);
                        if (CheckLocation(11, 19))
                            SetLocation(11, 4, 7);
                        if (CheckLocation(19, 15))
                            SetLocation(11, 11, 3);
                        if (myQuest.cordinates[0] == 0)
                            SetLocation(12, 16, 37);
                        if (CheckLocation(5, 59))
                            SaveSpot();

                        break;
                    case 11:
                        if (CheckLocation(3, 48))
                            SetLocation(10, 8, 54);
                        if (CheckLocation(9, 43))
                            SetLocation(10, 17, 47);
                        if (CheckLocation(40, 44))
                            SetLocation(10, 38, 51);
                        if (CheckLocation(4, 7))
                            SetLocation(10, 11, 19);
                        if (CheckLocation(11, 3))
                            SetLocation(10, 19, 15);
                        break;
                    case 12:
                        // Map 12's y 0 edge leads to world tile (138, 78), the same tile map 7
                        // returns to. Dialogue 79 fires on y 16 only at story 7.
                        if (myQuest.cordinates[0] == 38)
                            SetLocation(10, 28, 1);
                        if (myQuest.cordinates[0] == 0)//World Map
                            SetLocation(2, 138, 78);
                        if (myQuest.cordinates[0] == 16 && myQuest.story == 7)
                            QuickDialogue(79);
                        break;
                    // Maps 13 to 16 form a chain between world tiles (124, 47) and (124, 44). Map
                    // 13 leads through y 0 to map 14, map 14 through two doors to map 15, map 15
                    // through y 0 to map 16, and map 16 through y 0 to the world map.
                    case 13:
                        if (myQuest.cordinates[0] == 0)
                            SetLocation(14, 79, 73);
                        if (myQuest.cordinates[0] == 80)
                            SetLocation(2, 124, 47);//World Map
                        break;
                    case 14:if (myQuest.cordinates[0] == 74)
                            SetLocation(13, 19, 1);
                        if (CheckLocation(48, 29))
                            SetLocation(15, 58, 87);
                        if (CheckLocation(42, 49))
                            SetLocation(15, 40, 91);
                        break;
                    case 15:if (CheckLocation(58, 87))
                            SetLocation(14, 48, 29);
                        if (CheckLocation(40, 91))
                            SetLocation(14, 42, 49);
                        if (myQuest.cordinates[0] == 0)
                            SetLocation(16, 14, 37);
                        break;
                    case 16:if (myQuest.cordinates[0] == 38)
                            SetLocation(15, 42, 1);
                        if (myQuest.cordinates[0] == 0)
                            SetLocation(2, 124, 44);
                        if (myQuest.cordinates[0] == 7 && myQuest.story == 8)
                            QuickDialogue(104);
                        if (CheckLocation(19, 25))
                            SaveSpot();
                        break;
                    case 17:if (myQuest.cordinates[0] == 70)
                            SetLocation(2, 24, 66);
                        break;
                    case 18:if (myQuest.cordinates[0] == 85)
                            SetLocation(2, 120, 104);//World Map
                        break;
                    case 19: if (myQuest.cordinates[0] == 68)
                            SetLocation(2, 152, 52);//World Map
                        if (CheckLocation(36, 25))
                            SetLocation(20, 8, 24);
                        break;
                    case 20: if (CheckLocation(8, 24))
                            SetLocation(19, 36, 25);
                        break;
                    // Map 21 is left through x 0, x 46 or y 48, all landing on world tile (103,
                    // 22), one of the four St. Harlow entrance tiles.
                    case 21: if (myQuest.cordinates[1] == 0 || myQuest.cordinates[1] == 46 || myQuest.cordinates[0] == 48)//World Map
                            SetLocation(2, 103, 22);
                        // This is the only story change in this method. Passing the door at (23,
                        // 10) or (24, 10) into map 22 moves story 9 to 10. Any other story value
                        // is left as it is.
                        if (CheckLocation(23, 10) || CheckLocation(24, 10))
                        {
                            SetLocation(22, 26, 28);
                            if (myQuest.story == 9)
                                myQuest.story = 10;
                        }
                        if (CheckLocation(5, 42))
                            SetLocation(54, 2, 5);
                        if (CheckLocation(35, 43))
                            SetLocation(54, 32, 6);
                        break;
                    case 22: if (myQuest.cordinates[0] == 29)
                            SetLocation(21, 23, 11);
                        if (CheckLocation(26, 13))
                            SetLocation(23, 9, 31);
                        break;
                    case 23: if (CheckLocation(9, 31))
                            SetLocation(22, 26, 13);
                        if (CheckLocation(50, 16))
                            SetLocation(30, 2, 5);
                        // On map 23, line y 18 shows dialogue 121 up to story 10 and dialogue 138
                        // at story 11. The two story tests cannot both hold, so at most one of
                        // these dialogues fires.
                        if (myQuest.cordinates[0] == 18 && myQuest.story <= 10)
                            QuickDialogue(121);
                        if (myQuest.cordinates[0] == 18 && myQuest.story == 11)
                            QuickDialogue(138);
                        break;
                    case 24: if (CheckLocation(14, 4))
                            SetLocation(25, 35, 72);
                        if (CheckLocation(12, 103))
                            SaveSpot();
                        break;
                    case 25: if (CheckLocation(35, 72))
                            SetLocation(24, 14, 4);
                        if (CheckLocation(43, 7))
                            SetLocation(26, 33, 61);
                        if (CheckLocation(32, 72))
                        { }
                        break;
                    case 26: if (CheckLocation(3, 31))
                            SaveSpot();
                        if (CheckLocation(33, 61))
                            SetLocation(25, 43, 7);
                        if (CheckLocation(2, 37))
                            SetLocation(31, 3, 6);
                        break;
                    // Maps 27 to 30 form a chain from map 27 through maps 28 and 29 to map 30, and
                    // map 30 leads back to map 23 at (50, 16). Map 31 links maps 26 and 27. Each
                    // link is a pair of triggers, one in each map's case.
                    case 27: if (CheckLocation(5, 4))
                            SetLocation(31, 100, 3);
                        if (CheckLocation(13, 139))
                            SetLocation(28, 5, 2);
                        if (CheckLocation(12, 137))
                            SaveSpot();
                        break;
                    case 28: if (CheckLocation(5, 2))
                            SetLocation(27, 13, 139);
                        if (CheckLocation(2, 5))
                            SetLocation(29, 5, 2);
                        break;
                    case 29:
                        if (CheckLocation(2, 5))
                            SetLocation(30, 5, 2);
                        if (CheckLocation(5, 2))
                            SetLocation(28, 2, 5);
                        break;
                    case 30:
                        if (CheckLocation(5, 2))
                            SetLocation(29, 2, 5);
                        if (CheckLocation(2, 5))
                            SetLocation(23, 50, 16);
                        break;
                    case 31:
                        if (CheckLocation(3, 5))
                            SetLocation(26, 2, 36);
                        if (CheckLocation(100, 3))
                            SetLocation(27, 5, 4);
                        break;
                    case 32:
                        if (myQuest.cordinates[0] == 0)//World Map
                            SetLocation(2, 97, 29);
                        if (myQuest.cordinates[1] == 1)//World Map
                            SetLocation(2, 92, 34);
                        break;
                    case 33:
                        if (myQuest.cordinates[1] == 33)
                            SetLocation(2, 88, 38);//World Map
                        break;
                    case 34:
                        if (myQuest.cordinates[0] == 0)
                            SetLocation(2, 94, 40);//World Map
                        if (myQuest.cordinates[0] == 68)
                            SetLocation(2, 87, 42);//World Map
                        break;
                    case 35:
                        if (myQuest.cordinates[1] == 0)
                            SetLocation(2, 88, 47);
                        break;
                    case 36:
                        if (myQuest.cordinates[0] == 0)
                            SetLocation(2, 83, 44);//World Map
                        if (myQuest.cordinates[0] == 81)
                            SetLocation(2, 83, 49);//World Map
                        if (myQuest.cordinates[0] == 3 && myQuest.story == 12)
                            QuickDialogue(149);
                        break;
                    // Maps 37 to 41 form a chain of paired doors running from Hamulon Mayor, and
                    // map 41 holds a save spot at (28, 44).
                    case 37:
                        if (CheckLocation(27, 10))
                            SetLocation(38, 3, 64);
                        if (myQuest.cordinates[0] == 71)
                            SetLocation(2, 80, 51);//World Map
                        if (CheckLocation(19, 67))
                            SaveSpot();
                        break;
                    case 38: if (CheckLocation(3, 64))
                            SetLocation(37, 27, 10);
                        if (CheckLocation(42, 64))
                            SetLocation(39, 28, 78);
                        break;
                    case 39: if (CheckLocation(28, 78))
                            SetLocation(38, 42, 64);
                        if (CheckLocation(54, 18))
                            SetLocation(40, 86, 74);
                        break;
                    case 40: if (CheckLocation(86, 74))
                            SetLocation(39, 54, 18);
                        if (CheckLocation(20, 3))
                            SetLocation(41, 32, 40);
                        break;
                    case 41: if (CheckLocation(32, 40))
                            SetLocation(40, 20, 3);
                        if (CheckLocation(23, 11))
                        { }
                        if (CheckLocation(28, 44))
                            SaveSpot();
                        break;
                    case 42: if (CheckLocation(11, 33))
                        { }
                        break;
                    // Map 43's y 103 edge leads to map 49 at (34, 11). Maps 43, 44, 45 and 46
                    // chain through paired doors. Map 45 adds dialogue 175 on y 19 at story 18.
                    case 43:if (myQuest.cordinates[0] == 103)
                            SetLocation(49, 34, 11);
                        if (CheckLocation(92, 2))
                            SetLocation(44, 84, 99);
                        break;
                    case 44:if (CheckLocation(84, 99))
                            SetLocation(43, 92, 2);
                        if (CheckLocation(60, 2))
                            SetLocation(45, 9, 42);
                        break;
                    case 45: if (CheckLocation(9, 42))
                            SetLocation(44, 60, 2);
                        if (CheckLocation(10, 2))
                            SetLocation(46, 3, 175);
                        if (myQuest.cordinates[0] == 19 && myQuest.story == 18)
                            QuickDialogue(175);
                        if (CheckLocation(11, 42))
                            SaveSpot();
                        break;
                    // Map 46 has five doors into maps 47 and 48. Each is answered by a trigger in
                    // case 47 or 48 that lands back on the tile it came from.
                    case 46: if (CheckLocation(3, 175))
                            SetLocation(45, 10, 2);
                        if (CheckLocation(162, 128))
                            SetLocation(47, 147, 109);
                        if (CheckLocation(171, 43))
                            SetLocation(47, 160, 2);
                        if (CheckLocation(150, 57))
                            SetLocation(47, 128, 13);
                        if (CheckLocation(51, 2))
                            SetLocation(48, 13, 60);
                        if (CheckLocation(31, 39))
                            SetLocation(47, 3, 11);
                        if (CheckLocation(50, 5))
                            SaveSpot();
                        break;
                    case 47: if (CheckLocation(3, 11))
                            SetLocation(46, 31, 39);
                        if (CheckLocation(128, 13))
                            SetLocation(46, 150, 57);
                        if (CheckLocation(160, 2))
                            SetLocation(46, 171, 43);
                        if (CheckLocation(147, 109))
                            SetLocation(46, 162, 128);
                        break;
                    case 48: if (CheckLocation(13, 60))
                            SetLocation(46, 51, 2);
                        break;
                    case 49: if (myQuest.cordinates[0] == 42)
                            SetLocation(2, 22, 27);//World Map
                        if (CheckLocation(34, 10))
                        { }
                        if (CheckLocation(30, 16))
                            SaveSpot();
                        break;
                    case 50: if (myQuest.cordinates[1] == 0)
                            SetLocation(2, 80, 15);//World Map
                        if (myQuest.cordinates[1] == 8)
                            SetLocation(2, 87, 14);//World Map
                        break;
                    case 51: if (myQuest.cordinates[1] == 51)
                            SetLocation(2, 65, 49);//World Map
                        break;
                    // Maps 52, 53 and 54 pair with maps 1, 6 and 21 respectively, and each sends
                    // the party back to the tile that led in.
                    case 52: if (CheckLocation(6, 19))
                            SetLocation(1, 9, 33);
                        if (CheckLocation(37, 2))
                            SetLocation(1, 41, 15);
                        break;
                    case 53: if (CheckLocation(2, 1))
                            SetLocation(6, 6, 4);
                        if (CheckLocation(1, 28))
                            SetLocation(6, 5, 31);
                        break;
                    case 54: if (CheckLocation(2, 5))
                            SetLocation(21, 5, 42);
                        if (CheckLocation(32, 6))
                            SetLocation(21, 35, 43);
                        break;
                }
            }
            // A difference here means a trigger asked for a move this step. Visual effect 1 starts
            // from frame 0 with movement locked, and the whole encounter countdown is skipped for
            // this step.
            if (myQuest.map != mySys.newmap || myQuest.cordinates[1] != mySys.newx || myQuest.cordinates[0] != mySys.newy)
            {
                mySys.VisualEffect = 1;
                mySys.VisualEffectCount = 0;
                mySys.canMove = false;
            }
            else
            {
                // This branch runs only when no move is pending. stopholding returns to 0 before
                // the encounter check.
                mySys.stopholding = 0;
                // While controlmode is "Talk", the step neither counts down nor starts a battle.
                if (mySys.controlmode != "Talk")
                {
                    // A stepsToBattle value of 999 turns random encounters off unless forcebattle
                    // is set. Nothing counts down while ascendingstatus is nonzero.
                    if ((mySys.stepsToBattle != 999 || mySys.forcebattle == true) && mySys.ascendingstatus == 0)
                    {
                        // A forced battle sets the counter to 1 so the decrement below brings it
                        // to 0, and it clears forcebattle so the battle fires once. On a conveyer
                        // that decrement is skipped, so the counter stays at 1 unless the map is 2
                        // or 94.
                        if (mySys.forcebattle == true)
                        {
                            mySys.stepsToBattle = 1; mySys.forcebattle = false;
                        }
                        //battlecount
                        if (mySys.OnConveyer == false)
                            mySys.stepsToBattle = mySys.stepsToBattle - 1;
                        // Maps 2 and 94 drain the counter faster: one extra step always, plus a
                        // further 1, 2 or 3 depending on the tile under the party.
                        if (myQuest.map == 2 || myQuest.map == 94)
                        {
                            mySys.stepsToBattle--;
                            // The terrain tile is read as [cordinates[0], cordinates[1]]. Worked
                            // count with stepsToBattle 10, off a conveyer: tile 35 gives 10 - 1 -
                            // 1 - 3 = 5, tile 37 gives 10 - 1 - 1 - 2 = 6, and an unlisted tile
                            // gives 8.
                            switch (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]])
                            {
                                case 9: mySys.stepsToBattle--; break;
                                case 30: mySys.stepsToBattle--; break;
                                case 35: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 45: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 46: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 47: mySys.stepsToBattle = mySys.stepsToBattle - 2; break;
                                case 37: mySys.stepsToBattle = mySys.stepsToBattle - 2; break;
                                case 154: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 195: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 206: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 247: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 249: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 257: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 259: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 267: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 269: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 277: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                                case 279: mySys.stepsToBattle = mySys.stepsToBattle - 3; break;
                            }
                        }
                        // Terrain costs can push the counter below zero, for example 2 - 1 - 1 - 3
                        // = -3. Clamping to 0 makes the battle start on this step.
                        if (mySys.stepsToBattle < 0)
                            mySys.stepsToBattle = 0;
                        if (mySys.stepsToBattle == 0)
                        {
                            // The encounter set defaults to the map number. The switch sends
                            // sub-maps to a parent's set: for example, maps 28, 29 and 30 all use
                            // set 27. Map 94 keeps its own number.
                            mySys.battle = myQuest.map;
                            switch (myQuest.map)
                            {
                                case 8: mySys.battle = 7; break;
                                case 11: mySys.battle = 10; break;
                                case 12: mySys.battle = 10; break;
                                case 16: mySys.battle = 15; break;
                                case 20: mySys.battle = 19; break;
                                case 31: mySys.battle = 26; break;
                                case 28: mySys.battle = 27; break;
                                case 29: mySys.battle = 27; break;
                                case 30: mySys.battle = 27; break;
                                case 33: mySys.battle = 32; break;
                                case 35: mySys.battle = 34; break;
                                case 41: mySys.battle = 39; break;
                                case 44: mySys.battle = 43; break;
                                case 47: mySys.battle = 46; break;
                            }
                            // On the world map, the set depends on region and terrain, with x
                            // taken from cordinates[1] and y from cordinates[0]. Each of the five
                            // region tests overwrites mySys.battle, but the regions share no tile,
                            // so their order does not change the result. A tile outside every
                            // region keeps set 2.
                            if (myQuest.map == 2)
                            {
                                // This region covers y above 53 with x up to 76, or x 77 to 83
                                // with y above 58. The base set is 1001. Tile 9 gives 1002, tiles
                                // 37 and 47 give 1003, and the tiles that cost 3 steps above give
                                // 1004. Tiles 8, 33 and 34 keep 1001.
                                if ((myQuest.cordinates[0] > 53 && myQuest.cordinates[1] <= 76) || (myQuest.cordinates[1] >= 77 && myQuest.cordinates[1] < 84 && myQuest.cordinates[0] > 58))
                                {
                                    mySys.battle = 1001;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 8 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 33 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 34)
                                        mySys.battle = 1001;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 9)
                                        mySys.battle = 1002;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 35 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 45 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 46 ||
                                         myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 195 ||
                                          myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 206 ||
                                           myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 247 ||
                                            myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 249 ||
                                             myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 257 ||
                                              myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 259 ||
                                               myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 267 ||
                                                myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 269 ||
                                                 myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 277 ||
                                                  myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 279 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 35 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 154)
                                        mySys.battle = 1004;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 37 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 47)
                                        mySys.battle = 1003;
                                }
                                // This region covers x above 83 with y at least 48, or x at least
                                // 140 with y at least 44. The base set is 1005, tile 9 gives 1006,
                                // and the 3-step tiles give 1007. Tiles 37 and 47 have no separate
                                // set here.
                                if ((myQuest.cordinates[1] > 83 && myQuest.cordinates[0] >= 48) || (myQuest.cordinates[1] >= 140 && myQuest.cordinates[0] >= 44))
                                {
                                    mySys.battle = 1005;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 7 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 32 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 33)
                                        mySys.battle = 1005;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 9)
                                        mySys.battle = 1006;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 35 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 45 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 46 ||
                                         myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 195 ||
                                          myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 206 ||
                                           myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 247 ||
                                            myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 249 ||
                                             myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 257 ||
                                              myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 259 ||
                                               myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 267 ||
                                                myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 269 ||
                                                 myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 277 ||
                                                  myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 279 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 35 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 154)
                                        mySys.battle = 1007;
                                }
                                // This region covers x at least 86 with y up to 32, x 101 to 139
                                // with y up to 47, or x at least 140 with y up to 43. The base set
                                // is 1008, tile 9 gives 1009, and tiles 37 and 47 give 1010.
                                if ((myQuest.cordinates[1] >= 86 && myQuest.cordinates[0] <= 32) || (myQuest.cordinates[1] >= 101 && myQuest.cordinates[0] <= 47 && myQuest.cordinates[1] <= 139) || (myQuest.cordinates[1] >= 140 && myQuest.cordinates[0] <= 43))
                                {
                                    mySys.battle = 1008;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 7 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 32 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 33)
                                        mySys.battle = 1008;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 9)
                                        mySys.battle = 1009;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 37 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 47)
                                        mySys.battle = 1010;
                                }
                                // Two rectangles take set 1008 on any tile: x 82 to 94 with y 35
                                // to 47, and x 77 to 83 with y 48 to 54. Because && binds tighter
                                // than ||, the first rectangle's two ranges are tested together.
                                // Example: (85, 40) matches only this test and ends at 1008.
                                if ((myQuest.cordinates[1] >= 82 && myQuest.cordinates[1] <= 94) && (myQuest.cordinates[0] >= 35 && myQuest.cordinates[0] <= 47) || (myQuest.cordinates[1] >= 77 && myQuest.cordinates[1] <= 83 && myQuest.cordinates[0] >= 48 && myQuest.cordinates[0] <= 54))
                                {
                                    mySys.battle = 1008;
                                }
                                // This region covers x up to 81 with y up to 47, x up to 65 with y
                                // up to 51, or x up to 15 with y up to 20. The base set is 1013,
                                // and tile 30 gives 1012.
                                if (myQuest.cordinates[1] <= 81 && myQuest.cordinates[0] <= 47 || (myQuest.cordinates[1] <= 65 && myQuest.cordinates[0] <= 51 || myQuest.cordinates[1] <= 15 && myQuest.cordinates[0] <= 20))
                                {
                                    mySys.battle = 1013;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 30)
                                        mySys.battle = 1012;
                                    if (myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 37 ||
                                        myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]] == 47)
                                        mySys.battle = 1013;
                                }
                            }
                            // Starting a battle uses visual effect 3 from frame 0, locks movement
                            // and sets controlmode back to "Move". A pending map move uses effect
                            // 1 instead.
                            mySys.VisualEffect = 3;
                            mySys.VisualEffectCount = 0;
                            mySys.canMove = false;
                            mySys.controlmode = "Move";
                        }
                    }
                }
            }
        }
        #endregion
    }
}
