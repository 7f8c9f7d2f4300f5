/*
 * Holds game-wide helpers of Game1 for character abilities, level-up choices, tileset loading, a
 * tile-animation toggle, starting a map-switch effect and shadowed text, all reading or writing
 * the shared mySys, myDungeon, myMenu and myChar state. SetLVUpOptions picks a pair of ids from
 * the character index and level and hands them to the current menu's UpDownInt, calling HasAbility
 * where an offer depends on what was taken before. LoadNewMap reads mySys.notloadedmap to choose
 * one of two content managers, empties it, loads the tileset texture named by the tilemap entry of
 * mySys.newmap into that manager's field, and then clears mySys.forceloadmap. DrawText needs an
 * open spriteBatch and draws a black copy of the string under the coloured one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BoDVIIPC
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Reports whether id which sits in any of the character's SpellEffect, TechEffect or
        /// UniteEffect arrays. It always reads indexes 0 to 49 of all three, so each array must
        /// hold at least 50 entries and theChar must be a valid index into myChar. For example,
        /// which = 2101 found at TechEffect[3] returns true, and an id in none of them returns
        /// false.
        /// </summary>
        public bool HasAbility(int theChar, int which)
        {
            // Once any slot matches, fin stays true for the rest of the scan, so the order of the
            // three arrays and the position of the match make no difference.
            bool fin = false;

            for (int i = 0; i < 50; i++)
            {
                if (myChar[theChar].SpellEffect[i] == which) fin = true;
                if (myChar[theChar].TechEffect[i] == which)  fin = true;
                if (myChar[theChar].UniteEffect[i] == which) fin = true;
            }

            return fin;
        }





        /// <summary>
        /// Starts visual effect 1 from a count of 0 and blocks movement; nothing here sets canMove
        /// back, so movement stays off until other code turns it on again.
        /// </summary>
        public void AnimateSwitchMap()
        {
            mySys.VisualEffect = 1;
            mySys.VisualEffectCount = 0;
            mySys.canMove = false;
        }


        /// <summary>
        /// Switches the animation flags of a fixed set of tiles in map 26 of myDungeon.animated.
        /// The on branch and the off branch write the same list of indexes, so turning it off
        /// returns every entry the on branch set to 0.
        /// </summary>
        public void ConveyerBeltAnimation(bool isOn)
        {
            if (isOn)
            {
                // Entries 49 and 99 are the only ones given 2; every other listed entry gets 1.
                myDungeon.animated[26][49] = 2;
                myDungeon.animated[26][99] = 2;

                myDungeon.animated[26][69] = 1;
                myDungeon.animated[26][79] = 1;
                myDungeon.animated[26][1558] = 1;
                myDungeon.animated[26][1578] = 1;
                myDungeon.animated[26][1598] = 1;
                myDungeon.animated[26][1606] = 1;

                myDungeon.animated[26][59] = 1;
                myDungeon.animated[26][1548] = 1;
                myDungeon.animated[26][1556] = 1;
                myDungeon.animated[26][1558] = 1;
                myDungeon.animated[26][1568] = 1;
            }
            else
            {
                // Same indexes as the on branch, each reset to 0; keep both lists in step when a
                // tile is added or removed.
                myDungeon.animated[26][49] = 0;
                myDungeon.animated[26][99] = 0;

                myDungeon.animated[26][69] = 0;
                myDungeon.animated[26][79] = 0;
                myDungeon.animated[26][1558] = 0;
                myDungeon.animated[26][1578] = 0;
                myDungeon.animated[26][1598] = 0;
                myDungeon.animated[26][1606] = 0;

                myDungeon.animated[26][59] = 0;
                myDungeon.animated[26][1548] = 0;
                myDungeon.animated[26][1556] = 0;
                myDungeon.animated[26][1558] = 0;
                myDungeon.animated[26][1568] = 0;
            }
                

        }



        /// <summary>
        /// Loads the two choices offered at a level-up into the current menu via UpDownInt. theChar
        /// 0 to 3 each has its own table, starting at level 5, 3, 8 and 21 and ending at level 30.
        /// A level with no case, or a theChar outside 0 to 3, leaves the menu as it was unless the
        /// level is above 30.
        /// </summary>
        public void SetLVUpOptions(int theChar, int theLV)
        {
            switch (theChar)
            {
                case 0:
                    switch (theLV)
                    {
                        case 5:  myMenu[mySys.currentmenu].UpDownInt(2101, 2102); break;
                        case 6:  myMenu[mySys.currentmenu].UpDownInt(6001, 6002); break;
                        case 7:  myMenu[mySys.currentmenu].UpDownInt(6003, 6004); break;
                        case 8:  myMenu[mySys.currentmenu].UpDownInt(2103, 2104); break;
                        case 9:  myMenu[mySys.currentmenu].UpDownInt(1103, 1104); break;
                        case 10: myMenu[mySys.currentmenu].UpDownInt(6005, 6006); break;
                        case 11: myMenu[mySys.currentmenu].UpDownInt(6007, 6008); break;
                        case 12: myMenu[mySys.currentmenu].UpDownInt(2105, 5101); break;
                        case 13: myMenu[mySys.currentmenu].UpDownInt(2106, 5102); break;
                        case 14: myMenu[mySys.currentmenu].UpDownInt(6009, 6010); break;
                        // The offer here depends on the pair taken at level 5: with 2101 learned
                        // the menu gets 2107 and 2108, otherwise 2109 and 2110.
                        case 15:
                            if (HasAbility(theChar, 2101)) myMenu[mySys.currentmenu].UpDownInt(2107, 2108);
                            else myMenu[mySys.currentmenu].UpDownInt(2109, 2110);
                            break;
                        case 16: myMenu[mySys.currentmenu].UpDownInt(6011, 6012); break;
                        case 17: myMenu[mySys.currentmenu].UpDownInt(6013, 6014); break;
                        case 18: myMenu[mySys.currentmenu].UpDownInt(1105, 1106); break;
                        case 19: myMenu[mySys.currentmenu].UpDownInt(6015, 6016); break;
                        case 20: myMenu[mySys.currentmenu].UpDownInt(1107, 1108); break;
                        // Each slot is decided on its own. The first slot is 2111 if 2105 (offered
                        // at level 12) was learned, else 5103. The second slot is 2112 if 2106
                        // (offered at level 13) was learned, else 5104. The four tests exclude
                        // each other, so exactly one UpDownInt runs; for example, having 2105 but
                        // not 2106 gives 2111 and 5104.
                        case 21:
                            if (HasAbility(theChar, 2105) && HasAbility(theChar, 2106)) myMenu[mySys.currentmenu].UpDownInt(2111, 2112);
                            if (HasAbility(theChar, 2105) && HasAbility(theChar, 2106) == false) myMenu[mySys.currentmenu].UpDownInt(2111, 5104);
                            if (HasAbility(theChar, 2105) == false && HasAbility(theChar, 2106)) myMenu[mySys.currentmenu].UpDownInt(5103, 2112);
                            if (HasAbility(theChar, 2105) == false && HasAbility(theChar, 2106) == false) myMenu[mySys.currentmenu].UpDownInt(5103, 5104);
                            break;
                        case 22: myMenu[mySys.currentmenu].UpDownInt(6017, 6018); break;
                        case 23: myMenu[mySys.currentmenu].UpDownInt(6501, 6019); break;
                        case 24: myMenu[mySys.currentmenu].UpDownInt(6020, 6021); break;
                        case 25: myMenu[mySys.currentmenu].UpDownInt(1109, 1110); break;
                        case 26: myMenu[mySys.currentmenu].UpDownInt(6022, 6023); break;
                        // The first slot is 2113 when 2103 (offered at level 8) is known, else
                        // 2114. The second slot is 1111 when 1105 (offered at level 18) is known,
                        // else 1112. Only one of the four lines matches.
                        case 27:
                            if (HasAbility(theChar, 2103) && HasAbility(theChar, 1105)) myMenu[mySys.currentmenu].UpDownInt(2113, 1111);
                            if (HasAbility(theChar, 2103) && HasAbility(theChar, 1105) == false) myMenu[mySys.currentmenu].UpDownInt(2113, 1112);
                            if (HasAbility(theChar, 2103) == false && HasAbility(theChar, 1105)) myMenu[mySys.currentmenu].UpDownInt(2114, 1111);
                            if (HasAbility(theChar, 2103) == false && HasAbility(theChar, 1105) == false) myMenu[mySys.currentmenu].UpDownInt(2114, 1112);
                            break;
                        case 28: myMenu[mySys.currentmenu].UpDownInt(6024, 6025); break;
                        case 29: myMenu[mySys.currentmenu].UpDownInt(2115, 2116); break;
                        case 30: myMenu[mySys.currentmenu].UpDownInt(1113, 2117); break;
                    }
                    break;

                // Levels 12, 23 and 30 of this character all offer the same pair, 6501 and 5202.
                case 1:
                    switch (theLV)
                    {
                        case 3: myMenu[mySys.currentmenu].UpDownInt(6026, 6027); break;
                        case 4: myMenu[mySys.currentmenu].UpDownInt(1201, 1202); break;
                        case 5: myMenu[mySys.currentmenu].UpDownInt(6028, 6029); break;
                        case 6: myMenu[mySys.currentmenu].UpDownInt(2203, 5201); break;
                        case 7: myMenu[mySys.currentmenu].UpDownInt(6030, 6031); break;
                        case 8: myMenu[mySys.currentmenu].UpDownInt(2204, 2205); break;
                        case 9: myMenu[mySys.currentmenu].UpDownInt(6032, 1203); break;
                        case 10: myMenu[mySys.currentmenu].UpDownInt(6033, 6034); break;
                        case 11: myMenu[mySys.currentmenu].UpDownInt(1204, 1205); break;
                        case 12: myMenu[mySys.currentmenu].UpDownInt(6501, 5202); break;
                        case 13: myMenu[mySys.currentmenu].UpDownInt(6035, 6036); break;
                        case 14: myMenu[mySys.currentmenu].UpDownInt(2206, 2207); break;
                        case 15: myMenu[mySys.currentmenu].UpDownInt(6037, 6038); break;
                        case 16: myMenu[mySys.currentmenu].UpDownInt(1206, 1207); break;
                        case 17: myMenu[mySys.currentmenu].UpDownInt(6039, 6040); break;
                        case 18: myMenu[mySys.currentmenu].UpDownInt(6041, 6042); break;
                        case 19: myMenu[mySys.currentmenu].UpDownInt(6043, 6044); break;
                        case 20: myMenu[mySys.currentmenu].UpDownInt(2208, 5203); break;
                        case 21: myMenu[mySys.currentmenu].UpDownInt(6045, 6046); break;
                        // Depends on the level 11 pair: knowing 1204 gives 1208 and 1209,
                        // otherwise 1210 and 1211.
                        case 22:
                            if (HasAbility(theChar, 1204)) myMenu[mySys.currentmenu].UpDownInt(1208, 1209);
                            else myMenu[mySys.currentmenu].UpDownInt(1210, 1211);
                            break;
                        case 23: myMenu[mySys.currentmenu].UpDownInt(6501, 5202); break;
                        case 24: myMenu[mySys.currentmenu].UpDownInt(6047, 6048); break;
                        case 25: myMenu[mySys.currentmenu].UpDownInt(6049, 6050); break;
                        case 26: myMenu[mySys.currentmenu].UpDownInt(6051, 6052); break;
                        case 27: myMenu[mySys.currentmenu].UpDownInt(6053, 6054); break;
                        case 28: myMenu[mySys.currentmenu].UpDownInt(2117, 2202); break;
                        case 29: myMenu[mySys.currentmenu].UpDownInt(6055, 6056); break;
                        case 30: myMenu[mySys.currentmenu].UpDownInt(6501, 5202); break;
                    }
                    break;

                case 2:
                    switch (theLV)
                    {
                        case 8:  myMenu[mySys.currentmenu].UpDownInt(2302, 2303); break;
                        case 9:  myMenu[mySys.currentmenu].UpDownInt(6057, 6058); break;
                        case 10: myMenu[mySys.currentmenu].UpDownInt(2304, 2305); break;
                        case 11: myMenu[mySys.currentmenu].UpDownInt(6059, 6060); break;
                        case 12: myMenu[mySys.currentmenu].UpDownInt(1302, 1303); break;
                        case 13: myMenu[mySys.currentmenu].UpDownInt(6061, 6062); break;
                        case 14: myMenu[mySys.currentmenu].UpDownInt(6063, 6064); break;
                        case 15: myMenu[mySys.currentmenu].UpDownInt(6065, 6066); break;
                        case 16: myMenu[mySys.currentmenu].UpDownInt(1304, 1305); break;
                        case 17: myMenu[mySys.currentmenu].UpDownInt(6067, 6068); break;
                        case 18: myMenu[mySys.currentmenu].UpDownInt(1306, 1307); break;
                        case 19: myMenu[mySys.currentmenu].UpDownInt(6069, 6070); break;
                        case 20: myMenu[mySys.currentmenu].UpDownInt(1308, 5301); break;
                        // Depends on the level 8 pair: knowing 2302 gives 2306 and 2307, otherwise
                        // 2308 and 2309.
                        case 21:
                            if (HasAbility(theChar, 2302)) myMenu[mySys.currentmenu].UpDownInt(2306, 2307);
                            else myMenu[mySys.currentmenu].UpDownInt(2308, 2309);
                            break;
                        case 22: myMenu[mySys.currentmenu].UpDownInt(6071, 6072); break;
                        case 23: myMenu[mySys.currentmenu].UpDownInt(6501, 5302); break;
                        case 24: myMenu[mySys.currentmenu].UpDownInt(2310, 2311); break;
                        case 25: myMenu[mySys.currentmenu].UpDownInt(2312, 2313); break;
                        case 26: myMenu[mySys.currentmenu].UpDownInt(6073, 6074); break;
                        // Depends on the level 10 pair: knowing 2304 gives 2314 and 2315,
                        // otherwise 2316 and 2317.
                        case 27:
                            if (HasAbility(theChar, 2304)) myMenu[mySys.currentmenu].UpDownInt(2314, 2315);
                            else myMenu[mySys.currentmenu].UpDownInt(2316, 2317);
                            break;
                        case 28: myMenu[mySys.currentmenu].UpDownInt(6075, 6076); break;
                        case 29: myMenu[mySys.currentmenu].UpDownInt(2318, 1309); break;
                        case 30: myMenu[mySys.currentmenu].UpDownInt(6077, 6078); break;
                    }
                    break;

                // This character has no level-up choices below level 21.
                case 3:
                    switch (theLV)
                    {
                        case 21: myMenu[mySys.currentmenu].UpDownInt(6090, 6079); break;
                        case 22: myMenu[mySys.currentmenu].UpDownInt(1402, 1404); break;
                        case 23: myMenu[mySys.currentmenu].UpDownInt(6080, 6081); break;
                        case 24: myMenu[mySys.currentmenu].UpDownInt(6082, 6083); break;
                        case 25: myMenu[mySys.currentmenu].UpDownInt(6091, 6084); break;
                        case 26: myMenu[mySys.currentmenu].UpDownInt(2403, 6085); break;
                        case 27: myMenu[mySys.currentmenu].UpDownInt(2404, 6086); break;
                        case 28: myMenu[mySys.currentmenu].UpDownInt(6501, 6087); break;
                        case 29: myMenu[mySys.currentmenu].UpDownInt(6088, 6089); break;
                        case 30: myMenu[mySys.currentmenu].UpDownInt(1403, 6092); break;
                    }
                    break;
            }





            // Runs after the switch for any theChar, even one with no table. Every table stops at
            // level 30, so above 30 this is the only UpDownInt call, and both slots hold 6024.
            if (theLV > 30)
                myMenu[mySys.currentmenu].UpDownInt(6024, 6024);
        }



        public void LoadBattleBG(int whichBackground)
        {
        }


        #region core
        /// <summary>
        /// Loads the tileset texture for map mySys.newmap into one of two manager and field pairs:
        /// loadMapsA with SpCurrentMapA, or loadMapsB with SpCurrentMapB. The choice comes only
        /// from mySys.notloadedmap, which this method reads but never changes. The pair that is not
        /// chosen is left untouched.
        /// </summary>
        public void LoadNewMap()
        {
            // A value of 0 selects the A pair, and any other value selects the B pair.
            if (mySys.notloadedmap == 0)
            {
                // Unload drops everything this manager loaded, which includes the texture
                // currently in SpCurrentMapA. It has to come before Load so the new asset is read
                // fresh rather than returned from the manager's cache.
                loadMapsA.Unload();

                // Only tilemap values 0 to 19 have an asset. Any other value loads nothing, and
                // SpCurrentMapA keeps its old reference, which points to a texture that was just
                // unloaded.
                switch (myDungeon.tilemap[mySys.newmap])
                {
                    case 0:  SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/CaveSet5png"); break; 
                    case 1:  SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/TownSet7"); break; 
                    case 2:  SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/WorldTiles2b"); break; 
                    case 3:  SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/GraveSet_Polished"); break; 
                    case 4:  SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/TownSet7_lower"); break; 
                    case 5:  SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/TownRuins_Lower"); break; 
                    case 6:  SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/TownRuins_Upper"); break; 
                    case 7:  SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/CaveSet2_brown"); break; 
                    case 8:  SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/CastleSet2_Final"); break; 
                    case 9:  SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/Castle_Town_Lower_Final"); break; 
                    case 10: SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/MtMazeSet1");  break; 
                    case 11: SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/City_SewerTiles_Two_2"); break; 
                    case 12: SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/City_SewerTiles_Two_2_alphaORI"); break; 
                    case 13: SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/LabSet12"); break; 
                    case 14: SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/LabTiles"); break; 
                    case 15: SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/TinyPass"); break; 
                    case 16: SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/SecretFinalDungeon"); break; 
                    case 17: SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/TownSetUpper"); break; 
                    case 18: SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/TownSet7_upper"); break; 
                    case 19: SpCurrentMapA = loadMapsA.Load<Texture2D>("TileMap/Castle_Town_Upper_Final");  break; 
                }

                while (SpCurrentMapA == null) { }
            }
            else
            {
                // Same as the A branch: every asset loaded through loadMapsB, including the
                // current SpCurrentMapB, is released before the new load.
                loadMapsB.Unload();

                // This table must match the one in the A branch entry for entry, so that a tilemap
                // value names the same tileset whichever pair is in use.
                switch (myDungeon.tilemap[mySys.newmap])
                {
                    case 0:  SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/CaveSet5png"); break; 
                    case 1:  SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/TownSet7"); break; 
                    case 2:  SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/WorldTiles2b"); break; 
                    case 3:  SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/GraveSet_Polished"); break; 
                    case 4:  SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/TownSet7_lower"); break; 
                    case 5:  SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/TownRuins_Lower"); break; 
                    case 6:  SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/TownRuins_Upper"); break; 
                    case 7:  SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/CaveSet2_brown"); break; 
                    case 8:  SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/CastleSet2_Final"); break; 
                    case 9:  SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/Castle_Town_Lower_Final"); break; 
                    case 10: SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/MtMazeSet1");  break; 
                    case 11: SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/City_SewerTiles_Two_2"); break; 
                    case 12: SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/City_SewerTiles_Two_2_alphaORI"); break; 
                    case 13: SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/LabSet12"); break; 
                    case 14: SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/LabTiles"); break; 
                    case 15: SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/TinyPass"); break; 
                    case 16: SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/SecretFinalDungeon"); break; 
                    case 17: SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/TownSetUpper"); break; 
                    case 18: SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/TownSet7_upper"); break; 
                    case 19: SpCurrentMapB = loadMapsB.Load<Texture2D>("TileMap/Castle_Town_Upper_Final"); break; 
                }

                while (SpCurrentMapB == null) { }
            }

            // Cleared on both paths once the texture load has been attempted.
            mySys.forceloadmap = false;
        }

        #endregion




        /// <summary>
        /// Draws thestring with a black drop shadow: first the black copy offset down and to the
        /// right, then the coloured text at thevector. With the batch drawing in call order, the
        /// colour pass lands on top. The offset is 3 pixels, or 4 when mySys.widescreen is set; for
        /// example, text at (100, 50) gets its shadow at (103, 53), or at (104, 54) in widescreen.
        /// spriteBatch must already be between Begin and End.
        /// </summary>
        public void DrawText(SpriteFont thefont, string thestring, Vector2 thevector, Color thecolor)
        {
            if (mySys.widescreen == false)
            {
                spriteBatch.DrawString(thefont, thestring, new Vector2(thevector.X + 3, thevector.Y + 3), Color.Black);
                spriteBatch.DrawString(thefont, thestring, thevector, thecolor);
            }
            else
            {
                spriteBatch.DrawString(thefont, thestring, new Vector2(thevector.X + 4, thevector.Y + 4), Color.Black);
                spriteBatch.DrawString(thefont, thestring, thevector, thecolor);
            }
        }




    }
}
