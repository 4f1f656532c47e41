#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace TaskForce
{
    /// <summary>
    /// A popup message box screen, shown in place of the buy screen when the player
    /// cannot buy the game (ScreenManager.AddBuyScreen, AddModeLockedBuyScreen).
    /// It only has an OK button. When it says the trial has ended it returns to the
    /// title screen once closed, as the buy screen does when the player does not buy.
    /// </summary>
    public class CantBuyMessageBoxScreen : GameScreen
    {
        #region Fields

        string message;
        bool returntotitle;
        Texture2D gradientTexture;

        #endregion

        #region Events

        public event EventHandler<PlayerIndexEventArgs> Accepted;
        public event EventHandler<PlayerIndexEventArgs> Cancelled;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor leaves room below the message for the button prompt and
        /// returns to the title screen when closed.
        /// </summary>
        public CantBuyMessageBoxScreen(string message)
            : this(message, true, true)
        { }

        /// <summary>
        /// Constructor lets the caller specify whether to leave room below the
        /// message for the button prompt, and whether closing the box returns
        /// to the title screen.
        /// </summary>
        public CantBuyMessageBoxScreen(string message, bool includeUsageText, bool returntotitle)
        {
            // The two blank lines make the measured text taller. The background box and the button
            // are placed from that size, so the button lands in the empty room under the message.
            // Without them the button would sit on the last line of text.
            if (includeUsageText)
                this.message = message + "\n\n";
            else
                this.message = message;

            // When true, Close clears every screen and goes back to the title, not just to the
            // screen beneath.
            this.returntotitle = returntotitle;

            // As a popup, the screen beneath stays drawn under the faded backbuffer.
            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }

        /// <summary>
        /// Loads graphics content for this screen. This uses the shared ContentManager
        /// provided by the Game class, so the content will remain loaded forever.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;

            gradientTexture = content.Load<Texture2D>("Sprites/Titles/speech bubble");
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Responds to user input, closing the message box.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // Both events are optional. With no subscriber the box still closes.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));

                // Accepted is raised before Close. Its handlers therefore run before the title
                // reset removes every screen.
                Close();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                if (Cancelled != null)
                    Cancelled(this, new PlayerIndexEventArgs(playerIndex));

                Close();
            }
        }

        /// <summary>
        /// exits the message box, and everything else if the trial has ended
        /// </summary>
        void Close()
        {
            // This screen is exited first. Then, if asked, every screen is removed and the title
            // background and press-start screen are added. Adding them after ExitScreens keeps the
            // new screens from being removed along with the rest.
            ExitScreen();

            if (returntotitle)
            {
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
            // This centres the message, including its trailing blank lines, in the viewport.
            Vector2 textPosition = (viewportSize - textSize) / 2;

            // The box pads the text by 32 on each side and 16 above and below. A 200x60 text gives
            // a 264x92 box. The 40x40 button is centred, with its bottom on the bottom of the
            // measured text.
            Rectangle backgroundRectangle = new Rectangle((int)textPosition.X - 32,
                                                          (int)textPosition.Y - 16,
                                                          (int)textSize.X + 64,
                                                          (int)textSize.Y + 32);

            // the button goes in the room left below the message
            Rectangle buttonrect = new Rectangle(viewport.Width / 2 - 45,
                                                 (int)(textPosition.Y + textSize.Y) - 40,
                                                 40,
                                                 40);

            // Textures are tinted white and text black. Both are scaled by TransitionAlpha so the
            // whole box fades over the 0.2 second transitions.
            Color shade = Color.White * TransitionAlpha;
            Color shade2 = Color.Black * TransitionAlpha;

            spriteBatch.Begin();

            spriteBatch.Draw(gradientTexture, backgroundRectangle, shade);

            spriteBatch.Draw(ScreenManager.AButtonImage, buttonrect, shade);

            // "OK" starts 10 pixels past the button's right edge and 10 below its top.
            spriteBatch.DrawString(font, "OK", new Vector2(buttonrect.Left + 50, buttonrect.Top + 10), shade2);

            spriteBatch.DrawString(font, message, textPosition, shade2);

            spriteBatch.End();
        }

        #endregion
    }
}
