namespace BoDVIIPC {
	// Pictures of SpTitleMenu (6 is the title background).
	enum MiscPic {
		TitleArrow = 0
	}
}
