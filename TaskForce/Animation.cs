/*
 * Holds a horizontal strip of animation frames in one texture, with the time per frame and a
 * looping flag; frame size and frame count are derived from the texture's dimensions rather than
 * stored.
 */
using Microsoft.Xna.Framework.Graphics;


namespace TaskForce
{
    class Animation
    {


        #region Fields


        Texture2D texture;
        float frameTime;
        bool isLooping; 

        #endregion


        #region Properties

        public Texture2D Texture
        {
            get { return texture; }
        } 

        public float FrameTime
        {
            get { return frameTime; }
        }

        public bool IsLooping
        {
            get { return isLooping; }
        }

        public int FrameCount
        {
            get { return Texture.Width / FrameWidth; }
        }

        /// <summary>
        /// Frames are taken as square, so a 480 by 48 strip gives 48-pixel frames and 480 / 48 = 10
        /// frames.
        /// </summary>
        public int FrameWidth
        {
            get { return Texture.Height; }
        }

        public int FrameHeight
        {
            get { return Texture.Height; }
        }


        #endregion
        


        /// <summary>
        /// Constructors a new animation.
        /// </summary>
        public Animation(Texture2D texture, float frameTime, bool isLooping)
        {
            this.texture = texture;
            this.frameTime = frameTime;
            this.isLooping = isLooping;
        }
    }
}
