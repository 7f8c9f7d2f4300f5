using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BoDVIIPC.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartReachesTheTitleMenu()
        {
            Environment.SetEnvironmentVariable("BODVIIPC_SAVE_DIR", Path.Combine(Path.GetTempPath(), "bodviipc-tests", Guid.NewGuid().ToString()));
            using (Game1 game = new Game1())
            {
                game.RunOneFrame();

                Assert.Equal("Title", game.mySys.mode);
                Assert.Equal(1, game.mySys.modeint);
                Assert.Equal(new[] { "New Game", "Continue", "Epitaphs", "Options & Credits", "Quit", "" },
                    game.myMenu[game.mySys.currentmenu].choices[0..6]);
            }
        }
    }
}
