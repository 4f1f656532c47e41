/*
 * Runs a timed logo splash: the logo is centred on a black screen, a cheer sound starts half a
 * second in, a black overlay fades in over the final 1.5 seconds, and after five seconds the next
 * splash screen is added and this one exits. Update drives all of it from screentimer and the
 * one-shot flags startaudio and nextscreenadded, while Draw reads fadeoutamount and
 * TransitionAlpha. HandleInput, OnCancel and OnSelectEntry are empty, so the player cannot skip or
 * interact. LoadContent must run before Draw, which needs the logo texture.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;

namespace TaskForce
{
	 class LanriVikScreen : MenuScreen
    {
        /// <summary>
        /// Constructor fills in the menu contents
        /// (flagged public so that ScreenManager can access members)
        /// </summary>
        public LanriVikScreen() : base("")
        { 
            KeyBoardOnly = false;

            // Total splash length in seconds; the audio and fade thresholds in Update are measured
            // against the time remaining.
            screentimer = 5f;
            nextscreenadded = false;
            startaudio = false;
            fadeoutamount = 0;
            screenzoom = 1.0f;
            cameraPosition = new Vector2(0f, 0f);
            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (gamepadstate1.IsConnected == false && gamepadstate2.IsConnected == false && gamepadstate3.IsConnected == false && gamepadstate4.IsConnected == false) KeyBoardOnly = true;

            string skiptext = "";
            if (KeyBoardOnly) skiptext = "";
            MenuEntry skip = new MenuEntry(skiptext);
            skip.Selected += OnCancel;
            MenuEntries.Add(skip);

            TitleStartY -= 50;

    
            
        }
        private bool KeyBoardOnly;

        private ContentManager content;

        // Can be used for effectiveness for good introscreens
        private float screentimer;
        private bool nextscreenadded;
        public SoundEffect lanrivikcheer;
        private bool startaudio;
        private Texture2D aslogo;
        private float fadeoutamount;
        private float screenzoom;
        private Vector2 cameraPosition;

        /// <summary>
        /// Load graphics content for the game.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null) content = new ContentManager(ScreenManager.Game.Services, "Content");

            // A failed sound load is swallowed and leaves lanrivikcheer null; the later Play call
            // sits in its own try block, so the splash then runs silently.
            try
            {
                lanrivikcheer = content.Load<SoundEffect>("Audio2/Misc/Children_cheer");
            }
            catch (Exception E)
            {
            }

            // Outside any try block, so a missing logo asset throws from LoadContent.
            aslogo = content.Load<Texture2D>("Graphics/Titles/lanriviklogo");

              
        }

        /// <summary>
        /// Greedy word wrap: words are appended to the current line until adding the next one would
        /// exceed the box width, then the line is flushed with a newline. The test uses the length
        /// of the measured size vector (width and height combined) times scale. Each word keeps a
        /// trailing space, a word wider than the box still gets a line to itself, and if the first
        /// word is already too wide the result begins with an empty line.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = string.Empty;
                }

                line = line + word + ' ';
            }

            return returnString + line;
        }

        #region Update
        /// <summary>
        /// Updates the splash screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);


            // Clamped at zero so the == 0 test below matches, and the timer stays there on later
            // frames.
            screentimer = Math.Max(0.0f, screentimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (screentimer < 1.5)
            {
                // Grows by elapsed seconds and multiplies the black overlay colour, whose channels
                // saturate, so the overlay is opaque about one second after the fade starts, near
                // 0.5 s remaining.
                fadeoutamount = Math.Min(100, fadeoutamount + (float)gameTime.ElapsedGameTime.TotalSeconds);
            }

            // The timer drops below 4.5 half a second in; startaudio makes the sound play only
            // once.
            if (screentimer < 4.5f && startaudio == false)
            { 
                startaudio = true;
                try
                {
                    lanrivikcheer.Play(0.5f * Global.SoundEffectsVolume, 0, 0);
                }
                catch (Exception E)
                {
                }
            }


            // nextscreenadded guards the hand-off: the timer stays at zero while the screen
            // transitions off, and without the flag each later Update would add another splash
            // screen.
            if (screentimer == 0.0f && nextscreenadded == false)
            {
                nextscreenadded = true;
                ScreenManager.AddScreen(new EducationalSotfwareSplashScreen(), null);
                ExitScreen();
            }
        }
        #endregion

        #region Input

        /// <summary>
        /// Handles input for the splash screen.
        /// </summary>
        public override void HandleInput(InputState input)
        {


        }

        #endregion

        /// <summary>
        /// Responds to user pressing the Back button.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {

        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {

        }


        #region Draw

        /// <summary>
        /// Draws the logo over a black screen and fades it out,
        /// then chains to the base MenuScreen.Draw.
        /// </summary>
       public override void Draw(GameTime gameTime)
        {
            // The logo occupies a 720×300 region starting at the texture's top-left corner.
            Rectangle locationInAtlas = new Rectangle(0, 0, 720, 300);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

		      // Try to batch all the background sprites together.  There shouldnt be any sorting issues in the background.
		     Matrix CameraMatrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
		     // Immediate mode ignores the depth values, so the black backdrop, the logo and the
		     // fade overlay stack in call order.
		     spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, null, null, null, CameraMatrix);

            // The centre point is 10 px above the middle of the viewport, and origin2 (360, 150)
            // is the region's centre, so the logo is centred on that point at scale 1.
            Vector2 origin = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, spriteBatch.GraphicsDevice.Viewport.Height / 2 - 10);
            Vector2 origin2 = new Vector2(locationInAtlas.Width / 2, locationInAtlas.Height / 2);

            // Basically, make everything else disappear
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0,
                                      spriteBatch.GraphicsDevice.Viewport.Width,
            spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(0, 0, 1,
            1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, -99);  // -0.99f

            // The logo fades with the screen transition, independently of the fade overlay drawn
            // over it next.
            spriteBatch.Draw(aslogo, origin, locationInAtlas, Color.White * TransitionAlpha, 0, origin2, 1.0f, SpriteEffects.None, 9999);  // 99.99f


            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0,
                                       spriteBatch.GraphicsDevice.Viewport.Width,
            spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(0, 0, 1,
            1), Color.Black * fadeoutamount, 0, new Vector2(0, 0), SpriteEffects.None, 9999.5f);  // 99.99f

            spriteBatch.End();


            base.Draw(gameTime);
        }
        #endregion

    }
}
