/*
 * Holds mutable fields and has no methods. Every field starts at its C# default: false, 0, or null
 * for the elements of tempstring. The exceptions are the three strings mode, controlmode and
 * scrolldirection, which start empty.
 */
namespace BoDVIIPC {
	// The running state of the program: mode, menus, effects, scrolling, music and storage.
	internal class GameSystem {
		public bool updatescreen, canMove, widescreen, musicOn, holdB, forceloadmap, testmonsters, escaped;
		public bool IsFlying, finishmessage, devicechosen, compareequipment, bestiarysanity, forcebattle, OnConveyer;
		/// <summary>
		/// Fifteen flags, all false until set.
		/// </summary>
		public bool[] IsDoorOpen = new bool[15];
		public string mode = "", controlmode = "", scrolldirection = "";
		/// <summary>
		/// Its elements start null rather than empty, unlike mode, controlmode and scrolldirection.
		/// </summary>
		public string[] tempstring = new string[3];
		/// <summary>
		/// Fixed at 100 entries, so an index of 100 or more throws IndexOutOfRangeException.
		/// </summary>
		public int[] validtarget = new int[100];
		public int[] testvalues = new int[3];
		public int[] newparty = new int[4];
		/// <summary>
		/// As a byte it holds 0 to 255, and arithmetic past either end wraps unless it is done in a
		/// checked context.
		/// </summary>
		public byte fadecolorvalue;
		public int CameraY, CameraYMove, VisualEffect, VisualEffectCount, ascendingstatus, battle, battlesong, combo;
		public int controller, currentMonster, currentmenu, currentsong, debugmode, difficulty, fadescreen, flyingheight;
		public int gameanimatecount, gamemode, lastcontrolmethod, lastrand, levelupwho, loadedmap, modeint, monsterlimit;
		public int newSong, newmap, newx, newy, nextperson, notloadedmap, page, remainingMonsterSize, reputationdisplay;
		public int round, scrollstage, shakex, shakey, spritemode, stepsToBattle, stopholding, tempfloor, testingmonster;
		public int version, whichSave, whichanimate, whichcontrolcustomize, whichcustomizestep, whichreputation;
	}
}
