/*
 * Plays and draws one fighter's sprite animation from the per-animation tables of a
 * FightAnimation. PlayAnimation picks an animation index, resets the frame, rotation and strike
 * state, and reads the frame count, looping flag and strike frame for it. Draw then adds elapsed
 * time, steps frames, chains to the next animation when a one-shot ends, and draws the shadow, an
 * optional walking-legs strip and the body frame from 40x40 cells. Being a struct, all timing and
 * frame state lives in the value, so Draw must be called on the stored instance and not on a copy.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// Controls playback of an Animation.
    /// </summary>
    struct FightAnimationPlayer
    {
        // Constants
        public enum AnimationType
        {
            /// <summary>
            /// Only Walk's value 1 is used by this code, as the animation whose frames supply the
            /// replacement legs in Draw; elsewhere animations are plain int indices.
            /// </summary>
            Idle = 0,
            Walk = 1,
            RightPunch = 2,
            LeftPunch = 3
        }

        // Instances
        private Level level;
        private FightAnimation animation;
        private bool isLooping;
        private bool replacelegs;
        private int leglevel;
        private bool strikeframe;
        private bool frameindexreset;
        private int strikeframenumber;
        /// <summary>
        /// Index of the current animation into every per-animation table (frame array, looping,
        /// strike frames, qualities, sounds).
        /// </summary>
        private int playing;
        private int frameIndex;
        private int legframeIndex;
        /// <summary>
        /// Cached length of the current animation's frame array, refreshed by PlayAnimation and
        /// used to wrap or clamp frameIndex.
        /// </summary>
        private int framecount;
        private int rotatestep;
        private float rotateangle;
        private float speed;
        private float zoom;
        /// <summary>
        /// Seconds carried over since the last frame step; legtime does the same for the leg cycle.
        /// </summary>
        private float time;
        private float legtime;
        public float HelicopterShadowYPos;
        public bool UsingHelicopterShadowYPos;

        /// <summary>
        /// Gets the current fight animation.
        /// </summary>
        public FightAnimation Animation
        {
            get { return animation; }
        }


        /// <summary>
        /// Gets a value indicating whether the current animation is looping.
        /// </summary>
        public bool IsLooping
        {
            get { return isLooping; }
        }

        public bool ReplaceLegs
        {
            get { return replacelegs; }
        }

        public bool StrikeFrame
        {
            get { return strikeframe; }
            set { strikeframe = value; }
        }

        public bool FrameIndexReset
        {
            get { return frameindexreset; }
            set { frameindexreset = value; }
        }

        public int StrikeFrameNumber
        {
            get { return strikeframenumber; }
            set { strikeframenumber = value; }
        }

        /// <summary>
        /// Gets the index of the animation currently playing.
        /// </summary>
        public int Playing
        {
            get { return playing; }
        }

        /// <summary>
        /// Gets the index to the current frame in the animation.
        /// </summary>
        public int FrameIndex
        {
            get { return frameIndex; }
        }

        public int LegFrameIndex
        {
            get { return legframeIndex; }
        }

        /// <summary>
        /// Gets the animation speed
        /// </summary>
        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public float Zoom
        {
            get { return zoom; }
        }

        /// <summary>
        /// Gets the origin at which the frame will be drawn.
        /// </summary>
        public Vector2 Origin
        {
            get 
            {
                // Bottom-centre of the frame, so the sprite stands on the draw position and zoom
                // scales it upward from the feet.
                return new Vector2(Animation.FrameWidth / 2.0f, (float)Animation.FrameHeight);
            }
        }

        /// <summary>
        /// Gets the origin at which the legs will be drawn.
        /// </summary>
        public Vector2 LegOrigin
        {
            get
            {
                // The leg strip is leglevel pixels tall, so this anchors it at its own bottom
                // edge.
                return new Vector2(Animation.FrameWidth / 2.0f, (float)leglevel);
            }
        }

        /// <summary>
        /// Gets the rotation point at which the frame will be drawn.
        /// </summary>
        public Vector2 RotateOrigin
        {
            get
            {
                // Centre of the frame, used as the pivot whenever Draw is given a nonzero rotate.
                return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight / 2.0f);
            }
        }

        /// <summary>
        /// Gets the origin at which the shadow will be drawn.
        /// </summary>
        public Vector2 ShadowOrigin
        {
            get
            {
                return new Vector2(10, 11);
            }
        }




        /// <summary>
        /// Clears both flags that PlayAnimation and Draw set; nothing in this struct clears them
        /// otherwise.
        /// </summary>
        public void ResetStrikeFrame()
        {
            FrameIndexReset = false;
            StrikeFrame = false;
        }

        /// <summary>
        /// Starts playing an animation.
        /// </summary>
        public void PlayAnimation(Level level, FightAnimation animation, int newanimation, bool combo, float speed)
        {
            // Leaving animation 148 for anything but 148 or 7 is redirected to 149, the player's
            // idle choice is reset to 0, and the music calls run once because the flag is cleared.
            if (this.playing == 148 && newanimation != 148 && newanimation != 7)
            {
                newanimation = 149;
                animation.Player.IdleAnimation = 0;
                if (Global.ScreenManager.StartMusicOnWakeUp)
                {
                    Global.ScreenManager.PlaySurge();
                    Global.ScreenManager.PlayFightSceneMediaPlayerMusic(1);
                    Global.ScreenManager.StartMusicOnWakeUp = false;
                }
            }

            //201 - room ckick by 9
            if (newanimation == 10)
            {
                if (animation.Player.TestVanCollisions()) newanimation = 9;
            }

            //Sets new speed
            if (this.speed == 0 || speed != 1) this.speed = speed;

            // Speed was applied just above: an explicit non-1 speed always replaces it, while the
            // default 1 only does so if the current speed is 0, so a custom speed survives later
            // default calls. Requesting the animation already playing at matching zoom returns
            // here unless combo is set.
            if (playing == newanimation & zoom / 1f == level.Zoom)
                if (!combo) return;

            // Any animation change that gets past the early return ends a dash.
            animation.Player.IsDashing = false;                        

            // Index 0 means "idle" and resolves to the player's own idle animation, also restoring
            // normal speed.
            if (newanimation == 0)
            {
                newanimation = animation.Player.IdleAnimation;
                this.speed = 1f;
            }

            // Rotation, strike and leg state are reset for every new animation; frameindexreset is
            // raised so callers can see a fresh start.
            replacelegs = false;
            this.level = level;
            this.animation = animation;
            playing = newanimation;
            zoom = 1f;
            framecount = this.Animation.AnimationFrameArray[playing].Length;
            isLooping = this.Animation.AnimationLooping[playing];
            rotatestep = 0;
            rotateangle = 0f;
            frameindexreset = true;
            strikeframe = false;
            strikeframenumber = this.Animation.AnimationStrikeFrames[playing];
            // A combo keeps frameIndex and time, so the new animation continues from the same
            // frame number and its tables are read at that index.
            if (!combo)
            {
                frameIndex = 0;
                time = 0.0f;
            }
        }

        /// <summary>
        /// Defaults speed to 1, which keeps the current speed as described in the main overload.
        /// </summary>
        public void PlayAnimation(Level level, FightAnimation animation, int a, bool combo)
        {
            PlayAnimation(level, animation, a, combo, 1f);
        }

        public void PlayAnimation(Level level, FightAnimation animation, int a)
        {
            PlayAnimation(level, animation, a, false, 1f);
        }

        /// <summary>
        /// Draws the current frame 
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color,
                          float rotate, float layer, int freezeframe, bool replegs, int leglevel)
        {
            // The legs settings are stored before the null check and persist until the next full
            // Draw call.
            replacelegs = replegs;
            this.leglevel = leglevel;
            if (this.Animation == null)
                throw new NotSupportedException("No animation is currently playing.");

            // return origin
            Vector2 origin = Origin;
            // The vertical offset is read for the frame shown before time is advanced below.
            Vector2 newposition = position + new Vector2(0.0f, (float)animation.YDrawOffset[playing][FrameIndex]);

            // Process passing time
            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Each step consumes one frame duration, the animation's Speed quality times speed.
            // Example: duration 0.1 and 0.25 s accumulated gives two steps with 0.05 s left over.
            while (time > this.Animation.AnimationQualities[(int)AnimationProperties.Speed][playing] * speed)
            {
                time -= this.Animation.AnimationQualities[(int)AnimationProperties.Speed][playing] * speed;

                //201 - truck going to lightzone
                if ((playing == 108) && (frameIndex == 1))
                {
                    // Each step taken while animation 108 is on frame 1 adds 10 to the player's
                    // TestCount.
                    playing = 108;
                    Animation.Player.TestCount += 10;
                }

                // Advances the time and sees if we've moved to a new frame.
                if (IsLooping)
                {
                    frameIndex = (frameIndex + 1) % framecount;
                }
                else
                {
                    // One-shot animations stop on their last frame; reaching it starts the
                    // animation listed in AnimationPlayNext.
                    frameIndex = System.Math.Min(frameIndex + 1, framecount - 1);
                    
                    //Plays the next animation once the last frame is reached
                    if (frameIndex == framecount - 1)
                    {
                        // This re-enters PlayAnimation on the same struct with the stored level
                        // and animation, so playing, framecount and frameIndex change inside this
                        // loop; if the next index equals the current one at matching zoom, it
                        // returns early and the last frame holds.
                        PlayAnimation(level, animation, this.Animation.AnimationPlayNext[playing]);
                        // rotate is a local copy, so the new animation's Rotate quality affects
                        // only the rest of this Draw call.
                        rotate = (this.Animation.AnimationQualities[(int)AnimationProperties.Rotate][playing]);
                    }
                }

                //Handles rotating targets
                if (rotate > 0)
                {
                    // Rotation moves one eighth-turn per frame step, reversed when the sprite is
                    // mirrored, with rotatestep wrapping within 0..7.
                    if (spriteEffects == SpriteEffects.None)
                        rotatestep++;
                    else
                        rotatestep--;

                    if (rotatestep > 7) rotatestep = 0;
                    if (rotatestep < 0) rotatestep = 7;

                    // Angle is roughly two pi minus rotatestep quarter-pi units; rotatestep 2
                    // gives 6.283 - 1.57075 = 4.71225 radians.
                    rotateangle = 6.283f - (0.785375f * rotatestep);
                }
                else if (rotate < 0)
                {
                    if (spriteEffects == SpriteEffects.None)
                        rotatestep--;
                    else
                        rotatestep++;

                    if (rotatestep > 7) rotatestep = 0;
                    if (rotatestep < 0) rotatestep = 7;

                    rotateangle = 6.283f - (0.785375f * rotatestep);
                }
                else rotateangle = 0;

                // Raised each time a looping animation wraps back to frame 0.
                if (frameIndex == 0) frameindexreset = true;

                // Sounds fire on frame steps only, for the frame just reached, including frame 0
                // of a chained animation.
                if (this.Animation.PlaySound[playing][FrameIndex] > 0)
                    this.animation.Player.PlayAnimationSound(this.Animation.PlaySound[playing][FrameIndex]);
            }

            // Checked once per Draw after stepping; the flag stays true until ResetStrikeFrame or
            // PlayAnimation clears it.
            if (frameIndex == strikeframenumber)
                strikeframe = true;

            if (rotate != 0)
            {
                origin = RotateOrigin;
                // With the centre as origin, the position is raised by half the zoomed frame
                // height so the body keeps roughly the same standing point; the Y draw offset is
                // not applied in this case.
                newposition = new Vector2(position.X, position.Y - RotateOrigin.Y * zoom);
            }

            int animationframe;

            // A freeze frame of 0 or more is drawn as given and skips the negative-frame mirroring
            // below.
            if (freezeframe > -1)
                animationframe = freezeframe;
            else
            {
                if (this.Animation.AnimationFrameArray[playing][FrameIndex] < 0)
                {
                    // A negative frame number means the same cell drawn mirrored: -23 draws cell
                    // 23 with the flip toggled.
                    animationframe = this.Animation.AnimationFrameArray[playing][FrameIndex] * -1;
                    if (spriteEffects == SpriteEffects.None)
                        spriteEffects = SpriteEffects.FlipHorizontally;
                    else
                        spriteEffects = SpriteEffects.None;
                }
                else
                    animationframe = this.Animation.AnimationFrameArray[playing][FrameIndex];
            }

            int srow, scolumn;

            // The frame number encodes row and column: below 10 it is row 0, column n; otherwise
            // the row is its leading digit. Example: 23 gives srow 2, scolumn 3, source (120, 80,
            // 40, 40).
            srow = animationframe;
            scolumn = 0;
            if (srow < 10) srow = 0;
            while (srow >= 10) srow /= 10;
            scolumn = animationframe - (srow * 10);

            //Sets default source. Each frame is a 40x40 cell
            Rectangle source = new Rectangle(scolumn * 40, srow * 40, 40, 40);

            //Draw the leg shadow
            if (!this.Animation.Player.FightScene.SpecialTruckLevel ||
                (Animation.Player.Position.X > 22 && Animation.Player.Position.X < 295 &&
                Animation.Player.Position.Y > 77 && Animation.Player.Position.Y < 106))
            {
                // The shadow is skipped only on the special truck level when the player is outside
                // the given box; it uses a fixed helicopter Y once SetHelicopterShadowPosition has
                // run, else the player's Y, at half zoom and one layer unit below the player's Y.
                if (UsingHelicopterShadowYPos)
                    spriteBatch.Draw(Animation.ShadowTexture, new Vector2(position.X, HelicopterShadowYPos),
                        Animation.ShadowSource, Color.White, 0f, ShadowOrigin, (zoom) / 2, SpriteEffects.None, (((Animation.Player).Position.Y)) - 1f);
                else
                    spriteBatch.Draw(Animation.ShadowTexture, new Vector2(position.X, Animation.Player.Position.Y),
                        Animation.ShadowSource, Color.White, 0f, ShadowOrigin, (zoom) / 2, SpriteEffects.None, (((Animation.Player).Position.Y)) - 1f);
            }

            if (replacelegs)
            {
                // Process passing time
                if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                    legtime += (float)gameTime.ElapsedGameTime.TotalSeconds;

                // The legs cycle through the first 4 frames of animation 1 on their own timer, at
                // that animation's Speed quality unscaled by speed.
                while (legtime > this.Animation.AnimationQualities[(int)AnimationProperties.Speed][1])
                {
                    legtime -= this.Animation.AnimationQualities[(int)AnimationProperties.Speed][1];
                    legframeIndex = (legframeIndex + 1) % 4;
                }

                // The body cell is cut to its top 40 - leglevel rows and the legs are taken from
                // the bottom leglevel rows of the leg cell; with leglevel 15 the body is 25 rows
                // and the legs start at y 25.
                source = new Rectangle(scolumn * 40, srow * 40, 40, (40 - leglevel));
                Rectangle legsource = new Rectangle(Animation.AnimationFrameArray[1][legframeIndex] * 40,
                    (40 - leglevel), 40, leglevel);

                spriteBatch.Draw(Animation.Texture, newposition, legsource, color, rotateangle, LegOrigin,
                    zoom, spriteEffects, layer);
            }

            // Draw the current frame.
            spriteBatch.Draw(Animation.Texture, newposition, source, color, rotateangle, origin,
                             zoom, spriteEffects, layer);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, 
                         Color color, float rotate, float layer, int freezeframe)
        {
            // Turns off replacement legs and reuses the last stored leglevel.
            Draw(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, freezeframe, false, leglevel);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            // White tint, no rotation, layer 0, and freezeframe -1 meaning the animated frame is
            // used.
            Draw(gameTime, spriteBatch, position, spriteEffects, Color.White, 0f, 0f, -1);
        }

        public void SetHelicopterShadowPosition()
        {
            // Freezes the shadow at the player's current Y; nothing in this struct sets
            // UsingHelicopterShadowYPos back to false.
            HelicopterShadowYPos = Animation.Player.Position.Y;
            UsingHelicopterShadowYPos = true;
        }
    }          
}
