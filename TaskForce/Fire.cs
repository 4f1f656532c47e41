/*
 * Animates a small flickering fire sprite. The constructor picks a random starting frame and frame
 * delay, Update steps through four frames on a countdown timer, and Draw layers the current frame
 * twice at low opacity. At difficulty 3 the white and yellow tints become lime and green.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    class Fire
    {
        #region Fields
        Color color1 = Color.White;
        Color color2 = Color.Yellow;

        Texture2D image;
        Vector2 position;
        float scale;
        bool isActive = true;

        float animationspeed = 0.25f;
        
        #endregion

        /// <summary>
        /// Seconds left before the next frame. Starting at 0.25 delays the first advance; after
        /// that the timer is reloaded from animationspeed.
        /// </summary>
        float animationTime = 0.25f;
        int animationframe = 0;

        #region Initialiation

        public Fire(Vector2 position, float scale)
        {
            this.position = position;
            this.scale = scale;

            Global.FillRandom();
            // Both random draws are sorted into four bands (below 25, below 50, below 575, the
            // rest), so separate fires start out of step.
            int randomness = Global.GetRandom();
            if (randomness < 25)
                animationframe = 0;
            else if (randomness < 50)
                animationframe = 1;
            else if (randomness < 575)
                animationframe = 2;
            else
                animationframe = 3;

            randomness = Global.GetRandom();
            if (randomness < 25)
                animationspeed = 0.13f;
            else if (randomness < 50)
                animationspeed = 0.14f;
            else if (randomness < 575)
                animationspeed = 0.15f;
            else
                animationspeed = 0.16f;

            if(Global.Difficulty==3)
            {
                this.color1 = Color.Lime;
                this.color2 = Color.Green;
            }
        }

        #endregion

        #region Update and Draw

        public void Update(GameTime gameTime)
        {
            //Update Animation
            animationTime = Math.Max(0, animationTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            // The Math.Max clamp above makes zero reachable, and any time past zero is dropped
            // rather than carried over. Frame 3 advances to 4 and wraps to 0.
            if (animationTime == 0)
            {
                animationframe++;
                if (animationframe == 4)
                    animationframe = 0;
                animationTime = animationspeed;
            }
        }

        /// <summary>
        /// Draws the fire on the screen.
        /// </summary>
        public virtual void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!isActive)
                return;

            // Draw image
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], position, new Rectangle(2 + 16 * animationframe, 99, 16, 20), color2 * .25f, 0.0f, new Vector2(8, 20), scale, SpriteEffects.None, position.Y + 99999.0f);
            // The same 16x20 cell, at x = 2 + 16 * frame (frame 2 gives 34), is drawn again
            // mirrored and fainter over the first. Its origin is at the bottom centre, and its
            // depth comes from the Y position.
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], position, new Rectangle(2 + 16 * animationframe, 99, 16, 20), color1 * .15f, 0.0f, new Vector2(8, 20), scale, SpriteEffects.FlipHorizontally, position.Y + 99999.0f);
        }

        #endregion

    }

}
