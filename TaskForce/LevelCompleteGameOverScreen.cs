/*
 * Shows an end-of-game credits screen. It draws a dimmed full-screen overlay, a fixed row of seven
 * title glyphs cut from a shared alphabet sheet, and credit lines that scroll upward and fade
 * outside a band. Below them is an EXIT prompt, drawn as a keyboard key or a gamepad button.
 * Update advances the scroll offset from elapsed time and polls input into held-button flags.
 * DrawHizbollia positions every credit line from that offset and can itself stop the scroll. Both
 * cancelling and selecting the single blank entry end the session, reset audio and load the
 * main-menu background screen through the loading screen.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace TaskForce
{
    class LevelCompleteGameOverScreen : MenuScreen
    {
        /// <summary>
        /// Created on demand by LoadContent, rooted at the "Content" folder and using the game's
        /// service provider.
        /// </summary>
        ContentManager content;
        /// <summary>
        /// The one gamepad GetInput polls; the keyboard is read no matter which player this is.
        /// </summary>
        PlayerIndex playerindex;
        /// <summary>
        /// Left-stick scale for X; a full deflection of 1.0 becomes a movement of 2.0.
        /// </summary>
        const float MoveStickScale = 2.0f;
        /// <summary>
        /// Negative so that pushing the stick up (positive Y) gives negative movement.Y, matching
        /// the D-pad handling where up is -1 and down is +1; full up 1.0 becomes -2.0.
        /// </summary>
        const float MoveStickScaleY = -2.0f;
        /// <summary>
        /// Write-only setters let other code preset a held flag; GetInput overwrites all four from
        /// live input on its next call.
        /// </summary>
        public bool HoldingA
        {
            set { holdinga = value; }
        }

        public bool HoldingB
        {
            set { holdingb = value; }
        }

        public bool HoldingX
        {
            set { holdingx = value; }
        }
        public bool HoldingY
        {
            set { holdingy = value; }
        }


        /// <summary>
        /// Added to the Y of every credit line, so the block starts 400 px below its resting
        /// layout. Update lowers it by 15 px per second, so reaching -1000 takes about 1400 / 15 ≈
        /// 93 seconds.
        /// </summary>
        float yscrolloffset = 400;
        /// <summary>
        /// Cleared by Update once the offset passes -1000, or by DrawHizbollia once the link line
        /// rises above mid-screen; after that the offset no longer changes.
        /// </summary>
        bool stillscroll = true;
        /// <summary>
        /// Chooses the EXIT prompt style; decided once in the constructor, so a pad connected later
        /// does not switch the prompt.
        /// </summary>
        bool KeyBoardOnly = false;
        int ydrawoffsetforPC = 0;
        /// <summary>
        /// Set only on the call where B goes from released to held.
        /// </summary>
        bool ShowTransition = false;
        //for the control inputs
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;

        bool holdingleftbumper = false;
        bool holdingrightbumper = false;

        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true, unlike the other flags, so until the first GetInput call A counts as
        /// already held.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;
        /// <summary>
        /// Rebuilt on every GetInput call: first from the scaled stick, then overridden per axis by
        /// the D-pad or the movement keys.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);

        /// <summary>
        /// Constructor sets up the screen
        /// </summary>
        /// <param name="playerindex">the player controlling this screen</param>
        public LevelCompleteGameOverScreen(PlayerIndex playerindex)
            : base("")
        {
            //check whether any player has a gamepad connected
            GamePadState gps1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gps2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gps3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gps4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));


            // Keyboard-only mode applies only when none of the four logical gamers' pads reports
            // connected at construction time.
            if (!gps1.IsConnected && !gps2.IsConnected && !gps3.IsConnected && !gps4.IsConnected)
                KeyBoardOnly = true;

            // Quarter-second transition-on, which feeds the TransitionAlpha that fades every drawn
            // element in.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);


            // Single blank menu entry.
            MenuEntry blank = new MenuEntry("");
            // A single empty entry gives the menu something to select, so selecting it reaches
            // OnSelectEntry without any visible item.
            MenuEntries.Add(blank);

            // Pushes the base menu's title position 250 px further down the screen.
            TitleStartY += 250*1.0f;

            // The parameter has the same name as the field, so "this." is needed to store it.
            this.playerindex = playerindex;     // pass the player index along.

            ydrawoffsetforPC = 50;


        }

        /// <summary>
        /// Creates this screen's ContentManager if it does not exist yet.
        /// </summary>
        public override void LoadContent()
        {
            // The null check makes repeated LoadContent calls reuse the existing manager instead
            // of creating a second one.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }


        /// <summary>
        /// Reads input and scrolls the credits.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Base update runs first, then input is polled, then the scroll advances, so the
            // frame's offset never depends on this frame's input.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            GetInput(gameTime);

            if (stillscroll)
            {
                // 15/1000 px per millisecond equals 15 px per second; a 16 ms frame moves the
                // credits up by 0.24 px.
                yscrolloffset -= 15.0f/1000.0f * gameTime.ElapsedGameTime.Milliseconds;
                // Scrolling stops permanently once the offset passes -1000, even if DrawHizbollia
                // has not stopped it already.
                if (yscrolloffset < -1000)
                    stillscroll = false;
            }

        }

        /// <summary>
        /// Every flag is level-triggered and recomputed from scratch on each call, true when either
        /// the pad button or its bound key is down. Only B also records a released-to-held edge.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState gamePadState = GamePad.GetState(playerindex);
            KeyboardState keyboardState = Keyboard.GetState();
            if (gamePadState.IsButtonDown(Buttons.LeftTrigger) || keyboardState.IsKeyDown(Global.KeyBindings.LT))
            {
                holdinglefttrigger = true;
            }
            else
                holdinglefttrigger = false;

            if (gamePadState.IsButtonDown(Buttons.RightTrigger) || keyboardState.IsKeyDown(Global.KeyBindings.RT))
            {
                holdingrighttrigger = true;
            }
            else
                holdingrighttrigger = false;

            if (gamePadState.IsButtonDown(Buttons.LeftShoulder) || keyboardState.IsKeyDown(Global.KeyBindings.LB))
            {
                holdingleftbumper = true;
            }
            else
                holdingleftbumper = false;

            if (gamePadState.IsButtonDown(Buttons.RightShoulder) || keyboardState.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else
                holdingrightbumper = false;

            if (gamePadState.IsButtonDown(Buttons.X) || keyboardState.IsKeyDown(Global.KeyBindings.X))
            {
                holdingx = true;
                

            }
            else
                holdingx = false;



            if (gamePadState.IsButtonDown(Buttons.Y) || keyboardState.IsKeyDown(Global.KeyBindings.Y))
            {
                holdingy = true;
                
            }
            else
                holdingy = false;
            if (gamePadState.IsButtonDown(Buttons.B) || keyboardState.IsKeyDown(Global.KeyBindings.B))
            {
                // holdingb still holds last call's value here, so ShowTransition is raised only on
                // the first frame of a press, not on every held frame.
                if (holdingb == false)
                    ShowTransition = true;
                holdingb = true;
               
            }
            else
                holdingb = false;


            if (gamePadState.IsButtonDown(Buttons.A) || keyboardState.IsKeyDown(Global.KeyBindings.A))
            {
                holdinga = true;
                
            }
            else
                holdinga = false;


            // The stick sets both axes first; the D-pad and movement keys below replace an axis
            // only when one of them is down.
            movement.X = gamePadState.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = gamePadState.ThumbSticks.Left.Y * MoveStickScaleY;

            // The else-if gives left priority over right when both are held; up likewise beats
            // down further below.
            if (gamePadState.IsButtonDown(Buttons.DPadLeft) || keyboardState.IsKeyDown(Global.KeyBindings.MoveLeft))
            {
                movement.X = -1.0f;

            }
            else if (gamePadState.IsButtonDown(Buttons.DPadRight) || keyboardState.IsKeyDown(Global.KeyBindings.MoveRight))
            {
                movement.X = 1.0f;

            }
            if (gamePadState.IsButtonDown(Buttons.DPadUp) || keyboardState.IsKeyDown(Global.KeyBindings.MoveUp))
            {
                movement.Y = -1.0f;
            }

            else if (gamePadState.IsButtonDown(Buttons.DPadDown) || keyboardState.IsKeyDown(Global.KeyBindings.MoveDown))
            {
                movement.Y = 1.0f;
            }

            // Any nonzero X counts, so even slight stick drift (e.g. 0.01 * 2 = 0.02) sets
            // holdingright.
            if (movement.X > 0)
            {
                holdingright = true;
            }
            else
                holdingright = false;
            if (movement.X < 0)
            {
                holdingleft = true;
            }
            else
                holdingleft = false;

            // holdingup follows positive movement.Y, which comes from the stick pulled down or the
            // D-pad/MoveDown input, because of the sign handling above; holdingdown follows
            // negative Y.
            if (movement.Y > 0)
            {
                if (holdingup == false)
                {
                    holdingup = true;
                }
            }
            else
                holdingup = false;
            if (movement.Y < 0)
            {
                if (holdingdown == false)
                {
                    holdingdown = true;
                }
            }
            else
                holdingdown = false;
        }

        /// <summary>
        /// Event handler for when the screen is cancelled.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerindex)
        {
            
            //go to the main menu
            Global.ScreenManager.QuitGame(); // resets a whole bunch of garbage
            // The session is quit first, then the music is stopped and the saved levels are
            // restored, before the menu screens load.
            Global.ScreenManager.StopXactMusic();
            Global.ScreenManager.RestoreMusicAndSoundLevels();
            // Queues the background menu screen through the loading screen, passing false and a
            // null player index; the array can list further screens to load together.
            LoadingScreen.Load(Global.ScreenManager, false, null, new GameScreen[] { new HizbolliaBackgroundScreen(true) });


            // Base cancel handling runs only after the return to the menu has been queued.
            base.OnCancel(playerindex);

        }


        /// <summary>
        /// Event handler for when the entry is selected.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            //go to the main menu
            Global.ScreenManager.QuitGame(); // resets a whole bunch of garbage
            // Same shutdown sequence as OnCancel, so selecting the blank entry and cancelling lead
            // to the same place.
            Global.ScreenManager.StopXactMusic();
            Global.ScreenManager.RestoreMusicAndSoundLevels();
            LoadingScreen.Load(Global.ScreenManager, false, null, new GameScreen[] { new HizbolliaBackgroundScreen(true) });

            base.OnSelectEntry(entryIndex, playerindex);
        }

        /// <summary>
        /// Wraps text so that each line fits within the width of the text box.
        /// </summary>
        string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            // Greedy word wrap. The check uses Length() of the measured size vector, which
            // includes the text height, so lines break earlier than width alone would. If the very
            // first word is too wide, the result starts with an empty line, and a word wider than
            // the box still sits alone on an overlong line.
            string line = string.Empty;
            string[] words = text.Split(' ');
            string returnString = string.Empty;

            foreach (string word in words)
            {
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = string.Empty;
                }
                // Each word keeps a trailing space, so every returned line, including the last,
                // ends with a space.
                line = line + word + ' ';
            }
            return returnString + line;
        }


        #region Draw

        public override void Draw(GameTime gameTime)
        {
            // All drawing happens in DrawHizbollia; base.Draw is called from inside it after the
            // sprite batch ends.
            DrawHizbollia(gameTime);
        }
        /// <summary>
        /// Draws the scrolling credits and the exit prompt.
        /// </summary>
        private void DrawHizbollia(GameTime gameTime)
        {
            // TransitionAlpha from the base screen multiplies every color below, so the whole
            // screen fades in and out as one.
            float transitionAlpha = 1.0f;
            transitionAlpha = TransitionAlpha;

            // Grab the graphics stuff we need
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // Scale (1,1,0) with zero translation leaves X and Y unchanged and only flattens Z.
            Matrix spritescale = Matrix.CreateScale(new Vector3(1, 1, 0)) *
                                                    Matrix.CreateTranslation(0, 0, 0);


            // PointClamp keeps the glyphs sharp when each 22x20 source cell is doubled to 44x40;
            // Immediate draws each sprite as it is submitted.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp,
                              null, null, null, spritescale);

            //draw drab background
            int i = 0;
            int firstXpos = 0;
            float firstYpos = 0;
            // A 1x1 source pixel of the pixel sheet, stretched over the whole viewport at 85% of
            // the transition alpha, dims the screens beneath.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                             new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width,
                                           spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1),
                                                 Color.White * transitionAlpha * 0.85f);




            // top lettering
            firstXpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            firstYpos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.10);

            // The title row sits 10% down the viewport plus 40 px; on a 720-px viewport that is 72
            // + 40 = 112.
            firstYpos += 40;
            i = 0;
            // Seven 44-px glyphs start at centre minus 44*7/2 = 154, so the 308-px row is centred;
            // on a 1280-px viewport the glyphs start at x = 486, 530, …, 750, ending at 794.
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                                             new Rectangle(firstXpos - (44 * 7 / 2) + i,
                                                           (int)firstYpos, 44, 40), new Rectangle(44, 42, 22, 20),
                                                           Color.White * transitionAlpha);
            i += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                                             new Rectangle(firstXpos - (44 * 7 / 2) + i,
                                                           (int)firstYpos, 44, 40), new Rectangle(374, 42, 22, 20),
                                                           Color.White * transitionAlpha);
            i += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                                             new Rectangle(firstXpos - (44 * 7 / 2) + i,
                                                           (int)firstYpos, 44, 40), new Rectangle(88, 42, 22, 20),
                                                           Color.White * transitionAlpha);
            i += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                                             new Rectangle(firstXpos - (44 * 7 / 2) + i,
                                                           (int)firstYpos, 44, 40), new Rectangle(66, 42, 22, 20),
                                                           Color.White * transitionAlpha);
            i += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                                             new Rectangle(firstXpos - (44 * 7 / 2) + i,
                                                           (int)firstYpos, 44, 40), new Rectangle(176, 42, 22, 20),
                                                           Color.White * transitionAlpha);
            i += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                                             new Rectangle(firstXpos - (44 * 7 / 2) + i,
                                                           (int)firstYpos, 44, 40), new Rectangle(418, 42, 22, 20),
                                                           Color.White * transitionAlpha);
            i += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                                             new Rectangle(firstXpos - (44 * 7 / 2) + i,
                                                           (int)firstYpos, 44, 40), new Rectangle(396, 42, 22, 20),
                                                           Color.White * transitionAlpha);
            i += 44;

            // Passed to ComputeExtraTrans as the lower fade edge (ymax): on a 720-px viewport, 720
            // - 72 - 170 = 478.
            int ytop = spriteBatch.GraphicsDevice.Viewport.Height 
                - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.10)- 170;
            // Upper fade edge (ymin), 100 px below the title row: 112 + 100 = 212 for 720 px, so
            // credit lines are fully opaque between y = 212 and y = 478.
            int ybottom = (int)firstYpos+100;
            // The scroll offset is added only after the title row is placed, so the title stays
            // fixed while the credits move.
            firstYpos += yscrolloffset;
            float Scaletrans = 100.0f;
            string text = "You have been playing ESCAPE FROM HIZBOLLIA";
            firstYpos += 40;
            // Each credit line advances Y, takes its fade from that Y, and is drawn horizontally
            // centred and one text height below that Y.
            Scaletrans = ComputeExtraTrans(firstYpos,ybottom,ytop);
            spriteBatch.DrawString(ScreenManager.SmallFont, text,
                                          new Vector2(firstXpos - ScreenManager.SmallFont.MeasureString(text).X / 2,
                                               firstYpos + ScreenManager.SmallFont.MeasureString(text).Y),
                                               Color.White * transitionAlpha*Scaletrans);



            text = "Copyright 2013 PelviNex";
            firstYpos += 40;
            // Same pattern: 40 px further down, with the fade recomputed for the new Y.
            Scaletrans = ComputeExtraTrans(firstYpos, ybottom, ytop);
            spriteBatch.DrawString(ScreenManager.SmallFont, text,
                                          new Vector2(firstXpos - ScreenManager.SmallFont.MeasureString(text).X / 2,
                                               firstYpos + ScreenManager.SmallFont.MeasureString(text).Y),
                                               Color.White * transitionAlpha * Scaletrans);

            text = "Concept, Design, Characters, Programming, Art, Music, Sound: PelviNex";
            firstYpos += 40;
            // Same pattern; long lines such as this are centred by their measured width and can be
            // wider than a narrow viewport.
            Scaletrans = ComputeExtraTrans(firstYpos, ybottom, ytop);
            spriteBatch.DrawString(ScreenManager.SmallFont, text,
                                          new Vector2(firstXpos - ScreenManager.SmallFont.MeasureString(text).X / 2,
                                               firstYpos + ScreenManager.SmallFont.MeasureString(text).Y),
                                               Color.White * transitionAlpha * Scaletrans);




            text = "Executive Producer, Character Design, Level Design, Story: Alex Moreno";
            firstYpos += 40;
            // Same pattern again, 40 px below the previous line.
            Scaletrans = ComputeExtraTrans(firstYpos, ybottom, ytop);
            spriteBatch.DrawString(ScreenManager.SmallFont, text,
                                          new Vector2(firstXpos - ScreenManager.SmallFont.MeasureString(text).X / 2,
                                               firstYpos + ScreenManager.SmallFont.MeasureString(text).Y),
                                               Color.White * transitionAlpha * Scaletrans);


            text = "For more information visit WWW.PELVINEX.EXAMPLE";
            // A 200-px gap separates this line from the block above it.
            firstYpos += 200;
            Scaletrans = ComputeExtraTrans(firstYpos, ybottom, ytop);
            spriteBatch.DrawString(ScreenManager.SmallFont, text,
                                          new Vector2(firstXpos - ScreenManager.SmallFont.MeasureString(text).X / 2,
                                               firstYpos + ScreenManager.SmallFont.MeasureString(text).Y),
                                               Color.White * transitionAlpha * Scaletrans);
            // Uses this line's Y before the next 40-px step; scrolling stops once it rises above
            // half the viewport height (360 on a 720-px viewport), which can happen before
            // Update's -1000 limit.
            if (firstYpos < (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.5))
                stillscroll = false;
            text = "Thanks for playing!";
            firstYpos += 40;
            // The last credit line; its fade still depends on its own Y, so it stays visible only
            // while it is inside the band.
            Scaletrans = ComputeExtraTrans(firstYpos, ybottom, ytop);
            spriteBatch.DrawString(ScreenManager.SmallFont, text,
                                          new Vector2(firstXpos - ScreenManager.SmallFont.MeasureString(text).X / 2,
                                               firstYpos + ScreenManager.SmallFont.MeasureString(text).Y),
                                               Color.White * transitionAlpha * Scaletrans);



            // exit prompt
            firstXpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // The prompt is placed 10% plus 50 px above the bottom edge: 720 - 72 - 50 = 598 on a
            // 720-px viewport, and it is not affected by the scroll.
            firstYpos = spriteBatch.GraphicsDevice.Viewport.Height
                - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.10) - 50;

            if (KeyBoardOnly)
            {
                // The total width of key image + 5 px gap + "EXIT" is halved to centre the pair
                // horizontally.
                int delta_xpos = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC")
                    +5 + (int)ScreenManager.Font.MeasureString("EXIT").X;

                Vector2 pos = new Vector2(0, 0);
                pos.X = firstXpos - delta_xpos/2;
                pos.Y = firstYpos + 10.0f;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, pos, transitionAlpha);
                // The text starts 5 px after the key's displayed width, matching the width used
                // for centring above.
                pos.X = pos.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spriteBatch.DrawString(ScreenManager.Font, "EXIT",
                                              new Vector2(pos.X, firstYpos + 20), Color.Yellow * transitionAlpha);
            }
            else
            {
                // The 20x20 button cell is drawn at 2x with origin (0,20), so its bottom-left
                // corner is anchored 20 px left of centre; layer depth has no effect under
                // Immediate sorting.
                spriteBatch.Draw(ScreenManager.BButtonImage,
                                                  new Vector2(firstXpos - 20, firstYpos + 10), new Rectangle(0, 0, 20, 20),
                                                  Color.White * transitionAlpha, 0.0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000);
                // On this path only the word is centred; the button image sits to its left.
                spriteBatch.DrawString(ScreenManager.Font, "EXIT",
                                          new Vector2(firstXpos - ScreenManager.Font.MeasureString("EXIT").X / 2, firstYpos + 20), Color.Yellow * transitionAlpha);
            }

            // The batch ends before base.Draw so the base screen can begin its own batch.
            spriteBatch.End();
            base.Draw(gameTime);
        }
        /// <summary>
        /// Returns 1 inside [ymin, ymax] and falls by 0.02 per pixel outside it, reaching 0 at 50
        /// px beyond either edge and going below 0 farther out. Example: ymin = 212 and ypos = 187
        /// give 1 - 25*0.02 = 0.5.
        /// </summary>
        private float ComputeExtraTrans(float ypos, float ymin, float ymax)
        {
            float Output = 1.0f;
            if (ypos < ymin)
            {
                Output = 1 - ((ymin - ypos) * 2.0f / 100.0f);
            }
            else if (ypos > ymax)
            {
                // Below the band: with ymax = 478, a line at 498 gets 1 - 20*0.02 = 0.6.
                Output = 1 - ((ypos - ymax) * 2.0f / 100.0f);
            }
            else
            {
                Output = 1;
            }
            return Output;
        }
        #endregion
    }
}
