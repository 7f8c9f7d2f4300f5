/*
 * Holds a flat set of public fields and no behaviour: scalars such as map, gold, story and score,
 * fixed-length flag and count arrays, and per-character tables. Every array is allocated at its
 * full length when a Data is built, so callers write slots directly and any index past those
 * lengths throws IndexOutOfRangeException.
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
    public class Data
    {
        public int map;
        public int healthpotion;
        public int gold;
        public int story;
        public int[] cordinates = new int[2];
        public bool[] chest = new bool[300];
        public int[] reputation = new int[100];
        public int[] equipment = new int[40];
        public bool exists, IsFlying;
        public int version, newmap, newx, newy, difficulty, gamemode, floor, OneUp, score;
        public int[] party = new int[4];
        public int[] equipmentWep = new int[100];
        public int[] equipmentArm = new int[100];
        public bool[] canTeleport = new bool[50];

        /// <summary>
        /// The one-dimensional arrays from here to ArmorNumber are all 20 long and parallel: index
        /// i in each describes the same character, so a new per-character field needs the same
        /// length to keep indexes aligned.
        /// </summary>
        public string[] name = new string[20];
        public int[] LV = new int[20];
        public int[] XP = new int[20];
        public int[] NextLevel = new int[20];
        public int[] Str = new int[20];
        public int[] Mag = new int[20];
        public int[] Agi = new int[20];
        public int[] Vit = new int[20];
        public int[] Will = new int[20];
        public int[] HP = new int[20];
        public int[] MaxHP = new int[20];
        public int[] MP = new int[20];
        public int[] MaxMP = new int[20];
        public int[] Hits = new int[20];
        /// <summary>
        /// Like name, these string arrays start filled with null, not empty strings, until each
        /// slot is assigned.
        /// </summary>
        public string[] WeaponName = new string[20];
        public string[] ArmorName = new string[20];
        public int[] tauntlevel = new int[20];
        public double[] MPVictory = new double[20];
        public double[] FireBoost = new double[20];
        public double[] AquaBoost = new double[20];
        public double[] ElecBoost = new double[20];
        public double[] EarthBoost = new double[20];
        public double[] WindBoost = new double[20];
        public double[] DarkBoost = new double[20];
        public double[] LightBoost = new double[20];
        public double[] PoisBoost = new double[20];
        public double[] HealBoost = new double[20];
        public bool[] IsInParty = new bool[20];
        public int[] WeaponNumber = new int[20];
        public int[] ArmorNumber = new int[20];
        /// <summary>
        /// Indexed [character, slot]: 20 characters with 50 slots each, and the first index lines
        /// up with the per-character arrays above.
        /// </summary>
        public string[,] TechName = new string[20, 50];
        public string[,] SpellName = new string[20, 50];
        public string[,] UniteName = new string[20, 50];
        public int[,] TechEffect = new int[20, 50];
        public int[,] SpellEffect = new int[20, 50];
        public int[,] UniteEffect = new int[20, 50];
        public int[,] Passive = new int[20, 50];

    }
}
