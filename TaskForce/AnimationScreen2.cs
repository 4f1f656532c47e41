/*
 * Plays a scripted cutscene. The constructor fills parallel lists of image positions and zooms and
 * a list of subtitle lines. LoadContent builds the character and EKG animations, and Update
 * advances a subtitle timer and moves positions, the camera offset and the zoom by fixed amounts
 * on each call. Draw renders two SpriteBatch passes: a scaled, camera-shifted scene, then unscaled
 * letterbox bars, the current subtitle and the skip prompt. The screen closes itself after the
 * last subtitle's read time, or earlier through its single skip entry, which is wired to OnCancel.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Media;




namespace TaskForce
{
    /// <summary>
    /// Builds on MenuScreen, so the single skip entry is selected and drawn by the base menu logic
    /// that Update and Draw call into.
    /// </summary>
    internal class AnimationScreen2 : MenuScreen
    {

        public AnimationScreen2() : base("")
        {
            KeyBoardOnly = false;

            imagePositions = new List<Vector2>();
            imageColors = new List<Color>();
            imageZooms = new List<float>();
            subtitles = new List<String>();
            subtitlenumber = 0;
            subtitletimer = 5f;
            readspeed = 5.1f;
            panrightspeed = 10f;
            pandownspeed = 10f;
            screenzoom = 3f;
            cameraPosition = new Vector2(0,0);

            // The prompt style is fixed once, here: gamepads connected after construction do not
            // change it.
            GamePadState PlayerOneGamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState PlayerTwoGamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState PlayerThreeGamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState PlayerFourGamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // KeyBoardOnly is set only when none of the four logical gamers has a connected pad.
            if (!PlayerOneGamePadState.IsConnected && !PlayerTwoGamePadState.IsConnected && !PlayerThreeGamePadState.IsConnected && !PlayerFourGamePadState.IsConnected)
                KeyBoardOnly = true;
            MenuEntry SkipMenuEntry;
            // Keyboard players see the bound key in the text. Pad players see a plain label, and
            // Draw adds the button image next to it.
            if (KeyBoardOnly)
                SkipMenuEntry = new MenuEntry("PRESS " + Global.KeyBindings.AString() + " TO SKIP");
            else
                SkipMenuEntry = new MenuEntry("SKIP");

            //add menu entries
            SkipMenuEntry.Selected += OnCancel;

            
            MenuEntries.Add(SkipMenuEntry);

            // TitleStartY feeds Draw's subtitle and button offsets, so changing this shifts both
            // together.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + (Global.ForcedTitleSafeAreaY) - 10);
            TitleStartY = TitleStartY - 50;

            #region IMAGE POSITIONS
            backgroundPosition = new Vector2(0,150f);
            backgroundPosition2 = new Vector2(0, 0f);
            backgroundPosition3 = new Vector2(0, 350f);
            backgroundPosition4 = new Vector2(0, 500f);
            templePosition = new Vector2(100,40f);
            // Update and Draw address these lists by index, so the order of the adds must stay as
            // it is. imageZooms is parallel to imagePositions: index 1 is drawn at zoom 3, and
            // index 3's zoom of 1 is the one used for the EKG.
            imagePositions.Add(backgroundPosition);
            imagePositions.Add(backgroundPosition2);
            imagePositions.Add(backgroundPosition3);
            imagePositions.Add(backgroundPosition4);
            imagePositions.Add(templePosition);
            imageZooms.Add(3f);
            imageZooms.Add(3f);
            imageZooms.Add(3f);
            imageZooms.Add(1f);
            imageZooms.Add(4f);

            #endregion

            #region SUBTITLES

            // The blank first entry keeps the opening five seconds without text.
            subtitles.Add(" ");
            subtitles.Add("'Just as I suspected.'");
            subtitles.Add("'I've broken your arms again.'");
            subtitles.Add("'Let's get you in a cast.'");

            #endregion


            subtitlenumber = 0;

            DrKaratePosition = new Vector2(100,40);
              SteroidPosition = new Vector2(3500, 850f);
              EKGPosition = new Vector2(300,215); 
        }

        bool KeyBoardOnly;
        List<Vector2> imagePositions;
        List<Color> imageColors;
        List<float> imageZooms;
        List<String> subtitles;

        int subtitlenumber;
        float subtitletimer;
        float readspeed;
        float panrightspeed;
        float pandownspeed;
        float screenzoom;
        Vector2 cameraPosition;


        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            DrKarateAnimation = new CharacterAnimation(content, 3.0f, 13, false, 9);

            ekgAnimation = new ObjectAnimation(2, new Rectangle(2, 1721, 1400, 100),
                                                         new Rectangle(0, 0, 100, 100),
                                                         .1f, true);

            ekgsprite.PlayAnimation(null, ekgAnimation, 0, 1);

        }


        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);


            subtitletimer = Math.Max(0, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

            if (subtitletimer == 0f)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                // Stepping back to the last index keeps subtitles[subtitlenumber] valid for any
                // Draw calls made while the screen transitions off.
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber--;
                    ExitScreen();
                }
            }

            // These movements are applied once per Update and are not scaled by elapsed time, so
            // pan speed follows the frame rate.
            if (DrKaratePosition.X > 0)
            {
                imagePositions[2] -= new Vector2(panrightspeed, pandownspeed);
                imagePositions[3] -= new Vector2(panrightspeed * 1.05f, pandownspeed);
                imagePositions[4] -= new Vector2(panrightspeed * 1.2f, pandownspeed);
                cameraPosition.Y += 0.05f;
                screenzoom -= .001f;
                
                // Index 1 drifts by 1% of the horizontal speed and 0.5% of the vertical speed:
                // (0.1, 0.05) per update at the starting speeds of 10.
                imagePositions[1] -= new Vector2(panrightspeed * .01f, pandownspeed * .005f);

                // The negated X makes the EKG move right by 0.1 per update while the backdrop
                // moves left.
                EKGPosition -= new Vector2(-panrightspeed * .01f, pandownspeed * 0f);
              
            }
            else
            {
                // The horizontal speed eases toward zero by 0.0008 per update, so starting from 10
                // it reaches zero after 12,500 updates. The vertical speed stays constant.
                panrightspeed = Math.Max(0, panrightspeed - .0008f);
                // The camera creeps down only until its Y offset reaches 20.
                if (cameraPosition.Y < 20)
                    cameraPosition.Y += 0.028f;
                imagePositions[1] -= new Vector2(panrightspeed * .8f, pandownspeed);
                imagePositions[2] -= new Vector2(panrightspeed, pandownspeed);
                imagePositions[3] -= new Vector2(panrightspeed, pandownspeed);
                imagePositions[4] -= new Vector2(panrightspeed * 01.2f, pandownspeed);
                DrKaratePosition.X -= panrightspeed * 1.3f;
                DrKaratePosition.Y -= pandownspeed;
            }
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);
        }

        private enum SoundLevel : int
        {
            Off,
            Quiet,
            Normal
        }

        public override void Draw(GameTime gameTime)
        {
            // The halving is integer division, so an odd viewport width rounds down before the
            // float conversion.
            float width = (this.ScreenManager.GraphicsDevice.Viewport.Width / 2);
            float height = 250f;
            Vector2 position = new Vector2(width, height);
            // Squaring TransitionPosition eases the slide: text sits at the centre when fully on
            // and moves up to 200 px left as the screen transitions.
            float percentIn = (float)Math.Pow(TransitionPosition, 2);
           
             position.X -= percentIn * 200;

             GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;


            // Scale is applied before translation, so the camera offset is in screen pixels and is
            // not multiplied by screenzoom.
            Matrix m = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) *
            Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);

            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, m);
            
            int blackbarheight;
            // The bars are twice the forced title-safe margin, with 144 px used when that margin
            // is zero.
            blackbarheight = Global.ForcedTitleSafeAreaY * 2;
            if (blackbarheight == 0)
                blackbarheight = 144;

            //Draw Temple
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, imagePositions[1],new Rectangle(788,460,542,140),Color.White * TransitionAlpha, 0f, new Vector2(0f, 0f), imageZooms[1], SpriteEffects.None, 100);
            

            //Draw Player
                  DrKarateAnimation.Draw(gameTime, spriteBatch, DrKaratePosition + new Vector2(100,150), Color.White * TransitionAlpha, SpriteEffects.None, 1000, 4.0f);

             //Draw EKG
                     spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, EKGPosition,
            new Rectangle(612,460,174,186),
         Color.White * TransitionAlpha, 0f, new Vector2(0f, 0f), imageZooms[3],
         SpriteEffects.None, 1001);
           
                  ekgsprite.Draw(gameTime, spriteBatch, EKGPosition + new Vector2(60,119), SpriteEffects.None,
                          Color.White * TransitionAlpha, 0, 1002, -1, 0);
       
          

            spriteBatch.End();


            m = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, m);
            // A single source pixel tinted black is stretched across the full width to form the
            // top bar.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet,
            new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, blackbarheight),
            new Rectangle(788, 460, 1, 1),
            Color.Black, 0f, new Vector2(0f, 0f), SpriteEffects.None, 1009);

            // The bottom bar starts blackbarheight above the bottom edge but is always 200 px
            // tall. With the 144 px default on a 720 px viewport it starts at 576 and runs past
            // the edge.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet,
                    new Rectangle(0, (spriteBatch.GraphicsDevice.Viewport.Height - blackbarheight), spriteBatch.GraphicsDevice.Viewport.Width, 200),
                    new Rectangle(788, 460, 1, 1),
                    Color.Black, 0f, new Vector2(0f, 0f), SpriteEffects.None, 1009);



            // Subtracting half the measured width centres the line on position.X. The Y value
            // works out to 250 + TitleStartY − 300.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], position + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2f, TitleStartY - 300), Color.White * TransitionAlpha,
                    0f, new Vector2(0, 0), 1, SpriteEffects.None, 2000);

            // The origin (10, 20) at scale 2 puts the image's bottom-centre at the given point.
            if(!KeyBoardOnly)
                spriteBatch.Draw(this.ScreenManager.AButtonImage, position + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0f, new Vector2(10, 20), 2f, SpriteEffects.None, 2000);

            spriteBatch.End();
            // The base draw comes after both batches have ended, so it renders the skip entry on
            // top of the cutscene.
            base.Draw(gameTime);


        }

        ObjectAnimationPlayer ekgsprite;
        Vector2 backgroundPosition, backgroundPosition2, backgroundPosition3, backgroundPosition4, templePosition;
        ObjectAnimation ekgAnimation;
        CharacterAnimation DrKarateAnimation;
        Vector2 DrKaratePosition, SteroidPosition, EKGPosition;
        ContentManager content;
    }

}
