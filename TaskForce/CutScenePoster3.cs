/*
 * Plays a short timed cut scene that shows a newspaper poster sprite and a subtitle line between
 * black letterbox bars, then closes itself. The constructor marks the poster as viewed, builds a
 * single exit entry and fills the subtitle list. Update runs a countdown that steps through the
 * subtitles and calls ExitScreen after the last one. Draw renders the poster under a camera
 * matrix, then draws the bars, subtitle and button prompt in screen space. Only the player index
 * passed to the constructor can cancel or pick the menu entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using TaskForce;


namespace TaskForce
{
    internal class CutScenePoster3 : MenuScreen
    {
        /// <summary>
        /// Player who opened the screen; OnCancel and OnSelectEntry ignore input from any other
        /// pad.
        /// </summary>
        PlayerIndex playerIndex;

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

        /// <summary>
        /// True when none of the four gamepads was connected at construction; it switches the exit
        /// label to a key prompt and hides the gamepad button image.
        /// </summary>
        bool KeyBoardOnly = false;

        int lastspin;
        float rotatenewspaper;

        List<string> subtitles = new List<string>();
        /// <summary>
        /// Index into subtitles, which Update keeps in the range 0 to Count-1 so Draw can always
        /// index the list.
        /// </summary>
        int subtitlenumber = 0;

        /// <summary>
        /// Seconds left on the current subtitle; the first one shows for 5.0 s and each later one
        /// for readspeed.
        /// </summary>
        float subtitletimer = 5.0f;
        float readspeed = 5.1f;

        float panrightspeed = 0.3f;
        float pandownspeed = 0f;
        float screenzoom = 1.0f;
        Vector2 cameraPosition = new Vector2(0.0f, 0.0f);

        float scalenewspaper = 2f;
        float spintimer = .01f;


        /// <summary>
        /// Constructor.
        /// </summary>
        public CutScenePoster3(PlayerIndex playerindex)
            : base("")
        {
            GamePadState gps1 = GamePad.GetState(PlayerIndex.One);
            GamePadState gps2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState gps3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState gps4 = GamePad.GetState(PlayerIndex.Four);

            // Keyboard-only mode is decided once here, so a pad plugged in later doesn't change
            // the label.
            if (!gps1.IsConnected && !gps2.IsConnected && !gps3.IsConnected && !gps4.IsConnected) KeyBoardOnly = true;

            // Records in the first player's condition table that this poster has been seen.
            Global.playerglobals[0].GameConditions[(int)GameCondition.poster3viewed] = 1;
            playerIndex = playerindex;

            string exitbutton = "EXIT";

            if (KeyBoardOnly)
                exitbutton = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";

            MenuEntry exitEntry = new MenuEntry(exitbutton);

            // Hook up menu event handlers.
            exitEntry.Selected += OnCancel;

            // Add entries to the menu.
            MenuEntries.Add(exitEntry);


            // Places the title start from the title-safe height plus the forced offset; Draw
            // positions the subtitle and button relative to TitleStartY.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY = TitleStartY - 50;

            subtitles.Add(" ");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            // Five entries with readspeed 5.1 keep the screen up for about 5.0 + 4 × 5.1 = 25.4
            // seconds before Update exits it.
            subtitlenumber = 0;
        }





        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public override void LoadContent()
        {
            // Created once and reused if LoadContent runs again.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        /// <summary>
        /// Parses a string into a set of lines that fit inside a given bounding box when rendered.
        /// </summary>
        /// <param name="text">The text to parse.</param>
        /// <param name="textBox">The bounding region.</param>
        /// <param name="font">The font to use.</param>
        /// <param name="scale">The scale to use.</param>
        /// <returns>The parsed string.</returns>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            // Greedy word wrap: each word is measured appended to the current line and multiplied
            // by scale. If that exceeds the box width, the current line is flushed with a newline
            // before the word starts a new line. Every word is followed by a space, so lines keep
            // a trailing space, and a word wider than the box still sits alone on its own line.
            string currentLine = string.Empty;
            string parsed = string.Empty;
            string[] words = text.Split(' ');

            foreach (string word in words)
            {
                float lineWidth = font.MeasureString(currentLine + word).Length() * scale;
                if (lineWidth > textBox.Width)
                {
                    parsed += currentLine + '\n';
                    currentLine = string.Empty;
                }

                currentLine += word + ' ';
            }

            // The last line is returned without a newline.
            return parsed + currentLine;


        }

        /// <summary>
        /// Updates the state of this object.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first so screen transitions keep moving even while this screen
            // is inactive.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // The subtitle clock pauses whenever another screen has focus.
            if (!IsActive)
                return;

            // Clamped at zero so the equality test below fires exactly when the time runs out.
            subtitletimer = Math.Max(0.0f, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0.0f)
            {
                subtitletimer = readspeed;
                subtitlenumber = subtitlenumber + 1;
                // Past the last subtitle the index steps back, so with five entries 5 becomes 4
                // again. This keeps Draw indexing a valid entry while the screen transitions off.
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber = subtitlenumber - 1;
                    ExitScreen();
                }
            }
        }


        protected override void OnCancel(PlayerIndex playerindex)
        {
            // Requests from other players are dropped; the base call receives the stored index,
            // which equals the argument whenever it runs.
            if (this.playerIndex == playerindex)
                base.OnCancel(playerIndex);
        }


        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (this.playerIndex == playerindex)
                base.OnSelectEntry(entryIndex, playerIndex);
        }


        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {

            // Source rectangle of the poster on the cut-scene sheet; its centre serves as the
            // rotation and scale origin below.
            Rectangle rect = new Rectangle(0, 460, 300, 335);

            // Integer division, so an odd viewport width rounds down.
            float centerX = ScreenManager.GraphicsDevice.Viewport.Width /2;

            float centerY = 250;

            Vector2 textPosition =  new Vector2(centerX, centerY);




            // Squaring eases the slide: halfway through a transition (0.5) the text sits 0.25 ×
            // 200 = 50 pixels left of centre.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // Every branch applies the same leftward slide, so the player index does not change
            // the offset.
            switch (playerIndex)
            {
                default:
                    textPosition.X -= transitionOffset * 200;
                    break;
                case PlayerIndex.Two:
                    textPosition.X -= transitionOffset * 200;
                    break;
                case PlayerIndex.Three:
                    textPosition.X -= transitionOffset * 200;
                    break;
                case PlayerIndex.Four:
                    textPosition.X -= transitionOffset * 200;
                    break;
            }

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Scale first, then camera translation; with screenzoom 1 and the camera at the
            // origin, the poster draws in plain screen coordinates.
            Matrix cutScenematrix = Matrix.CreateScale(screenzoom, screenzoom, 0) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, cutScenematrix);


            // Letterbox bar height is double the forced title-safe margin, or 144 when that margin
            // is zero.
            int offsety = Global.ForcedTitleSafeAreaY * 2;
            if (offsety == 0) offsety = 144;

            Vector2 center2 = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, spriteBatch.GraphicsDevice.Viewport.Height / 2 - 10);

            Vector2 rectoffset2center = new Vector2(rect.Width / 2, rect.Height / 2);
                // Drawn 10 pixels above the viewport centre, with the origin at the source's
                // centre, so scaling by 2 grows the poster evenly in every direction.
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, center2, rect, Color.White * TransitionAlpha, rotatenewspaper, rectoffset2center, scalenewspaper, SpriteEffects.None, 9999.5f);

                // Ends the camera pass so the bars and text below use an untransformed
                // screen-space pass.
                spriteBatch.End();

                Matrix identitymatrix = Matrix.CreateScale(1, 1, 0) * Matrix.CreateTranslation(0, 0, 0);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, identitymatrix);

                // A single texel of the sheet, tinted black and stretched, forms the top bar. The
                // bottom bar starts offsety above the bottom edge and is 200 pixels tall, so it
                // runs past the screen when offsety is smaller than 200.
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, offsety), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0f, 0f), SpriteEffects.None, 1009f);
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - offsety, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0f, 0f), SpriteEffects.None, 1009f);

                // Centred horizontally by shifting left half its measured width. With Deferred
                // sorting, sprites appear in call order, so this text lands above the bars.
                spriteBatch.DrawString(
                    font,
                    subtitles[subtitlenumber],
                    textPosition + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300),
                    Color.White * TransitionAlpha,
                    0,
                    Vector2.Zero,
                    1.0f,
                    SpriteEffects.None,
                    2000);

                // The gamepad A-button image is shown only when a pad was found; keyboard players
                // see the key in the exit label instead.
                if (!KeyBoardOnly)
                {
                    spriteBatch.Draw(ScreenManager.AButtonImage, textPosition + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2, SpriteEffects.None, 2000);
                }


                spriteBatch.End();

            // draw parent menu
            base.Draw(gameTime);
        }
    }
}
