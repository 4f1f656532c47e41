/*
 * Plays a timed sequence of subtitle lines over a zoomed, tinted backdrop between black bars, with
 * a single skip entry. The constructor checks once whether any of the four logical gamers has a
 * connected gamepad; that choice sets the skip wording and whether Draw shows the A button image.
 * Update advances subtitlenumber on a countdown while the screen is active and calls ExitScreen
 * after the last line. Draw reads subtitlenumber directly to pick the line it renders, so Update
 * must keep that index inside the list at all times.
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
    class CutScene : MenuScreen
    {
        /// <summary>
        /// Set only in the constructor, so a gamepad connected later changes neither the skip text
        /// nor the button image.
        /// </summary>
        bool KeyBoardOnly;
        ContentManager content;
        List<string> subtitles;
        int subtitlenumber;
        /// <summary>
        /// Seconds left before the next line; the first line gets these 5 seconds and each later
        /// line gets readspeed (5.1).
        /// </summary>
        float subtitletimer;
        float readspeed;
        float panrightspeed;
        float pandownspeed;
        /// <summary>
        /// Zoom and camera offset are used only by the backdrop batch in Draw.
        /// </summary>
        float screenzoom;
        Vector2 cameraPosition;
        public CutScene()
            : base("")
        {
            this.KeyBoardOnly = false;
            GamePadState state1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState state4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Keyboard mode applies only when none of the four logical gamers has a connected pad.
            if ((!state1.IsConnected && !state2.IsConnected) && (!state3.IsConnected && !state4.IsConnected))
            {
                this.KeyBoardOnly = true;
            }
            subtitles = new List<string>();
            subtitlenumber = 0;
            subtitletimer = 5f;
            readspeed = 5.1f;
            panrightspeed = 0.3f;
            pandownspeed = 0f;
            screenzoom = 1.5f;
            this.cameraPosition = new Vector2(0f, 500f);
            string skipText = "SKIP";
            if (this.KeyBoardOnly)
                skipText = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";
            MenuEntry skipEntry = new MenuEntry(skipText);
            // Selecting the lone entry routes to OnCancel, which hands off to the base cancel
            // handling, so choosing it ends the scene early.
            skipEntry.Selected += new System.EventHandler<PlayerIndexEventArgs>(this.OnCancel);
            base.MenuEntries.Add(skipEntry);
            // TitleStartY is adjusted here and then raised 50 pixels; Draw positions the subtitle
            // and button relative to it.
            base.TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            base.TitleStartY -= 50f;
            subtitles.Add("'You must travel to San Cruces to rescue the women.'");
            subtitles.Add("'A city run by cartels and street gangs,'");
            subtitles.Add("'Where murder and brutality are but whims.' ");
            subtitles.Add("'Some of you will not return alive.'");
            subtitles.Add("'I will stay here and meditate.'");
            subtitlenumber = 0;
        }

        public override void LoadContent()
        {
            if (this.content == null)
            {
                // Created only once, so repeated LoadContent calls reuse the same manager.
                this.content = new ContentManager(base.ScreenManager.Game.Services, "Content");
            }
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            if (base.IsActive)
            {
                // Time only counts down while the screen is active, so a covering screen pauses
                // the subtitles.
                this.subtitletimer -= ((float) gameTime.ElapsedGameTime.TotalSeconds);
                // Clamping at zero lets the exact equality test below fire even when a frame
                // overshoots the remaining time.
                this.subtitletimer = System.Math.Max(0f, this.subtitletimer);
                if (this.subtitletimer == 0f)
                {
                    this.subtitletimer = this.readspeed;
                    // With five lines the sequence lasts 5 + 4 × 5.1 = 25.4 active seconds before
                    // the step past index 4 exits.
                    this.subtitlenumber++;
                    if (this.subtitlenumber > (this.subtitles.Count - 1))
                    {
                        // Stepping back keeps the index on the last line, because Draw still
                        // indexes subtitles while the screen transitions off.
                        this.subtitlenumber--;
                        base.ExitScreen();
                    }
                }
            }
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);
        }

        public override void Draw(GameTime gameTime)
        {
            float centerX = base.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float centerY = 250f;
            Vector2 textPosition = new Vector2(centerX, centerY);
            // Squaring eases the slide: TransitionPosition 0.5 gives 0.25 and moves the text 50
            // pixels left, while 1 moves it the full 200.
            float transitionOffset = (float) System.Math.Pow((double) base.TransitionPosition, 2.0);
            textPosition.X -= transitionOffset * 200f;
            SpriteBatch spriteBatch = base.ScreenManager.SpriteBatch;
            SpriteFont spriteFont = base.ScreenManager.Font;
            // Scale is applied before translation, so a point (x, y) lands at (1.5x, 1.5y − 500)
            // and the viewport-sized backdrop is enlarged and shifted up.
            Matrix matrix = Matrix.CreateScale(this.screenzoom, this.screenzoom, 0f) * Matrix.CreateTranslation(-this.cameraPosition.X, -this.cameraPosition.Y, 0f);
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);
            // Falls back to 144 pixels when ForcedTitleSafeAreaY is zero.
            int blackbarheight = Global.ForcedTitleSafeAreaY * 2;
            if (blackbarheight == 0)
            {
                blackbarheight = 0x90;
            }
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(0x346, 0x2c2, 50, 40), Color.Red * base.TransitionAlpha, 0f, new Vector2(0f, 0f), SpriteEffects.None, 99f);
            spriteBatch.End();
            // The second batch uses an identity transform, so bars and text are in plain screen
            // pixels and are not affected by the backdrop zoom.
            matrix = Matrix.CreateScale(1f, 1f, 0f) * Matrix.CreateTranslation(0f, 0f, 0f);
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, blackbarheight), new Rectangle(0x314, 0x25a, 1, 1), Color.Black, 0f, new Vector2(0f, 0f), SpriteEffects.None, 1009f);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - blackbarheight, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(0x314, 0x25a, 1, 1), Color.Black, 0f, new Vector2(0f, 0f), SpriteEffects.None, 1009f);
            // Centred by subtracting half the measured width; since textPosition.Y is 250, the
            // line sits at TitleStartY − 50.
            spriteBatch.DrawString(spriteFont, this.subtitles[this.subtitlenumber], textPosition + new Vector2(-spriteFont.MeasureString(this.subtitles[this.subtitlenumber]).X / 2f, base.TitleStartY - 300f), Color.White * base.TransitionAlpha, 0f, new Vector2(0f, 0f), 1f, SpriteEffects.None, 2000f);
            if (!this.KeyBoardOnly)
            {
                // Origin (10, 20) is the bottom centre of the 20x20 source, so at scale 2 the
                // icon's bottom centre sits on the given point.
                spriteBatch.Draw(base.ScreenManager.AButtonImage, textPosition + new Vector2(-70f, base.TitleStartY - 230f), new Rectangle(0, 0, 20, 20), Color.White * base.TransitionAlpha, 0f, new Vector2(10f, 20f), 2f, SpriteEffects.None, 2000f);
            }
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
