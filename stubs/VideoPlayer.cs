// Stand-in for XNA's Video and VideoPlayer (Microsoft.Xna.Framework.Media), which MonoGame DesktopGL
// does not implement: a Video is one blank frame shown for the video's length.
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace BoDVIIPC
{
    public class Video
    {
        public Texture2D Frame;
        public TimeSpan Duration;

        public Video(Texture2D frame, TimeSpan duration)
        {
            Frame = frame;
            Duration = duration;
        }
    }

    public class VideoPlayer
    {
        public bool IsLooped;
        Video video;
        Stopwatch clock = new Stopwatch();

        public void Play(Video theVideo)
        {
            video = theVideo;
            clock.Restart();
        }

        public MediaState State
        {
            get
            {
                if (video == null || (!IsLooped && clock.Elapsed >= video.Duration))
                    return MediaState.Stopped;
                return MediaState.Playing;
            }
        }

        public Texture2D GetTexture()
        {
            if (State == MediaState.Stopped)
                return null;
            // The same frame is returned for the whole duration. XNA's VideoPlayer decodes a new
            // frame as playback advances.
            return video.Frame;
        }
    }
}
