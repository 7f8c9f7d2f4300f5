namespace BoDVIIPC {
	// The game mode whose status page shows the score: Score Attack.
	enum GameCode {
		battlewindow = 2
	}
}
