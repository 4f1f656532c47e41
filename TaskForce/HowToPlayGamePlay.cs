/*
 * Draws a full-screen instructions page over the game: a dimmed backdrop, a title built from
 * sprite-sheet glyphs, a mock-up of the player HUD with labelled parts, a column of centred
 * gameplay tips, and an exit prompt. The constructor reads the four logical gamepads once and
 * records whether none of them is connected. Draw reads that flag to choose between a keyboard ESC
 * prompt and a controller button prompt. Every element's colour is multiplied by the screen's
 * transition alpha, so the whole page fades in and out together. Draw opens and closes its own
 * SpriteBatch before calling the base screen's Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

//screen displays how to play the game
namespace TaskForce
{
    class HowToPlayGamePlay : MenuScreen
    {
        //are there only keyboards?
        private bool KeyBoardOnly = false;

        //constructor
        public HowToPlayGamePlay(PlayerIndex playerindex)
            : base("")
        {
            //init game pads
            GamePadState padstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            // Pads Two to Four are read the same way as pad One. The check runs only here, so
            // connecting a pad after the screen opens does not switch the prompt from keyboard to
            // controller.
            GamePadState padstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState padstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState padstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            //none connect, set to keyboard onlyt mode
            if (padstate1.IsConnected != true && padstate2.IsConnected != true &&
                padstate3.IsConnected != true && padstate4.IsConnected != true)
                KeyBoardOnly = true;

            //back menu entry
            MenuEntry MenuBackEntry = new MenuEntry("");
            // This entry has empty text. Everything the player reads is drawn by Draw, not through
            // menu entries.
            MenuEntries.Add(MenuBackEntry);
        }

        //draw instructions
        public override void Draw(GameTime gameTime)
        {
            float gtransition = 1.0f;
            // gtransition follows TransitionAlpha, the base screen's fade value. The HUD mock-up
            // below uses TransitionAlpha directly, so both names hold the same value for the whole
            // call.
            gtransition = TransitionAlpha;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // Scaling by (1,1,0) and translating by zero leaves x and y unchanged and only
            // flattens z, so all coordinates below are plain viewport pixels.
            var transformation = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // Deferred sorting draws sprites in the order they are called. That is why the dark
            // overlay comes first, and the later layer-depth arguments (0.98, 11, 2000) do not
            // change which sprite ends up on top.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, transformation);

            int textXcentered = 0;
            float textYcentered = 0;

            //dark overlay
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1),
                      Color.White * gtransition * 0.85f);

            textXcentered = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5f);
            // The title row starts 5% down the viewport, plus 40 px added below. On a 720-high
            // viewport that is 36 + 40 = 76.
            textYcentered = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.05f);

            //draw title centered
            textYcentered += 40;

            // Each glyph is a 22x20 sheet cell drawn at double size, 44x40. The row starts three
            // glyph widths (132 px) left of centre. On a 1280-wide viewport the first letter lands
            // at x = 508 and the eighth at 508 + 7*44 = 816.
            int kerning = -132;

            // X //

            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textXcentered + kerning, (int)textYcentered, 44, 40),
                 new Rectangle(132, 0, 22, 20), Color.White * gtransition);

            // Advance by one full drawn glyph width so the letters sit edge to edge.
            kerning += 44;

            // E //

            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textXcentered + kerning, (int)textYcentered, 44, 40),
                 new Rectangle(0, 0, 22, 20), Color.White * gtransition);

            kerning += 44;

            // S //

            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textXcentered + kerning, (int)textYcentered, 44, 40),
                 new Rectangle(264, 0, 22, 20), Color.White * gtransition);

            kerning += 44;

            // C //

            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textXcentered + kerning, (int)textYcentered, 44, 40),
                 new Rectangle(88, 0, 22, 20), Color.White * gtransition);

            kerning += 44;

            // A //

            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textXcentered + kerning, (int)textYcentered, 44, 40),
                 new Rectangle(330, 0, 22, 20), Color.White * gtransition);

            kerning += 44;

            // P //

            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textXcentered + kerning, (int)textYcentered, 44, 40),
                 new Rectangle(242, 0, 22, 20), Color.White * gtransition);

            kerning += 44;

            // E //

            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textXcentered + kerning, (int)textYcentered, 44, 40),
                 new Rectangle(0, 0, 22, 20), Color.White * gtransition);

            kerning += 44;

            // S //

            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textXcentered + kerning, (int)textYcentered, 44, 40),
                 new Rectangle(528, 0, 22, 20), Color.White * gtransition);

            // Leave two 40 px rows below the title before the first line of text.
            textYcentered += 40 * 2;


            //center horizontally
            textXcentered = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5f);

            string textString = "The player HUD displays health, special energy, experience, and other info";
            // kerning is reused here as half the measured string width, so the text starts that
            // far left of centre. A 600 px wide string on a 1280 viewport starts at x = 340. Every
            // centred line below repeats this pattern.
            kerning = (int)ScreenManager.SmallFont.MeasureString(textString).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered - kerning, textYcentered), Color.Yellow * gtransition);

            // textYcentered now marks the HUD row and does not change until the tips. The labels
            // and pointer lines further down are offset from this same value, so moving it shifts
            // the whole mock-up together.
            textYcentered += 40;


            //hud example
            Vector2 playherhudpanelpos = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.35f), textYcentered);

            //head
            spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, playherhudpanelpos, new Rectangle(0, 0, 16, 16), Color.White * TransitionAlpha, 0, new Vector2(0, 0),
                            4, SpriteEffects.None, 0.980f);
            // The head icon is a 16x16 cell scaled by 4 to 64 px, so moving 70 px right leaves a 6
            // px gap before the panel.
            playherhudpanelpos += new Vector2(70, 0);

            //main panel
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle((int)playherhudpanelpos.X, (int)playherhudpanelpos.Y, 106, 44),
                                  new Rectangle(710 + 2, 960 + 2, 106, 44), Color.White * TransitionAlpha);

            // The bars are placed from a copy of the panel's top-left corner, so the panel
            // position stays unchanged for the rage letters and combo text below.
            Vector2 stuffpos = playherhudpanelpos;
            stuffpos += new Vector2(3, 3);

            //health
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle((int)stuffpos.X, (int)stuffpos.Y, 100, 10),
                     new Rectangle(416, 884, 1, 10), Color.White * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 0.980f);

            // Each bar stretches a source strip 1 pixel wide and 10 high across its drawn width.
            // The special bar sits 14 px below the health bar inside the panel.
            stuffpos = playherhudpanelpos;
            stuffpos += new Vector2(3, 17);
            //special
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle((int)stuffpos.X, (int)stuffpos.Y, 100, 10),
                            new Rectangle(428, 884, 1, 10), Color.White * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 0.980f);

            // The experience bar starts 37 px in and is drawn 50 px long, half the width of the
            // two 100 px bars above it.
            stuffpos = playherhudpanelpos;
            stuffpos += new Vector2(37, 31);
            //experience
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle((int)stuffpos.X, (int)stuffpos.Y, 50, 10),
                            new Rectangle(404, 884, 1, 10), Color.White * TransitionAlpha, 0, new Vector2(0, 0), SpriteEffects.None, 0.980f);

            //rage letters
            Color lettercolor = Color.White;
            // The letters row starts 50 px below the panel's top, just under its 44 px height.
            Vector2 letterpos = playherhudpanelpos + new Vector2(0, 50);
            // Each letter is an 8x8 cell scaled by 3 to 24 px. The four cells lie 8 px apart on
            // the sheet.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, letterpos,
                                new Rectangle(3, 1223, 8, 8), lettercolor * TransitionAlpha, 0, new Vector2(0, 0), 3, SpriteEffects.None, 11);
            // Advance 24 px, the scaled letter width, so the four letters touch.
            letterpos.X += 24;
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, letterpos,
                                new Rectangle(11, 1223, 8, 8), lettercolor * TransitionAlpha, 0, new Vector2(0, 0), 3, SpriteEffects.None, 11);
            letterpos.X += 24;
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, letterpos,
                                new Rectangle(19, 1223, 8, 8), lettercolor * TransitionAlpha, 0, new Vector2(0, 0), 3, SpriteEffects.None, 11);
            letterpos.X += 24;
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, letterpos,
                                new Rectangle(27, 1223, 8, 8), lettercolor * TransitionAlpha, 0, new Vector2(0, 0), 3, SpriteEffects.None, 11);

            //hit combo
            Vector2 combopos = new Vector2(playherhudpanelpos.X - 20, letterpos.Y + 25);
            // 12 is a fixed sample count for the illustration, appended to the COMBOx prefix.
            spriteBatch.DrawString(ScreenManager.SmallFont, string.Concat("COMBOx", 12), combopos, Color.Yellow * gtransition);

            //hud labels
            textString = "Health";
            // The labels sit in one column 75 px right of centre. They step down 20 px each,
            // starting 5 px above the HUD row.
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered + 75, textYcentered - 5), Color.Yellow * gtransition);
            textString = "Special Energy";
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered + 75, textYcentered + 15), Color.Yellow * gtransition);
            textString = "Experience to Next Level";
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered + 75, textYcentered + 35), Color.Yellow * gtransition);
            textString = "Current Rage Letters";
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered + 75, textYcentered + 55), Color.Yellow * gtransition);
            textString = "Current Hit Combo";
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered + 75, textYcentered + 75), Color.Yellow * gtransition);

            //label pointer lines
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(textXcentered - 10, (int)(textYcentered + 3), 75, 3),
                new Rectangle(1, 0, 1, 1), Color.Lime * gtransition);
            // Each pointer line, including the one drawn just above, is 3 px thick. It runs from
            // 10 px left of centre for 75 px and ends 10 px before the label column. Their
            // vertical offsets (3, 19, 37, 60, 80) are set one by one rather than following the
            // labels' 20 px step.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(textXcentered - 10, (int)(textYcentered + 19), 75, 3),
                new Rectangle(1, 0, 1, 1), Color.Lime * gtransition);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(textXcentered - 10, (int)(textYcentered + 37), 75, 3),
                new Rectangle(1, 0, 1, 1), Color.Lime * gtransition);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(textXcentered - 10, (int)(textYcentered + 60), 75, 3),
                new Rectangle(1, 0, 1, 1), Color.Lime * gtransition);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(textXcentered - 10, (int)(textYcentered + 80), 75, 3),
                new Rectangle(1, 0, 1, 1), Color.Lime * gtransition);

            //instructions
            textXcentered = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5f);
            // The tips start 120 px below the HUD row, leaving room for the rage letters and the
            // combo text drawn under the panel.
            textYcentered += 120;

            textString = "Special attacks do the most damage, but drain special energy";
            kerning = (int)ScreenManager.SmallFont.MeasureString(textString).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered - kerning, textYcentered), Color.Yellow * gtransition);

            // Plain tip lines are spaced 30 px apart. A line with an image beside it is followed
            // by a 60 px step instead.
            textYcentered += 30;

            textString = "Special energy slowly restores over time";
            kerning = (int)ScreenManager.SmallFont.MeasureString(textString).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered - kerning, textYcentered), Color.Yellow * gtransition);

            textYcentered += 30;

            textString = "Some items (like healthy food) restore special energy";
            kerning = (int)ScreenManager.SmallFont.MeasureString(textString).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered - kerning, textYcentered), Color.Yellow * gtransition);

            //food items
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle(textXcentered + kerning + 20, (int)textYcentered - 24, 48, 48),
                new Rectangle(28, 0, 14, 14), Color.White * gtransition);
            // kerning still holds half of this line's width, so centre plus kerning is the text's
            // right edge. The two 48x48 icons start 20 and 80 px beyond that edge and span 24 px
            // above and below the text's top.
            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle(textXcentered + kerning + 80, (int)textYcentered - 24, 48, 48),
                new Rectangle(0, 0, 14, 14), Color.White * gtransition);

            // This uses 60 px rather than 30 because of the icons beside the line above.
            textYcentered += 60;

            textString = "Some moves are performed by pressing buttons in sequence";
            kerning = (int)ScreenManager.SmallFont.MeasureString(textString).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered - kerning, textYcentered), Color.Yellow * gtransition);

            //jump kick example
            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[1], new Rectangle(textXcentered + kerning + 10, (int)textYcentered - 10, 120, 120),
                new Rectangle(280, 120, 40, 40), Color.White * gtransition);

            // The character frame just above is a 40x40 cell drawn at triple size, 120x120. It
            // sits 10 px right of the line's right edge and 10 px above its top.
            textYcentered += 30;

            textString = "For example, press JUMP twice to perform a jump kick";
            kerning = (int)ScreenManager.SmallFont.MeasureString(textString).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered - kerning, textYcentered), Color.Yellow * gtransition);

            textYcentered += 60;

            textString = "Use GRAB to pick up weapons and objects and to grab enemies";
            kerning = (int)ScreenManager.SmallFont.MeasureString(textString).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered - kerning, textYcentered), Color.Yellow * gtransition);

            textYcentered += 30;

            textString = "After grabbing an enemy, you can perform additional attacks";
            kerning = (int)ScreenManager.SmallFont.MeasureString(textString).X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont, textString,
                new Vector2(textXcentered - kerning, textYcentered), Color.Yellow * gtransition);

            //exit prompt
            textXcentered = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5f);
            // The exit prompt is anchored from the bottom: viewport height minus 10% minus 50 px.
            // On a 720-high viewport it starts at y = 598, however far the tips above reach.
            textYcentered = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1f) - 50;

            int exitwidth;
            Vector2 exitpos;
            // The flag comes from the constructor's single gamepad check.
            if (KeyBoardOnly == true)
            {
                //keyboard key
                exitwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)ScreenManager.Font.MeasureString("EXIT").X;
                // exitwidth adds the drawn ESC key width, a 5 px gap and the width of EXIT.
                // Starting half of that left of centre centres the key and the word as one group.
                exitpos = new Vector2(0, 0);
                exitpos.X = textXcentered - exitwidth / 2;
                exitpos.Y = textYcentered + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, exitpos, gtransition);
                // Step past the key and the same 5 px gap used in exitwidth, so EXIT lands where
                // the width calculation assumed.
                exitpos.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spriteBatch.DrawString(ScreenManager.Font, "EXIT",
                    new Vector2(exitpos.X, textYcentered + 20), Color.Yellow * gtransition);
            }
            else
            {
                //controller button
                textYcentered += 30;
                // textYcentered was moved 30 px lower for the controller layout. The 20x20 button
                // image is scaled by 2 with origin (0, 20), its bottom-left corner. It therefore
                // covers 40x40 from centre-20 to centre+20 and ends at textYcentered + 10, just
                // above the centred EXIT text at + 20.
                spriteBatch.Draw(ScreenManager.BButtonImage, new Vector2(textXcentered - 20, textYcentered + 10), new Rectangle(0, 0, 20, 20),
                    Color.White * gtransition, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000);
                spriteBatch.DrawString(ScreenManager.Font, "EXIT",
                    new Vector2(textXcentered - ScreenManager.Font.MeasureString("EXIT").X / 2, textYcentered + 20), Color.Yellow * gtransition);
            }

            // The batch is ended before base.Draw, so anything the base screen draws is not part
            // of this batch.
            spriteBatch.End();
            base.Draw(gameTime);
        }

        /// <summary>
        /// Draws a black copy one pixel right and down, then the coloured text over it. The order
        /// matters because the later call is drawn on top.
        /// </summary>
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }
    }
}
