using System;
using System.IO;
using Microsoft.Xna.Framework.Input;

namespace BoDVIIPC.Tests
{
    // Starts Game1 as Program does, with its saves in a new folder, and presses its controls.
    public static class GameFixture
    {
        public static Game1 Start()
        {
            Environment.SetEnvironmentVariable("BODVIIPC_SAVE_DIR", Path.Combine(Path.GetTempPath(), "bodviipc-tests", Guid.NewGuid().ToString()));
            return StartAgain();
        }

        // Another start with the same save folder.
        public static Game1 StartAgain()
        {
            Game1 game = new Game1();
            game.RunOneFrame();
            return game;
        }

        // Runs frames until the intro has played and the splash waits for Confirm, then opens the title menu.
        public static Game1 StartAtTitleMenu()
        {
            Game1 game = Start();
            ToTitleMenu(game);
            return game;
        }

        public static void ToTitleMenu(Game1 game)
        {
            for (int frame = 0; frame < 2000 && !(game.mySys.VisualEffect == 0 && game.mySys.fadescreen == 0); frame++)
                game.RunOneFrame();
            Press(game, Keys.Z);
        }

        // One frame with the key down, as Update reads it, then one with it up.
        public static void Press(Game1 game, Keys key)
        {
            game.ReadControls(new KeyboardState(key), new GamePadState());
            game.UpdateMode();
            game.ReadControls(new KeyboardState(), new GamePadState());
        }
    }
}
