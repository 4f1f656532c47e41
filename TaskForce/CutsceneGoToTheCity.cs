/*
 * Plays a timed, non-interactive cutscene on a MenuScreen. The constructor decides whether a skip
 * entry is offered and sets the starting positions of the parallax layers, a boat and a character.
 * LoadContent builds the character animation, which Draw needs. Update advances several timers and
 * moves everything each call. Draw renders the scene through a zoom-and-camera matrix, then makes
 * a second unscaled pass for letterbox bars, subtitle text and the skip prompt. Update and Draw
 * share positions, frame indices, camera and zoom as mutable fields, and the screen exits by
 * itself once the subtitle timer steps past the last entry.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    class CutsceneGoToTheCity : MenuScreen
    {
        /// <summary>
        /// Set when none of the four logical gamers' gamepads is connected. In that case the skip
        /// label names the keyboard binding and the on-screen button image is hidden.
        /// </summary>
        private bool KeyBoardOnly;

        /// <summary>
        /// Gates the skip menu entry and both the OnCancel and OnSelectEntry overrides; when false,
        /// cancel and select input do nothing.
        /// </summary>
        private bool skippable;

        Vector2 backgroundPosition;
        Vector2 backgroundPosition2;
        Vector2 backgroundPosition3;
        Vector2 backgroundPosition4;
        Vector2 templePosition;

        /// <summary>
        /// Parallax layer positions, used by index: Update shifts entries 1 to 5 and Draw reads 1,
        /// 2, 3 and 5. Vector2 is a struct, so each entry is a copy, and moving an entry never
        /// changes the field it came from.
        /// </summary>
        List<Vector2> imagePositions = new List<Vector2>();

        List<Color> imageColors = new List<Color>();

        /// <summary>
        /// Scale factors passed to Draw, matched to imagePositions by index.
        /// </summary>
        List<float> imageZooms = new List<float>();

        /// <summary>
        /// The number of entries sets how long the scene lasts; see the subtitle timer in Update.
        /// </summary>
        List<String> subtitles = new List<String>();

        Vector2 boatPosition;

        float boatzoom = 5;

        /// <summary>
        /// Source rectangle of the current boat frame on the cutscene sheet; Update replaces it
        /// each time boatanimationframe steps.
        /// </summary>
        Rectangle boatSource = new Rectangle(1094, 602, 105, 58);

        /// <summary>
        /// Seconds left on the current boat frame; each frame in Update sets its own duration.
        /// </summary>
        float boatanimationtimer = 1;

        int boatanimationframe = 0;

        int subtitlenumber = 0;

        /// <summary>
        /// Seconds until the next subtitle step; the first step waits 5 seconds and later ones wait
        /// readspeed.
        /// </summary>
        float subtitletimer = 5;

        float readspeed = 5.1f;

        /// <summary>
        /// Horizontal scroll per Update call. It is not scaled by elapsed time, so the scroll rate
        /// follows the frame rate.
        /// </summary>
        float panrightspeed = 0.4f;

        float pandownspeed = 0.0f;

        /// <summary>
        /// Uniform scale for the world pass in Draw; Update shrinks it a little each call, so the
        /// view slowly pulls back.
        /// </summary>
        float screenzoom = 1.5f;

        CharacterAnimation DojoMasterAnimation;

        Vector2 DojoMasterPosition;

        /// <summary>
        /// Applied as a negative translation after scaling, so it is in screen pixels; lowering Y
        /// moves the scene down on screen.
        /// </summary>
        Vector2 cameraPosition = new Vector2(0, 500);

        int waterframe = 0;
        /// <summary>
        /// The water frame cycles 0, 1, 2: it first switches after .33 s and then every .43 s.
        /// </summary>
        float watertimer = .33f;

        int rippleframe = 0;
        /// <summary>
        /// Update clamps this at .25 instead of 0, so after the first switch each ripple frame
        /// lasts about .55 s (.8 down to .25).
        /// </summary>
        float rippletimer = .25f;

        ContentManager content;

        enum SoundLevel
        {
            Off,
            Quiet,
            Normal,
        }

        /// <summary>
        /// The field ends up equal to the skippable argument, which Global.DebugMode forces to true
        /// before it is stored.
        /// </summary>
        public CutsceneGoToTheCity(bool skippable)
            : base("")
        {
            KeyBoardOnly = false;
            this.skippable = true;

            GamePadState P1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState P2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState P3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState P4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // Checked once at construction, so a pad connected later does not change the prompt
            // style.
            if (!P1.IsConnected && !P2.IsConnected && !P3.IsConnected && !P4.IsConnected)
                KeyBoardOnly = true;

            if (Global.DebugMode)
                skippable = true;

            this.skippable = skippable;

            // Sets two of player one's GameConditions entries to 1 as soon as the screen is built,
            // whether or not the scene is watched to the end.
            Global.playerglobals[0].GameConditions[7] = 1;
            Global.playerglobals[0].GameConditions[6] = 1;

            string s = "SKIP";
            if (KeyBoardOnly)
                s = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";

            MenuEntry Skip = new MenuEntry(s);

            // Choosing Skip goes through OnCancel, so it stops the voice-over the same way a
            // cancel press does.
            Skip.Selected += OnCancel;

            if (skippable)
                MenuEntries.Add(Skip);

            // TitleStartY is later used in Draw as the vertical offset for the subtitle and the
            // button image.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            backgroundPosition = new Vector2(0, 150);
            backgroundPosition2 = new Vector2(0, 120);
            backgroundPosition3 = new Vector2(0, 350);
            backgroundPosition4 = new Vector2(0, 500);

            templePosition = new Vector2(2000, 120);

            boatPosition = new Vector2(240, 780);

            imagePositions.Add(backgroundPosition);
            imagePositions.Add(backgroundPosition2);
            imagePositions.Add(backgroundPosition3);
            imagePositions.Add(backgroundPosition4);
            imagePositions.Add(templePosition);
            // Entry 5 starts at the same point as entry 3 but moves at 1.2 times the pan speed, so
            // the two drift apart.
            imagePositions.Add(backgroundPosition4);

            // Only indices 1 to 3 are read in Draw; index 3 also scales the water strips.
            imageZooms.Add(3);
            imageZooms.Add(3);
            imageZooms.Add(3);
            imageZooms.Add(3);
            imageZooms.Add(4);

            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");

            subtitlenumber = 0;

            DojoMasterPosition = new Vector2(300, 550);
        }

        public override void LoadContent()
        {
            // Created only once, so the content manager is reused if the screen loads again.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            DojoMasterAnimation = new CharacterAnimation(content, 20, 15, false, 11);
        }



        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // While IsActive is false, the timers, the subtitle step and all movement stay where
            // they are.
            if (!IsActive)
                return;

            // Trace with three subtitles: at 5 s the index becomes 1, at 10.1 s it becomes 2, and
            // at 15.2 s it would become 3.
            subtitletimer = Math.Max(0.0f, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber += 1;
                // When the index passes the last entry, it steps back so Draw still reads a valid
                // subtitle, and the screen exits.
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber -= 1;
                    ExitScreen();
                }
            }

            // The clamp stops the timer going below zero; any time left over past zero is dropped,
            // not carried into the next frame.
            watertimer = Math.Max(0.0f, watertimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

            if (watertimer == 0)
            {
                watertimer = .43f;
                waterframe += 1;
                if (waterframe == 3)
                    waterframe = 0;

            }

            // The first call already meets .25, so the ripple advances at once.
            rippletimer = Math.Max(.25f, rippletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

            if (rippletimer == .25f)
            {
                rippletimer = .8f;
                rippleframe += 1;
                if (rippleframe == 3)
                    rippleframe = 0;

            }

            boatanimationtimer = Math.Max(0.0f, boatanimationtimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

            // The frame increments before the switch. From the start, frame 0 shows the base
            // rectangle for 1 s. Frames 1 to 5 then last .2, 1.5, 1, 1 and .2 s. Frame 6 hits the
            // default, shows the base rectangle for 1 s and resets to 0, so the next step returns
            // to frame 1.
            if (boatanimationtimer == 0)
            {
                boatanimationtimer = .43f;
                boatanimationframe += 1;

                switch (boatanimationframe)
                {
                    case 0:
                        boatSource = new Rectangle(1094, 602, 105, 58);
                        boatanimationtimer = 1;
                        break;
                    case 1:
                        boatSource = new Rectangle(1199, 602, 105, 58);
                        boatanimationtimer = 0.2f;
                        break;

                    case 2:
                        boatSource = new Rectangle(1094, 602, 105, 58);
                        boatanimationtimer = 1.5f;
                        break;
                    case 3:
                        boatSource = new Rectangle(1094, 661, 105, 58);
                        boatanimationtimer = 1;
                        break;
                    case 4:
                        boatSource = new Rectangle(1094, 602, 105, 58);
                        boatanimationtimer = 1;
                        break;
                    case 5:
                        boatSource = new Rectangle(1199, 661, 105, 58);
                        boatanimationtimer = 0.2f;
                        break;
                    default:
                        boatSource = new Rectangle(1094, 602, 105, 58);
                        boatanimationtimer = 1;
                        boatanimationframe = 0;
                        break;
                }

            }
            // While the character's X stays above zero, layers move left at .8, 1, 1.05 and 1.2
            // times panrightspeed to give parallax. The camera rises .3 per call, both zooms
            // shrink, and the boat drifts right and slightly up.
            if (DojoMasterPosition.X > 0)
            {
                foreach (Vector2 v in imagePositions)
                { }
                imagePositions[1] -= new Vector2(panrightspeed * .8f, pandownspeed);
                imagePositions[2] -= new Vector2(panrightspeed, pandownspeed);
                imagePositions[3] -= new Vector2(panrightspeed * 1.05f, pandownspeed);
                imagePositions[4] -= new Vector2(panrightspeed * 1.2f, pandownspeed);
                imagePositions[5] -= new Vector2(panrightspeed * 1.2f, pandownspeed);

                cameraPosition.Y -= .3f;
                screenzoom -= .0006f;
                boatzoom -= .0002f;
                // Layer 1 gets a second small shift in the same call, so its total horizontal move
                // is .81 times panrightspeed.
                imagePositions[1] -= new Vector2(panrightspeed * .01f, pandownspeed * .005f);

                DojoMasterPosition.Y -= pandownspeed * .0005f;

                boatPosition.X += .9f;
                boatPosition.Y -= .03f;
            }
            else
            {

                // Otherwise the pan slows by .0008 per call; starting from .4, it stops after 500
                // calls. The camera creeps down .028 per call only while below 20, and the
                // character slides left at 1.3 times the current pan speed.
                panrightspeed = Math.Max(0.0f, panrightspeed - .0008f);

                if (cameraPosition.Y < 20)
                    cameraPosition.Y += .028f;

                imagePositions[1] -= new Vector2(panrightspeed * .8f, pandownspeed);
                imagePositions[2] -= new Vector2(panrightspeed, pandownspeed);
                imagePositions[3] -= new Vector2(panrightspeed, pandownspeed);
                imagePositions[4] -= new Vector2(panrightspeed * 1.2f, pandownspeed);
                imagePositions[5] -= new Vector2(panrightspeed * 1.2f, pandownspeed);
                DojoMasterPosition.X -= panrightspeed * 1.3f;
                DojoMasterPosition.Y -= pandownspeed;
            }
        }



        /// <summary>
        /// Stops the shared voice-over instance before passing control to the base handler; when
        /// not skippable, cancel is ignored.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            if (skippable)
            {
                if (Global.ScreenManager.DojoMasterVoiceOverSoundInstance != null)
                    Global.ScreenManager.DojoMasterVoiceOverSoundInstance.Stop();

                base.OnCancel(playerIndex);
            }

        }


        /// <summary>
        /// Handles selection of any menu entry the same way; the only entry ever added is Skip.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (skippable)
            {
                if (Global.ScreenManager.DojoMasterVoiceOverSoundInstance != null)
                    Global.ScreenManager.DojoMasterVoiceOverSoundInstance.Stop();

                base.OnSelectEntry(entryIndex, playerindex);
            }
        }



        public override void Draw(GameTime gameTime)
        {
            // Center the text in the viewport.
            float screenCenter = ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float TitleY = 250;

            Vector2 titleposition = new Vector2(screenCenter, TitleY);
            // Move title text in based on transition position.
            float screensPosition = (float)Math.Pow(TransitionPosition, 2);

            titleposition.X -= screensPosition * 200;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Scaling comes before translation, so the camera offset stays in screen pixels. For
            // example, with zoom 1.5 and camera (0, 500), a world point at (0, 500) lands at (0,
            // 250).
            Matrix Zoom = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0); ;

            // Under BackToFront sorting, the layerDepth arguments below set the stacking order,
            // not the order of the calls.
            spriteBatch.Begin(SpriteSortMode.BackToFront,
                                          BlendState.AlphaBlend,
                                          SamplerState.PointClamp,
                                          null,
                                          null,
                                          null,
                                          Zoom);

            // Letterbox bar height is twice the forced title-safe offset, or 144 when that offset
            // is zero.
            int borderSize = (Global.ForcedTitleSafeAreaY * 2);
            if (borderSize == 0)
                borderSize = 144;

            // Stretches a 1×40 strip of the sheet over the top half of the viewport as a backdrop.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height / 2),
                new Rectangle(1952, 0, 1, 40), Color.White * TransitionAlpha,
                0, new Vector2(0, 0), SpriteEffects.None, 99);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[1], new Rectangle(200, 853, 1300, 129), Color.White * TransitionAlpha,
                0, new Vector2(0, 0), imageZooms[1], SpriteEffects.None, 100);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[2], new Rectangle(0, 797, 1500, 54), Color.White * TransitionAlpha,
                0, new Vector2(0, 0), imageZooms[2], SpriteEffects.None, 102);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[3], new Rectangle(825, 1280, 1000, 144), Color.White * TransitionAlpha,
                0, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101);

            // Repeats the same strip 50 pixels right and 144 down to make the layer longer.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[3] + new Vector2(50,144), new Rectangle(825, 1280, 1000, 144), Color.White * TransitionAlpha,
                0, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101);

            // Each water frame is a 64-pixel row starting at sheet row 1280, chosen by waterframe
            // 0 to 2 and drawn at half opacity; a second copy sits 192 pixels lower.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[5], new Rectangle(0, 1280+(waterframe*64), 825, 64), Color.White * TransitionAlpha *.5f,
                0, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101.1f);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[5] + new Vector2(0,192), new Rectangle(0, 1280 + (waterframe * 64), 825, 64), Color.White * TransitionAlpha * .5f,
                0, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101.1f);

            // Two ripple strips follow the boat at fixed offsets, scaled five times around origin
            // (100, 0); the second one sits 30 pixels further right at quarter opacity.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, boatPosition + new Vector2(-168, -24), new Rectangle(0, 1280 + (rippleframe+64), 125, 8), Color.White * TransitionAlpha * .5f,
    0, new Vector2(100, 0), 5, SpriteEffects.None, 901.1f);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, boatPosition + new Vector2(-138, -24), new Rectangle(0, 1280 + (rippleframe * 64), 125, 8), Color.White * TransitionAlpha * .25f,
0, new Vector2(100, 0), 5, SpriteEffects.None, 901.1f);

            // Keeps the boat hidden while the screen fades in, until it is fully opaque or the
            // boat passes X 275. Starting at 240 and moving .9 per call, the boat passes 275 after
            // about 39 calls.
            if (TransitionAlpha >= 1 || boatPosition.X > 275)
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, boatPosition, boatSource, Color.White * TransitionAlpha,
                0, new Vector2(52, 58), boatzoom, SpriteEffects.FlipHorizontally, 998.1f);

            // Stretches a small sheet region to 1800×2000 and places it 1200 above the character's
            // Y, so it follows any vertical move of the character.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, (int)DojoMasterPosition.Y-1200, 1800, 2000), new Rectangle(1607, 460, 225, 250), Color.White * TransitionAlpha,
    0, new Vector2(0, 0), SpriteEffects.None, 999f);

            // Drawn 100 right and 150 below the character position, with the highest depth of this
            // pass.
            DojoMasterAnimation.Draw(gameTime, spriteBatch, DojoMasterPosition + new Vector2(100, 150), Color.White * TransitionAlpha, SpriteEffects.None, 1000, 5);
            spriteBatch.End();

            // Identity transform, so the bars and text stay in screen space whatever the zoom and
            // camera are.
            Matrix Regular = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0); ;

            spriteBatch.Begin(SpriteSortMode.BackToFront,
                                          BlendState.AlphaBlend,
                                          SamplerState.PointClamp,
                                          null,
                                          null,
                                          null,
                                          Regular);


            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, borderSize),
                new Rectangle(1952, 0, 1, 1), Color.Black,
                0, new Vector2(0, 0), SpriteEffects.None, 1009);

            // The bottom bar starts borderSize above the bottom edge and is 200 tall, so it runs
            // past the edge when borderSize is less than 200.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - borderSize, spriteBatch.GraphicsDevice.Viewport.Width, 200),
                new Rectangle(1952, 0, 1, 1), Color.Black,
                0, new Vector2(0, 0), SpriteEffects.None, 1009);

            // Centers the text by subtracting half its measured width; its Y is 250 plus
            // TitleStartY minus 300.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], titleposition + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha,
                0, new Vector2(0, 0), 1f, SpriteEffects.None, 2000f);

            // The button image appears only when a pad was found and skipping is allowed; keyboard
            // users see the key name in the Skip entry instead.
            if (!KeyBoardOnly && skippable)
            {
                spriteBatch.Draw(ScreenManager.AButtonImage, titleposition + new Vector2(-70, TitleStartY - 230),
                      new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0,
                      new Vector2(10, 20), 2f, SpriteEffects.None, 2000f);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }

    }
}
