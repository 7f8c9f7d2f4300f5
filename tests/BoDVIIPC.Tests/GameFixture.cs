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
            // A new GUID folder per Start keeps one test's saves and settings away from every
            // other test. The variable stays set, so a later StartAgain reads the same folder.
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

        // A new game: the Troll Cave with page 0 shown.
        public static Game1 NewGame()
        {
            Game1 game = StartAtTitleMenu();
            Press(game, Keys.Z);
            Press(game, Keys.Z);
            return game;
        }

        // Enters a map the way LetsActuallyLoad does, with the hero at (x, y) facing down.
        public static void Place(Game1 game, int map, int x, int y)
        {
            // Map is set to 55 before the load, as LetsActuallyLoad does.
            game.myQuest.map = 55;
            game.mySys.newmap = map;
            game.mySys.newx = x;
            game.mySys.newy = y;
            game.LoadNewMap();
            game.SwitchMap();
            game.mySys.controlmode = "Move";
            game.myLiving[0].facing = 0;
        }

        public static void ToTitleMenu(Game1 game)
        {
            // The loop is capped at 2000 frames, so an intro that never settles stops here instead
            // of hanging the run.
            for (int frame = 0; frame < 2000 && !(game.mySys.VisualEffect == 0 && game.mySys.fadescreen == 0); frame++)
                game.RunOneFrame();
            Press(game, Keys.Z);
        }

        // One frame with the key down, as Update reads it, then one with it up.
        public static void Press(Game1 game, Keys key)
        {
            // UpdateMode is called straight after the read, so exactly one mode step sees the key
            // down. The key-up read means two Presses of the same key each arrive as a key down
            // after a key up.
            game.ReadControls(new KeyboardState(key), new GamePadState());
            game.UpdateMode();
            game.ReadControls(new KeyboardState(), new GamePadState());
        }
    }
}
