/*
 * Shows a scrollable list of scores as the last of a row of tabbed character screens. The
 * constructor fills ScoreList once with a total score and each single- and multiplayer best time
 * that has been recorded, then caches the count for scrolling. Each Update runs base.Update, then
 * GetInput, which switches to a neighbouring screen on a trigger, Back or Tab press and moves a
 * highlight through the list with auto-repeat, then advances the blink timer for the LEVELUP and
 * PERKS tabs. Draw renders the header tabs, grid frame, button hints, highlight box and up to
 * eight list rows from the scroll state GetInput leaves behind.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace TaskForce
{
    /// <summary>
    /// Screen built on MenuScreen that does its own drawing. Scroll state is three numbers: the
    /// highlighted list index, the row it sits in on screen (0 to 7) and the list index shown in
    /// the top row. The first displayed index plus the row always equals the highlighted index.
    /// </summary>
    class ScoreScreen : MenuScreen
    {

        /// <summary>
        /// Set once in the constructor when no pad is connected on any of the four logical gamer
        /// slots. Draw then shows keyboard key hints instead of pad button images.
        /// </summary>
        bool KeyBoardOnly =  false;
        /// <summary>
        /// Milliseconds left in the current blink phase. Update counts it down and restarts it at
        /// 1000 for the shown phase and 500 for the hidden phase.
        /// </summary>
        float flashingtimer = 1000;
        /// <summary>
        /// Whether the flashing LEVELUP!/PERKS! captions are drawn this frame.
        /// </summary>
        bool flashingshow = true;
        /// <summary>
        /// Header tab captions. The leading space is part of the text measured when centering them.
        /// </summary>
        string mainText1 = " LEVELUP";
        string mainText2 = " PERKS";
        string mainText3 = " LOOT";
        string mainText4 = " STATS";
        string mainText5 = " SCORES";

        /// <summary>
        /// Row of the highlight box on screen. The scroll methods keep it between 0 and 7, matching
        /// the eight rows Draw prints.
        /// </summary>
        int currHighlightedSlotNum = 0;

        /// <summary>
        /// Index into ScoreList of the highlighted entry, kept between 0 and totalScoresInList - 1.
        /// </summary>
        int currHighlightedScoreNum = 0;
        /// <summary>
        /// Index into ScoreList shown in the top row. It changes only when the highlight is pushed
        /// past the top or bottom row.
        /// </summary>
        int currFirstDisplayedScoreNum = 0;

        /// <summary>
        /// Created on the first LoadContent call.
        /// </summary>
        ContentManager content;

        /// <summary>
        /// Countdown in milliseconds for held-direction auto-repeat, shared by both scroll
        /// directions.
        /// </summary>
        int scrollTimer = 1000;
        int ydrawoffsetforPC = 0;

        /// <summary>
        /// playerIndex selects the pad to read. logicalGamerIndex indexes the per-player character,
        /// short gamertag and globals that Draw uses.
        /// </summary>
        PlayerIndex playerIndex;
        LogicalGamerIndex logicalGamerIndex;

        /// <summary>
        /// Turned on by a fresh B press and never turned off here. While it is on, Draw fades
        /// everything with TransitionAlpha.
        /// </summary>
        bool ShowTransition = false;

        /// <summary>
        /// Thumbstick multipliers. The Y one is negative because the stick reports positive Y when
        /// pushed up, while the list index grows downward; pushing up therefore gives a negative
        /// movement.Y and scrolls up.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;

        /// <summary>
        /// Per-button held flags from the previous GetInput call. A flag that is false while its
        /// button is down marks a fresh press. This is how the triggers and B act once per press
        /// instead of every frame.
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
        /// Write-only setters let the code that opens this screen preset the held flags. For
        /// example, setting HoldingB to true keeps a B still down from the previous screen from
        /// counting as a fresh press that turns on ShowTransition in the first frame.
        /// </summary>
        public bool HoldingA
        {
            set { holdinga = value; }
        }
        public bool HoldingB
        {
            set { holdingb = value; }
        }
        public bool HoldingX
        {
            set { holdingx = value; }
        }
        public bool HoldingY
        {
            set { holdingy = value; }
        }

        /// <summary>
        /// Display lines built once by PopulateScoreTotal. Entry 0 is always the total score, so
        /// the list is never empty.
        /// </summary>
        List<string> ScoreList = new List<string>();

        /// <summary>
        /// Cached ScoreList.Count, which scrollDown reads as its upper bound.
        /// </summary>
        int totalScoresInList = 0;

        /// <summary>
        /// Per-frame direction written by GetInput. X comes from the stick or left/right; Y is
        /// positive for down and negative for up.
        /// </summary>
        Vector2 movement = new Vector2(0.0f, 0.0f);

        /// <summary>
        /// Records which pad to read, builds the score list and sets up the base menu state.
        /// Because the list is filled here, scores earned while the screen is open don't appear
        /// until a new ScoreScreen is created.
        /// </summary>
        public ScoreScreen(PlayerIndex PlayerIndex)
            : base("")
        {
            // Keyboard-only mode requires all four logical gamer slots to report a disconnected
            // pad. One connected pad in any slot keeps pad hints, even if it isn't the pad at
            // playerIndex.
            if (!(GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)).IsConnected) && !(GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two)).IsConnected) && !(GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three)).IsConnected) && !(GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four)).IsConnected))
                KeyBoardOnly = true;

            // Quarter-second fade-in when the screen is added, matching the 0.25 s off-time set
            // before each screen switch.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);
            MenuEntry InvisEntry = new MenuEntry("");
            MenuEntries.Add(InvisEntry); //this is needed to get past the check in menuscreen that assumes we have one custom entry added

            // Moves the base MenuScreen's title start position 250 pixels down.
            TitleStartY+=250;

            this.playerIndex = PlayerIndex;
            // Converts the physical pad index to the logical slot that indexes
            // Global.playercharacter, playergamertagshort and playerglobals in Draw.
            logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);

            //create score list
            PopulateScoreTotal();

            ydrawoffsetforPC = 50;
        }

        /// <summary>
        /// Creates the ContentManager only on the first call, so a repeated LoadContent keeps the
        /// existing one.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        /// <summary>
        /// base.Update runs first, so the ScreenState that GetInput checks before switching screens
        /// reflects this frame's transition progress. The blink timer advances last.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            GetInput(gameTime);

            // ElapsedGameTime.Milliseconds is only the millisecond part of the TimeSpan (0 to
            // 999), not the total. A 1.2-second frame subtracts 200.
            flashingtimer -= gameTime.ElapsedGameTime.Milliseconds;
            // Blink cycle: with 16 ms frames the caption shows for about 63 frames (1000 ms),
            // hides for about 32 (500 ms), then shows again. Any overshoot below zero is dropped
            // when the timer is reset.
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
        }

        /// <summary>
        /// Reads the pad at playerIndex and the shared keyboard every frame. It acts on
        /// screen-switch presses, refreshes every held flag, and turns stick, D-pad or arrow input
        /// into list scrolling with a 500 ms initial delay and 100 ms repeats.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState gamepadstate = GamePad.GetState(playerIndex);
            KeyboardState keyboardstate = Keyboard.GetState();

            // Left trigger or Back goes to the stats screen. The held flag makes this fire once
            // per press, and the Active check stops it while this screen is still transitioning on
            // or off.
            if ((gamepadstate.IsButtonDown(Buttons.LeftTrigger)) || (keyboardstate.IsKeyDown(Keys.Back)))
            {
                if ((holdinglefttrigger == false) && (ScreenState == ScreenState.Active))
                {
                    // The off-transition time is set before the screen is removed, matching the
                    // 0.25 s on-transition.
                    TransitionOffTime = TimeSpan.FromSeconds(0.25);
                    ScreenManager.PlayBlip1();
                    // This screen is removed before the next one is added. playerIndex is passed
                    // on so the new screen reads the same pad.
                    ScreenManager.RemoveScreen(this);
                    ScreenManager.AddScreen(new StatsScreen(playerIndex), playerIndex);
                }
                // Set even when no switch happened. A trigger held through the transition-on
                // period therefore doesn't switch screens the moment this one becomes Active; it
                // must be released and pressed again.
                holdinglefttrigger = true;
            }
            else
            {
                holdinglefttrigger = false;
            }

            // Right trigger or Tab goes forward to LevelUpScreen, with the same once-per-press and
            // Active guards as above.
            if ((gamepadstate.IsButtonDown(Buttons.RightTrigger)) || (keyboardstate.IsKeyDown(Keys.Tab)))
            {
                if ((holdingrighttrigger == false) && (ScreenState == ScreenState.Active))
                {
                    // Same quarter-second off-time as the backward switch.
                    TransitionOffTime = TimeSpan.FromSeconds(0.25);
                    ScreenManager.PlayBlip1();
                    ScreenManager.RemoveScreen(this);
                    ScreenManager.AddScreen(new LevelUpScreen(playerIndex, false, false), playerIndex);
                }
                holdingrighttrigger = true;
            }
            else
            {
                holdingrighttrigger = false;
            }

            // The bumper, X, Y and A flags are only refreshed here. GetInput takes no action on
            // them.
            if ((gamepadstate.IsButtonDown(Buttons.LeftShoulder) ) || (keyboardstate.IsKeyDown(Global.KeyBindings.LB)))
            {
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }

            if ((gamepadstate.IsButtonDown(Buttons.RightShoulder)) || ( keyboardstate.IsKeyDown(Global.KeyBindings.RB)))
            {
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }


            if ((gamepadstate.IsButtonDown(Buttons.X)) || (keyboardstate.IsKeyDown(Global.KeyBindings.X)))
            {
                holdingx = true;
            }
            else
            {
                holdingx = false;
            }

            if ((gamepadstate.IsButtonDown(Buttons.Y)) || (keyboardstate.IsKeyDown(Global.KeyBindings.Y)))
            {
                holdingy = true;
            }
            else
            {
                holdingy = false;
            }

            // B or its key binding. Only the first frame of a press turns on ShowTransition; the
            // screen itself stays put.
            if ((gamepadstate.IsButtonDown(Buttons.B)) || (keyboardstate.IsKeyDown(Global.KeyBindings.B)))
            {
                //pause button no longer swaps screens
                if (holdingb == false)
                    ShowTransition = true;

                holdingb = true;
            }
            else
            {
                holdingb = false;
            }

            // Refreshed every frame, which replaces any value preset through HoldingA.
            if ((gamepadstate.IsButtonDown(Buttons.A)) || (keyboardstate.IsKeyDown(Global.KeyBindings.A)))
            {
                holdinga = true;
            }
            else
            {
                holdinga = false;
            }
             
            // The stick sets movement first, and the D-pad or arrow keys then override it with
            // unit values. Left wins over right and up over down when both are held. Example: a
            // stick Y of 0.3 gives movement.Y = -0.6, a scroll up.
            movement.X = gamepadstate.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = gamepadstate.ThumbSticks.Left.Y * MoveStickScaleY;

            if ((gamepadstate.IsButtonDown(Buttons.DPadLeft)) || (keyboardstate.IsKeyDown(Keys.Left)))
            {
                movement.X = -1.0f;
            }
            else if ((gamepadstate.IsButtonDown(Buttons.DPadRight)) || (keyboardstate.IsKeyDown(Keys.Right)))
            {
                movement.X = 1.0f;
            }


            // An arrow key or D-pad press overrides any stick reading on this axis, so keyboard
            // and pad scroll the same way.
            if ((gamepadstate.IsButtonDown(Buttons.DPadUp)) || (keyboardstate.IsKeyDown(Keys.Up)))
            {
                movement.Y = -1.0f;
            }
            else if ((gamepadstate.IsButtonDown(Buttons.DPadDown)) || (keyboardstate.IsKeyDown(Keys.Down)))
            {
                movement.Y = 1.0f;
            }

            // Any nonzero movement counts as a direction. Small stick noise is kept out by the
            // default dead zone that GamePad.GetState applies.
            if (movement.X > 0)
            {
                holdingright = true;
            }
            else
            {
                holdingright = false;
            }

            if (movement.X < 0)
            {
                holdingleft = true;
            }
            else
            {
                holdingleft = false;
            }

            // Positive movement.Y (down) scrolls down and is tracked in holdingup. A fresh press
            // scrolls once and arms a 500 ms delay. While the direction is held, each time the
            // timer expires the list scrolls and the timer re-arms at 100 ms. Example: holding for
            // one second scrolls at about 0, 500, 600, 700, 800, 900 and 1000 ms, seven steps.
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
                    // Counts down only on frames after the first, so the first repeat comes a full
                    // 500 ms after the press.
                    scrollTimer -= gameTime.ElapsedGameTime.Milliseconds;
                    if (scrollTimer <= 0)
                    {
                        scrollDown();
                        scrollTimer = 100;
                    }
                }
            }
            else
            {
                holdingup = false;
            }

            // Negative movement.Y (up) scrolls up and is tracked in holdingdown, with the same 500
            // ms delay and 100 ms repeat. Here the countdown also runs in the same frame the press
            // is first seen, right after the timer is set to 500.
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
            {
                holdingdown = false;
            }


        }

        /// <summary>
        /// Moves the highlight one entry down if there is one. The row advances until it reaches 7;
        /// after that it stays at 7 and the window scrolls instead. Example: highlighted 7, row 7,
        /// first shown 0 becomes 8, 7, 1.
        /// </summary>
        private void scrollDown()
        {
            // With only the total score in the list the bound is 0, so nothing moves and no blip
            // plays. The blip sounds only when the highlight actually moves.
            if (currHighlightedScoreNum < (totalScoresInList - 1))
            {
                ScreenManager.PlayBlip1();
                currHighlightedScoreNum++;
                currHighlightedSlotNum++;
                if (currHighlightedSlotNum > 7)
                {
                    currHighlightedSlotNum = 7;
                    currFirstDisplayedScoreNum++;
                }
            }

        }

        /// <summary>
        /// Mirror of scrollDown. At index 0 nothing happens; otherwise the row moves up until it
        /// reaches 0, and then the window scrolls back. Example: highlighted 8, row 0, first shown
        /// 8 becomes 7, 0, 7.
        /// </summary>
        private void scrollUp()
        {
            if (currHighlightedScoreNum > 0)
            {
                ScreenManager.PlayBlip1();
                currHighlightedScoreNum--;
                currHighlightedSlotNum--;
                if (currHighlightedSlotNum < 0)
                {
                    currHighlightedSlotNum = 0;
                    currFirstDisplayedScoreNum--;
                }
            }
        }

        /// <summary>
        /// Formats player 0's single-player best time for fightindex, read as milliseconds, as
        /// minutes:seconds.hundredths. Seconds and hundredths are zero-padded to two digits;
        /// minutes are not. Example: 83456 gives 1, 23 and 45, so "1:23.45"; 65040 gives "1:05.04".
        /// </summary>
        private string GetSPLevelTime(int fightindex)
        {
            int min = 0;
            int sec = 0;
            int bigmilsec = 0;
            string returnstring = "";
            // A stored value of zero or less leaves the result empty, which PopulateScoreTotal
            // treats as no time recorded. fightindex must lie within the LevelBestTimesSP array.
            if (Global.playerglobals[0].LevelBestTimesSP[fightindex] > 0)
            {
                min = Global.playerglobals[0].LevelBestTimesSP[fightindex] / 60000;
                sec = (Global.playerglobals[0].LevelBestTimesSP[fightindex] - min * 60000) / 1000;
                // The leftover milliseconds divided by 10 are truncated to hundredths, so 0 to 9
                // ms show as 00 and 456 ms shows as 45.
                bigmilsec = (Global.playerglobals[0].LevelBestTimesSP[fightindex] - min * 60000 - sec * 1000) / 10;

                returnstring = min.ToString() + ":";
                if (sec < 10)
                    returnstring = returnstring + "0" + sec.ToString() + ".";
                else
                    returnstring = returnstring + sec.ToString() + ".";

                if (bigmilsec < 10)
                    returnstring = returnstring + "0" + bigmilsec.ToString();
                else
                    returnstring += bigmilsec.ToString();
            }

            return returnstring;
        }

        /// <summary>
        /// Same formatting and empty-on-zero rule as GetSPLevelTime, but reads LevelBestTimesMP. It
        /// also reads player 0's globals whatever playerIndex is.
        /// </summary>
        private string GetMPLevelTime(int fightindex)
        {
            int min = 0;
            int sec = 0;
            int bigmilsec = 0;
            string returnstring = "";
            if (Global.playerglobals[0].LevelBestTimesMP[fightindex] > 0)
            {
                min = Global.playerglobals[0].LevelBestTimesMP[fightindex] / 60000;
                sec = (Global.playerglobals[0].LevelBestTimesMP[fightindex] - min * 60000) / 1000;
                bigmilsec = (Global.playerglobals[0].LevelBestTimesMP[fightindex] - min * 60000 - sec * 1000) / 10;

                returnstring = min.ToString() + ":";
                if (sec < 10)
                    returnstring = returnstring + "0" + sec.ToString() + ".";
                else
                    returnstring = returnstring + sec.ToString() + ".";

                if (bigmilsec < 10)
                    returnstring = returnstring + "0" + bigmilsec.ToString();
                else
                    returnstring += bigmilsec.ToString();
            }

            return returnstring;
        }

        /// <summary>
        /// Builds ScoreList in a fixed order: the total score line, then for each level a
        /// single-player line followed by a multiplayer line. Each time line is added only when
        /// that time is above zero. Rows therefore shift as the player progresses, and a player
        /// with no times sees a one-line list.
        /// </summary>
        private void PopulateScoreTotal()
        {
            int fightindex = 0;
            string scorestring = "";
            string timestring = "";

            int TotalScore = 0;
            //first add up total score
            TotalScore = Global.ComputeTotalScore();

            // Added unconditionally ahead of the times, so it is always row 0 with the list at the
            // top.
            scorestring = "TOTAL SCORE: " + TotalScore.ToString();
            ScoreList.Add(scorestring);

            scorestring = "(SP) MEDITATION INTRO BEST TIME: ";
            // fightindex is set before the SP lookup and kept for the MP lookup of the same level.
            // Each value is a position in LevelBestTimesSP/MP and must be within those arrays.
            fightindex = 43;
            timestring = GetSPLevelTime(fightindex);
            // An empty result means no recorded time. The label is then dropped rather than shown
            // without a time.
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            // Reuses fightindex from the SP lookup above. Every pair below follows the same
            // pattern.
            scorestring = "(MP) MEDITATION INTRO BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) WHARF BEST TIME: ";
            fightindex = 4;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) WHARF BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) PLAYMORE PARK BEST TIME: ";
            fightindex = 11;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) PLAYMORE PARK BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) KING STREET BEST TIME: ";
            fightindex = 23;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) KING STREET BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) CRIMSON SHIV BEST TIME: ";
            fightindex = 57;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) CRIMSON SHIV BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) POPCORN TRUCK BEST TIME: ";
            fightindex = 146;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) POPCORN TRUCK BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) NUDE BEACH BEST TIME: ";
            fightindex = 41;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) NUDE BEACH BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) CLIFFS BEST TIME: ";
            fightindex = 9;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) CLIFFS BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) NINJA GOLF COURSE BEST TIME: ";
            fightindex = 117;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) NINJA GOLF COURSE BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) YACHT BEST TIME: ";
            fightindex = 48;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) YACHT BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) RED LINE SUBWAY BEST TIME: ";
            fightindex = 52;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) RED LINE SUBWAY BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) ANARCHY WAY BEST TIME: ";
            fightindex = 16;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) ANARCHY WAY BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) ANARCHY MALL BEST TIME: ";
            fightindex = 58;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) ANARCHY MALL BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) PACIFIC AVENUE BEST TIME: ";
            fightindex = 2;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) PACIFIC AVENUE BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) PURPLE LINE SUBWAY BEST TIME: ";
            fightindex = 55;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) PURPLE LINE SUBWAY BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) ORCHARDS BEST TIME: ";
            fightindex = 17;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) ORCHARDS BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) CULT CATACOMBS BEST TIME: ";
            fightindex = 22;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) CULT CATACOMBS BEST TIME: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                ScoreList.Add(scorestring);
            }

            // From here on the labels are written in mixed case and passed through ToUpper after
            // the time is appended, so they display in uppercase like the earlier ones. The
            // digits, colon and dot are unaffected.
            scorestring = "(SP) Sixth Street Blockade Best Time: ";
            fightindex = 20;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Sixth Street Blockade Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) Battle Royal Best Time: ";
            fightindex = 37;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Battle Royal Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) Green Line Subway Best Time: ";
            fightindex = 54;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Green Line Subway Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }




            scorestring = "(SP) Dry Viaduct Best Time: ";
            fightindex = 19;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Dry Viaduct Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) Hospital Best Time: ";
            fightindex = 12;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Hospital Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }




            scorestring = "(SP) Yellow Line Subway Best Time: ";
            fightindex = 53;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Yellow Line Subway Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }




            scorestring = "(SP) Dracogen Truck Best Time: ";
            fightindex = 160;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Dracogen Truck Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }




            scorestring = "(SP) Bill's Storage Best Time: ";
            fightindex = 18;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Bill's Storage Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Slaughter House Best Time: ";
            fightindex = 44;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Slaughter House Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) Warehouse Best Time: ";
            fightindex = 36;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Warehouse Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Dracogen Lab Best Time: ";
            fightindex = 32;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Dracogen Lab Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Chemical Plant Best Time: ";
            fightindex = 31;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Chemical Plant Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Blue Line Subway Best Time: ";
            fightindex = 49;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Blue Line Subway Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) Downtown Best Time: ";
            fightindex = 77;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Downtown Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) Hitler's Birthday Party Best Time: ";
            // When Global.GERMANVERSION is set, an alternate label replaces the default for this
            // level. The MP line below does the same with its own alternate text.
            if (Global.GERMANVERSION)
                scorestring = "(SP) Racist Birthday Party Best Time: ";
            fightindex = 42;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Hitler's Birthday Party Best Time: ";
            if (Global.GERMANVERSION)
                scorestring = "(MP) Racist Birthday Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) Soda Truck Best Time: ";
            fightindex = 159;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Soda Truck Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Peace Parade Best Time: ";
            fightindex = 7;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Peace Parade Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Stripper Town Best Time: ";
            fightindex = 24;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Stripper Town Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Colt Tower Best Time: ";
            fightindex = 95;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Colt Tower Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Construction Site Best Time: ";
            fightindex = 56;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Construction Site Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) Burger Truck Best Time: ";
            fightindex = 161;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Burger Truck Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) State Prison Best Time: ";
            fightindex = 30;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) State Prison Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(SP) Ray's Gas Best Time: ";
            fightindex = 33;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Ray's Gas Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) Helicopters Best Time: ";
            fightindex = 38;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Helicopters Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) Helicopter Interior Best Time: ";
            fightindex = 50;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Helicopter Interior Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Airfield Best Time: ";
            fightindex = 29;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Airfield Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Airport Passage Best Time: ";
            fightindex = 156;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Airport Passage Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            scorestring = "(SP) Control Room Best Time: ";
            fightindex = 149;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Control Room Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }


            scorestring = "(SP) Final Battle Best Time: ";
            fightindex = 82;
            timestring = GetSPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }

            scorestring = "(MP) Final Battle Best Time: ";
            timestring = GetMPLevelTime(fightindex);
            if (timestring != "")
            {
                scorestring += timestring;
                scorestring = scorestring.ToUpper();
                ScoreList.Add(scorestring);
            }



            // Cached after the last Add so scrollDown's bound matches the finished list. The
            // highlight could not reach an entry added after this line.
            totalScoresInList = ScoreList.Count;
 
        }

        /// <summary>
        /// Draws in immediate mode, so later calls paint over earlier ones: background, header
        /// frame and tabs, grid frame, button hints, highlight box, the more-below arrow and
        /// finally up to eight list rows. Positions are fractions of the viewport plus fixed pixel
        /// offsets; the worked numbers below assume a 1280x720 viewport.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Full opacity until ShowTransition is on; after that every element except the arrow
            // fades with TransitionAlpha.
            float alpha = 1.0F;
            if (ShowTransition)
                alpha = TransitionAlpha;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // A scale of 1 on X and Y with zero translation leaves coordinates unchanged. The
            // matrix is passed to Begin as the transform.
            Matrix TitleSafeTransformMatrix =
                          Matrix.CreateScale(new Vector3(1.0F, 1.0F, 0))
                          *
                          Matrix.CreateTranslation(0, 0, 0);
            // Immediate sort mode draws each call as it is made, so call order here is the
            // layering order. PointClamp keeps the scaled button images and pixel strips
            // unfiltered.
            spriteBatch.Begin(SpriteSortMode.Immediate,
                                        BlendState.AlphaBlend,
                                        SamplerState.PointClamp, null, null, null, TitleSafeTransformMatrix);


            int x = 0;
            int y = 0;
            int width = 0;
            int gridwidth = 0;
            int height = 0;
            int gridheight = 0;
            // Vertical gap in pixels between the header frame and the grid frame, also used to
            // place the highlight box and text rows.
            int gap = 4;
            //background fill

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                                            new Rectangle(1, 1, 1, 1), Color.White * alpha);

            // Header frame: 10% in from the left and top, 80% of the width and 60 pixels tall. At
            // 1280x720 that is 1024x60 at (128, 72).
            x = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            y = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);
            width = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
            height = 35 + 25;
            //draw the frame border
            spriteBatch.Draw(this.ScreenManager.titleFrameTexture, new Rectangle(x, y, width, height),
                            Color.White * (0.7f * alpha));

            // The player's character as a TaskForceMember, cast to int below to index the
            // per-character perk and attribute arrays.
            TaskForceMember TaskForceGuy = (TaskForceMember)Global.playercharacter[(int)logicalGamerIndex];
            string PlayerName = Global.playergamertagshort[(int)logicalGamerIndex];

            //NAME
            spriteBatch.DrawString(this.ScreenManager.SmallFont, PlayerName, new Vector2(x + 35, y + 23), Color.White * alpha);

            bool perkpointshavebeenearned = false;
            bool levelupshavebeenearned = false;


            // PERKS is flagged when this character's perk points are above zero. LEVELUP is
            // flagged when its Level attribute is above zero.
            if (Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)TaskForceGuy] > 0)
                perkpointshavebeenearned = true;
            if (Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)TaskForceGuy, (int)PlayerAttributeType.Level] > 0)
                levelupshavebeenearned = true;



            // A flagged tab is drawn yellow with "!" only during the shown blink phase and is
            // absent in the hidden phase; unflagged tabs are always white. Centering measures the
            // text without "!", so the mark extends past the centered caption.
            if (levelupshavebeenearned)
            {
                if (flashingshow == true)
                {
                    spriteBatch.DrawString(this.ScreenManager.Font, mainText1 +"!", new Vector2(x + 213 - this.ScreenManager.Font.MeasureString(mainText1).X / 2, y + 22), Color.Yellow * alpha);
                }
            }
            else
            {
                spriteBatch.DrawString(this.ScreenManager.Font, mainText1, new Vector2(x+213 - this.ScreenManager.Font.MeasureString(mainText1).X / 2, y + 22), Color.White * alpha);
            }

            if (perkpointshavebeenearned)
            {
                if (flashingshow == true)
                {
                    spriteBatch.DrawString(this.ScreenManager.Font, mainText2 +"!", new Vector2(x + 383 - this.ScreenManager.Font.MeasureString(mainText2).X / 2, y + 22), Color.Yellow * alpha);
                }
            }
            else
            {
                spriteBatch.DrawString(this.ScreenManager.Font, mainText2, new Vector2(x + 383 - this.ScreenManager.Font.MeasureString(mainText2).X / 2, y + 22), Color.White * alpha);
            }

            // Tab centers are 170 pixels apart, at x + 213, 383, 553, 723 and 893. Each caption is
            // shifted left by half its measured width.
            spriteBatch.DrawString(this.ScreenManager.Font, mainText3, new Vector2(x + 553 - this.ScreenManager.Font.MeasureString(mainText3).X / 2, y + 22), Color.White * alpha);

            spriteBatch.DrawString(this.ScreenManager.Font, mainText4, new Vector2(x + 723 - this.ScreenManager.Font.MeasureString(mainText4).X / 2, y + 22), Color.White * alpha);

            spriteBatch.DrawString(this.ScreenManager.Font, mainText5, new Vector2(x + 893 - this.ScreenManager.Font.MeasureString(mainText4).X / 2, y + 22), Color.White * alpha);


            // The lime outline marks SCORES as the current tab. It is 170 wide and starts 70
            // pixels left of that tab's center. It is drawn as four 5-pixel strips stretched from
            // one PixelSheet texel. The bottom strip starts at boxtop + boxheight, so the outline
            // spans 35 pixels vertically.
            int boxtop = y +12;
            int boxleft = x +893 - 70;
            int boxwidth = 170;
            int boxheight = 30;

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxleft, boxtop, boxwidth, 5),
                                            new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxleft, boxtop + boxheight, boxwidth, 5),
                                            new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxleft, boxtop, 5, boxheight),
                                            new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxleft + boxwidth - 5, boxtop, 5, boxheight),
                                            new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

            //start of the boxes
            y = y + height + gap;

            // Grid frame below the header: 80% of the width and 80% of the height less 64. At
            // 1280x720 it is 1024x512, starting at y = 72 + 60 + 4 = 136.
            gridwidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
            gridheight = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.8) - 64;


            //draw grid frame background image
            int xgridcount = (gridheight - 20) / 25;
            // xgridcount counts horizontal lines and ygridcount vertical lines, one per 25 pixels
            // of the frame size less 20. The remainder plus 10 is the first line's offset. At
            // 1024x512 that gives 19 horizontal lines starting 27 pixels down (492 % 25 = 17) and
            // 40 vertical lines starting 14 pixels in (1004 % 25 = 4).
            int ygridcount = (gridwidth - 20) / 25;
            int yoffset = ((gridheight - 20) % 25) + 10;
            int xoffset = ((gridwidth - 20) % 25) + 10;
            int gridcounter = 0;

            // Lines are 3 pixels thick at 40% of the lime tint. They are drawn before the frame
            // texture, which lands on top of them.
            for (gridcounter = 0; gridcounter < xgridcount; gridcounter++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(x, y + yoffset + gridcounter * 25, gridwidth, 3),
                                new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * alpha);
            }

            for (gridcounter = 0; gridcounter < ygridcount; gridcounter++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(x + xoffset + gridcounter * 25, y , 3, gridheight),
                                new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * alpha);
            }

            spriteBatch.Draw(this.ScreenManager.mainFrameTexture, new Rectangle(x, y, gridwidth, gridheight),
                            Color.White * (0.7f * alpha));

            // Button hint row near mid-screen, 50 pixels above the bottom 10% margin. At 720 high,
            // y is 720 - 72 - 50 = 598.
            x = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5) - 20;
            y = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;

            // Chosen by the constructor's pad check. Keyboard mode labels Back, Tab and Esc; pad
            // mode shows trigger and B images.
            if (KeyBoardOnly)
            {
                x = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
                // Keyboard hints are centered as a group. The total width is the three key glyphs
                // and three words, plus 5 pixels after each glyph and 15 after PREV and NEXT. x is
                // then moved left by half of it.
                width = Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                width = width + 5 + (int)this.ScreenManager.Font.MeasureString("PREV").X + 15+5 + (int)this.ScreenManager.Font.MeasureString("NEXT").X + 15+5 + (int)this.ScreenManager.Font.MeasureString("EXIT").X;
                x -= width / 2;
                Vector2 temppos = new Vector2(x, y + 10);

                


                // Each key glyph is drawn 10 pixels above its caption. The pen then advances by
                // the glyph width plus 5, and after each caption by the caption width plus 15: the
                // same spacing summed into width above.
                temppos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("BACK", spriteBatch, temppos, alpha);
                temppos.Y += 10;
                temppos.X += (Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + 5);
                spriteBatch.DrawString(this.ScreenManager.Font, "PREV", temppos, Color.Yellow * alpha);


                temppos.X += ((int)this.ScreenManager.Font.MeasureString("PREV").X + 15);
                temppos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("TAB", spriteBatch, temppos, alpha);
                temppos.Y += 10;
                temppos.X += (Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + 5);
                spriteBatch.DrawString(this.ScreenManager.Font, "NEXT", temppos, Color.Yellow * alpha);


                temppos.X += ((int)this.ScreenManager.Font.MeasureString("NEXT").X + 15);
                temppos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, temppos, alpha);
                temppos.Y += 10;
                temppos.X += (Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5);
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", temppos, Color.Yellow * alpha);

            }
            else
            {
                // Pad hints sit at fixed 100-pixel steps left of x, at x and right of x. The 20x20
                // source is drawn at scale 2 with origin (0, 20), so each 40x40 icon's bottom-left
                // corner is at the given point and its caption starts 10 pixels below.
                spriteBatch.Draw(this.ScreenManager.LTButtonImage, new Vector2(x-100, y+10), new Rectangle(0, 0, 20, 20),
                                            Color.White*alpha, 0.0f, new Vector2(0, 20), 2.0f, 0, 2000.0f);
                spriteBatch.DrawString(this.ScreenManager.Font, "PREV", new Vector2(x-100, y + 20), Color.Yellow*alpha);
                spriteBatch.Draw(this.ScreenManager.RTButtonImage, new Vector2(x, y+10), new Rectangle(0, 0, 20, 20),
                                            Color.White*alpha, 0.0f, new Vector2(0, 20), 2.0f, 0, 2000.0f);
                spriteBatch.DrawString(this.ScreenManager.Font, "NEXT", new Vector2(x, y + 20), Color.Yellow*alpha);
                spriteBatch.Draw(this.ScreenManager.BButtonImage, new Vector2(x + 100, y + 10), new Rectangle(0, 0, 20, 20),
                                            Color.White*alpha, 0.0f, new Vector2(0, 20), 2.0f, 0, 2000.0f);
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(x + 100, y + 20), Color.Yellow*alpha);
            }
            //highlight last slot
            boxtop = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + height + gap + 20 + (currHighlightedSlotNum*45);
            // Highlight box top is 10% of the height plus 60 + 4 + 20, then 45 pixels per row; at
            // 720 high row 0 is at 156 and row 3 at 291. The box is 45 tall, matching the row
            // pitch in the text loop, and starts 50 pixels into the frame.
            boxleft = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1)+50;
            // Width is three quarters of the viewport less 25, which is 935 pixels at 1280 wide.
            boxwidth = (int)((spriteBatch.GraphicsDevice.Viewport.Width * 0.75)-25);
            boxheight = 45;
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxleft, boxtop, boxwidth, 5),
                                            new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxleft, boxtop + boxheight, boxwidth, 5),
                                            new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxleft, boxtop, 5, boxheight),
                                            new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxleft+boxwidth-5, boxtop, 5, boxheight),
                                            new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

            
            // The arrow shows while entries remain below the bottom row, meaning the first shown
            // index is less than Count - 8; with eight or fewer entries it never shows. Its y is
            // row 7's box top plus 45 + 15, which is 531 at 720 high. The 13x7 source is drawn
            // doubled to 26x14 and tinted with TransitionAlpha rather than alpha.
            if (currFirstDisplayedScoreNum < (ScoreList.Count-8))
            {
                y = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + height + gap + 20 + 315 + boxheight + 15;
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(boxleft+boxwidth/2, y, 26, 14), new Rectangle(416, 896, 13, 7),
                                        Color.Lime * this.TransitionAlpha);
            }

            x = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            // Text rows start 15 pixels below the highlight box top (171 versus 156 at 720 high)
            // and 80 pixels right of the frame edge, which is 30 pixels inside the highlight box.
            y = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + height + gap + 35;

            x = x + 80;

            int currDisplayedScoreNum = 0;

            // Prints eight rows starting from currFirstDisplayedScoreNum at 45-pixel steps.
            // Indexes past the end of the list are skipped and leave blank rows; with 5 entries,
            // rows 0 to 4 are filled and rows 5 to 7 stay empty.
            for (int i = 0; i < 8; i++)
            {
                currDisplayedScoreNum = currFirstDisplayedScoreNum + i;
                if (currDisplayedScoreNum < ScoreList.Count)
                {
                    spriteBatch.DrawString(this.ScreenManager.Font, ScoreList[currDisplayedScoreNum], new Vector2(x, y + ((i * 45))),
                                    Color.White * alpha);
                }
            }


            // The batch is ended before base.Draw, so the base class's drawing comes after this
            // screen's content.
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
