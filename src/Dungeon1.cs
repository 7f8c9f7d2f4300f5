/*
 * Adds two integer fields, mapWidth and mapHeight, to the partial Dungeon1 class, with no logic.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace BoDVIIPC
{
    partial class Dungeon1
    {
        /// <summary>
        /// Both fields default to zero until assigned.
        /// </summary>
        int mapWidth;
        int mapHeight;
    }

}
