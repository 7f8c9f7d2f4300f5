using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BoDVIIPC.Tests
{
    public class StartTests
    {
        // The built program, started from a copy of its folder that lacks one picture: Game1 throws in LoadContent
        // and Program shows the crash screen, which stays until Escape.
        [Fact]
        public void AGameThatThrowsShowsTheCrashScreen()
        {
            // The built folder is copied so the missing picture never touches the real build.
            string built = Path.GetDirectoryName(typeof(Game1).Assembly.Location);
            string folder = Path.Combine(Path.GetTempPath(), "bodviipc-tests", "crash-" + Path.GetRandomFileName());
            foreach (string file in Directory.GetFiles(built, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(folder, Path.GetRelativePath(built, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // With Arrow.xnb gone, LoadContent throws.
            File.Delete(Path.Combine(folder, "Content", "Pictures", "Arrow.xnb"));

            Process program = Process.Start("dotnet", Path.Combine(folder, "BoDVIIPC.dll"));
            // After 5 s the process must still be alive, because the crash screen waits for Escape
            // instead of letting the program end.
            Thread.Sleep(5000);
            bool running = !program.HasExited;
            if (running)
                Process.GetProcessById(program.Id).Kill();
            // The copy is removed before asserting, so a failure does not leave it behind.
            Directory.Delete(folder, true);
            Assert.True(running);
        }
    }
}
