namespace TaskForce
{
    #region Using Statements
    using System;
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    #endregion

    class ControllerRecommendedScreen : MenuScreen
    {
        bool KeyBoardOnly = false;
        Microsoft.Xna.Framework.Content.ContentManager content;
        private Texture2D controller;

        float screentimer = 5f;
        bool nextscreenadded = false;
        float fadeoutamount = 0;
        float screenzoom = 1f;
        Vector2 cameraPosition;
        public ControllerRecommendedScreen() : base("")
        {
            cameraPosition = new Vector2(0, 0);

            GamePadState state0 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState state1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
#if WINDOWS
            if (!state0.IsConnected && !state1.IsConnected && !state2.IsConnected && !state3.IsConnected)
                KeyBoardOnly = true;
#endif
            string text = "test";
            if (KeyBoardOnly)
                text = "";
            MenuEntry goButtonMenuEntry = new MenuEntry(text);
            goButtonMenuEntry.Selected += OnCancel;

            MenuEntries.Add(goButtonMenuEntry);

            TitleStartY -= 50;
        }

        public override void LoadContent()
        {

            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            controller = content.Load<Texture2D>("Graphics/Titles/8bitcontroller");


        }

        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string Line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                if (font.MeasureString(Line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + Line + '\n';
                    Line = string.Empty;
                }

                Line = Line + word + ' ';
            }
  
            return returnString + Line;
        }


        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            screentimer = Math.Max(0, screentimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (screentimer < 1.5f)
            {
                fadeoutamount = Math.Min(100, fadeoutamount + (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            if (screentimer == 0 && !nextscreenadded)
            {
                nextscreenadded = true;
                ScreenManager.AddScreen(new EducationalSotfwareSplashScreen(), null);
                ExitScreen();
            }
        }

        #region Handle Input

        public override void HandleInput(InputState input)
        {
        }


        /// <summary>
        /// Event handler for when the menu entry is selected.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {



        }


        /// <summary>
        /// Event handler for when a menu entry is selected.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {

        }


        #endregion

        #region Draw

        public override void Draw(GameTime gameTime)
        {
            Rectangle controllersourcerect = new Rectangle(0, 0, 254, 170);
            

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            SpriteFont fontSmall = ScreenManager.Font;

            Vector2 cameraposition = cameraPosition;

            Matrix cameratransform = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraposition.X, -cameraposition.Y, 0);

            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, cameratransform);

            Vector2 centerScreenWithOffset = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, spriteBatch.GraphicsDevice.Viewport.Height / 2 - 10);

            Vector2 controlleroriginoffset = new Vector2(controllersourcerect.Width / 2, controllersourcerect.Height / 2);

            spriteBatch.Draw(ScreenManager.PixelSheet,
                         new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width,spriteBatch.GraphicsDevice.Viewport.Height),
                            new Rectangle(0, 0, 1, 1),
                            Color.Black, 0f, new Vector2(0, 0),
                            SpriteEffects.None, -99);

            spriteBatch.Draw(controller, centerScreenWithOffset,
                controllersourcerect, Color.White*TransitionAlpha, 0f, controlleroriginoffset, 2f,
                SpriteEffects.None, 9999);

            spriteBatch.DrawString(fontSmall, "Get real. Use a controller.", centerScreenWithOffset + new Vector2((fontSmall.MeasureString("Get real. Use a controller.").X / 2) * -1, 250f),
                Color.White);

            spriteBatch.Draw(ScreenManager.PixelSheet,
                new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                new Rectangle(0, 0, 1, 1),
                Color.Black * fadeoutamount, 0f, new Vector2(0, 0),
                SpriteEffects.None, 9999.5f);

            spriteBatch.End();

            base.Draw(gameTime);
        }

        #endregion
    }
}
