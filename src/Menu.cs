namespace BoDVIIPC {
	// A list of choices drawn by DrawMenu: five rows at a time, scrolled by topChoice.
	internal class Menu {
		public string[] choices = new string[100];
		public int[] choiceints = new int[100];
		public int[] icons = new int[100];
		public int current, topChoice, bottomChoice, x1, y1;
		public string myChoice = "";

		public Menu() {
			Reset();
		}

		public void Reset() {
			for (int i = 0; i < 100; i++) {
				choices[i] = "";
				choiceints[i] = 0;
				icons[i] = 0;
			}
			current = 0;
			topChoice = 0;
			bottomChoice = 0;
			x1 = 0;
			y1 = 0;
			myChoice = "";
		}

		public void UpDown(params string[] theChoices) {
			for (int i = 0; i < theChoices.Length; i++) {
				choices[i] = theChoices[i];
			}
			bottomChoice = theChoices.Length - 1;
		}

		// Two abilities offered at a level up: their names are shown, their numbers kept in choiceints.
		public void UpDownInt(int first, int second) {
			Attack temp = new Attack();
			temp.SetUp(first, 0, 0, "", 0, 0, 0);
			choices[0] = temp.name;
			temp.SetUp(second, 0, 0, "", 0, 0, 0);
			choices[1] = temp.name;
			choiceints[0] = first;
			choiceints[1] = second;
			bottomChoice = 1;
		}

		public void SetXY(int x, int y) {
			x1 = x;
			y1 = y;
		}

		// DrawMenu sizes the box from its text, so the sizes need nothing set.
		public void Big() {
		}

		public void ExtraBig() {
		}

		// Moves the cursor one row, scrolling the list when it leaves the five rows shown.
		public void MoveCursor(int step) {
			int choice = current + topChoice + step;
			if (choice < 0 || choice > bottomChoice)
				return;
			if (current + step < 0)
				topChoice--;
			else if (current + step > 4)
				topChoice++;
			else
				current += step;
		}
	}
}
