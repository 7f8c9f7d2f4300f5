namespace BoDVIIPC {
	// The player's progress: what a save slot holds for the running game.
	internal class Quest {
		public int map, story, healthpotion, gold, floor, OneUp, score;
		public int[] cordinates = new int[2];
		public int[] party = new int[4];
		public bool[] chest = new bool[300];
		public int[] reputation = new int[100];
		public int[] equipmentWep = new int[100];
		public int[] equipmentArm = new int[100];
		public bool[] canTeleport = new bool[50];
	}
}
