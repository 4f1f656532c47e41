/*
 * Plays a short letterboxed cutscene in two drawing passes. The first pass is zoomed and moved by
 * a camera and draws a backdrop and an animated character, both of which drift each frame. The
 * second pass is in screen space and draws black bars, a timed subtitle and a skip prompt. The
 * constructor fills parallel lists of positions, zooms and subtitle lines, and LoadContent fills
 * the texture list in the same index order. Update advances the subtitle index, moves the
 * positions and changes the camera and zoom, and Draw reads all of these.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Net;

namespace TaskForce
{   
    internal class AnimationScreen4 : MenuScreen
    {
        #region Fields

        Texture2D backgroundTexture;
        Vector2 backgroundPosition;
        Texture2D backgroundTexture2;
        Vector2 backgroundPosition2;
        Texture2D backgroundTexture3;
        Vector2 backgroundPosition3;
        Texture2D backgroundTexture4;
        Vector2 backgroundPosition4;

        ObjectAnimation ekgAnimation;
        ObjectAnimationPlayer ekgsprite;

        Texture2D templeTexture;
        Vector2 templePosition;
        private CharacterAnimation DrKarateAnimation;
        private CharacterAnimation SteroidAnimation;
        private Vector2 DrKaratePosition;
        private Vector2 SteroidPosition;
        private Vector2 EKGPosition;

        private ContentManager content;

        bool KeyBoardOnly = false;
        
        /// <summary>
        /// Parallel lists: entry i of imageTextures, imagePositions and imageZooms describes the
        /// same image (0 hospital1, 1 dojo4, 2 and 3 ekg monitor, 4 drxray), so the constructor and
        /// LoadContent must add them in the same order.
        /// </summary>
        List<Texture2D> imageTextures = new List<Texture2D>();
        List<Vector2> imagePositions = new List<Vector2>();
        List<Color> imageColors = new List<Color>();
        List<float> imageZooms = new List<float>();
        List<String> subtitles = new List<String>();
        /// <summary>
        /// subtitletimer counts down the seconds left on the current subtitle; it starts at 5 for
        /// the first line and is refilled with readspeed (5.1) for each later line.
        /// </summary>
        int subtitlenumber = 0;
        float subtitletimer = 5.0f;
        float readspeed = 5.1f;
        /// <summary>
        /// Offsets subtracted from positions on every Update call; they are not scaled by elapsed
        /// time, so the speed of the motion follows the update rate.
        /// </summary>
        float panrightspeed = 10.0f;
        float pandownspeed = 10.0f;
        /// <summary>
        /// Scale of the world pass in Draw; it starts at 3 and shrinks by 0.001 per Update in the
        /// first pan branch.
        /// </summary>
        float screenzoom = 3.0f;
        Vector2 cameraPosition = new Vector2(0.0f, 0.0f);
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public AnimationScreen4()
            : base("")
        {
            // The input mode is sampled once, at construction: if none of the four logical gamers
            // has a connected pad, the screen is keyboard-only, which changes the skip text and
            // hides the A-button icon in Draw.
            GamePadState gamepadOne = Microsoft.Xna.Framework.Input.GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadTwo = Microsoft.Xna.Framework.Input.GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadThree = Microsoft.Xna.Framework.Input.GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadFour = Microsoft.Xna.Framework.Input.GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!gamepadOne.IsConnected && !gamepadTwo.IsConnected &&
                !gamepadThree.IsConnected && !gamepadFour.IsConnected)
                KeyBoardOnly = true;

            MenuEntry skip;

            if (KeyBoardOnly)
                skip = new MenuEntry("PRESS " + Global.KeyBindings.AString() + " TO SKIP");
            else
                skip = new MenuEntry("SKIP");


            // Choosing the skip entry runs OnCancel, the same path as a cancel press.
            skip.Selected += OnCancel;

            MenuEntries.Add(skip);

            // The title start comes from the title-safe height plus the forced Y margin minus 10,
            // then moves up another 50 pixels; Draw places the subtitle relative to TitleStartY.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50.0f;

            backgroundPosition = new Vector2(0.0f, 150.0f);
            backgroundPosition2 = new Vector2(0.0f, 0.0f);
            backgroundPosition3 = new Vector2(0.0f, 350.0f);
            backgroundPosition4 = new Vector2(0.0f, 500.0f);
            templePosition = new Vector2(100.0f, 40.0f);

            imagePositions.Add(backgroundPosition);
            imagePositions.Add(backgroundPosition2);
            imagePositions.Add(backgroundPosition3);
            imagePositions.Add(backgroundPosition4);
            imagePositions.Add(templePosition);

            // Per-image scale for SpriteBatch.Draw; Draw uses index 1, the dojo backdrop at zoom
            // 3.
            imageZooms.Add(3.0f);
            imageZooms.Add(3.0f);
            imageZooms.Add(3.0f);
            imageZooms.Add(1.0f);
            imageZooms.Add(4.0f);

            // Shown one at a time through subtitlenumber; the number of lines sets the length of
            // the cutscene.
            subtitles.Add("THE DOJO MASTER");
            subtitles.Add("'Tonight is the Miss Fist Puncher contest.' ");
            subtitles.Add("'I am a judge.'");
            subtitles.Add("'You stay here and meditate.'");

            subtitlenumber = 0;

            // A starting DrKaratePosition.X above zero selects the first pan branch in Update.
            DrKaratePosition  = new Vector2(100.0f, 85.0f);
            SteroidPosition = new Vector2(3500.0f, 850.0f);
            EKGPosition = new Vector2(300.0f, 215.0f);
        }
      

        #region enums
        enum SoundLevel
        {
            Off,
            Quiet,
            Normal
        }
        #endregion
        
        /// <summary>
        /// Load graphics content..
        /// </summary>
        public override void LoadContent()
        {
            
            // The ContentManager is created only once and then kept, so a second LoadContent
            // reuses it; asset names are rooted at Content.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            backgroundTexture = content.Load<Texture2D>("Graphics/Cutscenes/AnimationScreens/hospital1");
            backgroundTexture2 = content.Load<Texture2D>("Graphics/Backgrounds/Dojo/dojo4");
            templeTexture = content.Load<Texture2D>("Graphics/Cutscenes/AnimationScreens/drxray");
            backgroundTexture3 = content.Load<Texture2D>("Graphics/Cutscenes/AnimationScreens/ekg monitor");
            DrKarateAnimation = new CharacterAnimation(content, 5, 15, false, 11);
            backgroundTexture4 = content.Load<Texture2D>("Graphics/Cutscenes/AnimationScreens/ekg monitor");
            ekgAnimation = new ObjectAnimation(2, new Rectangle(2, 1721, 1400, 100), new Rectangle(0, 0, 100, 100), 0.1f, true);
            ekgsprite.PlayAnimation(null, ekgAnimation);
           
            // The order here must match imagePositions and imageZooms from the constructor.
            imageTextures.Add(backgroundTexture);
            imageTextures.Add(backgroundTexture2);
            imageTextures.Add(backgroundTexture3);
            imageTextures.Add(backgroundTexture4);
            imageTextures.Add(templeTexture);
        }      
      
        /// <summary>
        /// Update the background.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Timing and motion advance only while the screen is active.
            if (IsActive)
            {
                /////// TIMER ///////

                subtitletimer = Math.Max(0.0f, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

                // When the timer runs out it is refilled and the next line is chosen. For example,
                // the first line shows for 5 s and each later one for 5.1 s, so four lines run
                // about 5 + 3 × 5.1 = 20.3 s before the index passes the end.
                if (subtitletimer == 0.0f)
                {
                    subtitletimer = readspeed;
                    subtitlenumber += 1;
                }

                // Past the last line, the index is stepped back to the last valid one so Draw can
                // still index subtitles while the screen exits.
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber -= 1;
                    ExitScreen();
                }


                /////// SCROLLING BACKGROUND ///////               
                if (DrKaratePosition.X > 0.0f)
                {
                    // First pan branch: images 2 to 4 slide up and left by 1, 1.05 and 1.2 times
                    // the pan speed, which gives a parallax effect, while the camera drifts down
                    // by 0.05 and the zoom shrinks by 0.001 per Update.
                    imagePositions[2] = imagePositions[2] - new Microsoft.Xna.Framework.Vector2(panrightspeed, pandownspeed);
                    imagePositions[3] = imagePositions[3] - new Microsoft.Xna.Framework.Vector2(panrightspeed*1.05f, pandownspeed);
                    imagePositions[4] = imagePositions[4] - new Microsoft.Xna.Framework.Vector2(panrightspeed * 1.2f, pandownspeed);
                    cameraPosition.Y += 0.05f;
                    screenzoom -= 0.001f;
                    // The dojo backdrop moves at only a hundredth of the horizontal speed, and
                    // EKGPosition moves right because its X term is negated before the
                    // subtraction.
                    imagePositions[1] = imagePositions[1] - new Microsoft.Xna.Framework.Vector2(panrightspeed * 0.01f, pandownspeed*0.005f);
                    EKGPosition -= new Microsoft.Xna.Framework.Vector2(-panrightspeed * 0.01f, pandownspeed * 0.000f);
                    DrKaratePosition.Y = DrKaratePosition.Y - pandownspeed * 0.0005f;
                }

                else
                {
                    // Second branch, taken while DrKaratePosition.X is at or below zero: the
                    // horizontal speed decays by 0.0008 per Update and is clamped at 0, so the
                    // horizontal moves here ease to a stop while the vertical moves keep the full
                    // pandownspeed.
                    panrightspeed = Math.Max(0,panrightspeed-0.0008f);
                    // Camera Y keeps creeping down until it reaches 20.
                    if (cameraPosition.Y < 20.0f)
                     cameraPosition.Y += 0.028f;
                    imagePositions[1] = imagePositions[1] - new Microsoft.Xna.Framework.Vector2(panrightspeed * 0.8f, pandownspeed);
                    imagePositions[2] = imagePositions[2] - new Microsoft.Xna.Framework.Vector2(panrightspeed, pandownspeed);
                    imagePositions[3] = imagePositions[3] - new Microsoft.Xna.Framework.Vector2(panrightspeed, pandownspeed);
                    imagePositions[4] = imagePositions[4] - new Microsoft.Xna.Framework.Vector2(panrightspeed * 1.2f, pandownspeed);
                    // The character moves at 1.3 times the pan speed horizontally, faster than the
                    // backdrops.
                    DrKaratePosition.X = DrKaratePosition.X - panrightspeed *1.3f;
                    DrKaratePosition.Y = DrKaratePosition.Y - pandownspeed;
                }
            }
        }
      
        /// <summary>
        /// Event handler for when the skip menu entry is selected.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Defers to the cancel handling of MenuScreen; this is also the handler of the skip
            // entry.
            base.OnCancel(playerIndex);
        }
   

        /// <summary>
        /// Draws the background menu screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Subtitle anchor: half the viewport width (integer division) at a fixed Y of 250.
            float screenwidth = ScreenManager.GraphicsDevice.Viewport.Width/2;
            float screenheight = 250.0f;
            Vector2 entrypos = new Vector2(screenwidth, screenheight);

            // Squaring TransitionPosition eases the slide; a viewport 1280 wide with
            // TransitionPosition 0.5 gives ease 0.25, which moves the anchor 50 pixels left to X
            // 590.
            float ease = (float)Math.Pow(TransitionPosition, 2);
            entrypos.X -= ease * 200;
            
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spritebatch = ScreenManager.SpriteBatch;
            SpriteFont spritefont = ScreenManager.Font;

            // World transform: scale by screenzoom, then shift by the negated camera. With zoom 3
            // and camera (0, 0.05), a point at (10, 20) lands at (30, 59.95).
            Matrix Trans = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * //The zoom
                           Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0); //The translation
                              
            spritebatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, Trans);

            // The bar height is twice the forced title-safe Y margin, or 144 when that margin is
            // 0.
            int titlesafeoffset = Global.ForcedTitleSafeAreaY*2;
            if (titlesafeoffset == 0)
                titlesafeoffset = 144;

            /// DRAW THE IMAGES ///
            spritebatch.Draw(imageTextures[1], imagePositions[1], new Rectangle?(new Rectangle(0, 0, 542, 140)), Color.Brown * TransitionAlpha, 0.0f, new Vector2(0, 0), imageZooms[1], SpriteEffects.None, 100f);
            // The character is drawn at its position plus a fixed (100, 150) offset, at scale 4
            // and with a larger depth than the backdrop.
            DrKarateAnimation.Draw(gameTime, spritebatch, DrKaratePosition+new Vector2(100.0f, 150.0f), Color.White * TransitionAlpha, SpriteEffects.None, 1000f, 4f);

            spritebatch.End();


            //DRAW CUTSCENE IN BIG WIDESCREEN BLACK STRIPES SO YOU CAN'T SEE IT MOVE
            Matrix screenmatrix = Matrix.CreateScale(new Vector3(1,1, 0)) * //The zoom
                               Matrix.CreateTranslation(0, 0, 0);

            // The second pass uses an identity transform, so the bars and text are in screen
            // pixels and ignore the camera and zoom.
            spritebatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, screenmatrix);

            //BLACK HORIZANTAL STRIPS FOR TOP AND BOTTOM
            spritebatch.Draw(backgroundTexture, new Rectangle(0, 0, spritebatch.GraphicsDevice.Viewport.Width, titlesafeoffset), new Rectangle?(new Rectangle(0, 0, 1, 1)), Color.Black, 0.0f, new Vector2(0f,0f), SpriteEffects.None, 1009.0f);
            // The bottom bar starts titlesafeoffset above the bottom of the viewport and is 200
            // tall, so it runs past the edge when the offset is under 200; both bars stretch the
            // 1×1 top-left texel of backgroundTexture, tinted black.
            spritebatch.Draw(backgroundTexture, new Rectangle(0, spritebatch.GraphicsDevice.Viewport.Height - titlesafeoffset, spritebatch.GraphicsDevice.Viewport.Width, 200), new Rectangle?(new Rectangle(0, 0, 1, 1)), Color.Black, 0.0f, new Vector2(0f, 0f), SpriteEffects.None, 1009.0f);

            /// DRAW THE SUBTITLES HERE ///
            spritebatch.DrawString(spritefont, subtitles[subtitlenumber], (entrypos)+new Vector2(-(spritefont.MeasureString(subtitles[subtitlenumber]).X/2),TitleStartY-300), Color.White * TransitionAlpha, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 2000f);
            
            // The A-button icon appears only when a gamepad was found at construction, placed left
            // of the subtitle anchor; the subtitle just above is centred by subtracting half its
            // measured width.
            if (!KeyBoardOnly)    
            spritebatch.Draw(ScreenManager.AButtonImage, (entrypos)+new Vector2(-70, TitleStartY-230), new Rectangle?(new Rectangle(0, 0, 20, 20)), Color.White * TransitionAlpha, 0.0f, new Vector2(10, 20), 2f, SpriteEffects.None, 2000f);


            spritebatch.End();

            // The base draw runs after both passes, so anything the base screen draws comes after
            // the cutscene.
            base.Draw(gameTime);
        }

    }
}
