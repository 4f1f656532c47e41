/*
 * Plays a press-conference cutscene styled as a live news broadcast: a zoomed scene with two
 * animated actors and a podium, then an unscaled overlay with borders, a ticker band and a
 * scrolling headline. The constructor chooses keyboard or gamepad prompts, sets a game condition
 * and adds one blank menu entry wired to cancel. Update scrolls the headline, leaves the screen
 * once it has passed, and after the given delay gives that entry its exit text. Draw uses two
 * sprite batches so only the scene is scaled, then hands off to MenuScreen.Draw for the menu.
 * Input from any player other than the one passed in is ignored.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



namespace TaskForce
{
    /// <summary>
    /// Cutscene of the mayor's press conference, shown as a live
    /// TV news broadcast with a scrolling ticker.
    /// </summary>
    class CutsceneMayorsPressConference : MenuScreen
    {
        /// <summary>
        /// The only player whose cancel or select input this screen accepts.
        /// </summary>
        PlayerIndex playerIndex;

        /// <summary>
        /// Starts with empty text, so the exit option shows nothing until the delay in Update runs
        /// out.
        /// </summary>
        MenuEntry back;
        ContentManager content; //For some reason, content was not accessible.  Adding it this way worked.

        //Actors
        CutSceneAnimation mayor;
        Vector2 mayorPosition;

        CutSceneAnimation chief;
        Vector2 chiefPosition;

        Vector2 podiumPosition;

        SpriteFont font;

        /// <summary>
        /// True when no gamepad is connected for any of the four logical gamers; it switches the
        /// exit prompt to a key name and hides the button image.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Seconds left before the exit text appears; Update counts it down only while menuAdded is
        /// false.
        /// </summary>
        float DelayTime = 0f;
        bool menuAdded = false;
        List<string> subtitles = new List<string>();
        int subtitlenumber = 0;
        float subtitletimer = 5f;
        float readspeed = 5.1f;

        /// <summary>
        /// Horizontal position of the headline crawl in screen pixels; it moves left by 3 pixels on
        /// each update.
        /// </summary>
        float crawlx = 400;

        float panrightspeed = 0.3f;
        float pandownspeed = 0.0f;
        /// <summary>
        /// Scale applied only to the scene batch; the overlay batch is drawn at scale 1.
        /// </summary>
        float screenzoom = 1.5f;
        Vector2 cameraPosition = new Vector2(0, 0);

        /// <summary>
        /// Constructs the press conference cutscene.
        /// </summary>
        public CutsceneMayorsPressConference(PlayerIndex playerindex, float delaytime)
            : base("")
        {
            //See which controller is connected or use the keyboard.
            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // A single connected pad is enough to keep gamepad prompts.
            if ((!gamepadstate1.IsConnected) && (!gamepadstate2.IsConnected) && (!gamepadstate3.IsConnected) && (!gamepadstate4.IsConnected))
                KeyBoardOnly = true;

            // Sets condition slot 11 of the first player's globals to 1 each time this cutscene is
            // built.
            Global.playerglobals[0].GameConditions[11] = 1;

            playerIndex = playerindex;
            DelayTime = delaytime;

            back = new MenuEntry(string.Empty);
            back.Selected += OnCancel;

            MenuEntries.Add(back);

            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);

            // TitleStartY ends 50 pixels above the adjusted start; Draw places the subtitle and
            // button image relative to it.
            TitleStartY -= 50;

            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");

            subtitlenumber = 0;


            //Mayor
            mayor = new CutSceneAnimation(0, 0, 1f);
            mayorPosition = new Vector2(300, 350);

            podiumPosition = new Vector2(350, 575);


            //Actors
            chief = new CutSceneAnimation(0, 1, 1f);
            chiefPosition = new Vector2(550, 320);

            font = Global.ScreenManager.Font;

        }

        public override void LoadContent()
        {
            // The content manager is created only once, so reloading the screen reuses it; nothing
            // is loaded through it here.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services,
                "Content");

        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
    bool coveredByOtherScreen)
        {
            // Update the timer:
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Scrolling and the delay countdown stop while the screen is not active.
            if (!IsActive)
                return;

            // The scroll counts updates, not elapsed time: going from 400 to below -6500 is 6900
            // pixels, which is 2300 updates or about 38 seconds at 60 updates a second.
            crawlx -= 3;

            // Once the crawl has passed this point, the screen exits on its own without any input.
            if (crawlx < -6500)
            {
                ExitScreen();
            }

            if (!menuAdded)
            {
                DelayTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

                // This fires once, because menuAdded stops both the countdown and the text change
                // on later updates.
                if (DelayTime <= 0f)
                {
                    menuAdded = true;

                    string exittext = "EXIT";
                    // Keyboard players see the bound key named in the prompt; gamepad players see
                    // EXIT plus the button image drawn in Draw.
                    if (KeyBoardOnly) exittext = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";
                    back.Text = exittext;

                }
            }

        }





        protected override void OnCancel(PlayerIndex playerindex)
        {
            // Input from other controllers is dropped, so only the owning player can leave the
            // cutscene.
            if (playerIndex != playerindex)
                return;

            base.OnCancel(playerIndex);

        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            // Applies the same ownership check as OnCancel, here for selecting the menu entry.
            if (playerIndex != playerindex)
                return;

            base.OnSelectEntry(entryIndex, playerIndex);

        }



        /// <summary>
        /// Draws the cutscene and the news overlay, and then chains
        /// to the base MenuScreen.Draw method to draw the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // The integer division happens before the cast, so an odd viewport width rounds down;
            // the height is a fixed 250.
            float ScreenWidth = (float)(ScreenManager.GraphicsDevice.Viewport.Width / 2);
            float ScreenHeight = 250;
            Vector2 ScreenPosition = new Vector2(ScreenWidth, ScreenHeight);

            // Squaring the transition position eases the slide: at 0.5 the text shifts 0.25 × 200
            // = 50 pixels left, and at 1 it shifts the full 200.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            ScreenPosition.X -= transitionOffset * 200;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Scales by screenzoom and then translates by the negated camera position; with a zoom
            // of 1.5, a sprite at (300, 350) lands at (450, 525) on screen.
            Matrix viewMatrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0.0f);
            // Immediate mode draws sprites in call order, so the layer depth arguments below do
            // not change which sprite covers which.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, viewMatrix);

            // Border height follows twice the forced title-safe Y margin and falls back to 144
            // pixels when that margin is zero.
            int marginheight = Global.ForcedTitleSafeAreaY * 2;
            if (marginheight == 0) marginheight = 144;

            //Draw Background.  Fill the entire viewport with specified color.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(838, 706, 50, 40), Color.Tan * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 99f);

            // The podium is drawn after the mayor so it covers him, and the chief is drawn after
            // both.
            mayor.Draw(gameTime, spriteBatch, mayorPosition, Color.White * TransitionAlpha, SpriteEffects.None, 100f, 6);

            //Podium
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, podiumPosition, new Rectangle(1040, 602, 52, 52), Color.White * TransitionAlpha, 0, new Vector2(52 / 2, 52), 6f, SpriteEffects.None, 101f);

            chief.Draw(gameTime, spriteBatch, chiefPosition, Color.White * TransitionAlpha, SpriteEffects.None, 100f, 6);




            // Ending the scaled batch and starting an unscaled one keeps the borders, ticker and
            // text at fixed screen positions whatever screenzoom is.
            spriteBatch.End();
            viewMatrix = Matrix.CreateScale(new Vector3(1f, 1f, 0)) * Matrix.CreateTranslation(0.0f, 0.0f, 0.0f);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, viewMatrix);

            //Top and bottom black borders.  Must be added after the other sprites to overlay them
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, marginheight - 50), new Rectangle(1, 1, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009f);
            // The bottom border starts marginheight above the bottom edge and is 200 tall, so it
            // runs past the edge of the viewport.
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - marginheight, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(1, 1, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009f);

            //Draw the lower third of the TV News ticker
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, marginheight - 50, spriteBatch.GraphicsDevice.Viewport.Width, 56), new Rectangle(2, 1, 1, 1), Color.White * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 1010f);
            // The red band is 48 tall and sits over a 56-tall white band with the same top,
            // leaving an 8-pixel white stripe beneath it.
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, marginheight - 50, spriteBatch.GraphicsDevice.Viewport.Width, 48), new Rectangle(1, 0, 1, 1), Color.Red * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 1011f);
            // This white box starts 150 pixels from the right edge and sits behind the LIVE text
            // drawn at width minus 140.
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(spriteBatch.GraphicsDevice.Viewport.Width - 150, marginheight - 50, 200, 48), new Rectangle(1, 0, 1, 1), Color.White * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 1012f);

            // The headline and title use fixed Y positions of 110 and 160, not values derived from
            // marginheight.
            spriteBatch.DrawString(font, "BREAKING NEWS", new Vector2(100, 110), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 1012f);
            spriteBatch.DrawString(font, "LIVE", new Vector2(spriteBatch.GraphicsDevice.Viewport.Width - 140, 110), Color.Red * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 1013f);

            spriteBatch.DrawString(font, "Mayor's press conference", new Vector2(100, 160), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 1012f);

            // The crawl sits 40 pixels above the bottom border, and its X comes from crawlx, so it
            // moves left each update until Update exits the screen.
            spriteBatch.DrawString(font, "Mayor Blombach: 'The Milkman and his cartel are responsible for the kidnappings of these beautiful, innocent and buxom young women.' Mayor is 'concerned and scared' for his own safety and 'doesn't want to die like a pig in the streets' like previous mayors.  All police taken off other investigations and patrols to focus on mass kidnapping of 'international cuties.'", new Vector2(crawlx, spriteBatch.GraphicsDevice.Viewport.Height - marginheight - 40), Color.Yellow * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 1012f);


            // Centres the current subtitle horizontally on ScreenPosition by subtracting half its
            // measured width.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], ScreenPosition + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 2000f);

            if (!KeyBoardOnly)
            {
                if (menuAdded)
                {
                    // Drawn only with a gamepad and after the delay; origin (10, 20) is the bottom
                    // centre of the 20×20 image, which is then doubled in size.
                    spriteBatch.Draw(ScreenManager.AButtonImage, ScreenPosition + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2.0f, SpriteEffects.None, 2000f);
                }
            }


            // The overlay batch is closed before base.Draw, which draws the menu entries.
            spriteBatch.End();

            base.Draw(gameTime);
        }



    }
}
