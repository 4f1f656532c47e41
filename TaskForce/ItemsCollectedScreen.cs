/*
 * Shows one player's collected loot as a five-row scrolling list with a description panel for the
 * highlighted item, and acts as one tab in a ring of screens reached with the triggers or
 * Back/Tab. The constructor counts the owned items once. Update runs GetInput, which keeps press
 * flags and calls scrollDown/scrollUp to move three shared indices, and then advances a blink
 * timer. Draw walks the same item table again and uses those indices to choose which five items to
 * show and which one to describe. The counting filter in the constructor and the one in Draw must
 * stay identical, or the scroll limits will not match the list that is drawn.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
#endregion

namespace TaskForce
{
    /// <summary>
    /// Shows the loot the player has collected, with a scrollable list of
    /// items and a description of the highlighted one.
    /// </summary>
    class ItemsCollectedScreen : MenuScreen
    {
        #region Fields
        /// <summary>
        /// Scales the left thumbstick. Y uses a negative factor, so pushing the stick down gives a
        /// positive movement.Y, the same value DPadDown or the Down arrow sets.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;
        /// <summary>
        /// Created lazily in LoadContent and kept for later calls.
        /// </summary>
        ContentManager content;
        PlayerIndex playerIndex;
        LogicalGamerIndex logicalGamerIndex;
        /// <summary>
        /// Set once in the constructor when none of the four logical gamers has a connected pad.
        /// Draw then shows keyboard key prompts instead of button icons.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Milliseconds left in the current blink phase. Labels are shown for 1000 ms and hidden
        /// for 500 ms while flashingshow toggles.
        /// </summary>
        float flashingtimer = 1000;
        bool flashingshow = true;

        /// <summary>
        /// Write-only setters for the press flags. Setting HoldingB to true before a frame where B
        /// is still down keeps that frame from turning ShowTransition on, because only a not-held
        /// to held change sets it.
        /// </summary>
        public bool HoldingA { set { holdinga = value; } }
        public bool HoldingB { set { holdingb = value; } }
        public bool HoldingX { set { holdingx = value; } }
        public bool HoldingY { set { holdingy = value; } }

        /// <summary>
        /// Header tab labels. The leading space is part of each label and of the width measured to
        /// center it.
        /// </summary>
        string mainText1 = " LEVELUP";
        string mainText2 = " PERKS";
        string mainText3 = " LOOT";
        string mainText4 = " STATS";
        string mainText5 = " SCORES";


        /// <summary>
        /// Scroll state. The slot is the highlighted row of the visible window (0 to 4), the item
        /// is its index among the counted items (0 to totalItems - 1), and the first value is how
        /// many counted items sit above the window. scrollDown and scrollUp keep item = first +
        /// slot.
        /// </summary>
        int currHighlightedSlotNum = 0;
        int currHighlightedItemNum = 0;
        int currFirstDisplayedItemNum = 0;

        /// <summary>
        /// Number of owned items, leaving out the four Rage entries. It is fixed for the life of
        /// the screen and bounds scrolling and the down arrow.
        /// </summary>
        int totalItems = 0;

        /// <summary>
        /// Milliseconds until the next auto-repeat scroll: 500 after the first step, then 100
        /// between repeats.
        /// </summary>
        int scrollTimer = 1000;

        int ydrawoffsetforPC = 0;

        /// <summary>
        /// False until B goes from not held to held. After that, Draw fades everything with
        /// TransitionAlpha. Nothing in this class sets it back to false.
        /// </summary>
        bool ShowTransition;


        /// <summary>
        /// Each flag records whether its input was down on the previous frame, so edge-triggered
        /// actions run once per press rather than every frame.
        /// </summary>
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;

        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;

        /// <summary>
        /// Direction built fresh in each GetInput from the stick, then overridden by the d-pad or
        /// arrow keys.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);

        #endregion

        #region Initialization


        /// <summary>
        /// Constructor.
        /// </summary>
        public ItemsCollectedScreen(PlayerIndex playerindex) : base("")
        {
            #region test for keyboard only
            // Polls the pads mapped to all four logical gamers. Keyboard mode is chosen only at
            // construction, so a pad connected later does not change the prompts.
            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (gamepadstate1.IsConnected == false && gamepadstate2.IsConnected == false && gamepadstate3.IsConnected == false && gamepadstate4.IsConnected == false) KeyBoardOnly = true;
            #endregion

            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // The base menu gets one blank entry. The item list on this screen is drawn by Draw,
            // not as menu entries.
            MenuEntry emptyEntry = new MenuEntry("");
            MenuEntries.Add(emptyEntry);

            TitleStartY += 250;

            playerIndex = playerindex;
            // Per-player globals are indexed by logical gamer index, so the PlayerIndex is
            // converted once here.
            logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);


            // Items is read as 12 rows of 10, flat index k*10 + i from 0 to 119. Only entries with
            // a count above zero that are not RageR, RageA, RageG or RageE are counted. This must
            // match the filter in Draw.
            int j = 0;
            for (int k = 0; k < 12; k++)
            {
                for (int i = 0; i < 10; i++)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].Items[i + (k * 10)] > 0)
                    {
                        j = i + (k * 10);
                        if (j == (int)LootNames.RageR) continue;
                        if (j == (int)LootNames.RageA) continue;
                        if (j == (int)LootNames.RageG) continue;
                        if (j == (int)LootNames.RageE) continue;

                        totalItems++;
                    }
                }
            }


            ydrawoffsetforPC = 50;
        }


        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public override void LoadContent()
        {
            // Made only on the first LoadContent, so a reload keeps the existing manager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }
        #endregion

        #region Handle Input


        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // The base update runs first so ScreenState is current before GetInput checks for
            // Active.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            GetInput(gameTime);


            #region update flashing state
            // Example: the timer starts at 1000, so after 1000 ms the labels hide for 500 ms, then
            // show again for 1000 ms. The timer is reset rather than topped up, so any overshoot
            // in a frame is dropped.
            flashingtimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (flashingtimer <= 0)
            {
                if (flashingshow)
                {
                    flashingshow = false;
                    flashingtimer = 500;
                }
                else
                {
                    flashingshow = true;
                    flashingtimer = 1000;
                }
            }

            #endregion


        }

        /// <summary>
        /// Reads this player's pad and the keyboard once per frame. Each action is driven by a hold
        /// flag that is set while the input is down and cleared when it is released.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {

            GamePadState gamepadstate = GamePad.GetState(playerIndex);
            KeyboardState keyboardstate = Keyboard.GetState();

            #region trackers
            //cycle back
            if (gamepadstate.IsButtonDown(Buttons.LeftTrigger) || keyboardstate.IsKeyDown(Keys.Back))

            {
                // Switches only on the first frame of the press and only while the screen is
                // Active, so a held trigger or a screen still in transition cannot switch again.
                // This screen is removed and PerksScreen is added for the same player.
                if (holdinglefttrigger == false && ScreenState == ScreenState.Active)
                {
                    TransitionOffTime = TimeSpan.FromSeconds(0.25);

                    ScreenManager.PlayBlip1();
                    this.ScreenManager.RemoveScreen(this);
                    this.ScreenManager.AddScreen(new PerksScreen(playerIndex), playerIndex);
                }
                holdinglefttrigger = true;
            }

            else
                holdinglefttrigger = false;

            //Cycle forward
            if (gamepadstate.IsButtonDown(Buttons.RightTrigger) || keyboardstate.IsKeyDown(Keys.Tab))
            {
                // Forward counterpart of the left trigger. It replaces this screen with
                // StatsScreen under the same first-press and Active checks.
                if (holdingrighttrigger == false && ScreenState == ScreenState.Active)
                {
                    TransitionOffTime = TimeSpan.FromSeconds(0.25);

                    ScreenManager.PlayBlip1();
                    this.ScreenManager.RemoveScreen(this);
                    this.ScreenManager.AddScreen(new StatsScreen(playerIndex), playerIndex);

                }
                holdingrighttrigger = true;
            }
            else
                holdingrighttrigger = false;


            // The bumper, X, Y and A flags simply mirror the current button state each frame.
            if (gamepadstate.IsButtonDown(Buttons.LeftShoulder) || keyboardstate.IsKeyDown(Global.KeyBindings.LB))

            {
                holdingleftbumper = true;
            }

            else
                holdingleftbumper = false;

            if (gamepadstate.IsButtonDown(Buttons.RightShoulder) || keyboardstate.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else
                holdingrightbumper = false;

            if (gamepadstate.IsButtonDown(Buttons.X) || keyboardstate.IsKeyDown(Global.KeyBindings.X))
            {
                holdingx = true;
            }

            else
                holdingx = false;

            if (gamepadstate.IsButtonDown(Buttons.Y) || keyboardstate.IsKeyDown(Global.KeyBindings.Y))
            {
                holdingy = true;
            }
            else
                holdingy = false;

            // Only a new press sets ShowTransition. While B stays held, holdingb is already true,
            // so this does nothing more.
            if (gamepadstate.IsButtonDown(Buttons.B) || keyboardstate.IsKeyDown(Global.KeyBindings.B))
            {
                if (holdingb == false)
                    ShowTransition = true;

                holdingb = true;
            }

            else
                holdingb = false;

            if (gamepadstate.IsButtonDown(Buttons.A) || keyboardstate.IsKeyDown(Global.KeyBindings.A))
            {
                holdinga = true;
            }
            else
                holdinga = false;
            #endregion


            // The analog value is used unless a d-pad direction or arrow key is down, which forces
            // ±1. Left beats Right and Up beats Down when both are held.
            movement.X = gamepadstate.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = gamepadstate.ThumbSticks.Left.Y * MoveStickScaleY;

            if (gamepadstate.IsButtonDown(Buttons.DPadLeft) || keyboardstate.IsKeyDown(Keys.Left))
            {
                movement.X = -1;
            }
            else if (gamepadstate.IsButtonDown(Buttons.DPadRight) || keyboardstate.IsKeyDown(Keys.Right))
            {
                movement.X = 1;
            }

            if (gamepadstate.IsButtonDown(Buttons.DPadUp) || keyboardstate.IsKeyDown(Keys.Up))
            {
                movement.Y = -1;
            }
            else if (gamepadstate.IsButtonDown(Buttons.DPadDown) || keyboardstate.IsKeyDown(Keys.Down))
            {
                movement.Y = 1;
            }

            // Any nonzero horizontal deflection counts as held, however small.
            if (movement.X > 0)
            {
                holdingright = true;
            }
            else
                holdingright = false;

            if (movement.X < 0)
            {
                holdingleft = true;
            }
            else
                holdingleft = false;

            // Positive Y means downward, tracked by holdingup. The first frame scrolls at once and
            // arms a 500 ms delay, then the list repeats every 100 ms. Example: holding for about
            // 800 ms steps at 0 ms and roughly at 500, 600, 700 and 800 ms.
            if (movement.Y > 0)
            {
                if (holdingup == false)
                {
                    scrollDown();
                    holdingup = true;
                    scrollTimer = 500;
                }
                else
                {


                    // Counts down only on frames after the first, because the branch above already
                    // scrolled and reset the timer.
                    scrollTimer -= gameTime.ElapsedGameTime.Milliseconds;
                    if (scrollTimer <= 0)
                    {
                        scrollDown();
                        scrollTimer = 100;
                    }

                }
            }
            else
                holdingup = false;

            // Upward counterpart, tracked by holdingdown and sharing scrollTimer with the downward
            // path. Here the decrement also runs on the first frame, so the first repeat comes 500
            // ms minus that frame's time after the press.
            if (movement.Y < 0)
            {
                if (holdingdown == false)
                {
                    scrollUp();
                    holdingdown = true;
                    scrollTimer = 500;
                }

                scrollTimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (scrollTimer <= 0)
                {
                    scrollUp();
                    scrollTimer = 100;
                }
            }
            else
                holdingdown = false;

        }

        /// <summary>
        /// Does nothing on the last item, and also when totalItems is 0, since 0 &lt; -1 is false.
        /// The highlight moves down until slot 4, after which the window shifts instead. Example:
        /// slot 4, item 4, first 0 becomes first 1, item 5, and the slot is clamped back to 4.
        /// </summary>
        void scrollDown()
        {
            if (currHighlightedItemNum < totalItems - 1)
            {
                ScreenManager.PlayBlip1();
                if (currHighlightedSlotNum == 4)
                    currFirstDisplayedItemNum++;

                currHighlightedItemNum++;
                currHighlightedSlotNum++;

                if (currHighlightedSlotNum > 4)
                    currHighlightedSlotNum = 4;
            }
        }

        /// <summary>
        /// Mirror of scrollDown. Does nothing at item 0. At slot 0 the window shifts back one and
        /// the slot is clamped to 0.
        /// </summary>
        void scrollUp()
        {
            if (currHighlightedItemNum > 0)
            {
                ScreenManager.PlayBlip1();
                if (currHighlightedSlotNum == 0)
                    currFirstDisplayedItemNum--;

                currHighlightedItemNum--;
                currHighlightedSlotNum--;

                if (currHighlightedSlotNum < 0)
                    currHighlightedSlotNum = 0;
            }
        }

        /// <summary>
        /// Greedy word wrap. Each word is tried on the current line, and if line plus word, times
        /// scale, is wider than textBox.Width, the current line is ended with a newline first. Only
        /// the box width is read. Every word keeps a trailing space. A word wider than the box
        /// still gets its own line, and when the first word is too wide the result starts with a
        /// newline.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                if ((font.MeasureString(line + word).Length() * scale) > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = string.Empty;
                }

                line = line + word + ' ';
            }

            return (returnString + line);
        }
        #endregion

        #region Draw


        /// <summary>
        /// Draws the collected items screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Full opacity until B has been pressed, then everything follows the screen's
            // TransitionAlpha.
            float draw_alpha_multiplier = 1.0f;
            if (ShowTransition)
                draw_alpha_multiplier = TransitionAlpha;

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Immediate mode with point sampling. A scale of (1,1,0) and a zero translation leave
            // X and Y unchanged.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0));
              int screenedgecushion = Global.ForcedTitleSafeAreaY*2;
            if (screenedgecushion == 0)
                screenedgecushion = 144;


            int rectX = 0;
                int rectY = 0;
            int rectWidth = 0;
            int rectHeight = 0;

            int innerrectWidth = 0;
            int innerrectHeight = 0;
            int titlerectLRborder = 4;


            #region overall darken
            // Covers the whole viewport with pixel (1,1) of PixelSheet, stretched.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * 1.0f * draw_alpha_multiplier);
            #endregion

            #region Host Box - Game Type Title

            // Header bar at 10% from the left and top, 80% of the viewport wide and 60 px tall.
            rectX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
          rectY = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);

            rectWidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
             rectHeight = 60;

            spriteBatch.Draw(ScreenManager.titleFrameTexture, new Rectangle(rectX, rectY, rectWidth, rectHeight), Color.White * (0.7f * draw_alpha_multiplier));

            TaskForceMember taskforcemember = (TaskForceMember)Global.playercharacter[(int)logicalGamerIndex];
            string playername = Global.playergamertagshort[(int)logicalGamerIndex];
            spriteBatch.DrawString(ScreenManager.SmallFont, playername, new Vector2(rectX + 35, rectY + 23), Color.White * draw_alpha_multiplier);

            // Unspent perk points for this character make the PERKS tab flash. Unspent attribute
            // points make the LEVELUP tab flash. A flashing label is drawn in yellow with "!" only
            // while flashingshow is true and is not drawn at all otherwise.
            bool HasPerkPoints = false;
            if (Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)taskforcemember] > 0)
                HasPerkPoints = true;

            bool HasLevelUp = false;
            if (Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)taskforcemember, (int)PlayerAttributeType.Points] > 0)
                HasLevelUp = true;

            // The tab centers are 213, 383, 553, 723 and 893 px from the header's left edge, 170
            // px apart.
            if (HasLevelUp)
            {
                if (flashingshow)
                    spriteBatch.DrawString(ScreenManager.Font, mainText1 + "!", new Vector2(rectX + 213 - ScreenManager.Font.MeasureString(mainText1).X / 2, rectY + 22), Color.Yellow * draw_alpha_multiplier);
            }
            else
                spriteBatch.DrawString(ScreenManager.Font, mainText1, new Vector2(rectX + 213 - ScreenManager.Font.MeasureString(mainText1).X / 2, rectY + 22), Color.White * draw_alpha_multiplier);
            if (HasPerkPoints)
            {
                if (flashingshow)
                    spriteBatch.DrawString(ScreenManager.Font, mainText2 + "!", new Vector2(rectX + 383 - ScreenManager.Font.MeasureString(mainText2).X / 2, rectY + 22), Color.Yellow * draw_alpha_multiplier);
            }
            else
                spriteBatch.DrawString(ScreenManager.Font, mainText2, new Vector2(rectX + 383 - ScreenManager.Font.MeasureString(mainText2).X / 2, rectY + 22), Color.White * draw_alpha_multiplier);
            spriteBatch.DrawString(ScreenManager.Font, mainText3, new Vector2(rectX + 553 - ScreenManager.Font.MeasureString(mainText3).X / 2, rectY + 22), Color.White * draw_alpha_multiplier);
            spriteBatch.DrawString(ScreenManager.Font, mainText4, new Vector2(rectX + 723 - ScreenManager.Font.MeasureString(mainText4).X / 2, rectY + 22), Color.White * draw_alpha_multiplier);
            spriteBatch.DrawString(ScreenManager.Font, mainText5, new Vector2(rectX + 893 - ScreenManager.Font.MeasureString(mainText4).X / 2, rectY + 22), Color.White * draw_alpha_multiplier);

            // Outline around the LOOT tab centered at 553: it starts 70 px to the left, is 170 px
            // wide and 30 tall, and is drawn as four 5 px strips from pixel (1,0).
            int hostboxhighlightY = rectY + 12;
            int hostboxhighlightX = rectX + 553 - 70;
            int hostboxhighlightW = 170;
            int hostboxhighlightH = 30;
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX, hostboxhighlightY, hostboxhighlightW, 5), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX, hostboxhighlightY + hostboxhighlightH, hostboxhighlightW, 5), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX, hostboxhighlightY, 5, hostboxhighlightH), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX + hostboxhighlightW - 5, hostboxhighlightY, 5, hostboxhighlightH), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);



            #endregion

            // The main panel starts 4 px below the header.
            rectY = rectY + rectHeight + titlerectLRborder;

            #region Main Square
            // Example for a 1280×720 viewport: the panel is 1024×512. That gives 19 horizontal
            // lines offset (492 % 25) + 10 = 27 px, and 40 vertical lines offset (1004 % 25) + 10
            // = 14 px, all 25 px apart.
            innerrectWidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
            innerrectHeight = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.8) - 64;
            int gridys= (innerrectHeight - 20) / 25;
            int gridxs = (innerrectWidth - 20) / 25;

            int gridoffsety = (innerrectHeight - 20) % 25 + 10;
            int gridoffsetx = (innerrectWidth - 20) % 25 + 10;

            for (int i = 0; i < gridys; i++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectX, rectY + gridoffsety + (i * 25), innerrectWidth, 3), new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * draw_alpha_multiplier);
              }
            for (int i = 0; i < gridxs; i++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectX + gridoffsetx + (i * 25), rectY, 3, innerrectHeight), new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * draw_alpha_multiplier);

            }


            // The frame is drawn over the grid, then the same header outline is drawn again after
            // it.
            spriteBatch.Draw(ScreenManager.mainFrameTexture, new Rectangle(rectX, rectY,  innerrectWidth,  innerrectHeight), Color.White * (0.7f * draw_alpha_multiplier));

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX, hostboxhighlightY, hostboxhighlightW, 5), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX, hostboxhighlightY + hostboxhighlightH, hostboxhighlightW, 5), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX, hostboxhighlightY, 5, hostboxhighlightH), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX + hostboxhighlightW - 5, hostboxhighlightY, 5, hostboxhighlightH), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);

            #endregion

            //HBUTTONS
            rectX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5) - 20;
            // The prompt row sits 50 px above the bottom 10% margin.
            rectY = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;


            if (KeyBoardOnly)
            {


                // Centers the keyboard row. The total width is the three key widths plus the three
                // label widths, with 5 px after each key and 15 px after the first two labels. X
                // starts at half that width left of center.
                rectX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
                int totalstringwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                totalstringwidth = totalstringwidth + 5 + (int)ScreenManager.Font.MeasureString("PREV").X + 15 + 5 + (int)ScreenManager.Font.MeasureString("NEXT").X + 15 + 5 + (int)ScreenManager.Font.MeasureString("EXIT").X;


                rectX -= totalstringwidth / 2;
                Vector2 buttondrawpos = new Vector2(rectX, rectY + 10);

                // Keys are drawn 10 px above their label's Y, and Y is restored after each key.
                buttondrawpos.Y -= 10;

                Global.KeyBindings.DisplayAsKeyboardKey("BACK", spriteBatch, buttondrawpos, draw_alpha_multiplier);
                buttondrawpos.Y += 10;
                buttondrawpos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + 5;
                spriteBatch.DrawString(ScreenManager.Font, "PREV", buttondrawpos, Color.Yellow * draw_alpha_multiplier);

                buttondrawpos.X += (int)ScreenManager.Font.MeasureString("PREV").X + 15;
                buttondrawpos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("TAB", spriteBatch, buttondrawpos, draw_alpha_multiplier);
                buttondrawpos.Y += 10;
                buttondrawpos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + 5;
                spriteBatch.DrawString(ScreenManager.Font, "NEXT", buttondrawpos, Color.Yellow * draw_alpha_multiplier);

                buttondrawpos.X += (int)ScreenManager.Font.MeasureString("NEXT").X + 15;
                buttondrawpos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, buttondrawpos, draw_alpha_multiplier);
                buttondrawpos.Y += 10;
                buttondrawpos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", buttondrawpos, Color.Yellow * draw_alpha_multiplier);
            }
            else
            {
                // Pad prompts 100 px apart around center - 20. Each 20×20 icon is drawn at scale 2
                // with origin (0,20), so its 40 px box ends 20 px above the label's top.
                spriteBatch.Draw(ScreenManager.LTButtonImage, new Vector2(rectX - 100, rectY + 10), new Rectangle(0, 0, 20, 20), Color.White * draw_alpha_multiplier, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000);
                spriteBatch.DrawString(ScreenManager.Font, "PREV", new Vector2(rectX - 100, rectY + 20), Color.Yellow * draw_alpha_multiplier);

                spriteBatch.Draw(ScreenManager.RTButtonImage, new Vector2(rectX, rectY + 10), new Rectangle(0, 0, 20, 20), Color.White * draw_alpha_multiplier, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000);
                spriteBatch.DrawString(ScreenManager.Font, "NEXT", new Vector2(rectX, rectY + 20), Color.Yellow * draw_alpha_multiplier);

                spriteBatch.Draw(ScreenManager.BButtonImage, new Vector2(rectX + 100, rectY + 10), new Rectangle(0, 0, 20, 20), Color.White * draw_alpha_multiplier, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000);
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(rectX + 100, rectY + 20), Color.Yellow * draw_alpha_multiplier);
            }
            #region highight box
            // Starts 10 px above each row's 48 px icon: rows begin at 0.1H + 144 and this box at
            // 0.1H + 134, plus 65 per slot, the same step as the rows.
            hostboxhighlightY = 50 + (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + rectHeight + titlerectLRborder + 20  + (currHighlightedSlotNum*65);
            hostboxhighlightX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + 50;
            hostboxhighlightW = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4 - 25);
            hostboxhighlightH = 65;
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX, hostboxhighlightY, hostboxhighlightW, 5), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX, hostboxhighlightY + hostboxhighlightH, hostboxhighlightW, 5), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX, hostboxhighlightY, 5, hostboxhighlightH), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(hostboxhighlightX + hostboxhighlightW - 5, hostboxhighlightY, 5, hostboxhighlightH), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);

            
            // Shows a down arrow only while items remain below the five-row window. Example: with
            // 8 items and first = 3, items 3–7 are visible and 3 < 3 is false, so no arrow. The
            // arrow sits 5 × 65 + 15 px below the first row's top.
            if (currFirstDisplayedItemNum < totalItems - 5)
            {
                int arrowposy = 50 + (int)(spriteBatch.GraphicsDevice.Viewport.Height  * 0.1) + rectHeight + titlerectLRborder + 20 + 325 + 15;
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(hostboxhighlightX + hostboxhighlightW / 2, arrowposy, 26, 14), new Rectangle(416, 14 * 64, 13, 7), Color.Lime * TransitionAlpha);
            }
            #endregion

            // itemx stays -1 when no item lands in the highlighted slot, which selects the
            // placeholder text below.
            int itemx = -1;
            int itemy = 0;
            int itemx2 = 0;

            #region INVENTORY SLOTS 5
            // The list title sits 30 px below the panel top, and the first row starts 50 px under
            // it.
            rectX = (int)(spriteBatch.GraphicsDevice.Viewport.Width *0.1);
            rectY = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + rectHeight + titlerectLRborder + 30;



            spriteBatch.DrawString(ScreenManager.Font, "UNIQUE ITEMS: " + totalItems.ToString(), new Vector2(rectX + 140, rectY), Color.White * draw_alpha_multiplier);
            rectX = rectX + 200;
            rectY += 50;

            // Starting currentslot at -first skips the first `first` owned items. Example: with
            // first = 2 those items get -2 and -1, and the third owned item is drawn in slot 0.
            int currentslot = 0;
            currentslot -= currFirstDisplayedItemNum;
            int itemnum = 0;
            for (int y = 0; y < 12; y++)
            {
                for (int x = 0; x < 10; x++)
                {
                    itemnum = x + y * 10;

                    bool HasItem = true;

                        // Same filter as the constructor's count: only a count above zero, and
                        // never the four Rage entries.
                        if (Global.playerglobals[(int)logicalGamerIndex].Items[x + y * 10] > 0)
                            HasItem = true;
                        else
                            HasItem = false;

                        if (itemnum == (int)LootNames.RageR) HasItem = false;
                        if (itemnum == (int)LootNames.RageA) HasItem = false;
                        if (itemnum == (int)LootNames.RageG) HasItem = false;
                        if (itemnum == (int)LootNames.RageE) HasItem = false;


                    if (HasItem == false) continue;


                    #region update current slot
                    if (currentslot >= 0)
                    {
                        // The icon is cell (x, y) of 14 px cells in LootSheet, scaled to 48 px,
                        // with the owned count to its right.
                        spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle(rectX, rectY, 48, 48), new Rectangle(x * 14, y * 14, 14, 14), Color.White * draw_alpha_multiplier);

                        spriteBatch.DrawString(ScreenManager.Font, " X " + Global.playerglobals[(int)logicalGamerIndex].Items[x + y*10].ToString().ToUpper(),
                                               new Vector2(rectX + 50, rectY + 24), Color.White * draw_alpha_multiplier);


                        rectY += 65;

                        // Records the flat index and grid cell of the item in the highlighted slot
                        // for the description panel.
                        if (currentslot == currHighlightedSlotNum)
                        {
                            itemx = x + y * 10;
                            itemx2 = x;
                            itemy = y;
                        }

                        #region update loop stuff
                        currentslot++;
                    }
                    else
                    {
                        currentslot++;
                    }

                    #endregion

                    // Stops after five visible rows. The check is repeated after the inner loop to
                    // leave the outer one.
                    if (currentslot >= 5)
                        break;

                    #endregion


                }
                if (currentslot >= 5)
                    break;
            }
            
            #endregion

            #region Item Description (2)

            // Description box in the right half: starts 50 px right of center, 0.4W - 100 wide and
            // 375 tall.
            rectY = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + rectHeight + titlerectLRborder + 20;
             rectX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5)+50;
                     rectWidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4 - 100);
             rectHeight = 375;

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectX, rectY, rectWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectX, rectY + rectHeight, rectWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectX, rectY, 5, rectHeight), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectX + rectWidth - 5, rectY, 5, rectHeight), new Rectangle(1, 0, 1, 1), Color.Lime * draw_alpha_multiplier);

             // Placeholder text used when no item was selected.
             string elementname = "No Loot Found!";
                string description = "You haven't obtained any loot yet.  Stop wasting time, and play the game.";
               
            if (itemx >= 0)
            {
             // Name and description are looked up by the flat item index. The icon is shown at 112
             // px, centered horizontally at 30% of the box height.
             elementname = Global.LootNamesAsStrings[itemx];
            description = Global.LootNameDescriptionsAsStrings[itemx];
            elementname = elementname.ToUpper();


            spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle(rectX + (int)(rectWidth * 0.5) - 56, rectY + (int)(rectHeight * 0.3) - 56, 112, 112),
                             new Rectangle(itemx2 * 14, itemy * 14, 14, 14), Color.White * draw_alpha_multiplier);

            spriteBatch.DrawString(ScreenManager.Font, elementname, new Vector2(rectX + (int)(rectWidth * 0.5) -(int)(ScreenManager.Font.MeasureString(elementname).X * 0.5), rectY + 25), Color.White * draw_alpha_multiplier);
            // Text wraps to the box width minus 30 and starts 0.3 × height + 68 px down, which is
            // 12 px below the icon's bottom edge.
            spriteBatch.DrawString(ScreenManager.Font, ParseText(description, new Rectangle(rectX + 15, rectY + (int)(rectHeight * 0.3) - 48 + 20, rectWidth - 30, (int)(rectHeight * 0.7) - 96 - 20), ScreenManager.Font, 1), new Vector2(rectX + 15, rectY + (int)(rectHeight * 0.3) + 48 + 20), Color.White * draw_alpha_multiplier);
            }
            else
            {
                // The placeholder is shown in capitals, wrapped the same way as a real
                // description.
                elementname = elementname.ToUpper();
                description = description.ToUpper();


                spriteBatch.DrawString(ScreenManager.Font, elementname, new Vector2(rectX + (int)(rectWidth * 0.5) - (int)(ScreenManager.Font.MeasureString(elementname).X * 0.5), rectY + 25), Color.White * draw_alpha_multiplier);
                spriteBatch.DrawString(ScreenManager.Font, ParseText(description, new Rectangle(rectX + 15, rectY + (int)(rectHeight * 0.3) - 48 + 20, rectWidth - 30, (int)(rectHeight * 0.7) - 96 - 20), ScreenManager.Font, 1), new Vector2(rectX + 15, rectY + (int)(rectHeight * 0.3) + 48 + 20), Color.White * draw_alpha_multiplier);
            }


            #endregion

            // The batch is closed before base.Draw, which draws the base menu in its own batch.
            spriteBatch.End();

            // UI is drawn by the base Screen class.
            base.Draw(gameTime);
        }
        #endregion
    }
}
