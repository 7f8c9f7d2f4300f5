namespace BoDVIIPC {
	// The status pages of the field menu (map modeint 7-11).
	enum GC {
		statpage1 = 7,
		techpage = 8,
		spellpage = 9,
		itempage = 10,
		passivepage = 11
	}
}
