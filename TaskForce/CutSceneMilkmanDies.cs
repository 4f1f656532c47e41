/*
 * Plays a short cut scene as a menu screen: two subtitles are shown in turn on timers, over
 * scrolling sheet strips and a character image, between black letterbox bars, with one menu entry
 * to skip. The constructor reads gamepad connection and language to set up the skip prompt and
 * scroll speed. Update advances the scroll offset and the subtitle timer and exits after the last
 * subtitle. Draw renders a zoomed scene pass followed by an unzoomed pass for bars, subtitle and
 * button prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    class CutSceneMilkmanDies : MenuScreen   
    {
        ContentManager content;

        CutSceneAnimation ogrady;
        Vector2 ogradyPosition;
        CutSceneAnimation kid;
        Vector2 kidPosition;

        Vector2 podiumPosition;

        SpriteFont font;

        public CutSceneMilkmanDies()
            : base("")
        {
            // Stays false unless the check below finds no gamepad connected on any of the four
            // logical gamer slots.
            KeyBoardOnly = false;   //Key buttons refer to keyboard keys

            subtitles = new List<string>();
            subtitlenumber = 0;
            // The first subtitle shows for 5.0 seconds and each later one for readspeed seconds.
            subtitletimer = 5.0f;
            readspeed = 5.1f;

            crawlx = -100.0f;
            panrightspeed = 0.3f;
            pandownspeed = 0.0f;
            screenzoom = 1.5f;

            cameraPosition = new Vector2(0.0f, 0.0f);

            // X offset of the character's source rectangle in the cut-scene character sheet;
            // Update switches it from 125 to 83 when the subtitle advances.
            mmxpos = 125;

            //Find if it's a keyboard only scenario
            GamePadState gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if(!gamepadstate.IsConnected && !gamepadstate2.IsConnected && !gamepadstate3.IsConnected && !gamepadstate4.IsConnected)
                KeyBoardOnly = true;
            
            Global.playerglobals[0].GameConditions[35] = 1;
            // Language 0 scrolls the background strips at 10 units per second, any other language
            // at 6.
            if (Global.playerglobals[0].GameLanguage == 0)
            {
                bitstreamspeed = 10;
                bitstreamposition = 0.0f;
            }
            else
            {
                bitstreamspeed = 6;
                bitstreamposition = 0.0f;
            }
            

            string skipstr;
            skipstr = ScreenManager.ReadLanguageText("PROGRAM", "SKIP");

            // Without a gamepad the skip label names the bound keyboard key; with one, Draw adds
            // an A-button image instead.
            if (KeyBoardOnly == true)
                skipstr = ScreenManager.ReadLanguageText("PROGRAM", "PRESS") + " " + Global.KeyBindings.AString() + " " + ScreenManager.ReadLanguageText("PROGRAM", "TO SKIP");

            MenuEntry startGameMenuEntry = new MenuEntry(skipstr);
            // Choosing the skip entry is handled by OnCancel, the same handler as backing out.
            startGameMenuEntry.Selected += OnCancel;
            MenuEntries.Add(startGameMenuEntry);
            // The entry's Y start is set from the title-safe height plus the forced offset, then
            // raised 50 pixels; Draw places subtitle and button relative to this TitleStartY.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50.0f;

            subtitles.Add(ScreenManager.ReadLanguageText("PROGRAM", "My City..."));
            subtitles.Add(ScreenManager.ReadLanguageText("PROGRAM", "You can't..."));
            subtitlenumber = 0;

            ogrady = new CutSceneAnimation(0, 2, 1.0f);
            ogradyPosition = new Vector2(450.0f, 280.0f);
            podiumPosition = new Vector2(350, 575);
            kid = new CutSceneAnimation(0, 3, 1.0f);
            kidPosition = new Vector2(200, 220);

            font = ScreenManager.Font;
        }

        bool KeyBoardOnly;                              //Key buttons refer to keyboard keys
        List<string> subtitles;
        int subtitlenumber;
        float subtitletimer;
        float readspeed;
        float crawlx;
        float panrightspeed;
        float pandownspeed;
        float screenzoom;
        Vector2 cameraPosition;
        int mmxpos;
        int bitstreamspeed;
        float bitstreamposition;

        public override void LoadContent()
        {
            // Created only once, so a repeated LoadContent reuses the same manager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Timers and scrolling only advance while IsActive holds.
            if (IsActive == false)
                return;

            // Trace: the timer clamps to 0 after 5.0 s, advances to subtitle 1 and resets to 5.1
            // s; when that expires the index would reach 2, so it is stepped back to 1 to keep
            // Draw's indexing valid while the screen exits, about 10.1 s in.
            subtitletimer = Math.Max(0.0f, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0.0f)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                mmxpos = 83;
                if (subtitlenumber > (subtitles.Count - 1))
                {
                    subtitlenumber--;
                    ExitScreen();
                }
            }

            crawlx -= 0.75f;


            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Scroll offset grows with elapsed time, e.g. 10 per second gives 20 after two
            // seconds; Draw moves the front strip five times faster.
            bitstreamposition += bitstreamspeed * elapsed;
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);
        }

        public override void Draw(GameTime gameTime)
        {
            float xpos = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float ypos = 250.0f;
            Vector2 textposition = new Vector2(xpos, ypos);

            // Text slides left with the square of TransitionPosition, e.g. 0.5 gives 50 pixels.
            float xoffset = (float)Math.Pow(TransitionPosition, 2) * 200.0f;
            textposition.X -= xoffset;

            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;

            // First pass draws the scene magnified by screenzoom 1.5; cameraPosition stays at zero
            // so the translation leaves it in place.
            Matrix screenscale = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, screenscale);

            // A zero forced offset falls back to 144, giving a 94-pixel top bar and a bottom bar
            // starting 144 pixels above the screen bottom.
            int blackbarheight = Global.ForcedTitleSafeAreaY * 2;
            if (blackbarheight == 0)
                blackbarheight = 144;

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * TransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition, -150.0f), new Rectangle(0, 872, 2000, 110), Color.White*0.5f, 0.0f, new Vector2(0.0f, 0.0f), 10.0f, SpriteEffects.None, 1.0f);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition * 5, 100.0f), new Rectangle(0, 796, 2000, 54), Color.Gray, 0.0f, new Vector2(0.0f, 0.0f), 20.0f, SpriteEffects.None, 1.0f);


            spriteBatch.Draw(Global.ScreenManager.CutSceneCharacterSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(0, 211, 91, 44), Color.White, 0.0f, new Vector2(0.0f, 0.0f), SpriteEffects.None, 2.0f);

            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(240, 80, 400, 200), new Rectangle(1360, 1390, 40, 22), Color.White, 0.0f, new Vector2(0.0f, 0.0f), SpriteEffects.None, 3.0f);

            spriteBatch.Draw(Global.ScreenManager.CutSceneCharacterSheet, new Rectangle(200, 50, 400, 400), new Rectangle(mmxpos, 164, 44, 46), Color.White, 0.0f, new Vector2(0.0f, 0.0f), SpriteEffects.None, 4.0f);

            spriteBatch.End();

            //----------

            screenscale = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0.0f, 0.0f, 0.0f);
            // Second pass uses unit scale and no translation, so bars, subtitle and prompt are
            // placed in screen pixels regardless of the zoom.
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, screenscale);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, blackbarheight - 50), new Rectangle(1, 1, 1, 1), Color.Black, 0.0f, new Vector2(0.0f, 0.0f), SpriteEffects.None, 1009.0f);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - blackbarheight, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(1, 1, 1, 1), Color.Black, 0.0f, new Vector2(0.0f, 0.0f), SpriteEffects.None, 1009.0f);

            // The subtitle is centred on textposition by subtracting half its measured width.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], textposition + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X/2.0f, TitleStartY - 300.0f), Color.White*TransitionAlpha, 0.0f, new Vector2(0.0f,0.0f), 1.0f, SpriteEffects.None, 2000.0f);
            if (KeyBoardOnly == false)
            {
                spriteBatch.Draw(ScreenManager.AButtonImage, textposition + new Vector2(-(20.0f * 2) / 2.0f - 50.0f, TitleStartY - 230.0f), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0.0f, new Vector2(10.0f, 20.0f), 2.0f, SpriteEffects.None, 2000.0f);
            }
            
            spriteBatch.End();

            base.Draw(gameTime);
        }

    }
}
