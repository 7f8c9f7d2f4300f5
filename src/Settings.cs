/*
 * Holds the screen, volume and control options as fields only. Each custom binding appears both as
 * a Keys or Buttons field and as an int field of a matching name, and nothing here keeps the two
 * in step.
 */
using Microsoft.Xna.Framework.Input;

namespace BoDVIIPC {
	// The options saved in the "Settings" file: screen, volumes and the custom controls.
	internal class Settings {
		public bool isFullScreen, skipbattlemusic, usecustomkeyboardcontrols, usecustomcontrollercontrols;
		public int screenwidth, screenheight, volume, soundeffectvolume;
		public Keys CustomConfirm, CustomCancel, CustomMenu, CustomFly, CustomQuitMenu, CustomRunToggle;
		public Keys CustomUp, CustomLeft, CustomRight, CustomDown;
		/// <summary>
		/// The controller set has six actions and no direction fields, unlike the keyboard set,
		/// which adds Up, Left, Right and Down.
		/// </summary>
		public Buttons CustomXConfirm, CustomXCancel, CustomXMenu, CustomXFly, CustomXQuitMenu, CustomXToggleRun;
		public int ICustomConfirm, ICustomCancel, ICustomMenu, ICustomFly, ICustomQuitMenu, ICustomRunToggle;
		public int ICustomUp, ICustomLeft, ICustomRight, ICustomDown;
		public int ICustomXConfirm, ICustomXCancel, ICustomXMenu, ICustomXFly, ICustomXQuitMenu, ICustomXToggleRun;
	}
}
