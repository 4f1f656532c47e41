/*
 * Builds a secondary menu whose entries depend on the setup when it is constructed. KEYBOARD SETUP
 * appears only when none of the four logical gamers has a connected pad. The card album, vigilante
 * diary and reset-progress entries are hidden when Global.HIZBOLLIAMODE is on. Each Update polls
 * the pad of logical gamer One and recomputes SuperSecretButtons, which is handed to
 * OptionsMenuScreen when that entry is chosen. Every other entry pushes its own screen through the
 * ScreenManager.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace TaskForce
{
    /// <summary>
    /// The more menu gives the player extra options such as
    /// how to play, the card album, options and credits.
    /// </summary>
    class MoreMenuScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// These are fields so the constructor can hook their events; entries that are not added to
        /// MenuEntries stay wired but cannot be reached.
        /// </summary>
        MenuEntry vigilanteDiaryMenuEntry;
        MenuEntry optionsMenuEntry;
        MenuEntry progressMenuEntry;
        MenuEntry keybindingsGameMenuEntry;
        MenuEntry howtoplayGameMenuEntry;
        MenuEntry cardalbumMenuEntry;
        MenuEntry creditsGameMenuEntry;


        /// <summary>
        /// Constructor.
        /// </summary>
        public MoreMenuScreen()
            : base("")
        {

            // These starting values last only until the first Update, which overwrites every
            // holding flag from the live pad state.
            holdinglefttrigger = false;
            holdingrighttrigger = false;
            holdinga = true;
            holdingx = false;
            holdingy = false;
            holdingb = false;

            SuperSecretButtons = false;
            KeyBoardOnly = false;


            // Uses the same test as HowToPlayMenuScreen: the menu is keyboard-only only when all
            // four logical gamers' pads report disconnected, and this is checked once here.
            GamePadState gpstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gpstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gpstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gpstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!gpstate.IsConnected && !gpstate2.IsConnected && !gpstate3.IsConnected && !gpstate4.IsConnected)
                KeyBoardOnly = true;

            // Create our menu entries.
            vigilanteDiaryMenuEntry = new MenuEntry("VIGILANTE DIARY");
            cardalbumMenuEntry = new MenuEntry("ACHIEVEMENT CARD ALBUM");
            howtoplayGameMenuEntry = new MenuEntry("HOW TO PLAY");
            keybindingsGameMenuEntry = new MenuEntry("KEYBOARD SETUP");
            progressMenuEntry = new MenuEntry("RESET GAME PROGRESS");
            
            optionsMenuEntry = new MenuEntry("OPTIONS");
            creditsGameMenuEntry = new MenuEntry("CREDITS");
            MenuEntry backMenuEntry = new MenuEntry("BACK");
           

            // Hook up menu event handlers.
            cardalbumMenuEntry.Selected += CardAlbumMenuEntrySelected;
            howtoplayGameMenuEntry.Selected += HowToPlayGameMenuEntrySelected;
            keybindingsGameMenuEntry.Selected += KeyboardBindingsGameMenuEntrySelected;
            optionsMenuEntry.Selected += OptionsMenuEntrySelected;            
            progressMenuEntry.Selected += ProgressMenuEntrySelected;
            creditsGameMenuEntry.Selected += CreditsGameMenuEntrySelected;
            
            
            vigilanteDiaryMenuEntry.Selected += VigilanteDiaryMenuEntrySelected;
            backMenuEntry.Selected += OnCancel;
            

            // Add entries to the menu.            
            
            if (KeyBoardOnly)
                MenuEntries.Add(keybindingsGameMenuEntry);            
            
            // HOW TO PLAY is always present; it comes after KEYBOARD SETUP in keyboard-only mode
            // and is first otherwise.
            MenuEntries.Add(howtoplayGameMenuEntry);


            // These three entries are hidden together in this mode, while OPTIONS, CREDITS and
            // BACK are always added.
            if (!Global.HIZBOLLIAMODE)
                MenuEntries.Add(cardalbumMenuEntry);

            if (!Global.HIZBOLLIAMODE)
                MenuEntries.Add(vigilanteDiaryMenuEntry);

            if (!Global.HIZBOLLIAMODE)
                MenuEntries.Add(progressMenuEntry);
            
            MenuEntries.Add(optionsMenuEntry);
            MenuEntries.Add(creditsGameMenuEntry);
            
            MenuEntries.Add(backMenuEntry);

            
        }

        #endregion
        /// <summary>
        /// The last-read button states of logical gamer One's pad, refreshed every frame by
        /// GetInput.
        /// </summary>
        bool holdinglefttrigger;
        bool holdingrighttrigger;
        bool holdinga;
        bool holdingx;
        bool holdingy;
        bool holdingb;

        /// <summary>
        /// True only while the exact button combination tested in GetInput is held.
        /// </summary>
        bool SuperSecretButtons;
        bool KeyBoardOnly;

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first and then the pad is polled, even when another screen has
            // focus or covers this one, so the flag keeps tracking the pad while child screens are
            // open.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            GetInput(gameTime);
            
            
        }

        public void GetInput(GameTime gameTime)
        {


            // Only logical gamer One's pad is read, whichever player opened the menu.
            GamePadState gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            holdinglefttrigger = gamepadstate.IsButtonDown(Buttons.LeftTrigger);
            holdingrighttrigger = gamepadstate.IsButtonDown(Buttons.RightTrigger);
            holdinga = gamepadstate.IsButtonDown(Buttons.A);
            holdingx = gamepadstate.IsButtonDown(Buttons.X);
            holdingy = gamepadstate.IsButtonDown(Buttons.Y);
            holdingb = gamepadstate.IsButtonDown(Buttons.B);

            // The combination is left trigger and X held, with right trigger, Y and B released; A
            // is not part of the test. Any other state clears the flag, so the combination must be
            // held at the moment OPTIONS is chosen.
            if (holdinglefttrigger && holdingx && !holdingrighttrigger &&
                !holdingy && !holdingb)
                SuperSecretButtons = true;
            else
                SuperSecretButtons = false;

            
        }

        #region Handle Input

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Only forwards to the base cancel handling.
            base.OnCancel(playerIndex);
        }
        void KeyboardBindingsGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Global.Keyboard4P chooses the four-player bindings screen. Either screen is built
            // for PlayerIndex.One and added for logical gamer One's index rather than the
            // selecting player's.
            if (Global.Keyboard4P)
                ScreenManager.AddScreen(new KeyboardBindings4PScreen(PlayerIndex.One), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            else
                ScreenManager.AddScreen(new KeyboardBindingsScreenSimple(PlayerIndex.One), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
        }
        void CreditsGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            // The false argument is passed straight to CreditsScreen.
            ScreenManager.AddScreen(new CreditsScreen(e.PlayerIndex, false), e.PlayerIndex);

        }

        void HowToPlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            // In HIZBOLLIAMODE the topic menu is skipped and a controls page opens directly,
            // chosen by KeyBoardOnly the same way as in HowToPlayMenuScreen. Otherwise the full
            // HowToPlayMenuScreen opens.
            if (Global.HIZBOLLIAMODE)
            {
                if (KeyBoardOnly)
                    ScreenManager.AddScreen(new HowToPlayControls(e.PlayerIndex), e.PlayerIndex);
                else
                    ScreenManager.AddScreen(new HowToPlayScreen(), e.PlayerIndex);
            }
            else
            {
                ScreenManager.AddScreen(new HowToPlayMenuScreen(e.PlayerIndex), e.PlayerIndex);
            }
            
           

        }


        void CardAlbumMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new CardAlbumScreen(e.PlayerIndex), e.PlayerIndex);

        }


        void VigilanteDiaryMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The diary screen is given a fixed 0 rather than a player index.
            ScreenManager.AddScreen(new VigilanteDiaryMenuScreen(0), e.PlayerIndex);
        }

        void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            // Passes the flag's value at the moment of selection.
            ScreenManager.AddScreen(new OptionsMenuScreen(SuperSecretButtons), e.PlayerIndex);
        }

        void ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Reset options are reachable from here only when HIZBOLLIAMODE is off, since the
            // entry is added only then.
            ScreenManager.AddScreen(new GameProgressMenuScreen(e.PlayerIndex), e.PlayerIndex);
        }
        #endregion
    }
}
