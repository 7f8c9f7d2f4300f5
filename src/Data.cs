using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

namespace BoDVIIPC
{
    public class Data
    {
        public int map;
        public int healthpotion;
        public int gold;
        public int story;
        public int[] cordinates = new int[2];
        public int[] chest = new int[200];
        public int[] reputation = new int[200];
        public int[] equipment = new int[40];

        public string[] name = new string[4];
        public int[] LV = new int[4];
        public int[] XP = new int[4];
        public int[] NextLevel = new int[4];
        public int[] Str = new int[4];
        public int[] Mag = new int[4];
        public int[] Agi = new int[4];
        public int[] Vit = new int[4];
        public int[] Will = new int[4];
        public int[] HP = new int[4];
        public int[] MaxHP = new int[4];
        public int[] MP = new int[4];
        public int[] MaxMP = new int[4];
        public int[] Hits = new int[4];
        public string[] WeaponName = new string[4];
        public string[] ArmorName = new string[4];
        public int[] WeaponNumber = new int[4];
        public int[] ArmorNumber = new int[4];
        public string[,] TechName = new string[4, 5];
        public string[,] SpellName = new string[4, 5];
        public string[,] UniteName = new string[4, 5];
        public int[,] TechEffect = new int[4, 5];
        public int[,] SpellEffect = new int[4, 5];
        public int[,] UniteEffect = new int[4, 5];
        public int[,] Passive = new int[4, 5];

    }
}
