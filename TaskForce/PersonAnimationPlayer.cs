/*
 * Animates and draws one fighter sprite that is assembled from separate leg, body, flesh, head and
 * shadow pieces cut from shared sprite sheets. PlayAnimation selects an animation number and
 * resets the timing state. Each Draw call then advances time, steps frames, fires strike, sound
 * and reset flags, and chains to a follow-up animation when a non-looping one ends. It then uses
 * the per-frame tables in Global.AnimationManager to build source rectangles, offsets and head
 * tilt for that frame. RenderFrame paints a chosen frame without advancing anything, and Draw2 and
 * Draw2Old paint an alternate ghostly look.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
#endregion

namespace TaskForce
{
    /// <summary>
    /// Because this is a struct, every method mutates the variable it is called on; calling Draw
    /// through a copy (for example a value returned by a property getter) advances and latches
    /// state only on that copy.
    /// </summary>
    internal struct PersonAnimationPlayer
    {
        /// <summary>
        /// Kept so that the frame loop in the Draw methods can call PlayAnimation again with the
        /// same level when an animation finishes.
        /// </summary>
        private Level level;
        private PersonAnimation animation;

        /// <summary>
        /// Head tilt in radians, rebuilt every draw from the frame table's degree value and
        /// mirrored by direction.
        /// </summary>
        private float headrotateangle;

        /// <summary>
        /// Source rectangles and draw positions are recomputed on every draw call; holding them in
        /// fields only carries the last frame's values between calls.
        /// </summary>
        private Rectangle headsource;
        private Vector2 headdrawposition;

        private Vector2 bodydrawposition;
        private Rectangle bodysource;
        /// <summary>
        /// Filled only by Draw2, which uses it for its jittered overlay body.
        /// </summary>
        private Rectangle bodysourcetheylive;

        private Rectangle fleshsource;
        private Rectangle legsource;

        /// <summary>
        /// Copied from AnimationLooping when an animation starts; it decides between wrapping and
        /// clamping the frame index.
        /// </summary>
        private bool isLooping;
        private bool replacelegs;
        /// <summary>
        /// Latched true by the frame loop when the strike frame is entered; only PlayAnimation or
        /// the setter clears it.
        /// </summary>
        private bool strikeframe;
        /// <summary>
        /// Latched true when the frame index wraps to 0 and when an animation starts; outside code
        /// reads it and clears it through the setter.
        /// </summary>
        private bool frameindexreset;

        /// <summary>
        /// Animation number used as the row index into every AnimationManager table (frames,
        /// looping, timing, strike, sound, Y offsets).
        /// </summary>
        private int playing;
        private int frameIndex;
        private int legframeIndex;
        /// <summary>
        /// Length of this animation's frame list, cached at start so the frame loop can wrap or
        /// clamp without a lookup.
        /// </summary>
        private int framecount;

        /// <summary>
        /// Eighth-of-a-turn counter kept in 0..7 while a rotating draw is active.
        /// </summary>
        private int rotatestep;
        private float rotateangle;

        /// <summary>
        /// +1 when drawn unflipped, -1 when flipped horizontally; it multiplies every X offset and
        /// the head tilt so they mirror with the sprite.
        /// </summary>
        private int direction;
        /// <summary>
        /// Extra amount subtracted from the shadow's Y in Draw, on top of the person's PositionZ.
        /// </summary>
        private int heldshadowoffset;

        /// <summary>
        /// The shown code only ever sets zoom to 1 and size to 0, in PlayAnimation; both still feed
        /// the sprite scale factors.
        /// </summary>
        private float zoom;
        private float size;

        /// <summary>
        /// Seconds gathered since the last frame step; the frame loop subtracts one frame duration
        /// per step and keeps the remainder.
        /// </summary>
        private float time;
        private float legtime;

        /// <summary>
        /// Per-draw tints. The Corpse Overrides branches choose them before any sprite is drawn.
        /// </summary>
        private Color headcolor;
        private Color fleshcolor;
        private Color bodycolor;
        private Color legcolor;

        /// <summary>
        /// Divided by 1000 in Draw to separate the depth bands of different people.
        /// </summary>
        private int personnumber;

        public PersonAnimation Animation
        {
            get { return animation; }
        }

        public bool IsLooping
        {
            get { return isLooping; }
        }

        public bool ReplaceLegs
        {
            get { return replacelegs; }
        }

        /// <summary>
        /// Consumers read this after a Draw and set it back to false to handle the hit once.
        /// </summary>
        public bool StrikeFrame
        {
            get { return strikeframe; }
            set { strikeframe = value; }
        }

        /// <summary>
        /// Set back to false by consumers once they have acted on a loop restart or a new
        /// animation.
        /// </summary>
        public bool FrameIndexReset
        {
            get { return frameindexreset; }
            set { frameindexreset = value; }
        }

        #region Render Info
        public enum AnimationType
        {
            Idle,
            Walk,
            RightPunch,
            LeftPunch,
        };

        public int Playing
        {
            get { return playing; }
        }

        public int FrameIndex
        {
            get { return frameIndex; }
        }

        public int LegFrameIndex
        {
            get { return legframeIndex; }
        }

        /// <summary>
        /// Raises the shadow when something is held; Draw subtracts it from the shadow's Y.
        /// </summary>
        public int heldShadowOffset
        {
            get { return heldshadowoffset; }
            set { heldshadowoffset = value; }
        }

        public float Zoom
        {
            get { return zoom; }
        }

        /// <summary>
        /// X is half the frame width; Y uses FrameWidth as well, not FrameHeight.
        /// </summary>
        public Vector2 Origin
        {
            get
            {
                return new Vector2(Animation.FrameWidth / 2.0f, (float)Animation.FrameWidth);
            }
        }

        /// <summary>
        /// Bottom-centre of the leg cell, raised 2 px, so legs scale and rotate about the feet.
        /// </summary>
        public Vector2 LegsOrigin
        {
            get { return new Vector2(Animation.LegSize.X / 2, Animation.LegSize.Y - 2); }
        }

        /// <summary>
        /// Centre of the head cell, so the per-frame head tilt pivots in place instead of swinging
        /// the head.
        /// </summary>
        public Vector2 HeadOrigin
        {
            get { return new Vector2(Animation.HeadSize.X / 2, Animation.HeadSize.Y / 2); }
        }

        /// <summary>
        /// Bottom-centre of the body cell, raised 2.5 px, which keeps the torso anchored where it
        /// meets the legs.
        /// </summary>
        public Vector2 BodyOrigin
        {
            get { return new Vector2(Animation.BodySize.X / 2, Animation.BodySize.Y - 2.5f); }
        }

        public Vector2 ShadowOrigin
        {
            // A fixed pixel pivot in the shadow texture; it does not depend on the animation's
            // sizes.
            get { return new Vector2(10, 11); }
        }

        public Vector2 LegOrigin
        {
            get { return new Vector2(Animation.FrameWidth / 2.0f, 30); }
        }

        /// <summary>
        /// Frame centre. When rotate is positive the draw methods raise the draw position by its Y
        /// so the figure spins around its middle.
        /// </summary>
        public Vector2 RotateOrigin
        {
            get
            {
                return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight / 2.0f);
            }
        }

        /// <summary>
        /// Sets the depth offset that Draw adds through layertweak, e.g. person 4 adds 0.004.
        /// </summary>
        public int PersonNumber
        {
            get { return personnumber; }
            set { personnumber = value; }
        }
        #endregion

        #region Animation Methods
        /// <summary>
        /// Starts animation number a. The early guards run first, so some outgoing animations fire
        /// side effects or block the change; otherwise it resets frame index, timers, rotation and
        /// latches and reloads frame count and looping from AnimationManager.
        /// </summary>
        public void PlayAnimation(Level level, PersonAnimation animation, int a)
        {
            // The single & evaluates both comparisons. Since zoom is set to 1 here, a repeat
            // request with the same number returns early only while level.Zoom equals the stored
            // zoom.
            if (playing == a & zoom == level.Zoom) return; // Already playing this animation.
            // Leaving animation 55 calls DestroyHeldCocktail; this runs before the 73 guard below,
            // so it happens even if the switch is then refused.
            if (playing == 55) Animation.Person.DestroyHeldCocktail();
            // While animation 73 is playing, no call can replace it, including the automatic
            // follow-up from the frame loop; the player stays on its last clamped frame.
            if (playing == 73) return;

            // Leaving animation 8 calls Solidify on the person before the new animation's state is
            // set.
            if (playing == 8) Animation.Person.Solidify();

            if (a == 18) a = 18;
            replacelegs = false;
            // Stored before the tables are read so later automatic restarts reuse the same level
            // and animation set.
            this.level = level;
            this.animation = animation;
            playing = a;
            frameIndex = 0;
            time = 0.0f;
            legtime = 0.0f;
            zoom = 1.0f;
            size = 0.0f;
            // framecount must be at least 1 for the modulo and the clamp in the frame loop to
            // index valid entries.
            framecount = Global.AnimationManager.AnimationFrameArray[playing].Length;
            isLooping = Global.AnimationManager.AnimationLooping[playing];
            strikeframe = false;
            rotatestep = 0;
            rotateangle = 0.0f;
            // Set true so consumers see a fresh start exactly as they do when a looping animation
            // wraps.
            frameindexreset = true;
        }

        /// <summary>
        /// Forwards to the person's TauntDialog; no animation state changes.
        /// </summary>
        public void PlayTauntDialog()
        {
            Animation.Person.TauntDialog();
        }
        #endregion

        #region Render Methods
        /// <summary>
        /// Paints frame number framenumber directly: no timer, no sound, no shadow and no mirroring
        /// for negative entries. It reuses the rotateangle and zoom left by the last Draw, so
        /// rotate here only shifts the draw position.
        /// </summary>
        public void RenderFrame(SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int framenumber)
        {
            if (Animation == null) throw new NotSupportedException("No animation is currently playing.");

            Vector2 drawposition = position;

            // Corpse Overrides
            if (color != Color.White)
            {
                headcolor = color;
                fleshcolor = color;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }
            else
            {
                headcolor = Animation.HeadColor;
                fleshcolor = Animation.FleshColor;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }

            // Lifts the anchor by half the frame height so a rotated figure turns about its
            // centre; this replaces the caller's Y position.
            if (rotate > 0)
            {
                drawposition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }

            int f = framenumber;

            // Column 3 of the frame table is a cell index in rows of 20 columns. Values 0–19 map
            // to row 0, 20–39 to row 1, and anything higher to row 2.
            int row = Global.AnimationManager.FourPanelFrameFramework[f][3];
            if (row < 20) row = 0;
            else if (row < 40) row = 1;
            else row = 2;

            // Column within the row. For example a cell value of 27 gives row 1 and frame 7.
            int frame = Global.AnimationManager.FourPanelFrameFramework[f][3] - row * 20;

            // Set from the sprite effects before offsets are built, so every X offset below
            // mirrors with the sprite.
            if (spriteEffects == SpriteEffects.None) direction = 1;
            else direction = -1;

            headsource = new Rectangle((int)animation.headtopleft.X +
                (Global.AnimationManager.FourPanelFrameFramework[f][6] * (int)Animation.HeadSize.X), (int)animation.headtopleft.Y, (int)Animation.HeadSize.X, (int)Animation.HeadSize.Y);
            
            // Body cell offset from the animation's top-left in its sheet. With a 40x60 body, row
            // 1 and frame 7 start at bodytopleft plus (280, 60).
            bodysource = new Rectangle((int)animation.bodytopleft.X + (frame * (int)Animation.BodySize.X), 
                (int)animation.bodytopleft.Y + (row * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            
            // Legs use column 0 of the frame table as their cell index, a strip along one row,
            // independent of the body's row/frame split.
            Rectangle legsource = new Rectangle((int)animation.legtopleft.X +
                (Global.AnimationManager.FourPanelFrameFramework[f][0] * (int)Animation.LegSize.X), (int)animation.legtopleft.Y, (int)Animation.LegSize.X, (int)Animation.LegSize.Y);
            
            fleshsource = new Rectangle((int)animation.fleshtopleft.X +
                (frame * (int)Animation.BodySize.X), (int)animation.fleshtopleft.Y + (row * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);

            // Column 9 holds degrees; 3.1415/180 converts to radians, so 10 gives about 0.1745,
            // negated when flipped.
            headrotateangle = 3.1415f / 180 * Global.AnimationManager.FourPanelFrameFramework[f][9] * direction;

            // The head position adds a per-size base offset (type table columns 14 and 15), the
            // animation's own head offset and the frame's columns 7 and 8 scaled by the size
            // factors.
            headdrawposition = drawposition + new Vector2(
                    Global.AnimationManager.FourPanelTypeFramework[Animation.Size][14], Global.AnimationManager.FourPanelTypeFramework[Animation.Size][15]) + Animation.HeadDrawOffset + new Vector2(
                    Global.AnimationManager.FourPanelFrameFramework[f][7] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[f][8] * Animation.SizeFactorY);

            // Body offset from frame columns 4 and 5, scaled by the size factors, with X mirrored
            // by direction.
            bodydrawposition = drawposition + new Vector2(
                    Global.AnimationManager.FourPanelFrameFramework[f][4] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[f][5] * Animation.SizeFactorY);

            // Jitters the head each draw: a GetRandom roll of 30 gives (50 − 30)/20 = 1 px right
            // and 20/100 = 0.2 px down. X and Y each use their own roll.
            if (Animation.Person.BlurryHead) headdrawposition = headdrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom()) / 20.0f,
                (50 - Animation.Person.FightScene.GetRandom()) / (float)(100));

            // Legs shift horizontally by frame column 1. Depths rise legs, flesh, body, head, riot
            // overlay from +0.009 to +0.011.
            spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumber], drawposition + new Vector2(
                Global.AnimationManager.FourPanelFrameFramework[f][1] * direction, 0), legsource, legcolor, rotateangle, LegsOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.009f);

            // Riot cops skip the underlying flesh layer here; their flesh sheet is drawn last
            // instead, above the head.
            if (!Animation.Person.IsRiotCop)
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, fleshcolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0095f);

            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumber], bodydrawposition, bodysource, bodycolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0099f);

            // The head is drawn at scale 1, so it does not follow SizeFactorX or zoom the way the
            // other parts do.
            spriteBatch.Draw(Global.ScreenManager.HeadSheet[Animation.HeadSheetNumber], headdrawposition, headsource, headcolor, headrotateangle, HeadOrigin, 1.0f, spriteEffects, layer + 0.010f);

            // The riot overlay scales by zoom + size rather than zoom × SizeFactorX, so it ignores
            // the body's size factor.
            if (Animation.Person.IsRiotCop)
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, fleshcolor, rotateangle, BodyOrigin, zoom + size,
                    spriteEffects, layer + 0.011f);
        }

        /// <summary>
        /// Main per-tick entry point: picks tints, advances the timer and frame (which may switch
        /// animations), resolves the frame to draw, then paints shadow, legs, flesh, body, head and
        /// riot overlay. The replegs argument is not read in this body.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch,
            Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe, bool replegs)
        {
            if (Animation == null) throw new NotSupportedException("No animation is currently playing.");

            // The Y offset is looked up before the update below, so it uses the frame index from
            // before this call's advance.
            Vector2 drawposition = position + new Vector2(0, Global.AnimationManager.YDrawOffset[playing][FrameIndex]);
            // The shadow starts from the raw position, not drawposition, so frame bobbing and
            // rotation do not move it.
            Vector2 shadowposition = new Vector2(position.X, position.Y - Animation.Person.PositionZ - heldshadowoffset);

            // All of Draw's internal depth steps lie between +0.0002 and +0.00095, below 0.001, so
            // one person's parts stay together and never interleave with the next person number's
            // band.
            float layertweak = ((float)personnumber) / 1000.0f;

            // Corpse Overrides
            if (color != Color.White)
            {
                headcolor = color;
                fleshcolor = color;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }
            else
            {
                headcolor = Animation.HeadColor;
                fleshcolor = Animation.FleshColor;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }

            #region Update
            // Time is frozen while either pause screen is shown, so frames, sounds and strikes
            // stop too.
            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // May step several frames in one call. With a frame duration of 0.1 s and 0.25 s
            // gathered, it steps twice and carries 0.05 s to the next call.
            while (time > Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing])
            {
                time -= Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing];

                // Wraps to 0. With 6 frames, index 5 goes to 0, which then sets frameindexreset
                // below.
                if (IsLooping)
                {
                    frameIndex = (frameIndex + 1) % framecount;
                }
                else
                {
                    // Clamps at the last index; reaching it immediately restarts through
                    // PlayAnimation, so the final entry of a non-looping list serves as the switch
                    // point and the next animation's first frame is drawn.
                    frameIndex = Math.Min(frameIndex + 1, framecount - 1);
                    if (frameIndex == framecount - 1)
                    {
                        // A non-zero follow-up number in AnimationPlayNext takes priority,
                        // otherwise the person's idle animation plays. Later checks in this same
                        // pass already see the new animation's frame 0.
                        if (Global.AnimationManager.AnimationPlayNext[playing] != 0) PlayAnimation(level, animation, Global.AnimationManager.AnimationPlayNext[playing]);
                        else PlayAnimation(level, animation, Animation.Person.IdleAnimation);
                    }
                }

                // Steps one eighth turn per frame, clockwise or counter-clockwise by facing,
                // wrapping in 0..7. Step 2 gives 6.283 − 1.571 ≈ 4.712 rad, and step 0 gives a
                // full turn.
                if (rotate > 0)
                {
                    if (spriteEffects == SpriteEffects.None) rotatestep += 1;
                    else rotatestep -= 1;

                    if (rotatestep > 7) rotatestep = 0;
                    if (rotatestep < 0) rotatestep = 7;

                    rotateangle = (6.283f - (3.1415f / 4 * rotatestep));
                }
                else rotateangle = 0.0f;

                // Latches when the animation enters its strike frame; if the strike frame is 0, a
                // restart also matches here.
                if (frameIndex == Global.AnimationManager.AnimationStrikeFrames[playing])
                    strikeframe = true;

                // Fires once each time a frame with a positive sound id is entered, so a looping
                // animation repeats it every cycle.
                if (Global.AnimationManager.PlaySound[playing][FrameIndex] > 0)
                    animation.Person.PlayAnimationSound(Global.AnimationManager.PlaySound[playing][FrameIndex]);
                
                if (frameIndex == 0)
                    frameindexreset = true;
            }
            #endregion

            #region Set Frames Sources

            // The rotation lift replaces drawposition entirely, dropping the per-frame Y offset
            // added above.
            if (rotate > 0)
            {
                drawposition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }

            int f;
            // A freezeframe of 0 or more overrides the table. A negative table entry means the
            // same frame mirrored: −12 draws frame 12 with the flip inverted, and since this
            // happens after the frame loop, rotation stepping used the caller's facing.
            if (freezeframe > -1) f = freezeframe;
            else if (Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] < 0)
            {
                f = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] * -1;
                if (spriteEffects == SpriteEffects.None) spriteEffects = SpriteEffects.FlipHorizontally;
                else spriteEffects = SpriteEffects.None;
            }
            else
                f = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex];
            // Same 20-column row split as in RenderFrame.
            int row = Global.AnimationManager.FourPanelFrameFramework[f][3];
            if (row < 20) row = 0;
            else if (row < 40) row = 1;
            else row = 2;

            int frame = Global.AnimationManager.FourPanelFrameFramework[f][3] - row * 20;

            // Computed after any mirroring above, so offsets follow the flipped facing.
            if (spriteEffects == SpriteEffects.None) direction = 1;
            else direction = -1;

            headsource = new Rectangle((int)animation.headtopleft.X +
                (Global.AnimationManager.FourPanelFrameFramework[f][6] * (int)Animation.HeadSize.X), (int)animation.headtopleft.Y, (int)Animation.HeadSize.X, (int)Animation.HeadSize.Y);
            bodysource = new Rectangle((int)animation.bodytopleft.X + (frame * (int)Animation.BodySize.X), (int)animation.bodytopleft.Y + (row * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            legsource = new Rectangle((int)animation.legtopleft.X +
                (Global.AnimationManager.FourPanelFrameFramework[f][0] * (int)Animation.LegSize.X), (int)animation.legtopleft.Y, (int)Animation.LegSize.X, (int)Animation.LegSize.Y);
            fleshsource = new Rectangle((int)animation.fleshtopleft.X + (frame * (int)Animation.BodySize.X), (int)animation.fleshtopleft.Y + (row * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);

            headrotateangle = 3.1415f / 180 * Global.AnimationManager.FourPanelFrameFramework[f][9] * direction;

            headdrawposition = drawposition + new Vector2(Global.AnimationManager.FourPanelTypeFramework[Animation.Size][14], Global.AnimationManager.FourPanelTypeFramework[Animation.Size][15]) + Animation.HeadDrawOffset + new Vector2(
                    Global.AnimationManager.FourPanelFrameFramework[f][7] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[f][8] * Animation.SizeFactorY);

            bodydrawposition = drawposition + new Vector2(
                    Global.AnimationManager.FourPanelFrameFramework[f][4] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[f][5] * Animation.SizeFactorY);

            if (Animation.Person.BlurryHead) headdrawposition = headdrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom()) / 20.0f,
                (50 - Animation.Person.FightScene.GetRandom()) / (float)(100));

            #endregion

            #region Draw

            // The shadow is never flipped or tinted, and shrinks as Animation.ShadowSize grows:
            // zoom 1 with ShadowSize 2 draws it at half scale.
            spriteBatch.Draw(Animation.ShadowTexture, shadowposition, Animation.ShadowSource, Color.White, 0.0f, ShadowOrigin, zoom / Animation.ShadowSize, SpriteEffects.None, layer + 0.0002f + layertweak);

            // Depth order within one person: shadow +0.0002, legs +0.0003, flesh +0.0005, body
            // +0.0007, head +0.0009, riot overlay +0.00095.
            spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumber], drawposition + new Vector2(
                Global.AnimationManager.FourPanelFrameFramework[f][1] * direction, 0), legsource, legcolor, rotateangle, LegsOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0003f + layertweak);

            // Flesh is drawn only when the animation enables DrawFlesh and the person is not a
            // riot cop.
            if (!Animation.Person.IsRiotCop && Animation.DrawFlesh)
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, fleshcolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0005f + layertweak);

            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumber], bodydrawposition, bodysource, bodycolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0007f + layertweak);

            spriteBatch.Draw(Global.ScreenManager.HeadSheet[Animation.HeadSheetNumber], headdrawposition, headsource, headcolor, headrotateangle, HeadOrigin, 1.0f, spriteEffects, layer + 0.0009f + layertweak);

            // As in RenderFrame, the riot cop's flesh sheet goes on top, scaled by zoom + size.
            if (Animation.Person.IsRiotCop)
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, fleshcolor, rotateangle, BodyOrigin, zoom + size,
                    spriteEffects, layer + 0.00095f + layertweak);

            #endregion
        }

        /// <summary>
        /// Same as the full Draw with replegs false.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch,
            Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe)
        {
            Draw(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, freezeframe, false);
        }

        /// <summary>
        /// Default draw: untinted, no rotation, base depth 0 and frames taken from the animation
        /// table.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch,
                Vector2 position, SpriteEffects spriteEffects)
        {
            Draw(gameTime, spriteBatch, position, spriteEffects, Color.White, 0.0f, 0.0f, -1);
        }

        /// <summary>
        /// Alternate look with the same timing, frame loop and frame choice as Draw, but parts come
        /// from the TheyLive sheet positions and colours, with a translucent jittered head and an
        /// optional overlay body. It adds no person-number depth offset.
        /// </summary>
        public void Draw2(GameTime gameTime, SpriteBatch spriteBatch,
            Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe)
        {
            if (Animation == null) throw new NotSupportedException("No animation is currently playing.");

            Vector2 drawposition = position + new Vector2(0, Global.AnimationManager.YDrawOffset[playing][FrameIndex]);
            // The shadow is drawn at the raw position, ignoring PositionZ and heldshadowoffset.
            Vector2 shadowposition = position;

            // Corpse Overrides
            if (color != Color.White)
            {
                headcolor = color;
                fleshcolor = color;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }
            else
            {
                headcolor = Animation.HeadColor;
                fleshcolor = Animation.FleshColor;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }

            #region Update
            // Timing, switching, strike, sound and reset latches follow the same rules as Draw, so
            // calling both Draw and Draw2 in one tick advances the animation twice.
            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            while (time > Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing])
            {
                time -= Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing];

                if (IsLooping)
                {
                    frameIndex = (frameIndex + 1) % framecount;
                }
                else
                {
                    frameIndex = Math.Min(frameIndex + 1, framecount - 1);
                    if (frameIndex == framecount - 1)
                    {
                        if (Global.AnimationManager.AnimationPlayNext[playing] != 0) PlayAnimation(level, animation, Global.AnimationManager.AnimationPlayNext[playing]);
                        else PlayAnimation(level, animation, Animation.Person.IdleAnimation);
                    }
                }

                if (rotate > 0)
                {
                    if (spriteEffects == SpriteEffects.None) rotatestep += 1;
                    else rotatestep -= 1;

                    if (rotatestep > 7) rotatestep = 0;
                    if (rotatestep < 0) rotatestep = 7;

                    rotateangle = (6.283f - (3.1415f / 4 * rotatestep));
                }
                else rotateangle = 0.0f;

                if (frameIndex == Global.AnimationManager.AnimationStrikeFrames[playing])
                    strikeframe = true;
                if (Global.AnimationManager.PlaySound[playing][FrameIndex] > 0)
                    animation.Person.PlayAnimationSound(Global.AnimationManager.PlaySound[playing][FrameIndex]);
                if (frameIndex == 0)
                    frameindexreset = true;
            }
            #endregion

            #region Set Frames Sources

            if (rotate > 0)
            {
                drawposition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }

            int f;
            if (freezeframe > -1) f = freezeframe;
            else if (Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] < 0)
            {
                f = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] * -1;
                if (spriteEffects == SpriteEffects.None) spriteEffects = SpriteEffects.FlipHorizontally;
                else spriteEffects = SpriteEffects.None;
            }
            else
                f = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex];

            int row = Global.AnimationManager.FourPanelFrameFramework[f][3];
            if (row < 20) row = 0;
            else if (row < 40) row = 1;
            else row = 2;
            
            int frame = Global.AnimationManager.FourPanelFrameFramework[f][3] - row * 20;

            if (spriteEffects == SpriteEffects.None) direction = 1;
            else direction = -1;

            // Head and overlay-body cells come from the TheyLive top-left corners, while legs,
            // flesh and the plain body still use the regular corners.
            headsource = new Rectangle((int)animation.headtopleftTheyLive.X +
                (Global.AnimationManager.FourPanelFrameFramework[f][6] * (int)Animation.HeadSize.X), (int)animation.headtopleftTheyLive.Y, (int)Animation.HeadSize.X, (int)Animation.HeadSize.Y);
            bodysourcetheylive = new Rectangle((int)animation.bodytopleftTheyLive.X + (frame * (int)Animation.BodySize.X), (int)animation.bodytopleftTheyLive.Y + (row * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            // Legs are cut with the regular leg corner but drawn from LegSheetNumberTheyLive
            // below.
            Rectangle legsource = new Rectangle((int)animation.legtopleft.X +
                (Global.AnimationManager.FourPanelFrameFramework[f][0] * (int)Animation.LegSize.X), (int)animation.legtopleft.Y, (int)Animation.LegSize.X, (int)Animation.LegSize.Y);
            fleshsource = new Rectangle((int)animation.fleshtopleft.X + (frame * (int)Animation.BodySize.X), (int)animation.fleshtopleft.Y + (row * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            bodysource = new Rectangle((int)animation.bodytopleft.X + (frame * (int)Animation.BodySize.X), (int)animation.bodytopleft.Y + (row * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            
            headrotateangle = 3.1415f / 180 * Global.AnimationManager.FourPanelFrameFramework[f][9] * direction;

            headdrawposition = drawposition + new Vector2(Global.AnimationManager.FourPanelTypeFramework[Animation.Size][14], Global.AnimationManager.FourPanelTypeFramework[Animation.Size][15]) + Animation.HeadDrawOffset + new Vector2(
                    Global.AnimationManager.FourPanelFrameFramework[f][7] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[f][8] * Animation.SizeFactorY);

            bodydrawposition = drawposition + new Vector2(
                    Global.AnimationManager.FourPanelFrameFramework[f][4] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[f][5] * Animation.SizeFactorY);

            #endregion

            #region Draw
            // Depths here run shadow +0.0009, legs +0.009, flesh +0.0095, body +0.00985, overlay
            // +0.0099, riot +0.011 and head +0.020, so the head sits well above the rest.
            spriteBatch.Draw(Animation.ShadowTexture, shadowposition, Animation.ShadowSource, Color.White, 0.0f, ShadowOrigin, zoom / Animation.ShadowSize, SpriteEffects.None, layer + 0.0009f);

            // Body size 3 draws legs untinted; every other size uses LegColor2.
            if (Animation.Person.BodySize != 3)
                spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumberTheyLive], drawposition, legsource, Animation.LegColor2, rotateangle, LegsOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.009f);
            else
                spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumberTheyLive], drawposition, legsource, Color.White, rotateangle, LegsOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.009f);

            // All four channels equal TheyLiveAlpha, so with premultiplied alpha this is white at
            // that opacity; 128 gives roughly half strength.
            Color alphacolor = new Color((byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha);

            // The flesh cell is painted solid black for everyone except riot cops.
            if (!Animation.Person.IsRiotCop)
            {
                // Face-hider
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, Color.Black, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0095f);
            }


            // Body size 3 switches to the TheyLive body sheet untinted; other sizes use the
            // regular sheet tinted BodyColor2.
            if (Animation.Person.BodySize != 3)
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumber], bodydrawposition, bodysource, Animation.BodyColor2, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.00985f);
            else
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumberTheyLive], bodydrawposition, bodysource, Color.White, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.00985f);

            // Listed person types draw the TheyLive head 3 px lower; the same list of types is
            // also excluded from the overlay body further down.
            int rowoffset = 0;
            if (Animation.Person.Type == 168 || Animation.Person.Type == 162 || Animation.Person.Type == 161 || Animation.Person.Type == 163 || Animation.Person.Type == 165 || Animation.Person.Type == 169 || Animation.Person.Type == 164 || Animation.Person.Type == 166 || Animation.Person.Type == 167 || Animation.Person.Type == 151 || Animation.Person.Type == 158 || Animation.Person.Type == 49 || Animation.Person.Type == 52 || Animation.Person.Type == 50 || Animation.Person.Type == 176 || Animation.Person.Type == 196 || Animation.Person.Type == 110 || Animation.Person.Type == 132 || Animation.Person.Type == 126) rowoffset = 3;

            // The head jitters by (50 − roll)/100 on each axis, is scaled to 1.25 and uses
            // alphacolor, so it fades with TheyLiveAlpha.
            spriteBatch.Draw(Global.ScreenManager.HeadSheet[Animation.HeadSheetNumberTheyLive], headdrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom()) / (float)(100),
                (50 - Animation.Person.FightScene.GetRandom()) / (float)(100) + rowoffset), headsource, alphacolor, headrotateangle, HeadOrigin, 1.25f, spriteEffects, layer + 0.020f);

            // Riot cops get the normal flesh overlay in fleshcolor, as in Draw.
            if (Animation.Person.IsRiotCop)
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, fleshcolor, rotateangle, BodyOrigin, zoom + size,
                    spriteEffects, layer + 0.011f);

            // I hate hardcoding.
            if (Animation.Person.BodySize != 3 && Animation.Person.Type != 168 && Animation.Person.Type != 162 && Animation.Person.Type != 161 && Animation.Person.Type != 163 &&
                Animation.Person.Type != 165 && Animation.Person.Type != 169 && Animation.Person.Type != 164 &&  Animation.Person.Type != 166 && Animation.Person.Type != 167 &&
                Animation.Person.Type != 127 && Animation.Person.Type != 128 && Animation.Person.Type != 129 && Animation.Person.Type != 233 && Animation.Person.Type != 231 &&
                Animation.Person.Type != 232 && Animation.Person.Type != 236 && Animation.Person.Type != 9 && Animation.Person.Type != 93 && Animation.Person.Type != 98 &&
                Animation.Person.Type != 59 && Animation.Person.Type != 60 && Animation.Person.Type != 109 && Animation.Person.Type != 78 && Animation.Person.Type != 149 &&
                Animation.Person.Type != 151 && Animation.Person.Type != 158 && Animation.Person.Type != 49 && Animation.Person.Type != 52 && Animation.Person.Type != 50 &&
                Animation.Person.Type != 176 && Animation.Person.Type != 196  && Animation.Person.Type != 110 && Animation.Person.Type != 132 && Animation.Person.Type != 126 &&
                Animation.Person.BodySize != 1)
            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumberTheyLive], bodydrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom()) / (float)(100),
                (50 - Animation.Person.FightScene.GetRandom()) / (float)(100)), bodysourcetheylive, alphacolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
            #endregion
       }

        /// <summary>
        /// Simpler alternate look: no pause check, no sounds, two sheet rows only, and cells taken
        /// from each sheet's top-left corner rather than per-animation corners. For non-riot-cops
        /// it draws the TheyLive body twice with different jitter.
        /// </summary>
        public void Draw2Old(GameTime gameTime, SpriteBatch spriteBatch,
            Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe)
        {
            if (Animation == null) throw new NotSupportedException("No animation is currently playing.");

            Vector2 drawposition = position + new Vector2(0, Global.AnimationManager.YDrawOffset[playing][FrameIndex]);
            Vector2 shadowposition = position;

            // Corpse Overrides
            if (color != Color.White)
            {
                headcolor = color;
                fleshcolor = color;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }
            else
            {
                headcolor = Animation.HeadColor;
                fleshcolor = Animation.FleshColor;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }

            #region Update
            // Time always advances here, even while a pause screen is shown.
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            while (time > Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing])
            {
                time -= Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing];

                if (IsLooping)
                {
                    frameIndex = (frameIndex + 1) % framecount;
                }
                else
                {
                    frameIndex = Math.Min(frameIndex + 1, framecount - 1);
                    if (frameIndex == framecount - 1)
                    {
                        if (Global.AnimationManager.AnimationPlayNext[playing] != 0) PlayAnimation(level, animation, Global.AnimationManager.AnimationPlayNext[playing]);
                        else PlayAnimation(level, animation, Animation.Person.IdleAnimation);
                    }
                }

                if (rotate > 0)
                {
                    if (spriteEffects == SpriteEffects.None) rotatestep += 1;
                    else rotatestep -= 1;

                    if (rotatestep > 7) rotatestep = 0;
                    if (rotatestep < 0) rotatestep = 7;

                    rotateangle = (6.283f - (3.1415f / 4 * rotatestep));
                }
                else rotateangle = 0.0f;

                if (frameIndex == Global.AnimationManager.AnimationStrikeFrames[playing])
                    strikeframe = true;
                if (frameIndex == 0)
                    frameindexreset = true;
            }
            #endregion

            #region Set Frames Sources

            if (rotate > 0)
            {
                drawposition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }

            int f;
            if (freezeframe > -1) f = freezeframe;
            else if (Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] < 0)
            {
                f = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] * -1;
                if (spriteEffects == SpriteEffects.None) spriteEffects = SpriteEffects.FlipHorizontally;
                else spriteEffects = SpriteEffects.None;
            }
            else
                f = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex];

            // Only two rows: any cell value of 20 or more is row 1, so 45 gives frame 25 on row 1.
            int row = Global.AnimationManager.FourPanelFrameFramework[f][3];
            if (row < 20) row = 0;
            else row = 1;
            int frame = Global.AnimationManager.FourPanelFrameFramework[f][3] - row * 20;

            if (spriteEffects == SpriteEffects.None) direction = 1;
            else direction = -1;

            // Cells are measured from (0, 0) of each sheet, and the head always comes from the top
            // row.
            headsource = new Rectangle(Global.AnimationManager.FourPanelFrameFramework[f][6] * (int)Animation.HeadSize.X, 0, (int)Animation.HeadSize.X, (int)Animation.HeadSize.Y);
            bodysource = new Rectangle(frame * (int)Animation.BodySize.X, row * (int)Animation.BodySize.Y, (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            Rectangle legsource = new Rectangle(Global.AnimationManager.FourPanelFrameFramework[f][0] * (int)Animation.LegSize.X, 0, (int)Animation.LegSize.X, (int)Animation.LegSize.Y);


            headrotateangle = 3.1415f / 180 * Global.AnimationManager.FourPanelFrameFramework[f][9] * direction;

            headdrawposition = drawposition + new Vector2(Global.AnimationManager.FourPanelTypeFramework[Animation.Size][14], Global.AnimationManager.FourPanelTypeFramework[Animation.Size][15]) + Animation.HeadDrawOffset + new Vector2(
                    Global.AnimationManager.FourPanelFrameFramework[f][7] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[f][8] * Animation.SizeFactorY);

            bodydrawposition = drawposition + new Vector2(
                    Global.AnimationManager.FourPanelFrameFramework[f][4] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[f][5] * Animation.SizeFactorY);

            #endregion

            #region Draw
            // The shadow is at the raw position, as in Draw2.
            spriteBatch.Draw(Animation.ShadowTexture, shadowposition, Animation.ShadowSource, Color.White, 0.0f, ShadowOrigin, zoom / Animation.ShadowSize, SpriteEffects.None, layer + 0.0009f);

            spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumber], drawposition, legsource, Animation.LegColor2, rotateangle, LegsOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.009f);

            Color alphacolor = new Color((byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha);

            // The flesh sheet is cut with bodysource here, and the face layer's X jitter is (75 −
            // roll)/50, so a roll of 75 gives no shift and 25 gives 1 px.
            if (!Animation.Person.IsRiotCop)
            {
                // Face-hider
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, bodysource, Color.Black, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0095f);
                // The face
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumberTheyLive], bodydrawposition + new Vector2((75 - Animation.Person.FightScene.GetRandom()) / (float)(50),
                    (50 - Animation.Person.FightScene.GetRandom()) / (float)(100)), bodysource, alphacolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
            }

            // The plain body shares depth +0.0099 with both TheyLive body layers, so their
            // relative order depends on the batch's sort mode.
            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumber], bodydrawposition, bodysource, Animation.BodyColor2, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0099f);

            // Head drawn translucent and jittered on the TheyLive head sheet at scale 1.25,
            // matching Draw2.
            spriteBatch.Draw(Global.ScreenManager.HeadSheet[Animation.HeadSheetNumberTheyLive], headdrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom()) / (float)(100),
                (50 - Animation.Person.FightScene.GetRandom()) / (float)(100)), headsource, alphacolor, headrotateangle, HeadOrigin, 1.25f, spriteEffects, layer + 0.02f);

            if (Animation.Person.IsRiotCop)
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, bodysource, fleshcolor, rotateangle, BodyOrigin, zoom + size,
                    spriteEffects, layer + 0.011f);

            // A second TheyLive body is drawn for every person with (50 − roll)/100 jitter; for
            // non-riot-cops this stacks on the face layer drawn above.
            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumberTheyLive], bodydrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom()) / (float)(100),
                (50 - Animation.Person.FightScene.GetRandom()) / (float)(100)), bodysource, alphacolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
            #endregion
        }
        #endregion
    }
}
