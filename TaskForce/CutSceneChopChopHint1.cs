using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    /// <summary>
    /// A cut-scene hint screen that shows an illustration with timed subtitles
    /// and closes itself when the subtitles run out.
    /// </summary>
    internal class CutSceneChopChopHint1 : MenuScreen
    {
        /// <summary>
        /// Set once here when none of the four logical gamers has a connected pad; a pad plugged in
        /// later leaves the keyboard prompt in place.
        /// </summary>
        private bool KeyBoardOnly = false;

        PlayerIndex playerIndex;

        MenuEntry back;

        float DelayTime = 0f;

        bool menuAdded = false;

        ContentManager content;

        SpriteFont titleFont;

        SpriteFont newspapertextFont;

        SpriteFont newspaperheadlineFont;

        SpriteFont newspapersubheadFont;

        SpriteFont newspaper10headFont;

        SpriteFont storyFont;

        Texture2D sun;

        Rectangle textBox1;

        Rectangle textBox2;

        Rectangle textBox3;

        

        List<string> subtitles = new List<string>();
        int subtitlenumber = 0;
        /// <summary>
        /// The first subtitle stays 5 s and each later one readspeed seconds, so five entries close
        /// the screen after 5 + 4 × 5.1 = 25.4 s of active time.
        /// </summary>
        float subtitletimer = 5f;
        float readspeed = 5.1f;

        float panrightspeed = 0.3f;
        float pandownspeed = 0f;
        float screenzoom = 1f;

        Vector2 cameraPosition = new Vector2(0f, 0f);

        /// <summary>
        /// Applied to the 202 × 100 source region, this draws the illustration about 808 × 400
        /// pixels.
        /// </summary>
        float scalenewspaper = 4f;
        int lastspin = 0;
        float rotatenewspaper = 0f;
        float spintimer = 0.01f;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CutSceneChopChopHint1(PlayerIndex playerindex,float delaytime)
            : base("")
        {
            GamePadState gp1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gp2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gp3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gp4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!gp1.IsConnected && !gp2.IsConnected && !gp3.IsConnected && !gp4.IsConnected)
                KeyBoardOnly = true;

            
            // Written on every construction before any subtitle plays, so it is set even if the
            // screen is cancelled at once.
            Global.playerglobals[0].GameConditions[8] = 1;
            playerIndex = playerindex;
            DelayTime = delaytime;
            // Create our menu entries.

            back = new MenuEntry("");
            // Selecting the only entry cancels the screen, which goes through the player check in
            // OnCancel.
            back.Selected += OnCancel;
            MenuEntries.Add(back);

            // Subtitle and button positions in Draw are offsets from TitleStartY, so both move
            // with this adjustment and the extra 50 pixels.
            this.TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            // Draw reads subtitles[subtitlenumber] every frame, so the list must never be empty.
            subtitlenumber = 0;
        }

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        /// <summary>
        /// Takes a string and rectangle as input, and adds new lines where necessary
        /// to ensure that the string is fully contained within the box.
        /// inputs: The string to check for width, the box to contain it within, the font being used, and a number to multiply the length by, if need be.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');        // splits the text into seperate words at the spaces.

            foreach (string word in wordArray)                                   // for each word in the word array,
            {
                // Length() is the diagonal of the measured size, so the line height also counts
                // toward the width limit; a first word wider than the box yields an empty first
                // line.
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)        // checks if the word length (in pixels) plus the scale will be longer than the width of the textbox being used.
                {
                    returnString = returnString + line + '\n';       // if so, adds a new line to the return string.
                    line = string.Empty;                             // and resets the line string to be empty.
                }

                line = line + word + ' ';                            // when done, adds another word to the line.
            }

            return returnString + line;                              // returns the final string that will be used to output text to the screen.
        }

        #region Handle Input

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Runs before the IsActive check so the transition keeps advancing while the timers
            // below are paused.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive == false)
                return;


            subtitletimer = Math.Max(0, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            // The clamp above makes the exact zero test reliable; leftover frame time is dropped,
            // so each subtitle gets at least readspeed seconds.
            if (subtitletimer == 0f)
            {

                subtitletimer = readspeed;
                subtitlenumber++;
                
                if (subtitlenumber > subtitles.Count-1)
                {
                    // Draw still runs during the exit transition and reads
                    // subtitles[subtitlenumber], so the index is pulled back to the last entry.
                    subtitlenumber--;
                    ExitScreen();
                }
            }
            if (menuAdded == false)
            {
                // The entry text stays empty until this runs out, and OnSelectEntry ignores
                // selection until menuAdded is set.
                DelayTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (DelayTime <= 0f)
                {
                    menuAdded = true;
                    string exitstring = "EXIT";
                    if (KeyBoardOnly)
                        exitstring = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";
                    back.Text = exitstring;
                }
            }
        }

        /// <summary>
        /// Cancels the screen only for the player who opened it.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerindex)
        {
            // Input from any other player is ignored, so only the player who opened the screen can
            // close it.
            if(playerIndex == playerindex)
                base.OnCancel(playerIndex);
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (menuAdded == false)
                return;
            if(playerIndex == playerindex)
                base.OnSelectEntry(entryIndex, playerIndex);
            
        }

        #endregion
        #region Draw

        /// <summary>
        /// Draws the cut scene.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            Rectangle rocket1rect = new Rectangle(202, 273, 202, 100);

            float x = ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float y = 250;
            // We want the buttons to animate the fastest when the screen is first activated:
            // and we use the square of the exponential of the transition position give the numbers
            // a nice curve.
            Vector2 help1Offset = new Vector2(x, y);
            // Squaring eases the slide: at TransitionPosition 0.5 the text sits 0.25 × 200 = 50
            // pixels left of centre, and 200 pixels at 1.
            float help1OffsetMagnitude = (float)Math.Pow(TransitionPosition, 2);
            help1Offset.X -= help1OffsetMagnitude * 200;

            
            

            GraphicsDevice graphicsDevice = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Only this first batch uses the camera zoom and pan.
            Matrix cameraTranslationMatrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) *
                Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);

            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null,
                cameraTranslationMatrix);

            // Falls back to 144 pixels when no forced title-safe offset is set.
            int blackbarheight = Global.ForcedTitleSafeAreaY * 2;

            if (blackbarheight == 0)
                blackbarheight = 144;

            Vector2 newspaperposition = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, spriteBatch.GraphicsDevice.Viewport.Height / 2 - 10);    // Draw the newspaper.

            // Centre of the source region, so rotation and scale pivot around the middle of the
            // image, placed 10 pixels above screen centre.
            Vector2 origin = new Vector2(rocket1rect.Width / 2, rocket1rect.Height / 2);
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[4],
            newspaperposition, new Rectangle?(rocket1rect),
            Color.White * TransitionAlpha, rotatenewspaper,
            origin, scalenewspaper, SpriteEffects.None, 9999.5f);
            spriteBatch.End();

            cameraTranslationMatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) *
                Matrix.CreateTranslation(0, 0, 0);

            // Identity transform keeps bars and subtitles fixed on screen; FrontToBack draws lower
            // depths first, so the 2000 subtitle and button land over the 1009 bars.
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null,
                cameraTranslationMatrix);

            // A single texel stretched over the bar; the Color.Black tint makes it black.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, graphicsDevice.Viewport.Width, blackbarheight),
                new Rectangle?(new Rectangle(788, 602, 1, 1)), Color.Black, 0.0f, new Vector2(0.0f, 0.0f), SpriteEffects.None, 1009f);

            // Starts blackbarheight above the bottom with a fixed height of 200, so it reaches the
            // edge while blackbarheight is at most 200; the 144 default overhangs by 56 pixels.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, graphicsDevice.Viewport.Height - blackbarheight, graphicsDevice.Viewport.Width, 200),
                new Rectangle?(new Rectangle(788, 602, 1, 1)), Color.Black, 0.0f, new Vector2(0.0f, 0.0f), SpriteEffects.None, 1009f);


            // Subtracting half the measured width centres the subtitle on help1Offset.X.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], 
                help1Offset + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha, 0f,
                new Vector2(0, 0), 1, SpriteEffects.None, 2000f);
            
            if (KeyBoardOnly == false && menuAdded)
            {
                // Origin (10, 20) is the bottom centre of the 20 × 20 icon, which draws 40 × 40 at
                // scale 2.
                spriteBatch.Draw(ScreenManager.AButtonImage, help1Offset + new Vector2(-70, TitleStartY - 230),
                    new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0f,
                    new Vector2(10, 20), 2, SpriteEffects.None, 2000f);
            }
            spriteBatch.End();
            
            base.Draw(gameTime);
        }


        #endregion
    }

}
