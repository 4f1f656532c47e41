using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    
    /// <summary>
    /// Popup with fixed yes/no labels. A raises Accepted and B raises Cancelled, and either one
    /// then closes the screen.
    /// </summary>
    class ModeLockedMessageBoxScreen : GameScreen
    {
        #region Fields
        string message;
        Texture2D gradientTexture;
        // Event raised when the user selects ok.
        public event EventHandler<PlayerIndexEventArgs> Accepted;
        // Event raised when the user cancels the message box.
        public event EventHandler<PlayerIndexEventArgs> Cancelled;
        #endregion

        #region Initialization
        /// <summary>
        /// The usage text is included by default.
        /// </summary>
        public ModeLockedMessageBoxScreen(string message)
            : this(message, true)
        {
        }
        public ModeLockedMessageBoxScreen(string message, bool includeUsageText)
        {
            // The two added blank lines make the measured text taller. The background then extends
            // far enough to hold the button row drawn 60 pixels below its top.
            if (includeUsageText)
                this.message = message + "\n\n";
            else
                this.message = message;

            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;
                    // Loaded through the game's shared content manager, so the texture outlives
                    // this screen and repeat loads return the same asset.
                    gradientTexture = content.Load<Texture2D>(@"Sprites/Titles/speech bubble");
        }
        #endregion

        #region Handle Input
        /// <summary>
        /// Responds to user input, accepting or cancelling the message box.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;
            // We pass in our ControllingPlayer, which may either be null (to
            // accept input from any player) or a specific index. If we pass a null
            // controlling player, the InputState helper returns to us which player
            // actually provided the input. We pass that through to our Accepted and
            // Cancelled events, so they can tell which player triggered them.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // Raise the accepted event, then exit the message box.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));
                ExitScreen();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                // Raise the cancelled event, then exit the message box.
                if (Cancelled != null)
                    Cancelled(this, new PlayerIndexEventArgs(playerIndex));
                ExitScreen();
            }
        }
        #endregion

        #region Draw
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            // Center the message text in the viewport.
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);
            // Centres the message in the viewport, not in the background.
            Vector2 textPosition = (viewportSize - textSize) / 2;

            // The background includes a border somewhat larger than the text itself.
            const int hPad = 32;
            const int vPad = 16;

            // The bubble is 32 pixels wider than the text on each side and 16 taller above and
            // below.
            Rectangle backgroundRectangle = new Rectangle((int)textPosition.X - hPad,
                                                          (int)textPosition.Y - vPad,
                                                          (int)textSize.X + hPad * 2,
                                                          (int)textSize.Y + vPad * 2);
            // The accept button is 120 right of the bubble's left edge. The cancel button is 45
            // left of the viewport centre. Both share one row 60 below the bubble's top.
            Rectangle acceptButtonRectangle = new Rectangle((int)textPosition.X - hPad + 120,
                                                          (int)textPosition.Y - vPad + 60,
                     40,
                     40);
            Rectangle cancelButtonRectangle = new Rectangle(viewport.Width / 2 - 45,
                                                          (int)textPosition.Y - vPad + 60,
                     40,
                     40);

            // Fade the popup alpha during transitions.
            Color color = Color.White * TransitionAlpha;
            // Text is black so it reads on the bubble texture. It fades with the popup.
            Color InvertedColor = Color.Black * TransitionAlpha;
            // Default Begin uses linear filtering, unlike the PointClamp used by the other screens
            // here.
            spriteBatch.Begin();

            spriteBatch.Draw(gradientTexture, backgroundRectangle, color);
            spriteBatch.Draw(ScreenManager.AButtonImage, acceptButtonRectangle, color);
            spriteBatch.Draw(ScreenManager.BButtonImage, cancelButtonRectangle, color);
            // The label offsets (50 and 55) are fixed and do not follow the label width.
            spriteBatch.DrawString(font, "Yes please.", new Vector2(acceptButtonRectangle.Left + 50, acceptButtonRectangle.Top+10), InvertedColor);
            spriteBatch.DrawString(font, "Nope, not buying.", new Vector2(cancelButtonRectangle.Left + 55, cancelButtonRectangle.Top + 10), InvertedColor);
            spriteBatch.DrawString(font, message, textPosition, InvertedColor);

            spriteBatch.End();
        }
        #endregion
    }
}
