/*
 * Shows one player's achievement card album as a MenuScreen. The constructor looks at all four
 * logical gamers' pads once, to pick a keyboard or a gamepad exit prompt, and adds a single entry
 * with no text. While the screen is active, each Update calls GetInput, which moves selectedcard
 * over an 11-column grid of 99 cards, one step per press. Draw reads that player's
 * Global.playerglobals: it counts the found cards, draws the grid, and draws the selected card
 * large with its found state and, for a fighter's card, the levels beaten.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    /// <summary>
    /// The Achievement Card Album of one player: the 99 cards on a grid, the ones the
    /// player found showing their picture, the others face down; the selected card is
    /// shown large with where it was found (single player, co-op or both) and, for a
    /// fighter's card, how many of its levels were beaten. Moving picks a card, back exits.
    /// </summary>
    class CardAlbumScreen : MenuScreen
    {
        /// <summary>
        /// 99 cards in 11 columns fill exactly 9 rows, 0 to 8, so the last row is full.
        /// </summary>
        const int NumberOfCards = 99;
        const int CardColumns = 11;

        /// <summary>
        /// Set only in the constructor, when none of the four pads is connected; Draw then shows an
        /// ESC key prompt instead of the B button.
        /// </summary>
        bool KeyBoardOnly = false;

        PlayerIndex playerindex;
        LogicalGamerIndex logicalgamerindex;

        int selectedcard = 0;

        /// <summary>
        /// These start true, so a direction already held when the screen opens does not move the
        /// selection. A move needs the input released and pressed again, so holding a direction
        /// moves only one card.
        /// </summary>
        bool holdingleft = true, holdingright = true, holdingup = true, holdingdown = true;

        /// <summary>
        /// Constructor: the album of the player on this controller.
        /// </summary>
        public CardAlbumScreen(PlayerIndex playerindex) : base("")
        {
            // Pads are checked once here; a pad connected later does not change the prompt.
            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (gamepadstate1.IsConnected == false && gamepadstate2.IsConnected == false && gamepadstate3.IsConnected == false && gamepadstate4.IsConnected == false) KeyBoardOnly = true;

            this.playerindex = playerindex;
            // The logical index picks the player's globals in Draw, and gives the player number in
            // the title.
            logicalgamerindex = LogicalGamer.GetGamerIndex(playerindex);

            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // The album is drawn by Draw, not by menu entries; this entry has no text.
            MenuEntry albumEntry = new MenuEntry("");
            MenuEntries.Add(albumEntry);

            TitleStartY += 250;
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Input is read only while the screen is active, so a screen on top does not move the
            // selection.
            if (IsActive)
                GetInput();
        }

        /// <summary>
        /// moves the selection over the grid with the stick, the dpad or the move keys
        /// </summary>
        public void GetInput()
        {
            GamePadState gamepadstate = GamePad.GetState(playerindex);
            KeyboardState keyboardstate = Keyboard.GetState();
            // Only logical player one can use the keyboard's move keys.
            bool keyboard = logicalgamerindex == LogicalGamerIndex.One;

            if (gamepadstate.IsButtonDown(Buttons.DPadLeft) || gamepadstate.IsButtonDown(Buttons.LeftThumbstickLeft) || (keyboard && keyboardstate.IsKeyDown(Global.KeyBindings.MoveLeft)))
            {
                // The column is selectedcard % 11, and left stops at column 0: card 22 is row 2,
                // column 0, so left does nothing there.
                if (!holdingleft && selectedcard % CardColumns > 0)
                {
                    selectedcard--;
                    ScreenManager.PlayBlip1();
                }
                holdingleft = true;
            }
            else holdingleft = false;

            if (gamepadstate.IsButtonDown(Buttons.DPadRight) || gamepadstate.IsButtonDown(Buttons.LeftThumbstickRight) || (keyboard && keyboardstate.IsKeyDown(Global.KeyBindings.MoveRight)))
            {
                // Right stops at column 10 and at the last card: card 10 is row 0, column 10, so
                // right does nothing there.
                if (!holdingright && selectedcard % CardColumns < CardColumns - 1 && selectedcard + 1 < NumberOfCards)
                {
                    selectedcard++;
                    ScreenManager.PlayBlip1();
                }
                holdingright = true;
            }
            else holdingright = false;

            if (gamepadstate.IsButtonDown(Buttons.DPadUp) || gamepadstate.IsButtonDown(Buttons.LeftThumbstickUp) || (keyboard && keyboardstate.IsKeyDown(Global.KeyBindings.MoveUp)))
            {
                // Up goes back a whole row; from card 5, 5 - 11 is below zero, so the selection
                // stays.
                if (!holdingup && selectedcard - CardColumns >= 0)
                {
                    selectedcard -= CardColumns;
                    ScreenManager.PlayBlip1();
                }
                holdingup = true;
            }
            else holdingup = false;

            if (gamepadstate.IsButtonDown(Buttons.DPadDown) || gamepadstate.IsButtonDown(Buttons.LeftThumbstickDown) || (keyboard && keyboardstate.IsKeyDown(Global.KeyBindings.MoveDown)))
            {
                // Down goes forward a row only if that card exists: 87 goes to 98, but 88 + 11 =
                // 99 is past the last card, so 88 stays.
                if (!holdingdown && selectedcard + CardColumns < NumberOfCards)
                {
                    selectedcard += CardColumns;
                    ScreenManager.PlayBlip1();
                }
                holdingdown = true;
            }
            else holdingdown = false;
        }

        /// <summary>
        /// the picture of a card on the card sheet: 80x112, nine to a row
        /// </summary>
        static Rectangle CardSource(int card)
        {
            // The sheet has 9 cards per row, not 11 as on screen: card 20 is sheet column 2, row
            // 2, so its source is (160, 224).
            return new Rectangle((card % 9) * 80, (card / 9) * 112, 80, 112);
        }

        /// <summary>
        /// draws a card, face up if found, into the given rectangle, with its frame
        /// </summary>
        void DrawCard(SpriteBatch spriteBatch, int card, Rectangle destination, bool found, float alpha)
        {
            // A found card shows its picture, and an unfound one a dark slate square. The same
            // frame, taken from a 120x168 area of the sheet, is then scaled over either.
            if (found)
                spriteBatch.Draw(Global.ScreenManager.CardSheet, destination, CardSource(card), Color.White * alpha);
            else
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, destination, new Rectangle(1, 1, 1, 1), Color.DarkSlateGray * alpha);

            spriteBatch.Draw(Global.ScreenManager.CardSheet, destination, new Rectangle(721, 337, 120, 168), Color.White * alpha);
        }

        public override void Draw(GameTime gameTime)
        {
            float tempalpha = TransitionAlpha;

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            SpriteFont smallfont = ScreenManager.SmallFont;

            PlayerGlobals playerglobals = Global.playerglobals[(int)logicalgamerindex];

            int viewportwidth = graphics.Viewport.Width;
            int viewportheight = graphics.Viewport.Height;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

            // Cover up whats beneath
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, viewportwidth, viewportheight), new Rectangle(1, 1, 1, 1), Color.Black * tempalpha * 0.85f);

            // 5% margins on the top and left of the viewport.
            int top = (int)(viewportheight * 0.05f);
            int left = (int)(viewportwidth * 0.05f);

            string temp = "ACHIEVEMENT CARD ALBUM - PLAYER " + ((int)logicalgamerindex + 1).ToString();
            spriteBatch.DrawString(font, temp, new Vector2(viewportwidth / 2 - font.MeasureString(temp).X / 2, top), Color.Yellow * tempalpha);

            // the grid of the cards, half size
            int cardstop = top + 50;
            // The found count is rebuilt on every Draw from CardsUnlocked.
            int found = 0;
            for (int card = 0; card < NumberOfCards; card++)
            {
                // Any value above zero counts as found; the values 1, 2 and 3 are told apart
                // below.
                bool cardfound = playerglobals.CardsUnlocked[card] > 0;
                if (cardfound)
                    found++;

                // Cards are drawn at 40x56, half of the sheet's 80x112, and spaced 44x60: card 12
                // (row 1, column 1) goes at left + 44, cardstop + 60.
                Rectangle destination = new Rectangle(left + (card % CardColumns) * 44, cardstop + (card / CardColumns) * 60, 40, 56);

                // The yellow rectangle is 3 pixels larger on each side and drawn before the card,
                // so it shows as a border around it.
                if (card == selectedcard)
                    spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(destination.X - 3, destination.Y - 3, destination.Width + 6, destination.Height + 6), new Rectangle(1, 1, 1, 1), Color.Yellow * tempalpha);

                DrawCard(spriteBatch, card, destination, cardfound, tempalpha);
            }

            // the selected card, large, and what is known of it
            int infoleft = left + CardColumns * 44 + 60;
            // 1 means found in single player, 2 in co-op, 3 in both; 0 means not found.
            int state = playerglobals.CardsUnlocked[selectedcard];
            // The large card is 240x336, three times the sheet's 80x112.
            DrawCard(spriteBatch, selectedcard, new Rectangle(infoleft, cardstop, 240, 336), state > 0, tempalpha);

            Vector2 position = new Vector2(infoleft + 270, cardstop);
            spriteBatch.DrawString(font, "CARD " + (selectedcard + 1).ToString() + " OF " + NumberOfCards.ToString(), position, Color.White * tempalpha);
            position.Y += 40;

            // The found states are tested first; only an unfound card can show ????? when
            // CardsHidden is nonzero, or else NOT FOUND YET.
            if (state == 1)
                temp = "FOUND IN SINGLE PLAYER";
            else if (state == 2)
                temp = "FOUND IN CO-OP";
            else if (state == 3)
                temp = "FOUND IN SINGLE PLAYER AND CO-OP";
            else if (playerglobals.CardsHidden[selectedcard] != 0)
                temp = "?????";
            else
                temp = "NOT FOUND YET";
            spriteBatch.DrawString(smallfont, temp, position, Color.Yellow * tempalpha);
            position.Y += 30;

            // a fighter's card is found by beating levels with him
            int fighter = selectedcard - PlayerGlobals.FighterCards;
            // Fighter cards begin at PlayerGlobals.FighterCards, and their offset indexes
            // ExtraCardCounters. The count shows whether or not the card was found, but not for a
            // hidden card.
            if (fighter >= 0 && fighter < playerglobals.ExtraCardCounters.Length && playerglobals.CardsHidden[selectedcard] == 0)
            {
                // A counter past LevelsForFighterCard is shown as LevelsForFighterCard, so the
                // line never reads more than N OF N.
                int beaten = Math.Min(playerglobals.ExtraCardCounters[fighter], PlayerGlobals.LevelsForFighterCard);
                spriteBatch.DrawString(smallfont, "LEVELS BEATEN WITH THIS FIGHTER: " + beaten.ToString() + " OF " + PlayerGlobals.LevelsForFighterCard.ToString(), position, Color.Yellow * tempalpha);
            }

            // The total sits 20 pixels below the large card, whatever info lines were drawn above
            // it.
            position.Y = cardstop + 336 + 20;
            spriteBatch.DrawString(font, "CARDS FOUND: " + found.ToString() + " OF " + NumberOfCards.ToString(), new Vector2(infoleft, position.Y), Color.White * tempalpha);

            // Draw a back prompt
            float positionx = (int)(viewportwidth * 0.5f);
            // The exit prompt sits 10% of the height plus 50 pixels above the bottom edge.
            float positiony = viewportheight - (int)(viewportheight * 0.1f) - 50;
            int width;
            Vector2 measurestring;

            if (KeyBoardOnly)
            {
                // The width of the ESC key box, a 5 pixel gap and EXIT, used to centre the pair.
                width = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)font.MeasureString("EXIT").X;
                measurestring = new Vector2(positionx - (width / 2), positiony + 10);
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, measurestring, tempalpha);
                measurestring.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");

                spriteBatch.DrawString(font, "EXIT", new Vector2(measurestring.X, positiony + 20), Color.Yellow * tempalpha);
            }
            else
            {
                positiony += 30;

                // The origin (0, 20) with scale 2 puts the 40 pixel tall B image so that it ends
                // at positiony + 10 and rises above that point.
                spriteBatch.Draw(ScreenManager.BButtonImage, new Vector2(positionx - 20, positiony + 10), new Rectangle(0, 0, 20, 20), Color.White * tempalpha, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 0);
                spriteBatch.DrawString(font, "EXIT", new Vector2(positionx - (font.MeasureString("EXIT").X / 2), positiony + 20), Color.Yellow * tempalpha);
            }

            spriteBatch.End();

            // The base draw comes after this batch has ended.
            base.Draw(gameTime);
        }
    }
}
