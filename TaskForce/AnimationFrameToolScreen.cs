/*
 * Provides a debugging screen that draws seven layered person sprites side by side and lets the
 * user step all of them through one shared animation frame index while showing that frame's
 * entries from the animation manager's frame table. LoadContent builds each PersonAnimation from
 * randomly chosen parts and starts it on its player. Update throttles input so GetInput runs only
 * after a short wait. GetInput turns bumpers, X and vertical movement into frame, flip and
 * attribute-row changes, which Draw then reads. Draw renders the zoomed sprites in one sprite
 * batch and the text overlay in a second, unscaled batch.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
namespace TaskForce
{
    class AnimationFrameToolScreen : MenuScreen
    {
        #region Constants
        /// <summary>
        /// The stick X value is doubled before the 0.5 dead-zone test, so a raw tilt under 0.25 is
        /// ignored: 0.2 becomes 0.4 and is zeroed, while 0.3 becomes 0.6 and is kept.
        /// </summary>
        const float MoveStickScale = 2.0f;
        #endregion


        #region Initialization
        /// <summary>
        /// Negative so that pushing the stick up gives a negative movement.Y, the same sign the
        /// D-pad up branch sets, which matches screen coordinates where Y grows downward.
        /// </summary>
        const float MoveStickScaleY = -2.0f;
        ContentManager content;
        PlayerIndex playerindex;
        PersonAnimation regularAnimation;
        PersonAnimation regularAnimation2;
        PersonAnimation giantAnimation;
        PersonAnimation womanAnimation;
        PersonAnimation womanAnimation2;
        PersonAnimation hugeAnimation;
        PersonAnimation hugeAnimation2;
        Person regular;
        Person giant;
        Person huge;
        Person woman;
        PersonAnimationPlayerTool regularsprite;
        PersonAnimationPlayerTool regularsprite2;
        PersonAnimationPlayerTool giantsprite;
        PersonAnimationPlayerTool womansprite;
        PersonAnimationPlayerTool womansprite2;
        PersonAnimationPlayerTool hugesprite;
        PersonAnimationPlayerTool hugesprite2;
        Texture2D shadow;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true; GetInput overwrites it on every polled pass, and the HoldingA setter can
        /// also set it from outside.
        /// </summary>
        bool holdinga = true;
        bool holdingb = false;
        Vector2 movement = new Vector2(0, 0);
        /// <summary>
        /// Seconds left before GetInput may run again; each action resets it to inputwait, so a
        /// held button repeats about five times a second instead of every frame.
        /// </summary>
        float inputtimer = 0;
        float inputwait = 0.2f;
        /// <summary>
        /// Index of the highlighted text row, kept in 0..9 by the wrap checks; it must stay in step
        /// with attributecolors, whose red entry marks this index.
        /// </summary>
        int currentframeattribute = 0;
        /// <summary>
        /// Ten colours, one per frame-table column drawn in Draw; index 0 starts red to match
        /// currentframeattribute starting at 0.
        /// </summary>
        Color[] attributecolors = new Color[] {
                    Color.Red, Color.White, Color.White, Color.White, Color.White,
                    Color.White, Color.White, Color.White, Color.White, Color.White};
        int animationframenumber = 0;
        /// <summary>
        /// Highest frame index reached before wrapping. Draw indexes FourPanelFrameFramework with
        /// the current frame, so that table needs a row for every index from 0 up to this value.
        /// </summary>
        int maxanimationframenumber = 165;
        public int[] CurrentAnimationFrame = new int[10];
        SpriteEffects flip = SpriteEffects.None;
        int regularbodysizedrawoffset = 0;
        int giantbodysizedrawoffset = 0;
        int womanbodysizedrawoffset = 0;
        int hugebodysizedrawoffset = 0;
        /// <summary>
        /// Scale factor for the first sprite batch, so one world unit becomes four screen pixels.
        /// </summary>
        float screenzoom = 4.0f;
        Vector2 cameraPosition = new Vector2(0, 0);
        public bool HoldingA
        {
            set
            {

                holdinga = value;
            }
        }
        public SpriteEffects Flip
        {
            get
            {
                return flip;
            }
        }
        /// <summary>
        /// Passes an empty title to the base menu and adds a single "Back" entry wired to OnCancel,
        /// which closes the screen.
        /// </summary>
        public AnimationFrameToolScreen() : base("")
        {

            MenuEntry resumegame = new MenuEntry("Back");
            resumegame.Selected += OnCancel;
            MenuEntries.Add(resumegame);
            // Positions the title from the title-safe height plus the forced offset less 10, then
            // raises it a further 50 pixels.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;
        }

        public override void LoadContent()
        {
            // Creates the content manager only once, so a repeated LoadContent reuses it and the
            // shadow texture is loaded through the same manager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            // The shadow texture is handed to every PersonAnimation built below.
            shadow = content.Load<Texture2D>("Graphics/Overlays/Shadow");
            Color bodycolor = Color.White;
            Color headcolor = Color.White;
            bodycolor = Color.SkyBlue;
            headcolor = Color.White;
            hugebodysizedrawoffset = 4;
            int hugenumber = 3;
            // Body and flesh come back as Vector2 pairs whose X and Y are truncated to ints for
            // the constructor; each animation draws all of its parts with the same number
            // argument.
            Vector2 bodypart = Global.AnimationManager.GetRandomBody(181);
            Vector2 fleshpart = Global.AnimationManager.GetRandomFlesh(181);
            hugeAnimation = new PersonAnimation(hugenumber, 2, Global.AnimationManager.GetRandomHead(181), Color.White,
                (int)fleshpart.X, (int)fleshpart.Y, Color.White,
                (int)bodypart.X, (int)bodypart.Y, Color.White, 1, Global.AnimationManager.GetRandomLegs(181), Color.White, shadow,
                huge);
            hugesprite.PlayAnimation(null, hugeAnimation, 96);


            bodypart = Global.AnimationManager.GetRandomBody(180);
            fleshpart = Global.AnimationManager.GetRandomFlesh(180);
            // Same construction as the first huge animation, but with a different part number and
            // the final part tinted near-black through a non-premultiplied colour of (25, 25, 25,
            // 255).
            hugeAnimation2 = new PersonAnimation(hugenumber, 2, Global.AnimationManager.GetRandomHead(180), Color.White,
                (int)fleshpart.X, (int)fleshpart.Y, Color.White,
                (int)bodypart.X, (int)bodypart.Y, Color.White, 1, Global.AnimationManager.GetRandomLegs(180), Color.FromNonPremultiplied(25, 25, 25, 255), shadow,
                huge);
            hugesprite2.PlayAnimation(null, hugeAnimation2, 96);
            bodypart = Global.AnimationManager.GetRandomBody(31);
            fleshpart = Global.AnimationManager.GetRandomFlesh(31);
            regularAnimation = new PersonAnimation(0, 0, Global.AnimationManager.GetRandomHead(31), Color.White,
                (int)fleshpart.X, (int)fleshpart.Y, Color.Gray,
                (int)bodypart.X, (int)bodypart.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(31), Color.White, shadow,
                regular);
            // Resets the head offset on the first regular animation only; the other animations
            // keep the value their constructor gave them.
            regularAnimation.HeadDrawOffset = new Vector2(0, 0);
            regularsprite.PlayAnimation(null, regularAnimation, 96);
            bodypart = Global.AnimationManager.GetRandomBody(9);
            fleshpart = Global.AnimationManager.GetRandomFlesh(9);
            regularAnimation2 = new PersonAnimation(0, 0, Global.AnimationManager.GetRandomHead(9), Color.White,
                (int)fleshpart.X, (int)fleshpart.Y, Color.White,
                (int)bodypart.X, (int)bodypart.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(9), Color.White, shadow,
                regular);
            regularsprite2.PlayAnimation(null, regularAnimation2, 96);
            bodypart = Global.AnimationManager.GetRandomBody(71);
            fleshpart = Global.AnimationManager.GetRandomFlesh(71);
            giantAnimation = new PersonAnimation(1, 1, Global.AnimationManager.GetRandomHead(71), Color.White,
                (int)fleshpart.X, (int)fleshpart.Y, Color.White,
                (int)bodypart.X, (int)bodypart.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(71), Color.White, shadow,
                giant);
            giantsprite.PlayAnimation(null, giantAnimation, 96);
            bodypart = Global.AnimationManager.GetRandomBody(49);
            fleshpart = Global.AnimationManager.GetRandomFlesh(49);
            // Both woman animations tint the body red, and this one also tints the legs red.
            womanAnimation = new PersonAnimation(0, 0, Global.AnimationManager.GetRandomHead(49), Color.White,
                (int)fleshpart.X, (int)fleshpart.Y, Color.White,
                (int)bodypart.X, (int)bodypart.Y, Color.Red, 0, Global.AnimationManager.GetRandomLegs(49), Color.Red, shadow,
                woman);
            womansprite.PlayAnimation(null, womanAnimation, 96);
            bodypart = Global.AnimationManager.GetRandomBody(196);
            fleshpart = Global.AnimationManager.GetRandomFlesh(196);
            womanAnimation2 = new PersonAnimation(0, 0, Global.AnimationManager.GetRandomHead(196), Color.White,
                (int)fleshpart.X, (int)fleshpart.Y, Color.White,
                (int)bodypart.X, (int)bodypart.Y, Color.Red, 0, Global.AnimationManager.GetRandomLegs(196), Color.White, shadow,
                woman);
            womansprite2.PlayAnimation(null, womanAnimation2, 96);
        }

        #endregion

        #region Update and Draw
        /// <summary>
        /// Updates the menu.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // Counts the delay down by the real elapsed time and clamps it at zero, so the exact
            // comparison on the next line can succeed.
            inputtimer = Math.Max(0, inputtimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (inputtimer == 0)
                GetInput(LogicalGamerIndex.One);
        }
        public void GetInput(LogicalGamerIndex playerindex)
        {
            // Reads the pad mapped to the given logical gamer and the keyboard; each action below
            // fires if either source is active. The parameter hides the playerindex field of the
            // same name.
            GamePadState currentState = GamePad.GetState(LogicalGamer.GetPlayerIndex(playerindex));
            KeyboardState currentkeyboardstate = Keyboard.GetState();

            // The bumper checks run before the movement checks, so one polled pass can change the
            // frame, flip the sprites and move the highlighted row together.
            if (currentState.IsButtonDown(Buttons.LeftShoulder) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.LB))
            {
                holdingleftbumper = true;
                AnimationDecrease();
            }
            else
                holdingleftbumper = false;

            if (currentState.IsButtonDown(Buttons.RightShoulder) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
                AnimationIncrease();
            }
            else
                holdingrightbumper = false;

            // X toggles the facing of all seven sprites; the holdinga flag follows this button
            // rather than A.
            if (currentState.IsButtonDown(Buttons.X) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.X))
            {
                holdinga = true;
                FlipSprite();
            }
            else
                holdinga = false;
            // Move the target about the screen.
            movement.X = currentState.ThumbSticks.Left.X * MoveStickScale;
            // Drops small scaled stick values so resting drift does not keep changing the
            // attribute row.
            if (Math.Abs(movement.X) < 0.5f)
                movement.X = 0;

            movement.Y = currentState.ThumbSticks.Left.Y * MoveStickScaleY;
            if (Math.Abs(movement.Y) < 0.5f)
                movement.Y = 0;

            // The D-pad and keys overwrite the stick value with a unit step, so they take priority
            // whenever both are used.
            if (currentState.IsButtonDown(Buttons.DPadLeft) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.MoveLeft))
            {
                movement.X = -1;
            }
            else if (currentState.IsButtonDown(Buttons.DPadRight) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.MoveRight))
            {
                movement.X = 1;
            }

            if (currentState.IsButtonDown(Buttons.DPadUp) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.MoveUp))
            {
                movement.Y = -1;
            }
            else if (currentState.IsButtonDown(Buttons.DPadDown) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.MoveDown))
            {
                movement.Y = 1;
            }

            if (movement.X > 0)
            {
                holdingright = true;
                AttributeIncrease();
            }
            else
                holdingright = false;
            if (movement.X < 0)
            {
                holdingleft = true;

                AttributeDecrease();
            }
            else
                holdingleft = false;
            // A positive Y means down on screen, which moves the highlight to the next row; for
            // example, from row 9 it wraps to row 0.
            if (movement.Y > 0)
            {
                holdingup = true;
                AttributeNumberIncrease();
            }
            else
                holdingup = false;
            // A negative Y, from stick up or D-pad up, moves the highlight to the previous row;
            // from row 0 it wraps to row 9.
            if (movement.Y < 0)
            {
                AttributeNumberDecrease();

                holdingdown = true;
            }
            else
                holdingdown = false;


        }
        /// <summary>
        /// Copies the shared frame number into slots 0 to 2 of each animation's TestFrames, so all
        /// seven figures show the same frame.
        /// </summary>
        private void UpdateAnimation()
        {
            regularAnimation.TestFrames[0] = animationframenumber;
            regularAnimation.TestFrames[1] = animationframenumber;
            regularAnimation.TestFrames[2] = animationframenumber;
            regularAnimation2.TestFrames[0] = animationframenumber;
            regularAnimation2.TestFrames[1] = animationframenumber;
            regularAnimation2.TestFrames[2] = animationframenumber;
            giantAnimation.TestFrames[0] = animationframenumber;
            giantAnimation.TestFrames[1] = animationframenumber;
            giantAnimation.TestFrames[2] = animationframenumber;
            womanAnimation.TestFrames[0] = animationframenumber;
            womanAnimation.TestFrames[1] = animationframenumber;
            womanAnimation.TestFrames[2] = animationframenumber;
            womanAnimation2.TestFrames[0] = animationframenumber;
            womanAnimation2.TestFrames[1] = animationframenumber;
            womanAnimation2.TestFrames[2] = animationframenumber;
            hugeAnimation.TestFrames[0] = animationframenumber;
            hugeAnimation.TestFrames[1] = animationframenumber;
            hugeAnimation.TestFrames[2] = animationframenumber;
            hugeAnimation2.TestFrames[0] = animationframenumber;
            hugeAnimation2.TestFrames[1] = animationframenumber;
            hugeAnimation2.TestFrames[2] = animationframenumber;
        }
        private void AnimationIncrease()
        {
            inputtimer = inputwait;
            ScreenManager.PlayBlip1();
            // Wraps forward: from 165 the value becomes 166, fails the range check and resets to
            // 0.
            animationframenumber++;
            if (animationframenumber > maxanimationframenumber)
                animationframenumber = 0;
            UpdateAnimation();
        }
        private void AnimationDecrease()
        {
            inputtimer = inputwait;
            ScreenManager.PlayBlip1();
            // Wraps backward: from 0 the value becomes -1 and resets to maxanimationframenumber,
            // 165.
            animationframenumber--;
            if (animationframenumber < 0)
                animationframenumber = maxanimationframenumber;
            UpdateAnimation();
        }
        private void AttributeNumberDecrease()
        {
            inputtimer = inputwait;
            ScreenManager.PlayBlip1();
            // The limit 9 is the last index of attributecolors; changing the row count means
            // changing both wrap checks and the colour array.
            currentframeattribute--;
            if (currentframeattribute < 0)
                currentframeattribute = 9;
            UpdateAttributeColors();
        }
        private void AttributeNumberIncrease()
        {
            inputtimer = inputwait;
            ScreenManager.PlayBlip1();
            currentframeattribute++;
            if (currentframeattribute > 9)
                currentframeattribute = 0;
            UpdateAttributeColors();
        }
        private void AttributeIncrease()
        {
        }
        private void AttributeDecrease()
        {
        }
        private void UpdateAttributeColors()
        {
            // Clears every row to white before painting the selected one red, so exactly one row
            // is highlighted.
            for (int i = 0; i < 10; i++)
                attributecolors[i] = Color.White;
            attributecolors[currentframeattribute] = Color.Red;
        }
        private void FlipSprite()
        {
            inputtimer = inputwait;
            ScreenManager.PlayBlip1();
            // Toggles between no flip and a horizontal flip; Draw passes this value to every
            // sprite.
            if (flip == SpriteEffects.None)
                flip = SpriteEffects.FlipHorizontally;
            else
                flip = SpriteEffects.None;
        }
        #endregion
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);


        }
        public override void Draw(GameTime gameTime)
        {
            // Width is halved in integer arithmetic before the conversion to float, so an odd
            // width such as 1281 gives 640.
            float centerx = ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float centery = 250;
            Vector2 bottomOfTitleLocation = new Vector2(centerx, centery);
            // Squaring the transition position eases the slide: at 0.5 the offset is 0.25, so the
            // A-button icon shifts 50 pixels left.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            bottomOfTitleLocation.X -= transitionOffset * 200;
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;

            SpriteBatch graphicsrenderer = ScreenManager.SpriteBatch;
            SpriteFont graphicsfont = ScreenManager.Font;
            // Scales by the zoom and then shifts by the negated camera position, so the sprite
            // coordinates below are world units; (20, 100) lands at screen pixel (80, 400) while
            // the camera sits at the origin.
            Matrix screenScale =
            Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) *
            Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            // Point clamping keeps the enlarged pixel art sharp instead of blurring it.
            graphicsrenderer.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, screenScale);


            int forcedtitlesafeareay = Global.ForcedTitleSafeAreaY * 2;
            if (forcedtitlesafeareay == 0)
                forcedtitlesafeareay = 144;
            // Stretches one texel of the pixel sheet over a viewport-sized rectangle as a light
            // blue backdrop; under the zoom matrix it covers four times the viewport.
            graphicsrenderer.Draw(Global.ScreenManager.PixelSheet,
                    new Rectangle(0, 0, graphicsrenderer.GraphicsDevice.Viewport.Width,
                        graphicsrenderer.GraphicsDevice.Viewport.Height), new Rectangle(1, 0, 1, 1), Color.LightBlue);
            // Each figure is drawn at its own X position with the same flip and the same frame
            // number, so they can be compared side by side.
            regularsprite.Draw(gameTime, graphicsrenderer, new Vector2(20, 100), flip, Color.White, 0,
                99, animationframenumber);
            regularsprite2.Draw(gameTime, graphicsrenderer, new Vector2(50, 100), flip, Color.White, 0,
                99, animationframenumber);
            womansprite.Draw(gameTime, graphicsrenderer, new Vector2(80, 100), flip, Color.White, 0,
                99, animationframenumber);
            womansprite2.Draw(gameTime, graphicsrenderer, new Vector2(110, 100), flip, Color.White, 0,
                99, animationframenumber);
            giantsprite.Draw(gameTime, graphicsrenderer, new Vector2(150, 100), flip, Color.White, 0,
                99, animationframenumber);
            hugesprite.Draw(gameTime, graphicsrenderer, new Vector2(200, 100), flip, Color.White, 0,
                99, animationframenumber);
            hugesprite2.Draw(gameTime, graphicsrenderer, new Vector2(270, 100), flip, Color.White, 0,
                99, animationframenumber);


            // The first batch must end before the text batch begins, which replaces the zoom
            // matrix with an identity scale so the text uses screen pixels.
            graphicsrenderer.End();

            screenScale =
                Matrix.CreateScale(new Vector3(1, 1, 0)) *
                Matrix.CreateTranslation(0, 0, 0);

            graphicsrenderer.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, screenScale);

            graphicsrenderer.DrawString(ScreenManager.Font, "Frame number:" + animationframenumber.ToString(), new Vector2(100, 50), Color.White);
            // Each row shows one column of the frame-table row for the current frame, coloured by
            // attributecolors so the selected column appears red.
            graphicsrenderer.DrawString(ScreenManager.Font, "Leg frame number:" + Global.AnimationManager.FourPanelFrameFramework[animationframenumber][0].ToString(), new Vector2(50, 420), attributecolors[0]);
            graphicsrenderer.DrawString(ScreenManager.Font, "Leg frame draw X:" + Global.AnimationManager.FourPanelFrameFramework[animationframenumber][1].ToString(), new Vector2(50, 450), attributecolors[1]);
            graphicsrenderer.DrawString(ScreenManager.Font, "Leg frame draw Y:" + Global.AnimationManager.FourPanelFrameFramework[animationframenumber][2].ToString(), new Vector2(50, 480), attributecolors[2]);
            graphicsrenderer.DrawString(ScreenManager.Font, "Body frame number:" + Global.AnimationManager.FourPanelFrameFramework[animationframenumber][3].ToString(), new Vector2(50, 510), attributecolors[3]);
            graphicsrenderer.DrawString(ScreenManager.Font, "Body frame draw X:" + Global.AnimationManager.FourPanelFrameFramework[animationframenumber][4].ToString(), new Vector2(50, 540), attributecolors[4]);
            graphicsrenderer.DrawString(ScreenManager.Font, "Body frame draw Y:" + Global.AnimationManager.FourPanelFrameFramework[animationframenumber][5].ToString(), new Vector2(50, 570), attributecolors[5]);
            graphicsrenderer.DrawString(ScreenManager.Font, "Head frame number:" + Global.AnimationManager.FourPanelFrameFramework[animationframenumber][6].ToString(), new Vector2(610, 420), attributecolors[6]);
            graphicsrenderer.DrawString(ScreenManager.Font, "Head frame draw X:" + Global.AnimationManager.FourPanelFrameFramework[animationframenumber][7].ToString(), new Vector2(610, 450), attributecolors[7]);
            graphicsrenderer.DrawString(ScreenManager.Font, "Head frame draw Y:" + Global.AnimationManager.FourPanelFrameFramework[animationframenumber][8].ToString(), new Vector2(610, 480), attributecolors[8]);
            graphicsrenderer.DrawString(ScreenManager.Font, "Head rotate angle:" + Global.AnimationManager.FourPanelFrameFramework[animationframenumber][9].ToString(), new Vector2(610, 510), attributecolors[9]);

            // The A-button icon slides with the transition offset and fades with TransitionAlpha.
            graphicsrenderer.Draw(ScreenManager.AButtonImage, bottomOfTitleLocation + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2f, SpriteEffects.None, 2000f);

            graphicsrenderer.End();
            // Called after the custom batches end, so the base menu's own drawing, including the
            // Back entry, comes after them.
            base.Draw(gameTime);
        }
    }
}
