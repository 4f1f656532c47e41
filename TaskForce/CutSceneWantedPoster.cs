/*
 * Shows a newspaper sprite under a zoomable camera transform, with black letterbox bars and a
 * timed sequence of subtitles, then exits once the subtitles run out. The constructor marks the
 * poster as viewed and checks whether any gamepad is connected. It also adds a single blank menu
 * entry that is wired to cancel. Update advances the subtitle timer and counts down a delay; when
 * the delay ends, the entry gets its exit label and selection is enabled. Draw uses two sprite
 * batches: one with the camera matrix for the newspaper, and one untransformed for the bars, the
 * subtitle and the button prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    /// <summary>
    /// Cut scene showing the wanted poster with timed subtitles.
    /// </summary>
    class CutSceneWantedPoster : MenuScreen
    {
        /// <summary>
        /// OnCancel and OnSelectEntry ignore input from any player index other than this one.
        /// </summary>
        PlayerIndex playerIndex;
        /// <summary>
        /// When true, the exit label becomes a key prompt and the A button image is not drawn.
        /// </summary>
        bool KeyBoardOnly = false;

        float DelayTime = 0;
        /// <summary>
        /// Stays false until DelayTime reaches zero, and gates OnSelectEntry and the button image.
        /// </summary>
        bool menuAdded = false;
        MenuEntry back;
        #region Fields

        ContentManager content;
        SpriteFont titleFont;
        SpriteFont newspapertextFont;
        SpriteFont newspaperheadlineFont;
        SpriteFont newspapersubheadFont;
        SpriteFont newspaper10headFont;
        SpriteFont storyFont;   
        Texture2D sun;
        
        Rectangle textBox1 = new Rectangle(0, 0, 300, 100);
        Rectangle textBox2 = new Rectangle(0, 0, 300, 300);
        Rectangle textBox3 = new Rectangle(0, 0, 300, 340);

        int lastspin = 0;
        float rotatenewspaper = 0;

        List<string> subtitles = new List<string>();
        int subtitlenumber = 0;
        /// <summary>
        /// The first subtitle lasts 5 seconds and each later one lasts readspeed seconds. With five
        /// entries the screen exits after about 5 + 4 × 5.1 = 25.4 seconds of active time.
        /// </summary>
        float subtitletimer = 5;
        float readspeed = 5.1f;
        float panrightspeed = 0.3f;
        float pandownspeed = 0;
        /// <summary>
        /// screenzoom and cameraPosition build the camera matrix in Draw. At 1 and zero the matrix
        /// is the identity.
        /// </summary>
        float screenzoom = 1f;
        Vector2 cameraPosition = new Vector2(0,0);
        float scalenewspaper = 2;
        float spintimer = .01f;
        
        #endregion

        #region Initialization


        /// <summary>
        /// Constructor.
        /// </summary>
        public CutSceneWantedPoster(PlayerIndex playerindex, float delaytime)
            : base("")
        {
            // The screen counts as keyboard-only only when none of the four logical gamers has a
            // connected pad.
            GamePadState state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState state4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!state.IsConnected && !state2.IsConnected && !state3.IsConnected && !state4.IsConnected)
                KeyBoardOnly = true;

            // The flag is written to player slot 0 whatever playerindex is.
            Global.playerglobals[0].GameConditions[(int)GameCondition.WantedPosterViewed] = 1;
            
            playerIndex = playerindex;
            DelayTime = delaytime;

            // The entry starts with empty text so nothing readable appears before the delay ends.
            // Selecting it runs OnCancel.
            back = new MenuEntry("");
            back.Selected += OnCancel;
            MenuEntries.Add(back);

            // Draw places the subtitle at TitleStartY - 300 and the button at TitleStartY - 230,
            // both measured from a base y of 250.
            TitleStartYAdjust((Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY) - 10);
            TitleStartY -= 50;

            // The number of entries sets how many timer periods run before the screen exits.
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");

            subtitlenumber = 0;
        }


        #endregion

        #region Load
        
        public override void LoadContent()
        {
            // The manager is created once, so a repeated load keeps the existing one.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }
        /// <summary>
        /// Words are appended to the current line; when line plus next word, measured and
        /// multiplied by scale, exceeds the box width, the line is flushed with a newline first. A
        /// word wider than the box stays unbroken, and if it comes first an empty line is emitted
        /// before it. Each word keeps a trailing space.
        /// </summary>
        string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string Line = string.Empty;
            string returnString = string.Empty;
            var wordArray = text.Split(' ');

            foreach (var word in wordArray)
            {
                if (font.MeasureString(Line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + Line + '\n';
                    Line = string.Empty;
                }

                Line = Line + word + ' ';
            }
            return returnString + Line;
        }


        #endregion

        #region Update and Draw


        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Timers only advance while the screen is active, so the cut scene pauses while
            // covered.
            if (IsActive == false) return;

            // Clamping at zero makes the equality test hit reliably. Any overshoot in a long frame
            // is dropped rather than carried into the next subtitle.
            subtitletimer = Math.Max(0, subtitletimer -
                (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                if (subtitlenumber > subtitles.Count - 1)
                {
                    // Undoing the increment keeps the index valid for Draw while the screen
                    // transitions off.
                    subtitlenumber--;
                    this.ExitScreen();
                }
            }



            if (menuAdded == false)
            {
                DelayTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (DelayTime <= 0)
                {
                    menuAdded = true;
                    string exittext = "EXIT";
                    // Keyboard players get the bound key spelled out, since no button image is
                    // drawn for them.
                    if (KeyBoardOnly == true) exittext = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";
                    back.Text = exittext;
                }
            }
        }

        protected override void OnCancel(PlayerIndex playerindex)
        {
            
            // Only the owning player's cancel reaches the base handler.
            if (playerIndex == playerindex) base.OnCancel(playerIndex);
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            // Selection is ignored entirely until the exit label has appeared.
            if (menuAdded == false)
                return;

            if (playerIndex == playerindex) base.OnSelectEntry(entryIndex, playerIndex);
        }


        /// <summary>
        /// Draws the wanted poster, the black bars and the subtitles.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // The source rectangle is on the cut scene sheet. Its centre is the origin, so
            // rotation and scaling pivot at the viewport centre, 10 px up.
            Rectangle NewsPaperRect = new Rectangle(0, 460, 300, 335);
            
            
            float positionXoffset = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float postitionYoffset = 250;

            Vector2 basePosition = new Vector2(positionXoffset, postitionYoffset);

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Squaring eases the slide. For example, a TransitionPosition of 0.5 moves the
            // subtitle and button 0.25 × 200 = 50 px left.
            float TransitionOffset = (float)Math.Pow(TransitionPosition, 2);
            
            
            basePosition.X -= TransitionOffset * 200;

            // Begin the sprite batch effect.
            Matrix globalTransformationCam = 
                Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0f)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);

            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend,
                SamplerState.PointClamp, null, null, null, globalTransformationCam);

            // Bar height is twice the forced safe area offset, or 144 when that offset is zero.
            int TempSafeAreaY = Global.ForcedTitleSafeAreaY * 2;
            if (TempSafeAreaY == 0) TempSafeAreaY = 144;

            Vector2 NewsPaperCenter = new Vector2(this.ScreenManager.GraphicsDevice.Viewport.Width / 2, this.ScreenManager.GraphicsDevice.Viewport.Height/2 - 10);
            Vector2 NewsPaperOrigin = new Vector2(NewsPaperRect.Width/2,NewsPaperRect.Height/2);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, NewsPaperCenter, NewsPaperRect, Color.White * TransitionAlpha,
                 
                rotatenewspaper, NewsPaperOrigin, scalenewspaper, SpriteEffects.None, 9999.5f);

            spriteBatch.End();

            // The identity transform keeps the bars and text fixed regardless of camera zoom or
            // position.
            globalTransformationCam = Matrix.CreateScale(new Vector3(1, 1, 0f)) * Matrix.CreateTranslation(0, 0, 0);

            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend,
                SamplerState.PointClamp, null, null, null, globalTransformationCam);

            int blanklayerX1 = 0;
            int blanklayerY1 = 0;

            int blanklayerX2 = 0;
            int blanklayerY2 = this.ScreenManager.GraphicsDevice.Viewport.Height - TempSafeAreaY;

            // A single texel is stretched and tinted black to form the top bar.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(blanklayerX1, blanklayerY1,
                    this.ScreenManager.GraphicsDevice.Viewport.Width, TempSafeAreaY), new Rectangle(788, 602, 1, 1), Color.Black, 0f, new Vector2(0, 0),
                    SpriteEffects.None, 1009f);


            // The bottom bar starts TempSafeAreaY above the bottom edge and is 200 px tall, so it
            // can extend past the screen.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(blanklayerX2, blanklayerY2,
                this.ScreenManager.GraphicsDevice.Viewport.Width, 200), new Rectangle(788, 602, 1, 1), Color.Black, 0f, new Vector2(0, 0),
                SpriteEffects.None, 1009f);           

            // Subtracting half the measured width centres the subtitle on basePosition.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], basePosition + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300),
                Color.White * this.TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 2000);

            {
                // The A button is shown only when a gamepad is present and the delay has passed.
                if (KeyBoardOnly == false && menuAdded == true)
                {
                    spriteBatch.Draw(this.ScreenManager.AButtonImage, basePosition +
                        new Vector2(-70, TitleStartY - 230),
                        new Rectangle(0, 0, 20, 20), Color.White * this.TransitionAlpha, 0,
                        new Vector2(10, 20), 2, SpriteEffects.None, 2000f);
                }
            }
            spriteBatch.End();
            
            // The base draw renders the menu entry, including its exit label.
            base.Draw(gameTime);
        }


        #endregion
    }
}
