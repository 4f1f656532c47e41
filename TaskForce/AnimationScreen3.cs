/*
 * Plays a timed cutscene. Update scrolls five scenery layers at different rates to give a parallax
 * effect while a running character sprite moves across them, then slowly brings the pan to a halt.
 * Draw renders that world through a camera transform, then overlays letterbox bars, the current
 * subtitle and a skip prompt in screen space. Two sound instances start after a 2000 ms delay. The
 * screen exits itself once the subtitle timer steps past the last of three subtitle entries.
 * Skipping is honored only when the screen was built skippable, and it stops both sounds first.
 * Draw reads the covered flag that Update stores.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace TaskForce
{
    /// <summary>
    /// A cutscene screen that pans across layered scenery while
    /// characters run past and subtitles are shown.
    /// </summary>
    class AnimationScreen3 : MenuScreen
    {
        #region Fields

        

        /// <summary>
        /// Set when no gamepad is connected for any of the four logical gamers; it chooses the skip
        /// label text and hides the A-button icon.
        /// </summary>
        bool KeyBoardOnly;
        bool skippable;
        bool CoveredByOtherScreen;

        /// <summary>
        /// Set before the sounds are attempted, so a failed Play is never retried on later frames.
        /// </summary>
        bool startedaudio = false;
        /// <summary>
        /// Delay in milliseconds before the sounds start, counted down from the Milliseconds part
        /// of each frame's elapsed time.
        /// </summary>
        float audiotimer = 2000;

        Vector2 backgroundPosition;
        Vector2 backgroundPosition2;
        Vector2 backgroundPosition3;
        Vector2 backgroundPosition4;
        Vector2 templePosition;
        /// <summary>
        /// Index 0 is never moved or drawn; 1 to 5 are the scrolling layers. Vector2 is a struct,
        /// so these entries are copies, and moving them leaves the backgroundPosition fields
        /// unchanged.
        /// </summary>
        List<Vector2> imagePositions = new List<Vector2>();
        List<Color> imageColors = new List<Color>();
        List<float> imageZooms = new List<float>();

        List<String> subtitles = new List<string>();
        int subtitlenumber = 0;
        /// <summary>
        /// Seconds the first subtitle stays up; each later one lasts readspeed seconds.
        /// </summary>
        float subtitletimer = 5f;
        float readspeed = 3.1f;
        /// <summary>
        /// Horizontal pan in world units per Update call, scaled per layer for parallax.
        /// </summary>
        float panrightspeed = 2f;
        float pandownspeed = 0f;
        float screenzoom = 1f;



        CharacterAnimation DrKarateAnimation;
        Vector2 DrKaratePosition;

        Vector2 cameraPosition;

        /// <summary>
        /// Row of the three-frame water strip, cycling 0, 1, 2.
        /// </summary>
        int waterframe;
        float watertimer;

        ContentManager content;
        #endregion


        #region Initialization


        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>



        public AnimationScreen3(bool skippable)
            : base("")
        {
            // Overwritten by the parameter further down, after debug mode may force it true.
            KeyBoardOnly = false;
            this.skippable = true;
            CoveredByOtherScreen = false;

            cameraPosition = new Vector2(0, 100);

            waterframe = 0;
            watertimer = .33f;

            GamePadState Player1GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState Player2GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState Player3GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState Player4GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Only when all four pads report disconnected does the screen switch to keyboard
            // prompts.
            if (!Player1GamePadState.IsConnected && !Player2GamePadState.IsConnected && !Player3GamePadState.IsConnected && !Player4GamePadState.IsConnected)
                KeyBoardOnly = true;

            if (Global.DebugMode)
                skippable = true;

            this.skippable = skippable;

            Global.ScreenManager.SetMasterSoundVolume(1.0f);

            MenuEntry skipMenuEntry;

            if (KeyBoardOnly)
                skipMenuEntry = new MenuEntry("PRESS " + Global.KeyBindings.AString() + " TO SKIP");
            else
                skipMenuEntry = new MenuEntry("SKIP");

            // Selecting the entry routes through OnCancel, so the skippable check and the sound
            // stops apply here as well.
            skipMenuEntry.Selected += OnCancel;
            // With a non-skippable screen no entry is added, so the menu has nothing to select.
            if (skippable)
                MenuEntries.Add(skipMenuEntry);
            // TitleStartY sets where Draw places the subtitle (TitleStartY - 300) and the button
            // icon (TitleStartY - 230).
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);

            TitleStartY -= 50;


            backgroundPosition = new Vector2(0,150);
            backgroundPosition2 = new Vector2(0,120);
            backgroundPosition3 = new Vector2(0, 350);
            backgroundPosition4 = new Vector2(0, 500);
            templePosition = new Vector2(-100, 80);
            imagePositions.Add(backgroundPosition);
            imagePositions.Add(backgroundPosition2);
            imagePositions.Add(backgroundPosition3);
            imagePositions.Add(backgroundPosition4);
            imagePositions.Add(templePosition);
            // Index 5, the water strip, starts at the same place as layer 4 but scrolls at its own
            // rate.
            imagePositions.Add(backgroundPosition4);
            imageZooms.Add(3.0f);
            imageZooms.Add(3.0f);
            imageZooms.Add(3.0f);
            imageZooms.Add(3.0f);
            // The temple layer at index 4 is drawn larger than the other layers, at zoom 4 instead
            // of 3.
            imageZooms.Add(4.0f);
            imageZooms.Add(3.0f);
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add(" ");
            subtitlenumber = 0;

            // Starts 1000 units left of the origin, so the runner enters from off screen.
            DrKaratePosition = new Vector2(-1000, 400);
        }

        public override void LoadContent()
        {
            // The content manager is created once and reused if LoadContent runs again.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            DrKarateAnimation = new CharacterAnimation(content, 10f, 14, false, 10);
        }
        #endregion
        #region Update and Handle Input

        /// <summary>
        /// Updates the cutscene.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Stored for Draw, which skips all rendering while another screen covers this one.
            CoveredByOtherScreen = coveredByOtherScreen;

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (audiotimer > 0)
                audiotimer -= gameTime.ElapsedGameTime.Milliseconds;

            // Sound starts only after the delay and only while this screen is uncovered and has
            // focus.
            if ((audiotimer <= 0) && !startedaudio && !coveredByOtherScreen && !otherScreenHasFocus)
            {
                startedaudio = true;
                try
                {
                    Global.ScreenManager.TooLateSoundInstance.Volume = 1.0f * Global.SoundEffectsVolume;
                    Global.ScreenManager.TooLateSoundInstance.Play();
                    Global.ScreenManager.HelicopterSoundInstance.Volume = 1.0f * Global.SoundEffectsVolume;
                    Global.ScreenManager.HelicopterSoundInstance.Play();
                }
                catch (Exception)
                {
                    // just gracefully fail; there was almost certainly some sort of issue with the actual sounds. 
                }
            }

            //Subtitles
            subtitletimer = (float)Math.Max(0, subtitletimer - gameTime.ElapsedGameTime.TotalSeconds);
            // The Math.Max clamp above makes an exact comparison with zero reliable. With a
            // starting value of 5 and readspeed 3.1, the index moves to 1 at 5 s and to 2 at 8.1
            // s. At 11.2 s it reaches 3, which exceeds Count - 1 = 2.
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber += 1;
                if (subtitlenumber > subtitles.Count - 1)
                {
                    // Steps back to the last valid index, so Draw can still index the list during
                    // the exit transition.
                    subtitlenumber--;
                    if (Global.ScreenManager.HelicopterSoundInstance != null)
                        Global.ScreenManager.HelicopterSoundInstance.Stop();
                    ExitScreen();
                }
            }
            watertimer = (float)Math.Max(0, watertimer - gameTime.ElapsedGameTime.TotalSeconds);
            // The first frame change comes after 0.33 s and later ones every 0.43 s.
            if (watertimer == 0)
            {
                watertimer = .43f;
                waterframe += 1;
                if (waterframe == 3)
                    waterframe = 0;
            }

            // Phase one lasts while the runner is left of 3900. It moves 2.3 × 2 = 4.6 units per
            // update, so it covers the 4900 units from -1000 in about 1066 updates. The layers
            // shift left by factors from 0.8 to 1.2 of the pan speed.
            if (DrKaratePosition.X < 3900)
            {
                imagePositions[1] -= new Vector2(panrightspeed * .8f, pandownspeed);
                imagePositions[2] -= new Vector2(panrightspeed, pandownspeed);
                imagePositions[3] -= new Vector2(panrightspeed * 1.05f, pandownspeed);
                imagePositions[4] -= new Vector2(panrightspeed * 1.2f, pandownspeed);
                imagePositions[5] -= new Vector2(panrightspeed * 1.1f, pandownspeed);
                DrKaratePosition.X += panrightspeed * 2.3f;
                DrKaratePosition.Y -= pandownspeed;
            }
            else
            {
                // Phase two decelerates by 0.0008 per update, reaching 0 from 2 after 2500
                // updates. Math.Max keeps the speed from going negative, which would reverse the
                // scroll.
                panrightspeed = Math.Max(0, panrightspeed - .0008f);
                // The camera moves only while its Y is below 20.
                if (cameraPosition.Y < 20)
                    cameraPosition.Y += .028f;
                imagePositions[1] -= new Vector2(panrightspeed * .8f, pandownspeed);
                imagePositions[2] -= new Vector2(panrightspeed, pandownspeed);
                imagePositions[3] -= new Vector2(panrightspeed, pandownspeed);
                imagePositions[4] -= new Vector2(panrightspeed * 1.2f, pandownspeed);
                imagePositions[5] -= new Vector2(panrightspeed * 1.1f, pandownspeed);
                DrKaratePosition.X += panrightspeed * 1.1f;
                DrKaratePosition.Y += pandownspeed;
            }
        }




        /// <summary>
        /// Event handler for when the cutscene is skipped.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // When the screen is not skippable, cancel input is swallowed: sounds keep playing and
            // base.OnCancel is not called.
            if (skippable)
            {
                if (Global.ScreenManager.TooLateSoundInstance != null)
                    Global.ScreenManager.TooLateSoundInstance.Stop();
                if (Global.ScreenManager.HelicopterSoundInstance != null)
                    Global.ScreenManager.HelicopterSoundInstance.Stop();
                base.OnCancel(playerIndex);
            }
        }
        /// <summary>
        /// Mirrors OnCancel, so selecting any entry on a non-skippable screen also does nothing.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (skippable)
            {
                if (Global.ScreenManager.TooLateSoundInstance != null)
                    Global.ScreenManager.TooLateSoundInstance.Stop();
                if (Global.ScreenManager.HelicopterSoundInstance != null)
                    Global.ScreenManager.HelicopterSoundInstance.Stop();
                base.OnSelectEntry(entryIndex, playerindex);
            }
        }




        #endregion
        #region Draw

        /// <summary>
        /// Draws the cutscene.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            if (CoveredByOtherScreen)
                return;

            float x = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float y = 250;


            Vector2 subtitlePosition = new Vector2(x, y);
            // Squaring the transition position eases the slide. The subtitle shifts left by up to
            // 200 pixels as the screen transitions.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            subtitlePosition.X -= transitionOffset * 200;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;


            // First pass draws the world through the camera: scale by screenzoom, then translate
            // by the negated camera position.
            Matrix globalTransformation = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            // With BackToFront sorting, larger layer depths are drawn first, so the temple at 105
            // lies behind the runners at 104.5.
            spriteBatch.Begin(SpriteSortMode.BackToFront,
                BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null,
                globalTransformation);

            // Letterbox height is twice the forced safe-area offset, or 144 pixels when that
            // offset is zero.
            int SafeAreaSize = Global.ForcedTitleSafeAreaY * 2;
            if (SafeAreaSize == 0)
                SafeAreaSize = 144;
            // A one-pixel-wide column of the sheet is stretched over the top half of the viewport.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height / 2),
                        new Rectangle(1952, 0, 1, 40), Color.White * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 99);





            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[1], new Rectangle(200, 853, 1300, 129),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[1], SpriteEffects.None, 100);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[2], new Rectangle(0, 1115 - 318, 1500, 54),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[2], SpriteEffects.None, 102.0f);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[3], new Rectangle(825, 2560 - 1280, 1000, 144),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101);
            // A second copy, 1000 units further right, extends layer 3.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[3] + new Vector2(1000, 0), new Rectangle(825, 2560 - 1280, 1000, 144),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[5], new Rectangle(0, 2560 - 1280 + waterframe * 64, 825, 64),
                Color.White * TransitionAlpha * .5f, 0, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101.1f);
            // The offset 2475 equals the 825-pixel source width times zoom 3, so the two water
            // copies abut.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[5] + new Vector2(2475, 0), new Rectangle(0, 2560 - 1280 + waterframe * 64, 825, 64),
                Color.White * TransitionAlpha * .5f, 0, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101.1f);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[4], new Rectangle(1332, 460, 500, 250),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[4], SpriteEffects.None, 105.0f);



            // Three copies of one animation are drawn at offsets of 0, (1000,50) and (2000,50).
            // Each shares DrKaratePosition and so moves in step with the others.
            DrKarateAnimation.Draw(gameTime, spriteBatch, DrKaratePosition - new Vector2(0 , 0), Color.White * TransitionAlpha,
                SpriteEffects.FlipHorizontally, 104.5f, 3f);
            // Depth 104.6 is larger than the runner's 104.5, so this sprite is drawn behind its
            // runner.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, DrKaratePosition + new Vector2(580, 78), new Rectangle(612, 649, 70, 48),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[5], SpriteEffects.None, 104.6f);

            // The middle copy is tinted SaddleBrown and drawn at scale 2, with its attached sprite
            // at zoom imageZooms[5] - 1.
            DrKarateAnimation.Draw(gameTime, spriteBatch, DrKaratePosition - new Vector2(1000, 50), Color.SaddleBrown * TransitionAlpha,
                SpriteEffects.FlipHorizontally, 104.5f, 2f);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, DrKaratePosition + new Vector2(380, 58) - new Vector2(1000, 50), new Rectangle(612, 699, 70, 48),
                Color.SaddleBrown * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[5] - 1, SpriteEffects.None, 104.6f);

            DrKarateAnimation.Draw(gameTime, spriteBatch, DrKaratePosition - new Vector2(0, 0) - new Vector2(2000, 50), Color.White * TransitionAlpha,
                SpriteEffects.FlipHorizontally, 104.5f, 3f);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, DrKaratePosition + new Vector2(580, 78) - new Vector2(2000, 50), new Rectangle(612, 699, 70, 48),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), imageZooms[5], SpriteEffects.None, 104.6f);

            spriteBatch.End();

            // Second pass uses an identity transform, so the bars and text stay fixed in screen
            // space regardless of the camera.
            globalTransformation = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.BackToFront,
                BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null,
                globalTransformation);

            // A single texel stretched and tinted black forms the top bar.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, SafeAreaSize),
                        new Rectangle(788, 460, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009);
            // The bottom bar starts SafeAreaSize above the bottom edge and is 200 pixels tall.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - SafeAreaSize, spriteBatch.GraphicsDevice.Viewport.Width, 200),
                        new Rectangle(788, 460, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009);

            // Half the measured text width is subtracted, so the subtitle is centred on the
            // screen's midline.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], subtitlePosition + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 2000);
            // The A-button icon appears only with a gamepad and a skippable screen. Its origin
            // (10,20) anchors the 20×20 source at its bottom centre, and it is drawn at scale 2.
            if (!KeyBoardOnly && skippable)
                spriteBatch.Draw(this.ScreenManager.AButtonImage, subtitlePosition + new Vector2(-70, TitleStartY - 230),
                new Rectangle(0,0,20,20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2.0f, SpriteEffects.None, 2000);


            spriteBatch.End();

            // The base menu draw runs after both batches, drawing the skip entry on top.
            base.Draw(gameTime);
        }


        #endregion

        private enum SoundLevel
        {
            Off = 0,
            Quiet = 1,
            Normal = 2,
        }
    }
}
