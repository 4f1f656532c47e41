/*
 * Shows a static help page about Achievement Cards over whatever screen lies beneath. The
 * constructor only works out whether any gamepad is connected and adds one blank menu entry. Draw
 * does the rest in one BackToFront batch: a translucent white cover, a five-glyph heading scaled
 * up from a letter sheet, four centred yellow text lines, a row of four sample cards each with an
 * overlay, and an exit prompt styled for keyboard or controller. Every position is computed from
 * the viewport size each frame, so the layout follows the resolution.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace TaskForce
{
    /// <summary>
    /// Explains how Achievement Cards are unlocked and viewed.
    /// </summary>
    class HowToPlayCards : MenuScreen
    {
        /// <summary>
        /// Decided once at construction; Draw uses it to choose between the ESC-key and B-button
        /// exit prompts.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public HowToPlayCards(PlayerIndex playerindex) : base("")
        {
            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Keyboard-only is set only when none of the four logical gamepad slots is connected.
            if (gamepadstate1.IsConnected == false && gamepadstate2.IsConnected == false && gamepadstate3.IsConnected == false && gamepadstate4.IsConnected == false) KeyBoardOnly = true;

            // One blank entry with no Selected handler attached here; it keeps the menu list
            // non-empty while showing no text.
            MenuEntry back = new MenuEntry("");
            MenuEntries.Add(back);
        }


        public override void Draw(GameTime gameTime)
        {
            float tempalpha = 1;
            // Every element below fades with the screen transition through this alpha.
            tempalpha = TransitionAlpha;


            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            Matrix CameraMatrix = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // The scale-1, zero-translation matrix means one unit is one screen pixel.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, CameraMatrix);
                      
                // Cover up whats beneath
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * tempalpha * 0.85f);
                
                Vector2 position = new Vector2(0, 0);
                float positiony;
                string temp;
                int posX;

                // Horizontal centre and a top margin of 5% of the height plus 40; for example, a
                // 1280×720 viewport gives (640, 76).
                position.X = (int)((spriteBatch.GraphicsDevice.Viewport.Width) * 0.5f);
                position.Y = (int)((spriteBatch.GraphicsDevice.Viewport.Height * 0.05f));

                position.Y += 40;
                #region textprompt
                int offset = 44;
                int startX = -88;
                // Each glyph is a 22×20 cell from row 0 of the letter sheet, drawn at double size
                // (44×40); startX runs -88, -44, 0, 44, 88, so the glyphs sit edge to edge.
                spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle((int)position.X + startX, (int)position.Y, 44, 40), new Rectangle(44, 0, 22, 20), Color.White * tempalpha);
                startX += offset;
                spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle((int)position.X + startX, (int)position.Y, 44, 40), new Rectangle(0, 0, 22, 20), Color.White * tempalpha);
                startX += offset;
                spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle((int)position.X + startX, (int)position.Y, 44, 40), new Rectangle(374, 0, 22, 20), Color.White * tempalpha);
                startX += offset;
                spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle((int)position.X + startX, (int)position.Y, 44, 40), new Rectangle(66, 0, 22, 20), Color.White * tempalpha);
                startX += offset;
                spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle((int)position.X + startX, (int)position.Y, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * tempalpha);
                #endregion

                // Gap below the heading before the body text starts.
                position.Y += 100;

                position.X = (int)((spriteBatch.GraphicsDevice.Viewport.Width) * 0.5f);
                temp = "As you progress through the game, you will unlock Achievement Cards";
                // Subtracting half the measured width centres each line on position.X; lines step
                // down 35 px.
                posX = (int)ScreenManager.SmallFont.MeasureString(temp).X / 2;
                spriteBatch.DrawString(ScreenManager.SmallFont, temp, new Vector2(position.X - posX, position.Y), Color.Yellow * tempalpha);
                position.Y += 35;

                temp = "Use the Achievement Card Album to view unlocked Achievement Cards";
                posX = (int)ScreenManager.SmallFont.MeasureString(temp).X / 2;
                spriteBatch.DrawString(ScreenManager.SmallFont, temp, new Vector2(position.X - posX, position.Y), Color.Yellow * tempalpha);
                position.Y += 35;

                temp = "The Achievement Card Album also details how to obtain new Achievement Cards";
                posX = (int)ScreenManager.SmallFont.MeasureString(temp).X / 2;
                spriteBatch.DrawString(ScreenManager.SmallFont, temp, new Vector2(position.X - posX, position.Y), Color.Yellow * tempalpha);
                position.Y += 35;

                temp = "Each player unlocks their own, unique set of Achievement Cards";
                posX = (int)ScreenManager.SmallFont.MeasureString(temp).X / 2;
                spriteBatch.DrawString(ScreenManager.SmallFont, temp, new Vector2(position.X - posX, position.Y), Color.Yellow * tempalpha);
                position.Y += 40;

                #region Cards

                temp = "..........";
                posX = (int)ScreenManager.SmallFont.MeasureString(temp).X / 2;

                // Together with the 40 px added after the last text line, this leaves 80 px
                // between the text and the cards.
                position.Y += 40;
                
                // Cards are 80×112 source cells drawn at 1.5× (120×168) with left edges at -270,
                // -130, +10 and +150 from centre: a 140 px pitch with 20 px gaps, spanning -270 to
                // +270 so the row is centred.
                spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle((int)position.X - 270, (int)position.Y, 120, 168), new Rectangle(0, 0, 80, 112), Color.White * TransitionAlpha);
                // Each card face is followed by the same 120×168 sheet cell drawn into the same
                // rectangle; keep each pair together so the overlay matches its card.
                spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle((int)position.X - 270, (int)position.Y, 120, 168), new Rectangle(721, 337, 120, 168), Color.White * TransitionAlpha);
                spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle((int)position.X - 130, (int)position.Y, 120, 168), new Rectangle(0, 112, 80, 112), Color.White * TransitionAlpha);
                spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle((int)position.X - 130, (int)position.Y, 120, 168), new Rectangle(721, 337, 120, 168), Color.White * TransitionAlpha);
                spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle((int)position.X + 10, (int)position.Y, 120, 168), new Rectangle(240, 0, 80, 112), Color.White * TransitionAlpha);
                spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle((int)position.X + 10, (int)position.Y, 120, 168), new Rectangle(721, 337, 120, 168), Color.White * TransitionAlpha);
                spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle((int)position.X + 150, (int)position.Y, 120, 168), new Rectangle(480, 0, 80, 112), Color.White * TransitionAlpha);
                spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle((int)position.X + 150, (int)position.Y, 120, 168), new Rectangle(721, 337, 120, 168), Color.White * TransitionAlpha);


                #endregion

                // Draw a back prompt
                position.X = (int)((spriteBatch.GraphicsDevice.Viewport.Width) * 0.5f);
                // The prompt line sits 10% of the height plus 50 px above the bottom; at 720 high
                // that is 720 - 72 - 50 = 598.
                positiony = graphics.Viewport.Height - (int)((spriteBatch.GraphicsDevice.Viewport.Height) * 0.1f) - 50;
                int width;
                Vector2 measurestring;

                if (KeyBoardOnly)
                {
                    // Total width is the drawn key cap, a 5 px gap and the word, so starting at
                    // centre minus half of it centres the pair.
                    width = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)ScreenManager.Font.MeasureString("EXIT").X;
                    measurestring = new Vector2(0, 0);
                    measurestring.X = position.X - (width / 2);
                    measurestring.Y = positiony + 10;
                    Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, measurestring, tempalpha);
                    // Advances past the key cap and gap so EXIT starts right after it.
                    measurestring.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");

                    spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(measurestring.X, positiony + 20), Color.Yellow * tempalpha);
                }
                else
                {
                    // The controller prompt sits 30 px lower than the keyboard one.
                    positiony += 30;

                    // Origin (0, 20) is the icon's bottom-left; at scale 2 the 40×40 button spans
                    // centre-20 to centre+20 and ends at positiony+10, just above the EXIT text
                    // drawn at positiony+20.
                    spriteBatch.Draw(ScreenManager.BButtonImage, new Vector2(position.X - 20, positiony + 10), new Rectangle(0, 0, 20, 20), Color.White * tempalpha, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000);
                    spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(position.X - (ScreenManager.Font.MeasureString("EXIT").X / 2), positiony + 20), Color.Yellow * tempalpha);
                }

            spriteBatch.End();

            base.Draw(gameTime);
        }

        /// <summary>
        /// Helper draws text with a soft drop shadow.
        /// </summary>
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            // The black copy offset by one pixel is drawn first, so the coloured text lands on top
            // of it.
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }
    }
}
