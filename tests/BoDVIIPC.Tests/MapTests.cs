/*
 * Tests that drive Game1 from a new game through GameFixture and check conversations, single
 * steps, warps, chests and random battles on the map. Each test moves the game by pressing keys
 * and running frames, then asserts on mySys and myQuest fields. Every frame loop has a cap, so a
 * state that never arrives ends in a failed assert instead of a hang.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BoDVIIPC.Tests
{
    public class MapTests
    {
        [Fact]
        public void AConversationPagesToItsEndAndHandsBackControl()
        {
            using (Game1 game = GameFixture.NewGame())
            {
                // Confirm is pressed until controlmode leaves "Talk", at most 10 times.
                for (int i = 0; i < 10 && game.mySys.controlmode == "Talk"; i++)
                    GameFixture.Press(game, Keys.Z);
                // The opening conversation stops on page 4 with a menu open at modeint 16.
                Assert.Equal(4, game.mySys.page);
                Assert.Equal("Menu", game.mySys.controlmode);
                Assert.Equal(16, game.mySys.modeint);
                // The first Confirm moves the menu from modeint 16 to 21, and the second starts a
                // new conversation at page 306.
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(21, game.mySys.modeint);
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(306, game.mySys.page);
                for (int i = 0; i < 10 && game.mySys.controlmode == "Talk"; i++)
                    GameFixture.Press(game, Keys.Z);
                // That conversation ends on page 310 and hands control back to walking.
                Assert.Equal(310, game.mySys.page);
                Assert.Equal("Move", game.mySys.controlmode);
            }
        }

        [Fact]
        public void AStepMovesTheHeroOneTileAndStopsAtTheMapsEdge()
        {
            using (Game1 game = GameFixture.NewGame())
            {
                // NewGame leaves the game in "Talk", so Move is set directly for the arrow key to
                // start a step.
                game.mySys.controlmode = "Move";
                // An Up step is expected to lower cordinates[0] by exactly one.
                int y = game.myQuest.cordinates[0];
                // The key is read once and never released; that single UpdateMode call starts the
                // step and sets scrolldirection.
                game.ReadControls(new KeyboardState(Keys.Up), new GamePadState());
                game.UpdateMode();
                Assert.Equal("Up", game.mySys.scrolldirection);
                // Frames run until scrollstage drops back to 0, which is when the step has
                // finished, with a cap of 30 frames.
                for (int frame = 0; frame < 30 && game.mySys.scrollstage != 0; frame++)
                    game.RunOneFrame();
                Assert.Equal(y - 1, game.myQuest.cordinates[0]);

                // With cordinates[1] at 0 and the scroll state cleared, a step with an offset of
                // -1 would leave the map, so scrollstage must stay 0.
                game.myQuest.cordinates[1] = 0;
                game.mySys.scrollstage = 0;
                game.myLiving[0].scrollchar = 0;
                game.StartStep(2, -1, 0);
                Assert.Equal(0, game.mySys.scrollstage);
            }
        }
        /// <summary>
        /// Runs frames until done returns true, at most 300 of them; the check comes before each
        /// frame, so a state that is already reached runs none.
        /// </summary>
        static void RunFramesUntil(Game1 game, System.Func<bool> done)
        {
            for (int frame = 0; frame < 300 && !done(); frame++)
                game.RunOneFrame();
        }

        [Fact]
        public void WalkingOntoAWarpChangesTheMap()
        {
            using (Game1 game = GameFixture.NewGame())
            {
                // The story value is set before Place loads the map.
                game.myQuest.story = 2;
                // From (6, 47) on map 0, one Down step lands on a warp; the wait ends once map 2
                // is loaded and VisualEffect is back at 0.
                GameFixture.Place(game, 0, 6, 47);
                GameFixture.Press(game, Keys.Down);
                RunFramesUntil(game, () => game.myQuest.map == 2 && game.mySys.VisualEffect == 0);
                Assert.Equal(2, game.myQuest.map);
                // The warp puts the hero at (81, 39) on map 2.
                Assert.Equal(new[] { 81, 39 }, game.myQuest.cordinates);
                Assert.Equal("Move", game.mySys.controlmode);
            }
        }

        [Fact]
        public void ExaminingAChestGivesItsItemOnce()
        {
            using (Game1 game = GameFixture.NewGame())
            {
                game.myQuest.story = 2;
                // Place leaves the hero facing down at (11, 21), so Confirm examines the chest
                // there.
                GameFixture.Place(game, 0, 11, 21);
                int gold = game.myQuest.gold;
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(gold + 200, game.myQuest.gold);
                Assert.Equal("You got 200 Gold!", game.myTextBox.line[0]);
                // The second Confirm closes the message, and the third examines the same chest
                // again, which must add no gold.
                GameFixture.Press(game, Keys.Z);
                Assert.Equal("Move", game.mySys.controlmode);
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(gold + 200, game.myQuest.gold);
                Assert.Equal("The chest is empty.", game.myTextBox.line[0]);
            }
        }

        [Fact]
        public void AStepCountOfZeroStartsABattleOnTheWorldMap()
        {
            using (Game1 game = GameFixture.NewGame())
            {
                game.myQuest.story = 4;
                GameFixture.Place(game, 2, 39, 70);
                // Entering map 2 must have set stepsToBattle to something other than 999.
                Assert.NotEqual(999, game.mySys.stepsToBattle);
                // A count of 2 is expected to run out during the one Down step below, so a battle
                // starts while the frames run.
                game.mySys.stepsToBattle = 2;
                GameFixture.Press(game, Keys.Down);
                RunFramesUntil(game, () => game.mySys.mode == "Battle");
                Assert.Equal("Battle", game.mySys.mode);
                // The battle number picked must lie between 1001 and 1013.
                Assert.InRange(game.mySys.battle, 1001, 1013);
            }
        }
    }
}
