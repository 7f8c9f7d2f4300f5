/*
 * Tests of the start-up intro and of every title menu entry: new game, score attack, continue,
 * epitaphs, options with custom keys, bestiary, credits and quit. Most tests start at the title
 * menu through GameFixture and step through menus with Choose, checking modeint and the game state
 * after each press. Tests that check saving, epitaphs or options start the game a second time with
 * the same save folder and assert that the second start reads what the first wrote. Frame loops
 * are capped at 2000 frames.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace BoDVIIPC.Tests
{
    public class TitleTests
    {
        /// <summary>
        /// Presses Down entry times and then Confirm, so entry 0 confirms the row the cursor is
        /// already on.
        /// </summary>
        static void Choose(Game1 game, int entry)
        {
            for (int i = 0; i < entry; i++)
                GameFixture.Press(game, Keys.Down);
            GameFixture.Press(game, Keys.Z);
        }

        [Fact]
        public void IntroPlaysTheLogoAndVideoThenTheTitleSongOverTheSplash()
        {
            using (Game1 game = GameFixture.Start())
            {
                // After the first frame the logo effect is running (10); frames run until the
                // video effect (11) starts and then until it ends.
                Assert.Equal(10, game.mySys.VisualEffect);
                for (int frame = 0; frame < 2000 && game.mySys.VisualEffect != 11; frame++)
                    game.RunOneFrame();
                Assert.Equal(11, game.mySys.VisualEffect);
                for (int frame = 0; frame < 2000 && game.mySys.VisualEffect == 11; frame++)
                    game.RunOneFrame();
                // One more frame starts the title song, number 9, over the splash at modeint 0,
                // and Enter opens the title menu at modeint 1.
                game.RunOneFrame();
                Assert.Equal(9, game.mySys.currentsong);
                Assert.Equal(0, game.mySys.modeint);
                GameFixture.Press(game, Keys.Enter);
                Assert.Equal(1, game.mySys.modeint);
            }
        }

        [Fact]
        public void NewGamePutsDemAloneInTheTrollCaveAtPageZero()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                // New Game opens a menu at modeint 10, and its second entry starts a game with
                // difficulty 2 in gamemode 1.
                Choose(game, 0);
                Assert.Equal(10, game.mySys.modeint);
                Choose(game, 1);

                Assert.Equal(2, game.mySys.difficulty);
                Assert.Equal(1, game.mySys.gamemode);
                Assert.Equal("Map", game.mySys.mode);
                Assert.Equal(0, game.myQuest.map);
                Assert.Equal(new[] { 0, 49, 49, 49 }, game.myQuest.party);
                Assert.Equal("Sword", game.myChar[0].WeaponName);
                Assert.Equal("Talk", game.mySys.controlmode);
                Assert.Equal(0, game.mySys.page);
                // A normal game starts with a positive reputation[0], whereas score attack starts
                // it at 0.
                Assert.True(game.myQuest.reputation[0] > 0);
            }
        }

        [Fact]
        public void ScoreAttackIsOfferedOnlyOnceAnEpitaphShowsTheGameBeaten()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                // Marking achievement 0 with 2 makes New Game show a further menu at modeint 14,
                // whose second entry starts score attack (gamemode 2).
                game.myEpitaph.achievements[0] = 2;
                Choose(game, 0);
                Choose(game, 0);
                Assert.Equal(14, game.mySys.modeint);
                Choose(game, 1);
                Assert.Equal(2, game.mySys.gamemode);
                Assert.Equal(0, game.myQuest.reputation[0]);
            }
        }

        [Fact]
        public void ContinueLoadsASavedSlotAndRefusesAnEmptyOne()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                // A new game is started and changed, so that the saved slot holds values a fresh
                // game would not have.
                Choose(game, 0);
                Choose(game, 0);
                game.myQuest.gold = 1234;
                game.myChar[0].EarthBoost = 3;
                game.myQuest.equipmentWep[1] = 1;
                game.mySys.whichSave = 1;
                // Saving is reached from a save point; here its callback is handed to the storage as the save menu does.
                StorageDevice.BeginShowSelector((AsyncCallback)typeof(Game1).GetMethod("StorageDeviceSelected",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).CreateDelegate(typeof(AsyncCallback), game), null);
            }
            using (Game1 game = GameFixture.StartAgain())
            {
                GameFixture.ToTitleMenu(game);
                // Continue opens the slot list at modeint 3; Confirm on the first slot, which is
                // empty, leaves the game on the title with "Empty File" shown.
                Choose(game, 1);
                Assert.Equal(3, game.mySys.modeint);
                GameFixture.Press(game, Keys.Z);
                Assert.Equal("Title", game.mySys.mode);
                Assert.Equal("Empty File", game.myTextBox.text[0]);
                // Down and Confirm load slot 1 and go to the map with the gold, weapon and boost
                // written above, plus version 3.
                GameFixture.Press(game, Keys.Down);
                GameFixture.Press(game, Keys.Z);
                Assert.Equal("Map", game.mySys.mode);
                Assert.Equal(1234, game.myQuest.gold);
                Assert.Equal(1, game.myQuest.equipmentWep[1]);
                Assert.Equal(3, game.myChar[0].EarthBoost);
                Assert.Equal(3, game.mySys.version);
            }
        }

        [Fact]
        public void EpitaphsShowAndCancelReturns()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                // An epitaph written by CreateEpitaph is read back at the next start.
                game.myEpitaph.achievements[0] = 2;
                // The private CreateEpitaph is called through the storage selector in the same way
                // as the save callback.
                StorageDevice.BeginShowSelector((AsyncCallback)typeof(Game1).GetMethod("CreateEpitaph",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).CreateDelegate(typeof(AsyncCallback), game), null);
            }
            using (Game1 game = GameFixture.StartAgain())
            {
                GameFixture.ToTitleMenu(game);
                // The epitaph's achievement has been read back by the time the title menu is up;
                // its third entry shows the epitaphs at modeint 8, and X returns to 1.
                Assert.Equal(1, game.mySys.modeint);
                Assert.Equal(2, game.myEpitaph.achievements[0]);
                Choose(game, 2);
                Assert.Equal(8, game.mySys.modeint);
                GameFixture.Press(game, Keys.X);
                Assert.Equal(1, game.mySys.modeint);
            }
        }

        [Fact]
        public void OptionsAreSavedWhenLeftAndAppliedAtTheNextStart()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                // The fourth entry opens options at modeint 15; on the second row Left lowers the
                // music volume, which then reads 9.
                Choose(game, 3);
                Assert.Equal(15, game.mySys.modeint);
                GameFixture.Press(game, Keys.Down);
                GameFixture.Press(game, Keys.Left);
                Assert.Equal("Music Volume 9", game.myMenu[game.mySys.currentmenu].choices[1]);
                // Four more Downs reach the sixth row, where Right turns on skipping battle music,
                // and X leaves options for modeint 5, saving the settings.
                for (int i = 0; i < 4; i++)
                    GameFixture.Press(game, Keys.Down);
                GameFixture.Press(game, Keys.Right);
                GameFixture.Press(game, Keys.X);
                Assert.Equal(5, game.mySys.modeint);
            }
            using (Game1 game = GameFixture.StartAgain())
            {
                // The settings are already applied after the first frame of the second start.
                Assert.Equal(9, game.MySettings.volume);
                Assert.True(game.MySettings.skipbattlemusic);
            }
        }

        [Fact]
        public void CustomKeysAreAskedInTurnAndThenUsed()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                Choose(game, 3);
                // Confirm on the first options row opens the controls menu at modeint 25, and
                // Confirm there starts asking for keys at modeint 26.
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(25, game.mySys.modeint);
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(26, game.mySys.modeint);
                // Ten keys are asked for in turn; after the tenth the menu is back at 25 with
                // custom keys on, and F, the sixth key given, is Confirm.
                Keys[] keys = { Keys.I, Keys.K, Keys.J, Keys.L, Keys.R, Keys.F, Keys.G, Keys.M, Keys.C, Keys.Q };
                foreach (Keys key in keys)
                    GameFixture.Press(game, key);
                Assert.Equal(25, game.mySys.modeint);
                Assert.True(game.MySettings.usecustomkeyboardcontrols);
                Assert.Equal(Keys.F, game.MySettings.CustomConfirm);

                // Then the pad, which leaves the custom keys as they are.
                GameFixture.Press(game, Keys.L);
                GameFixture.Press(game, Keys.F);
                // Each button is held for one UpdateMode call and then released, as
                // GameFixture.Press does for keys.
                foreach (Buttons button in new[] { Buttons.A, Buttons.B, Buttons.Y, Buttons.X, Buttons.Start, Buttons.Back })
                {
                    game.ReadControls(new KeyboardState(), new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, button));
                    game.UpdateMode();
                    game.ReadControls(new KeyboardState(), new GamePadState());
                }
                Assert.True(game.MySettings.usecustomcontrollercontrols);
                // G, bound just after Confirm, takes the menu back to options at modeint 15, and
                // K, the second key bound, moves the cursor from row 0 to row 1.
                GameFixture.Press(game, Keys.G);
                Assert.Equal(15, game.mySys.modeint);
                GameFixture.Press(game, Keys.K);
                Assert.Equal(1, game.myMenu[game.mySys.currentmenu].current);
            }
        }

        [Fact]
        public void ABindingTakenByAnotherStepIsUnassigned()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                // Z is already Confirm's key, so binding Z at step 6 leaves Confirm unbound as
                // F24, while Cancel keeps X.
                game.TempSettings.CustomConfirm = Keys.Z;
                game.TempSettings.CustomCancel = Keys.X;
                game.mySys.whichcustomizestep = 6;
                game.CheckDuplicatesKeyboard(Keys.Z);
                Assert.Equal(Keys.F24, game.TempSettings.CustomConfirm);
                Assert.Equal(Keys.X, game.TempSettings.CustomCancel);
            }
        }

        [Fact]
        public void BestiaryShowsTheMonstersOfAGroup()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                Choose(game, 3);
                // The seventh options row opens the bestiary's groups at modeint 27; Confirm shows
                // the first group, whose first monster is the Troll, and X returns to the groups.
                for (int i = 0; i < 6; i++)
                    GameFixture.Press(game, Keys.Down);
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(27, game.mySys.modeint);
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(28, game.mySys.modeint);
                Assert.Equal("Troll", game.myMonster[0].name);
                GameFixture.Press(game, Keys.X);
                Assert.Equal(27, game.mySys.modeint);
            }
        }

        [Fact]
        public void CreditsRollFromTheCreditsFile()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                Choose(game, 3);
                // The eighth options row starts the credits at modeint 9, loaded from the credits
                // file, and each frame moves CameraY up.
                for (int i = 0; i < 7; i++)
                    GameFixture.Press(game, Keys.Down);
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(9, game.mySys.modeint);
                Assert.Equal("Breath of Death VII", game.MyCredits[0].name);
                int camera = game.mySys.CameraY;
                game.RunOneFrame();
                Assert.True(game.mySys.CameraY > camera);
            }
        }

        [Fact]
        public void QuitExits()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                // The Exiting handler records the exit; Quit is the fifth title entry and takes
                // effect by the end of the next frame.
                bool exiting = false;
                game.Exiting += (sender, args) => exiting = true;
                Choose(game, 4);
                game.RunOneFrame();
                Assert.True(exiting);
            }
        }
    }
}
