using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#if NETFX_CORE
using StorageDevice = System.Object;
#else
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using Environment = System.Environment;
#endif

namespace TaskForce
{
    /// <summary>
    /// The how to play screen is brought up over the top of the current
    /// screen, and shows the user the controls for the game.
    /// </summary>
    class HowToPlayScreen : MenuScreen
    {
        #region Fields

        bool KeyBoardOnly = false;//a flag to detect whether the user is playing with keyboard on this profile
        ContentManager content;
        Rectangle titlesafearea;
        Rectangle viewport;
        int overlayxcoordinate = -250;
        bool ViewMoveOn = true;
        List<PlayerMoveIcon> playermoveicons = new List<PlayerMoveIcon>();

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public HowToPlayScreen()
            : base("")
        {
            GamePadState gamePadState1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamePadState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamePadState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamePadState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!gamePadState1.IsConnected && !gamePadState2.IsConnected && !gamePadState3.IsConnected && !gamePadState4.IsConnected)
                KeyBoardOnly = true;//if not gamepad is connected, we assume that the user is using keyboard

            // Create our menu entries.
            MenuEntry applyButton = new MenuEntry("");
            MenuEntries.Add(applyButton);
        }

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            titlesafearea = ScreenManager.GraphicsDevice.Viewport.TitleSafeArea;
            viewport = ScreenManager.GraphicsDevice.Viewport.Bounds;

            PlayerMoveIcon playerMoveIcon1 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[0], (TaskForceMember)Global.playercharacter[0], LogicalGamerIndex.One);
            playermoveicons.Add(playerMoveIcon1);
            PlayerMoveIcon playerMoveIcon2 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[1], (TaskForceMember)Global.playercharacter[1], LogicalGamerIndex.Two);
            playermoveicons.Add(playerMoveIcon2);
            PlayerMoveIcon playerMoveIcon3 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[2], (TaskForceMember)Global.playercharacter[2], LogicalGamerIndex.Three);
            playermoveicons.Add(playerMoveIcon3);
            PlayerMoveIcon playerMoveIcon4 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[3], (TaskForceMember)Global.playercharacter[3], LogicalGamerIndex.Four);
            playermoveicons.Add(playerMoveIcon4);

            //Choose which hint to show
            Random random = new Random();
            int hintlength = Global.hinttext.Length;
            Global.ShowHintNumber = random.Next(hintlength - 1);
        }

        public void UpdateSlide(GameTime gameTime)
        {
            if (ViewMoveOn && overlayxcoordinate < this.titlesafearea.Width)
            {
                overlayxcoordinate += 20;
                if (overlayxcoordinate > this.titlesafearea.Width)
                    overlayxcoordinate = titlesafearea.Width;
            }

            if (!ViewMoveOn && overlayxcoordinate > -250)
            {
                overlayxcoordinate -= 20;
                if (overlayxcoordinate <= -250)
                {
                    this.ExitScreen();
                }
            }
        }

        /// <summary>
        /// Draws the how to play screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Matrix amountofresize = Matrix.CreateScale(new Vector3((float)1, (float)1, (float)0)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, (DepthStencilState)null, (RasterizerState)null, (Effect)null, amountofresize);
            DrawController(gameTime, spriteBatch);
            spriteBatch.End();
        }

        /// <summary>
        /// Draws the controls overlay.
        /// </summary>
        public void DrawController(GameTime gameTime, SpriteBatch spriteBatch)
        {
            float transitionAlpha1 = 1;
            transitionAlpha1 = this.TransitionAlpha;

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * transitionAlpha1 * 0.85f);

            //Key Overlay
            int keyoverlaytextcoordinatex = 0;
            int keyoverlaytextcoordinatey = 0;
            int screenwidth = spriteBatch.GraphicsDevice.Viewport.Width;
            int screenheight = spriteBatch.GraphicsDevice.Viewport.Height;

            if (KeyBoardOnly)
            {
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2((float)(titlesafearea.Width + screenwidth - 450 - overlayxcoordinate), (float)(screenheight / 2 - 15)), new Rectangle(2, 1823, 416, 222), Color.White, 0.0f, new Vector2(208.0f, 111.0f), 2.0f, SpriteEffects.None, 1.0f);

                keyoverlaytextcoordinatex = titlesafearea.Width + (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.05) - overlayxcoordinate;
                keyoverlaytextcoordinatey = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);

                keyoverlaytextcoordinatey += 15;

                Color titlecolour = Color.White;
                string text = "WE RECOMMEND USING ONE OF THESE HANDSOME CONTROLLERS";
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(titlesafearea.Width + (screenwidth / 2) - this.ScreenManager.SmallFont.MeasureString(text).X / 2 - overlayxcoordinate, (float)keyoverlaytextcoordinatey), Color.Yellow);

                text = "MOVE UP: " + Global.KeyBindings.MoveUpString();
                keyoverlaytextcoordinatey += 40;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "MOVE DOWN: " + Global.KeyBindings.MoveDownString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "MOVE LEFT: " + Global.KeyBindings.MoveLeftString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "MOVE RIGHT: " + Global.KeyBindings.MoveRightString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "ESCAPE LEFT: " + Global.KeyBindings.EscapeLeftString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "ESCAPE RIGHT: " + Global.KeyBindings.EscapeRightString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "PUNCH: " + Global.KeyBindings.XString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "KICK: " + Global.KeyBindings.YString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "JUMP: " + Global.KeyBindings.AString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "GRAB: " + Global.KeyBindings.BString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "DEFEND: " + Global.KeyBindings.LTString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "USE SPECIAL: " + Global.KeyBindings.RTString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);

                text = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2((float)keyoverlaytextcoordinatex, (float)keyoverlaytextcoordinatey), titlecolour);
            }
            else
            {
                keyoverlaytextcoordinatex = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
                keyoverlaytextcoordinatey = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.05);

                keyoverlaytextcoordinatey += 40;

                int leftofcentre = -156;//start point of drawing buttons
                int keypadarrowyoffset = 0;
                if (Global.HIZBOLLIAMODE)
                    keypadarrowyoffset = 42;
                spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(keyoverlaytextcoordinatex + leftofcentre, keyoverlaytextcoordinatey, 44, 40), new Rectangle(44, keypadarrowyoffset, 22, 20), Color.White * transitionAlpha1);
                leftofcentre += 44;
                spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(keyoverlaytextcoordinatex + leftofcentre, keyoverlaytextcoordinatey, 44, 40), new Rectangle(308, keypadarrowyoffset, 22, 20), Color.White * transitionAlpha1);
                leftofcentre += 44;
                spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(keyoverlaytextcoordinatex + leftofcentre, keyoverlaytextcoordinatey, 44, 40), new Rectangle(286, keypadarrowyoffset, 22, 20), Color.White * transitionAlpha1);
                leftofcentre += 44;
                spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(keyoverlaytextcoordinatex + leftofcentre, keyoverlaytextcoordinatey, 44, 40), new Rectangle(418, keypadarrowyoffset, 22, 20), Color.White * transitionAlpha1);
                leftofcentre += 44;
                spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(keyoverlaytextcoordinatex + leftofcentre, keyoverlaytextcoordinatey, 44, 40), new Rectangle(374, keypadarrowyoffset, 22, 20), Color.White * transitionAlpha1);
                leftofcentre += 44;
                spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(keyoverlaytextcoordinatex + leftofcentre, keyoverlaytextcoordinatey, 44, 40), new Rectangle(308, keypadarrowyoffset, 22, 20), Color.White * transitionAlpha1);
                leftofcentre += 44;
                spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(keyoverlaytextcoordinatex + leftofcentre, keyoverlaytextcoordinatey, 44, 40), new Rectangle(242, keypadarrowyoffset, 22, 20), Color.White * transitionAlpha1);
                leftofcentre += 44;
                spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(keyoverlaytextcoordinatex + leftofcentre, keyoverlaytextcoordinatey, 44, 40), new Rectangle(396, keypadarrowyoffset, 22, 20), Color.White * transitionAlpha1);

                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2((float)(screenwidth / 2), (float)(screenheight / 2)), new Rectangle(2, 1823, 416, 222), Color.White * transitionAlpha1, 0.0f, new Vector2(208.0f, 101.0f), 2.0f, SpriteEffects.None, 1.0f);
            }
            
            keyoverlaytextcoordinatex = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            keyoverlaytextcoordinatey = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;

            if (KeyBoardOnly)
            {
                int titlewidth = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)this.ScreenManager.Font.MeasureString("EXIT").X;
                Vector2 buttoncoordinates = new Vector2(0, 0);
                buttoncoordinates.X = keyoverlaytextcoordinatex - titlewidth / 2;
                buttoncoordinates.Y = keyoverlaytextcoordinatey + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, buttoncoordinates, transitionAlpha1);

                buttoncoordinates.X = buttoncoordinates.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");

                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(buttoncoordinates.X, (float)(keyoverlaytextcoordinatey + 20)), Color.Yellow * transitionAlpha1);


            }
            else
            {
                keyoverlaytextcoordinatey += 30;
                spriteBatch.Draw(this.ScreenManager.BButtonImage, new Vector2((float)(keyoverlaytextcoordinatex - 20), (float)(keyoverlaytextcoordinatey + 10)), new Rectangle(0, 0, 20, 20), Color.White * transitionAlpha1, 0.0f, new Vector2(0.0f, 20.0f), 2.0f, SpriteEffects.None, 2000.0f);
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(keyoverlaytextcoordinatex - this.ScreenManager.Font.MeasureString("EXIT").X / 2, (float)(keyoverlaytextcoordinatey + 20)), Color.Yellow*transitionAlpha1);
            }
        }



        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font,
                                        string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }
    }
}
