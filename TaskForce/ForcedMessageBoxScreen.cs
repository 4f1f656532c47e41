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
    /// A popup message box screen, used to display "are you sure?"
    /// confirmation messages.
    /// </summary>
    class ForcedMessageBoxScreen : GameScreen
    {
        #region Fields and Properties

        string message;

        bool KeyBoardOnly = false;

        string Button1Text = "ACCEPT";
        string Button2Text = "CANCEL";
        int NumButtonsToShow = 2;


        /// <summary>
        /// Event raised when the user selects the Accept button.
        /// </summary>
        public event EventHandler<PlayerIndexEventArgs> Accepted;


        /// <summary>
        /// Event raised when the user selects the Cancel button.
        /// </summary>
        public event EventHandler<PlayerIndexEventArgs> Cancelled;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor that shows two buttons.
        /// </summary>
        public ForcedMessageBoxScreen(string message)
            : this(message, 2)
        {
        }

        public ForcedMessageBoxScreen(string message, int numbuttonstoshow, string button1text, string button2text)
            : this(message, numbuttonstoshow)
        {
            Button1Text = button1text.ToUpper();
            Button2Text = button2text.ToUpper();

        }
      

        /// <summary>
        /// Constructor lets the caller specify how many buttons to show
        /// (two, one or none).
        /// </summary>
        public ForcedMessageBoxScreen(string message, int numbuttonstoshow)
        {

            GamePadState state0 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState state1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
#if WINDOWS
            if (!state0.IsConnected && !state1.IsConnected && !state2.IsConnected && !state3.IsConnected)
                KeyBoardOnly = true;
#endif

            this.message = message.ToUpper();


            if (numbuttonstoshow >= 2)
                NumButtonsToShow = 2;
            else if (numbuttonstoshow <= 0)
                NumButtonsToShow = 0;
            else
                NumButtonsToShow = 1;

            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }


        /// <summary>
        /// Loads nothing: the box draws only with the ScreenManager's shared textures and fonts.
        /// </summary>
        public override void LoadContent()
        {
        }


        #endregion

        #region Handle Input


        /// <summary>
        /// Responds to user input, accepting the message box.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // Raise the accepted event, then exit the message box.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));

                ExitScreen();
            }
            else if (NumButtonsToShow == 2 && input.IsMenuCancel(ControllingPlayer, out playerIndex))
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

            int textstacktotalheight = (int)textSize.Y + heightpadding + 100 + 40;
            int textstacktotalwidth = (int)textSize.X + 100;

            Vector2 backgroundPosition = new Vector2((int)((viewportSize.X - textstacktotalwidth) / 2), (int)((viewportSize.Y - textstacktotalheight) / 2));

            int X = (int)backgroundPosition.X;
            int Y = (int)backgroundPosition.Y;

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);


            //DRAW Background Here
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                                  new Rectangle(X - 5, Y - 5, textstacktotalwidth , textstacktotalheight), new Rectangle(1, 0, 1, 1),
                                  Color.Gray * .4f);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                               new Rectangle(X, Y, textstacktotalwidth, textstacktotalheight), new Rectangle(1, 0, 1, 1),
                               Color.Black * .6f);


            Vector2 textposition = new Vector2(backgroundPosition.X+50, backgroundPosition.Y + 50);



            float computedxgo = viewport.Width/2 + -200;
            float computedxnogo = viewport.Width/2;
            float computedy = backgroundPosition.Y + 50 + heightpadding + textSize.Y;

            Rectangle Abutton = new Rectangle((int)computedxgo, (int)computedy, 40, 40);
            Rectangle Bbutton = new Rectangle((int)computedxnogo, (int)computedy, 40, 40);

            

            Color buttoncolor = Color.White * TransitionAlpha;
            Color textcolor = Color.Yellow * TransitionAlpha;

            if (KeyBoardOnly)
            {

                if (NumButtonsToShow == 2)
                {
                    int scratchwidth = (int)((spriteBatch.GraphicsDevice.Viewport.Width) * .5);

                    int totalwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5 + (int)ScreenManager.Font.MeasureString("TO " + Button1Text + "TO EXIT").X + 10 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;


                    Vector2 position = new Vector2(0, 0);

                    position.X = scratchwidth - totalwidth / 2;
                    position.Y = Abutton.Top;


                    Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, position, 1f);

                    position.X = position.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");


                    spriteBatch.DrawString(ScreenManager.Font, "TO " + Button1Text, new Vector2(position.X, position.Y + 10), textcolor);

                    position.X = position.X + (int)ScreenManager.Font.MeasureString("TO " + Button1Text).X + 10;

                    Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, position, 1f);

                    position.X = position.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");

                    spriteBatch.DrawString(ScreenManager.Font, "TO EXIT", new Vector2(position.X, position.Y + 10), textcolor);
                }

                else if (NumButtonsToShow == 1)
                {
                    int scratchwidth = (int)((spriteBatch.GraphicsDevice.Viewport.Width) * .5);

                    int totalwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5 + (int)ScreenManager.Font.MeasureString("TO ACCEPT").X;

                    Vector2 position = new Vector2(0, 0);

                    position.X = scratchwidth - totalwidth / 2;
                    position.Y = Abutton.Top;


                    Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, position, 1f);

                    position.X = position.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");

                    spriteBatch.DrawString(ScreenManager.Font, "TO ACCEPT", new Vector2(position.X, position.Y + 10), textcolor);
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
                    Abutton.X = Abutton.X + 100;
                    spriteBatch.Draw(ScreenManager.AButtonImage, Abutton, buttoncolor);
                    spriteBatch.DrawString(font, "OK", new Vector2(Abutton.Left + 50, Abutton.Top + 10), textcolor);
                }
                //BUTTON B IS NOT DRAWN
            }

            spriteBatch.DrawString(font, message, textposition, Color.Yellow * TransitionAlpha);

            
            spriteBatch.End();

        }

        #endregion
        
    }
}
