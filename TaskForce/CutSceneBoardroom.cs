/*
 * Plays a timed cut-scene of quoted subtitles as a menu screen whose only entry skips it. The
 * constructor picks gamepad or keyboard prompts and fills the subtitle list. Update advances the
 * lines and exits after the last one. Draw paints a zoomed red backdrop, black letterbox bars, the
 * current line and, when a pad is connected, a button image, and then lets the base class draw the
 * skip entry.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    internal class CutSceneBoardroom : MenuScreen
    {

        ContentManager content;

        bool KeyBoardOnly = false;

        public CutSceneBoardroom()
            : base("")
        {
            subtitles = new List<string>();
            // Polls the pads of all four logical gamers. Keyboard mode is used only when none is
            // connected, and it changes both the skip label and whether the button image is drawn.
            GamePadState gamePadStatePlayer1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamePadStatePlayer2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamePadStatePlayer3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamePadStatePlayer4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!gamePadStatePlayer1.IsConnected && !gamePadStatePlayer2.IsConnected && !gamePadStatePlayer3.IsConnected && !gamePadStatePlayer4.IsConnected)
                KeyBoardOnly = true;
            
            string skiptext = "SKIP";
            if (KeyBoardOnly == true)
                skiptext = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";
            MenuEntry backMenuEntry = new MenuEntry(skiptext);
            backMenuEntry.Selected += OnCancel;
            MenuEntries.Add(backMenuEntry);
            // Sets the title area from the title-safe height plus the forced offset, then lifts it
            // 50 pixels. Draw places the subtitle and the button relative to TitleStartY.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            subtitles.Add("'You must travel to San Cruces to rescue the women.'");
            subtitles.Add("'A city run by cartels and street gangs,'");
            subtitles.Add("'Where murder and brutality are but whims.' ");
            subtitles.Add("'Some of you will not return alive.'");
            subtitles.Add("'I will stay here and meditate.'");
            subtitlenumber = 0;
            
        }

        List<string> subtitles;
        int subtitlenumber;
        /// <summary>
        /// The first line stays for 5.0 seconds and each later line for readspeed. With five lines
        /// that is 5.0 + 4 × 5.1 = 25.4 seconds before exiting.
        /// </summary>
        float subtitletimer = 5.0f;
        float readspeed = 5.1f;
        float panrightspeed = 0.3f;
        float pandownspeed = 0.0f;
        float screenzoom = 1.5f;
        public override void LoadContent()
        {
            // Created only when absent, so repeated calls reuse one manager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        Vector2 cameraPosition = new Vector2(0.0f, 500.0f);
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // The base update has already run, so transitions keep progressing, but the subtitle
            // timer pauses while the screen is inactive.
            if (IsActive == false)
                return;

            // Clamped at zero so the equality test below is met even when a frame overshoots the
            // remaining time.
            subtitletimer = Math.Max(0.0f, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0.0f)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                // Past the last line the index steps back, so Draw still has a valid subtitle
                // while the screen transitions out.
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber--;
                    ExitScreen();
                }
            }
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);
        }

        public override void Draw(GameTime gameTime)
        {
            float x = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float y = 250f;

            Vector2 position = new Vector2(x, y);
            // Squaring eases the slide. At a transition position of 0.5 the text moves 0.25 × 200
            // = 50 pixels left, and at 0 it is not shifted.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            position.X = position.X - transitionOffset * 200f;
            
            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;
            SpriteFont font = this.ScreenManager.Font;
            
            // The scale is applied before the translation, so the viewport-sized backdrop is
            // enlarged 1.5 times and then moved up 500 pixels.
            var cameraMatrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) *
                   Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, cameraMatrix);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(838, 706, 50, 40), Color.Red * TransitionAlpha, 0.0f, new Vector2(0, 0), SpriteEffects.None, 99f);
            spriteBatch.End();

            var cameraMatrix2 = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0)) *
                Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, cameraMatrix2);
            // Bars are twice the forced title-safe offset, or 144 pixels when that offset is zero.
            // The bottom bar is 200 tall, so it may run past the screen edge.
            int screenoffset = Global.ForcedTitleSafeAreaY * 2;
            if (screenoffset == 0)
                screenoffset = 80 + 64;
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, screenoffset), new Rectangle(788, 602, 1, 1), Color.Black, 0.0f, new Vector2(0, 0), SpriteEffects.None, 1009f);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - screenoffset, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(788, 602, 1, 1), Color.Black, 0.0f, new Vector2(0, 0), SpriteEffects.None, 1009f);
            
            // Centres the line by subtracting half its measured width from the sliding position.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], position + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha, 0.0f, new Vector2(0, 0), 1.0f, SpriteEffects.None, 2000f);
            if (KeyBoardOnly == false)
                spriteBatch.Draw(this.ScreenManager.AButtonImage, position + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0.0f, new Vector2(10, 20), 2.0f, SpriteEffects.None, 2000f);
            spriteBatch.End();
            
            // Drawn last, so the skip entry appears above the cut-scene.
            base.Draw(gameTime);
        }
    }
}
