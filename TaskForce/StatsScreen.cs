/*
 * Shows one player's combat statistics as a scrolling list of up to eight rows, with a detail
 * panel for the highlighted row, under a tab bar whose STATS label is outlined. The constructor
 * reads the player's global record once through PopulateStatTotal, which stores each category
 * total in a field, or -1 when a category is empty. GetStatTotal, GetStatName, GetStatDescription
 * and DrawStatIcon all map the same stat index 0–31 to that field, its label, its text and its
 * icon. Each frame, Update calls GetInput, which moves the highlight with key repeat and replaces
 * this screen with an ItemsCollectedScreen or a ScoreScreen on a trigger, Back or Tab press; a
 * blink timer drives the LEVELUP and PERKS alerts. Draw rebuilds the whole layout from the
 * viewport size every frame, skips each stat whose total is negative, and starts the list at
 * currFirstDisplayedStatNum.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace TaskForce
{
    /// <summary>
    /// Three index fields track the list: currHighlightedStatNum counts positions among the visible
    /// stats, currHighlightedSlotNum is the on-screen row (0–7), and currFirstDisplayedStatNum is
    /// the first visible stat. scrollDown and scrollUp keep first = stat − slot, so Draw only needs
    /// the slot and the first position to place the highlight and the rows.
    /// </summary>
    class StatsScreen : MenuScreen
    {
        /// <summary>
        /// Created lazily in LoadContent from the game's service container. A second LoadContent
        /// call keeps the existing manager instead of making another.
        /// </summary>
        ContentManager content;

        /// <summary>
        /// The physical pad this screen reads in GetInput and passes to the screens it opens.
        /// logicalGamerIndex is derived from it once and indexes every Global per-player array.
        /// </summary>
        PlayerIndex playerIndex;
        LogicalGamerIndex logicalGamerIndex;

        /// <summary>
        /// Tab captions drawn across the title bar at 170-pixel steps. Each label's leading space
        /// is part of the string that is measured when it is centred, and LEVELUP and PERKS get a
        /// "!" appended when they flash.
        /// </summary>
        string mainText1 = " LEVELUP";
        string mainText2 = " PERKS";
        string mainText3 = " LOOT";
        string mainText4 = " STATS";
        string mainText5 = " SCORES";

        // How far the move stick is offset.
        private const float MoveStickScale =    2;  // +/- normal.
        /// <summary>
        /// The negative factor flips the stick's Y axis, so pushing the stick up gives a negative
        /// movement.Y (scrollUp) and pulling it down gives a positive one (scrollDown). The
        /// magnitude does not matter, because GetInput only checks the sign of movement.
        /// </summary>
        private const float MoveStickScaleY = -2;  // +/- inverted.

        /// <summary>
        /// Set in the constructor only when none of the four logical gamers' pads reports
        /// connected. Draw then shows BACK/TAB/ESC key caps instead of the LT/RT/B button images.
        /// Input handling accepts both devices either way.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Countdown in milliseconds for the alert blink. Update keeps flashingshow true for 1000
        /// ms and false for 500 ms, giving a 1.5 s cycle that starts in the shown state.
        /// </summary>
        float flashingtimer = 1000;
        bool flashingshow = true;

        /// <summary>
        /// Write-only setters let the code that opens this screen seed the hold flags. Only
        /// holdingb is read before GetInput overwrites it, so HoldingB = true stops a B press still
        /// held from the previous screen from setting ShowTransition on the first frame.
        /// </summary>
        public bool HoldingA { set { holdinga = value; } }
        public bool HoldingB { set { holdingb = value; } }
        public bool HoldingX { set { holdingx = value; } }
        public bool HoldingY { set { holdingy = value; } }

        /// <summary>
        /// Row of the highlight inside the eight-row window, kept between 0 and 7 by the clamps in
        /// scrollDown and scrollUp. Draw multiplies it by the 45-pixel row pitch.
        /// </summary>
        int currHighlightedSlotNum = 0;
        /// <summary>
        /// Position of the highlight among the stats that are shown, not a stat index. It ranges
        /// from 0 to totalStatsDisplayed − 1, the bound scrollDown checks.
        /// </summary>
        int currHighlightedStatNum = 0;
        /// <summary>
        /// Number of visible stats scrolled past above the window. Draw starts its row counter at
        /// minus this value, so that many non-negative stats are skipped before drawing begins.
        /// </summary>
        int currFirstDisplayedStatNum = 0;

        /// <summary>
        /// Number of stat indices Draw walks. It matches the 32 cases (0–31) in GetStatTotal,
        /// GetStatName, GetStatDescription and DrawStatIcon, so those switches and this count must
        /// change together.
        /// </summary>
        int totalStats = 32;
        /// <summary>
        /// Count of stats with a row, built up by PopulateStatTotal: the three totals always add
        /// one each, and each category adds one only when its total is above zero. It bounds
        /// scrolling and decides whether the more-below arrow appears.
        /// </summary>
        int totalStatsDisplayed = 0;

        /// <summary>
        /// Key-repeat countdown in milliseconds, shared by both scroll directions. A fresh press
        /// sets it to 500 and each repeat resets it to 100.
        /// </summary>
        int scrollTimer = 1000;

        int ydrawoffsetforPC = 0;

        /// <summary>
        /// Stays false until the first frame of a B press. Draw then multiplies every colour by the
        /// screen's TransitionAlpha instead of 1, so the contents follow the transition fade.
        /// </summary>
        bool ShowTransition = false;

        #region Holding Booleans

        /// <summary>
        /// Previous-frame state per input, used for edge detection. The triggers act only on the
        /// frame their flag goes from false to true, and up/down use their flags to tell a fresh
        /// press from a held one.
        /// </summary>
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true, unlike the other flags, though the first GetInput replaces it with the real
        /// A state before anything reads it.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;

        #endregion

        #region Stats

        /// <summary>
        /// Totals read from Global.playerglobals for this player. They are filled once by
        /// PopulateStatTotal in the constructor and never refreshed while the screen is open.
        /// </summary>
        int totalDeaths = 0;
        int totalKills = 0;
        int bestCombo = 0;
        /// <summary>
        /// Index into BestComboByCharacter of the first character holding the best combo. It stays
        /// 0 when no entry beats the starting value of -1.
        /// </summary>
        int bestComboCharacter = 0;

        /// <summary>
        /// Each per-method total below ends as either a positive count or -1. The -1 makes
        /// GetStatTotal return a negative value, so Draw gives that category no row.
        /// </summary>
        int dashattackKills = 0;
        int bluntobjectKills = 0;
        int projectileKills = 0;
        int curbstompKills = 0;
        int jumpkickKills = 0;
        int craneattackKills = 0;
        int backfistKills = 0;
        int beeattackKills = 0;
        /// <summary>
        /// Comes from EnemiesConverted rather than the EnemyKillMethod array, but is hidden by the
        /// same -1 rule.
        /// </summary>
        int conversions = 0;
        int pummelattackKills = 0;
        int backbreakerattackKills = 0;
        int areastompKills = 0;
        int taserattackKills = 0;
        int headbuttKills = 0;
        int slingshotattackKills = 0;
        int bicyclekickattackKills = 0;
        int bombKills = 0;
        int legsweepattackKills = 0;
        int slapattackKills = 0;
        int gunKills = 0;
        int lucitegunKills = 0;
        int swordKills = 0;
        int psychicKills = 0;
        int fireballKills = 0;
        int balllightningKills = 0;
        int splashKills = 0;
        int slamKills = 0;
        int heartKills = 0;
        int chairspinKills = 0;
        
        #endregion

        /// <summary>
        /// Combined stick and d-pad direction for the current frame, rebuilt from scratch in each
        /// GetInput call.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);

        /// <summary>
        /// Reads the player's statistics once at creation, so totals changed while the screen is
        /// open do not show until a new StatsScreen is built.
        /// </summary>
        public StatsScreen(PlayerIndex PlayerIndex) : base("")
        {
            // Pad states for the four logical gamers are read here only to decide KeyBoardOnly.
            GamePadState player1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState player2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState player3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState player4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // One connected pad among the four is enough to show gamepad button hints, even when
            // it is not this screen's playerIndex.
            if (!player1.IsConnected && !player2.IsConnected && !player3.IsConnected && !player4.IsConnected) { KeyBoardOnly = true; }

            // Quarter-second fade-in. GetInput sets a matching TransitionOffTime before this
            // screen removes itself.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // This single blank entry is the screen's only menu entry; the stat rows are drawn
            // directly by Draw rather than through MenuEntries.
            MenuEntry tempEntry = new MenuEntry("");
            MenuEntries.Add(tempEntry);

            // Shifts the base menu's title origin 250 pixels down.
            this.TitleStartY += 250;
            this.playerIndex = PlayerIndex;
            // Must be set before PopulateStatTotal, which indexes every Global per-player array
            // with this value.
            this.logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);
            PopulateStatTotal();

            ydrawoffsetforPC = 50;
        }

        /// <summary>
        /// Only creates the content manager, rooted at "Content"; all textures and fonts used in
        /// Draw come from ScreenManager and Global.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
        }

        /// <summary>
        /// Base update first, so ScreenState and the transition values are current when GetInput
        /// checks for Active before swapping screens.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Input is read every frame, including during transitions; only the screen swaps are
            // gated on the Active state.
            GetInput(gameTime);

            // Blink state machine: at 0 ms or below, a shown state switches to hidden for 500 ms
            // and a hidden one back to shown for 1000 ms. Any overshoot below zero is dropped when
            // the timer is reset.
            flashingtimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (flashingtimer <= 0)
            {
                if (flashingshow == true)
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
        /// Every check ORs a gamepad button with a keyboard key, so both devices drive the same
        /// flags. Triggers swap screens, B sets ShowTransition, and the vertical direction scrolls
        /// with a 500 ms delay before repeating every 100 ms. The bumpers and the A, X and Y
        /// buttons only update their hold flags here.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            // Only the pad at playerIndex is read, while the keyboard is always read, so any
            // keyboard user can drive this player's stats screen.
            GamePadState state = GamePad.GetState(playerIndex);
            KeyboardState keyboard = Keyboard.GetState();

            // Left trigger or Back opens the items screen. holdinglefttrigger is set whether or
            // not the swap ran, so a held trigger fires once per press.
            if ((state.IsButtonDown(Buttons.LeftTrigger)) || (keyboard.IsKeyDown(Keys.Back)))
            {
                // Requiring Active blocks a second swap while this screen is still transitioning
                // in or out.
                if ((holdinglefttrigger == false)&&(this.ScreenState==ScreenState.Active))
                {
                    this.TransitionOffTime = TimeSpan.FromSeconds(0.25);
                    this.ScreenManager.PlayBlip1(); 
                    // Removing before adding means the new screen is added while this one is
                    // leaving, with the same playerIndex passed on so the new screen reads the
                    // same player.
                    this.ScreenManager.RemoveScreen(this);
                    this.ScreenManager.AddScreen(new ItemsCollectedScreen(playerIndex), playerIndex);
                
                }
                holdinglefttrigger = true;
            }
            else holdinglefttrigger = false;

            // Right trigger or Tab opens the score screen, following the same edge-triggered,
            // Active-only rule as the left trigger.
            if ((state.IsButtonDown(Buttons.RightTrigger)) || (keyboard.IsKeyDown(Keys.Tab)))
            {
                if ((holdingrighttrigger == false) && (this.ScreenState == ScreenState.Active))
                {
                    this.TransitionOffTime = TimeSpan.FromSeconds(0.25);
                    this.ScreenManager.PlayBlip1(); 
                    this.ScreenManager.RemoveScreen(this);
                    this.ScreenManager.AddScreen(new ScoreScreen(playerIndex), playerIndex);
                   
                }
                holdingrighttrigger = true;
            }
            else holdingrighttrigger = false;

            // Bumper and face-button states are recorded each frame from the keys bound in
            // Global.KeyBindings, but this screen takes no action on them.
            if ((state.IsButtonDown(Buttons.LeftShoulder))||(keyboard.IsKeyDown(Global.KeyBindings.LB)))
            {

                holdingleftbumper = true;

            }
            else holdingleftbumper = false;

            if ((state.IsButtonDown(Buttons.RightShoulder)) || (keyboard.IsKeyDown(Global.KeyBindings.RB)))
            {

                holdingrightbumper = true;

            }
            else holdingrightbumper = false;

            if ((state.IsButtonDown(Buttons.X))||(keyboard.IsKeyDown(Global.KeyBindings.X)))
            {

                holdingx = true;

            }
            else holdingx = false;

            if ((state.IsButtonDown(Buttons.Y))||(keyboard.IsKeyDown(Global.KeyBindings.Y)))
            {

                holdingy = true;

            }
            else holdingy = false;

            // Only the press edge sets ShowTransition; it is never cleared here, so Draw keeps
            // following TransitionAlpha from then on.
            if ((state.IsButtonDown(Buttons.B))||(keyboard.IsKeyDown(Global.KeyBindings.B)))
            {

                if (holdingb == false)
                    ShowTransition = true;

                holdingb = true;

            }
            else holdingb = false;

            if ((state.IsButtonDown(Buttons.A))||(keyboard.IsKeyDown(Global.KeyBindings.A)))
            {

                holdinga = true;

            }
            else holdinga = false;

            // The stick value is scaled first and the d-pad or arrow keys then overwrite an axis
            // with ±1. Only the signs are used below, so any deflection left after
            // GamePad.GetState's dead zone counts as a direction.
            movement.X = state.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = state.ThumbSticks.Left.Y * MoveStickScaleY;

            // Left is checked before right and up before down, so pressing both keys of an axis
            // resolves to left or up.
            if ((state.IsButtonDown(Buttons.DPadLeft))||(keyboard.IsKeyDown(Keys.Left)))
            {
                movement.X = -1;
            }
            else if ((state.IsButtonDown(Buttons.DPadRight))||(keyboard.IsKeyDown(Keys.Right)))
            {
                movement.X = +1;
            }

            if ((state.IsButtonDown(Buttons.DPadUp))||(keyboard.IsKeyDown(Keys.Up)))
            {
                movement.Y = -1;
            }
            else if ((state.IsButtonDown(Buttons.DPadDown))||(keyboard.IsKeyDown(Keys.Down)))
            {
                movement.Y = +1;
            }

            // The left and right flags are recorded but no horizontal action follows on this
            // screen.
            if (movement.X > 0)
            {
                holdingright = true;
            }
            else holdingright = false;

            if (movement.X < 0)
            {
                holdingleft = true;
            }
            else holdingleft = false;

            // A positive Y (stick pulled down, d-pad down or down arrow) scrolls down. For
            // example, holding down for 800 ms scrolls once at the press, again once the 500 ms
            // delay has run out, and then every further 100 ms, about four steps in total.
            if (movement.Y > 0)
            {
                // Fresh press: step at once and arm the 500 ms repeat delay.
                if (holdingup == false)
                {
                    scrollDown();
                    holdingup = true;
                    scrollTimer = 500;
                }
                else
                {
                    // Held: count down with this frame's elapsed time and step again each time the
                    // timer reaches zero, rearming at the 100 ms repeat rate.
                    scrollTimer -= gameTime.ElapsedGameTime.Milliseconds;
                    if (scrollTimer <= 0)
                    {
                        scrollDown();
                        scrollTimer = 100;
                    }
                }
            }
            else holdingup = false;

            // A negative Y (stick pushed up, d-pad up or up arrow) scrolls up with the same 500
            // ms/100 ms repeat scheme, using holdingdown as its press flag.
            if (movement.Y < 0)
            {
                if (holdingdown == false)
                {
                    scrollUp();
                    holdingdown = true;
                    scrollTimer = 500;
                }

                // This countdown also runs on the press frame, right after the 500 ms reset, so
                // the first repeat comes one frame's time sooner than in the downward branch.
                scrollTimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (scrollTimer <= 0)
                {
                    scrollUp();
                    scrollTimer = 100;
                }
            }
            else holdingdown = false;
        }

        /// <summary>
        /// Moves the highlight one visible stat down. The row moves until it reaches slot 7; after
        /// that the list scrolls under it. For example, with 10 visible stats at slot 7 and
        /// position 7, one step sets first = 1 and position = 8, and the slot goes to 8 and is
        /// clamped back to 7.
        /// </summary>
        void scrollDown()
        {
            // Stops at the last visible stat, so with totalStatsDisplayed at 0 or 1 nothing moves
            // and no blip plays.
            if (currHighlightedStatNum < totalStatsDisplayed-1)
            {
                ScreenManager.PlayBlip1();
                
                // The window only scrolls when the highlight is already on the bottom row.
                if (currHighlightedSlotNum == 7)
                    currFirstDisplayedStatNum++;

                currHighlightedStatNum++;
                currHighlightedSlotNum++;

                // Clamp after the increment keeps the slot inside the eight-row window that Draw
                // lays out.
                if (currHighlightedSlotNum > 7)
                    currHighlightedSlotNum = 7;
            }
        }

        /// <summary>
        /// Mirror of scrollDown: the row moves up to slot 0, then the window scrolls back, keeping
        /// first = position − slot. Nothing happens at the first position.
        /// </summary>
        void scrollUp()
        {
            if (currHighlightedStatNum > 0)
            {
                ScreenManager.PlayBlip1();

                // On the top row the window shifts up one; first cannot drop below 0, because
                // position is above 0 here and slot is 0, so first = position > 0.
                if (currHighlightedSlotNum == 0)
                    currFirstDisplayedStatNum--;

                currHighlightedStatNum--;
                currHighlightedSlotNum--;

                // Clamp restores slot 0 after the decrement takes it to -1.
                if (currHighlightedSlotNum < 0)
                    currHighlightedSlotNum = 0;
            }
        }

        /// <summary>
        /// One pass over the player's Global record, run once from the constructor. Kills and
        /// deaths are summed over every character, best combo is the maximum over characters, and
        /// each category is taken from one or more EnemyKillMethod slots. The three totals always
        /// count toward totalStatsDisplayed; a category counts only when its total is above 0 and
        /// is otherwise set to -1 so Draw hides it.
        /// </summary>
        void PopulateStatTotal()
        {
            int i = 0;

            // Adds onto the field's starting value of 0, so the sum is correct only for this
            // single call per instance.
            for (i = 0; i < Global.playerglobals[(int)logicalGamerIndex].CharacterKills.Length; i++)
            {
                totalKills = totalKills + Global.playerglobals[(int)logicalGamerIndex].CharacterKills[i];
            }
            // Total kills always gets a row, even when the sum is 0.
            totalStatsDisplayed++;

            totalDeaths = 0;
            for (i = 0; i < Global.playerglobals[(int)logicalGamerIndex].PlayerDeathsByCharacter.Length; i++)
            {
                totalDeaths = totalDeaths + Global.playerglobals[(int)logicalGamerIndex].PlayerDeathsByCharacter[i];
            }
            totalStatsDisplayed++;
            // Starting at -1 lets any combo of 0 or more win. If the array is empty or holds only
            // negative values, bestCombo stays -1 and Draw skips that row.
            bestCombo = -1;
            for (i = 0; i < Global.playerglobals[(int)logicalGamerIndex].BestComboByCharacter.Length; i++)
            {

                // Strict less-than keeps the first character on ties: for entries {3, 7, 7},
                // bestCombo ends at 7 and bestComboCharacter at 1.
                if (bestCombo < Global.playerglobals[(int)logicalGamerIndex].BestComboByCharacter[i])
                {
                    bestCombo = Global.playerglobals[(int)logicalGamerIndex].BestComboByCharacter[i];
                    bestComboCharacter = i;

                }
            }
            totalStatsDisplayed++;

            // Dash attack kills are the sum of eight EnemyKillMethod slots; bicyclekick is one of
            // them and is also reported alone in bicyclekickattackKills.
            dashattackKills = dashattackKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.flashdive];
            dashattackKills = dashattackKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.flashkickclosedstance];
            dashattackKills = dashattackKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.flashkickopenstance];
            dashattackKills = dashattackKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.flashspinkick];
            dashattackKills = dashattackKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.flashsweepkick];
            dashattackKills = dashattackKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.supermanpunch];
            dashattackKills = dashattackKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.flashwolfball];
            dashattackKills = dashattackKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.bicyclekick];

            // A zero sum becomes -1, the value GetStatTotal hands to Draw as "no row".
            if (dashattackKills > 0) totalStatsDisplayed++;
            else dashattackKills = -1;

            // Single-slot categories copy the array value directly instead of adding onto the
            // field.
            bluntobjectKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.bluntobject];

            if (bluntobjectKills > 0) totalStatsDisplayed++;
            else bluntobjectKills = -1;

            // Projectile kills sum seventeen thrown-object slots, so the row appears if any one of
            // them is non-zero.
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectileammobox];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectileany];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectilebarrel];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectilecake];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectilecrate];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectiledog];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectileknife];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectilelog];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectilenewspaper];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectileperson];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectilerocks];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectilesmartcar];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectilesoda];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectilesurfboard];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectiletrash];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectiletree];
            projectileKills = projectileKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.projectilecow];

            if (projectileKills > 0) totalStatsDisplayed++;
            else projectileKills = -1;

            curbstompKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.curbstomp];

            if (curbstompKills > 0) totalStatsDisplayed++;
            else curbstompKills = -1;

            jumpkickKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.jumpkick];

            if (jumpkickKills > 0) totalStatsDisplayed++;
            else jumpkickKills = -1;

            craneattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.cranekick];

            if (craneattackKills > 0) totalStatsDisplayed++;
            else craneattackKills = -1;

            backfistKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.spinningbackfist];

            if (backfistKills > 0) totalStatsDisplayed++;
            else backfistKills = -1;

            beeattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.bees];

            if (beeattackKills > 0) totalStatsDisplayed++;
            else beeattackKills = -1;

            // Uses the conversion counter rather than a kill slot, with the same 0 → -1 hiding.
            conversions = Global.playerglobals[(int)logicalGamerIndex].EnemiesConverted;

            if (conversions > 0) totalStatsDisplayed++;
            else conversions = -1;

            pummelattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.liftandpummel];

            if (pummelattackKills > 0) totalStatsDisplayed++;
            else pummelattackKills = -1;

            backbreakerattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.backbreaker];

            if (backbreakerattackKills > 0) totalStatsDisplayed++;
            else backbreakerattackKills = -1;

            areastompKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.superstomp];

            if (areastompKills > 0) totalStatsDisplayed++;
            else areastompKills = -1;

            taserattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.stungun];

            if (taserattackKills > 0) totalStatsDisplayed++;
            else taserattackKills = -1;

            headbuttKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.headbutt];

            if (headbuttKills > 0) totalStatsDisplayed++;
            else headbuttKills = -1;

            // Slingshot kills combine the plain, fireball and grenade slingshot slots.
            slingshotattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.slingshot];
            slingshotattackKills = slingshotattackKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.slingshotfireball];
            slingshotattackKills = slingshotattackKills + Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.slingshotgrenade];

            if (slingshotattackKills > 0) totalStatsDisplayed++;
            else slingshotattackKills = -1;

            // Reads the same slot already added into dashattackKills, so one kill of this type
            // raises both rows.
            bicyclekickattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.bicyclekick];

            if (bicyclekickattackKills > 0) totalStatsDisplayed++;
            else bicyclekickattackKills = -1;

            bombKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.bomb];

            if (bombKills > 0) totalStatsDisplayed++;
            else bombKills = -1;

            legsweepattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.legsweep];

            if (legsweepattackKills > 0) totalStatsDisplayed++;
            else legsweepattackKills = -1;

            slapattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.slap];

            if (slapattackKills > 0) totalStatsDisplayed++;
            else slapattackKills = -1;

            gunKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.bullet];

            if (gunKills > 0) totalStatsDisplayed++;
            else gunKills = -1;

            lucitegunKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.lucitebullet];

            if (lucitegunKills > 0) totalStatsDisplayed++;
            else lucitegunKills = -1;

            swordKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.chopchopsword];

            if (swordKills > 0) totalStatsDisplayed++;
            else swordKills = -1;

            psychicKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.psychicpush];

            if (psychicKills > 0) totalStatsDisplayed++;
            else psychicKills = -1;

            fireballKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.playerfireball];

            if (fireballKills > 0) totalStatsDisplayed++;
            else fireballKills = -1;

            balllightningKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.playerballlightning];

            if (balllightningKills > 0) totalStatsDisplayed++;
            else balllightningKills = -1;

            splashKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.splash];

            if (splashKills > 0) totalStatsDisplayed++;
            else splashKills = -1;

            slamKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.slam];

            if (slamKills > 0) totalStatsDisplayed++;
            else slamKills = -1;

            heartKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.hearts];

            if (heartKills > 0) totalStatsDisplayed++;
            else heartKills = -1;

            chairspinKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[(int)StrikeMethod.kodoshinprojectile];

            if (chairspinKills > 0) totalStatsDisplayed++;
            else chairspinKills = -1;
        }

        /// <summary>
        /// Maps a stat index to its stored total. The case order here, not the order in
        /// PopulateStatTotal, sets the row order on screen (slap kills come at 12, ahead of pummel
        /// kills). Values are either ≥ 0 to show or -1 to hide.
        /// </summary>
        int GetStatTotal(int statNum)
        {
            switch (statNum)
            {
                case 0: return totalKills;
                case 1: return totalDeaths;
                case 2: return bestCombo;
                case 3: return dashattackKills;
                case 4: return bluntobjectKills;
                case 5: return projectileKills;
                case 6: return curbstompKills;
                case 7: return jumpkickKills;
                case 8: return craneattackKills;
                case 9: return backfistKills;
                case 10: return beeattackKills;
                case 11: return conversions;
                case 12: return slapattackKills;
                case 13: return pummelattackKills;
                case 14: return backbreakerattackKills;
                case 15: return areastompKills;
                case 16: return taserattackKills;
                case 17: return headbuttKills;
                case 18: return slingshotattackKills;
                case 19: return bicyclekickattackKills;
                case 20: return bombKills;
                case 21: return legsweepattackKills;
                case 22: return gunKills;
                case 23: return lucitegunKills;
                case 24: return swordKills;
                case 25: return psychicKills;
                case 26: return fireballKills;
                case 27: return balllightningKills;
                case 28: return splashKills;
                case 29: return slamKills;
                case 30: return heartKills;
                case 31: return chairspinKills;
                // Out-of-range indices return -1, the same hidden marker used for empty
                // categories.
                default: return -1;
            }
        }

        /// <summary>
        /// Row labels, upper-cased at every call and requested again each frame by Draw for the
        /// list and the detail panel title.
        /// </summary>
        string GetStatName(int statNum)
        {
            switch (statNum)
            {
                case 0: return "Total Kills".ToUpper();
                case 1: return "Total Deaths".ToUpper(); 
                case 2: return "Longest Combo".ToUpper();   
                case 3: return "Dash Attack Kills".ToUpper();
                case 4: return "Blunt Object Kills".ToUpper();
                case 5: return "Projectile Kills".ToUpper();
                case 6: return "Curb Stomp Kills".ToUpper();
                case 7: return "Jump Kick Kills".ToUpper();
                case 8: return "Crane Kick Kills".ToUpper();
                case 9: return "Backfist Kills".ToUpper();
                case 10: return "Bee Kills".ToUpper();
                case 11: return "Enemies Converted".ToUpper();
                case 12: return "Slap Kills".ToUpper();
                case 13: return "Pummel Kills".ToUpper();
                case 14: return "Backbreaker Kills".ToUpper();
                case 15: return "Area Stomp Kills".ToUpper();
                case 16: return "Stun Guns Kills".ToUpper();
                case 17: return "Headbutt Kills".ToUpper();
                case 18: return "Slingshot Kills".ToUpper();
                case 19: return "Bicycle Kick Kills".ToUpper();
                case 20: return "Bomb Kills".ToUpper();
                case 21: return "Leg Sweep Kills".ToUpper();
                case 22: return "Gun Kills".ToUpper();
                case 23: return "Lucite Gun Kills".ToUpper();
                case 24: return "Sword Kills".ToUpper();
                case 25: return "Psychic Kills".ToUpper();
                case 26: return "Fireball Kills".ToUpper();
                case 27: return "Ball Lightning Kills".ToUpper();
                case 28: return "Splash Attack Kills".ToUpper();
                case 29: return "Slam Attack Kills".ToUpper();
                case 30: return "Heart Kick Kills".ToUpper();
                case 31: return "Chair Tantrum Kills".ToUpper();
                // An unknown index gives an empty label rather than throwing.
                default: return "";
            }
        }

        /// <summary>
        /// Detail-panel text for the highlighted stat, wrapped by ParseText to the panel width
        /// before drawing.
        /// </summary>
        string GetStatDescription(int statNum)
        {
            switch (statNum)
            {
                case 0: return "The total number of enemies defeated.";
                case 1: return "The total number of player deaths.";
                case 2: return "The longest hit combo attained using any playable character.";
                case 3: return "The total number of enemies defeated using dash attacks.";
                case 4: return "The total number of enemies defeated by swinging blunt objects (shovels, bats, hammers, etc.).";
                case 5: return "The total number of enemies defeated by having an object (trashcan, rock, barrel, etc.) thrown at them.";
                case 6: return "The total number of enemies defeated using curb stomp attacks.";
                case 7: return "The total number of enemies defeated using jump kick attacks.";
                case 8: return "The total number of enemies defeated using Dr. Karate's Crane Kick attack.";
                case 9: return "The total number of enemies defeated using Dr. Karate's Spinning Backfist attack.";
                case 10: return "The total number of enemies defeated using the Beekeeper's Bee attack.";
                case 11: return "The total number of enemies converted using Hella Fistgerald's Flirtatious attack.";
                case 12: return "The total number of enemies defeated using Slap Attacks.";
                case 13: return "The total number of enemies defeated using Steroid Jackson's Lift and Pummel attack.";
                case 14: return "The total number of enemies defeated using backbreakers.";
                case 15: return "The total number of enemies defeated using Area Stomp attacks.";
                case 16: return "The total number of enemies defeated using O'Grady's Taser attack.";
                case 17: return "The total number of enemies defeated using headbutt attacks.";
                case 18: return "The total number of enemies defeated using Kid Justice's Slingshot attack.";
                case 19: return "The total number of enemies defeated using Kid Justice's Bicycle Kick attack.";
                case 20: return "The total number of enemies defeated using De Capitan's Bomb attack.";
                case 21: return "The total number of enemies defeated using De Capitan's Leg Sweep attack.";
                case 22: return "The total number of enemies defeated using Hand Guns.";
                case 23: return "The total number of enemies defeated using Rolf Vantrell's Lucite Gun.";
                case 24: return "The total number of enemies defeated using Lady Chop Chop's Sword attack.";
                case 25: return "The total number of enemies defeated using Ash's Psychic Slap attack.";
                case 26: return "The total number of enemies defeated using Dr. Karate's Fireball attack.";
                case 27: return "The total number of enemies defeated using Zotmeister's Ball Lightning attack.";
                case 28: return "The total number of enemies defeated using Splash attacks.";
                case 29: return "The total number of enemies defeated using Slam attacks.";
                case 30: return "The total number of enemies defeated using Hella's Heart Kick.";
                case 31: return "The total number of enemies defeated using Kodoshin's Chair Tantrum.";
                default: return "";
            }
        }
        /// <summary>
        /// Draws one icon for the stat centred horizontally in the detail panel. Each case picks a
        /// sheet and a source cell, and a stat index outside 0–31 draws nothing.
        /// </summary>
        void DrawStatIcon(int statNum, SpriteBatch spriteBatch, int currentHighlightXpos, int currentHighlightWidth, int currentHighlightYpos, int currentHighlightHeight, float AdjustedTransitionAlpha)
        {
            switch (statNum)
            {
                case 0:
                    // Character icons copy a 40×40 source cell into 120×120, a 3× scale. The icon
                    // is centred on the panel's middle x (−60) and on a point 30% down its height
                    // (−60); with a 360-pixel panel the top is 108 − 60 = 48 pixels below the
                    // panel top.
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[1], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0, 0, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 1:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(280, 80, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 2:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[3], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(320, 200, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 3:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[2], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(280, 120, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 4:
                    // This object icon scales a 25×20 cell to 125×100 (5×) and sits 50 rather than
                    // 60 above the 30% line, matching its 100-pixel height.
                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 50, 125, 100), new Rectangle(536, 685, 25, 20), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 5:
                    // This object icon scales a 25×25 cell to 100×100 (4×) and is still offset 60
                    // to the left, so it sits 10 pixels left of centre.
                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 50, 100, 100), new Rectangle(97, 1184, 25, 25), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 6:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[4], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(80, 80, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 7:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[5], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(280, 120, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 8:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0, 240, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 9:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(120, 40, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 10:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[2], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(160, 80, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 11:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[3], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(80, 160, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 12:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[3], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(40, 240, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 13:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[1], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(200, 240, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 14:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[1], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(120, 80, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 15:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[1], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(80, 80, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 16:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[4], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0, 200, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 17:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[4], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(40, 80, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 18:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[5], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(40, 120, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 19:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[5], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(240, 40, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 20:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[7], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(120, 80, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 21:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[7], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(320, 200, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 22:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[6], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0, 240, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 23:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[8], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(40, 240, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 24:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[14], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(120, 80, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 25:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[9], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0, 280, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 26:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(240, 240, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 27:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[10], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(240, 240, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 28:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(80, 80, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 29:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[2], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(320, 80, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 30:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[3], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(280, 40, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;
                case 31:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[11], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0, 0, 40, 40), Color.White * (AdjustedTransitionAlpha));
                    break;

            }
        }

        /// <summary>
        /// Greedy word wrap: words are appended with a trailing space, and once the line plus the
        /// next word would exceed the box width, the line is closed with '\n'. Only textBox.Width
        /// limits the result, and a single word longer than the width stays whole on its own line.
        /// </summary>
        string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string nextchunk = string.Empty;
            string line = string.Empty;
            // Splitting on single spaces gives empty chunks for runs of spaces, which then add
            // extra spaces to the output.
            string[] chunks = text.Split(' ');

            foreach (string chunk in chunks)
            {
                // Compares the length of the measured size vector, which combines the text's width
                // and height, multiplied by scale, with the box width.
                if (font.MeasureString(nextchunk + chunk).Length() * scale > textBox.Width)
                {
                    // The current line is closed before the new word is added, so the word that
                    // overflowed starts the next line. If the first word alone is too wide, the
                    // output begins with an empty line.
                    line = line + nextchunk + '\n';
                    nextchunk = string.Empty;
                }

                // Each word keeps a trailing space, so the last line and the result end with one.
                nextchunk = nextchunk + chunk + ' ';
            }

            // The last, still-open line is appended without a newline.
            return line + nextchunk;
        }

        /// <summary>
        /// Draws everything in one Immediate sprite batch, in back-to-front order: the background,
        /// the title bar and tabs, the grid panel, the input hints, the row highlight, the
        /// more-below arrow, the visible rows, and the detail panel with its icon. Positions come
        /// from viewport fractions plus fixed pixel offsets and are recomputed every frame.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {

            // Full opacity until a B press sets ShowTransition; after that every colour multiplied
            // by this value follows the transition fade.
            float AdjustedTransitionAlpha = 1;
            if (ShowTransition == true)
                AdjustedTransitionAlpha = this.TransitionAlpha;

            int xborder = 50;
            int yborder = 50;

            Vector2 basePosition = new Vector2(xborder, yborder);

            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            basePosition.X = basePosition.X - (transitionOffset * 200);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;


            // A scale of (1, 1, 0) and a zero translation leave x and y unchanged, so screen
            // coordinates are used as written.
            Matrix globalTransformation = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // Imports spritebatch to the class, starts spritebatch with options that allow it to be scaled correctly.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, globalTransformation);




            int currentHighlightXpos = 0;
            int currentHighlightWidth = 0;
            int currentHighlightYpos = 0;
            int currentHighlightHeight = 0;

            int secondHighlightXpos = 0;
            int secondHighlightWidth = 0;
            int secondHighlightYpos = 0;
            int secondHighlightHeight = 0;

            int ygap = 4;






            // One texel of PixelSheet is stretched over the whole viewport as the backdrop, with
            // PointClamp keeping it a flat colour.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * AdjustedTransitionAlpha);






            // 10% margins on each side; at 1280×720 this gives x = 128 and y = 72, with an 80%
            // (1024-pixel) content width.
            xborder = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            yborder = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);

            currentHighlightXpos = xborder;
            currentHighlightYpos = yborder;
            currentHighlightWidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
            currentHighlightHeight = 60;



            // Title bar frame at 70% of the current alpha, 60 pixels high, holding the gamer tag
            // and the five tab labels.
            spriteBatch.Draw(ScreenManager.titleFrameTexture, new Rectangle(currentHighlightXpos, currentHighlightYpos, currentHighlightWidth, currentHighlightHeight), Color.White * (0.7f * AdjustedTransitionAlpha));



            // The player's current character is cast to TaskForceMember and used as the column
            // index into the per-character perk and attribute arrays.
            TaskForceMember tempCharacter = (TaskForceMember)Global.playercharacter[(int)logicalGamerIndex];
            string tag = Global.playergamertagshort[(int)logicalGamerIndex];
            spriteBatch.DrawString(ScreenManager.SmallFont, tag, new Vector2(currentHighlightXpos + 35, currentHighlightYpos + 23), Color.White * AdjustedTransitionAlpha);
            bool noperkpoints = true;
            // Unspent perk points or attribute points turn the matching tab into a yellow alert.
            if (Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)tempCharacter] > 0) noperkpoints = false;
            bool noskillpoints = true;
            if (Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)tempCharacter, (int)PlayerAttributeType.Points] > 0) noskillpoints = false;

            // While an alert is on, the label is drawn only during the 1000 ms shown phase and
            // disappears during the 500 ms hidden phase, giving the blink.
            if (noskillpoints == false)
            {
                // The "!" is appended but the x offset is measured without it, so the text is
                // centred on the label without the mark.
                if (flashingshow == true)
                    spriteBatch.DrawString(ScreenManager.Font, mainText1 + "!", new Vector2(currentHighlightXpos + 213 - ScreenManager.Font.MeasureString(mainText1).X / 2, currentHighlightYpos + 22), Color.Yellow * AdjustedTransitionAlpha);
            }
            else spriteBatch.DrawString(ScreenManager.Font, mainText1, new Vector2(currentHighlightXpos + 213 - ScreenManager.Font.MeasureString(mainText1).X / 2, currentHighlightYpos + 22), Color.White * AdjustedTransitionAlpha);
            if (noperkpoints == false)
            {
                if (flashingshow == true)
                    spriteBatch.DrawString(ScreenManager.Font, mainText2 + "!", new Vector2(currentHighlightXpos + 383 - ScreenManager.Font.MeasureString(mainText2).X / 2, currentHighlightYpos + 22), Color.Yellow * AdjustedTransitionAlpha);
            }
            else spriteBatch.DrawString(ScreenManager.Font, mainText2, new Vector2(currentHighlightXpos + 383 - ScreenManager.Font.MeasureString(mainText2).X / 2, currentHighlightYpos + 22), Color.White * AdjustedTransitionAlpha);
            // Tab centres sit at +213, +383, +553, +723 and +893 from the frame's left edge, 170
            // pixels apart, each shifted left by half its label width.
            spriteBatch.DrawString(ScreenManager.Font, mainText3, new Vector2(currentHighlightXpos + 553 - ScreenManager.Font.MeasureString(mainText3).X / 2, currentHighlightYpos + 22), Color.White * AdjustedTransitionAlpha);
            spriteBatch.DrawString(ScreenManager.Font, mainText4, new Vector2(currentHighlightXpos + 723 - ScreenManager.Font.MeasureString(mainText4).X / 2, currentHighlightYpos + 22), Color.White * AdjustedTransitionAlpha);
            spriteBatch.DrawString(ScreenManager.Font, mainText5, new Vector2(currentHighlightXpos + 893 - ScreenManager.Font.MeasureString(mainText5).X / 2, currentHighlightYpos + 22), Color.White * AdjustedTransitionAlpha);

            // Four 5-pixel lime bars outline a 170×30 box starting 70 left of the STATS centre
            // (+723), marking this screen's tab.
            secondHighlightXpos = currentHighlightXpos + 723 - 70;
            secondHighlightYpos = currentHighlightYpos + 12;
            secondHighlightWidth = 170;
            secondHighlightHeight = 30;
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(secondHighlightXpos, secondHighlightYpos, secondHighlightWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(secondHighlightXpos, secondHighlightYpos + secondHighlightHeight, secondHighlightWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(secondHighlightXpos, secondHighlightYpos, 5, secondHighlightHeight), new Rectangle(1, 0, 1, 1), Color.Lime *AdjustedTransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(secondHighlightXpos + secondHighlightWidth - 5, secondHighlightYpos, 5, secondHighlightHeight), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);



            // The main panel starts 4 pixels (ygap) below the title bar and fills the rest of the
            // 80% height less 64; at 720 high it starts at y = 136 and is 576 − 64 = 512 tall.
            currentHighlightYpos += currentHighlightHeight + ygap;
            currentHighlightWidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
            currentHighlightHeight = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.8) - 64;


            // hori lines
            int lines = (currentHighlightHeight - 20) / 25;
            // vert lines
            int vlines = (currentHighlightWidth - 20) / 25;

            // The remainder plus 10 shifts the grid so the spare space splits around it. At
            // 1280×720: (512 − 20)/25 = 19 horizontal lines starting 492 % 25 + 10 = 27 down, and
            // (1024 − 20)/25 = 40 vertical lines starting 1004 % 25 + 10 = 14 in.
            int offsetlefttop = (currentHighlightHeight - 20) % 25+10;
            int offsetlefttopvert = (currentHighlightWidth - 20) % 25+10;


            // Horizontal grid lines are 3 pixels thick on a 25-pixel pitch, drawn in lime at 40%
            // of the current alpha.
            for (int i = 0; i < lines; i++)
            {

                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(currentHighlightXpos, currentHighlightYpos+offsetlefttop+i*25, currentHighlightWidth, 3), new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * AdjustedTransitionAlpha);
            }

            // Vertical grid lines use the same 3-pixel width, 25-pixel pitch and 40% lime.
            for (int i = 0; i < vlines; i++)
            {

                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(currentHighlightXpos + offsetlefttopvert + i * 25, currentHighlightYpos, 3, currentHighlightHeight), new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * AdjustedTransitionAlpha);
            }

            // The frame texture is drawn after the grid, so it covers the lines at 70% alpha.
            spriteBatch.Draw(ScreenManager.mainFrameTexture, new Rectangle(currentHighlightXpos, currentHighlightYpos, currentHighlightWidth, currentHighlightHeight), Color.White * (0.7f * AdjustedTransitionAlpha));



            // Footer hints are anchored near the horizontal centre, 50 pixels above the bottom
            // margin; the gamepad layout uses the −20 x offset.
            currentHighlightXpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5) - 20;
            currentHighlightYpos = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;


            // Keyboard hints are centred as a group: their total width is measured first and half
            // of it is taken off the centre x.
            if (KeyBoardOnly == true)
            {
                currentHighlightXpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
                // The width sums three key caps, three labels, 5-pixel gaps after each cap and
                // 15-pixel gaps between pairs. It adds exactly the same advances the drawing code
                // below applies, so the group stays centred.
                int length = Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                length += 5 + (int)ScreenManager.Font.MeasureString("PREV").X + 15 + 5 + (int)ScreenManager.Font.MeasureString("NEXT").X + 15 + 5 + (int)ScreenManager.Font.MeasureString("EXIT").X;
                currentHighlightXpos -= length / 2;
                Vector2 drawPosB = new Vector2(currentHighlightXpos, currentHighlightYpos + 10);

                // Key caps are drawn 10 pixels higher than their labels, then y is restored before
                // each label is drawn.
                drawPosB.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("BACK", spriteBatch, drawPosB, AdjustedTransitionAlpha);
                drawPosB.Y += 10;
                drawPosB.X += (Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + 5);
                spriteBatch.DrawString(ScreenManager.Font, "PREV", drawPosB, Color.Yellow * AdjustedTransitionAlpha);
                drawPosB.X += ((int)ScreenManager.Font.MeasureString("PREV").X + 15);

                drawPosB.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("TAB", spriteBatch, drawPosB, AdjustedTransitionAlpha);
                drawPosB.Y += 10;
                drawPosB.X += (Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + 5);
                spriteBatch.DrawString(ScreenManager.Font, "NEXT", drawPosB, Color.Yellow * AdjustedTransitionAlpha);
                drawPosB.X += ((int)ScreenManager.Font.MeasureString("NEXT").X + 15);

                drawPosB.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, drawPosB, AdjustedTransitionAlpha);
                drawPosB.Y += 10;
                drawPosB.X += (Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5);
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", drawPosB, Color.Yellow * AdjustedTransitionAlpha);
            }
            else
            {
                // Each 20×20 button image uses a bottom-left origin (0, 20) at 2× scale, so the
                // 40×40 image ends at y + 10 just above its label. The three buttons sit at −100,
                // 0 and +100 from the anchor.
                spriteBatch.Draw(ScreenManager.LTButtonImage, new Vector2(currentHighlightXpos - 100, currentHighlightYpos + 10), new Rectangle(0, 0, 20, 20), Color.White * AdjustedTransitionAlpha, 0, new Vector2(0, 20), 2f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(ScreenManager.Font, "PREV", new Vector2(currentHighlightXpos - 100, currentHighlightYpos + 20), Color.Yellow * AdjustedTransitionAlpha);

                spriteBatch.Draw(ScreenManager.RTButtonImage, new Vector2(currentHighlightXpos, currentHighlightYpos + 10), new Rectangle(0, 0, 20, 20), Color.White * AdjustedTransitionAlpha, 0, new Vector2(0, 20), 2f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(ScreenManager.Font, "NEXT", new Vector2(currentHighlightXpos, currentHighlightYpos + 20), Color.Yellow * AdjustedTransitionAlpha);

                spriteBatch.Draw(ScreenManager.BButtonImage, new Vector2(currentHighlightXpos + 100, currentHighlightYpos + 10), new Rectangle(0, 0, 20, 20), Color.White * AdjustedTransitionAlpha, 0, new Vector2(0, 20), 2f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(currentHighlightXpos + 100, currentHighlightYpos + 20), Color.Yellow * AdjustedTransitionAlpha);
            }

            // highlight of the selected stat
            secondHighlightYpos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + ygap + 20 + currHighlightedSlotNum * 45;
            // The row highlight box starts at the list top, 0.1 H + 60 + 4 + 20, and moves 45
            // pixels per slot. At 720 high, slot 0 is at y = 156 and slot 7 at 471, 15 pixels
            // above each row's text at 171 + 45 × slot.
            secondHighlightXpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + 50;
            secondHighlightWidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4 - 25);
            secondHighlightHeight = 45;
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(secondHighlightXpos, secondHighlightYpos, secondHighlightWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(secondHighlightXpos, secondHighlightYpos + secondHighlightHeight, secondHighlightWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(secondHighlightXpos, secondHighlightYpos, 5, secondHighlightHeight), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(secondHighlightXpos + secondHighlightWidth - 5, secondHighlightYpos, 5, secondHighlightHeight), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);

            // The arrow appears when stats remain below the eight-row window; with 10 visible
            // stats it shows while currFirstDisplayedStatNum is 0 or 1.
            if (currFirstDisplayedStatNum<totalStatsDisplayed-8)
            {
                // 315 is 7 rows × 45, so with the box height and a 15-pixel gap the arrow sits
                // just below the eighth row's highlight.
                int yy = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + ygap + 20 + 315+secondHighlightHeight+15;

                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(secondHighlightXpos + secondHighlightWidth / 2 , yy, 26, 14), new Rectangle(416, 896, 13, 7), Color.Lime * TransitionAlpha);
            }

            // Row limit shared with the slot clamps (0–7) in scrollDown and scrollUp.
            int maxvisibleoptions = 8;

            // Keeps stat 0 if no drawn row matches the highlighted slot, so the detail panel
            // always has a stat to show.
            int optionToHighlight = 0;

            currentHighlightXpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            // Text rows start 35 pixels below the title bar plus gap and are indented 80 pixels,
            // 15 pixels inside the highlight box's top edge.
            currentHighlightYpos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + ygap + 35;

            int xprint = currentHighlightXpos + 80;
            int yprint = currentHighlightYpos;

            // Starting at −currFirstDisplayedStatNum makes the first visible stats count up to
            // zero without being drawn. For example, with first = 2 the first two non-negative
            // stats are skipped and the third is drawn in slot 0.
            int displayStatNum = 0;
            displayStatNum -= currFirstDisplayedStatNum;

            for (int i = 0; i < totalStats; i++)
            {
                // Negative totals are the hidden marker, so they neither take a row nor advance
                // the counter, which keeps slot numbers in step with totalStatsDisplayed.
                if (GetStatTotal(i) >= 0)
                {
                    // Only stats at or past the scroll position are drawn; earlier ones just
                    // advance the counter.
                    if (displayStatNum >= 0)
                    {

                        // draw stats

                        spriteBatch.DrawString(ScreenManager.Font, GetStatName(i) + ":" + GetStatTotal(i).ToString(), new Vector2(xprint , yprint), Color.White * AdjustedTransitionAlpha);


                        // Rows share the 45-pixel pitch used by the highlight box.
                        yprint += 45;

                        // The stat drawn in the highlighted slot becomes the one shown in the
                        // detail panel.
                        if (displayStatNum == currHighlightedSlotNum)
                        {
                            optionToHighlight = i;
                        }

                        displayStatNum++;



                    }
                    else displayStatNum++;
                }


                // Stops after eight drawn rows; hidden or skipped stats never reach this limit,
                // because the counter only rises on shown stats and is below zero for skipped
                // ones.
                if (displayStatNum >= maxvisibleoptions) break;

            }




            // Detail panel on the right half: at 1280×720 it is 412 × 360 pixels at (690, 156),
            // outlined with four 5-pixel lime bars like the row highlight.
            currentHighlightXpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5) + 50;
            currentHighlightYpos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + ygap + 20;
            currentHighlightWidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4) - 100;
            currentHighlightHeight = 360;

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(currentHighlightXpos, currentHighlightYpos, currentHighlightWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(currentHighlightXpos, currentHighlightYpos + currentHighlightHeight, currentHighlightWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(currentHighlightXpos, currentHighlightYpos, 5, currentHighlightHeight), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(currentHighlightXpos + currentHighlightWidth - 5, currentHighlightYpos, 5, currentHighlightHeight), new Rectangle(1, 0, 1, 1), Color.Lime * AdjustedTransitionAlpha);

            // Stat name centred on the panel's middle x, 25 pixels below its top.
            spriteBatch.DrawString(ScreenManager.Font, GetStatName(optionToHighlight), new Vector2(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - (int)(ScreenManager.Font.MeasureString(GetStatName(optionToHighlight)).X * 0.5), currentHighlightYpos + 25), Color.White * AdjustedTransitionAlpha);

            // Only the width of the rectangle passed in (the panel width − 30) affects wrapping.
            // The text itself is drawn at 30% of the panel height + 68, which is y + 176 for a
            // 360-pixel panel, below the icon that ends at y + 168.
            spriteBatch.DrawString(ScreenManager.Font, ParseText(GetStatDescription(optionToHighlight), new Rectangle(currentHighlightXpos + 15, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 48 + 20, currentHighlightWidth - 30, (int)(currentHighlightHeight * 0.7) - 96 - 20), ScreenManager.Font, 1), new Vector2(currentHighlightXpos + 15, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) + 48 + 20), Color.White * AdjustedTransitionAlpha);




            // The icon is drawn after the text with the same panel rectangle, so both use one
            // layout.
            DrawStatIcon(optionToHighlight, spriteBatch, currentHighlightXpos, currentHighlightWidth, currentHighlightYpos, currentHighlightHeight, AdjustedTransitionAlpha);

            // Ends this batch before the base draw, which draws with its own batch.
            spriteBatch.End();



            // The base menu drawing runs last, over everything drawn above.
            base.Draw(gameTime);
        }
    }
}
