/*
 * Holds one map sprite's square, target square, facing, animation counters and a walk routine of
 * up to 16 direction/step pairs. The constructor and Reset both go through Set, so a new or reset
 * sprite starts in place with an empty routine.
 */
namespace BoDVIIPC {
	// A sprite walking on the map: party members in slots 0-3, people and monsters after them.
	internal class Living {
		public int[] coordinates = new int[2];
		public int[] destination = new int[2];
		public int[] steps = new int[16];
		public string[] walkroutine = new string[16];
		public int facing, floor, intervals, moving, scrollchar, which, whichanimation;
		public int whichinterval, whichsteps, whichwalkroutine, xoff, yoff;
		public bool transparent, facechar;

		public Living() {
			Reset();
		}

		public void Reset() {
			// Uses 1000 as which and square (0, 0). Unlike Set, Reset also sets floor back to 0.
			Set(1000, 0, 0);
			floor = 0;
		}

		public void Set(int theWhich, int x, int y) {
			which = theWhich;
			coordinates[0] = x;
			coordinates[1] = y;
			// The destination equals the position, so the sprite starts with nowhere to walk.
			destination[0] = x;
			destination[1] = y;
			facing = 0;
			moving = 99;
			scrollchar = 0;
			whichanimation = 0;
			xoff = 0;
			yoff = 0;
			intervals = 0;
			whichinterval = 0;
			whichsteps = 0;
			whichwalkroutine = 0;
			transparent = false;
			facechar = true;
			for (int i = 0; i < 16; i++) {
				walkroutine[i] = "";
				steps[i] = 0;
			}
		}

		// Pairs of direction and steps: "Up", 3, "Down", 3, "Repeat", 0, ...
		public void MoveRoutine(params object[] route) {
			// An odd last element is ignored. More than 16 pairs throw IndexOutOfRangeException,
			// and a non-string direction or non-int step throws InvalidCastException. Slots past
			// the route keep their old values; for example, a 2-pair route after a 3-pair one
			// leaves slot 2 as it was unless Set cleared it.
			for (int i = 0; i < route.Length / 2; i++) {
				walkroutine[i] = (string)route[2 * i];
				steps[i] = (int)route[2 * i + 1];
			}
		}
	}
}
