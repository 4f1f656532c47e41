/*
 * Plays a newspaper cutscene: the front page is drawn once into an offscreen texture at load time,
 * then spun and scaled up over a letterboxed black screen. LoadContent must load the fonts before
 * RenderNewspaper, which needs them to draw the page texture that Draw later uses. Update advances
 * two timers: one steps through the subtitle list, the other drives the spin and grow animation
 * until the paper is full size and upright. A single menu entry lets the owning player leave, and
 * when the end-game flag is set a credits screen is queued first.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    /// <summary>
    /// Cutscene showing a spinning newspaper front page.
    /// </summary>
    class CutSceneNewspaper4 : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Player who opened the cutscene; only this player's cancel or select reaches the base
        /// handlers.
        /// </summary>
        PlayerIndex playerIndex;
        ContentManager content;
        Texture2D newspaper;
        SpriteFont titleFont;
        SpriteFont newspapertextFont;
        SpriteFont newspaperheadlineFont;
        SpriteFont newspapersubheadFont;
        SpriteFont newspaper10headFont;
        /// <summary>
        /// When true, leaving the cutscene queues a CreditsScreen.
        /// </summary>
        bool EndGame;

        Rectangle textBox1;
        Rectangle textBox2;
        Rectangle textBox3;

        /// <summary>
        /// Set when none of the four logical gamers has a connected gamepad; it switches the prompt
        /// text and hides the A button image.
        /// </summary>
        bool KeyBoardOnly;

        List<string> subtitles;
        /// <summary>
        /// Index into subtitles; Update keeps it within 0..Count-1 so Draw can index without a
        /// bounds check.
        /// </summary>
        int subtitlenumber; //current entry to display
        int lastspin;
        float subtitletimer; //time until next entry is displayed
        /// <summary>
        /// Seconds between subtitle advances after the first, which comes when the 5 second initial
        /// timer runs out.
        /// </summary>
        float readspeed = 5.1f;
        float panrightspeed = 0.3f;
        float pandownspeed = 0.0f;
        float screenzoom = 1.0f;

        Vector2 cameraPosition = new Vector2(0, 0);

        //rotation animation
        float spintimer = 0.01f;
        /// <summary>
        /// Rotation in radians; it wraps back to 0 once past about 2π.
        /// </summary>
        float rotatenewspaper = 0.0f;
        /// <summary>
        /// Starts at 0, so the paper is invisible until the first spin tick grows it.
        /// </summary>
        float scalenewspaper = 0.0f;

        #endregion

        #region Initialization


        /// <summary>
        /// Constructor.
        /// </summary>
        public CutSceneNewspaper4(PlayerIndex playerindex, bool endgame)
            : base("")
        {

            EndGame = false;
            KeyBoardOnly = false;
            subtitles = new List<string>();
            subtitlenumber = 0;
            subtitletimer = 5.0f;

            //keyboardonlytest
            GamePadState data1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState data2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState data3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState data4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!data1.IsConnected && !data2.IsConnected && !data3.IsConnected && !data4.IsConnected) KeyBoardOnly = true;

            EndGame = endgame;
            // Marks a game condition in player 0's globals as soon as the cutscene is constructed,
            // before any input.
            Global.playerglobals[0].GameConditions[10] = 1;

            // Create our menu entries.

            playerIndex = playerindex;

            string prompt = "To be continued?";
            // Keyboard players get the key binding text in front of the prompt, because no A
            // button image is drawn for them.
            if (KeyBoardOnly) prompt = Global.KeyBindings.AString() + " To be continued?";
            MenuEntry buttonEntry = new MenuEntry(prompt.ToUpper());
            // Selecting the only entry goes to OnCancel, so choosing it and cancelling both leave
            // the screen.
            buttonEntry.Selected += OnCancel;
            MenuEntries.Add(buttonEntry);

            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            // Five empty subtitles. The timer still walks through them, so the subtitle line draws
            // blank.
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitlenumber = 0;

        }

        
        /// <summary>
        /// Load graphics content for the cutscene.
        /// </summary>
        public override void LoadContent()
        {
            // The ContentManager is created only once, so calling LoadContent again reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            titleFont = content.Load<SpriteFont>("Fonts/MoireBold");
            newspaperheadlineFont = content.Load<SpriteFont>("Fonts/MoireExtraBold");
            newspaper10headFont = content.Load<SpriteFont>("Fonts/Moire8");
            newspapersubheadFont = content.Load<SpriteFont>("Fonts/Moire");
            newspapertextFont = content.Load<SpriteFont>("Fonts/Moire6");
            // Must run after the fonts above are loaded, because the page is drawn with them.
            RenderNewspaper();
        }


        /// <summary>
        /// Loads newspaper.
        /// </summary>
        public void RenderNewspaper()
        {
           
            // Offscreen 500x335 target. Everything drawn until SetRenderTarget(null) lands on this
            // page texture instead of the screen.
            RenderTarget2D rendertarget = new RenderTarget2D(this.ScreenManager.GraphicsDevice, 500, 335);
            this.ScreenManager.GraphicsDevice.SetRenderTarget(rendertarget);
            this.ScreenManager.GraphicsDevice.Clear(Color.AntiqueWhite);

            // Column rectangles. ParseText uses only their widths; the X and Y values place the
            // text.
            textBox1 = new Rectangle(5, 155, 140, 190);
            textBox2 = new Rectangle(355, 155, 140, 190);
            textBox3 = new Rectangle(148, 245, 200, 190);

            string longstring1 = "Hundreds of communication satellites are non-responsive and feared lost this morning after an unprecedented coronal mass ejection propelled an immense electromagnetic pulse on a collision course with Earth. 'Most satellites were not designed to withstand an event of this size', said military spokesman General R. Murray Van Sant.  Widespread cell phone and broadband outages were anecdotally reported, although few reports beyond the local area could be confirmed due to lack of access to wire services at this time. ";
            // Replaces the first text, so only this text is drawn in the left column.
            longstring1 = "A team of brain dead vigilantes led by a hack doctor and his steroid addicted friend have ruined life for everyone. The appallingly ignorant group had been training at the now discredited Fist Puncher Dojo, where they first hatched their plan to circumvent judicial channels to deal with an apparent kidnapping by taking the law into their own hands.  Now it seems their foolhardy plot will cost millions of lives and endanger humanity's very existence. ";
            string longstring2 = "The sight of human blood, entrails and internal organs littering city streets and sidewalks has become commonplace in a matter of hours. What do these aliens want with us, beyond the obvious wholesale slaughter? 'It's not clear yet if they are using the mass decapitations and disembowelments to intimidate a remaining population who will be enslaved, or if they are in fact turning our planet into a feeding ground,' the President said.";
            string longstring3 = "The human race has surely met its end this time. Whether boiling in massive caulderons or electrocuted by futuristic energy weapons, many have watched helplessly as their loved ones met horrifying deaths. God knows why I even bother to write this article. ";

            Global.ScreenManager.SpriteBatchRenderer.Begin();

            Global.ScreenManager.SpriteBatchRenderer.DrawString(titleFont, "California Times", new Vector2(95.0f, 14.0f), Color.Blue);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(Global.ScreenManager.SmallFont, " __________________", new Vector2(95.0f, 20.0f), Color.Black);
            // The negative Y places this rule above the masthead, so it frames the title together
            // with the rule at Y 20.
            Global.ScreenManager.SpriteBatchRenderer.DrawString(Global.ScreenManager.SmallFont, " __________________", new Vector2(95.0f, -7.0f), Color.Black);

            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaperheadlineFont, " WHOOPS!", new Vector2(85.0f, 38.0f), Color.Black);

            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspapersubheadFont, " IDIOT VIGILANTES TRIGGER", new Vector2(35.0f, 78.0f), Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspapersubheadFont, "    ALIEN INVASION!!!", new Vector2(35.0f, 98.0f), Color.Black);

            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaper10headFont, "Who Are These \nViolent Morons?", new Vector2(5.0f, 120.0f), Color.Black);

            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaper10headFont, "Extra Terrestrials: \n Die, Earthlings, Die", new Vector2(355.0f, 120.0f), Color.Black);

            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaper10headFont, "Humanity To Be Killed, Eaten", new Vector2(145.0f, 230.0f), Color.Black);

            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaper10headFont, "___________________", new Vector2(5.0f, 140.0f), Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaper10headFont, "___________________", new Vector2(355.0f, 140.0f), Color.Black);


            // Each body text is wrapped to its column width with scale 1 before it is drawn at the
            // column's top-left corner.
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspapertextFont, ParseText(longstring1, textBox1, newspapertextFont, 1), new Vector2(textBox1.X, textBox1.Y), Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspapertextFont, ParseText(longstring2, textBox2, newspapertextFont, 1), new Vector2(textBox2.X, textBox2.Y), Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspapertextFont, ParseText(longstring3, textBox3, newspapertextFont, 1), new Vector2(textBox3.X, textBox3.Y), Color.Black);


            // Copies a 204x112 picture from the cutscene sheet into the gap between the side
            // columns, above the centre headline.
            Global.ScreenManager.SpriteBatchRenderer.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(145, 120, 204, 112), new Rectangle(1834, 346, 204, 112), Color.White);
            Global.ScreenManager.SpriteBatchRenderer.End();


            // Keeps the render target as the page texture. The target is not disposed here,
            // because Draw samples it every frame.
            newspaper = rendertarget;
            // Restores the back buffer; without this, later screen drawing would go into the page
            // texture.
            this.ScreenManager.GraphicsDevice.SetRenderTarget(null);


        }


        /// <summary>
        /// Given text and a rectangle we will wrap the text at word breaks to fit the rectangle's width
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            // Greedy word wrap. If adding the next word would make the line wider than the box,
            // the current line is flushed with a newline and the word starts a new line. A word
            // wider than the box on its own is never split and overflows. If the first word is
            // already too wide, the result starts with an empty line.
            string line = String.Empty;
            string returnString = String.Empty;
            // Splitting on single spaces turns double spaces into empty words, so the output keeps
            // the extra space.
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                // Measures the candidate line including the new word; the int scale multiplies the
                // measured length.
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = String.Empty;
                }

                // Every word is followed by a space, so each wrapped line and the final line end
                // with a trailing space.
                line = line + word + ' ';
            }

            return returnString + line;
        }

        #endregion

        #region Update and Draw

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first, so transition state is current even when the screen is
            // inactive and returns early.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);


            // Only update menu if it is active.
            if (!IsActive)
                return;

            // Clamped at zero so the equality test below works. When it is zero, the timer reloads
            // with readspeed and the index advances.
            subtitletimer = Math.Max(0, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                // Past the end, the index steps back and stays on the last subtitle. With five
                // entries it settles on index 4 after about 5 + 3×5.1 = 20.3 seconds.
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber--;

                }
            }


            // At most one animation tick per Update. At 60 fps each frame's elapsed time exceeds
            // 0.01 s, so the paper steps once per frame.
            spintimer = Math.Max(0, spintimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (spintimer == 0)
            {
				spintimer = 0.01f;
                // Scale grows 0.02 per tick and is clamped to exactly 2.0 around tick 100. The
                // clamp makes the exact equality test below reliable.
                scalenewspaper += 0.02f;
                if (scalenewspaper > 2.0f) scalenewspaper = 2.0f;

                rotatenewspaper += 0.5f;
                // At 0.5 per tick the rotation passes 6.283 on tick 13 and resets to 0, so each
                // turn takes 13 ticks.
                if (rotatenewspaper > 6.283f) 
                { 
                    rotatenewspaper = 0.0f;
                    // The first wrap after full size, around tick 104, leaves the paper upright at
                    // scale 2. The 1000 second timer then freezes the animation.
                    if (scalenewspaper == 2.0f) spintimer = 1000.0f;
                }
            }
        }

        protected override void OnCancel(PlayerIndex playerindex)
        {

            // The credits are queued whichever player cancels; the ownership check below gates
            // only the base handler.
            if (EndGame)
            {
                ScreenManager.AddScreen(new CreditsScreen(playerindex, EndGame), playerindex);
            }

            if (playerIndex == playerindex) base.OnCancel(playerIndex);
        }


        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            // Same flow as OnCancel: the credits are queued first, and only the owning player's
            // select reaches the base handler.
            if (EndGame)
            {
                ScreenManager.AddScreen(new CreditsScreen(playerindex, EndGame), playerindex);
            }

            if (playerIndex == playerindex) base.OnSelectEntry(entryIndex, playerIndex);
        }


        /// <summary>
        /// Draws the cutscene.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Skips the top 10 and bottom 20 rows of the 335-high page texture.
            Rectangle sourceRectangle = new Rectangle(0, 10, 500, 305);
            float widthMiddle = ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float height = 250;
            Vector2 offscreenposition = new Vector2(widthMiddle, height);

            // Squaring TransitionPosition eases the subtitle and button slide. At position 0.5
            // they shift 0.25×200 = 50 px left.
            float slidex = (float)Math.Pow(TransitionPosition, 2);
            offscreenposition.X -= slidex * 200;

            GraphicsDevice graphics = this.ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;
            SpriteFont font = this.ScreenManager.Font;

			// Zoom 1 and a zero camera give an identity view. These fields control the pan and
			// zoom of the first batch only.
			Matrix view = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0f)) *
				Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0f);


            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, view);

			// Letterbox bar height is twice the forced title-safe Y offset, or 144 px when that
			// offset is 0.
			int blackbarheight = Global.ForcedTitleSafeAreaY * 2;
			if (blackbarheight == 0) blackbarheight = 144;

            //drawnewspaper
            Vector2 position = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, spriteBatch.GraphicsDevice.Viewport.Height / 2 - 40);
            
            // The origin is the centre of the source rectangle (250, 152), so the page spins and
            // scales about its middle.
            Vector2 origin = new Vector2(sourceRectangle.Width / 2, sourceRectangle.Height / 2);
            // A black full-screen backdrop at depth 99. FrontToBack sorting draws it before the
            // newspaper at depth 9999.5, so the paper ends up on top.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(838, 706, 50, 40), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 99f);
            spriteBatch.Draw(newspaper, position, sourceRectangle, Color.White, rotatenewspaper, origin, scalenewspaper, SpriteEffects.None, 9999.5f);
            spriteBatch.End();

			// A fixed identity view, so the bars, subtitle and button stay in screen space however
			// the first batch is zoomed or panned.
			Matrix view2 = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) *
				Matrix.CreateTranslation(0.0f, 0.0f, 0f);
			spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, view2);

			spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, blackbarheight), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009f);

			// The bottom bar starts blackbarheight above the screen edge but is 200 px tall, so
			// when blackbarheight is under 200 it runs past the bottom.
			spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - blackbarheight, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009f);

			// The subtitle is centred by shifting left half its measured width, at Y 250 +
			// TitleStartY − 300, and fades with TransitionAlpha.
			spriteBatch.DrawString(font, subtitles[subtitlenumber], offscreenposition + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha, 0, new Vector2(0,0), 1f, SpriteEffects.None, 2000f);

			if (!KeyBoardOnly)
			{
				// A 20x20 button image at twice its size, with its origin at the bottom centre; it
				// is shown only to gamepad players.
				spriteBatch.Draw(this.ScreenManager.AButtonImage, offscreenposition + new Vector2(-190f, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2.0f, SpriteEffects.None, 2000f);
			}

            spriteBatch.End();


            // The base draw runs after both batches have ended, so its output is drawn over the
            // cutscene layers.
            base.Draw(gameTime);
		}

        #endregion
    }
}
