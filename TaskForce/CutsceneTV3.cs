/*
 * Plays a news-broadcast cutscene as a menu screen. The constructor checks whether any gamepad is
 * connected, sets a game condition, adds one exit entry and places the characters. Update scrolls
 * a ticker left each frame and closes the screen once the ticker has moved far enough. Draw
 * renders in two passes: first a zoomed scene of the mayor, podium and chief, then an unscaled
 * overlay of black bars, banners and text. Input is accepted only from the player who opened the
 * screen.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    class CutsceneTV3 : MenuScreen
    {
        PlayerIndex playerIndex;
        /// <summary>
        /// Set to true only when none of the four logical gamers has a connected pad. It changes
        /// the exit label and hides the A-button image in Draw.
        /// </summary>
        bool KeyBoardOnly = false;
        ContentManager content;
        List<String> subtitles = new List<String>();
        int subtitlenumber = 0;
        float subtitletimer = 5;
        float readspeed = 5.1f;
        /// <summary>
        /// X position of the ticker text in screen pixels. Update lowers it by 3 per active update,
        /// so going from 400 to below -6500 takes 2301 updates before the screen exits.
        /// </summary>
        float crawlx = 400;
        float panrightspeed = .3f;
        float pandownspeed = 0f;
        /// <summary>
        /// Scale for the first draw pass. World positions and sprite sizes are multiplied by 1.5
        /// before the camera translation is applied.
        /// </summary>
        float screenzoom = 1.5f;
        /// <summary>
        /// Subtracted after scaling, so it is in zoomed pixels. At (0,0) the scene is not shifted.
        /// </summary>
        Vector2 cameraPosition = new Vector2(0, 0);
        CutSceneAnimation mayor;
        Vector2 mayorPosition;
        CutSceneAnimation chief;
        Vector2 chiefPosition;
        Vector2 podiumPosition;
        SpriteFont font;

        public CutsceneTV3(PlayerIndex playerindex)
            : base("")
        {
            // Check if keyboard only
            GamePadState gp1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gp2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gp3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gp4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!gp1.IsConnected && !gp2.IsConnected && !gp3.IsConnected && !gp4.IsConnected)
                KeyBoardOnly = true;

            // The condition is set as soon as the screen is constructed, whether or not the
            // cutscene plays to the end.
            Global.playerglobals[0].GameConditions[(int)GameCondition.SuccubusIsHurt] = 1;
            // Stored so the overridden OnCancel and OnSelectEntry can ignore input from other
            // players.
            playerIndex = playerindex;  //Only who started the screen can control the menu
            
            string text = "EXIT";
            if (KeyBoardOnly)
                text = "PRESS " + Global.KeyBindings.AString().ToUpper() + " TO EXIT";
            MenuEntry entry = new MenuEntry(text);
            entry.Selected += OnCancel;
            MenuEntries.Add(entry);
            // Places the menu at the bottom of the title-safe height plus the forced Y margin,
            // less 10. The line below then lifts it another 50 pixels.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            // Draw reads subtitles[subtitlenumber], so the list must hold an entry at the current
            // index.
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitlenumber = 0;

            // Positions are in unzoomed world units. With the 1.5 zoom, the mayor at (300,350)
            // appears at (450,525) on screen.
            mayor = new CutSceneAnimation(0, 0, 1);
            mayorPosition = new Vector2(300, 350);
            // The podium sprite uses origin (26,52), its bottom centre, and scale 6. Its base
            // therefore sits at (350,575) in world units, which is (525,862.5) on screen.
            podiumPosition = new Vector2(350, 300 + 275);
            chief = new CutSceneAnimation(0, 1, 1);
            chiefPosition = new Vector2(550, 320);

            font = Global.ScreenManager.Font;
        }

        public override void LoadContent()
        {
            // Creating the manager only when it is null stops repeated LoadContent calls from
            // replacing it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // base.Update runs first so transitions keep advancing. The ticker only scrolls while
            // the screen is active, so it pauses when another screen takes focus.
            if (!IsActive) return;
            crawlx -= 3;
            if (crawlx < -6500)
            {
                ExitScreen();
            }
        }

        protected override void OnCancel(PlayerIndex playerindex)
        {
            if (playerIndex == playerindex)
                base.OnCancel(playerIndex);
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (playerIndex == playerindex)
                base.OnSelectEntry(entryIndex, playerIndex);
        }

        public override void Draw(GameTime gameTime)
        {
            float titlex = (ScreenManager.GraphicsDevice.Viewport.Width) / 2;
            float titley = 250;
            Vector2 titlePosition = new Vector2(titlex, titley);
            // Squaring the transition position moves the title slowly at first. For example, a
            // position of 0.5 gives 0.25, which shifts the title 50 pixels left.
            float easeOut = (float)Math.Pow(TransitionPosition, 2);  // Doesn't slow at the end, but at least it moves
            titlePosition.X -= easeOut * 200; //If halfway off, draw more to the left
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            Matrix cameraMatrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) *
                                    Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            // The first pass draws the scene through the zoom-and-camera matrix. Sprites are
            // sorted by their layerDepth arguments.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, cameraMatrix);

            // Safe Area for TV
            int blackbarheight = Global.ForcedTitleSafeAreaY * 2;
            // The bar height is twice the forced safe-area margin, or 144 when that margin is 0.
            // With 144, the top black bar is 94 pixels tall and the red banner starts at y = 94.
            if (blackbarheight == 0) blackbarheight = 144;

            // Large background color
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
             new Rectangle(838, 706, 50, 40), Color.Tan * TransitionAlpha, 0, new Vector2(0, 0),
                SpriteEffects.None, 99f);

            // The mayor and chief share depth 100, and the podium uses 101, so the sort separates
            // the podium from the two figures.
            mayor.Draw(gameTime, spriteBatch, mayorPosition, Color.White * TransitionAlpha, SpriteEffects.None, 100f, 6);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, podiumPosition, new Rectangle(1040, 602, 52, 52), Color.White * TransitionAlpha, 0, new Vector2(26, 52), 6, SpriteEffects.None, 101f);
            chief.Draw(gameTime, spriteBatch, chiefPosition, Color.White * TransitionAlpha, SpriteEffects.None, 100f, 6);

            spriteBatch.End();

            // The second pass uses identity scale and no translation, so the overlay is drawn in
            // screen pixels regardless of zoom or camera.
            cameraMatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) *
                        Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, cameraMatrix);

            // Black background behind main part of screen
            spriteBatch.Draw(this.ScreenManager.PixelSheet, new Rectangle(0, 0,
                spriteBatch.GraphicsDevice.Viewport.Width, blackbarheight-50),
            new Rectangle(1, 1, 1, 1), Color.Black, 0, new Vector2(0, 0),
            SpriteEffects.None, 1009f);

            // Black background behind text
            spriteBatch.Draw(this.ScreenManager.PixelSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - blackbarheight,
                spriteBatch.GraphicsDevice.Viewport.Width, 200),
            new Rectangle(1, 1, 1, 1), Color.Black, 0, new Vector2(0, 0),
            SpriteEffects.None, 1009f);
            
            // White background behind BREAKING NEWS
            spriteBatch.Draw(this.ScreenManager.PixelSheet, new Rectangle(0, blackbarheight-50,
                spriteBatch.GraphicsDevice.Viewport.Width, 56),
             new Rectangle(2, 1, 1, 1), Color.White * TransitionAlpha, 0, new Vector2(0, 0),
             SpriteEffects.None, 1010f);

            
            // Red background behind BREAKING NEWS
            spriteBatch.Draw(this.ScreenManager.PixelSheet, new Rectangle(0, blackbarheight - 50,
                spriteBatch.GraphicsDevice.Viewport.Width, 48),
             new Rectangle(1, 0, 1, 1), Color.Red * TransitionAlpha, 0, new Vector2(0, 0),
             SpriteEffects.None, 1011f);

            // White background behind LIVE
            spriteBatch.Draw(this.ScreenManager.PixelSheet, new Rectangle(spriteBatch.GraphicsDevice.Viewport.Width-150,
                blackbarheight - 50, 200, 48),
             new Rectangle(1, 0, 1, 1), Color.White * TransitionAlpha, 0, new Vector2(0, 0),
             SpriteEffects.None, 1012f);

            // These header strings use fixed screen positions rather than values derived from
            // blackbarheight.
            spriteBatch.DrawString(font, "BREAKING NEWS", (new Vector2(100, 110)), Color.White * TransitionAlpha,
                    0, new Vector2(0, 0), 1f, SpriteEffects.None, 1012f);
            spriteBatch.DrawString(font, "LIVE", (new Vector2(spriteBatch.GraphicsDevice.Viewport.Width-140, 110)), Color.Red * TransitionAlpha,
                    0, new Vector2(0, 0), 1f, SpriteEffects.None, 1013f);
            spriteBatch.DrawString(font, "Mayor's press conference", (new Vector2(100, 160)), Color.White * TransitionAlpha,
                    0, new Vector2(0, 0), 1f, SpriteEffects.None, 1012f);
            // The ticker sits 40 pixels above the bottom black bar, and its x comes from crawlx,
            // which Update decreases.
            spriteBatch.DrawString(font, "Mayor Blombach: 'The Milkman and his cartel are responsible for the kidnappings of these beautiful, innocent and buxom young women.' Mayor is 'concerned and scared' for his own safety and 'doesn't want to die like a pig in the streets' like previous mayors.  All police taken off other investigations and patrols to focus on mass kidnapping of 'international cuties.'", (new Vector2(crawlx, spriteBatch.GraphicsDevice.Viewport.Height - blackbarheight-40)), Color.Yellow * TransitionAlpha,
                    0, new Vector2(0, 0), 1f, SpriteEffects.None, 1012f);

            // Subtracting half the measured width centres the subtitle on titlePosition. Its y is
            // TitleStartY - 300, offset from the title's y of 250.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], titlePosition + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X/2, TitleStartY-300),
                Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 2000);
            if (!KeyBoardOnly)
            {
                // Shown only when a gamepad exists. The origin (10,20) at scale 2 anchors the icon
                // by its bottom centre.
                spriteBatch.Draw(ScreenManager.AButtonImage, titlePosition + new Vector2(-70, TitleStartY-230),
                        new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2,
                        SpriteEffects.None, 2000);
            }
            spriteBatch.End();
            // Called after the batch ends so the base menu can draw its entries in its own batch.
            base.Draw(gameTime);
        }
    }
}
