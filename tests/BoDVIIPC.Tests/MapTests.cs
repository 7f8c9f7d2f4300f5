using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BoDVIIPC.Tests
{
    public class MapTests
    {
        // A new game, with page 0 shown in the Troll Cave.
        static Game1 NewGame()
        {
            Game1 game = GameFixture.StartAtTitleMenu();
            GameFixture.Press(game, Keys.Z);
            GameFixture.Press(game, Keys.Z);
            return game;
        }

        [Fact]
        public void AConversationPagesToItsEndAndHandsBackControl()
        {
            using (Game1 game = NewGame())
            {
                for (int i = 0; i < 10 && game.mySys.controlmode == "Talk"; i++)
                    GameFixture.Press(game, Keys.Z);
                Assert.Equal(4, game.mySys.page);
                Assert.Equal("Menu", game.mySys.controlmode);
                Assert.Equal(16, game.mySys.modeint);
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(21, game.mySys.modeint);
                GameFixture.Press(game, Keys.Z);
                Assert.Equal(306, game.mySys.page);
                for (int i = 0; i < 10 && game.mySys.controlmode == "Talk"; i++)
                    GameFixture.Press(game, Keys.Z);
                Assert.Equal(310, game.mySys.page);
                Assert.Equal("Move", game.mySys.controlmode);
            }
        }

        [Fact]
        public void AStepMovesTheHeroOneTileAndStopsAtTheMapsEdge()
        {
            using (Game1 game = NewGame())
            {
                game.mySys.controlmode = "Move";
                int y = game.myQuest.cordinates[0];
                game.ReadControls(new KeyboardState(Keys.Up), new Microsoft.Xna.Framework.Input.GamePadState());
                game.UpdateMode();
                Assert.Equal("Up", game.mySys.scrolldirection);
                for (int frame = 0; frame < 30 && game.mySys.scrollstage != 0; frame++)
                    game.RunOneFrame();
                Assert.Equal(y - 1, game.myQuest.cordinates[0]);

                game.myQuest.cordinates[1] = 0;
                game.mySys.scrollstage = 0;
                game.myLiving[0].scrollchar = 0;
                game.StartStep(2, -1, 0);
                Assert.Equal(0, game.mySys.scrollstage);
            }
        }
    }
}
