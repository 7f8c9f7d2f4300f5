using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace BoDVIIPC
{
    partial class Obstructions
    {
        public int[] tilemap;

        public int[][] obstruction;

        public int[][,] map;

        public int[][] animated;

        public int[] mapwidth;

        public int[] mapheight;

        // The plainest map data that works: each map's size is the smallest that holds
        // every coordinate the code names, its tileset is chosen by the kind of place
        // the map is, every tile is 0 and there is no collision data (obstruction stays null).
        public Obstructions()
        {
            int mapcount = 56;

            tilemap = new int[mapcount];
            mapwidth = new int[mapcount];
            mapheight = new int[mapcount];
            map = new int[mapcount][,];

            for (int m = 0; m < mapcount; m++)
            {
                switch (m)
                {
                    case 0: // Troll Cave -> CaveSet5png
                        mapwidth[m] = 26; mapheight[m] = 49; tilemap[m] = 0;
                        break;
                    case 1: // Palad-Lennus -> TownSet7
                        mapwidth[m] = 46; mapheight[m] = 39; tilemap[m] = 1;
                        break;
                    case 2: // World Map -> WorldTiles2b
                        mapwidth[m] = 153; mapheight[m] = 105; tilemap[m] = 2;
                        break;
                    case 3: // Grave Pass 1 -> GraveSet_Polished
                        mapwidth[m] = 113; mapheight[m] = 59; tilemap[m] = 3;
                        break;
                    case 4: // Grave Pass 2 -> GraveSet_Polished
                        mapwidth[m] = 122; mapheight[m] = 54; tilemap[m] = 3;
                        break;
                    case 5: // Grave Pass 3 -> GraveSet_Polished
                        mapwidth[m] = 115; mapheight[m] = 56; tilemap[m] = 3;
                        break;
                    case 6: // Lufestpolis -> TownSet7_lower
                        mapwidth[m] = 45; mapheight[m] = 47; tilemap[m] = 4;
                        break;
                    case 7: // Small Ruins 1 -> TownRuins_Lower
                        mapwidth[m] = 49; mapheight[m] = 66; tilemap[m] = 5;
                        break;
                    case 8: // Small Ruins 1 - Upstairs -> TownRuins_Upper
                        mapwidth[m] = 8; mapheight[m] = 7; tilemap[m] = 6;
                        break;
                    case 9: // Small Ruins 2 -> TownRuins_Lower
                        mapwidth[m] = 84; mapheight[m] = 50; tilemap[m] = 5;
                        break;
                    case 10: // Small Ruins 3 -> TownRuins_Lower
                        mapwidth[m] = 51; mapheight[m] = 64; tilemap[m] = 5;
                        break;
                    case 11: // Small Ruins 3 - Upstairs -> TownRuins_Upper
                        mapwidth[m] = 46; mapheight[m] = 53; tilemap[m] = 6;
                        break;
                    case 12: // Small Ruins 4 -> TownRuins_Lower
                        mapwidth[m] = 17; mapheight[m] = 39; tilemap[m] = 5;
                        break;
                    case 13: // Water Cave 1 -> CaveSet5png
                        mapwidth[m] = 63; mapheight[m] = 81; tilemap[m] = 0;
                        break;
                    case 14: // Water Cave 2 -> CaveSet5png
                        mapwidth[m] = 80; mapheight[m] = 75; tilemap[m] = 0;
                        break;
                    case 15: // Water Cave 3 -> CaveSet5png
                        mapwidth[m] = 59; mapheight[m] = 92; tilemap[m] = 0;
                        break;
                    case 16: // Water Cave 4 -> CaveSet5png
                        mapwidth[m] = 20; mapheight[m] = 39; tilemap[m] = 0;
                        break;
                    case 17: // Bonus Cave 1 -> CaveSet2_brown
                        mapwidth[m] = 31; mapheight[m] = 71; tilemap[m] = 7;
                        break;
                    case 18: // Bonus Cave 2 -> CaveSet2_brown
                        mapwidth[m] = 31; mapheight[m] = 86; tilemap[m] = 7;
                        break;
                    case 19: // Bonus Cave 3-1 -> CaveSet2_brown
                        mapwidth[m] = 37; mapheight[m] = 69; tilemap[m] = 7;
                        break;
                    case 20: // Bonus Cave 3-2 -> CaveSet2_brown
                        mapwidth[m] = 9; mapheight[m] = 25; tilemap[m] = 7;
                        break;
                    case 21: // Motherbound Castle 1 -> Castle_Town_Lower_Final
                        mapwidth[m] = 47; mapheight[m] = 49; tilemap[m] = 9;
                        break;
                    case 22: // Motherbound Castle 2 -> CastleSet2_Final
                        mapwidth[m] = 47; mapheight[m] = 30; tilemap[m] = 8;
                        break;
                    case 23: // Motherbound Castle 3 -> CastleSet2_Final
                        mapwidth[m] = 51; mapheight[m] = 32; tilemap[m] = 8;
                        break;
                    case 24: // Motherbound Castle 4 -> CastleSet2_Final
                        mapwidth[m] = 70; mapheight[m] = 107; tilemap[m] = 8;
                        break;
                    case 25: // Motherbound Castle 5 -> CastleSet2_Final
                        mapwidth[m] = 44; mapheight[m] = 73; tilemap[m] = 8;
                        break;
                    case 26: // Motherbound Castle 6-1 -> CastleSet2_Final
                        mapwidth[m] = 34; mapheight[m] = 62; tilemap[m] = 8;
                        break;
                    case 27: // Motherbound Castle 7 -> CastleSet2_Final
                        mapwidth[m] = 65; mapheight[m] = 140; tilemap[m] = 8;
                        break;
                    case 28: // Motherbound Castle 8 -> CastleSet2_Final
                        mapwidth[m] = 6; mapheight[m] = 6; tilemap[m] = 8;
                        break;
                    case 29: // Motherbound Castle 9 -> CastleSet2_Final
                        mapwidth[m] = 6; mapheight[m] = 6; tilemap[m] = 8;
                        break;
                    case 30: // Motherbound Castle 10 -> CastleSet2_Final
                        mapwidth[m] = 6; mapheight[m] = 6; tilemap[m] = 8;
                        break;
                    case 31: // Motherbound Castle 6-2 -> CastleSet2_Final
                        mapwidth[m] = 101; mapheight[m] = 7; tilemap[m] = 8;
                        break;
                    case 32: // Undeath Mountain 1 -> MtMazeSet1
                        mapwidth[m] = 72; mapheight[m] = 64; tilemap[m] = 10;
                        break;
                    case 33: // Undeath Mountain 2 -> MtMazeSet1
                        mapwidth[m] = 34; mapheight[m] = 36; tilemap[m] = 10;
                        break;
                    case 34: // Undeath Mountain 3 -> MtMazeSet1
                        mapwidth[m] = 75; mapheight[m] = 69; tilemap[m] = 10;
                        break;
                    case 35: // Undeath Mountain 4 -> MtMazeSet1
                        mapwidth[m] = 32; mapheight[m] = 51; tilemap[m] = 10;
                        break;
                    case 36: // Undeath Mountain 5 -> MtMazeSet1
                        mapwidth[m] = 51; mapheight[m] = 82; tilemap[m] = 10;
                        break;
                    case 37: // Big Ruins 1 -> TownRuins_Lower
                        mapwidth[m] = 51; mapheight[m] = 72; tilemap[m] = 5;
                        break;
                    case 38: // Subway -> City_SewerTiles_Two_2
                        mapwidth[m] = 43; mapheight[m] = 65; tilemap[m] = 11;
                        break;
                    case 39: // Big Ruins 2 -> TownRuins_Lower
                        mapwidth[m] = 55; mapheight[m] = 79; tilemap[m] = 5;
                        break;
                    case 40: // Mandatory Sewer Dungeon -> City_SewerTiles_Two_2
                        mapwidth[m] = 87; mapheight[m] = 75; tilemap[m] = 11;
                        break;
                    case 41: // Big Ruins 3 -> TownRuins_Lower
                        mapwidth[m] = 33; mapheight[m] = 45; tilemap[m] = 5;
                        break;
                    case 42: // Crystal Lab -> LabSet12
                        mapwidth[m] = 14; mapheight[m] = 34; tilemap[m] = 13;
                        break;
                    case 43: // Lab 1 -> LabTiles
                        mapwidth[m] = 93; mapheight[m] = 104; tilemap[m] = 14;
                        break;
                    case 44: // Lab 2-1 -> LabTiles
                        mapwidth[m] = 103; mapheight[m] = 100; tilemap[m] = 14;
                        break;
                    case 45: // Lab 2-2 -> LabTiles
                        mapwidth[m] = 12; mapheight[m] = 43; tilemap[m] = 14;
                        break;
                    case 46: // Lab 3 -> LabTiles
                        mapwidth[m] = 187; mapheight[m] = 176; tilemap[m] = 14;
                        break;
                    case 47: // Lab 4 -> LabTiles
                        mapwidth[m] = 161; mapheight[m] = 110; tilemap[m] = 14;
                        break;
                    case 48: // Lab 5 -> LabTiles
                        mapwidth[m] = 14; mapheight[m] = 61; tilemap[m] = 14;
                        break;
                    case 49: // Outside Lab -> LabTiles
                        mapwidth[m] = 38; mapheight[m] = 43; tilemap[m] = 14;
                        break;
                    case 50: // Tiny Pass -> TinyPass
                        mapwidth[m] = 9; mapheight[m] = 5; tilemap[m] = 15;
                        break;
                    case 51: // Super Secret Cave -> SecretFinalDungeon
                        mapwidth[m] = 52; mapheight[m] = 35; tilemap[m] = 16;
                        break;
                    case 52: // Palad-Lennus - Upstairs -> TownSetUpper
                        mapwidth[m] = 38; mapheight[m] = 20; tilemap[m] = 17;
                        break;
                    case 53: // Lufestpolis - Upstairs -> TownSet7_upper
                        mapwidth[m] = 11; mapheight[m] = 29; tilemap[m] = 18;
                        break;
                    case 54: // Motherbound - Upstairs -> Castle_Town_Upper_Final
                        mapwidth[m] = 33; mapheight[m] = 7; tilemap[m] = 19;
                        break;
                    case 55: // Not a real dungeon (placeholder a save load passes through) -> CaveSet5png
                        mapwidth[m] = 6; mapheight[m] = 6; tilemap[m] = 0;
                        break;
                }

                map[m] = new int[mapheight[m], mapwidth[m]];
            }

            // One entry per tile of each of the 20 tilesets: 50 tiles a row x 20 rows
            // (an 800x320 placeholder tileset); 0 means the tile is not animated.
            animated = new int[20][];
            for (int t = 0; t < 20; t++)
            {
                animated[t] = new int[1000];
            }
        }
    }
}
