/*
 * Main menu that runs first. Its constructor polls the four logical gamepads to choose keyboard or
 * controller mode and the matching move list, then builds entries from Global mode flags and from
 * whether player one's save file exists. The start and continue entries both lead to PlayGame,
 * which resets campaign globals and loads saved progress when present. It then either goes
 * straight into gameplay or sends players to character select, depending on which scenes player
 * one has beaten. Other handlers set the roster and game mode before opening character select.
 * Nearly all state is kept in Global and shared with other screens.
 */
using System;
using System.IO;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using EasyStorage;

namespace TaskForce
{
    /// <summary>
    /// The main menu screen is the first thing displayed when the game starts up.
    /// </summary>
    internal class MainMenuScreen : MenuScreen 
    {
        /// <summary>
        /// Kept as a field so Update can relabel it after a progress reset.
        /// </summary>
        private MenuEntry continueGameMenuEntry;
        /// <summary>
        /// Becomes true only when none of the four logical gamepads reports IsConnected.
        /// </summary>
        private bool KeyBoardOnly;

        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public MainMenuScreen() : base("")
        {
            KeyBoardOnly = false;
            // Each logical slot is mapped to a physical PlayerIndex through LogicalGamer before it
            // is polled, so all four slots are checked whatever the mapping is.
            GamePadState gamepad1state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepad2state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepad3state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepad4state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!((gamepad1state.IsConnected) || (gamepad2state.IsConnected) || (gamepad3state.IsConnected) || (gamepad4state.IsConnected))) { KeyBoardOnly = true; } // no controllers

            // When this flag is set, KEYBOARDONLY is forced true even if pads are connected;
            // otherwise it copies the detection result above.
            if (Global.KeyboardAndController1Unique)
            { //in KEYBOARD MODE PLAYER 1 team position should come first so he always gets spawned first
                LogicalGamer.ArrangePlayerIndicesForKeyboardAndControllerPlay();
                Global.KEYBOARDONLY = true; // meaning INCLUDES KEYBOARD
            }
            else { Global.KEYBOARDONLY = KeyBoardOnly; } //one player only if keyboard and controllers play together
            // Must run after KEYBOARDONLY is decided, because it picks which move list gets
            // initialised.
            if (Global.KEYBOARDONLY) { Global.InitMoveListForKeyboard(); } else { Global.InitMoveList(); }

            // Create our menu entries.
            MenuEntry startNewGameMenuEntry = new MenuEntry("START NEW CAMPAIGN");
            // Shares PlayGameMenuEntrySelected with the start entry, so both labels lead into
            // PlayGame.
            continueGameMenuEntry = new MenuEntry("CONTINUE CAMPAIGN");

            MenuEntry survivalGameMenuEntry = new MenuEntry("PLAY HORROR SURVIVAL");
            MenuEntry hizbolliaGameMenuEntry = new MenuEntry("PLAY ESCAPE FROM HIZBOLLIA");
            MenuEntry buyFullGameMenuEntry = new MenuEntry("BUY FULL GAME!");

            MenuEntry moreMenuEntry = new MenuEntry("MORE...");

            MenuEntry quitMenuEntry = new MenuEntry("QUIT");

            // Hook up menu event handlers.
            startNewGameMenuEntry.Selected += PlayGameMenuEntrySelected;
            continueGameMenuEntry.Selected += PlayGameMenuEntrySelected;
            survivalGameMenuEntry.Selected += SurvivalGameMenuEntrySelected;
            hizbolliaGameMenuEntry.Selected += hizbolliaGameMenuEntrySelected;
            buyFullGameMenuEntry.Selected += BuyNowEntrySelected;
            moreMenuEntry.Selected += MoreMenuEntrySelected;
            quitMenuEntry.Selected += OnCancel;

            // Add entries to the menu.
            if (Global.HIZBOLLIAMODE)
            {
                // In HIZBOLLIAMODE this is the only play entry; the campaign start and continue
                // entries are left out.
                MenuEntries.Add(hizbolliaGameMenuEntry);
            }
            else
            {
                // Only one of continue or start is shown: if player one's save file exists in the
                // container the entry reads "CONTINUE CAMPAIGN", otherwise "START NEW CAMPAIGN".
                if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_player1save)) { MenuEntries.Add(continueGameMenuEntry); }
                else { MenuEntries.Add(startNewGameMenuEntry); }
            }

            MenuEntries.Add(moreMenuEntry);
            // In exhibition mode there is no Quit entry, which matches OnCancel returning early
            // below.
            if (Global.EXHIBITIONMODE == false) { MenuEntries.Add(quitMenuEntry); }

            // Master volume is reset to full every time this menu is constructed.
            Global.ScreenManager.SetMasterSoundVolume(1.0f);

        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {

            // Mandatory Call
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Only the label changes. The handler already routes through PlayGame, so no rewiring
            // is needed, and clearing the flag stops the relabel from repeating every frame.
            if (Global.ProgressWasReset)
            { 
                continueGameMenuEntry.Text = "START NEW CAMPAIGN";
                Global.ProgressWasReset = false;
            }

        }

        /// <summary>
        /// Fills sign-in flags and gamertags for logical gamers one and two only, into slots 0 and
        /// 1. An empty slot falls back to "Player 1" or "Player 2".
        /// </summary>
        public void GetGamers()
        {

            // Gamertag1
            Gamer gamer1 = SignedInGamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)];
            if (gamer1 == null)
            {
                Global.playerissignedin[0] = false;
                Global.playergamertag[0] = "Player 1";
            }
            else
            {
                Global.playerissignedin[0] = true;
                Global.playergamertag[0] = gamer1.Gamertag;
            }

            // Gamertag2
            Gamer gamer2 = SignedInGamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two)];
            if (gamer2 == null)
            {
                Global.playerissignedin[1] = false;
                Global.playergamertag[1] = "Player 2";
            }
            else
            {
                Global.playerissignedin[1] = true;
                Global.playergamertag[1] = gamer2.Gamertag;
            }
        }

        /// <summary>
        /// Event handler for when the Play Game menu entry is selected.
        /// </summary>
        private void PlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The selecting player's index is forwarded, but PlayGame overwrites it with
            // PlayerIndex.One before branching.
            PlayGame(e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Play Game menu entry is selected.
        /// </summary>
        private void PlayGame(PlayerIndex pindex)
        {
            // Any exception in the body, including from save access or LoadProgress, is shown to
            // pindex as a message box instead of escaping the menu.
            try
            {
                // Set the campaign difficulty mode.
                Global.playerglobals[0].CampaignMode = CampaignMode.NORMAL;
                Global.playerglobals[1].CampaignMode = CampaignMode.NORMAL;
                Global.playerglobals[2].CampaignMode = CampaignMode.NORMAL;
                Global.playerglobals[3].CampaignMode = CampaignMode.NORMAL;
                // for testing, make all send off missions pass
                if (Global.DEMOMODE)
                {
                    // In DEMOMODE five scenes are marked beaten for all four players; outside
                    // demo, only EmptyDojo is marked, and only for player one.
                    for (int i = 0; i < 4; i++)
                    {
                        Global.playerglobals[i].LevelsBeaten[(int)FightSceneType.Meditation] = 1;
                        Global.playerglobals[i].LevelsBeaten[(int)FightSceneType.WharfStreets] = 1;
                        Global.playerglobals[i].LevelsBeaten[(int)FightSceneType.OGradyChild] = 1;
                        Global.playerglobals[i].LevelsBeaten[(int)FightSceneType.Cemetery] = 1;
                        Global.playerglobals[i].LevelsBeaten[(int)FightSceneType.EmptyDojo] = 1;
                    }
                }
                else
                { 
                    Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.EmptyDojo] = 1; 
                }
                Global.CurrentGameMode = GameMode.CAMPAIGN;

                // Per-run globals are cleared here. The StartingNewGame flags are set again only
                // on the branches that go to character select.
                Global.StartingNewGame = false;
                Global.StartingNewGameFromCutScene = false;
                Global.ContinueEntryPoint = 0;
                Global.TotalLevelTime = 0;
                Global.LastWholeSecondLevelTime = 0;
                Global.CleanFight = true;
                Global.ContinueFightIndex = -1;
                // Progress is loaded only when the save file exists; otherwise playerglobals keep
                // the values set above.
                if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_player1save)) { Global.LoadProgress(); }

                // Load custom characters 
                pindex = PlayerIndex.One;
                // or maybe they're not custom at all... automatically go to character select screen.
                Global.playercharacter[0] = Global.playerglobals[0].GameConditions[(int)GameCondition.tagNewChar];
                // Each slot's character comes from that player's tagNewChar game condition.
                Global.playercharacter[1] = Global.playerglobals[1].GameConditions[(int)GameCondition.tagNewChar];
                Global.playercharacter[2] = Global.playerglobals[2].GameConditions[(int)GameCondition.tagNewChar];
                Global.playercharacter[3] = Global.playerglobals[3].GameConditions[(int)GameCondition.tagNewChar];
                //integrity check:
                if (Global.playerglobals[0].CharactersUnlocked[Global.playercharacter[0]] == 0) { Global.playercharacter[0] = 0; }
                if (Global.playerglobals[1].CharactersUnlocked[Global.playercharacter[1]] == 0) { Global.playercharacter[1] = 1; }
                if (Global.playerglobals[2].CharactersUnlocked[Global.playercharacter[2]] == 0) { Global.playercharacter[2] = 2; }
                if (Global.playerglobals[3].CharactersUnlocked[Global.playercharacter[3]] == 0) { Global.playercharacter[3] = 3; }

                // Three outcomes for player one. Meditation and WharfStreets both beaten loads
                // gameplay directly. Meditation only goes to character select with StartingNewGame
                // true and FromCutScene false. Neither beaten sets both flags true. In DEMOMODE
                // both scenes are marked, so gameplay always loads directly.
                if (Global.playerglobals[(int)pindex].LevelsBeaten[(int)FightSceneType.Meditation] == 1)
                {
                    if (Global.playerglobals[(int)pindex].LevelsBeaten[(int)FightSceneType.WharfStreets] == 1)
                    {
                        LoadingScreen.Load(ScreenManager, true, pindex, new GameplayScreen(false, FightSceneType.Meditation)); 
                    }
                    else 
                    { 
                        Global.StartingNewGame = true; 
                        Global.StartingNewGameFromCutScene = false; 
                        ScreenManager.AddScreen(new CharacterSelectScreen(), pindex); 
                    }
                }
                else
                {
                    Global.StartingNewGame = true;
                    Global.StartingNewGameFromCutScene = true;
                    this.ScreenManager.AddScreen(new CharacterSelectScreen(), pindex);
                }

            }
            catch (System.Exception ex)
            {
                // The exception's own message is appended after two blank lines.
                string errormessage = "There Appears To Be A File IO Exception.\n\n";
                errormessage += ex.Message;
                MessageBoxScreen errormessageScreen = new MessageBoxScreen(errormessage);
                ScreenManager.AddScreen(errormessageScreen, pindex);
            }
        }



        /// <summary>
        /// Event handler for when the Play Game menu entry is selected.
        /// </summary>
        private void PlayGameMenuEntrySelectedOld(object sender, PlayerIndexEventArgs e)
        {

            // When a save exists, the user must confirm that it will be erased before
            // CampaignModeSelect runs; otherwise the flow goes straight on.
            if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_player1save))
            {
                const string message = "Starting a new game erases currently saved game.\n\n" +
                                       "Are you sure you want to start a new game?";
                MessageBoxScreen confirmStartNewGameMessageBox = new MessageBoxScreen(message);
                confirmStartNewGameMessageBox.Accepted += ConfirmNewGameMessageBoxAccepted;
                ScreenManager.AddScreen(confirmStartNewGameMessageBox, e.PlayerIndex);
            }
            else
            {
                CampaignModeSelect(e.PlayerIndex);
            }
        }

        /// <summary>
        /// Event handler for when your continue and lose previous data when continue selected.
        /// </summary>
        private void ConfirmNewGameMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            CampaignModeSelect(e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the campagin mode is selected.
        /// </summary>
        private void CampaignModeSelect(PlayerIndex pindex)
        {
            // Both the confirm path and the no-save path end in StartNewGame.
            StartNewGame(pindex);
        }


        /// <summary>
        /// Event handler for when the Start New Game menu entry is selected.
        /// </summary>
        private void StartNewGame(PlayerIndex pindex)
        {
            // Fixed roster 0, 1, 3, 2; slots 2 and 3 are the reverse of PlayGame's fallback order.
            Global.playercharacter[0] = 0;
            Global.playercharacter[1] = 1;
            Global.playercharacter[2] = 3;
            Global.playercharacter[3] = 2;

            // Set the campaign difficulty mode.
            Global.playerglobals[0].CampaignMode = CampaignMode.NORMAL;
            Global.playerglobals[1].CampaignMode = CampaignMode.NORMAL;
            Global.playerglobals[2].CampaignMode = CampaignMode.NORMAL;
            Global.playerglobals[3].CampaignMode = CampaignMode.NORMAL;
            // for testing, make all send off missions pass
            if (Global.DEMOMODE)
            {
                // Demo here marks four scenes and leaves EmptyDojo unset.
                for (int i = 0; i < 4; i++)
                {
                    Global.playerglobals[i].LevelsBeaten[(int)FightSceneType.Meditation] = 1;
                    Global.playerglobals[i].LevelsBeaten[(int)FightSceneType.WharfStreets] = 1;
                    Global.playerglobals[i].LevelsBeaten[(int)FightSceneType.OGradyChild] = 1;
                    Global.playerglobals[i].LevelsBeaten[(int)FightSceneType.Cemetery] = 1;
                }
            }
            Global.CurrentGameMode = GameMode.CAMPAIGN;
            // Calls run in this order: the gameplay load starts, then the DOJOMASTER_INTRO
            // cutscene is requested, then CharacterSelectScreen is added.
            LoadingScreen.Load(ScreenManager, true, pindex, new GameplayScreen(true, FightSceneType.Meditation));
            Global.ScreenManager.StartCutSceneAnimation(pindex, (int)CutSceneAnimationType.DOJOMASTER_INTRO, false); //false = unless already played
            ScreenManager.AddScreen(new CharacterSelectScreen(), pindex);
        }

        /// <summary>
        /// Event handler for when the Continue Game menu entry is selected.
        /// </summary>
        private void ContinueGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.playercharacter[0] = 0;
            Global.playercharacter[1] = 1;
            Global.playercharacter[2] = 3;
            Global.playercharacter[3] = 2;
            Global.CurrentGameMode = GameMode.CAMPAIGN;
            // Progress is loaded unconditionally here, with no FileExists check as in PlayGame.
            Global.LoadProgress();
            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new GameplayScreen(false, FightSceneType.Meditation));
        }

        /// <summary>
        /// Event handler for when the Buy Now menu entry is selected.
        /// </summary>
        private void BuyNowEntrySelected(object sender, PlayerIndexEventArgs e)
        {
        }

        /// <summary>
        /// Event handler for when the More menu entry is selected.
        /// </summary>
        private void MoreMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Opens the secondary menu for the same player.
            ScreenManager.AddScreen(new MoreMenuScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Survival game menu entry is selected.
        /// </summary>
        private void SurvivalGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Survival uses the same fixed roster as StartNewGame, then loads progress without
            // checking for a save file before switching to COOPERATIVE_SURVIVAL.
            Global.playercharacter[0] = 0;
            Global.playercharacter[1] = 1;
            Global.playercharacter[2] = 3;
            Global.playercharacter[3] = 2;

            Global.LoadProgress();
            Global.CurrentGameMode = GameMode.COOPERATIVE_SURVIVAL;
            ScreenManager.AddScreen(new CharacterSelectScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// hizbollia game menu entry is selected!
        /// </summary>
        private void hizbolliaGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // This mode always gets a fixed four-character roster and CASUAL difficulty, both set
            // before LoadProgress runs.
            Global.playercharacter[0] = (int)TaskForceMember.greenmohamed;
            Global.playercharacter[1] = (int)TaskForceMember.redmohamed;
            Global.playercharacter[2] = (int)TaskForceMember.goldmohamed;
            Global.playercharacter[3] = (int)TaskForceMember.alhazardous;
            // Set the campaign difficulty mode.
            Global.playerglobals[0].CampaignMode = CampaignMode.CASUAL;
            Global.playerglobals[1].CampaignMode = CampaignMode.CASUAL;
            Global.playerglobals[2].CampaignMode = CampaignMode.CASUAL;
            Global.playerglobals[3].CampaignMode = CampaignMode.CASUAL;

            Global.LoadProgress();
            Global.CurrentGameMode = GameMode.ARCADE;
            ScreenManager.AddScreen(new CharacterSelectScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// When the user cancels the main menu, ask if theyre sure they want to quit.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Exhibition mode ignores cancel completely: no prompt and no exit.
            if (Global.EXHIBITIONMODE) { return; }
            string message = "Are you seriously going to quit Fist Puncher?";
            // The prompt text depends on HIZBOLLIAMODE; the accept path is the same either way.
            if (Global.HIZBOLLIAMODE) { message = "Quit Escape From Hizbollia?"; }
            MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(message);
            confirmQuitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;
            ScreenManager.AddScreen(confirmQuitMessageBox, playerIndex);
        }


        /// <summary>
        /// Event handler for when the user selects ok quit on the main menu.
        /// </summary>
        private void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // Accepting the box ends the whole game through Game.Exit.
            this.ScreenManager.Game.Exit();
        }

    }
}
