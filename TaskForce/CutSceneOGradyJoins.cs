/*
 * Plays a short subtitled cut scene. The constructor builds six lines of dialogue, two animated
 * characters and one skip entry. Update steps through the lines on a timer and exits the screen
 * after the last one. Draw renders a zoomed background and characters, then unzoomed letterbox
 * bars and the current line. Update and Draw share subtitlenumber: Update advances it and switches
 * character animations at set indices, and Draw indexes subtitles with it every frame, so it must
 * stay within 0..Count-1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;

namespace TaskForce
{

    class CutSceneOGradyJoins : MenuScreen
    {
        /// <summary>
        /// Constructor fills in the menu contents
        /// (flagged public so that ScreenManager can access members)
        /// </summary>
        public CutSceneOGradyJoins() : base("")
        { 
            KeyBoardOnly = false;

            subtitles = new List<string>();
            subtitlenumber = 0;
            // The first line gets 5 seconds and each later one gets readspeed (5.1 s), so the
            // whole scene runs about 5 + 5 × 5.1 = 30.5 seconds before it exits on its own.
            subtitletimer = 5f;
            readspeed = 5.1f;
            crawlx = -100f;
            panrightspeed = 0.3f;
            pandownspeed = 0f;
            screenzoom = 1.5f;
            cameraPosition = new Vector2(0f, 0f);
            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // The screen counts as keyboard-only only when all four logical gamepad slots report
            // disconnected; a single connected pad switches the prompts to controller style.
            if (gamepadstate1.IsConnected == false && gamepadstate2.IsConnected == false && gamepadstate3.IsConnected == false && gamepadstate4.IsConnected == false) KeyBoardOnly = true;

            // Sets a game condition flag on player one's globals as soon as the scene is
            // constructed, so it is recorded even if the player skips at once.
            Global.playerglobals[0].GameConditions[12] = 1;

            string skiptext = "SKIP";
            // Keyboard players get the bound key name spelled out in the entry text; pad players
            // see plain SKIP plus the A-button icon drawn in Draw.
            if (KeyBoardOnly) skiptext = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";
            MenuEntry skip = new MenuEntry(skiptext);
            // Selecting the entry routes to OnCancel, which is how skipping ends the scene.
            skip.Selected += OnCancel;
            MenuEntries.Add(skip);

            // TitleStartY is offset by -300 again in Draw to place the subtitle, so these two
            // adjustments move the subtitle line vertically.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            subtitles.Add("'Sorry about all the tasing.'");

            subtitles.Add("'We had to figure out if you were legit.'");

            subtitles.Add("'Name's O'Grady, I used to be a cop.' ");

            subtitles.Add("'This here kid's my partner.'");

            subtitles.Add("'We work off the books nowadays.'");

            subtitles.Add("'Maybe we can work together.'");

            // Reset after the list is filled so Draw starts at the first line.
            subtitlenumber = 0;

            ogrady = new CutSceneAnimation(0, 2, 1.0f);
            ogradyPosition = new Vector2(450,280);
            podiumPosition = new Vector2(350, 575);
            kid = new CutSceneAnimation(0, 3, 1.0f);
            kidPosition = new Vector2(200, 220);
            font = Global.ScreenManager.Font;

            
        }
        private bool KeyBoardOnly;

        private ContentManager content;

        private List<string> subtitles;
        private int subtitlenumber;
        private float subtitletimer;
        private float readspeed;

        // Vital for better scrolling scenes
        private float crawlx;
        private float panrightspeed;
        private float pandownspeed;
        private float screenzoom;
        private Vector2 cameraPosition;

        private CutSceneAnimation ogrady;
        private Vector2 ogradyPosition;
        private CutSceneAnimation kid;
        private Vector2 kidPosition;
        private Vector2 podiumPosition;
        private SpriteFont font;


        /// <summary>
        /// Load graphics content for the game.
        /// </summary>
        public override void LoadContent()
        {
            // Created once and reused if LoadContent runs again; nothing is loaded through it in
            // this class.
            if (content == null) content = new ContentManager(ScreenManager.Game.Services, "Content");

        }
        

        #region Update
        /// <summary>
        /// Updates the cut scene.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {
                // Clamping at zero makes the exact == 0 test below reliable; otherwise the timer
                // would step past zero and never match.
                subtitletimer = Math.Max(0.0f, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

                if (subtitletimer == 0.0f)
                {
                    subtitletimer = readspeed;
                    subtitlenumber++;

                    // Animation changes are tied to the line on screen: reaching line indices 2, 3
                    // and 4 switches the ogrady animation.
                    if (subtitlenumber == 2) ogrady.PlayAnimation(5);
                    if (subtitlenumber == 3) ogrady.PlayAnimation(4);
                    if (subtitlenumber == 4) ogrady.PlayAnimation(2);
                    // After the sixth line (index 5) the counter would reach 6; stepping it back
                    // keeps subtitles[subtitlenumber] valid for the Draw calls that still run
                    // while the screen transitions off.
                    if (subtitlenumber > subtitles.Count - 1)
                    {
                        subtitlenumber--;
                        ExitScreen();
                    }

                }

                // slow bg scroll
                crawlx -= 0.75f;

            }

        }
        #endregion

        /// <summary>
        /// Responds to user pressing the Back button.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Adds nothing to the base cancel handling; the skip entry reaches the base behaviour
            // through here.
            base.OnCancel(playerIndex);
        }
     
        #region Draw

        /// <summary>
        /// Draws the cut scene with its subtitles, then chains to the base MenuScreen.Draw.
        /// </summary>
       public override void Draw(GameTime gameTime)
        {
            // Center Text Position
            float textxpos = ScreenManager.GraphicsDevice.Viewport.Width / 2;
            // Text anchor is the horizontal centre of the viewport (integer division of the width)
            // at y = 250; each string is later shifted left by half its measured width.
            float textypos = 180 + 70;
            Vector2 textPosition = new Vector2(textxpos, textypos);
            // Squaring the transition position eases the slide: at 0.5 the text moves 0.25 × 200 =
            // 50 px left, at 1 the full 200 px.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            textPosition.X -= transitionOffset * 200;


            GraphicsDevice graphics = ScreenManager.GraphicsDevice;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // Scene pass: scale by screenzoom (1.5), then subtract cameraPosition, so the
            // background and characters are drawn enlarged while the later UI pass is not.
            Matrix CameraMatrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            // In Immediate mode the layerDepth arguments are ignored and stacking follows call
            // order, so the background must be drawn before the characters.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, CameraMatrix);

            // Message
            int heightview = 288 * 2; // = 576  --  768
            // Bar height defaults to 576 and is replaced by twice the forced title-safe Y when
            // that is non-zero.
            if (Global.ForcedTitleSafeAreaY * 2 != 0) heightview = Global.ForcedTitleSafeAreaY * 2;  // The forced title safe area for widescreen.

            // Background
            spriteBatch.Draw(ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(0, 2 * (248 + 2), 300, 200), Color.White * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 99);  // 0.99

            // Foreground Sprites
            ogrady.Draw(gameTime, spriteBatch, ogradyPosition, Color.White * TransitionAlpha);
            kid.Draw(gameTime, spriteBatch, kidPosition, Color.White * TransitionAlpha);

            spriteBatch.End();
            // A second batch with an identity transform keeps the bars, text and button icon in
            // screen pixels, unaffected by the zoom.
            CameraMatrix = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, CameraMatrix);

                // Black top and bottom bars
                spriteBatch.Draw(ScreenManager.PixelSheet, new
                                           Rectangle(0, 0,
                                           spriteBatch.GraphicsDevice.Viewport.Width,
                                           heightview - 50),
                                           new Rectangle(1, 1, 1, 1),
                                           Color.Black, 0, new Vector2(0, 0),
                                           SpriteEffects.None, 1009);  // 1.009f
                // The bottom bar starts heightview pixels above the viewport bottom and is 200
                // pixels tall.
                spriteBatch.Draw(ScreenManager.PixelSheet, new
                                           Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - heightview,
                                           spriteBatch.GraphicsDevice.Viewport.Width, 200),
                                           new Rectangle(1, 1, 1, 1),
                                           Color.Black, 0, new Vector2(0, 0),
                                           SpriteEffects.None, 1009);  // 1.009f

                // Subtitles
                spriteBatch.DrawString(font, subtitles[subtitlenumber], textPosition + new Vector2((-font.MeasureString(subtitles[subtitlenumber]).X / 2), TitleStartY - 300), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 2000);

                // Origin (10, 20) is the bottom centre of the 20×20 icon; at scale 2 it is drawn
                // 40×40 around that point, 70 px left of centre and 70 px below the subtitle.
                if (KeyBoardOnly == false) spriteBatch.Draw(ScreenManager.AButtonImage, textPosition + new Vector2(0 - 70, TitleStartY - 300 + 70), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2.0f, SpriteEffects.None, 2000);

            spriteBatch.End();

            base.Draw(gameTime);
        }
        #endregion



    }
}
