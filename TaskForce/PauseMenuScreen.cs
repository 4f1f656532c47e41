#region File Description
//-----------------------------------------------------------------------------
// PauseMenuScreen.cs
//-----------------------------------------------------------------------------
#endregion

using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;


namespace TaskForce
{
	/// <summary>
	/// The pause menu comes up over the top of the game,
	/// giving the player options to resume or quit.
	/// </summary>
	class PauseMenuScreen : MenuScreen
	{
        /// <summary>
        /// The scene the pause was opened from. It decides whether the return-to-map entry is
        /// offered.
        /// </summary>
        FightSceneType CurrentFightSceneType;

        /// <summary>
        /// The parameterless form uses FightSceneType.None, so neither the Meditation nor the
        /// WharfStreets exclusion applies.
        /// </summary>
        public PauseMenuScreen()
            : this(FightSceneType.None)
        {
        }

		public PauseMenuScreen(FightSceneType fightscenetype)
			: base("")
        {
            KeyBoardOnly = false;
            GamePadState checkstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState checkstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState checkstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState checkstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // KeyBoardOnly is true only when none of the four logical gamers' pads is connected.
            // In the code shown it only affects which how-to-play screen opens in HIZBOLLIAMODE.
            if (!checkstate1.IsConnected && !checkstate2.IsConnected && !checkstate3.IsConnected && !checkstate4.IsConnected) KeyBoardOnly = true;

			CurrentFightSceneType = fightscenetype;
			// Create our menu entries.
			MenuEntry resumeGameMenuEntry = new MenuEntry("RESUME GAME");
			MenuEntry howToPlayGameMenuEntry = new MenuEntry("HOW TO PLAY");
			MenuEntry BuyNowMenuEntry = new MenuEntry("BUY FULL GAME!");
            MenuEntry ViewMovesEntry = new MenuEntry("VIEW MOVES");
            MenuEntry ReturnToMapMenuEntry = new MenuEntry("RETURN TO MAP");
			MenuEntry optionsMenuEntry = new MenuEntry("OPTIONS");
			MenuEntry LevelupMenuEntry = new MenuEntry("PLAYER INFORMATION");

			MenuEntry CardAlbumMenuEntry = new MenuEntry("ACHIEVEMENT CARD ALBUM");
			MenuEntry VigilanteDiaryMenuEntry = new MenuEntry("VIGILANTE DIARY");
			MenuEntry quitGameMenuEntry = new MenuEntry("QUIT TO TITLE SCREEN");

			// Hook up menu event handlers.
			resumeGameMenuEntry.Selected += OnCancel;
			howToPlayGameMenuEntry.Selected += HowToPlayGameMenuEntrySelected;
			BuyNowMenuEntry.Selected += BuyNowEntrySelected;
            ViewMovesEntry.Selected += ViewMoveMenuEntrySelected;
			quitGameMenuEntry.Selected += QuitGameMenuEntrySelected;
			optionsMenuEntry.Selected += OptionsMenuEntrySelected;
			LevelupMenuEntry.Selected += LevelUpMenuEntrySelected;
            VigilanteDiaryMenuEntry.Selected += VigilanteDiaryMenuEntrySelected;
            CardAlbumMenuEntry.Selected += CardAlbumMenuEntrySelected;
			ReturnToMapMenuEntry.Selected += ReturnToMapMenuEntrySelected;

			// Add entries to the menu.
            MenuEntries.Add(resumeGameMenuEntry);

          
            // The flag is false only when pausing in WharfStreets while player 0 has not yet
            // beaten that level, that is, while its LevelsBeaten entry is 0.
            bool schaeferappeared = true;
            if (CurrentFightSceneType == FightSceneType.WharfStreets && Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.WharfStreets] == 0)schaeferappeared = false;

            // Return to map requires all of the following: not Meditation, the WharfStreets
            // condition passed, campaign mode, and map mode off.
            if ((CurrentFightSceneType != FightSceneType.Meditation && schaeferappeared != false && Global.CurrentGameMode == GameMode.CAMPAIGN) && !Global.mapModeOn)
                MenuEntries.Add(ReturnToMapMenuEntry);

            // The diary appears only on the map, while the card album and view-moves entries
            // appear only in a level, and none of the three appear in HIZBOLLIAMODE. The resulting
            // order is Resume, optional Return To Map, Diary or Card Album, How To Play, optional
            // View Moves, Options, Quit.
            if (Global.mapModeOn && !Global.HIZBOLLIAMODE)
            {
                MenuEntries.Add(VigilanteDiaryMenuEntry);
            }

            if (!Global.mapModeOn && !Global.HIZBOLLIAMODE)
            {
                MenuEntries.Add(CardAlbumMenuEntry);
			}        

            MenuEntries.Add(howToPlayGameMenuEntry);

            if (!Global.mapModeOn && !Global.HIZBOLLIAMODE)
            {
                MenuEntries.Add(ViewMovesEntry);
            }

            MenuEntries.Add(optionsMenuEntry);

            MenuEntries.Add(quitGameMenuEntry);

            // The flag is set on construction and cleared only on cancel, on a confirmed return to
            // map and on a confirmed quit. Sub-screens opened from this menu leave it set.
            Global.ScreenManager.PauseMenuShowing = true;

		}

        bool KeyBoardOnly = false;

        
		/// <summary>
		/// Responds to the user pressing the Cancel button.
		/// </summary>
		protected override void OnCancel(PlayerIndex playerIndex)
		{
			
				// The exit sound plays before the screen starts closing, and the shared flag is
				// cleared afterwards.
				ScreenManager.PlayExit(1);
				ExitScreen();
		
            Global.ScreenManager.PauseMenuShowing = false;
		}


		/// <summary>
		/// Event handler for when the Quit Game menu entry is selected.
		/// </summary>
		void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			// Quitting needs confirmation. Only the Accepted handler quits, so declining leaves
			// the pause menu open.
			const string message = "Are you sure you want to quit this game?";

			MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(message);

			confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;

			ScreenManager.AddScreen(confirmQuitMessageBox, ControllingPlayer);
		}
		void HowToPlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
            // In HIZBOLLIAMODE, keyboard-only players get the controls screen and gamepad players
            // get HowToPlayScreen. Otherwise the how-to-play menu opens for the selecting player.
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

        void BuyNowEntrySelected(object sender, PlayerIndexEventArgs e)
        {
        }

		
		void ReturnToMapMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			const string message = "Are you sure you want to exit this level?";

			// Leaving the level goes through the same confirm pattern as quitting, with the work
			// done in ConfirmReturnToMapMessageBoxAccepted.
			MessageBoxScreen confirmReturnToMapBox = new MessageBoxScreen(message);

			confirmReturnToMapBox.Accepted += ConfirmReturnToMapMessageBoxAccepted;

			ScreenManager.AddScreen(confirmReturnToMapBox, ControllingPlayer);
		}

		/// <summary>
		/// Event handler for when the Options menu entry is selected.
		/// </summary>
		void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			ScreenManager.AddScreen(new OptionsMenuScreen(false), e.PlayerIndex);
		}

		void LevelUpMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			ScreenManager.AddScreen(new LevelUpScreen(e.PlayerIndex, true, false), e.PlayerIndex);
		}

        void ViewMoveMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new ViewMoveScreen(), e.PlayerIndex);
        }

		/// <summary>
		/// Event handler for when the user confirms returning to the map.
		/// </summary>
		void ConfirmReturnToMapMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
		{
			// The pause screen exits before the map is triggered, and the showing flag is cleared
			// last.
			ExitScreen();

			ScreenManager.TriggerMap();		
            Global.ScreenManager.PauseMenuShowing = false; 
		}

		void CardAlbumMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			ScreenManager.AddScreen(new CardAlbumScreen(e.PlayerIndex), e.PlayerIndex);
		}

		void VigilanteDiaryMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
            ScreenManager.AddScreen(new VigilanteDiaryMenuScreen(0), e.PlayerIndex);
		}

		void LootCollectedMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			
		}

		void StatsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			ScreenManager.AddScreen(new StatsScreen(e.PlayerIndex), e.PlayerIndex);
		}

		void ItemsCollectedMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			ScreenManager.AddScreen(new ItemsCollectedScreen(e.PlayerIndex), e.PlayerIndex);
		}

		void PerksMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			ScreenManager.AddScreen(new PerksScreen(e.PlayerIndex), e.PlayerIndex);

		}

		/// <summary>
		/// Event handler for when the user selects ok on the "are you sure
		/// you want to quit" message box. This uses the loading screen to
		/// transition from the game back to the main menu screen.
		/// </summary>
		void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
		{
			// The flag is cleared before QuitGame so nothing else sees a pause menu as still
			// showing during the transition.
			Global.ScreenManager.PauseMenuShowing = false;
            ScreenManager.QuitGame();

            if (Global.HIZBOLLIAMODE)
            {
                // The loading screen is given a non-slow load and no controlling player. It opens
                // the HIZBOLLIAMODE background or the standard title background, depending on the
                // mode.
                LoadingScreen.Load(ScreenManager, false, null,
                                                     new HizbolliaBackgroundScreen(true));
            }
            else
            {
                LoadingScreen.Load(ScreenManager, false, null,
                                                 new BackgroundScreen(true));
            }
		}
	}
}
