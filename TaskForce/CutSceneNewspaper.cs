/*
 * Shows a newspaper front page as a cutscene: when content loads it draws the whole page once into
 * an off-screen texture, and then Update spins and grows that texture while Draw renders it
 * between black letterbox bars with a timed subtitle line. Update's subtitle timer also ends the
 * screen after the last subtitle, and only the player who opened the screen can trigger the single
 * EXIT menu entry. The page fonts must be loaded before RenderNewspaper runs, because it uses them
 * to wrap and draw the articles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace TaskForce
{
    /// <summary>
    /// Cutscene that spins a newspaper front page onto the screen.
    /// </summary>
    class CutSceneNewspaper : MenuScreen
    {
        #region Fields

        /// <summary>
        /// The only player whose cancel or select input this screen accepts.
        /// </summary>
        PlayerIndex playerIndex;
        ContentManager content;
        bool KeyBoardOnly;

        Texture2D newspaper;
        SpriteFont titleFont;
        SpriteFont newspapertextFont;
        SpriteFont newspaperheadlineFont;
        SpriteFont newspapersubheadFont;
        SpriteFont newspaper10headFont;

        Rectangle textBox1;
        Rectangle textBox2;
        Rectangle textBox3;
        List<string> subtitles;
        int subtitlenumber;
        float subtitletimer;
        /// <summary>
        /// Seconds each subtitle after the first stays on screen.
        /// </summary>
        float readspeed;
        int lastspin;
        float panrightspeed;
        float pandownspeed;
        float screenzoom;
        Vector2 cameraPosition;
        /// <summary>
        /// Seconds until the next spin step, so the spin advances at most one step per Update
        /// however fast frames arrive.
        /// </summary>
        float spintimer;
        /// <summary>
        /// Rotation in radians and draw scale of the newspaper texture, both starting at zero so
        /// the page grows from nothing.
        /// </summary>
        float rotatenewspaper;
        float scalenewspaper;

		#endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public CutSceneNewspaper(PlayerIndex playerindex)
            : base("")
        {
            KeyBoardOnly = false;
            subtitles = new List<string>();
            subtitlenumber = 0;
            // The first subtitle waits 5 seconds and each later one waits readspeed, so with five
            // entries the screen exits at about 5 + 4 × 5.1 = 25.4 seconds.
            subtitletimer = 5;
            readspeed = 5.1f;
            panrightspeed = 0.3f;
            pandownspeed = 0.0f;
            screenzoom = 1f;
            cameraPosition = new Vector2(0, 0);
            spintimer = .01f;

            // The screen counts as keyboard-only when none of the four logical gamers has a
            // connected pad; that choice sets the exit prompt text and hides the A button image in
            // Draw.
            GamePadState gamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamePadState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamePadState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamePadState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (gamePadState.IsConnected == false && gamePadState2.IsConnected == false && gamePadState3.IsConnected == false && gamePadState4.IsConnected == false)
                KeyBoardOnly = true;

            Global.playerglobals[0].GameConditions[10] = 1; //Newspaper has been read

            playerIndex = playerindex;
            string cancelText = "EXIT";
            // A keyboard player gets the bound key spelled out, because no button image will be
            // drawn for them.
            if (KeyBoardOnly)
                cancelText = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";
            MenuEntry cancelEntry = new MenuEntry(cancelText);
            cancelEntry.Selected += OnCancel;
            MenuEntries.Add(cancelEntry);


            // TitleStartY is used in Draw to place the subtitle and the A button vertically.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            // Five entries set how many subtitle periods pass before Update exits the screen;
            // their text is what Draw shows.
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitlenumber = 0;

        }




        /// <summary>
        /// Load graphics content for the screen
        /// </summary>
        public override void LoadContent()
        {
            // The content manager is created only once, so calling LoadContent again reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            titleFont = content.Load<SpriteFont>("Fonts/MoireBold");
            newspaperheadlineFont = content.Load<SpriteFont>("Fonts/MoireExtraBold");
            newspaper10headFont = content.Load<SpriteFont>("Fonts/Moire8");
            newspapersubheadFont = content.Load<SpriteFont>("Fonts/Moire");
            newspapertextFont = content.Load<SpriteFont>("Fonts/Moire6");

            // Runs after the fonts load, because the page text is measured and drawn with them.
            RenderNewspaper();
        }

        public void RenderNewspaper()
        { 
            // The page is drawn once into a 500 by 335 target; Draw's source rectangle and
            // rotation origin use the same size.
            RenderTarget2D rendertarget = new RenderTarget2D(this.ScreenManager.GraphicsDevice, 500, 335);
            ScreenManager.GraphicsDevice.SetRenderTarget(rendertarget);
            // The clear gives the page its paper colour behind everything drawn next.
            this.ScreenManager.GraphicsDevice.Clear(Microsoft.Xna.Framework.Color.AntiqueWhite);

            // Column rectangles in page pixels: left, right, and a centre column under the
            // picture; only their widths limit wrapping, and the text is drawn from their top-left
            // corners.
            textBox1 = new Rectangle(5, 155, 140, 190);
            textBox2 = new Rectangle(355, 155, 140, 190);
            textBox3 = new Rectangle(148, 245, 200, 190);
            string article1 = "Hundreds of communication satellites are non-responsive and feared lost this morning after an unprecedented coronal mass ejection propelled an immense electromagnetic pulse on a collision course with Earth. 'Most satellites were not designed to withstand an event of this size', said military spokesman General R. Murray Van Sant.  Widespread cell phone and broadband outages were anecdotally reported, although few reports beyond the local area could be confirmed due to lack of access to wire services at this time. ";
            string article2 = "Renown astrophysicist Dr. Gunther Crow, who has been predicting a CEM of this scale for years, pointed an accusatory finger at everyone who didn't listen to him.  'You are all morons, right down to the last fat, uneducated blathering slob that didn't listen to me while they sucked down their morning lattes and ignored the obvious warnings of disaster', he said outside of his Palo Alto home.  'The sun has been in a phase of high solar storm activity for months, and will continue for years to come.'";
            string article3 = "Experts fear the solar flare could be the death blow for a global economy already marred with high inflation, stagnant growth, and in many areas extended depression.  The potential for full economic collapse in some sectors could lead to a rise is social upheavals around the world as the jobless and hungry fight for their very survival.";

            // Every page element is drawn in page coordinates, because the render target is
            // active.
            Global.ScreenManager.SpriteBatchRenderer.Begin();
            Global.ScreenManager.SpriteBatchRenderer.DrawString(titleFont, "California Times", new Vector2(95, 14), Microsoft.Xna.Framework.Color.Blue);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(Global.ScreenManager.SmallFont, " __________________", new Vector2(95, 20), Microsoft.Xna.Framework.Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(Global.ScreenManager.SmallFont, " __________________", new Vector2(95, -7), Microsoft.Xna.Framework.Color.Black);

            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaperheadlineFont, "MISSING!", new Vector2(85, 38), Microsoft.Xna.Framework.Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspapersubheadFont, "Beautiful Women Kidnapped!!!,", new Vector2(35, 75), Microsoft.Xna.Framework.Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspapersubheadFont, "A Horrible, Shocking Crime!", new Vector2(35, 95), Microsoft.Xna.Framework.Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaper10headFont, "Australia Falls \nInto Ocean?", new Vector2(5, 120), Microsoft.Xna.Framework.Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaper10headFont, "Extra Terrestrials: \n Hello, Earth", new Vector2(355, 120), Microsoft.Xna.Framework.Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaper10headFont, "White House Burns Down", new Vector2(145, 230), Microsoft.Xna.Framework.Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaper10headFont, "___________________", new Vector2(5, 140), Microsoft.Xna.Framework.Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspaper10headFont, "___________________", new Vector2(355, 140), Microsoft.Xna.Framework.Color.Black);

            // Each article is wrapped to its column width before drawing, since DrawString does
            // not wrap text.
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspapertextFont, ParseText(article1, textBox1, newspapertextFont, 1), new Vector2(textBox1.X, textBox1.Y), Microsoft.Xna.Framework.Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspapertextFont, ParseText(article2, textBox2, newspapertextFont, 1), new Vector2(textBox2.X, textBox2.Y), Microsoft.Xna.Framework.Color.Black);
            Global.ScreenManager.SpriteBatchRenderer.DrawString(newspapertextFont, ParseText(article3, textBox3, newspapertextFont, 1), new Vector2(textBox3.X, textBox3.Y), Microsoft.Xna.Framework.Color.Black);

            //Picture
            Global.ScreenManager.SpriteBatchRenderer.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(145, 120, 204, 112), new Rectangle(1834, 460, 204, 112), Microsoft.Xna.Framework.Color.White);

            Global.ScreenManager.SpriteBatchRenderer.End();

            // The render target becomes the texture Draw spins; setting the target to null sends
            // later drawing back to the screen.
            newspaper = rendertarget;
            ScreenManager.GraphicsDevice.SetRenderTarget(null);
        }

        /// <summary>
        /// Greedy word wrap: words are added to the current line until the next one would make it
        /// too wide, then the line is closed with a newline.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string oldline = string.Empty;
            string newline = string.Empty;

            //Parse the text into individual words by the space delimeter
            String[] totalText = text.Split(' ');

            // Splitting on single spaces turns a double space into an empty word, which adds one
            // extra space to the line.
            foreach (string word in totalText)
            {
                //Measure the word, and if the sum of both the words and the word being tested 
                //are longer than the passed in max width then break to a new lines
                if ((font.MeasureString(oldline + word).Length() * scale) > textBox.Width)
                {
                    // For example, with "the sun " held and "has" too wide, "the sun \n" is moved
                    // to the finished text and "has " starts the next line.
                    newline = newline + oldline + '\n';
                    oldline = string.Empty;
                }
                // Each word keeps a trailing space, so every line ends with one.
                oldline += word + ' ';
            }
            //Add the final line
            return newline + oldline;
        }


        #endregion

        #region Update and Draw


        /// <summary>
        /// Advances the subtitles, exits after the last one, and spins
        /// the newspaper until it reaches full size.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Timers only run while this screen has focus, so the cutscene pauses while it is
            // covered.
            if (IsActive == false)
                return;

            // The timer is clamped at zero, so a long frame triggers at most one subtitle change.
            subtitletimer = Math.Max(0f, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                // Past the last entry the index is stepped back, so Draw never indexes beyond the
                // list while the screen exits.
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber--;
                    ExitScreen();
                }
            }

            // Each spin step adds 0.02 to the scale and 0.5 radians to the rotation.
            spintimer = Math.Max(0f, spintimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (spintimer == 0)
            {
                spintimer = .01f;

                scalenewspaper += .02f;
                // Scale reaches its limit of 2 after 100 steps.
                if (scalenewspaper > 2)
                    scalenewspaper = 2;

                rotatenewspaper += .5f;
                // The rotation wraps to 0 on the 13th step of each turn (13 × 0.5 = 6.5). The wrap
                // on step 104 is the first with scale at 2, so the page stops upright.
                if (rotatenewspaper > 6.283f)
                {
                    rotatenewspaper = 0;
                    if (scalenewspaper == 2)
                        spintimer = 1000;
                }
            }

        }

        /// <summary>
        /// Cancel input from any other player is ignored.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerindex)
        {
            if (playerIndex == playerindex)
                base.OnCancel(playerIndex);
        }

        /// <summary>
        /// Selecting the entry is limited to the owning player in the same way.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (playerIndex == playerindex)
                base.OnSelectEntry(entryIndex, playerIndex);
        }
        /// <summary>
        /// Draws the newspaper cutscene.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            Rectangle source = new Rectangle(0, 0, 500, 335);

            // The subtitle anchor sits at the horizontal centre of the viewport, 250 pixels down.
            float width = (ScreenManager.GraphicsDevice.Viewport.Width / 2);
            float height = 250;

            Vector2 messageboxpos = new Vector2(width, height);

            // Squaring TransitionPosition eases the slide: at 0 there is no offset, at 0.5 it is
            // 50 pixels, and at 1 the text is 200 pixels to the left.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            messageboxpos.X -= transitionOffset * 200;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;


            // With zoom 1 and the camera at the origin this view matrix is the identity; it scales
            // and pans the backdrop and the newspaper, not the bars or text.
            Matrix View = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0.0f)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            // FrontToBack sorts sprites by ascending depth, so the newspaper at 9999.5 is drawn
            // over the black backdrop at 99.
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, View);


            // The bars are twice the forced title-safe margin, or 144 pixels when that margin is
            // zero.
            int blackbarheight = Global.ForcedTitleSafeAreaY*2;
            if (blackbarheight == 0)
                blackbarheight = 144;

            // The page rotates around its own centre (250, 167) and is placed at the viewport
            // centre, so it spins in place while it grows.
            Vector2 vCenterPoint = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, spriteBatch.GraphicsDevice.Viewport.Height / 2);
            Vector2 vOrigin = new Vector2(source.Width / 2, source.Height / 2);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(838, 706, 50, 40), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 99);
            spriteBatch.Draw(newspaper, vCenterPoint, source, Color.White, rotatenewspaper, vOrigin, scalenewspaper, SpriteEffects.None, 9999.5f);

            spriteBatch.End();

            // A second batch with an identity view keeps the bars and subtitle fixed on screen
            // whatever the camera does.
            View = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0.0f)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, View);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, 
                new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, blackbarheight), 
                new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009);
            
            // The bottom bar starts blackbarheight above the bottom of the viewport.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, 
                new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height-blackbarheight, spriteBatch.GraphicsDevice.Viewport.Width, 200),
                new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009);


            // The subtitle is centred on the anchor by shifting it left by half its measured
            // width, and it fades with TransitionAlpha.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], messageboxpos + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 2000);

            // The A button image is drawn only when a pad is connected; keyboard players read the
            // key name in the menu entry instead.
            if (KeyBoardOnly == false)
            {
                spriteBatch.Draw(ScreenManager.AButtonImage, messageboxpos + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2, SpriteEffects.None, 2000);
            }

            spriteBatch.End();

            // The base draw adds the menu entries on top of the cutscene.
            base.Draw(gameTime);
        }







		#endregion
    }
}
