namespace BoDVIIPC {
	// What one battle keeps: its reward, what a retry restores, the monster groups and the summons in play.
	internal class Battle {
		public bool escapeable, SirensCall, KeepFighting, boo;
		public int enemycount, song, starthealpotions, xp, gold;
		public int apocalypsepower, callkrakenpower, combomasterpower, nukepower, protector, rainoffirepower;
		public int callangrybreeze, callbats, callmawfish, callmysticflower, callwolves, summonpower;
		public int[] startingMP = new int[4];
		public int[] groupsize = new int[12];
		public int[,] grouplocations = new int[12, 12];

		public void Reset() {
			escapeable = true;
			enemycount = 0;
			xp = 0;
			gold = 0;
			for (int i = 0; i < 12; i++) {
				groupsize[i] = 0;
			}
		}

		public void SetReward(int theXP, int theGold) {
			xp = theXP;
			gold = theGold;
		}
	}
}
