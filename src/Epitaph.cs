/*
 * Holds a top score and forty integer achievement slots, with every value set to zero on
 * construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace BoDVIIPC {
	internal class Epitaph {
		public int topscore;
		public int[] achievements = new int[40];
		public Epitaph() {
			for (int count = 0; count < 40; count++) {
				achievements[count] = 0;
			}
			topscore = 0;
		}
	}
}
