using System;

namespace BoDVIIPC
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                // not disposed before the catch: on DesktopGL that shuts SDL down under the crash screen's window
                Game1 game = new Game1();
                game.Run();
                game.Dispose();
            }
            catch (Exception e)
            {
                using (CrashDebugGame game = new CrashDebugGame(e))
                {
                    game.Run();
                }
            }
        }
    }
#endif
}
