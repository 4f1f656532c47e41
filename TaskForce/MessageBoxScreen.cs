#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace TaskForce
{
    /// <summary>
    /// A popup message box screen, used to display "are you sure?"
    /// confirmation messages. A accepts it, B cancels it (on the keyboard
    /// the key bound to A, and Esc).
    /// </summary>
    public class MessageBoxScreen : GameScreen
    {
        #region Fields

        string message;

        bool KeyBoardOnly = false;

        string Button1Text = "ACCEPT";
        string Button2Text = "CANCEL";
        int NumButtonsToShow = 2;

        #endregion

        #region Events

        /// <summary>
        /// Event raised when the user selects the Accept button.
        /// </summary>
        public event EventHandler<PlayerIndexEventArgs> Accepted;

        /// <summary>
        /// Event raised when the user cancels the message box.
        /// </summary>
        public event EventHandler<PlayerIndexEventArgs> Cancelled;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor that shows the accept and cancel buttons.
        /// </summary>
        public MessageBoxScreen(string message)
            : this(message, 2)
        {
        }

        /// <summary>
        /// Constructor lets the caller name the two buttons.
        /// </summary>
        public MessageBoxScreen(string message, int numbuttonstoshow, string button1text, string button2text)
            : this(message, numbuttonstoshow)
        {
            // These run after the chained constructor and override its "ACCEPT"/"CANCEL" defaults.
            // A null label throws here.
            Button1Text = button1text.ToUpper();
            Button2Text = button2text.ToUpper();
        }

        /// <summary>
        /// Constructor lets the caller specify how many buttons to show
        /// (two, one or none).
        /// </summary>
        public MessageBoxScreen(string message, int numbuttonstoshow)
        {
            // Checked once, when the box is built. A pad connected later does not switch the
            // prompts from keys to buttons.
            GamePadState state0 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState state1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!state0.IsConnected && !state1.IsConnected && !state2.IsConnected && !state3.IsConnected)
                KeyBoardOnly = true;

            // A null message throws here. The text is stored upper-cased.
            this.message = message.ToUpper();

            // Clamps to 0, 1 or 2, so 5 becomes 2 and -1 becomes 0. This only changes what is
            // drawn: select and cancel still work with no buttons shown.
            if (numbuttonstoshow >= 2)
                NumButtonsToShow = 2;
            else if (numbuttonstoshow <= 0)
                NumButtonsToShow = 0;
            else
                NumButtonsToShow = 1;

            // Marks this as a popup over the screens beneath it.
            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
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

                // The handler runs before ExitScreen, while the box is still present.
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

        /// <summary>
        /// Draws the message box.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Darken down any other screens that were drawn beneath the popup.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2f / 3);

            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);

            int heightpadding = 15;

            // Height is text height + 15 padding + 100 + 40, and width is text width + 100. Text
            // of 300x30 gives a 400x185 box, which sits at (440, 267) on a 1280x720 viewport.
            int textstacktotalheight = (int)textSize.Y + heightpadding + 100 + 40;
            int textstacktotalwidth = (int)textSize.X + 100;

            Vector2 backgroundPosition = new Vector2((int)((viewportSize.X - textstacktotalwidth) / 2), (int)((viewportSize.Y - textstacktotalheight) / 2));

            int X = (int)backgroundPosition.X;
            int Y = (int)backgroundPosition.Y;

            // Immediate mode draws each call as it is made, so later draws land on top of earlier
            // ones.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

            // the box
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                                  new Rectangle(X - 5, Y - 5, textstacktotalwidth, textstacktotalheight), new Rectangle(1, 0, 1, 1),
                                  Color.Gray * .4f * TransitionAlpha);

            // Same size as the gray box but 5 pixels lower and to the right. Only a gray strip
            // along the top and left shows. Both boxes stretch one pixel of PixelSheet.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                               new Rectangle(X, Y, textstacktotalwidth, textstacktotalheight), new Rectangle(1, 0, 1, 1),
                               Color.Black * .6f * TransitionAlpha);

            // The message starts 50 pixels in from the box's top-left corner.
            Vector2 textposition = new Vector2(backgroundPosition.X + 50, backgroundPosition.Y + 50);

            // Buttons are placed from the viewport centre, not the box: A is 200 left of centre
            // and B at centre. Their y is just under the message plus padding.
            float computedxgo = viewport.Width / 2 + -200;
            float computedxnogo = viewport.Width / 2;
            float computedy = backgroundPosition.Y + 50 + heightpadding + textSize.Y;

            Rectangle Abutton = new Rectangle((int)computedxgo, (int)computedy, 40, 40);
            Rectangle Bbutton = new Rectangle((int)computedxnogo, (int)computedy, 40, 40);

            Color buttoncolor = Color.White * TransitionAlpha;
            Color textcolor = Color.Yellow * TransitionAlpha;

            if (KeyBoardOnly)
            {
                // the key bound to A accepts, Esc cancels
                string acceptkey = Global.KeyBindings.AString();
                string button1 = "TO " + Button1Text;
                string button2 = "TO " + Button2Text;
                // With one button the label is always "TO ACCEPT", whatever Button1Text holds.
                if (NumButtonsToShow == 1)
                    button1 = "TO ACCEPT";

                // Measured first so the row can be centred. The sum must match the advances below:
                // key + 5 + label, then 10 + ESC key + 5 + label.
                int totalwidth = Global.KeyBindings.KeyboardKeyDisplayedLength(acceptkey) + 5 + (int)font.MeasureString(button1).X;
                if (NumButtonsToShow == 2)
                    totalwidth += 10 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)font.MeasureString(button2).X;

                // Key images use the A button's top. Labels sit 10 pixels lower.
                Vector2 position = new Vector2(viewport.Width / 2 - totalwidth / 2, Abutton.Top);

                if (NumButtonsToShow >= 1)
                {
                    Global.KeyBindings.DisplayAsKeyboardKey(acceptkey, spriteBatch, position, TransitionAlpha);
                    position.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength(acceptkey);
                    spriteBatch.DrawString(font, button1, new Vector2(position.X, position.Y + 10), textcolor);
                    position.X += (int)font.MeasureString(button1).X + 10;
                }

                if (NumButtonsToShow == 2)
                {
                    Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, position, TransitionAlpha);
                    position.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                    spriteBatch.DrawString(font, button2, new Vector2(position.X, position.Y + 10), textcolor);
                }
            }
            else
            {
                if (NumButtonsToShow == 2)
                {
                    spriteBatch.Draw(ScreenManager.AButtonImage, Abutton, buttoncolor);
                    spriteBatch.Draw(ScreenManager.BButtonImage, Bbutton, buttoncolor);

                    spriteBatch.DrawString(font, Button1Text, new Vector2(Abutton.Left + 50, Abutton.Top + 10), textcolor);
                    spriteBatch.DrawString(font, Button2Text, new Vector2(Bbutton.Left + 50, Bbutton.Top + 10), textcolor);
                }
                else if (NumButtonsToShow == 1)
                {
                    // Moves the lone button to 100 left of centre. Its label is always "OK".
                    Abutton.X = Abutton.X + 100;
                    spriteBatch.Draw(ScreenManager.AButtonImage, Abutton, buttoncolor);
                    spriteBatch.DrawString(font, "OK", new Vector2(Abutton.Left + 50, Abutton.Top + 10), textcolor);
                }
            }

            // Drawn last, so the message sits over both boxes.
            spriteBatch.DrawString(font, message, textposition, Color.Yellow * TransitionAlpha);

            spriteBatch.End();
        }

        #endregion
    }
}
