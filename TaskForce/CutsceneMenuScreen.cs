/*
 * Shows a menu for replaying single cutscenes, where each entry's Selected handler pushes a
 * freshly built screen onto ScreenManager. Most handlers pass the selecting player's index so that
 * player controls the replay. "Resume Game" is wired to the inherited OnCancel, so it behaves like
 * backing out of the menu. "Quit Game" opens a confirmation box, and only accepting it calls
 * LoadingScreen.Load with a new BackgroundScreen.
 */
#region Using Statements
using System.IO.IsolatedStorage;
using System.Reflection; // for file info

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
#endregion

namespace TaskForce
{
    /// <summary>
    /// Menu for replaying individual cutscenes.
    /// </summary>
    class CutsceneMenuScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public CutsceneMenuScreen() : base("")
        {
            // Create our menu entries.
            MenuEntry ResumeGameMenuEntry = new MenuEntry("Resume Game");
            MenuEntry chopchopMenuEntry = new MenuEntry("Chop Chop");
            MenuEntry dkMenuEntry = new MenuEntry("Dr Karate");
            MenuEntry TooLateMenuEntry = new MenuEntry("Too Late");
            MenuEntry DojoMasterMenuEntry = new MenuEntry("Dojo Master");
            MenuEntry GoTheCityMenuEntry = new MenuEntry("Go To The City");
            // Labels do not always match the screen they open: this entry runs
            // CutSceneMothershipOverCity through the handler named PressConference, "Chop Chop"
            // opens CutSceneMilkmanDies, and "Splash Sequence" opens ControllerRecommendedScreen.
            MenuEntry PressConferenceMenuEntry = new MenuEntry("Mothership Over City");
            MenuEntry BoardroomMenuEntry = new MenuEntry("Board Room");
            MenuEntry OGradyJoinsMenuEntry = new MenuEntry("O'Grady Joins");
            MenuEntry NewspaperMenuEntry = new MenuEntry("Splash Sequence");
            MenuEntry quitGameMenuEntry = new MenuEntry("Quit Game");

            // Hook up menu event handlers.
            ResumeGameMenuEntry.Selected += OnCancel;
            // Every handler is attached before its entry is added, so no entry is ever in the menu
            // without a response.
            chopchopMenuEntry.Selected += chopchopMenuEntrySelected;
            dkMenuEntry.Selected += dkMenuEntrySelected;
            TooLateMenuEntry.Selected += TooLateMenuEntrySelected;
            DojoMasterMenuEntry.Selected += DojoMasterMenuEntrySelected;
            quitGameMenuEntry.Selected += QuitGameMenuEntrySelected;
            GoTheCityMenuEntry.Selected += GoToTheCityMenuEntrySelected;
            PressConferenceMenuEntry.Selected += PressConferenceMenuEntrySelected;
            BoardroomMenuEntry.Selected += EstablishBoardroomMenuEntrySelected;
            OGradyJoinsMenuEntry.Selected += OGradyJoinsMenuEntrySelected;
            NewspaperMenuEntry.Selected += NewspaperMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(ResumeGameMenuEntry);
            // Entries are appended in this order, from Resume first to Quit last; moving an Add
            // call changes the entry's place in MenuEntries.
            MenuEntries.Add(chopchopMenuEntry);
            MenuEntries.Add(dkMenuEntry);
            MenuEntries.Add(TooLateMenuEntry);
            MenuEntries.Add(DojoMasterMenuEntry);
            MenuEntries.Add(GoTheCityMenuEntry);
            MenuEntries.Add(PressConferenceMenuEntry);
            MenuEntries.Add(BoardroomMenuEntry);
            MenuEntries.Add(OGradyJoinsMenuEntry);
            MenuEntries.Add(NewspaperMenuEntry);
            MenuEntries.Add(quitGameMenuEntry);
        }

        private void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Quitting from here is never immediate; it only proceeds once the user accepts this
            // message box.
            const string message = "Are you sure you want to quit this game?";

            MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(message);

            // The Accepted handler is attached before the box is added to ScreenManager.
            confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;

            // The box is tied to ControllingPlayer, not to e.PlayerIndex as the replay handlers
            // are.
            ScreenManager.AddScreen(confirmQuitMessageBox, ControllingPlayer);
        }

        void chopchopMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // A new screen instance is created on each selection, so replaying a cutscene twice
            // never reuses an earlier screen.
            this.ScreenManager.AddScreen(new CutSceneMilkmanDies(), e.PlayerIndex);
        }
        void dkMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new AnimationScreen2(), e.PlayerIndex);
        }
        void TooLateMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new AnimationScreen3(true), e.PlayerIndex);
        }
        void DojoMasterMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new CutSceneIntro(false, true), e.PlayerIndex);
        }
        void GoToTheCityMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new CutsceneGoToTheCity(true), e.PlayerIndex);
        }
        void PressConferenceMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new CutSceneMothershipOverCity(true), e.PlayerIndex);
        }
        void EstablishBoardroomMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The string argument is passed to CutSceneEstablishBoardroom as it stands.
            this.ScreenManager.AddScreen(new CutSceneEstablishBoardroom("DR KARATE INTRO"), e.PlayerIndex);
        }
        void OGradyJoinsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new CutSceneOGradyJoins(), e.PlayerIndex);
        }
        void NewspaperMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Unlike the other replays, this passes null as the controlling player instead of
            // e.PlayerIndex, so the screen is not bound to whoever selected it.
            this.ScreenManager.AddScreen(new ControllerRecommendedScreen(), null);
        }

        void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // Runs only after the quit box is accepted; it calls LoadingScreen with a new
            // BackgroundScreen(true) and no controlling player.
            LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(true));
        }

        #endregion

    }
}
