/*
 * Shows a scrolling credits screen on top of the menu system. The constructor checks once whether
 * any gamepad is connected. Update polls input and moves a shared scroll offset upward over time.
 * Draw picks one of two layouts each frame by a global flag, and each layout draws a dimmed
 * backdrop, a title built from glyph tiles, credit rows that move with the offset and fade outside
 * a fixed band, and an exit prompt. A Draw method clears the scroll flag that Update checks, so
 * scrolling stops once the closing rows rise past mid-screen. Select and cancel run an extra
 * shutdown sequence when EndGame is set, and only the owning player's input reaches the base
 * handlers.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    /// <summary>
    /// Derives from MenuScreen, so TransitionAlpha, TitleStartY, MenuEntries and the select and
    /// cancel hooks overridden below come from the base class; the two Draw methods call base.Draw
    /// after ending their own sprite batch.
    /// </summary>
    class CreditsScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Created lazily in LoadContent against the game's service provider with the "Content"
        /// root directory.
        /// </summary>
        ContentManager content;
        /// <summary>
        /// Vertical shift added to every credit row. It starts at 400, so the first rows begin 400
        /// pixels below their layout position. Update lowers it by 0.015 pixels per elapsed
        /// millisecond, which is 15 pixels per second, for as long as stillscroll is true.
        /// </summary>
        float yscrolloffset = 400;
        /// <summary>
        /// Shared between Update and the Draw methods: Update advances the scroll only while this
        /// is true, and a Draw method clears it once the closing information row rises above half
        /// the viewport height. Nothing in this class sets it back to true, so once cleared the
        /// credits stay where they are for the life of this screen instance.
        /// </summary>
        bool stillscroll = true;
        int ydrawoffsetforPC = 0;
        /// <summary>
        /// Raised by GetInput on the frame the B input goes from released to pressed; DrawFP reads
        /// it when it picks the frame alpha.
        /// </summary>
        bool ShowTransition=false;

        /// <summary>
        /// Scale factors for the left thumbstick. The negative Y factor turns the stick's
        /// up-positive axis into down-positive movement, so a full push reads as ±2, while the
        /// d-pad and mapped keys give exactly ±1.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;
        //Input

        bool holdinglefttrigger = false;
        /// <summary>
        /// Per-input flags rewritten on every GetInput call from the pad of playerIndex or the
        /// mapped keyboard key, so each one reflects only the current frame.
        /// </summary>
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true, unlike the other flags; GetInput overwrites it with the live A state on the
        /// first Update.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;

        /// <summary>
        /// Holds the previous frame's B state when GetInput runs, which lets it spot the press edge
        /// that raises ShowTransition.
        /// </summary>
        bool holdingb = false;
        /// <summary>
        /// Write-only setters let outside code preset the button flags. GetInput overwrites all
        /// four on its next call, so a preset value lasts at most until the next Update.
        /// </summary>
        public bool HoldingA { set { holdinga = value; } }
        public bool HoldingB { set { holdingb = value; } }
        public bool HoldingX { set { holdingx = value; } }
        public bool HoldingY { set { holdingy = value; } }
        /// <summary>
        /// Combined stick, d-pad and key direction for the current frame, rebuilt by GetInput on
        /// every call.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);

        /// <summary>
        /// Controller that GetInput reads, and the only index whose select or cancel is passed on
        /// to the base MenuScreen handlers.
        /// </summary>
        PlayerIndex playerIndex;
        /// <summary>
        /// When true, select and cancel also run the session and audio shutdown calls and load a
        /// BackgroundScreen before the base handling.
        /// </summary>
        bool EndGame = false;
        /// <summary>
        /// Decided once in the constructor; it picks the ESC keyboard prompt over the B button
        /// image for the exit hint. A pad connected later does not change it.
        /// </summary>
        bool KeyBoardOnly = false;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public CreditsScreen(PlayerIndex playerindex, bool endgame)
            : base("")
        {
            // Polls the four logical gamer slots once. If none of them reports a connected pad,
            // the screen treats input as keyboard-only for its whole lifetime.
            GamePadState gp1, gp2, gp3, gp4;

            gp1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            gp2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            gp3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            gp4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // A single connected pad in any slot, even one that is not playerIndex, is enough to
            // show the gamepad prompt.
            if (!gp1.IsConnected && !gp2.IsConnected && !gp3.IsConnected && !gp4.IsConnected) KeyBoardOnly = true;

            EndGame = endgame;

            // Sets the base screen's fade-in duration; both Draw methods multiply TransitionAlpha
            // into every colour they draw.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // Create the menu entries.
            MenuEntry tanziaEntry = new MenuEntry("");
            // One blank entry gives the inherited menu an item that OnSelectEntry can be called
            // with, even though no visible text is listed.
            MenuEntries.Add(tanziaEntry);

            // Moves the inherited title start position down by 250 pixels; the title passed to the
            // base constructor is empty.
            TitleStartY += 250f;
            playerIndex = playerindex;
            ydrawoffsetforPC = 50;
        }


        /// <summary>
        /// Load graphics content for the menu.
        /// </summary>
        public override void LoadContent()
        {
            // If no custom ContentManager was provided, create one.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

        }

        #endregion

        #region Handle Input / Update



        /// <summary>
        /// Order matters: the base update runs first, then input is polled, then the scroll
        /// advances. Scaling by elapsed milliseconds keeps the speed independent of frame rate; a
        /// 16 ms frame moves the credits 0.24 pixels up.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            GetInput(gameTime);

            // Once a Draw method has cleared stillscroll, the offset freezes and the rows stay in
            // their last position.
            if (stillscroll)
            {
                yscrolloffset -= .015f * gameTime.ElapsedGameTime.Milliseconds;
            }
            
        }

        /// <summary>
        /// Cancel handler. The EndGame branch runs for whichever player cancelled; only the owning
        /// player's cancel is forwarded to the base class.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerindex)
        {
            if (EndGame)
            {
                // QuitGame, StopXactMusic and RestoreMusicAndSoundLevels run in this order on the
                // global screen manager before LoadingScreen is asked to load a new
                // BackgroundScreen.
                Global.ScreenManager.QuitGame();
                Global.ScreenManager.StopXactMusic();
                Global.ScreenManager.RestoreMusicAndSoundLevels();

                LoadingScreen.Load(Global.ScreenManager, false, null,
                                   new BackgroundScreen(true));
            }


            // Cancel input from any other controller reaches only the EndGame branch above and is
            // otherwise dropped.
            if (playerIndex == playerindex)
                base.OnCancel(playerIndex);
        }

        /// <summary>
        /// Select handler with the same structure as OnCancel: the same EndGame sequence for any
        /// player, then the base handling only for playerIndex.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (EndGame)
            {
                Global.ScreenManager.QuitGame();
                Global.ScreenManager.StopXactMusic();
                Global.ScreenManager.RestoreMusicAndSoundLevels();

                LoadingScreen.Load(Global.ScreenManager, false, null,
                                   new BackgroundScreen(true));
            }
            // The owning player's index is forwarded, not the caller's; this branch runs only when
            // the two are equal.
            if (playerIndex == playerindex)
                base.OnSelectEntry(entryIndex, playerIndex);
        }

        #endregion

        #region Handle Input / GetInput

        ///<summary>
        ///Get Player Input
        ///</summary>
        public void GetInput(GameTime gameTime)
        {
            #region Keyboard and Gamepad Handling
            // Reads the pad of the owning player and the shared keyboard. Each button below is
            // held if either the pad button or its mapped key from Global.KeyBindings is down.
            GamePadState padState = GamePad.GetState(playerIndex);
            KeyboardState keyBoardState = Keyboard.GetState();

            // Each if/else pair rewrites its flag on every call, so releasing the button or key
            // clears the flag on the next frame.
            if (padState.IsButtonDown(Buttons.LeftTrigger) || keyBoardState.IsKeyDown(Global.KeyBindings.LT) )
            {
                holdinglefttrigger = true;
            }
            else
                holdinglefttrigger = false;

            if (padState.IsButtonDown(Buttons.RightTrigger) || keyBoardState.IsKeyDown(Global.KeyBindings.RT) )
            {
                holdingrighttrigger = true;
            }
            else
                holdingrighttrigger = false;

            if (padState.IsButtonDown(Buttons.LeftShoulder) || keyBoardState.IsKeyDown(Global.KeyBindings.LB) )
            {
                holdingleftbumper = true;
            }
            else
                holdingleftbumper = false;

            if (padState.IsButtonDown(Buttons.RightShoulder) || keyBoardState.IsKeyDown(Global.KeyBindings.RB) )
            {
                holdingrightbumper = true;
            }
            else
                holdingrightbumper = false;

            if (padState.IsButtonDown(Buttons.X) || keyBoardState.IsKeyDown(Global.KeyBindings.X) )
            {
                holdingx = true;
            }
            else
                holdingx = false;

            if (padState.IsButtonDown(Buttons.Y) || keyBoardState.IsKeyDown(Global.KeyBindings.Y) )
            {
                holdingy = true;
            }
            else
                holdingy = false;

            // The press edge is detected before holdingb is updated: holdingb still holds last
            // frame's value here, so a held button raises ShowTransition only once. Nothing in
            // this class clears ShowTransition again.
            if (padState.IsButtonDown(Buttons.B) || keyBoardState.IsKeyDown(Global.KeyBindings.B))
            {
                if (!holdingb)
                    ShowTransition = true;

                holdingb = true;
            }
            else
                holdingb = false;

            if (padState.IsButtonDown(Buttons.A) || keyBoardState.IsKeyDown(Global.KeyBindings.A))
            {
                holdinga = true;
            }
            else holdinga = false;

            // Stick values in -1..1 become -2..2. Y is negated, so pushing the stick up gives a
            // negative Y.
            movement.X = padState.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = padState.ThumbSticks.Left.Y * MoveStickScaleY;

            // The d-pad or mapped keys replace the stick value on that axis with exactly -1 or 1.
            // Left is tested before right, and up before down, so when both keys are held left and
            // up win.
            if (padState.IsButtonDown(Buttons.DPadLeft) || keyBoardState.IsKeyDown(Global.KeyBindings.MoveLeft) )
            { 
                movement.X = -1; 
            }
            else if (padState.IsButtonDown(Buttons.DPadRight) || keyBoardState.IsKeyDown(Global.KeyBindings.MoveRight))
            {
                movement.X = 1;
            }

            if (padState.IsButtonDown(Buttons.DPadUp) || keyBoardState.IsKeyDown(Global.KeyBindings.MoveUp) )
            {
                movement.Y = -1;
            }
            else if (padState.IsButtonDown(Buttons.DPadDown) || keyBoardState.IsKeyDown(Global.KeyBindings.MoveDown)  )
            {
                movement.Y = 1;
            }

            // Direction flags follow the sign of movement on each axis, and a zero axis clears
            // both of its flags. holdingup tracks positive Y and holdingdown negative Y, as the
            // code stands.
            if (movement.X > 0) { holdingright = true; } else holdingright = false;
            if (movement.X < 0) { holdingleft = true; } else holdingleft = false;
            if (movement.Y > 0) { if (!holdingup) { holdingup = true; } } else holdingup = false;
            if (movement.Y < 0) { if (!holdingdown) { holdingdown = true; } } else holdingdown = false;


            #endregion
        }
        



        
        #endregion

        #region Draw


        /// <summary>
        /// Word-wraps text to a box width by splitting on single spaces and measuring the pending
        /// line plus each next word with the given font, scaled by the integer scale. When the next
        /// word would overflow, the pending line is flushed with a newline. Every line keeps a
        /// trailing space, and an empty input returns a single space.
        /// </summary>
        string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {

            string currentLine = string.Empty;
            string completeText = string.Empty;

            string[] words = text.Split(new char[] { ' ' });

            foreach (string currentWord in words)
            {
                // The width check happens before the word is appended. If the very first word is
                // already wider than the box, an empty line is flushed ahead of it.
                if (font.MeasureString(currentLine + currentWord).Length() * scale > textBox.Width)
                {
                    completeText += currentLine + '\n';
                    currentLine = string.Empty;
                }

                currentLine += currentWord + ' ';
            }
            // The last, unflushed line is appended without a newline.
            return (completeText + currentLine);


        }

        /// <summary>
        /// The layout is chosen on every frame from Global.HIZBOLLIAMODE, so changing the flag
        /// while the screen is open switches layouts at once; both layouts share yscrolloffset and
        /// stillscroll.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            if (Global.HIZBOLLIAMODE)
                DrawHizbollia(gameTime);
            else
                DrawFP(gameTime);
        }

        /// <summary>
        /// Shorter layout: a seven-glyph title, six text rows and the exit hint, all in one sprite
        /// batch that is closed before base.Draw.
        /// </summary>
        private void DrawHizbollia(GameTime gameTime)
        {
            float framealpha = 1f;

            // The frame alpha comes straight from the transition state, so everything on this
            // screen fades with it.
            framealpha = TransitionAlpha;

            SpriteBatch spritebatch = ScreenManager.SpriteBatch;
            // Scaling z by 0 with no translation leaves x and y unchanged, so this transform does
            // not move anything on screen.
            Matrix levelTransform = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) *
                                   Matrix.CreateTranslation(0, 0, 0);

            // BackToFront sorting orders sprites by their layer depth argument; the draws that
            // give none use the default depth. PointClamp sampling keeps the enlarged glyph tiles
            // from blurring.
            spritebatch.Begin(SpriteSortMode.BackToFront,
                      BlendState.AlphaBlend,
                      SamplerState.PointClamp,
                      null,
                      null,
                      null,
                      levelTransform);

            int x = 0;
            float y = 0;

            // A single texel at (1,1) of PixelSheet is stretched over the whole viewport at 85% of
            // the frame alpha, dimming whatever screen lies underneath.
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spritebatch.GraphicsDevice.Viewport.Width, spritebatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * framealpha * .85f);

            // x is the horizontal centre, and y starts at 10% of the height plus 40; on a 1280x720
            // viewport that gives x = 640 and y = 112.
            x = (int)(spritebatch.GraphicsDevice.Viewport.Width * 0.5);
            y = (int)(spritebatch.GraphicsDevice.Viewport.Height * 0.1);
            y += 40; //offset

            //"Credits"
            //44 width
            //7 blocks
            int width_of_credits_text = 44 * 7;
            // Seven 44-pixel tiles give 308, so the first tile's left edge is x - 154 (486 when x
            // = 640), and offset moves right by one tile for each glyph.
            int offset = 0;
            // Each glyph is a 22x20 cell of DynamicTextAlphabet drawn into a 44x40 rectangle,
            // which doubles its size; the cell coordinates choose the glyph and must stay in step
            // with the offset steps.
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_text * 0.5) + offset, (int)y, 44, 40), new Rectangle(44, 42, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_text * 0.5) + offset, (int)y, 44, 40), new Rectangle(374, 42, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_text * 0.5) + offset, (int)y, 44, 40), new Rectangle(88, 42, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_text * 0.5) + offset, (int)y, 44, 40), new Rectangle(66, 42, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_text * 0.5) + offset, (int)y, 44, 40), new Rectangle(176, 42, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_text * 0.5) + offset, (int)y, 44, 40), new Rectangle(418, 42, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_text * 0.5) + offset, (int)y, 44, 40), new Rectangle(396, 42, 22, 20), Color.White * framealpha);
            offset += 44;

            //////////////////////////////
            int maxY = spritebatch.GraphicsDevice.Viewport.Height - ((int)(spritebatch.GraphicsDevice.Viewport.Height * 0.1)) - 170;
            // Together with maxY, this sets the band where rows draw at full strength: on a
            // 720-pixel viewport, minY = 212 and maxY = 720 - 72 - 170 = 478. Both are fixed
            // before the scroll offset is added, so the band stays still while the rows move
            // through it.
            int minY = (int)y + 100;
            // From here on, y carries the scroll offset, so each row's position is its layout
            // position plus yscrolloffset.
            y += yscrolloffset;
            float credit_alpha = 100f;

            string text="";

            text = "Copyright 2013 PelviNex";
            // Each row advances y first, computes its fade from that y, and then draws centred on
            // x, one measured text height below y.
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            // The string is measured twice: once to centre it horizontally and once to push it
            // down by its own height.
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Concept, Design, Characters, Programming, Art, Music, Sound: PelviNex";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Executive Producer, Character Design, Level Design, Story: Baron Gloom";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "OUYA Port: Tom Carver (Konaju Games)";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "For more information visit WWW.PELVINEX.EXAMPLE";
            // The larger 200-pixel advance opens a gap between the credit list and the closing
            // rows.
            y += 200;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            // The only check that stops scrolling. On a 720-pixel viewport this row sits at 472 +
            // yscrolloffset, so it drops below 360 once the offset falls under -112. That is about
            // 512 pixels from the starting 400, or roughly 34 seconds at 15 pixels per second.
            if (y < (int)(spritebatch.GraphicsDevice.Viewport.Height * 0.5)) stillscroll = false;

            // This row is drawn after the stop check, so it always ends up 40 pixels below the row
            // that controls scrolling.
            text = "Thanks for playing!";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            x = (int)(spritebatch.GraphicsDevice.Viewport.Width * 0.5);
            // The exit hint ignores the scroll offset and sits 50 pixels above the bottom 10%
            // margin, which is 598 on a 720-pixel viewport.
            y = spritebatch.GraphicsDevice.Viewport.Height - ((int)(spritebatch.GraphicsDevice.Viewport.Height * 0.1)) - 50;
            if (KeyBoardOnly)
            {
                // Total width is the key graphic, a 5-pixel gap and the word, so subtracting half
                // of it centres the pair on x.
                int w = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)ScreenManager.Font.MeasureString("EXIT").X;
                Vector2 pos = new Vector2(0, 0);
                pos.X = x - (int)(w * 0.5);
                pos.Y = y + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spritebatch, pos, framealpha);
                // Moves past the key graphic and the 5-pixel gap, so the word starts right after
                // the key.
                pos.X = pos.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spritebatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(pos.X, y + 20), Color.Yellow * framealpha);
            }
            else { 
                // The 20x20 B button cell is drawn at 2x with its origin at the cell's bottom-left
                // corner, so the 40-pixel image spans from x - 20 to x + 20 and ends at y + 10.
                spritebatch.Draw(ScreenManager.BButtonImage, new Vector2(x - 20, y + 10), new Rectangle(0, 0, 20, 20), Color.White * framealpha, 0, new Vector2(0,20), 2f, SpriteEffects.None, 2000f); 
                // Here the word is centred on x by itself, under the button image, unlike the
                // keyboard branch, which places it beside the key.
                spritebatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(x - (ScreenManager.Font.MeasureString("EXIT").X * 0.5f), y + 20), Color.Yellow * framealpha);
            }

            // The batch is ended before base.Draw, so the inherited drawing never runs inside this
            // screen's Begin/End pair.
            spritebatch.End();

            base.Draw(gameTime);
        }

        /// <summary>
        /// Longer layout with the same structure as DrawHizbollia: backdrop, tiled title, scrolling
        /// rows with logo images, and the exit hint.
        /// </summary>
        private void DrawFP(GameTime gameTime)
        {
            float framealpha = 1f;
            if (ShowTransition)
                framealpha = TransitionAlpha;

            framealpha = TransitionAlpha;

            SpriteBatch spritebatch = ScreenManager.SpriteBatch;
            Matrix levelTransform = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) *
                                   Matrix.CreateTranslation(0, 0, 0);

            spritebatch.Begin(SpriteSortMode.BackToFront,
                      BlendState.AlphaBlend,
                      SamplerState.PointClamp,
                      null,
                      null,
                      null,
                      levelTransform);

            int x = 0;
            float y = 0;

            // Same full-viewport dimming backdrop as the other layout, at 85% of the frame alpha.
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spritebatch.GraphicsDevice.Viewport.Width, spritebatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * framealpha * .85f);

            x = (int)(spritebatch.GraphicsDevice.Viewport.Width * 0.5);
            y = (int)(spritebatch.GraphicsDevice.Viewport.Height * 0.1);
            y += 40; //offset

            //"Fist Puncher credits" (it's a little long)
            //44 width
            //19 blocks
            int width_of_credits_textAlt = 44 * 19;
            int offset = 0;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(110, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(176, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(418, 0, 22, 20), Color.White * framealpha);
            offset += 44+22;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(330, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(440, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(286, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(44, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(154, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(88, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(374, 0, 22, 20), Color.White * framealpha);
            offset += 44+22;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(44, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(374, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(88, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(66, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(176, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(418, 0, 22, 20), Color.White * framealpha);
            offset += 44;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x - (int)(width_of_credits_textAlt * 0.5) + offset, (int)y, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * framealpha);
            offset += 44;

            //////////////////////////////
            int maxY = spritebatch.GraphicsDevice.Viewport.Height - ((int)(spritebatch.GraphicsDevice.Viewport.Height * 0.1))-170;
            // Same fade band as the other layout, taken from the unscrolled title position, so it
            // does not move with the rows.
            int minY = (int)y + 100;
            y += yscrolloffset;
            float credit_alpha = 100f;
            string text="";
            // The running assembly's four-part version number is shown in the first row.
            string versionString = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string language="";
            // When Global.GERMANVERSION is set, " DE" is appended inside the parentheses, straight
            // after the version number.
            if(Global.GERMANVERSION) language = " DE";
            text = "FIST PUNCHER (v." + versionString + language + ")";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Copyright PelviNex (Alex Brightwater and Sam Reed Brightwater)";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Concept, Design, Characters, Programming, Art, Sound: PelviNex";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Music: Echo Vale";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Light of the Night by Skyloft (Echo Vale Remix)";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Additional Dialog and Design: Owen Parks";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Additional Level Art: Rick Dalby";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Fist Puncher Box Art: Milo Trent";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Intro Cut Scene: Evan Hollis";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Dojo Master Voice: Marc Delisle";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Narrator Voice: Hal Benton";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);


            text = "EasyStorage: Paul Ashby";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Steamworks Wrapper: Misfits Attic";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "OUYA Port: Tom Carver (Konaju Games)";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            // Logo rows also advance y and take a fade value, so an image fades in and out of the
            // band just like the text around it.
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            // The ObjectSheet[4] cell is drawn at the viewport centre with its origin at about
            // half the cell width, which centres the image horizontally; its top edge sits at y.
            spritebatch.Draw(Global.ScreenManager.ObjectSheet[4], new Vector2(spritebatch.GraphicsDevice.Viewport.Width * 0.5f, y), new Rectangle(513, 178, 300, 78), Color.White * framealpha * credit_alpha, 0, new Vector2(150, 0), 1f, SpriteEffects.None, 99999);

            // A logo reserves 100 pixels below its top before the next text advance, which keeps
            // the following caption clear of the image.
            y += 100;
            text = "Victor Halden appears courtesy of sponsor-one.example";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.Draw(Global.ScreenManager.ObjectSheet[4], new Vector2(spritebatch.GraphicsDevice.Viewport.Width * 0.5f, y), new Rectangle(513, 0, 305, 100), Color.White * framealpha * credit_alpha, 0, new Vector2(150, 0), 1f, SpriteEffects.None, 99999);

            y += 100;
            text = "Jo Sparrow appears courtesy of webcomic-one.example";
            // After this logo the caption advance shrinks to 20, so the caption sits closer to the
            // image above it.
            y += 20;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            // This cell is 307 pixels wide, so its origin is 153 rather than 150 to keep it
            // centred.
            spritebatch.Draw(Global.ScreenManager.ObjectSheet[4], new Vector2(spritebatch.GraphicsDevice.Viewport.Width * 0.5f, y), new Rectangle(513, 102, 307, 75), Color.White * framealpha * credit_alpha, 0, new Vector2(153, 0), 1f, SpriteEffects.None, 99999);
            // This image is 75 pixels tall, so the advance after it is 75 rather than 100.
            y += 75;
            text = "Chairman Vexor appears courtesy of Leon Varga";
            y += 20;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Sparkrunner appears courtesy of Neil T. Stone";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Key Crowdfund Backer: Baron Gloom";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Key Crowdfund Backer: Victor Halden";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Key Crowdfund Backer: Leon Varga";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Key Crowdfund Backer: Neil T. Stone";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Key Crowdfund Backer: Otto";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Key Crowdfund Backer: Omar Fadel Nasri";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Head Tester: Dale Morrow";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Additional Testing: Felix Brandt";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "French Translation: Henri Dubois";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Additional crowdfunding, audio, and testing credits can be found at:";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "www.pelvinex.example/credits";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Special thanks to...";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Gary Lund";
            // From here, names advance by 25 instead of 40, so the list is packed more tightly.
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Mia Chen";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Roy Hale";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Neal Finch";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Kurt Ellison";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Joel Pratt";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Mark Dillon";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Peter Kroll";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Interabang Entertainment";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Misfits Attic";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Cryptic Sea";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Wolfire Games";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Bindies";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Luis Moreno";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Tina Lam";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Nova Keller";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Carl Benetti";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Henry Marsh Jr.";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Eric Dawson";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);
            
            text = "Glen Sorensen";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Ian Costa";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Wade Hollins";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Skipjack";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Rin Tanaka";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Chris Brightwater";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Dana Millford";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Pat and Lee Brightwater";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Ray and Ivy Millford";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Lena Rowe";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "Ada Bell";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            text = "George Washington";
            y += 25;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);



            text = "For more information visit WWW.PELVINEX.EXAMPLE";
            // The same 200-pixel gap as in the other layout separates the list from the closing
            // rows.
            y += 200;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            // Same stop rule as the other layout, but this row sits 2530 pixels below the title
            // start. On a 720-pixel viewport, scrolling continues until the offset passes -2282,
            // about 2682 pixels or just under three minutes at 15 pixels per second.
            if (y < (int)(spritebatch.GraphicsDevice.Viewport.Height * 0.5)) stillscroll = false;

            text = "Thanks for playing!";
            y += 40;
            credit_alpha = ComputeExtraTrans(y, minY, maxY);
            spritebatch.DrawString(ScreenManager.SmallFont, text, new Vector2(x - (ScreenManager.SmallFont.MeasureString(text).X * .5f), y + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * framealpha * credit_alpha);

            x = (int)(spritebatch.GraphicsDevice.Viewport.Width * 0.5);
            y = spritebatch.GraphicsDevice.Viewport.Height - ((int)(spritebatch.GraphicsDevice.Viewport.Height * 0.1)) - 50;
            // The exit hint uses the same geometry as the other layout: keyboard key plus word
            // when no pad was found at construction, otherwise the B button image with the word
            // centred below it.
            if (KeyBoardOnly)
            {
                int w = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)ScreenManager.Font.MeasureString("EXIT").X;
                Vector2 pos=new Vector2(0,0);
                pos.X = x - (int)(w * 0.5);
                pos.Y = y + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spritebatch,pos,framealpha);
                pos.X = pos.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spritebatch.DrawString(ScreenManager.Font, "EXIT",new Vector2(pos.X, y + 20), Color.Yellow * framealpha);
            }
            else { 
                spritebatch.Draw(ScreenManager.BButtonImage, new Vector2(x - 20, y + 10), new Rectangle(0, 0, 20, 20), Color.White * framealpha, 0, new Vector2(0,20), 2f, SpriteEffects.None, 2000f); 
                spritebatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(x - (ScreenManager.Font.MeasureString("EXIT").X * 0.5f), y + 20), Color.Yellow * framealpha);
            }

            spritebatch.End();

            // As in the other layout, base.Draw runs only after this screen's batch has been
            // ended.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Returns the fade factor for a row at ypos: 1 inside [ymin, ymax]. Outside the band it
        /// falls by 0.02 for each pixel of distance, reaching 0 at 50 pixels past either edge and
        /// going negative beyond that. For example, with ymin = 212 a row at 187 is 25 pixels
        /// above, giving 1 - 25 * 2 / 100 = 0.5.
        /// </summary>
        private float ComputeExtraTrans(float ypos,float ymin,float ymax)
        {
            float extra=1f;

            if (ypos < ymin)
            {
                // Above the band, distance is measured upward from ymin. A row at ymin - 10 gets
                // 0.8.
                extra=1.0f-((ymin - ypos) * 2f/100f);
            }
            else if(ypos>ymax)
            {
                // Below the band, distance is measured downward from ymax. With ymax = 478, a row
                // at 503 gets 0.5.
                extra = 1.0f - ((ypos-ymax) * 2f / 100f);
            }
            else
            {
                extra =1f;
            }
            // Callers multiply this factor into the colour together with the frame alpha, so a row
            // is fully visible only inside the band and the transition is complete.
            return extra;
                
        }
        #endregion
    }
}
