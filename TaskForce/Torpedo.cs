/*
 * Moves a small projectile in a straight line toward a destination, then plays an explosion sound
 * once and runs a 17-frame explosion animation at the point where it crossed the destination's Y.
 * After that animation Destroy becomes true. Update moves the projectile and advances the explode
 * flag and frame, and Draw reads them to choose the projectile or explosion image.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    class Torpedo
    {
        /// <summary>
        /// Velocity in units per second: the unit vector toward the destination multiplied by
        /// speed.
        /// </summary>
        Vector2 direction = new Vector2(0f, 0f);
        Vector2 position;
        Vector2 destination;
        Color color = Color.White;
        bool explode = false;
        float speed = 1f;
        float rotate = 0f;

        int frame = 0;
        /// <summary>
        /// Seconds left before the next explosion frame.
        /// </summary>
        float animationtimer = 0.07f;

        private bool destroy;

        /// <summary>
        /// Becomes true after the last explosion frame, and nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool Destroy
        {
            get { return destroy; }
            private set { destroy = value; }
        }

        public Torpedo(Vector2 startposition, Vector2 destination, float speed)
        {
            position = startposition;
            this.destination = destination;
            Vector2 normalisedistance = Vector2.Normalize(destination - startposition);
            direction = normalisedistance * speed;
            this.speed = speed;
        }

        private void LoadContent()
        {
           

        }

        

        public void Update(GameTime gameTime)
        {
            float delta = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Arrival is judged only by Y passing destination.Y, so the path is expected to move
            // downward.
            if (position.Y > destination.Y)
            {
                if (!explode)
                {
                    // The sound gets quieter and pans further the farther the destination is from
                    // X = 640: for a destination at X = 340, the volume factor is 0.1 - 300/6000 =
                    // 0.05 and the pan is 0.3.
                    double volumimodifier = 0.1f - Math.Abs(640f - destination.X) / 6000f;
                    float pan = (640f - destination.X) / 1000f;
                    Global.ScreenManager.PlaySound(Global.ScreenManager.explosionsounds[0], (float)volumimodifier * Global.SoundEffectsVolume, 0f, pan, false);
                }
                animationtimer = Math.Max(0, animationtimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (animationtimer == 0f)
                {
                    frame++;
                    // With 0.07 seconds per frame, frames 0 to 16 play for about 1.19 seconds
                    // before Destroy is set.
                    if (frame > 16) Destroy = true;                    
                    animationtimer = 0.07f;
                }
                // Setting explode after the sound check is what keeps the sound to its first
                // explosion update.
                explode = true;
                return;
            }

            position += direction * delta;
            // The spin only advances while in flight, so the explosion keeps the last angle.
            rotate += 10f * delta;


        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (explode)
            {
                // Each explosion frame is a 75×75 cell, stepped 75 to the right per frame, centred
                // on the position and drawn three times larger.
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], position, new Rectangle?(new Rectangle(2 + frame * 75, 1644, 75, 75)), Color.White, rotate, new Vector2(37f, 37f), 3f, SpriteEffects.None, 104f);
            }
            else
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, position, new Rectangle?(new Rectangle(303, 769, 9, 9)), color * 0.75f, rotate, new Vector2(4f, 4f), 3f, SpriteEffects.None, 104f);
        }
    }
}
