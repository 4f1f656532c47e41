/*
 * Shows a full-screen help page on how fighters level up, built as a MenuScreen. The constructor
 * polls the gamepads of the four logical gamers once and sets KeyBoardOnly when none is connected.
 * Each Draw call dims the viewport, draws a title from glyphs on an alphabet sheet, draws centred
 * lines of yellow text and a character sprite, and then draws an exit prompt that shows either the
 * ESC key or a gamepad button image. Every colour is multiplied by TransitionAlpha, so all of it
 * fades together during screen transitions.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    // pass this screen the controler that opened the gam
    class HowToPlayLevelUp : MenuScreen
    {
        /// <summary>
        /// Set only in the constructor, so a controller connected or removed later does not change
        /// which exit prompt this screen draws.
        /// </summary>
        private bool KeyBoardOnly = false;
        public HowToPlayLevelUp(PlayerIndex playerindex)
            : base("")
        {
            // GetPlayerIndex maps each logical gamer slot to a physical PlayerIndex before its
            // gamepad state is read.
            GamePadState xboxControllerOne = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState xboxControllerTwo = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState xboxControllerThree = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState xboxControllerFour = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // Keyboard mode applies only when all four pads report disconnected; a single
            // connected pad selects the button-image prompt.
            if (!xboxControllerOne.IsConnected && !xboxControllerTwo.IsConnected && !xboxControllerThree.IsConnected && !xboxControllerFour.IsConnected) // default to keyboard controls
            {
                KeyBoardOnly = true;
            }

            // Gives the screen's menu list one entry with empty text.
            MenuEntry background = new MenuEntry("");
            MenuEntries.Add(background);
        }

        public override void Draw(GameTime gameTime)
        {
            // The starting value of 1f is overwritten at once; TransitionAlpha scales every colour
            // below.
            float alpha = 1f;
            alpha = TransitionAlpha;

            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;
            // A scale of (1,1,0) and a zero translation leave x and y unchanged, so all
            // coordinates below are viewport pixels.
            Matrix TransformationMatrix = Matrix.CreateScale(new Vector3(1f, 1f, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // PointClamp keeps glyphs and sprites pixel-sharp when they are drawn at two or three
            // times their source size.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, TransformationMatrix);

            int xPos = 0;
            float yPos = 0;

            // transistioning background
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0 // make the darkener the full window size
                , spriteBatch.GraphicsDevice.Viewport.Width
                , spriteBatch.GraphicsDevice.Viewport.Height
                ), new Nullable<Rectangle>(new Rectangle(1, 1, 1, 1)), Color.White * alpha * 0.85f);

            // draw title letters
            xPos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // The title top is 5% of the viewport height plus 40 pixels; for example, a height of
            // 720 gives 36 + 40 = 76.
            yPos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.05);
            yPos += 40;

            // Each glyph is a 22x20 cell of the alphabet sheet drawn at 44x40, and xDiff moves 44
            // pixels per glyph; fifteen glyphs plus two 20-pixel gaps span 660 + 40 = 700 pixels,
            // from -350 to +350 around the centre.
            int xDiff = -350;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos+xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(242, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos+ xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(88, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos+ xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(462, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos+ xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(88, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos+ xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(242, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos + xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(440, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos + xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(330, 0, 22, 20)), Color.White * alpha);
            // The extra 20 pixels give a gap between words.
            xDiff += 44 + 20;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos + xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(0, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos + xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(286, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos + xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(66, 0, 22, 20)), Color.White * alpha);
            xDiff += 44 + 20;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos + xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(330, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos + xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(88, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos + xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(374, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos + xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(220, 0, 22, 20)), Color.White * alpha);
            xDiff += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(xPos + xDiff, (int)yPos, 44, 40), new Nullable<Rectangle>(new Rectangle(396, 0, 22, 20)), Color.White * alpha);

            // The text block starts 100 pixels below the title top.
            yPos += 100;

            // print lines
            xPos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            string message = "If a fighter obtains enough experience, they levelup";
            // Centres the line by subtracting half its measured width, truncated to int, from the
            // viewport centre.
            xDiff = (int)this.ScreenManager.SmallFont.MeasureString(message).X / 2;

            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(xPos - xDiff, yPos), Color.Yellow * alpha);

            yPos += 35;
            message = "At each level, a fighter gets 2 level points and (sometimes) 1 perk point";
            xDiff = (int)this.ScreenManager.SmallFont.MeasureString(message).X / 2;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(xPos - xDiff, yPos), Color.Yellow * alpha);

            // Lines within a pair are 35 pixels apart, and pairs are separated by 40 + 40 = 80
            // pixels.
            yPos += 40;
            message = "..........";
            xDiff = (int)this.ScreenManager.SmallFont.MeasureString(message).X / 2;
            yPos += 40;

            message = "Use level points to sculpt attributes like speed and strength";
            xDiff = (int)this.ScreenManager.SmallFont.MeasureString(message).X / 2;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(xPos - xDiff, yPos), Color.Yellow * alpha);

            yPos += 35;
            message = "Each fighter has 5 unique attributes that you can configure";
            xDiff = (int)this.ScreenManager.SmallFont.MeasureString(message).X / 2;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(xPos - xDiff, yPos), Color.Yellow * alpha);

            yPos += 40;
            message = "..........";
            xDiff = (int)this.ScreenManager.SmallFont.MeasureString(message).X / 2;
            yPos += 40;

            message = "Use perk points to purchase new moves and abilities";
            xDiff = (int)this.ScreenManager.SmallFont.MeasureString(message).X / 2;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(xPos - xDiff, yPos), Color.Yellow * alpha);

            yPos += 35;
            message = "Each perk point can purchase 1 perk and can only be used once";
            xDiff = (int)this.ScreenManager.SmallFont.MeasureString(message).X / 2;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(xPos - xDiff, yPos), Color.Yellow * alpha);

            // fighter
            xPos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // Draws a 40x40 cell at (360,240) from the first character sheet at 120x120;
            // subtracting 60 centres it horizontally, 20 pixels below the last line.
            yPos += 20;
            spriteBatch.Draw(this.ScreenManager.CharacterSpriteSheets[0], new Rectangle(xPos - 60, (int)yPos, 120, 120), new Nullable<Rectangle>(new Rectangle(360, 240, 40, 40)), Color.White * alpha);

            // exit
            xPos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // The exit prompt is anchored to the bottom: height minus 10% of height minus 50, so
            // 720 gives 720 - 72 - 50 = 598.
            yPos = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;

            if (KeyBoardOnly)
            {
                // The total prompt width is the ESC key graphic, a 5-pixel gap and the EXIT text;
                // half of it is subtracted from the centre so the pair is centred as a unit.
                xDiff = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)this.ScreenManager.Font.MeasureString("EXIT").X;

                Vector2 pos = new Vector2(0, 0);
                pos.X = xPos - xDiff / 2;
                pos.Y = (int)yPos + 10;

                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, pos, alpha);
                // Moves x past the key graphic and the gap so EXIT starts just to its right.
                pos.X = pos.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");

                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(pos.X, yPos + 20), Color.Yellow * alpha);
            }
            else
            {
                yPos += 30; // use bigger dist from xbox controlls images
                // With origin (0,20) and scale 2, the 20x20 source becomes 40x40 with its
                // bottom-left corner at the position, so the image spans xPos-20 to xPos+20 and is
                // centred.
                spriteBatch.Draw(this.ScreenManager.BButtonImage, new Vector2((float)(xPos -20), yPos + 10), new Nullable<Rectangle>(new Rectangle(0, 0, 20, 20)), Color.White * alpha, 0, new Vector2(0,20), 2.0f, SpriteEffects.None, 2000);

                // EXIT is centred on its own measured width, independent of the button image.
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2((float)xPos - this.ScreenManager.Font.MeasureString("EXIT").X / 2f, yPos + 20), Color.Yellow * alpha);
            }

            // Closes this batch before base.Draw is called, so Begin and End stay paired inside
            // this method.
            spriteBatch.End();

            base.Draw(gameTime);
        }

        /// <summary>
        /// Draws the text twice, first in black offset by one pixel right and down, then in the
        /// given colour at the real position, which gives a drop shadow.
        /// </summary>
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1f, 1f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }

    }
}
