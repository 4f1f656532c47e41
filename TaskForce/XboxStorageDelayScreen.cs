/*
 * Holds a black screen for about two seconds of unpaused time and ignores all input, then adds
 * EducationalSotfwareSplashScreen and exits. Update counts the timer down only while the system
 * Guide is hidden, builds a fade value once the timer drops under 1.5 seconds, and triggers the
 * hand-off a single time. Draw fills the viewport with black and adds a second black layer tinted
 * by the fade value.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Net;

namespace TaskForce
{   
    internal class XboxStorageDelayScreen : MenuScreen
    {
        #region Fields

        ContentManager content;
        Texture2D aslogo;

        public Microsoft.Xna.Framework.Audio.SoundEffect lanrivikcheer;

        //Intro screen control values:
        float screentimer = 2.0f;
        bool KeyBoardOnly = false;
        /// <summary>
        /// This flag ensures the next screen is added only once, even if Update keeps running while
        /// this screen exits.
        /// </summary>
        bool nextscreenadded = false;
        bool startaudio = false;
        float fadeoutamount = 0.0f;
        //Camera panning values:
        float screenzoom = 1.0f;
        Vector2 cameraPosition = new Vector2(0.0f, 0.0f);

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public XboxStorageDelayScreen()
            : base("")
        {
            GamePadState gamepadOne = Microsoft.Xna.Framework.Input.GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadTwo = Microsoft.Xna.Framework.Input.GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadThree = Microsoft.Xna.Framework.Input.GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadFour = Microsoft.Xna.Framework.Input.GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!gamepadOne.IsConnected && !gamepadTwo.IsConnected &&
                !gamepadThree.IsConnected && !gamepadFour.IsConnected)
                KeyBoardOnly = true;

            String message;

                message = "";

            // A single entry with empty text; the handlers below do nothing, so it cannot skip the
            // delay.
            MenuEntry TitleText = new MenuEntry(message);

            TitleText.Selected += OnCancel;
            
            MenuEntries.Add(TitleText);

            TitleStartY -= 50.0f;
        }
        /// <summary>
        /// Load graphics content..
        /// </summary>
        public override void LoadContent()
        {
        }

        /// <summary>
        /// Word-wraps text to textBox.Width. Each word is added to the pending line, but if the
        /// pending line plus the word, measured and multiplied by scale, is too wide, the pending
        /// line is first flushed with a newline. With width 100, "aa bb cc" where "aa bb cc"
        /// measures 110 gives "aa bb \ncc ". Words keep a trailing space, and a first word wider
        /// than the box makes the result start with a bare newline.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale )
        {
            string Result = String.Empty;
            string measurestring = String.Empty;
            string[] words = text.Split(' ');

            foreach (string word in words)
            {
                if (font.MeasureString(measurestring + word).Length() * scale > textBox.Width)
                {
                    Result += measurestring + '\n';
                    measurestring = String.Empty;
                }
                measurestring += word + ' ';
            }
            return Result + measurestring;
        }
        /// <summary>
        /// Update the background.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // The countdown pauses while the Guide overlay is open, so time spent in it does not
            // count toward the delay.
            if (!Microsoft.Xna.Framework.GamerServices.Guide.IsVisible)
                screentimer = Math.Max(0.0f, screentimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

            // The fade starts after the first 0.5 seconds and grows by elapsed seconds, capped at
            // 100; it keeps growing while the Guide pauses the timer and reaches about 1.5 when
            // the timer hits zero without pauses.
            if (screentimer < 1.5)
                fadeoutamount = Math.Min(100f, fadeoutamount + (float)gameTime.ElapsedGameTime.TotalSeconds);

            // The flag is needed because the clamped timer stays at zero, so without it every
            // later Update would add another screen.
            if (screentimer == 0.0f && !nextscreenadded)
            {
                nextscreenadded = true;
                ScreenManager.AddScreen(new EducationalSotfwareSplashScreen(), null);
                ExitScreen();
            }
          
                
        }
        /// <summary>
        /// Empty override that skips the base input handling, so no navigation, select or cancel
        /// input is processed here.
        /// </summary>
        public override void HandleInput(InputState input)
        {
                        
        }


        /// <summary>
        /// Event handler for when the menu entry is cancelled.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
        }
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {}


        /// <summary>
        /// Draws the background menu screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spritebatch = ScreenManager.SpriteBatch;

            Matrix Trans = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * //The zoom
                             Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0); //The translation
             


            spritebatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, null, null, null, null, Trans);

            // Opaque black base at depth -99; the fade quad at 9999.5 lies above it in depth, and
            // Color.Black times fadeoutamount scales every channel, alpha included.
            spritebatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, spritebatch.GraphicsDevice.Viewport.Width, spritebatch.GraphicsDevice.Viewport.Height), new Rectangle?(new Rectangle(0, 0, 1, 1)), Color.Black, 0.0f, new Vector2(0f, 0f), SpriteEffects.None, -99f);

            /// DRAW THE FADE OUT ///
            spritebatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, spritebatch.GraphicsDevice.Viewport.Width, spritebatch.GraphicsDevice.Viewport.Height), new Rectangle?(new Rectangle(0, 0, 1, 1)), Color.Black * fadeoutamount, 0.0f, new Vector2(0f, 0f), SpriteEffects.None, 9999.5f);

            spritebatch.End();

            base.Draw(gameTime);
        }

    }
}
