/*
 * Shows a scrolling intro scene with a subtitle and a skip entry, then leaves on its own. Update
 * counts down the subtitle and water timers and moves four scenery layers left at different rates.
 * Draw paints the scenery through a camera transform, then paints the black bars, the subtitle and
 * the skip button in screen space. The screen exits when the timer runs past the last subtitle, or
 * earlier if the skip entry is selected.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    /// <summary>
    /// The San Cruces intro (cut scene 0, the first entry of the Vigilante Diary and one
    /// of the title's attract scenes): the camera pans along the city by the water
    /// under its name, then the screen exits to where it was opened from. It can be skipped.
    /// </summary>
    internal class AnimationScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Set in the constructor when none of the four logical players has a connected pad; it
        /// changes the skip text and hides the A button image.
        /// </summary>
        bool KeyBoardOnly;

        /// <summary>
        /// Parallel lists indexed 0 to 3: far city, middle city, near buildings, water.
        /// </summary>
        List<Vector2> imagePositions = new List<Vector2>();
        List<float> imageZooms = new List<float>();

        List<String> subtitles = new List<string>();
        int subtitlenumber = 0;
        /// <summary>
        /// The first subtitle shows for 5 s and each later one for readspeed (3.1 s). With three
        /// subtitles the screen exits after about 5 + 3.1 + 3.1 = 11.2 s.
        /// </summary>
        float subtitletimer = 5f;
        float readspeed = 3.1f;
        /// <summary>
        /// Pixels per Update call, not per second, scaled for each layer in Update.
        /// </summary>
        float panrightspeed = 2f;
        float screenzoom = 1f;

        /// <summary>
        /// Used as a negative translation, so Y 100 lifts the scenery 100 pixels up the screen.
        /// </summary>
        Vector2 cameraPosition;

        int waterframe;
        float watertimer;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor fills in the skip entry and the scenery.
        /// </summary>
        public AnimationScreen()
            : base("")
        {
            KeyBoardOnly = false;

            cameraPosition = new Vector2(0, 100);

            waterframe = 0;
            watertimer = .43f;

            // Pads are checked only once, here; a pad plugged in later does not change the skip
            // entry.
            GamePadState Player1GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState Player2GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState Player3GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState Player4GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!Player1GamePadState.IsConnected && !Player2GamePadState.IsConnected && !Player3GamePadState.IsConnected && !Player4GamePadState.IsConnected)
                KeyBoardOnly = true;

            MenuEntry skipMenuEntry;

            if (KeyBoardOnly)
                skipMenuEntry = new MenuEntry("PRESS " + Global.KeyBindings.AString() + " TO SKIP");
            else
                skipMenuEntry = new MenuEntry("SKIP");

            // Selecting the skip entry runs the same handler as cancelling the menu.
            skipMenuEntry.Selected += OnCancel;
            MenuEntries.Add(skipMenuEntry);

            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            // the far city, the middle city, the near buildings, the water
            imagePositions.Add(new Vector2(0, 120));
            imagePositions.Add(new Vector2(0, 350));
            imagePositions.Add(new Vector2(0, 500));
            imagePositions.Add(new Vector2(0, 500));
            imageZooms.Add(3.0f);
            imageZooms.Add(3.0f);
            imageZooms.Add(3.0f);
            imageZooms.Add(3.0f);

            // The blank entries have no text of their own; they keep the pan running, and the
            // count of entries sets how long the screen lasts.
            subtitles.Add("SAN CRUCES");
            subtitles.Add(" ");
            subtitles.Add(" ");
            subtitlenumber = 0;
        }

        #endregion

        #region Update

        /// <summary>
        /// Pans the scenery, animates the water and runs the subtitles; after the
        /// last one the screen exits.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Clamping at 0 lets the exact equality test below fire even when a frame overshoots.
            subtitletimer = (float)Math.Max(0, subtitletimer - gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber += 1;
                if (subtitlenumber > subtitles.Count - 1)
                {
                    // Steps back to the last valid index, because Draw still reads
                    // subtitles[subtitlenumber] while the exit transition plays.
                    subtitlenumber--;
                    ExitScreen();
                }
            }

            watertimer = (float)Math.Max(0, watertimer - gameTime.ElapsedGameTime.TotalSeconds);
            if (watertimer == 0)
            {
                watertimer = .43f;
                waterframe += 1;
                // Cycles frames 0, 1, 2; each frame is a 64-pixel row of the sheet, selected in
                // Draw.
                if (waterframe == 3)
                    waterframe = 0;
            }

            // Parallax: the rates are 1.6, 2, 2.1 and 2.2 pixels per update, so the nearer layers
            // slide faster.
            imagePositions[0] -= new Vector2(panrightspeed * .8f, 0);
            imagePositions[1] -= new Vector2(panrightspeed, 0);
            imagePositions[2] -= new Vector2(panrightspeed * 1.05f, 0);
            imagePositions[3] -= new Vector2(panrightspeed * 1.1f, 0);
        }

        #endregion

        #region Draw

        /// <summary>
        /// Draws the cutscene.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            float x = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float y = 250;

            Vector2 subtitlePosition = new Vector2(x, y);
            // Squaring eases the slide. At TransitionPosition 0.5 the subtitle sits 0.25 * 200 =
            // 50 pixels left of centre.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            subtitlePosition.X -= transitionOffset * 200;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            int width = spriteBatch.GraphicsDevice.Viewport.Width;
            int height = spriteBatch.GraphicsDevice.Viewport.Height;

            // drawn in order: the sky, the city from far to near, the water, then
            // the black bars, the subtitle and the skip button over them
            Matrix globalTransformation = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            // This batch uses the camera transform, so every scenery draw in it is scaled and
            // shifted together.
            spriteBatch.Begin(SpriteSortMode.Deferred,
                BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null,
                globalTransformation);

            // Bar height is twice the forced title-safe Y; when that is 0 it falls back to 144.
            int SafeAreaSize = Global.ForcedTitleSafeAreaY * 2;
            if (SafeAreaSize == 0)
                SafeAreaSize = 144;

            // The black fill is taller by cameraPosition.Y so it still reaches the bottom after
            // the transform lifts it.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, width, height + (int)cameraPosition.Y),
                        new Rectangle(1, 1, 1, 1), Color.Black * TransitionAlpha);
            // Stretches a 1-pixel-wide sky column across the top half of the screen.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, width, height / 2),
                        new Rectangle(1952, 0, 1, 40), Color.White * TransitionAlpha);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[0], new Rectangle(200, 853, 1300, 129),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[0], SpriteEffects.None, 0);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[1], new Rectangle(0, 1115 - 318, 1500, 54),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[1], SpriteEffects.None, 0);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[2], new Rectangle(825, 2560 - 1280, 1000, 144),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[2], SpriteEffects.None, 0);
            // A second copy of the near buildings is drawn 1000 pixels to the right of the first.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[2] + new Vector2(1000, 0), new Rectangle(825, 2560 - 1280, 1000, 144),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[2], SpriteEffects.None, 0);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[3], new Rectangle(0, 2560 - 1280 + waterframe * 64, 825, 64),
                Color.White * TransitionAlpha * .5f, 0, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 0);
            // The water source is 825 wide at zoom 3, i.e. 2475 on screen, so this copy starts
            // exactly where the first one ends.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[3] + new Vector2(2475, 0), new Rectangle(0, 2560 - 1280 + waterframe * 64, 825, 64),
                Color.White * TransitionAlpha * .5f, 0, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 0);

            spriteBatch.End();

            // No transform in this batch, so the bars, the subtitle and the button stay fixed to
            // the screen.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, width, SafeAreaSize),
                        new Rectangle(1, 1, 1, 1), Color.Black * TransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, height - SafeAreaSize, width, SafeAreaSize),
                        new Rectangle(1, 1, 1, 1), Color.Black * TransitionAlpha);

            // Subtracting half the measured width centres the subtitle on x.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], subtitlePosition + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha);
            if (!KeyBoardOnly)
                spriteBatch.Draw(this.ScreenManager.AButtonImage, subtitlePosition + new Vector2(-70, TitleStartY - 230),
                new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2.0f, SpriteEffects.None, 0);

            spriteBatch.End();

            base.Draw(gameTime);
        }

        #endregion
    }
}
