namespace BoDVIIPC {
	// A picture cutscene: CutsceneNumber 0 means none is playing.
	internal class Cutscene {
		public int CutsceneNumber, progress, defaultsong;
		public int[] cutsceneslot = new int[20];
		public int[] XStart = new int[20];
		public int[] YStart = new int[20];
		public float[] transparency = new float[20];

		public void Reset() {
			CutsceneNumber = 0;
			progress = 0;
		}

		// Fades the pictures shown so far in.
		public void AnimateProgress() {
			for (int i = 0; i < progress; i++)
				transparency[i] = System.Math.Min(255, transparency[i] + 5);
		}
	}
}
