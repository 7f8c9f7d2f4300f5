using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BoDVIIPC.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartReachesTheTitleMenu()
        {
            using (Game1 game = GameFixture.StartAtTitleMenu())
            {
                Assert.Equal("Title", game.mySys.mode);
                Assert.Equal(1, game.mySys.modeint);
                Assert.Equal(new[] { "New Game", "Continue", "Epitaphs", "Options & Credits", "Quit", "" },
                    game.myMenu[game.mySys.currentmenu].choices[0..6]);
            }
        }
    }
}
