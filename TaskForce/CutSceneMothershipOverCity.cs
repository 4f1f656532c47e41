/*
 * A timed menu-screen cutscene of about twenty seconds. Update scrolls layered backdrop strips
 * left at a pan speed that keeps falling, and once the pan slows it brings a mothership into
 * place. The ship then launches torpedo pairs every half second. When the subtitle clock runs past
 * the last subtitle, Update queues the next cutscene and exits. Draw renders the world layers
 * through a camera matrix, then a screen-space fade overlay and a skip prompt. The constructor
 * fixes skippability and input mode, and Update and Draw read them on every frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using EasyStorage;

namespace TaskForce
{
    class CutSceneMothershipOverCity : MenuScreen
    {
        /// <summary>
        /// Guards TestNewLevel so the follow-up screen is added once even if the exit path runs
        /// again.
        /// </summary>
        bool addednextlevel = false;
        /// <summary>
        /// Indexed by position: slot 0 is never moved or drawn, slots 1–4 are backdrop layers, and
        /// slot 5 anchors the water strips; imageZooms uses the same indices.
        /// </summary>
        List<Vector2> imagePositions = new List<Vector2>();
        List<Color> imageColors = new List<Color>();
        List<float> imageZooms = new List<float>();
        List<string> subtitles = new List<string>();
        List<Torpedo> torpedoes = new List<Torpedo>();


        Vector2 backgroundPosition,backgroundPosition2,backgroundPosition3,backgroundPosition4,templePosition;
        Vector2 DrKaratePosition;
        Vector2 SteroidPosition;

        /// <summary>
        /// Seconds between torpedo volleys, counted only after the mothership has stopped moving.
        /// </summary>
        float firetorpedotimer = 0.5f;

        int subtitlenumber = 0;
        /// <summary>
        /// First subtitle step fires after 5 seconds, the next after readspeed; with two subtitles
        /// the scene exits at about 5 + 15.1 = 20.1 seconds.
        /// </summary>
        float subtitletimer = 5;
        float readspeed = 15.1f;

        /// <summary>
        /// Every 0.5 seconds this tick lowers panrightspeed by 0.1, so the pan eases from 3 toward
        /// 0 over roughly 15 seconds.
        /// </summary>
        float slowdowntimer = 0;
        float mothershipscale = 3;

        /// <summary>
        /// Oscillates between about 0 and 1 by 0.05 per frame to pulse the mothership's second
        /// sprite.
        /// </summary>
        float MotherShipAlpha = 0;
        float MotherShipAlphaDirection = 0.05f;
        
        bool mothershipon = false;
        /// <summary>
        /// Starts at X 400; the ship's approach ends when X reaches 530.
        /// </summary>
        Vector2 mothershipPosition = new Vector2(400, 400);
        float mothershipdepth = 99.1f;

        float panrightspeed = 3f;
        float pandownspeed = 0f;

        float screenzoom = 1f;

        Vector2 cameraPosition = new Vector2(0, 0);

        ContentManager content;

        int waterframe = 0;
        float watertimer = 0.33f;

        bool Skippable = true;
        bool gototomainscreen = false;

        /// <summary>
        /// Set when none of the four logical gamers has a connected gamepad; switches the skip text
        /// to a key prompt and hides the button image.
        /// </summary>
        bool KeyBoardOnly = false;

        enum SoundLevel
        {
            Off,
            Quiet,
            Normal,
        }

        public CutSceneMothershipOverCity(bool skippable)
            : base("")
        {
            GamePadState GamePadOne = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState GamePadTwo = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState GamePadThree = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState GamePadFour = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (GamePadOne.IsConnected == false &&
                GamePadTwo.IsConnected == false &&
                GamePadThree.IsConnected == false &&
                GamePadFour.IsConnected == false)
                KeyBoardOnly = true;

            // Captured from the caller's value before debug mode can force skipping, so the flag
            // passed on to the next cutscene ignores the debug override.
            if (!skippable)
                gototomainscreen = true;

            if (Global.DebugMode)
                skippable = true;

            Skippable = skippable;


            string SKIPSTRING = "SKIP";
            if (KeyBoardOnly)
                SKIPSTRING = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";

            MenuEntry skiptomainmenuentry = new MenuEntry(SKIPSTRING);
            skiptomainmenuentry.Selected += OnCancel;
            // The skip entry is only added when skipping is allowed; OnCancel and OnSelectEntry
            // apply the same check to input.
            if (skippable)
                MenuEntries.Add(skiptomainmenuentry);
            

            // Places the menu title relative to the title-safe height, then raises it 50 units;
            // Draw also uses TitleStartY to position the button image.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);

            TitleStartY -= 50;

            backgroundPosition = new Vector2(0, 150);
            backgroundPosition2 = new Vector2(0, 120);
            backgroundPosition3 = new Vector2(0, 350);
            backgroundPosition4 = new Vector2(0, 500);
            templePosition = new Vector2(100, 80);

            // Vector2 is a struct, so slots 3 and 5 start from the same value but move
            // independently.
            imagePositions.Add(backgroundPosition);
            imagePositions.Add(backgroundPosition2);
            imagePositions.Add(backgroundPosition3);
            imagePositions.Add(backgroundPosition4);
            imagePositions.Add(templePosition);
            imagePositions.Add(backgroundPosition4);

            imageZooms.Add(3);
            imageZooms.Add(3);
            imageZooms.Add(3);
            imageZooms.Add(3);
            imageZooms.Add(4);
            imageZooms.Add(3);

            subtitles.Add("");
            subtitles.Add(" ");

            subtitlenumber = 0;
            DrKaratePosition = new Vector2(-1000, 400);

            SteroidPosition = new Vector2(100, 250);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Each countdown is clamped at 0 so the equality test below fires once and the timer
            // is reloaded.
            subtitletimer = Math.Max(0, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                // Stepping past the last subtitle steps back to keep the index in range, then
                // hands off to the next screen and closes this one.
                if (subtitlenumber > (subtitles.Count - 1))
                {
                    subtitlenumber--;
                    TestNewLevel();
                    ExitScreen();
                }
            }

            watertimer = Math.Max(0, watertimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (watertimer == 0)
            {
                watertimer = 0.43f;
                waterframe++;
                // Cycles the water animation through frames 0, 1 and 2, one every 0.43 seconds.
                if (waterframe == 3)
                    waterframe = 0;
            }

            slowdowntimer = Math.Max(0, slowdowntimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (slowdowntimer == 0)
            {
                slowdowntimer = 0.5f;
                panrightspeed -= 0.1f;
                if (panrightspeed < 0)
                {
                    panrightspeed = 0;

                }

                // Once the pan has dropped below 2, after about 11 ticks or 5.5 seconds, the
                // mothership starts its approach.
                if (panrightspeed < 2)
                    mothershipon = true;
            }

            // Before mothershipon the ship only rises at 0.08 units per ms; once on, its net
            // vertical motion is +0.018 per ms and X grows 0.02 per ms, so it needs about 6500 ms
            // to cover the 130 units to X 530.
            if (mothershipPosition.X < 530)
            {

                if (mothershipon)
                {
                    // Changes the ship's sort depth relative to the backdrop layers drawn at
                    // depths 100 to 105.
                    mothershipdepth = 106;
                    mothershipscale += 0.002f;
                    // Milliseconds is only the millisecond part of the frame time, an int, so
                    // motion is per whole millisecond.
                    mothershipPosition.X += 0.02f * gameTime.ElapsedGameTime.Milliseconds;
                    mothershipPosition.Y += 0.098f * gameTime.ElapsedGameTime.Milliseconds;
                }
                mothershipPosition.Y -= 0.08f * gameTime.ElapsedGameTime.Milliseconds;
            }
            else
            {
                firetorpedotimer = Math.Max(0, firetorpedotimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (firetorpedotimer == 0)
                {
                    firetorpedotimer = 0.5f;
                    FireTorpedo();
                }

            }

            // The bounds are tested after the step, so alpha can overshoot to about 1.05 or -0.05
            // before reversing.
            MotherShipAlpha += MotherShipAlphaDirection;
            if (MotherShipAlphaDirection < 0)
            {
                if (MotherShipAlpha < 0)
                    MotherShipAlphaDirection = MotherShipAlphaDirection * -1;
            }
            else if (MotherShipAlpha > 1)
                MotherShipAlphaDirection = MotherShipAlphaDirection * -1;

            

            // DrKaratePosition works only as a progress counter here: it advances 2.3 times the
            // pan each frame, and at X 3900 the scene switches to the slower closing phase.
            if (DrKaratePosition.X < 3900)
            {
                foreach (Vector2 k in imagePositions)
                {
                }
                // Different multipliers per layer give parallax; slot 1 moves at 0.8 of the pan
                // and slot 4 at 1.2.
                imagePositions[1] = imagePositions[1] - new Vector2(panrightspeed*0.8f, pandownspeed); 
                imagePositions[2] = imagePositions[2] - new Vector2(panrightspeed,pandownspeed ); 
                imagePositions[3] = imagePositions[3] - new Vector2(panrightspeed*1.05f, pandownspeed); 
                imagePositions[4] = imagePositions[4] - new Vector2(panrightspeed*1.2f, pandownspeed); 
                imagePositions[5] = imagePositions[5] - new Vector2(panrightspeed *1.1f, pandownspeed); 

                DrKaratePosition.X += panrightspeed *2.3f;
                DrKaratePosition.Y -= pandownspeed;
            }
            else
            {
                // In the closing phase the pan decays by 0.0008 per frame and the camera drifts
                // down until Y reaches 20.
                panrightspeed = Math.Max(0, panrightspeed - 0.0008f);

                if (cameraPosition.Y < 20)
                    cameraPosition.Y += 0.028f;

                imagePositions[1] = imagePositions[1] - new Vector2(panrightspeed * 0.8f, pandownspeed); 
                imagePositions[2] = imagePositions[2] - new Vector2(panrightspeed , pandownspeed); 
                imagePositions[3] = imagePositions[3] - new Vector2(panrightspeed , pandownspeed ); 
                imagePositions[4] = imagePositions[4] - new Vector2(panrightspeed * 1.2f, pandownspeed); 
                imagePositions[5] = imagePositions[5] - new Vector2(panrightspeed * 1.1f, pandownspeed); 
                


                DrKaratePosition.X += panrightspeed * 1.1f;
                DrKaratePosition.Y += pandownspeed;

            }

            // The index is decremented after RemoveAt so the element that shifts into slot k is
            // not skipped.
            for (int k = 0; k < torpedoes.Count; k++)
            {
                torpedoes[k].Update(gameTime);
                if (torpedoes[k].Destroy == true)
                    torpedoes.RemoveAt(k--);
            }
           
        }

        /// <summary>
        /// Passes on gototomainscreen, which is set when this scene was created as not skippable.
        /// </summary>
        private void TestNewLevel()
        {
            if (addednextlevel == true)
                return;
            Global.ScreenManager.AddScreen(new CutSceneNewspaper4(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), gototomainscreen), null);
            addednextlevel = true;
        }

        private void FireTorpedo()
        {
            // Each target scatters around a fixed point using two GetRandom calls; for a return of
            // 40, X becomes 500 + 10 × 9 = 590 and Y 350 + 10 × 2 = 370.
            Vector2 target = new Vector2(500 + (50 - Global.GetRandom()) * 9, 350 + (50-Global.GetRandom())*2);
            Torpedo newtorpedo = new Torpedo(new Vector2(500, 200), target, 400);
            torpedoes.Add(newtorpedo);
            target = new Vector2(700 + (50 - Global.GetRandom()) * 9, 350 + (50 - Global.GetRandom()) * 2);
            newtorpedo = new Torpedo(new Vector2(700, 200), target, 400);
            torpedoes.Add(newtorpedo);
        }

        /// <summary>
        /// When not skippable, cancel input is swallowed so the scene must run to its own exit.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            if (Skippable)
            {
                base.OnCancel(playerIndex); 
            }
        }


        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (Skippable)
            {
                base.OnSelectEntry(entryIndex, playerindex);
            }
        }

        public override void Draw(GameTime gameTime)
        {


            float position_X_Center = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float position_Y = 250;
          

            Vector2 leftrightposition = new Vector2(position_X_Center, position_Y);
            // Squaring TransitionPosition eases the slide; at 0.5 the prompt is shifted 0.25 × 200
            // = 50 units left.
            float LeftRightTransition = (float)Math.Pow(TransitionPosition, 2);

            leftrightposition.X -= LeftRightTransition * 200;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            
            Matrix worldmatrix;
            // World pass: scaled by screenzoom and offset by the camera, so cameraPosition.Y
            // moving down shifts all world sprites up.
            worldmatrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, worldmatrix);
     

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1952, 0, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, -1009);

            // A 462×39 source tile is stretched to 1386×117, three times its size, and three
            // copies are stacked at Y 0, 117 and 234.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, 1386, 117), new Rectangle(401, 984, 462, 39), Color.White * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 99);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 117, 1386, 117), new Rectangle(401, 984, 462, 39), Color.White * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 99);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 234, 1386, 117), new Rectangle(401, 984, 462, 39), Color.White * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 99);

            // Both mothership sprites share position, origin and scale; the second, at depth +0.1,
            // is faded by MotherShipAlpha to pulse over the first.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, mothershipPosition, new Rectangle(864, 1096, 283, 131), new Color(TransitionAlpha,TransitionAlpha,TransitionAlpha), 0.0f, new Vector2(117, 42), mothershipscale, SpriteEffects.None, mothershipdepth);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, mothershipPosition, new Rectangle(1146, 1096, 283, 131), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha) * MotherShipAlpha, 0.0f, new Vector2(117, 42), mothershipscale , SpriteEffects.None, mothershipdepth+0.1f);
           
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[1], new Rectangle(200, 853, 1300, 129), Color.Gray, 0.0f, new Vector2(0, 0), imageZooms[1], SpriteEffects.None, 100);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[2], new Rectangle(0, 797, 1500, 54), Color.Gray, 0.0f, new Vector2(0, 0), imageZooms[2], SpriteEffects.None, 102);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[3], new Rectangle(825, 1280, 1000, 144), Color.White, 0.0f, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101);
            // Layer 3 is drawn a second time 1000 units to the right from the same source.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[3]+new Vector2(1000,0), new Rectangle(825, 1280, 1000, 144), Color.White, 0.0f, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101);
           
            // waterframe picks one of three 64-pixel rows in the sheet, drawn half transparent
            // relative to slot 5.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[5] + new Vector2(825, 5), new Rectangle(0, 1280 + waterframe * 64, 825, 64),Color.White * 0.5f, 0.0f, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101.1f);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[5]+ new Vector2(825, 197), new Rectangle(0, 1280+waterframe*64, 825, 64), Color.White *0.5f, 0.0f, new Vector2(0, 0), imageZooms[3], SpriteEffects.None, 101.1f);
           
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[4], new Rectangle(1332, 460, 500, 250), Color.White, 0.0f, new Vector2(0, 0), imageZooms[4], SpriteEffects.None, 105);
            

            foreach (Torpedo k in torpedoes)
                k.Draw(gameTime,spriteBatch);

            spriteBatch.End();


            // Screen pass with an identity-like matrix, so the overlay and prompt ignore the
            // camera.
            worldmatrix = Matrix.CreateScale(new Vector3(1f, 1f, 0)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, worldmatrix);


            // Full-screen black faded by 1 − TransitionAlpha darkens the whole frame while the
            // screen transitions in or out.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1952, 0, 1, 1), Color.Black * (1.0f - TransitionAlpha), 0, new Vector2(0, 0), SpriteEffects.None, 1009);
            
            // The button image appears only when a gamepad is present and skipping is allowed.
            if (!KeyBoardOnly&&Skippable)
            {
                spriteBatch.Draw(ScreenManager.AButtonImage, leftrightposition + new Vector2(-70,TitleStartY-230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0.0f, new Vector2(10, 20), 2, SpriteEffects.None, 2000);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
