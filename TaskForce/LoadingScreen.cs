using System;
using System.Diagnostics;
using System.IO.Compression;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;

using EasyStorage;


namespace TaskForce
{
    /// <summary>
    /// The loading screen coordinates transitions between the menu system and the
    /// game itself. Normally one screen will transition off at the same time as
    /// the next screen is transitioning on, but for larger transitions that can
    /// take a longer time to load their data, we want the menu system to be entirely
    /// gone before we start loading the game. This is done as follows:
    /// 
    /// - Tell all the existing screens to transition off.
    /// - Activate a loading screen, which will transition on at the same time.
    /// - The loading screen watches the state of the previous screens.
    /// - When it sees they have finished transitioning off, it activates the real
    ///   next screen, which may take a while to load its data. The loading screen
    ///   will be the only thing displayed while this load is taking place.
    /// </summary>
    
    internal class LoadingScreen : GameScreen
    {
         
        private bool KeyBoardOnly = false;
        private bool LoadingScreensNotFights = true;
        #region Fields

        private bool threadingon = false;


        private int loadtextstate = -1;
        private int loadtexttimer = 50;

        
        private  int totaltime = 0;

        private  bool animatedloadtexton = false;



        private bool loadingIsSlow;
        private bool otherScreensAreGone;

        private GameScreen[] screensToLoad;

        private Thread backgroundThread;
        private EventWaitHandle backgroundThreadExit;

        
        private GameTime loadStartTime;
        private TimeSpan loadAnimationTimer;

        private int SelectedFightIndexBuffer;
        private GameplayScreen gameplayScreen;
        private int EntryPoint;

        #endregion


        #region Initialization
         
         

        /// <summary>
        /// The constructor is private: loading screens should
        /// be activated via the static Load method instead.
        /// </summary>
        private LoadingScreen(ScreenManager screenManager, bool loadingIsSlow,
                              GameScreen[] screensToLoad)
        {

            // Reads the pads of all four logical gamers once, at construction. The keyboard-only
            // choice for hint text is fixed for the life of this screen, even if a pad connects
            // later.
            GamePadState PlayerOne = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));

            GamePadState PlayerTwo = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState PlayerThree = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState PlayerFour = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));


            // Keyboard-only applies only when none of the four pads is connected; a single
            // connected pad is enough to keep controller wording.
            if (!PlayerOne.IsConnected && !PlayerTwo.IsConnected && !PlayerThree.IsConnected && !PlayerFour.IsConnected)
                KeyBoardOnly = true;


            this.loadingIsSlow = loadingIsSlow;
            this.screensToLoad = screensToLoad;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);

            // Only create a thread if the loading is slow. Otherwise we can just load
            // everything on the UI thread, so we don't need the overhead of a thread.

            if ((loadingIsSlow) && (threadingon))
            {
                backgroundThread = new Thread(BackgroundWorkerThread);
                backgroundThreadExit = new ManualResetEvent(false);
            }
        }


        /// <summary>
        /// This constructor is for loading a fight. screensToLoad stays null, which the fight
        /// branch of Update never reads.
        /// </summary>
        private LoadingScreen(ScreenManager screenManager, bool loadingIsSlow, int selectedfightindexbuffer, GameplayScreen gameplayscreen, int entrypoint)
        {

            GamePadState PlayerOne = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));

            GamePadState PlayerTwo = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState PlayerThree = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState PlayerFour = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));


            if (!PlayerOne.IsConnected && !PlayerTwo.IsConnected && !PlayerThree.IsConnected && !PlayerFour.IsConnected)
                KeyBoardOnly = true;


            this.loadingIsSlow = loadingIsSlow;
            SelectedFightIndexBuffer = selectedfightindexbuffer;
            gameplayScreen = gameplayscreen;
            EntryPoint = entrypoint;
            // Clearing this flag sends Update down the fight branch instead of the screen-swapping
            // branch.
            LoadingScreensNotFights = false;
            TransitionOnTime = TimeSpan.FromSeconds(0.5);

            // Only create a thread if the loading is slow. Otherwise we can just load
            // everything on the UI thread, so we don't need the overhead of a thread.

            if ((loadingIsSlow) && (threadingon))
            {
                backgroundThread = new Thread(BackgroundWorkerThread);
                backgroundThreadExit = new ManualResetEvent(false);
            }
        }

        /// <summary>
        /// Activates the loading screen.
        /// </summary>
        public static void Load(ScreenManager screenManager, bool loadingIsSlow,
                                PlayerIndex? controllingPlayer,
                                params GameScreen[] screensToLoad)
        {
            // Tell all the current screens to transition off.
            foreach (GameScreen screen in screenManager.GetScreens())
                screen.ExitScreen();

            // Create and activate the loading screen.
            LoadingScreen loadingScreen = new LoadingScreen(screenManager,
                                                            loadingIsSlow,
                                                            screensToLoad);

            // The hint index is chosen after the screen is added, but before any Draw can read
            // Global.ShowHintNumber.
            screenManager.AddScreen(loadingScreen, controllingPlayer);

            Random rnd = new Random();
            int count = Global.hinttext.Length;
            Global.ShowHintNumber = rnd.Next(count - 1);
        }


        /// <summary>
        /// Unlike Load, the current screens are left in place; the fight is loaded into the given
        /// gameplay screen.
        /// </summary>
        public static void LoadFight(ScreenManager screenManager, bool loadingIsSlow,
                               PlayerIndex? controllingPlayer, int selectedfightindexbuffer, GameplayScreen gameplayscreen, int entrypoint)
        {
            // Create and activate the loading screen.
            LoadingScreen loadingScreen = new LoadingScreen(screenManager,
                                                            loadingIsSlow, selectedfightindexbuffer, gameplayscreen, entrypoint);

            screenManager.AddScreen(loadingScreen, controllingPlayer);
        }


        #endregion

        #region Update and Draw


        /// <summary>
        /// Updates the loading screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                    bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (LoadingScreensNotFights)
            {
                // If all the previous screens have finished transitioning
                // off, it is time to actually perform the load.
                if (otherScreensAreGone)
                {
                    // Times everything from here to the sleep below, covering the removal of this
                    // screen and the adding of the new ones.
                    Stopwatch sw = new Stopwatch();

                    sw.Start();

                    // Start up the background thread (if any).
                    if (backgroundThread != null)
                    {
                        loadStartTime = gameTime;
                        backgroundThread.Start();
                    }

                    // Remove ourselves from the screen manager.
                    ScreenManager.RemoveScreen(this);

                    // Add the game screens to the manager.
                    foreach (GameScreen screenToLoad in screensToLoad)
                    {
                        // Null entries in screensToLoad are skipped, so callers may pass null for
                        // a screen they do not want.
                        if (screenToLoad != null)
                        {
                            ScreenManager.AddScreen(screenToLoad, ControllingPlayer);
                        }
                    }


                    // Signal the background thread and wait for it to exit.
                    if (backgroundThread != null)
                    {
                        // Set must come before Join: the worker loops until the event is
                        // signalled, so joining first would never return.
                        backgroundThreadExit.Set();
                        backgroundThread.Join();
                    }

                    sw.Stop();

                    double loadtime = sw.Elapsed.TotalMilliseconds;

                    // The load is padded so this screen stays up at least 4000 ms, or 7000 ms when
                    // HIZBOLLIAMODE is set. For example, a 1500 ms load sleeps a further 2500 ms,
                    // and a load already past the minimum does not sleep.
                    double howLongLoadShouldTake = 4000;

                    if (Global.HIZBOLLIAMODE) howLongLoadShouldTake = 7000;


                    if (loadtime < howLongLoadShouldTake)
                        Thread.Sleep((int)(howLongLoadShouldTake - loadtime));



                    // Resync the timing after a long pause
                    ScreenManager.Game.ResetElapsedTime();
                }
            }


            else //true if a fight is loading
            {
                // Start up the background thread (if any).
                if (backgroundThread != null)
                {
                    loadStartTime = gameTime;
                    backgroundThread.Start();
                }

                // Remove ourselves from the screen manager.
                ScreenManager.RemoveScreen(this);


                // Runs the fight load synchronously on the update thread; the values passed were
                // captured by the fight constructor.
                gameplayScreen.LoadBrawl(SelectedFightIndexBuffer, -1, EntryPoint);
                


                // Signal the background thread and wait for it to exit.
                if (backgroundThread != null)
                {
                    backgroundThreadExit.Set();
                    backgroundThread.Join();
                }

                // Resync the timing after a long pause
                ScreenManager.Game.ResetElapsedTime();
            }

        }


        /// <summary>
        /// Draws the loading screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Both variants also detect when the other screens are gone, so Update depends on
            // whichever one runs.
            if (Global.HIZBOLLIAMODE) DrawHizbollia(gameTime);
            else DrawFP(gameTime);
        }

        public void DrawFP(GameTime gameTime)
        {


            if (totaltime > 0) totaltime -= gameTime.ElapsedGameTime.Milliseconds;


            if (animatedloadtexton)
            {
                loadtexttimer -= gameTime.ElapsedGameTime.Milliseconds;


                // The glow steps to the next glyph every 50 ms and wraps after glyph 6 back to 0.
                // The starting value of -1 matches no glyph, so every glyph is drawn plain.
                if (loadtexttimer <= 0)
                {
                    loadtextstate++;
                    if (loadtextstate > 6) loadtextstate = 0;
                    loadtexttimer = 50;

                }
            }


            // If we are the only active screen, that means all the previous screens
            // must have finished transitioning off. We check for this in the Draw
            // method, rather than in Update, because it isn't enough just for the
            // screens to be gone: in order for the transition to look good we must
            // have actually drawn a frame without them before we perform the load.
            if ((ScreenState == TaskForce.ScreenState.Active) &&
                (ScreenManager.GetScreens().Length == 1))
            {
                otherScreensAreGone = true;
            }

            // The gameplay screen takes a while to load, so we display a loading
            // message while that is going on, but the menus load very quickly, and
            // it would look silly if we flashed this up for just a fraction of a
            // second while returning from the game to the menus. This parameter
            // tells us how long the loading is going to take, so we know whether
            // to bother drawing the message.
            if (loadingIsSlow)
            {
                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
                SpriteFont font = ScreenManager.Font;

                Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
                Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);

                // Update the hint string

                String message = Global.ReplaceStringComponentsWithKeyboardOrControllerValues(Global.hinttext[Global.ShowHintNumber],KeyBoardOnly);

                // Measure the size of the text we are going to draw.

                Vector2 textSize = font.MeasureString(message);


                // The text is centered horizontally, 300 pixels below the middle of the viewport.

                Vector2 textPosition = new Vector2((viewportSize.X - textSize.X) / 2,
                                                        viewportSize.Y / 2 + 300);

                Matrix transform = Matrix.CreateScale(new Vector3(1f, 1f, 0)) *
                                    Matrix.CreateTranslation(0, 0, 0);

                spriteBatch.Begin(SpriteSortMode.Texture, BlendState.AlphaBlend,
                    SamplerState.PointClamp, null, null, null, transform);

    #region Draw The Background Black Screen

                // A single texel at (1,1) of PixelSheet is stretched over the whole viewport. With
                // a White tint, the fill colour is that texel's colour.
                spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                new Rectangle(1, 1, 1, 1), Color.White);

    #endregion

    #region Draw Top Left Loading Color UL Box

                // The 576×550 panel sits at 10% of the viewport width and height, drawn at scale
                // 1.
                spriteBatch.Draw(ScreenManager.LoadingImage1, new Vector2(viewport.Width * 0.1f, viewport.Height * 0.1f),
                new Rectangle(0, 0, 576, 550), Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0);


                // The glyph strip starts 50 px to the right of the panel. For example, a 1280-wide
                // viewport gives 128 + 576 + 50 = 754.
                int x1 = (int)(((double)spriteBatch.GraphicsDevice.Viewport.Width) * 0.1 + 576 + 50);
                int y1 = (int)(((double)spriteBatch.GraphicsDevice.Viewport.Height) * 0.1);
                int x2 = 0;



                // Seven glyphs follow, each a 22×20 source cell drawn at 44×40 (double size) and
                // advanced 44 px. The glyph whose position equals loadtextstate is taken from the
                // glow texture.
                if (loadtextstate == 0)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                    new Rectangle(242, 0, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                    new Rectangle(242, 0, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 1)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(308, 0, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(308, 0, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 2)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(0, 0, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(0, 0, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 3)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(66, 0, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(66, 0, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 4)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(176, 0, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(176, 0, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 5)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(286, 0, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(286, 0, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 6)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(132, 0, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(132, 0, 22, 20), Color.White);
                x2 += 44;




                Vector2 pos = new Vector2((float)x1, (float)(y1 + 100));


                // Progress is always shown for the first entry of playerglobals.
                int player = 0;
                spriteBatch.DrawString(ScreenManager.SmallFont,
                                "PLAYER " + (player + 1).ToString() + " PROGRESS",
                            pos, Color.Yellow);


                int totalscore = Global.ComputeTotalScore();

                pos.Y += 25;
                spriteBatch.DrawString(ScreenManager.SmallFont,
                    "TOTAL SCORE: " + totalscore.ToString(),
                            pos, Color.Yellow);


                int fightersunlocked = 0;
                // Counts every slot of the 50 with a value above zero as unlocked.
                for (int i = 0; i < 50; i++)
                    if (Global.playerglobals[player].CharactersUnlocked[i] > 0)
                        fightersunlocked++;

                pos.Y += 25;
                spriteBatch.DrawString(ScreenManager.SmallFont,
                    "FIGHTERS: " + fightersunlocked.ToString() + " OF 22",
                            pos, Color.Yellow);

                int cardsunlocked = 0;
                // Counts every slot of the 100 with a value above zero.
                for (int i = 0; i < 100; i++)
                    if (Global.playerglobals[player].CardsUnlocked[i] > 0)
                        cardsunlocked++;


                pos.Y += 25;
                spriteBatch.DrawString(ScreenManager.SmallFont,
                    "CARDS: " + cardsunlocked.ToString() + " OF 99",
                            pos, Color.Yellow);

                int itemsfound = 0;
                int currentitem = 0;
                for (int i = 0; i < 11; i++)
                for (int j = 0; j < 10; j++)
                {
                    // Index j + i * 10 walks slots 0 to 109 in order; the four Rage entries are
                    // left out of the count.
                    currentitem = j + i * 10;

                    if (Global.playerglobals[player].Items[(j + i * 10)] > 0
                        && currentitem != (int)LootNames.RageR && currentitem != (int)LootNames.RageA && currentitem != (int)LootNames.RageG && currentitem != (int)LootNames.RageE)
                    {
                        itemsfound++;
                    }
                }



                pos.Y += 25;
                spriteBatch.DrawString(ScreenManager.SmallFont,
                    "ITEMS: " + itemsfound.ToString() + " OF 107",
                            pos, Color.Yellow);



                // The destination rectangle is in fixed pixels and does not follow the viewport
                // size.
                spriteBatch.Draw(ScreenManager.CutSceneSheet, new Rectangle(780, 400, 256, 208),
                    new Rectangle(1923, 1099, 31 * 4, 26 * 4), Color.White);

                
    #endregion

    #region Draw Hint Text

                spriteBatch.DrawString(font, message, textPosition, Color.Yellow);

    #endregion


                spriteBatch.End();
            }

        }


        public void DrawHizbollia(GameTime gameTime)
        {


            if (totaltime > 0) totaltime -= gameTime.ElapsedGameTime.Milliseconds;


            if (animatedloadtexton)
            {
                loadtexttimer -= gameTime.ElapsedGameTime.Milliseconds;


                if (loadtexttimer <= 0)
                {
                    loadtextstate++;
                    if (loadtextstate > 6) loadtextstate = 0;
                    loadtexttimer = 50;

                }
            }


            // If we are the only active screen, that means all the previous screens
            // must have finished transitioning off. We check for this in the Draw
            // method, rather than in Update, because it isn't enough just for the
            // screens to be gone: in order for the transition to look good we must
            // have actually drawn a frame without them before we perform the load.
            if ((ScreenState == TaskForce.ScreenState.Active) &&
                (ScreenManager.GetScreens().Length == 1))
            {
                otherScreensAreGone = true;
            }

            // The gameplay screen takes a while to load, so we display a loading
            // message while that is going on, but the menus load very quickly, and
            // it would look silly if we flashed this up for just a fraction of a
            // second while returning from the game to the menus. This parameter
            // tells us how long the loading is going to take, so we know whether
            // to bother drawing the message.
            if (loadingIsSlow)
            {
                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
                SpriteFont font = ScreenManager.Font;

                Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
                Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);

                // Update the hint string

                String message = Global.ReplaceStringComponentsWithKeyboardOrControllerValues(Global.hinttext[Global.ShowHintNumber], KeyBoardOnly);

                // Measure the size of the text we are going to draw.

                Vector2 textSize = font.MeasureString(message);


                // The text is centered horizontally, 300 pixels below the middle of the viewport.

                Vector2 textPosition = new Vector2((viewportSize.X - textSize.X) / 2,
                                                        viewportSize.Y / 2 + 300);

                Matrix transform = Matrix.CreateScale(new Vector3(1f, 1f, 0)) *
                                    Matrix.CreateTranslation(0, 0, 0);

                spriteBatch.Begin(SpriteSortMode.Texture, BlendState.AlphaBlend,
                    SamplerState.PointClamp, null, null, null, transform);

                #region Draw The Background Black Screen

                spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                new Rectangle(1, 1, 1, 1), Color.White);

                #endregion




                // The strip is 7 × 44 = 308 px wide, so subtracting half of it (154) centres it on
                // the viewport.
                int x1 = (int)(((double)spriteBatch.GraphicsDevice.Viewport.Width) * 0.5 - 154);
                int y1 = (int)(((double)spriteBatch.GraphicsDevice.Viewport.Height) * 0.1);
                int x2 = 0;



                if (loadtextstate == 0)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                    new Rectangle(242, 0 + 42, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                    new Rectangle(242, 0 + 42, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 1)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(308, 0 + 42, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(308, 0 + 42, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 2)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(0, 0 + 42, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(0, 0 + 42, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 3)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(66, 0 + 42, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(66, 0 + 42, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 4)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(176, 0 + 42, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(176, 0 + 42, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 5)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(286, 0 + 42, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(286, 0 + 42, 22, 20), Color.White);
                x2 += 44;

                if (loadtextstate == 6)
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(132, 0 + 42, 22, 20), Color.White);
                else
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x1 + x2, y1, 44, 40),
                        new Rectangle(132, 0 + 42, 22, 20), Color.White);
                x2 += 44;


                // x1 is reset to the viewport centre for the picture and text below; y1 moves 80
                // px below the glyph strip.
                x1 = (int)(((double)spriteBatch.GraphicsDevice.Viewport.Width) * 0.5);
                y1 += 80;

                Vector2 pos = new Vector2((float)x1, (float)y1);
                // The origin is half the 120 px source width, so after 4× scaling the 480×360
                // image is centred on x1.
                Vector2 origin = new Vector2(60, 0);


                spriteBatch.Draw(ScreenManager.CutSceneSheet, pos, new Rectangle(854, 184, 30*4, 90), Color.White, 0, origin, 4f, SpriteEffects.None, 0.98f);




                x1 = (int)(((double)spriteBatch.GraphicsDevice.Viewport.Width) * 0.5);
                // 380 px clears the 360 px tall scaled image, leaving a 20 px gap above the
                // chapter title.
                y1 += 380;

                string chaptext = "CHAPTER 1: WATER";
                Color textcolour = new Color(0, 148, 255);

                // Centres the title by moving left half its measured width in Font.
                Vector2 pos2 = new Vector2(x1 - ScreenManager.Font.MeasureString(chaptext).X / 2, y1);

                spriteBatch.DrawString(Global.ScreenManager.Font,
                    chaptext, pos2, textcolour);

                x1 = (int)(((double)spriteBatch.GraphicsDevice.Viewport.Width) * 0.5);
                y1 += 50;

                string text1 = "Must find water soon, or our mission to save ";
                string text2 = "Arabia from Hizbollia will be a failure.  ";
                string text3 = "Cannot let our homeland down. @RedMohamed";

                // Each line is centred on its own measured width in SmallFont; the lines are 25 px
                // apart.
                Vector2 pos21 = new Vector2(x1 - ScreenManager.SmallFont.MeasureString(text1).X / 2, y1);
                Vector2 pos22 = new Vector2(x1 - ScreenManager.SmallFont.MeasureString(text2).X / 2, y1 + 25 );
                Vector2 pos23 = new Vector2(x1 - ScreenManager.SmallFont.MeasureString(text3).X / 2, y1 + 25 + 25);

                spriteBatch.DrawString(Global.ScreenManager.SmallFont,
                    text1, pos21, textcolour);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont,
                    text2, pos22, textcolour);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont,
                    text3, pos23, textcolour);

                spriteBatch.End();
            }

        }




        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font,
                                       string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1f, 1f), Color.Black);
            spriteBatch.DrawString(font, value, position + new Vector2(1f, 2f), Color.Black);
            spriteBatch.DrawString(font, value, position + new Vector2(2f, 1f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }



        /// <summary>
        /// This method is called when the loading screen is active and the screen-load animation
        /// has started running in a background thread.</summary>
        void BackgroundWorkerThread()
        {
            // Run in a background thread. Just redraws repeatedly, without doing 
            // any work, in order to keep the loading animation running.
            long lastTime = Stopwatch.GetTimestamp();
            // WaitOne(33) returns false on each 33 ms timeout, so the animation is redrawn roughly
            // 30 times a second. It returns true once the event is set, which ends the loop.
            while (!backgroundThreadExit.WaitOne(33))
            {
                GameTime gt = GetGameTime(ref lastTime);

                DrawLoadAnimation(gt);
            }
        }


        /// <summary>
        /// Helper for making a new GameTime value which represents
        /// the elapsed time since the last call to this method.
        /// </summary>
        /// <param name="lastTime">Last time counter (in Ticks)</param>
        /// <returns>New GameTime value</returns>
        GameTime GetGameTime(ref long lastTime)
        {
            long now = Stopwatch.GetTimestamp();
            long deltaTicks = now - lastTime;
            // lastTime is updated through the ref, so the next call measures only the time since
            // this one.
            lastTime = now;

            // Converts Stopwatch ticks to TimeSpan ticks (100 ns units). For example, with a
            // Frequency of 3,000,000 a delta of 100,000 gives 100,000 × 10,000,000 / 3,000,000 =
            // 333,333 ticks, about 33.3 ms.
            TimeSpan deltaTimeSpan = TimeSpan.FromTicks(deltaTicks * TimeSpan.TicksPerSecond /
                Stopwatch.Frequency);

            TimeSpan totalGameTime = (loadStartTime.TotalGameTime + deltaTimeSpan);


            return new GameTime(totalGameTime, deltaTimeSpan);
        }

        /// <summary>Animates & draws the load screen while we're performing the resource load...</summary>
        /// <param name="gameTime">The current game time</param>
        private void DrawLoadAnimation(GameTime gameTime)
        {
            try
            {
                // Draw like usual
                Draw(gameTime);
            }

            // we *do* expect *some* exceptions to occur during load as we use multiple threads:
            // so we're going to ignore all exceptions :)
            catch
            {
            }
        }


        #endregion
    }
}
