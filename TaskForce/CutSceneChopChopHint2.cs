/*
 * Shows a rotated, scaled picture from an object sheet between black bars, with a timed subtitle
 * list that ends the screen and an exit entry that becomes usable after a delay. Only the player
 * passed to the constructor can cancel or select. Update drives two countdowns: the subtitle
 * timer, which steps through the list and calls ExitScreen after its last entry, and DelayTime,
 * which on expiry sets menuAdded and gives the exit entry its text. Draw and OnSelectEntry both
 * read menuAdded, so the A button image appears at the same moment that selection starts to work.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using EasyStorage;
namespace TaskForce
{
    class CutSceneChopChopHint2 : MenuScreen
    {
        /// <summary>
        /// The owning player; OnCancel and OnSelectEntry compare against it and ignore input from
        /// anyone else.
        /// </summary>
        PlayerIndex playerIndex;
        bool KeyBoardOnly = false;
        /// <summary>
        /// Becomes true once DelayTime runs out and never goes back to false.
        /// </summary>
        bool menuAdded = false;
        MenuEntry back;
        ContentManager content;
        /// <summary>
        /// Seconds before the exit entry gets its text and accepts selection; counted down only
        /// while the screen is active.
        /// </summary>
        float DelayTime = 0f;
        SpriteFont titleFont;
        SpriteFont newspapertextFont;
        SpriteFont newspaperheadlineFont;
        SpriteFont newspapersubheadFont;
        SpriteFont newspaper10headFont;
        SpriteFont storyFont;
        List<string> subtitles = new List<string>();
        int subtitlenumber = 0;
        float subtitletimer = 5f;
        float readspeed = 5.1f;
        float panrightspeed = 0.3f;
        float pandownspeed = 0f;
        float screenzoom = 1f;
        Vector2 cameraPosition = new Vector2(0, 0);
        Texture2D sun;
        Rectangle textBox1, textBox2, textBox3;
        /// <summary>
        /// Scale and rotation applied to the picture around its centre in Draw.
        /// </summary>
        float scalenewspaper = 3f;
        float spintimer = 0.01f;
        int lastspin;
        float rotatenewspaper;

        public CutSceneChopChopHint2(PlayerIndex playerindex, float delaytime) : base("")
        {
            GamePadState gamePadState1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamePadState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamePadState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamePadState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Keyboard mode applies only when none of the four logical gamers has a connected pad.
            if (!gamePadState1.IsConnected && !gamePadState2.IsConnected && !gamePadState3.IsConnected && !gamePadState4.IsConnected) KeyBoardOnly = true;
            Global.playerglobals[0].GameConditions[8] = 1;//set so user doesn't repeat control scheme tutorial
            this.playerIndex = playerindex;
            DelayTime = delaytime;
            // Starts with empty text; Update fills it in once the delay expires.
            back = new MenuEntry("");
            back.Selected += OnCancel;
            MenuEntries.Add(back);

            this.TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;
            #region SubTitles
            // Five entries; the list length alone sets the screen's lifetime, 5 + 4 × 5.1 = 25.4
            // active seconds.
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitlenumber = 0;
            #endregion
        }

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        /// <summary>
        /// Greedy word wrap: words are added to the current line until appending the next one would
        /// exceed textBox.Width, and then the line is flushed with a newline. The test multiplies
        /// scale by the length of the measured size vector, which combines width and height, not by
        /// the width alone. Each word keeps a trailing space. Example: with a 100-pixel box, if
        /// "alpha beta gamma" measures 120, the result is "alpha beta \ngamma ".
        /// </summary>
        string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');
            foreach (string word in wordArray)
            {
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = string.Empty;
                }
                line = line + word + ' ';
            }

            return returnString + line;
        }
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // Returning early when the screen is inactive pauses both the subtitle countdown and
            // the delay.
            if (!IsActive) return;
            subtitletimer -= (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Clamping at zero lets the exact equality test fire even when a frame overshoots the
            // remaining time.
            subtitletimer = System.Math.Max(0, subtitletimer);
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                if (subtitlenumber > (subtitles.Count - 1))
                {
                    // Steps back to the last valid index, because Draw still reads
                    // subtitles[subtitlenumber] while the screen transitions off.
                    subtitlenumber = subtitlenumber - 1;
                    ExitScreen();
                }
            }
            // The delay runs only until it first expires; for example, a delaytime of 2 enables
            // the entry after 2 active seconds.
            if (!menuAdded)
            {
                DelayTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (DelayTime <= 0)
                {
                    menuAdded = true;
                    string exittext = "EXIT";
                    // Keyboard players see the bound key named in the prompt, since no button
                    // image is drawn for them.
                    if (KeyBoardOnly) exittext = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";
                    back.Text = exittext;
                }
            }
        }

        protected override void OnCancel(PlayerIndex playerindex)
        {
            // Cancel from any other player is ignored; cancel is not held back by the delay, only
            // by the player check.
            if (playerIndex == playerindex)
                base.OnCancel(playerIndex);
        }
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            // Selection is blocked until the delay has passed, and after that it is limited to the
            // owning player.
            if (!menuAdded) return;
            if (playerIndex == playerindex)
                base.OnSelectEntry(entryIndex, playerIndex);
        }

        public override void Draw(GameTime gameTime)
        {
            Rectangle source = new Rectangle(0,273, 200,200);
            float x = (ScreenManager.GraphicsDevice.Viewport.Width) / 2;
            float y = 250;
            Vector2 position = new Vector2(x, y);
            // Squaring eases the slide: TransitionPosition 0.5 moves the text 50 pixels left, and
            // 1 moves it 200.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            position.X = position.X - (transitionOffset * 200);
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // With zoom 1 and a zero camera, this matrix leaves coordinates unchanged.
            Matrix screenScaleMatrix = Matrix.CreateScale(screenzoom, screenzoom, 0) *
                Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0f);

            spriteBatch.Begin(SpriteSortMode.FrontToBack,
                BlendState.AlphaBlend,
                SamplerState.PointClamp, //Sampler
                null, //Depth Stencil
                null,
                null,
                screenScaleMatrix);
            int blackbarheight = Global.ForcedTitleSafeAreaY * 2;
            // Falls back to 144 pixels when ForcedTitleSafeAreaY is zero.
            if (blackbarheight == 0) blackbarheight = 144;
            // The picture is anchored at the viewport centre, 10 pixels above it.
            Vector2 origin = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, spriteBatch.GraphicsDevice.Viewport.Height/2-10);
            // The origin is the centre of the 200x200 source, so rotation and the 3x scale pivot
            // around the picture's middle, covering about 600x600 pixels.
            Vector2 origin2 = new Vector2(source.Width/2,source.Height/2);
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[4],origin, source, Color.White * TransitionAlpha, rotatenewspaper, origin2, scalenewspaper, SpriteEffects.None, 9999.5f);
            spriteBatch.End();

            //Draw Subtitles
            screenScaleMatrix = Matrix.CreateScale(1, 1, 0) *
                Matrix.CreateTranslation(0, 0, 0f);

            spriteBatch.Begin(SpriteSortMode.FrontToBack,
                BlendState.AlphaBlend,
                SamplerState.PointClamp, //Sampler
                null, //Depth Stencil
                null,
                null,
                screenScaleMatrix);

            // Top bar, drawn in screen pixels from a 1x1 source stretched to the full width.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, blackbarheight), new Rectangle(788, 602, 1, 1), Color.Black, 0f, new Vector2(0, 0), SpriteEffects.None, 1009);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - blackbarheight, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(788, 602, 1, 1), Color.Black, 0f, new Vector2(0, 0), SpriteEffects.None, 1009);

            // Centred by subtracting half the measured width, at TitleStartY − 50 because
            // position.Y is 250.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], position + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 2000);
            // The A button image appears only with a connected pad and only after the delay,
            // matching when OnSelectEntry starts accepting input.
            if (!KeyBoardOnly && menuAdded)
            {
                spriteBatch.Draw(ScreenManager.AButtonImage, position + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2, SpriteEffects.None, 2000);
            }
            spriteBatch.End();

            //MenuEntries
            base.Draw(gameTime);
            
        }
    }
}
