/*
 * Builds a menu of progress actions in which each destructive choice first opens a
 * MessageBoxScreen, and only that box's Accepted handler changes saved state through Global.
 * Selecting an entry pushes the confirmation box onto the ScreenManager for the player who
 * selected it. Accepting runs the matching Global call and plays the save-complete sound, while
 * declining leaves everything unchanged. The full reset and the midgame-level entries are added
 * only when Global.DebugMode is on. Per-character resets are handed to a separate
 * CharacterProgressMenuScreen.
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
    /// The game progress menu lets the player reset
    /// map or character progress after a confirmation.
    /// </summary>
    class GameProgressMenuScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// These are fields so the constructor can wire their Selected events; only the BACK entry
        /// is a local.
        /// </summary>
        MenuEntry ResetMapMenuEntry;
        MenuEntry ResetGameMenuEntry;
        MenuEntry CharProgressMenuEntry;
        MenuEntry SetMidwayProgressMenuEntry;

        public GameProgressMenuScreen(PlayerIndex playerindex)
            : base("")
        {
            ResetMapMenuEntry = new MenuEntry("RESET CURRENT GAME PROGRESS");
            ResetGameMenuEntry = new MenuEntry("RESET ALL PROGRESS");
            CharProgressMenuEntry = new MenuEntry("RESET INDIVIDUAL CHARACTERS");
            SetMidwayProgressMenuEntry = new MenuEntry("SET MIDGAME LEVELS");
            MenuEntry backMenuEntry = new MenuEntry("BACK");

            ResetMapMenuEntry.Selected += ResetMapMenuEntrySelected;
            ResetGameMenuEntry.Selected += ResetGameMenuEntrySelected;
            CharProgressMenuEntry.Selected += CharProgressMenuEntrySelected;
            SetMidwayProgressMenuEntry.Selected += SetMidwayProgressMenuEntrySelected;
            backMenuEntry.Selected += OnCancel;

            // Entries appear in the order they are added: current-game reset, character resets,
            // the debug-only pair, and BACK last.
            MenuEntries.Add(ResetMapMenuEntry);
            MenuEntries.Add(CharProgressMenuEntry);
            
            
            
            // With DebugMode off, these two entries are still created and wired but never added,
            // so their handlers cannot be reached from this menu.
            if (Global.DebugMode)
                MenuEntries.Add(ResetGameMenuEntry);
            if (Global.DebugMode)
                MenuEntries.Add(SetMidwayProgressMenuEntry);
           
            MenuEntries.Add(backMenuEntry);
            
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Only forwards to the base cancel handling; BACK is wired to this method, so choosing
        /// BACK and pressing cancel behave the same.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);
            
        }

        void SetMidwayProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {


            // Nothing changes at this point; the level change waits for this box's Accepted event.
            MessageBoxScreen confirmResetMessageBox = new MessageBoxScreen("Character levels will be modified.\n\nAre you sure you want to set midgame levels?");
            confirmResetMessageBox.Accepted += ConfirmSetMidwayProgressMessageBoxAccepted;

            ScreenManager.AddScreen(confirmResetMessageBox, e.PlayerIndex);
        }

        void ConfirmSetMidwayProgressMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {            
            // Unlike the two reset handlers, this path does not set ProgressWasReset.
            Global.SetMidGameProgress();

            // The same confirmation sound as the other handlers, played at a third of the player's
            // effects volume.
            Global.ScreenManager.PlaySound(Global.ScreenManager.savecomplete, 0.33f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
        }

        void ResetMapMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {


            MessageBoxScreen confirmResetMessageBox = new MessageBoxScreen("All game and map progress will be reset.\nCharacter progress will NOT be erased.\n\nAre you sure you want to reset game progress?");
            confirmResetMessageBox.Accepted += ConfirmResetMapMessageBoxAccepted;

            ScreenManager.AddScreen(confirmResetMessageBox, e.PlayerIndex);
        }

        void ConfirmResetMapMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {            
            // Marks that a reset happened for other code to read; the full reset sets it too.
            Global.ProgressWasReset = true;
            // Passes the numeric value of the index of the player who accepted the box; for
            // example, PlayerIndex.One gives 0.
            Global.ResetMapProgress((int)e.PlayerIndex);

            Global.ScreenManager.PlaySound(Global.ScreenManager.savecomplete, 0.33f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
        }

        void ResetGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {


            MessageBoxScreen confirmResetMessageBox = new MessageBoxScreen("ALL saved data for all players will be reset.\n\nAre you sure you want to reset ALL progress?");
            confirmResetMessageBox.Accepted += ConfirmResetGameMessageBoxAccepted;

            ScreenManager.AddScreen(confirmResetMessageBox, e.PlayerIndex);
        }

        void ConfirmResetGameMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {            
            Global.ProgressWasReset = true;
            // Takes no player index, unlike ResetMapProgress, which matches the box's warning that
            // data for all players is reset.
            Global.ResetProgress();

            Global.ScreenManager.PlaySound(Global.ScreenManager.savecomplete, 0.33f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);            
        }

        void CharProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // No confirmation box is shown at this level; the character screen opens straight away
            // for the selecting player.
            ScreenManager.AddScreen(new CharacterProgressMenuScreen(e.PlayerIndex), e.PlayerIndex);
        }
#endregion
    }
}
