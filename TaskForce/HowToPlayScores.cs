/*
 * Shows a static help page about level times and total score over the previous screen. The
 * constructor records whether no gamepad is connected and adds one blank menu entry. Draw then
 * lays out, top to bottom, a title spelled from alphabet-sheet glyphs, two groups of centred
 * yellow text, a character picture and an exit prompt whose form depends on that keyboard-only
 * flag. All elements fade together with TransitionAlpha.
 */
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
    class HowToPlayScores : MenuScreen
    {
        public HowToPlayScores(PlayerIndex playerindex)
            : base("")
        {
            GamePadState gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Only when none of the four logical gamer slots has a connected pad does the exit
            // prompt show the keyboard ESC key instead of the B button.
            if(!gamepadstate.IsConnected && !gamepadstate2.IsConnected && !gamepadstate3.IsConnected && !gamepadstate4.IsConnected)
                KeyBoardOnly = true;

            // The one entry has an empty label, so nothing of the menu itself is visible on the
            // page.
            MenuEntry entry_gap1 = new MenuEntry("");
            MenuEntries.Add(entry_gap1);
        }

        bool KeyBoardOnly = false;
        /// <summary>
        /// Draw the score help screen
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Draw(GameTime gameTime)
        {
            float transitionalpha = 1.0f;

            transitionalpha = TransitionAlpha; //Hides the screen when transitioning between menus

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            Matrix screenscale = Matrix.CreateScale(new Vector3(1,1, 0)) * Matrix.CreateTranslation(0.0f, 0.0f, 0.0f);
            // Immediate mode draws each sprite as it is submitted, so the call order below is the
            // stacking order and the backdrop goes first.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, screenscale);

            int xpos = 0;
            float ypos = 0.0f;

            // A white full-screen fill at 85% of the transition alpha washes out whatever screen
            // lies beneath.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * transitionalpha * 0.85f);
            
            
            // The title starts 5% down the screen plus 40 pixels; later sections are placed by
            // adding fixed steps to ypos.
            xpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5f);
            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.05f);
            ypos += 40.0f;
            // Six glyphs, each a 22 by 20 cell drawn at double size, step 44 pixels apart;
            // starting 132 left of centre makes the 264-pixel title centred.
            int extraOffsetX = -132;

            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(xpos + extraOffsetX, (int)ypos, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * transitionalpha);
            extraOffsetX += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(xpos + extraOffsetX, (int)ypos, 44, 40), new Rectangle(44, 0, 22, 20), Color.White * transitionalpha);
            extraOffsetX += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(xpos + extraOffsetX, (int)ypos, 44, 40), new Rectangle(308, 0, 22, 20), Color.White * transitionalpha);
            extraOffsetX += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(xpos + extraOffsetX, (int)ypos, 44, 40), new Rectangle(374, 0, 22, 20), Color.White * transitionalpha);
            extraOffsetX += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(xpos + extraOffsetX, (int)ypos, 44, 40), new Rectangle(88, 0, 22, 20), Color.White * transitionalpha);
            extraOffsetX += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(xpos + extraOffsetX, (int)ypos, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * transitionalpha);

            ypos += 100.0f;

            xpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5f);
            string sample = "Best single player (SP) and multiplayer (MP) times for each level are stored";
            // Each line is centred by subtracting half its measured width from the screen middle,
            // with 35 pixels between lines.
            extraOffsetX = (int)ScreenManager.SmallFont.MeasureString(sample).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, sample, new Vector2(xpos - extraOffsetX, ypos), Color.Yellow * transitionalpha);
            ypos += 35.0f;
            sample = "However, level times are NOT stored in BABY mode (it's just too easy)";
            extraOffsetX = (int)ScreenManager.SmallFont.MeasureString(sample).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, sample, new Vector2(xpos - extraOffsetX, ypos), Color.Yellow * transitionalpha);
            ypos += 35.0f;
            sample = "You can replay levels to improve level times";
            extraOffsetX = (int)ScreenManager.SmallFont.MeasureString(sample).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, sample, new Vector2(xpos - extraOffsetX, ypos), Color.Yellow * transitionalpha);

            // The 20 and 40 pixel steps leave a 60-pixel gap between the two text groups.
            ypos += 20.0f;
            sample = "..........";
            extraOffsetX = (int)ScreenManager.SmallFont.MeasureString(sample).X / 2;
            ypos += 40.0f;

            sample = "A total score is calculated based on Achievement Cards and best level times";
            extraOffsetX = (int)ScreenManager.SmallFont.MeasureString(sample).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, sample, new Vector2(xpos - extraOffsetX, ypos), Color.Yellow * transitionalpha);
            ypos += 35.0f;
            sample = "More points are obtained for beating a level in single player mode";
            extraOffsetX = (int)ScreenManager.SmallFont.MeasureString(sample).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, sample, new Vector2(xpos - extraOffsetX, ypos), Color.Yellow * transitionalpha);
            ypos += 35.0f;
            sample = "Unlock cards, beat new levels, or improve level times to increase total score";
            extraOffsetX = (int)ScreenManager.SmallFont.MeasureString(sample).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, sample, new Vector2(xpos - extraOffsetX, ypos), Color.Yellow * transitionalpha);

            ypos += 20.0f;

            xpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5f);
            // The 40 by 40 source cell is tripled to 120 by 120 and shifted 60 left to sit
            // centred.
            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[2], new Rectangle(xpos -60, (int)ypos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White * transitionalpha);

            xpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5f);
            // The prompt sits 10% of the height plus 50 pixels above the bottom, e.g. 720 - 72 -
            // 50 = 598 on a 720-high viewport.
            ypos = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1f) - 50;
            if (KeyBoardOnly == true)
            {
                // Key image, a 5-pixel gap and the word EXIT are measured together so the whole
                // group is centred; the label is then placed 5 pixels past the key's right edge.
                int totalwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)ScreenManager.Font.MeasureString("EXIT").X;
                Vector2 textposition = new Vector2(0, 0);
                textposition.X = xpos - totalwidth / 2;
                textposition.Y = ypos + 10.0f;

                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, textposition, transitionalpha);
                textposition.X = textposition.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(textposition.X, ypos + 20.0f), Color.Yellow * transitionalpha);
            }
            else
            {
                ypos += 30.0f;
                // With origin (0, 20) and scale 2, the 20-pixel button is drawn 40 wide with its
                // bottom edge at ypos + 10 and centred by the 20-pixel left shift, leaving EXIT
                // centred just below it.
                spriteBatch.Draw(ScreenManager.BButtonImage, new Vector2(xpos - 20, ypos + 10.0f), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0.0f, new Vector2(0.0f, 20.0f), 2.0f, SpriteEffects.None, 2000.0f);
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(xpos - ScreenManager.Font.MeasureString("EXIT").X / 2.0f, ypos + 20.0f), Color.Yellow * transitionalpha);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }

        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            // The black copy offset one pixel down and right is drawn first so the coloured text
            // covers it, leaving a drop shadow.
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }

    }

}
