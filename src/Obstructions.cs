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
    }
}
