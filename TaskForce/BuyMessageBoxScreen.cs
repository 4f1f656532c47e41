#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace TaskForce
{
    /// <summary>
    /// A popup message box screen, used to confirm a purchase.
    /// </summary>
    class BuyMessageBoxScreen : GameScreen
    {
        #region Fields

        string message;
        Texture2D gradientTexture;

        #endregion

        #region Events

        public event EventHandler<PlayerIndexEventArgs> Accepted;
        public event EventHandler<PlayerIndexEventArgs> Cancelled;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor automatically leaves room below the message
        /// for the button prompts.
        /// </summary>
        public BuyMessageBoxScreen(string message)
            : this(message, true)
        { }



        /// <summary>
        /// Constructor lets the caller specify whether to leave room below
        /// the message for the button prompts.
        /// </summary>
        public BuyMessageBoxScreen(string message, bool includeUsageText)
        {
            // The two newlines make MeasureString count two extra lines, which leaves space under
            // the text for the button row drawn in Draw.
            if (includeUsageText)
                this.message = message + "\n\n";
            else
                this.message = message;

            IsPopup = true;

            // Both transitions last 0.2 seconds.
            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }


        /// <summary>
        /// Loads graphics content for this screen. This uses the shared ContentManager
        /// provided by the Game class, so the content will remain loaded forever.
        /// Whenever a subsequent MessageBoxScreen tries to load this same content,
        /// it will just get back another reference to the already loaded data.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;

            gradientTexture = content.Load<Texture2D>("Sprites/Titles/speech bubble");
        }


        #endregion

        #region Handle Input


        /// <summary>
        /// Responds to user input, accepting or cancelling the message box.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));

                // Accepted handlers run before the box exits.
                ExitScreen();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                if (Cancelled != null)
                    Cancelled(this, new PlayerIndexEventArgs(playerIndex));

                // Cancelling also calls ExitScreens and then adds a BackgroundScreen followed by a
                // RePressStartScreen. This happens after the Cancelled handlers have run.
                ExitScreen();
                ScreenManager.ExitScreens();
                ScreenManager.AddScreen(new BackgroundScreen(true), null);
                ScreenManager.AddScreen(new RePressStartScreen(), null);
            }
        }


        #endregion

        #region Draw


        /// <summary>
        /// Draws the message box.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            //fade
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);
            Vector2 textPosition = (viewportSize - textSize) / 2;

            // The bubble pads the text by 32 px on each side and 16 px above and below. For a
            // 1280x720 viewport and 400x100 text, the text sits at (440,310) and the bubble is
            // (408,294,464,132).
            Rectangle backgroundRectangle = new Rectangle((int)textPosition.X - 32,
                                                          (int)textPosition.Y - 16,
                                                          (int)textSize.X + 64,
                                                          (int)textSize.Y + 32);

            // The A button sits 88 px right of and 44 px below the text origin. With the numbers
            // above that gives (528,354,40,40). The B button is 45 px left of the viewport centre
            // on the same row, giving (595,354,40,40).
            Rectangle buttonrect = new Rectangle((int)textPosition.X - 32 + 120,
                                                                 (int)textPosition.Y - 16 + 60,
                                                                 40,
                                                                 40);
            Rectangle buttonrect2 = new Rectangle(viewport.Width / 2 - 45,
                                                                (int)textPosition.Y - 16 + 60,
                                                                40,
                                                                40);

            // Both tints scale with TransitionAlpha, so the bubble, buttons and text fade in and
            // out with the screen.
            Color shade = Color.White * TransitionAlpha;
            Color shade2 = Color.Black * TransitionAlpha;


            spriteBatch.Begin();

            spriteBatch.Draw(gradientTexture, backgroundRectangle, shade);

            spriteBatch.Draw(ScreenManager.AButtonImage, buttonrect, shade);
            spriteBatch.Draw(ScreenManager.BButtonImage, buttonrect2, shade);

            // Labels sit 50 or 55 px right of their button and 10 px down.
            spriteBatch.DrawString(font, "Yes please.", new Vector2(buttonrect.Left + 50, buttonrect.Top + 10), shade2);
            spriteBatch.DrawString(font, "Nope, not buying.", new Vector2(buttonrect2.Left + 55, buttonrect2.Top + 10), shade2);

            // The message is drawn after the bubble so it lands on top of it.
            spriteBatch.DrawString(font, message, textPosition, shade2);

            spriteBatch.End();


        }


        #endregion
    }
}
