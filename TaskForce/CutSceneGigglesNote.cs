/*
 * Plays a short timed cut scene: a scaled, rotatable newspaper sprite centered on screen between
 * black letterbox bars, with a yellow caption that steps through a fixed list on a timer and
 * closes the screen after the last entry. The constructor fills the caption list and a single
 * blank menu entry. Update counts down both the caption timer and an input delay, and only once
 * that delay runs out does the entry get its exit text and become selectable. Draw reads that
 * timer state each frame, using one sprite batch with a zoom and camera matrix for the newspaper
 * and a second, untransformed batch for the bars, caption and button prompt.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    class CutSceneGigglesNote : MenuScreen
    {
        /// <summary>
        /// Set when none of the four logical gamers' pads reports as connected; it switches the
        /// exit prompt from the A-button image to a text key hint.
        /// </summary>
        bool KeyBoardOnly = false;
        /// <summary>
        /// Seconds left before the exit entry gets its text and selections are accepted; Update
        /// counts it down only while menuAdded is false.
        /// </summary>
        float DelayTime = 0;

        MenuEntry back;

        bool menuAdded = false;

        PlayerIndex playerIndex;

        List<string> subtitles = new List<string>();
        int subtitlenumber = 0;
        /// <summary>
        /// Starts at 5 s for the first line and is reset to readspeed after each step, so with five
        /// entries the screen exits after 5 + 4 × 5.1 = 25.4 seconds of active time.
        /// </summary>
        float subtitletimer = 5;
        float readspeed = 5.1f;

        float panrightspeed = 0.3f;
        float pandownspeed = 0;
        /// <summary>
        /// Zoom and camera offset feed the transform of the newspaper batch only; the bars and
        /// caption are drawn with an identity transform.
        /// </summary>
        float screenzoom = 1.0f;
        Vector2 cameraPosition = new Vector2(0, 0);

        private ContentManager content;
        SpriteFont titleFont;
        SpriteFont newspapertextFont;
        SpriteFont newspaperheadlineFont;
        SpriteFont newspapersubheadFont;
        SpriteFont newspaper10headFont;
        SpriteFont storyFont;
        Rectangle textBox1;
        Rectangle textBox2;
        Rectangle textBox3;

        /// <summary>
        /// Scale and rotation in radians applied to the newspaper sprite about its own center; at
        /// 2.0 the 308-pixel source square covers 616 pixels.
        /// </summary>
        float scalenewspaper = 2.0f;
        float spintimer = 0.01f;
                int lastspin = 0;
                float rotatenewspaper = 0;

        public CutSceneGigglesNote(PlayerIndex playerindex, float delaytime): base("")
        {
            GamePadState gamepadState1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!gamepadState1.IsConnected && !gamepadState2.IsConnected && !gamepadState3.IsConnected && !gamepadState4.IsConnected)
                KeyBoardOnly = true;

                       Global.playerglobals[0].GameConditions[9] = 1;

            this.playerIndex = playerindex;

            DelayTime = delaytime;

            // Blank until the delay runs out; it is wired to OnCancel, so choosing it closes the
            // screen like a back press.
            back = new MenuEntry("");
            back.Selected += OnCancel;
            MenuEntries.Add(back);

            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);

            TitleStartY -= 50;

            // Only the first entry has text; the empty ones keep the screen running with no
            // caption until the list is used up.
            subtitles.Add("There's a note in his hand");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");

            subtitlenumber = 0;
        }

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        /// <summary>
        /// Word-wraps text to the box width. Each word is appended with a trailing space, and when
        /// the current line plus the next word, measured and multiplied by scale, is wider than the
        /// box, the line is flushed with a newline first. A word wider than the box still lands on
        /// its own line, and if it is the first word the result begins with an empty line.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = String.Empty;
            string returnString = String.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = String.Empty;
                }

                line = line + word + ' ';
            }

            return returnString + line;
        }        

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (!IsActive)
                return;

            // Clamped at zero so the equality check below fires once per interval even when a
            // frame overshoots the remaining time.
            subtitletimer = Math.Max(0.0f, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;

                // Stepping past the last entry is undone so Draw never indexes beyond the list
                // after ExitScreen is requested.
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber--;
                    ExitScreen();
                }

            }   
            if (!menuAdded)
            {
                DelayTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (DelayTime <= 0)
                {
                    menuAdded = true;
                    string text = "EXIT";

                    if (KeyBoardOnly)
                        text = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";

                    back.Text = text;
                }
            }
        }


        /// <summary>
        /// Event handler for when the Back menu entry is selected.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerindex)
        {
            // Cancel is honoured only for the owning player and, unlike selection, does not wait
            // for the delay.
            if (playerIndex == playerindex)
                base.OnCancel(playerIndex);
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            // Selection is ignored until Update has set menuAdded, so an early press cannot close
            // the scene.
            if (!menuAdded)
                return;

            if (playerIndex == playerindex)
                base.OnSelectEntry(entryIndex,playerIndex);
        }

        #region Draw

        public override void Draw(GameTime gameTime)
        {
            Rectangle newspaper = new Rectangle(302, 460, 308, 308);


            float X = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float Y = 250;
            Vector2 position = new Vector2(X, Y);

            // Squaring the transition position eases the caption in from the left: at 0.5 it sits
            // 50 pixels left of center, and at 1 it sits 200 pixels left.
            float pos = (float)Math.Pow(TransitionPosition, 2);
            position.X = position.X - pos * 200;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            Matrix matrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);

            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);

            // Letterbox bar height is twice the forced title-safe offset, or 144 pixels when that
            // offset is zero.
            int offset = Global.ForcedTitleSafeAreaY * 2;
            if (offset == 0)
                offset = 144;

            // The newspaper is centered 10 pixels below screen center and pivots around its own
            // middle, so rotation and scale keep it centered.
            Vector2 origin = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, (spriteBatch.GraphicsDevice.Viewport.Height) / 2 + 10);
            Vector2 origincenter = new Vector2(newspaper.Width / 2, newspaper.Height / 2);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, origin, newspaper, Color.White * TransitionAlpha, rotatenewspaper, origincenter, scalenewspaper, SpriteEffects.None, 0.9999501f);


            spriteBatch.End();

            matrix = Matrix.CreateScale(new Vector3(1f, 1f, 0)) * Matrix.CreateTranslation(0, 0, 0);

            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);

            // Both bars stretch one texel of the cut-scene sheet, tinted black; the bottom bar
            // starts offset pixels above the bottom edge and is 200 tall, so it reaches the edge
            // whenever offset is at most 200.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, offset), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 0.101F);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - offset, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 0.101F);

            // Subtracting half the measured width centers the caption horizontally on position.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], position + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.Yellow * TransitionAlpha, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, .2F);

            if (KeyBoardOnly == false && menuAdded)
            {
                // Origin (10, 20) anchors the 20×20 button image at its bottom center, drawn at
                // double size below the caption once the exit entry is live.
                spriteBatch.Draw(ScreenManager.AButtonImage, position + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2.0f, SpriteEffects.None, .2F);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }
        #endregion
    }
}
