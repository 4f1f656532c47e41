// Stand-in for XNA's Microsoft.Xna.Framework.Media.VideoPlayer, whose MonoGame DesktopGL constructor
// throws NotImplementedException. Declared in namespace TaskForce (see stubs/Video.cs): it "plays" a
// Video silently for the clip's length, showing its blank frame, then stops.
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    /// <summary>
    /// Plays a stand-in Video: nothing to see or hear, for as long as the clip lasts.
    /// </summary>
    public class VideoPlayer
    {
        Video video;
        Stopwatch clock = new Stopwatch();

        public bool IsLooped { get; set; }

        public float Volume { get; set; }

        /// <summary>
        /// Playing until the clip's length has passed (unless looped), then Stopped.
        /// </summary>
        public MediaState State
        {
            get
            {
                if (video == null || !clock.IsRunning)
                    return MediaState.Stopped;
                if (!IsLooped && clock.Elapsed >= video.Duration)
                    Stop();
                return clock.IsRunning ? MediaState.Playing : MediaState.Stopped;
            }
        }

        public void Play(Video video)
        {
            this.video = video;
            clock.Restart();
        }

        public void Stop()
        {
            clock.Reset();
        }

        /// <summary>
        /// The current frame: the clip's blank frame.
        /// </summary>
        public Texture2D GetTexture()
        {
            return video.Frame;
        }
    }
}
