// Stand-in for XNA's Microsoft.Xna.Framework.Media.Video, which MonoGame DesktopGL cannot load or play.
// Declared in namespace TaskForce so that CutSceneIntro, which names it simply, finds it before
// MonoGame's; loaded from a placeholder .xnb by VideoReader (stubs/VideoReader.cs).
using System;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// A video clip with no pictures or sound: only its length and a blank frame.
    /// </summary>
    public class Video
    {
        public Video(TimeSpan duration, Texture2D frame)
        {
            Duration = duration;
            Frame = frame;
        }

        public TimeSpan Duration { get; private set; }

        /// <summary>
        /// The one (black) frame the clip shows.
        /// </summary>
        public Texture2D Frame { get; private set; }
    }
}
