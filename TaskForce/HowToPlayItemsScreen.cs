/*
 * Shows a help page about items as a darkened overlay with a large title, centred yellow lines of
 * text, loot icons beside them, and an exit prompt. The constructor polls the four logical gamers'
 * pads once and stores whether the player is keyboard-only. Draw reads that flag to choose between
 * an ESC key prompt and a B button prompt. Draw runs one SpriteBatch pass for the overlay, title,
 * text, icons and prompt, ends it, and then runs the MenuScreen base draw. Every colour is
 * multiplied by TransitionAlpha, so the whole page fades with the screen transition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;


namespace TaskForce
{
    class HowToPlayItemsScreen : MenuScreen
    {
        /// <summary>
        /// Set only in the constructor, to true when none of the four logical gamers' pads is
        /// connected. Draw never re-checks it, so connecting a pad while the page is open leaves
        /// the keyboard prompt on screen.
        /// </summary>
        bool KeyBoardOnly = false;

        public HowToPlayItemsScreen(PlayerIndex playerindex)
            : base("")
        {
            // Each logical gamer is mapped to its physical PlayerIndex before the pad is polled,
            // so the check follows logical gamer order rather than physical pad slots.
            GamePadState state1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState state4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // One connected pad among the four is enough to keep the gamepad prompt.
            if (state1.IsConnected == false && state2.IsConnected == false && state3.IsConnected == false && state4.IsConnected == false)
                KeyBoardOnly = true;

            // The screen holds exactly one menu entry, and its text is empty; everything visible
            // on the page comes from Draw.
            MenuEntry back = new MenuEntry(""); ;
            MenuEntries.Add(back);
        }

        public override void Draw(GameTime gameTime)
        {
            // The initial 1 is replaced at once by TransitionAlpha. That value scales every colour
            // below, so all elements fade in and out together.
            float transitionAlpha = 1;     // time alpha for the menu
            transitionAlpha = TransitionAlpha; // get the transition alpha

            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;   // pointer for the spritebatch

            // Identity in X and Y (scale 1, zero translation); only Z is flattened, so 2D
            // positions pass through unchanged.
            Matrix scale = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) *
                                                   Matrix.CreateTranslation(0f, 0f, 0f);

            // FrontToBack orders sprites by layer depth. PointClamp keeps the small sheet cells
            // sharp when they are drawn at two or more times their size.
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, scale);

            int centerX = 0;
            float TextY = 0;

            // draw a blackscreen over everything
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                new Rectangle(1, 1, 1, 1), Color.White * transitionAlpha * .85f);

            // draw the title label
            centerX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5f);
            // The title's top edge is 5% of the viewport height, truncated to int, plus 40 px. On
            // a 720 px viewport that is 36 + 40 = 76.
            TextY = (int)(spriteBatch.GraphicsDevice.Viewport.Height * .05f);

            TextY += 40;
            // The title is five glyphs of 44 px each, 220 px in all, so starting at -110 from
            // centre centres the word horizontally.
            int TextX = -110;

            // i
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle((centerX + TextX), (int)TextY, 44, 40), new Rectangle(176, 0, 22, 20), Color.White * transitionAlpha);
            // Each glyph copies a 22x20 cell from the alphabet sheet at double size (44x40). The
            // cursor then advances by the drawn width, so glyphs sit edge to edge with no gap.
            TextX += 44;

            // t
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle((centerX + TextX), (int)TextY, 44, 40), new Rectangle(418, 0, 22, 20), Color.White * transitionAlpha);
            TextX += 44;

            // e
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle((centerX + TextX), (int)TextY, 44, 40), new Rectangle(88, 0, 22, 20), Color.White * transitionAlpha);
            TextX += 44;

            // m
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle((centerX + TextX), (int)TextY, 44, 40), new Rectangle(264, 0, 22, 20), Color.White * transitionAlpha);
            TextX += 44;

            // s
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle((centerX + TextX), (int)TextY, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * transitionAlpha);
            TextX += 44;

           // Body text starts 100 px below the title's top edge, for example at 176 on a 720 px
           // viewport.
           TextY += 100;
            centerX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5f);

            // draw the text
            string text = "Fist Puncher contains over 100 unique items";
            // Half the measured width, truncated to int. Subtracting it from centerX centres the
            // line. The same value is reused after a line to place its icons just past the line's
            // right end.
            int size = (int)ScreenManager.SmallFont.MeasureString(text).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(centerX - size, TextY), Color.Yellow * transitionAlpha);

            TextY += 35;

            // draw the text
            text = "Items are dropped by enemies or found hidden on levels";
            size = (int)ScreenManager.SmallFont.MeasureString(text).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(centerX - size, TextY), Color.Yellow * transitionAlpha);

            TextY += 40f;

            text = "..........";
            size = (int)ScreenManager.SmallFont.MeasureString(text).X / 2;

            TextY += 40f;
            // draw some text
            text = "Some items restore health or special energy";
            size = (int)ScreenManager.SmallFont.MeasureString(text).X / 2;
            // The icons after this line are 14x14 loot cells enlarged to 48x48. They are drawn at
            // TextY - 24, so they are centred vertically on the line's top edge, and the first
            // starts 20 px right of the text's end.
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(centerX - size, TextY), Color.Yellow * transitionAlpha);

            // health
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((centerX + size + 20), (int)TextY - 24, 48, 48), new Rectangle(28, 0, 14, 14), Color.White * transitionAlpha);           

            // energy
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((centerX + size + 80), (int)TextY - 24, 48, 48), new Rectangle(0, 14, 14, 14), Color.White * transitionAlpha);

            // Two 40 px steps put 80 px between consecutive sections, compared with 35 px between
            // the two opening lines.
            TextY += 40f;

            text = "..........";
            size = (int)ScreenManager.SmallFont.MeasureString(text).X / 2;

            TextY += 40f;
            // draw some text
            text = "Spell RAGE to enter a powerful attack mode";
            size = (int)ScreenManager.SmallFont.MeasureString(text).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(centerX - size, TextY), Color.Yellow * transitionAlpha);

            // rage
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((centerX + size + 20), (int)TextY - 24, 48, 48), new Rectangle(0, 42, 14, 14), Color.White * transitionAlpha);
            // The rage icons step 40 px while each is 48 px wide, so neighbours overlap by 8 px.
            // The health/energy, key/ticket and card pairs step 60 px and leave a 12 px gap.
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((centerX + size + 60), (int)TextY - 24, 48, 48), new Rectangle(14, 42, 14, 14), Color.White * transitionAlpha);

            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((centerX + size + 100), (int)TextY - 24, 48, 48), new Rectangle(98, 28, 14, 14), Color.White * transitionAlpha);
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((centerX + size + 140), (int)TextY - 24, 48, 48), new Rectangle(112, 112, 14, 14), Color.White * transitionAlpha);

            TextY += 40f;

            text = "..........";
            size = (int)ScreenManager.SmallFont.MeasureString(text).X / 2;
            
            TextY += 40f;
            // draw some text
            text = "Keys and tickets open locked doors";
            size = (int)ScreenManager.SmallFont.MeasureString(text).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(centerX - size, TextY), Color.Yellow * transitionAlpha);

            // key
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((centerX + size + 20), (int)TextY - 24, 48, 48), new Rectangle(70, 42, 14, 14), Color.White * transitionAlpha);

            // ticket
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((centerX + size + 80), (int)TextY - 24, 48, 48), new Rectangle(126, 140, 14, 14), Color.White * transitionAlpha);

            TextY += 40f;

            text = "..........";
            size = (int)ScreenManager.SmallFont.MeasureString(text).X / 2;
            TextY += 40f;

            // draw some text
            text = "Items may unlock Achievement Cards";
            size = (int)ScreenManager.SmallFont.MeasureString(text).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(centerX - size, TextY), Color.Yellow * transitionAlpha);

            // first achievement
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((centerX + size + 20), (int)TextY - 24, 48, 48), new Rectangle(0, 84, 14, 14), Color.White * transitionAlpha);

            // second achievement
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((centerX + size + 80), (int)TextY - 24, 48, 48), new Rectangle(112, 98, 14, 14), Color.White * transitionAlpha);
                        
            // now draw the buttons
            centerX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5f);
            // The prompt row is placed from the bottom edge rather than after the body text: 10%
            // of the height plus 50 px up. On 720 px that is 720 - 72 - 50 = 598.
            TextY = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * .10f) - 50;

            // Chooses the prompt style from the flag set at construction.
            if (KeyBoardOnly)
            {
                // back button
                int size2 = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)this.ScreenManager.Font.MeasureString("EXIT").X;
                // size2 is the ESC key graphic's width plus a 5 px gap plus the width of EXIT.
                // Starting at centerX - size2 / 2 (integer division) centres the key and word as
                // one unit.
                Vector2 tmp = new Vector2(0, 0);
                tmp.X = centerX - size2 / 2;
                tmp.Y = TextY + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, tmp, transitionAlpha);
                // EXIT starts 5 px past the key's displayed width, matching the gap counted in
                // size2. Its top is 10 px below the key's top.
                tmp.X = tmp.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(tmp.X, TextY + 20), Color.Yellow * transitionAlpha);
            }
            else
            {
                // The gamepad prompt sits 30 px lower than the keyboard one. The button is a 20x20
                // cell scaled 2x with its origin at the cell's bottom-left. It therefore spans
                // centerX - 20 to centerX + 20 and ends at TextY + 10, and EXIT is centred 10 px
                // beneath it.
                TextY += 30;
                // back button
                spriteBatch.Draw(ScreenManager.BButtonImage, new Vector2(centerX - 20, TextY + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionAlpha, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000);

                //  back string
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2((centerX - this.ScreenManager.Font.MeasureString("EXIT").X / 2), TextY + 20), Color.Yellow * transitionAlpha);
            } 

            // The batch is ended before the MenuScreen base draw runs, so the base draw happens
            // after everything drawn here.
            spriteBatch.End();

            // draw the sub stuff
            base.Draw(gameTime);
        }

        /// <summary>
        /// Draws a black copy of the string one pixel down and right, then the string in the given
        /// colour at the given position, which gives a drop shadow.
        /// </summary>
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }


    }
}
