namespace BoDVIIPC {
	// One line of the rolling credits.
	internal class Credit {
		public string name = "";
		public int type, xcor, ycor;
	}
}
