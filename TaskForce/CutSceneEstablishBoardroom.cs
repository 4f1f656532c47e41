using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

#if !SILVERLIGHT
using System.Xml.Serialization;
using GamerServicesDispatcher = Microsoft.Xna.Framework.GamerServices.GamerServicesDispatcher;
#endif


namespace TaskForce
{
    class CutSceneEstablishBoardroom : MenuScreen
    {
        bool KeyBoardOnly = false;
        string nextcutscene;

        List<string> subtitles;
        int subtitlenumber;
        float subtitletimer;
        float readspeed;
        float panrightspeed;
        float pandownspeed;
        float screenzoom;

        Vector2 cameraPosition;

        Color backgroundbuildingcolor;

        Color buildingcolor;

        float layer1y;
        float layer2y;

        Vector2 buildingPosition;
        Vector2 buildingPosition2;

        ContentManager content;

        public CutSceneEstablishBoardroom(string introframestring)
            : base("")
        {
            KeyBoardOnly = false;

            nextcutscene = "DR KARATE INTRO";

            subtitles = new List<string>();
            subtitlenumber = 0;
            subtitletimer = 3f;
            readspeed = 4.50f;
            panrightspeed = .30f;
            pandownspeed = .00f;
            screenzoom = 1f;

            cameraPosition = new Vector2(0, 0);

            backgroundbuildingcolor = Color.White;
            buildingcolor = Color.White;

            layer1y = 0f;
            layer2y = 250f;


            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!gamepadstate1.IsConnected && !gamepadstate2.IsConnected && !gamepadstate3.IsConnected && !gamepadstate4.IsConnected)
                KeyBoardOnly = true;

            nextcutscene = introframestring;

            string cancelline = "SKIP";
            if (KeyBoardOnly == true)
                cancelline = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";

            MenuEntry backMenuEntry = new MenuEntry(cancelline);
            backMenuEntry.Selected += OnSkip;
            MenuEntries.Add(backMenuEntry);

            TitleStartYAdjust((Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY) - 10);

            TitleStartY -= 50;

            subtitles.Add("Meanwhile...");
            subtitles.Add("High above the financial district,");
            subtitles.Add("In San Cruces' tallest building, the Colt Tower,");
            subtitles.Add("Shadowy figures meet in a darkened boardroom.");
            subtitles.Add("");
            subtitlenumber = 0;

            buildingPosition = new Vector2(300, -600);
            buildingPosition2 = new Vector2(700, -500);
        }

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (!IsActive)
                return;

            subtitletimer = Math.Max(0f, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber--;

                    ExitScreen();
                    ScreenManager.AddScreen(new CutSceneBoardroomIntros(nextcutscene));
                }
            }

            buildingPosition.Y += 1;
            buildingPosition2.Y += 1.5f;
            screenzoom += 0.001f;

            layer1y += .02f;
            layer2y += .05f;
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {

        }

        void OnSkip(object sender, PlayerIndexEventArgs e)
        {
            ExitScreen();
            ScreenManager.AddScreen(new CutSceneBoardroomIntros(nextcutscene));
        }

        public override void Draw(GameTime gameTime)
        {
            float titlesposition_x = ScreenManager.GraphicsDevice.Viewport.Width/2;
            float titlesposition_y = 250;
            Vector2 titleposition = new Vector2(titlesposition_x, titlesposition_y);

            float slide = (float)Math.Pow(TransitionPosition, 2);
            titleposition.X -= slide * 200;


            SpriteBatch spritebatch = ScreenManager.SpriteBatch;
            SpriteFont spritefont = ScreenManager.Font;

            Matrix globalTransformation = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X,-cameraPosition.Y, 0);
            spritebatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, globalTransformation);

            int titleheight = Global.ForcedTitleSafeAreaY * 2;
            if (titleheight == 0)
                titleheight = 144;

            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spritebatch.GraphicsDevice.Viewport.Width, spritebatch.GraphicsDevice.Viewport.Height/2), new Rectangle(1952, 0, 1, 40), backgroundbuildingcolor * TransitionAlpha, 0f, new Vector2(0,0), SpriteEffects.None, 99f);
            
            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, (int)layer1y, spritebatch.GraphicsDevice.Viewport.Width, spritebatch.GraphicsDevice.Viewport.Height), new Rectangle(0, 853, 800, 129), backgroundbuildingcolor * TransitionAlpha, 0f, new Vector2(0,0), SpriteEffects.None, 99.1f);
            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, (int)layer2y, spritebatch.GraphicsDevice.Viewport.Width, spritebatch.GraphicsDevice.Viewport.Height/2), new Rectangle(0, 797, 400, 54), backgroundbuildingcolor * TransitionAlpha, 0f, new Vector2(0,0), SpriteEffects.None, 99.2f);

            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, buildingPosition - new Vector2(0,339),
                        new Rectangle(1856, 686, 90, 128),
                    buildingcolor * TransitionAlpha, 0f, new Vector2(90 / 2, 128 / 2), 3f, SpriteEffects.None, 100);

            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, buildingPosition + new Vector2(0,0),
                        new Rectangle(1856, 701, 90, 113),
                    buildingcolor * TransitionAlpha, 0f, new Vector2(90 / 2, 128 / 2), 3f, SpriteEffects.None, 100);

            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, buildingPosition + new Vector2(0,339),
                        new Rectangle(1856, 701, 90, 113),
                    buildingcolor * TransitionAlpha, 0f, new Vector2(90 / 2, 128 / 2), 3f, SpriteEffects.None, 100);

            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, buildingPosition + new Vector2(0,678),
                        new Rectangle(1856, 701, 90, 113),
                    buildingcolor * TransitionAlpha, 0f, new Vector2(90 / 2, 128 / 2), 3f, SpriteEffects.None, 100);

            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, buildingPosition + new Vector2(0,1017),
                        new Rectangle(1856, 701, 90, 113),
                    buildingcolor * TransitionAlpha, 0f, new Vector2(90 / 2, 128 / 2), 3f, SpriteEffects.None, 100);

            #region main buildings

            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, buildingPosition2 + new Vector2(0, 800),
                new Rectangle(1834, 574, 170, 110),
            buildingcolor * TransitionAlpha, 0f, new Vector2(90 / 2, 128 / 2), 3f, SpriteEffects.None, 101);

            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, buildingPosition2 + new Vector2(0, 1110),
                        new Rectangle(1834, 604, 170, 80),
                    buildingcolor * TransitionAlpha, 0f, new Vector2(90 / 2, 128 / 2), 3f, SpriteEffects.None, 102);

            #endregion
            
            spritebatch.End();
        
            #region Black Bars

            globalTransformation = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) * Matrix.CreateTranslation(0, 0, 0f);
            spritebatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, globalTransformation);
            
            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spritebatch.GraphicsDevice.Viewport.Width, titleheight), new Rectangle(1952, 0, 1, 1), Color.Black, 0f, new Vector2(0,0), SpriteEffects.None, 1009f);
            spritebatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spritebatch.GraphicsDevice.Viewport.Height - titleheight, spritebatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(1952, 0, 1, 1), Color.Black, 0f,new Vector2(0,0), SpriteEffects.None, 1009f);
            #endregion

            if (subtitlenumber >= 0)
            {
                spritebatch.DrawString(spritefont, subtitles[subtitlenumber], titleposition + new Vector2(-spritefont.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 2000);
            }

            if (KeyBoardOnly == false)
                spritebatch.Draw(ScreenManager.AButtonImage, titleposition + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2, SpriteEffects.None, 2000);

            spritebatch.End();

            base.Draw(gameTime);
        }
    }
}
