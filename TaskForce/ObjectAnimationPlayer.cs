/*
 * Plays a sprite-strip animation for one game object and draws its current frame with SpriteBatch.
 * PlayAnimation selects the strip, start frame and scale. Each Draw or Draw2 call then adds the
 * elapsed game time unless a pause screen is showing, advances whole frames, and works out the
 * spin or swing angle, pivot and depth before drawing. The struct keeps time, frame and rotation
 * state between calls, so those calls must be made on a stored variable rather than on a temporary
 * copy. Each overload fills in defaults and forwards to the full Draw or Draw2.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// Represents a currently-playing animation.
    /// </summary>
    internal struct ObjectAnimationPlayer
    {
        #region Fields

        // The animation being played.
        private ObjectAnimation animation;
        /// <summary>
        /// Eighth-turn step used by spinning objects, kept from 0 to 7. It persists across frames
        /// so the spin continues smoothly.
        /// </summary>
        private int rotatestep;
        /// <summary>
        /// Angle in radians passed to SpriteBatch. It keeps its last value between calls, so a
        /// spinning sprite holds its angle until the next whole frame elapses.
        /// </summary>
        private float rotateangle;

        // The current XY frame of animation being played.
        private int frameIndex;
        /// <summary>
        /// Scale passed to SpriteBatch.Draw, set by PlayAnimation.
        /// </summary>
        private float zoom;

        // The amount of time in seconds that the current animation has been playing for.
        public float time;
        /// <summary>
        /// Used to offset this object's draw depth so that objects on the same layer sort in a
        /// stable order.
        /// </summary>
        private int objectnumber;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the currently-playing animation.
        /// </summary>
        public ObjectAnimation Animation
        {
            get { return animation; }
        }

        /// <summary>
        /// Gets the current XY frame of animation being played.
        /// </summary>
        public int FrameIndex
        {
            get { return this.frameIndex; }
            set { this.frameIndex = value; }
        }

        public float Zoom
        {
            get { return this.zoom; }
            set { zoom = value; }
        }

        /// <summary>
        /// Gets an origin at the bottom center of the current frame.
        /// </summary>
        public Vector2 Origin
        {
            get
            {
                // Bottom-center pivot, so the given position marks where the sprite's feet touch.
                return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight);
            }
        }

        public Vector2 RotateOrigin
        {
            get
            {
                // Center pivot used when the sprite spins.
                return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight / 2.0f);
            }
        }

        public Vector2 HangOrigin
        {
            get
            {
                // Pivot three pixels below the top edge, so the sprite swings from that point when
                // it hangs.
                return new Vector2(Animation.FrameWidth / 2.0f, 3.0f);
            }
        }

        public int ObjectNumber
        {
            get { return objectnumber; }
            set { objectnumber = value; }
        }

        #endregion

        #region Animation Playback Methods

        /// <summary>
        /// Begins or continues playback of an animation.
        /// </summary>
        public void PlayAnimation(Level level, ObjectAnimation animation)
        {
            // Starts from frame 0 at normal scale.
            PlayAnimation(level, animation, 0, 1.0f);
        }


        public void PlayAnimation(Level level, ObjectAnimation animation, int startframe)
        {
            PlayAnimation(level, animation, startframe, 1.0f);
        }

        /// <summary>
        /// A repeated call with the same animation returns early, keeping the current frame, time
        /// and zoom, so it is safe to call every update.
        /// </summary>
        public void PlayAnimation(Level level, ObjectAnimation animation, int startframe, float scale)
        {
            // If this animation is already running, do not restart it.
            if (Animation == animation)
                return;

            // Start the new animation.
            this.animation = animation;
            this.frameIndex = startframe;
            this.time = 0.0f;

            this.zoom = scale;

        }

        /// <summary>
        /// Advances the time position and draws the current frame of the animation.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int holdframe, float hang)
        {
            Vector2 mainorigin = Origin;
            Vector2 mainposition = position;
            // Small depth offset per object. For example, object 3 gives 3 * 0.001 + 0.0001 =
            // 0.0031, which is added to layer.
            float drawlayer = (objectnumber * 0.001f) + 0.0001f;

            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");


            // While either pause screen is showing, time stops accumulating, so the frame and spin
            // freeze.
            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
            {
                // Process passing time.
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            }


            // A loop rather than an if, so a long frame still advances several frames. For
            // example, with FrameTime 0.1 and time 0.25, two frames advance and 0.05 carries over.
            while (time > (Animation.FrameTime))
            {
                time -= Animation.FrameTime;

                // Each frame steps a quarter pi, or one eighth of a turn. The direction is
                // reversed for a flipped sprite. For example, rotatestep 2 gives 6.283 - 1.57075 =
                // 4.71225 radians.
                if (rotate > 0f)
                {
                    if (spriteEffects == SpriteEffects.None)
                        rotatestep++;
                    else
                        rotatestep--;

                    if (rotatestep > 7)
                        rotatestep = 0;
                    if (rotatestep < 0)
                        rotatestep = 7;

                    rotateangle = 6.283f - (0.785375f * (float)rotatestep);
                }

                // The values 23, 24 and 25 are also greater than 0, so the step above still runs,
                // but these fixed tilts then replace its angle.
                if (rotate == 23)  // portal in
                {
                    rotateangle = 0.3926875f;  // 22.5
                }

                if (rotate == 24) // portal out
                {
                    rotateangle = -0.3926875f;  // 22.5
                }
                if (rotate == 25) // portal  other
                {
                    rotateangle = -0.19634375f;   // 11.25
                }



                if (Animation.IsLooping)
                {
                 
                    // Wraps to the start. For example, with FrameCount 4, frame 3 goes back to 0.
                    frameIndex = (FrameIndex + 1) % Animation.FrameCount;
                 
                }
                else
                {    
                    // A non-looping animation stops on its last frame.
                    frameIndex = Math.Min(FrameIndex + 1, Animation.FrameCount - 1);
                }
            }

            // Overrides the frame after time has advanced. The stored index stays at holdframe, so
            // normal playback resumes from there once holdframe is -1.
            if (holdframe > -1)
                frameIndex = holdframe;

            // Frames sit side by side in one row, starting at Source. The frame's x equals
            // FrameIndex * FrameWidth + Source.X.
            Rectangle source = new Rectangle(this.FrameIndex * Animation.FrameWidth + Animation.Source.X, Animation.Source.Y, Animation.FrameWidth, Animation.FrameHeight);


            if (rotate > 0f)
            {
                mainorigin = RotateOrigin;
                // The pivot is now the center, so the position moves up half a frame to keep the
                // sprite's bottom at the given point.
                mainposition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }
            else if (hang > 0f)
            {
                mainorigin = HangOrigin;
                mainposition = new Vector2(position.X, position.Y - HangOrigin.Y);
                // Tilt grows as hang falls below 200. For example, hang 100 gives (100 / 10) *
                // 0.06283 = 0.6283 radians.
                rotateangle = ((200f - hang) / 10f) * 0.06283f;  // change angle to reflect speed
            }
            else
                rotateangle = 0.0f;


            // Sprite-sheet animations draw from a shared sheet picked by ObjectSheetNumber. Others
            // draw from their own texture.
            if (Animation.ObjectUsesSpriteSheet == true)                            // location of coins, hurt objects, other
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[Animation.ObjectSheetNumber], mainposition, source, color, rotateangle, mainorigin, zoom, spriteEffects, (layer + drawlayer));
            else
                spriteBatch.Draw(Animation.Texture, mainposition, source, color, rotateangle, mainorigin, zoom, spriteEffects, (layer + drawlayer));

        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            // Uses an untinted sprite, no spin, layer 0, no held frame and no hang.
            Draw(gameTime, spriteBatch, position, spriteEffects, Color.White, 0f, 0f, -1, 0f);
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer)
        {
            Draw(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, -1, 0f);
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int holdframe)
        {
            Draw(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, holdframe, 0f);
        }

        /// <summary>
        /// Same as the full Draw, except that a sprite-sheet animation draws from the sheet after
        /// ObjectSheetNumber and always in white, ignoring color.
        /// </summary>
        public void Draw2(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int holdframe, float hang)
        {
            Vector2 mainorigin = Origin;
            Vector2 mainposition = position;
            float drawlayer = (objectnumber * 0.001f) + 0.0001f;

            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");


            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
            {
                // Process passing time.
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            }


            while (time > (Animation.FrameTime))
            {
                time -= Animation.FrameTime;

                if (rotate > 0f)
                {
                    if (spriteEffects == SpriteEffects.None)
                        rotatestep++;
                    else
                        rotatestep--;

                    if (rotatestep > 7)
                        rotatestep = 0;
                    if (rotatestep < 0)
                        rotatestep = 7;

                    rotateangle = 6.283f - (0.785375f * (float)rotatestep);
                }

                if (rotate == 23)  // portal in
                {
                    rotateangle = 0.3926875f;  // 22.5
                }

                if (rotate == 24) // portal out
                {
                    rotateangle = -0.3926875f;  // 22.5
                }
                if (rotate == 25) // portal  other
                {
                    rotateangle = -0.19634375f;   // 11.25
                }



                if (Animation.IsLooping)
                {

                    frameIndex = (FrameIndex + 1) % Animation.FrameCount;

                }
                else
                {
                    frameIndex = Math.Min(FrameIndex + 1, Animation.FrameCount - 1);
                }
            }

            if (holdframe > -1)
                frameIndex = holdframe;

            Rectangle source = new Rectangle(this.FrameIndex * Animation.FrameWidth + Animation.Source.X, Animation.Source.Y, Animation.FrameWidth, Animation.FrameHeight);


            if (rotate > 0f)
            {
                mainorigin = RotateOrigin;
                mainposition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }
            else if (hang > 0f)
            {
                mainorigin = HangOrigin;
                mainposition = new Vector2(position.X, position.Y - HangOrigin.Y);
                rotateangle = ((200f - hang) / 10f) * 0.06283f;  // change angle to reflect speed
            }
            else
                rotateangle = 0.0f;


            // This picks the sheet one index past ObjectSheetNumber and ignores the color
            // argument.
            if (Animation.ObjectUsesSpriteSheet == true)                            // location of coins, hurt objects, other
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[Animation.ObjectSheetNumber +1], mainposition, source, Color.White, rotateangle, mainorigin, zoom, spriteEffects, (layer + drawlayer));
            else
                spriteBatch.Draw(Animation.Texture, mainposition, source, color, rotateangle, mainorigin, zoom, spriteEffects, (layer + drawlayer));

        }

        public void Draw2(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            // Uses the same defaults as the short Draw overload.
            Draw2(gameTime, spriteBatch, position, spriteEffects, Color.White, 0f, 0f, -1, 0f);
        }
        public void Draw2(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer)
        {
            // No held frame and no hang.
            Draw2(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, -1, 0f);
        }

        #endregion

    }
}
