/*
 * Shows a list of help topics, and each selection pushes the matching help screen onto the
 * ScreenManager for the player who chose it. When the screen is built, the pads of all four
 * logical gamers are polled once. If none of them is connected, the menu is treated as
 * keyboard-only, which changes only what the controls topic opens. Both the BACK entry and the
 * cancel override end in the base MenuScreen cancel handling.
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
    /// The how to play menu lets the player pick a help topic
    /// such as controls, gameplay, items or multiplayer.
    /// </summary>
    class HowToPlayMenuScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// These are fields so the constructor can hook their Selected events; the on-screen order
        /// comes from the order they are added to MenuEntries, not the order they are declared.
        /// </summary>
        MenuEntry ControlsMenuEntry;
        MenuEntry AdvancedGameplayMenuEntry;
        MenuEntry ItemsMenuEntry;
        MenuEntry LevelUpandPerksMenuEntry;
        MenuEntry CardsMenuEntry;
        MenuEntry ScoresMenuEntry;
        MenuEntry MultiPlayerMenuEntry;
        
        #endregion

        #region Initialization


        /// <summary>
        /// Constructor.
        /// </summary>
        public HowToPlayMenuScreen(PlayerIndex playerindex)
            : base("")
        {
            // Defaults to gamepad mode and switches below only when no pad at all is found.
            KeyBoardOnly = false;                                   
           


            // LogicalGamer maps the logical slots to physical PlayerIndex values, so the check
            // covers whichever controllers are assigned to the four slots.
            GamePadState gpstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gpstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gpstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gpstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // A single connected pad keeps gamepad mode. The result is captured once, so
            // connecting a pad later takes effect only when this menu is built again.
            if (!gpstate.IsConnected && !gpstate2.IsConnected && !gpstate3.IsConnected && !gpstate4.IsConnected)
                KeyBoardOnly = true;


            ControlsMenuEntry = new MenuEntry("CONTROLS");
            AdvancedGameplayMenuEntry = new MenuEntry("GAMEPLAY");
            ItemsMenuEntry = new MenuEntry("ITEMS");
            LevelUpandPerksMenuEntry = new MenuEntry("LEVELUP AND PERKS");
            CardsMenuEntry = new MenuEntry("CARDS");
            ScoresMenuEntry = new MenuEntry("SCORES");
            MultiPlayerMenuEntry = new MenuEntry("MULTIPLAYER");

            MenuEntry backMenuEntry = new MenuEntry("BACK");


            ControlsMenuEntry.Selected += ControlsMenuEntrySelected;
            AdvancedGameplayMenuEntry.Selected += AdvancedGameplayMenuEntrySelected;
            ItemsMenuEntry.Selected += ItemsMenuEntrySelected;
            LevelUpandPerksMenuEntry.Selected += LevelUpandPerksMenuEntrySelected;
            CardsMenuEntry.Selected += CardsMenuEntrySelected;
            ScoresMenuEntry.Selected += ScoresMenuEntrySelected;
            MultiPlayerMenuEntry.Selected += MultiPlayerMenuEntrySelected;
            // BACK reuses OnCancel, so choosing it and pressing cancel do the same thing.
            backMenuEntry.Selected += OnCancel;


            // Topics are listed in this order, with BACK added last.
            MenuEntries.Add(ControlsMenuEntry);
            MenuEntries.Add(AdvancedGameplayMenuEntry);
            MenuEntries.Add(ItemsMenuEntry);
            MenuEntries.Add(LevelUpandPerksMenuEntry);
            MenuEntries.Add(CardsMenuEntry);
            MenuEntries.Add(ScoresMenuEntry);
            MenuEntries.Add(MultiPlayerMenuEntry);

            MenuEntries.Add(backMenuEntry);

        }

        /// <summary>
        /// Set once in the constructor and read only by ControlsMenuEntrySelected.
        /// </summary>
        bool KeyBoardOnly;

        #endregion

        #region Handle Input

        /// <summary>
        /// Handles cancel.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Adds nothing beyond the base behaviour.
            base.OnCancel(playerIndex);            
        }
#endregion

        void ControlsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Keyboard-only players get HowToPlayControls, built with their player index;
            // otherwise HowToPlayScreen opens, which takes no arguments.
            if (KeyBoardOnly)
                ScreenManager.AddScreen(new HowToPlayControls(e.PlayerIndex), e.PlayerIndex);
            else
                ScreenManager.AddScreen(new HowToPlayScreen(), e.PlayerIndex);
        }

        void AdvancedGameplayMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Each remaining topic handler follows the same pattern: it builds its screen with the
            // selecting player's index and adds it for that same player.
            ScreenManager.AddScreen(new HowToPlayGamePlay(e.PlayerIndex), e.PlayerIndex);
        }

        void ItemsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayItemsScreen(e.PlayerIndex), e.PlayerIndex);
        }

        void LevelUpandPerksMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayLevelUp(e.PlayerIndex), e.PlayerIndex);
        }

        void MultiPlayerMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayMultiPlayer(e.PlayerIndex), e.PlayerIndex);
        }

        void ScoresMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayScores(e.PlayerIndex), e.PlayerIndex);
        }

        void CardsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayCards(e.PlayerIndex), e.PlayerIndex);
        }
        
    }
}
