using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// A strip of equally wide frames on one of the ScreenManager's object sheets.
    /// </summary>
    public class ObjectAnimation
    {
        #region Fields
        int objectsheetnumber;
        Rectangle source;
        Rectangle frame;
        float frametime;
        bool islooping;
        #endregion

        #region Properties
        public int ObjectSheetNumber
        {
            get { return objectsheetnumber; }
        }

        /// <summary>The whole strip on the sheet.</summary>
        public Rectangle Source
        {
            get { return source; }
        }

        public int FrameWidth
        {
            get { return frame.Width; }
        }

        public int FrameHeight
        {
            get { return frame.Height; }
        }

        public int FrameCount
        {
            // Whole frames that fit in the strip, at least 1 so the player's wrap and clamp never
            // work with zero. A 200-wide strip of 64-wide frames gives 3. A zero frame width
            // throws DivideByZeroException here.
            get { return Math.Max(1, source.Width / frame.Width); }
        }

        /// <summary>Seconds each frame is shown.</summary>
        public float FrameTime
        {
            get { return frametime; }
        }

        public bool IsLooping
        {
            get { return islooping; }
        }

        public bool ObjectUsesSpriteSheet
        {
            get { return true; }
        }

        public Texture2D Texture
        {
            get { return Global.ScreenManager.ObjectSheet[objectsheetnumber]; }
        }
        #endregion

        /// <summary>
        /// An animation of the strip source on object sheet sheetnumber, cut in frames of frame's size.
        /// </summary>
        public ObjectAnimation(int sheetnumber, Rectangle source, Rectangle frame, float frametime, bool islooping)
        {
            objectsheetnumber = sheetnumber;
            this.source = source;
            // Only the frame's width and height are used. Its X and Y are ignored, and the strip's
            // X and Y place the frames.
            this.frame = frame;
            this.frametime = frametime;
            this.islooping = islooping;
        }
    }
}
