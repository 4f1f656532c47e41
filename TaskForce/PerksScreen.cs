/*
 * Shows one gamer's perks for a chosen character and lets the player buy them with that
 * character's perk points, reading and writing the Global.playerglobals entry picked by the
 * gamer's logical index. The constructor reveals perks from each character's level and purchases,
 * LoadContent picks the character and calls RecalculatePerkInfo, and Update calls GetInput each
 * frame unless the screen is covered or a popup is up. GetInput switches screens, cycles unlocked
 * characters and moves a cursor through an eight-slot scrolling window. Choosing the menu entry
 * runs PurchasePerk, whose confirmation box's Accepted handler unlocks the perk, spends the point,
 * saves and re-sorts the list.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    /// <summary>
    /// This screen lets the player view and purchase perks for each character.
    /// </summary>
    internal partial class PerksScreen : MenuScreen
    {

        #region Fields

        /// <summary>
        /// Left stick values are multiplied by these to build movement; the Y factor is negative so
        /// pushing the stick up gives a negative Y, the same convention the D-pad and arrow keys
        /// use below, where up is -1 and down is +1.
        /// </summary>
        private const float MoveStickScale = 2.0f;
        private const float MoveStickScaleY = -2.0f;

        /// <summary>
        /// Created in LoadContent on first load and passed to CharacterAnimation to load the
        /// preview sprites.
        /// </summary>
        ContentManager content;

        private CharacterAnimation animation;

        /// <summary>
        /// Number of characters the constructor's reveal loop and the bumper cycling cover; indices
        /// 0 to 22 are valid, and characterColors has exactly this many entries.
        /// </summary>
        private int numberOfActiveCharacters = 23;

        /// <summary>
        /// Perk indices for the current character in display order, filled by
        /// RecalculateSortedPerkOrder: purchased perks first, then revealed unpurchased ones. Each
        /// call writes only the leading entries; the rest keep -1 or the values an earlier call
        /// left.
        /// </summary>
        private int[] SortedPerkOrder = new int[40] {-1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                                                     -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                                                     -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
                                                     -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};

        private PlayerIndex playerIndex;
        private LogicalGamerIndex logicalGamerIndex;
        /// <summary>
        /// Set to true when none of the four logical gamers has a connected pad at construction;
        /// GetPerkDescription passes it on so descriptions name keyboard keys rather than
        /// controller buttons.
        /// </summary>
        private bool KeyBoardOnly = false;

        /// <summary>
        /// Working copy of each character's spendable perk points, copied from playerglobals for
        /// the first numberOfActiveCharacters entries in the constructor and written back after
        /// every purchase, so the two stay equal.
        /// </summary>
        private int[] PerkPointsToAssign = new int[30];

        #endregion

        #region Properties

        /// <summary>
        /// Index of the character whose perks are shown; LoadContent replaces any value set before
        /// it with Global.playercharacter for this gamer.
        /// </summary>
        private TaskForceMember characternum = TaskForceMember.drkarate;
        public TaskForceMember CharacterNum
        {
            get
            {
                return characternum;
            }
            set
            {
                characternum = value;
            }
        }

        /// <summary>
        /// Milliseconds left in the current blink phase; Update toggles flashingshow, leaving it
        /// true for 1000 ms and false for 500 ms.
        /// </summary>
        private float flashingtimer = 1000.0f;
        private bool flashingshow = true;
        private int ydrawoffsetforPC = 0;

        private string mainText1 = " LEVELUP";
        private string mainText2 = " PERKS";
        private string mainText3 = " LOOT";
        private string mainText4 = " STATS";
        private string mainText5 = " SCORES";

        /// <summary>
        /// Set on each fresh press of B in GetInput.
        /// </summary>
        private bool ShowTransition = false;

        /// <summary>
        /// Let the creating screen pass on which face buttons are already down.
        /// </summary>
        public bool HoldingA { set { holdinga = value; } }
        public bool HoldingB { set { holdingb = value; } }
        public bool HoldingX { set { holdingx = value; } }
        public bool HoldingY { set { holdingy = value; } }

        /// <summary>
        /// Each holding flag records whether its input was down on the previous read, so one-shot
        /// actions fire once per press rather than every frame while held.
        /// </summary>
        private bool holdinglefttrigger = false;
        private bool holdingrighttrigger = false;
        private bool holdingleftbumper = false;
        private bool holdingrightbumper = false;
        private bool holdingleft = false;
        private bool holdingright = false;
        private bool holdingup = false;
        private bool holdingdown = false;
        /// <summary>
        /// Starts true, so an A already held when the screen opens counts as held.
        /// </summary>
        private bool holdinga = true;
        private bool holdingx = false;
        private bool holdingy = false;
        private bool holdingb = false;

        private Vector2 movement = new Vector2(0, 0);

        /// <summary>
        /// Cursor state: the slot is the row among the TotalVisiblePerks drawn rows (0 to 7), the
        /// visible-perk number is the position in the whole revealed list, and
        /// currFirstDisplayedPerkNum is the list position drawn in slot 0, so slot always equals
        /// visible-perk number minus first displayed. currHighlightedPerkNumOutOfAllPerks is the
        /// perk index PurchasePerk and the accept handler act on.
        /// </summary>
        private int currHighlightedSlotNum = 0;
        private int currHighlightedPerkNumOutOfVisiblePerks = 0;
        private int currHighlightedPerkNumOutOfAllPerks = 0;
        private int currFirstDisplayedPerkNum = 0;
        private int totalUnhiddenPerks = 18;
        private int totalPerksThatCanBeUnhidden = 18;
        private int TotalVisiblePerks = 8;
        /// <summary>
        /// Milliseconds until the next auto-repeat scroll while up or down is held.
        /// </summary>
        private int scrollTimer = 1000;

        /// <summary>
        /// Tint per character, indexed by CharacterNum, used for the perk icon square.
        /// </summary>
        private readonly Color[] characterColors = new Color[]
        {
            Color.Aquamarine, Color.Red, Color.Yellow, Color.Magenta, Color.LightGoldenrodYellow, Color.DarkOrange, Color.SkyBlue, Color.Green, // drkarate, pistolman, ninjayes, macknife, diko, tank, bouncer, spellguy
            Color.White, Color.DarkRed, Color.Red, Color.DarkGoldenrod, Color.Brown, Color.CornflowerBlue, Color.Pink, Color.Red, // cupidyes, egirl, bomberman, clown, schwarzwalker, weightlifter, marauder, sweetie
            Color.Green, Color.Red, Color.Gold, Color.SkyBlue, Color.MediumVioletRed, Color.Purple, Color.Orange // zombiepinkie, searcher, stagehand, vultureboss, neoskeletor, tightsguy, joe
        };

        /// <summary>
        /// Mirrors ScreenManager.popupshowing each Update; while it is true, input is not read.
        /// </summary>
        private bool showingMessageBox = false;

        #endregion


        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public PerksScreen(PlayerIndex playerindex)
            : base("")
        {
            // Probe the pads of all four logical gamers; only when none is connected does the
            // screen switch to keyboard prompts.
            GamePadState testState0 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState testState1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState testState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState testState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (testState0.IsConnected == false && testState1.IsConnected == false && testState2.IsConnected == false && testState3.IsConnected == false)
                KeyBoardOnly = true;
            Global.CheckForDLC();

            TransitionOnTime = System.TimeSpan.FromSeconds(0.25);

            // logicalGamerIndex is derived from the physical pad index and selects the
            // Global.playerglobals entry for everything below.
            this.playerIndex = playerindex;
            logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);

            // Runs before the loop because the loop reads Global.PerkOrder, whose row j lists
            // character j's perk indices in reveal order.
            Global.InitPerkOrder();

            int i = 0;
            int j = 0;
            // For every active character, clears PerksHidden for the first three perks in its
            // order, for any purchased perk, and for further order positions by level: one more at
            // 3, two at 5, one at 7, two at 9, one at 11, two at 13, then one at each of 15
            // through 25. Example: a level 9 character has order positions 0 to 8 revealed; level
            // 25 reveals all 18. Perks are only unhidden here, never hidden again.
            for (j = 0; j < numberOfActiveCharacters; j++)
            {
                // Make sure base perk 1-3 are unhidden
                i = Global.PerkOrder[j, 0];
                Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                i = Global.PerkOrder[j, 1];
                Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                i = Global.PerkOrder[j, 2];
                Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;

                // Make sure purchased perks are unhidden
                for (int k = 0; k < 40; k++)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[j, k] == 1)
                        Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, k] = 0;
                }

                int currLevelForCharacter = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[j, (int)PlayerAttributeType.Level];
                if (currLevelForCharacter >= 3)
                {
                    i = Global.PerkOrder[j, 3];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 5)
                {
                    i = Global.PerkOrder[j, 4];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                    i = Global.PerkOrder[j, 5];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 7)
                {
                    i = Global.PerkOrder[j, 6];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 9)
                {
                    i = Global.PerkOrder[j, 7];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                    i = Global.PerkOrder[j, 8];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 11)
                {
                    i = Global.PerkOrder[j, 9];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 13)
                {
                    i = Global.PerkOrder[j, 10];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                    i = Global.PerkOrder[j, 11];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 15)
                {
                    i = Global.PerkOrder[j, 12];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 17)
                {
                    i = Global.PerkOrder[j, 13];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 19)
                {
                    i = Global.PerkOrder[j, 14];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 21)
                {
                    i = Global.PerkOrder[j, 15];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 23)
                {
                    i = Global.PerkOrder[j, 16];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }
                if (currLevelForCharacter >= 25)
                {
                    i = Global.PerkOrder[j, 17];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, i] = 0;
                }

            }

            // A single entry with empty text; its Selected event is the screen's purchase action,
            // so choosing it runs PurchasePerk for whichever perk is highlighted.
            MenuEntry menuEntry = new MenuEntry("");
            menuEntry.Selected += PurchasePerk;
            MenuEntries.Add(menuEntry);

            TitleStartY += 250;

            for (int levelpointsi = 0; levelpointsi < numberOfActiveCharacters; levelpointsi++)
            {
                PerkPointsToAssign[levelpointsi] = Global.playerglobals[(int)logicalGamerIndex].PerkPoints[levelpointsi];
            }

            ydrawoffsetforPC = 50;

        }


        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public override void LoadContent()
        {
            // The content manager is created only once, so a second load reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            characternum = (TaskForceMember)Global.playercharacter[(int)logicalGamerIndex];

            // Preview animation for the selected character; bumper presses later change its
            // CharacterNumber instead of rebuilding it.
            animation = new CharacterAnimation(content, 4.0f, (int)CharacterNum, true, 0);

            // Must follow the character assignment above, since it resets the cursor and rebuilds
            // the sorted list for that character.
            RecalculatePerkInfo();                        

        }

        #endregion


        #region Update and Draw


        /// <summary>
        /// Updates the state of the screen. Input is only read while the screen
        /// is not covered and no message box is showing.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // base.Update runs first so transition and focus state are current before input is
            // read.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            showingMessageBox = this.ScreenManager.popupshowing;

            // Skipping input while a popup is up also keeps the highlighted perk fixed between
            // PurchasePerk and ConfirmPerkPurchaseMessageBoxAccepted, which reads it again.
            if ((!coveredByOtherScreen) && (!showingMessageBox))
                GetInput(gameTime);

            // Example: starting at 1000 with 16 ms frames, flashingshow turns false after 63
            // frames and back to true about 500 ms later. Any overshoot below zero is dropped
            // because the timer is reset rather than added to.
            flashingtimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (flashingtimer <= 0)
            {
                if (flashingshow)
                {
                    flashingshow = false;
                    flashingtimer = 500f;
                }
                else
                {
                    flashingshow = true;
                    flashingtimer = 1000f;
                }
            }

        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Runs when the menu entry is chosen and does nothing unless the character has at least
        /// one point to spend. Each failed prerequisite check shows a one-button message box naming
        /// the perk needed and stops. A perk that passes and is not yet owned gets a confirmation
        /// box whose Accepted event performs the purchase; an owned perk produces no box.
        /// </summary>
        private void PurchasePerk(object sender, PlayerIndexEventArgs e)
        {
            if (PerkPointsToAssign[(int)characternum] > 0 && currHighlightedPerkNumOutOfAllPerks >= 0)
            {
                string confirmationtext = "";

                // For drkarate, perks 21 and 22 both need perk 1, and 22 also needs 21. Example:
                // with perk 1 owned and 21 not, choosing 22 reports perk 21.
                if (CharacterNum == TaskForceMember.drkarate && (currHighlightedPerkNumOutOfAllPerks == 22 ||
                                                                 currHighlightedPerkNumOutOfAllPerks == 21))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 1] == 0)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 1] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }
                    else if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 21] == 0 &&
                              currHighlightedPerkNumOutOfAllPerks == 22)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 21] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }
                }

                // The kid, beekeeper, robotunicorn and ogrady blocks apply the same rule: perk 22
                // needs perk 21.
                if (CharacterNum == TaskForceMember.kid && currHighlightedPerkNumOutOfAllPerks == 22)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 21] == 0)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 21] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }
                }

                if (CharacterNum == TaskForceMember.beekeeper && currHighlightedPerkNumOutOfAllPerks == 22)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 21] == 0)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 21] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }
                }

                if (CharacterNum == TaskForceMember.robotunicorn && currHighlightedPerkNumOutOfAllPerks == 22)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 21] == 0)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 21] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }
                }

                if (CharacterNum == TaskForceMember.ogrady && currHighlightedPerkNumOutOfAllPerks == 22)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 21] == 0)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 21] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }
                }

                // For decapitan, and hella below, perk 21 needs perk 20.
                if (CharacterNum == TaskForceMember.decapitan && currHighlightedPerkNumOutOfAllPerks == 21)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 20] == 0)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 20] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }
                }

                if (CharacterNum == TaskForceMember.hella && currHighlightedPerkNumOutOfAllPerks == 21)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 20] == 0)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 20] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }
                }

                // For preston the chain is 20, then 21, then 22, each needing the one before.
                if (CharacterNum == TaskForceMember.preston && (currHighlightedPerkNumOutOfAllPerks == 21 ||
                                                                currHighlightedPerkNumOutOfAllPerks == 22))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 20] == 0 &&
                        currHighlightedPerkNumOutOfAllPerks == 21)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 20] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }
                    else if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 21] == 0 &&
                              currHighlightedPerkNumOutOfAllPerks == 22)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 21] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }
                }

                // For goldmohamed and steroid, perk 22 needs perk 21.
                if (CharacterNum == TaskForceMember.goldmohamed || CharacterNum == TaskForceMember.steroid)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 21] == 0 &&
                        currHighlightedPerkNumOutOfAllPerks == 22)
                    {
                        confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 21] + ".";
                        MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                        ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                        return;
                    }                    
                }

                // Rules for every character: perk 8 needs 7 and perk 17 needs 9. They share one
                // if/else chain with the purchase branch, so a failed check skips the purchase
                // without a return.
                if (currHighlightedPerkNumOutOfAllPerks == 8 &&
                    Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 7] == 0)
                {
                    confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 7] + ".";
                    MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                    ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                }
                else if (currHighlightedPerkNumOutOfAllPerks == 17 &&
                         Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, 9] == 0)
                {
                    confirmationtext = "You must first purchase " + Global.PerkNames[(int)CharacterNum, 9] + ".";
                    MessageBoxScreen confirmPerkPurchaseMessageBoxFail = new MessageBoxScreen(confirmationtext, 1);
                    ScreenManager.AddScreen(confirmPerkPurchaseMessageBoxFail, e.PlayerIndex);
                }
                else if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, currHighlightedPerkNumOutOfAllPerks] == 0)
                {
                    // Reached only when the highlighted perk is not yet unlocked.
                    confirmationtext = "Purchase Perk and Save Game?";
                    MessageBoxScreen confirmPerkPurchaseMessageBox = new MessageBoxScreen(confirmationtext);

                    confirmPerkPurchaseMessageBox.Accepted += ConfirmPerkPurchaseMessageBoxAccepted;

                    ScreenManager.AddScreen(confirmPerkPurchaseMessageBox, playerIndex);
                }
            }
        }

        /// <summary>
        /// Sets the unlocked flag, spends one point and copies the new count back to playerglobals,
        /// applies the immediate effects of a few perk indices, saves, plays a sound and rebuilds
        /// the sorted order so the new perk joins the purchased group. PurchasePerk checked that at
        /// least one point remained before offering the box.
        /// </summary>
        private void ConfirmPerkPurchaseMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)characternum, currHighlightedPerkNumOutOfAllPerks] = 1;
            PerkPointsToAssign[(int)characternum]--;
            Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)characternum] = PerkPointsToAssign[(int)characternum];

            // Perk-specific effects: index 2 raises max health by 20 (100 becomes 120), index 3
            // raises max special by 20, index 13 adds 2 to the Points attribute, and index 12 sets
            // the ring type to RingOfPower.
            if (currHighlightedPerkNumOutOfAllPerks == 2)
                Global.playerglobals[(int)logicalGamerIndex].CharacterMaxHealth[(int)characternum] += 20;
            else if (currHighlightedPerkNumOutOfAllPerks == 3)
                Global.playerglobals[(int)logicalGamerIndex].CharacterMaxSpecial[(int)characternum] += 20;

            if (currHighlightedPerkNumOutOfAllPerks == 13)
                Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)PlayerAttributeType.Points] += 2;

            if (currHighlightedPerkNumOutOfAllPerks == 12)
                Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)PlayerAttributeType.CharacterRingType] = (int)TFRingName.RingOfPower;

            // Saving comes after every change above, so the save holds both the unlocked flag and
            // the reduced point count.
            Global.SaveProgress();
            Global.ScreenManager.PlaySound(Global.ScreenManager.savecomplete, .33f * Global.SoundEffectsVolume,
                                                  0.0f, 0.0f, false, false, false, false);

            // Unlike RecalculatePerkInfo, this leaves the cursor where it is.
            RecalculateSortedPerkOrder();

        }

        /// <summary>
        /// Reads this screen's pad and the keyboard each frame; every action has a key as well as a
        /// button. One-shot actions compare the current state with the holding flag from the
        /// previous frame.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState currentState = GamePad.GetState(playerIndex);

            KeyboardState keyStateVar = Keyboard.GetState();

            // Back or the left trigger opens the level-up screen, but only while this screen is
            // fully Active; a press during a transition still sets the flag, so it will not fire
            // once the transition ends until released and pressed again.
            if (currentState.IsButtonDown(Buttons.LeftTrigger) || keyStateVar.IsKeyDown(Keys.Back))
            {
                if (holdinglefttrigger == false)
                {
                    if (this.ScreenState == ScreenState.Active)
                    {
                        TransitionOffTime = System.TimeSpan.FromSeconds(0.25);
                        ScreenManager.PlayBlip1();
                        ScreenManager.RemoveScreen(this);
                        ScreenManager.AddScreen(new LevelUpScreen(playerIndex, false, false), playerIndex);
                    }
                }
                holdinglefttrigger = true;
            }
            else
                holdinglefttrigger = false;

            // Tab or the right trigger opens ItemsCollectedScreen with the same once-per-press and
            // Active rules.
            if (currentState.IsButtonDown(Buttons.RightTrigger) || keyStateVar.IsKeyDown(Keys.Tab))
            {
                if (holdingrighttrigger == false)
                {
                    if (this.ScreenState == ScreenState.Active)
                    {
                        TransitionOffTime = System.TimeSpan.FromSeconds(0.25);
                        ScreenManager.PlayBlip1();
                        ScreenManager.RemoveScreen(this);
                        ScreenManager.AddScreen(new ItemsCollectedScreen(playerIndex), playerIndex);
                    }
                }
                holdingrighttrigger = true;
            }
            else
                holdingrighttrigger = false;

            // Z or the left bumper steps to the previous character, wrapping from 0 to 22 and
            // skipping any with CharactersUnlocked at 0; the loop ends only on an unlocked
            // character, so at least one must be unlocked. Example: from 0 with 22 locked and 21
            // unlocked, it lands on 21.
            if (currentState.IsButtonDown(Buttons.LeftShoulder) || keyStateVar.IsKeyDown(Keys.Z))
            {
                if (holdingleftbumper == false)
                {
                    do
                    {
                        CharacterNum--;
                        if ((int)CharacterNum < 0)
                            CharacterNum = (TaskForceMember)(numberOfActiveCharacters-1);
                    }
                    while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)CharacterNum] == 0);
                    // After the new pick: rebuild perk info (cursor back to the top), switch the
                    // preview, and store the choice in playercharacter and the tagNewChar game
                    // condition so it lasts beyond this screen.
                    RecalculatePerkInfo();                    
                    animation.CharacterNumber = (int)CharacterNum;
                    Global.playercharacter[(int)logicalGamerIndex] = (int)CharacterNum;
                    Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)CharacterNum;                                
                }
                holdingleftbumper = true;
            }
            else 
                holdingleftbumper = false;

            // X or the right bumper steps to the next unlocked character, wrapping from 22 to 0,
            // then updates the same state.
            if (currentState.IsButtonDown(Buttons.RightShoulder) || keyStateVar.IsKeyDown(Keys.X))
            {
                if (holdingrightbumper == false)
                {
                    do
                    {
                        CharacterNum++;
                        if ((int)CharacterNum > numberOfActiveCharacters-1)
                            CharacterNum = TaskForceMember.drkarate;
                    }
                    while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)CharacterNum] == 0);
                    RecalculatePerkInfo();                    
                    animation.CharacterNumber = (int)CharacterNum;
                    Global.playercharacter[(int)logicalGamerIndex] = (int)CharacterNum;
                    Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)CharacterNum;                                
                }
                holdingrightbumper = true;
            }
            else
                holdingrightbumper = false;

            // X, Y and A only track held state here; B also sets ShowTransition on a fresh press.
            if (currentState.IsButtonDown(Buttons.X) ||
                keyStateVar.IsKeyDown(Global.KeyBindings.X))
            {
                holdingx = true;
            }
            else
                holdingx = false;

            if (currentState.IsButtonDown(Buttons.Y) ||
                keyStateVar.IsKeyDown(Global.KeyBindings.Y))
            {
                holdingy = true;
            }
            else
                holdingy = false;

            if (currentState.IsButtonDown(Buttons.B) ||
                keyStateVar.IsKeyDown(Global.KeyBindings.B))
            {
                if (holdingb == false)
                    ShowTransition = true;
                holdingb = true;
            }
            else
                holdingb = false;

            if (currentState.IsButtonDown(Buttons.A) || keyStateVar.IsKeyDown(Keys.Space))
            {
                holdinga = true;
            }
            else
                holdinga = false;

            // The stick sets movement first, then the D-pad or arrow keys override it with -1 or
            // +1 on each axis; left wins over right and up over down when both are held.
            movement.X = currentState.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = currentState.ThumbSticks.Left.Y * MoveStickScaleY;

            if (currentState.IsButtonDown(Buttons.DPadLeft) || keyStateVar.IsKeyDown(Keys.Left))
            {
                movement.X = -1;
            }
            else if (currentState.IsButtonDown(Buttons.DPadRight) || keyStateVar.IsKeyDown(Keys.Right))
            {
                movement.X = 1;
            }
            if (currentState.IsButtonDown(Buttons.DPadUp) || keyStateVar.IsKeyDown(Keys.Up))
            {
                movement.Y = -1;
            }
            else if (currentState.IsButtonDown(Buttons.DPadDown) || keyStateVar.IsKeyDown(Keys.Down))
            {
                movement.Y = 1;
            }

            // These two flags only record the horizontal direction; no scrolling is tied to them
            // here.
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

            // Positive Y means down. It scrolls at once, then auto-repeats after a 500 ms delay
            // every 100 ms. Example with 16 ms frames held for 700 ms: scrolls at the press, near
            // 500 ms, near 600 ms and near 700 ms.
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

            // Negative Y scrolls up with the same timing, except the countdown also runs on the
            // press frame itself. Both directions share scrollTimer.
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
        /// Moves the highlight one place down the list while it is before position 17
        /// (totalPerksThatCanBeUnhidden - 1). In the bottom slot the window scrolls instead: from
        /// slot 7 at position 7, first displayed becomes 1, position becomes 8 and the slot stays
        /// 7. The blip plays only when the cursor moves.
        /// </summary>
        private void scrollDown()
        {
            if (currHighlightedPerkNumOutOfVisiblePerks < totalPerksThatCanBeUnhidden-1)
            {
                ScreenManager.PlayBlip1();
                if (currHighlightedSlotNum == TotalVisiblePerks-1)
                    currFirstDisplayedPerkNum++;
                currHighlightedPerkNumOutOfVisiblePerks++;
                currHighlightedSlotNum++;
                if (currHighlightedSlotNum > TotalVisiblePerks-1)
                    currHighlightedSlotNum = TotalVisiblePerks-1;
            }
        }

        /// <summary>
        /// Mirror of scrollDown: in slot 0 the window start drops by one. At position 0 nothing
        /// moves and no sound plays.
        /// </summary>
        private void scrollUp()
        {
            if (currHighlightedPerkNumOutOfVisiblePerks > 0)
            {
                ScreenManager.PlayBlip1();
                if (currHighlightedSlotNum == 0)
                    currFirstDisplayedPerkNum--;
                currHighlightedPerkNumOutOfVisiblePerks--;
                currHighlightedSlotNum--;
                if (currHighlightedSlotNum < 0)
                    currHighlightedSlotNum = 0;
            }
        }

        /// <summary>
        /// Rebuilds SortedPerkOrder for the current character from the first 18 positions of its
        /// PerkOrder row in two passes: unlocked perks first, then perks neither unlocked nor
        /// hidden, each group keeping PerkOrder's relative order. Example: an order beginning 5, 2,
        /// 9 with 2 purchased and 5 and 9 revealed gives 2, 5, 9. Hidden unpurchased perks are left
        /// out.
        /// </summary>
        private void RecalculateSortedPerkOrder()
        {
            int totalPerks = 18;
            int simplifiedordernum = 0;
            int actualordernum = 0;
            int j = 0;

            for (j = 0; j < totalPerks; j++)
            {
                actualordernum = Global.PerkOrder[(int)CharacterNum, j];
                if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, actualordernum] == 1)
                {
                    SortedPerkOrder[simplifiedordernum] = actualordernum;
                    simplifiedordernum++;                    
                }
            }
            for (j = 0; j < totalPerks; j++)
            {
                actualordernum = Global.PerkOrder[(int)CharacterNum, j];
                if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, actualordernum] == 0 &&
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[(int)CharacterNum, actualordernum] == 0)
                {
                    SortedPerkOrder[simplifiedordernum] = actualordernum;
                    simplifiedordernum++;                    
                }
            }

        }

        /// <summary>
        /// Resets the cursor to the top, counts over all 40 perk indices those shown as revealed
        /// (hidden flag clear or purchased), then rebuilds the sorted order. Called on load and
        /// whenever the character changes.
        /// </summary>
        private void RecalculatePerkInfo()
        {
            currHighlightedSlotNum = 0;
            currHighlightedPerkNumOutOfVisiblePerks = 0;
            currHighlightedPerkNumOutOfAllPerks = 0;
            currFirstDisplayedPerkNum = 0;
            totalUnhiddenPerks = 0;

            for (int j = 0; j < 40; j++)
            {
                if (Global.playerglobals[(int)logicalGamerIndex].PerksHidden[(int)CharacterNum, j] == 0 ||
                    Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, j] == 1)
                {
                    totalUnhiddenPerks++;
                }
            }

            RecalculateSortedPerkOrder();

        }


        #endregion

        #region Paint / Misc

        /// <summary>
        /// Perk names are upper-cased for display.
        /// </summary>
        private string GetPerkName(int perkNum)
        {
            return Global.PerkNames[(int)CharacterNum, perkNum].ToUpper();
        }
        /// <summary>
        /// The description goes through the Global replacement helper with KeyBoardOnly, so its
        /// input references match the device in use.
        /// </summary>
        private string GetPerkDescription(int perkNum)
        {
            string inputText = Global.PerkDescriptions[(int)CharacterNum, perkNum];
            string outputText = Global.ReplaceStringComponentsWithKeyboardOrControllerValues(inputText, KeyBoardOnly);
            return outputText;
        }

        /// <summary>
        /// Draws the icon of a perk above its description: a blank square in the character's colour.
        /// </summary>
        private void DrawPerkIcon(int perkNum, SpriteBatch spriteBatch, int x, int width, int y, int height, float alpha)
        {
            // Draws a 64 by 64 square centred horizontally in the span from x to x + width with
            // its top at y, stretching the single pixel at (1, 0) of PixelSheet; the colour is
            // multiplied by alpha to fade it. Example: x = 100 and width = 200 put the left edge
            // at 168.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                new Rectangle(x + width / 2 - 32, y, 64, 64),
                new Rectangle(1, 0, 1, 1), characterColors[(int)CharacterNum] * alpha);
        }

        /// <summary>
        /// Greedy word wrap: text is split on single spaces, and before each word is added the
        /// pending line plus that word is measured; if it is too wide, the pending line is closed
        /// with a newline. A word too wide on its own still goes on its own line unbroken, and if
        /// it is the first word the result starts with an empty line. Every line keeps a trailing
        /// space.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, 
                                               SpriteFont font, int scale)
        {

            string line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                // Length() is the magnitude of the measured width and height vector, so the line
                // height also counts toward the limit, scaled by scale.
                if (font.MeasureString(line + word).Length() * scale > 
                    textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = string.Empty;
                }

                line = line + word + ' ';
            }

            return (returnString + line);
        }

        #endregion
    }
}
