/*
 * Shows a menu of reset entries, one for each character slot the player has unlocked, or for all
 * twenty slots in debug mode, followed by a Back entry. Picking a character entry writes that
 * slot's number into charactertoreset and opens a confirmation message box. Accepting the box runs
 * one shared handler, which passes the player's logical gamer index and the stored slot number to
 * Global.ResetCharacterProgress and then plays a sound. The slot number lives only in that field
 * between the two steps, so the selection handler must run before the acceptance handler reads it.
 * When the list is long, the title is moved up so the entries fit.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace TaskForce
{
    class CharacterProgressMenuScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// The physical controller index passed to the constructor; the data lookups use the
        /// logical index derived from it.
        /// </summary>
        PlayerIndex playerIndex;
        /// <summary>
        /// Indexes Global.playerglobals when deciding which entries to show, and is passed as the
        /// player number to Global.ResetCharacterProgress.
        /// </summary>
        LogicalGamerIndex logicalGamerIndex;

        /// <summary>
        /// Each entry's number is its slot: the CharactersUnlocked index that decides if it is
        /// shown, the value its handler writes to charactertoreset, and half the index of its first
        /// characternames element.
        /// </summary>
        MenuEntry ResetCh0ProgressMenuEntry;
        MenuEntry ResetCh1ProgressMenuEntry;
        MenuEntry ResetCh2ProgressMenuEntry;
        MenuEntry ResetCh3ProgressMenuEntry;
        MenuEntry ResetCh4ProgressMenuEntry;
        MenuEntry ResetCh5ProgressMenuEntry;
        MenuEntry ResetCh6ProgressMenuEntry;
        MenuEntry ResetCh7ProgressMenuEntry;
        MenuEntry ResetCh8ProgressMenuEntry;
        MenuEntry ResetCh9ProgressMenuEntry;
        MenuEntry ResetCh10ProgressMenuEntry;
        MenuEntry ResetCh11ProgressMenuEntry;
        MenuEntry ResetCh12ProgressMenuEntry;
        MenuEntry ResetCh13ProgressMenuEntry;
        MenuEntry ResetCh14ProgressMenuEntry;
        MenuEntry ResetCh15ProgressMenuEntry;
        MenuEntry ResetCh16ProgressMenuEntry;
        MenuEntry ResetCh17ProgressMenuEntry;
        MenuEntry ResetCh18ProgressMenuEntry;
        MenuEntry ResetCh19ProgressMenuEntry;
        MenuEntry ResetCh20ProgressMenuEntry;

        /// <summary>
        /// Starts false and is set true in the constructor only when none of the four logical
        /// gamers' pads is connected; one connected pad leaves it false.
        /// </summary>
        bool KeyBoardOnly = false;
        
        float screenzoom = 1;
        Vector2 cameraPosition = new Vector2(0,0);

        /// <summary>
        /// Written by whichever character handler ran last and read when a confirmation box is
        /// accepted, so it carries the slot from selection to reset.
        /// </summary>
        int charactertoreset=0;

        #endregion

        #region Initialization

        /// <summary>
        /// Works out the player label and input state, builds the twenty labelled entries and wires
        /// their handlers, then adds only the visible ones plus Back, and moves the title up for
        /// long lists.
        /// </summary>
        public CharacterProgressMenuScreen(PlayerIndex playerindex)
            : base("")
        {
            // Reads the pad state for the controller that each of the four logical gamers maps to,
            // so the keyboard-only check covers all four players.
            GamePadState p1pad = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState p2pad = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState p3pad = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState p4pad = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // All four pads must be disconnected for the flag to be set.
            if ((!p1pad.IsConnected) && (!p2pad.IsConnected) && (!p3pad.IsConnected) && (!p4pad.IsConnected)) KeyBoardOnly = true;

            this.playerIndex = playerindex;
            // Converts the physical index to the logical gamer index, which drives both the label
            // text and which player's unlock data is read.
            this.logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);

            string playerstring = "";

            // Picks the player label from the logical index; if it matches none of the four cases,
            // the label stays empty and entries read "RESET " followed by the name and title.
            if (logicalGamerIndex == LogicalGamerIndex.One)
                playerstring = "PLAYER 1 ";
            else if (logicalGamerIndex == LogicalGamerIndex.Two)
                playerstring = "PLAYER 2 ";
            else if (logicalGamerIndex == LogicalGamerIndex.Three)
                playerstring = "PLAYER 3 ";
            else if (logicalGamerIndex == LogicalGamerIndex.Four)
                playerstring = "PLAYER 4 ";
            

            // characternames stores a name and a title for each slot side by side, so slot n uses
            // elements 2n and 2n+1. For example, slot 0 uses 0 and 1, and slot 19 uses 38 and 39;
            // the list must hold at least 40 strings.
            string charactername = Global.characternames[0].ToUpper();
            string charactertitle = Global.characternames[1].ToUpper();
            // The label is RESET, the player label, the upper-cased name, a space and the
            // upper-cased title, such as "RESET PLAYER 2 " followed by the name and title for the
            // second logical gamer.
            ResetCh0ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[2].ToUpper();
            charactertitle = Global.characternames[3].ToUpper();
            ResetCh1ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[4].ToUpper();
            charactertitle = Global.characternames[5].ToUpper();
            ResetCh2ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[6].ToUpper();
            charactertitle = Global.characternames[7].ToUpper();
            ResetCh3ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[8].ToUpper();
            charactertitle = Global.characternames[9].ToUpper();
            // Slot 4 reads elements 8 and 9, following the 2n and 2n+1 pattern.
            ResetCh4ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[10].ToUpper();
            charactertitle = Global.characternames[11].ToUpper();
            ResetCh5ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[12].ToUpper();
            charactertitle = Global.characternames[13].ToUpper();
            ResetCh6ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[14].ToUpper();
            charactertitle = Global.characternames[15].ToUpper();
            ResetCh7ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[16].ToUpper();
            charactertitle = Global.characternames[17].ToUpper();
            ResetCh8ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[18].ToUpper();
            charactertitle = Global.characternames[19].ToUpper();
            ResetCh9ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[20].ToUpper();
            charactertitle = Global.characternames[21].ToUpper();
            // Slot 10 reads elements 20 and 21.
            ResetCh10ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[22].ToUpper();
            charactertitle = Global.characternames[23].ToUpper();
            ResetCh11ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[24].ToUpper();
            charactertitle = Global.characternames[25].ToUpper();
            ResetCh12ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[26].ToUpper();
            charactertitle = Global.characternames[27].ToUpper();
            ResetCh13ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[28].ToUpper();
            charactertitle = Global.characternames[29].ToUpper();
            ResetCh14ProgressMenuEntry = new MenuEntry("RESET " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[30].ToUpper();
            charactertitle = Global.characternames[31].ToUpper();
            // From slot 15 on, the prefix text is the mixed-case "Reset" and not the upper-case
            // form used above, while the name and title are still upper-cased.
            ResetCh15ProgressMenuEntry = new MenuEntry("Reset " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[32].ToUpper();
            charactertitle = Global.characternames[33].ToUpper();
            ResetCh16ProgressMenuEntry = new MenuEntry("Reset " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[34].ToUpper();
            charactertitle = Global.characternames[35].ToUpper();
            ResetCh17ProgressMenuEntry = new MenuEntry("Reset " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[36].ToUpper();
            charactertitle = Global.characternames[37].ToUpper();
            ResetCh18ProgressMenuEntry = new MenuEntry("Reset " + playerstring + charactername + " " + charactertitle);
            charactername = Global.characternames[38].ToUpper();
            charactertitle = Global.characternames[39].ToUpper();
            // The last labelled slot, 19, reads elements 38 and 39.
            ResetCh19ProgressMenuEntry = new MenuEntry("Reset " + playerstring + charactername + " " + charactertitle);
            
            // Back is created whatever the unlock state, so the menu always has at least one
            // entry.
            MenuEntry backMenuEntry = new MenuEntry("BACK");

            // Each entry is bound to the handler with the same number; binding an entry to a
            // different handler would reset a different slot from the one its label names.
            ResetCh0ProgressMenuEntry.Selected += ResetCh0ProgressMenuEntrySelected;
            ResetCh1ProgressMenuEntry.Selected += ResetCh1ProgressMenuEntrySelected;
            ResetCh2ProgressMenuEntry.Selected += ResetCh2ProgressMenuEntrySelected;
            ResetCh3ProgressMenuEntry.Selected += ResetCh3ProgressMenuEntrySelected;
            ResetCh4ProgressMenuEntry.Selected += ResetCh4ProgressMenuEntrySelected;
            ResetCh5ProgressMenuEntry.Selected += ResetCh5ProgressMenuEntrySelected;
            ResetCh6ProgressMenuEntry.Selected += ResetCh6ProgressMenuEntrySelected;
            ResetCh7ProgressMenuEntry.Selected += ResetCh7ProgressMenuEntrySelected;
            ResetCh8ProgressMenuEntry.Selected += ResetCh8ProgressMenuEntrySelected;
            ResetCh9ProgressMenuEntry.Selected += ResetCh9ProgressMenuEntrySelected;
            ResetCh10ProgressMenuEntry.Selected += ResetCh10ProgressMenuEntrySelected;
            ResetCh11ProgressMenuEntry.Selected += ResetCh11ProgressMenuEntrySelected;
            ResetCh12ProgressMenuEntry.Selected += ResetCh12ProgressMenuEntrySelected;
            ResetCh13ProgressMenuEntry.Selected += ResetCh13ProgressMenuEntrySelected;
            ResetCh14ProgressMenuEntry.Selected += ResetCh14ProgressMenuEntrySelected;
            ResetCh15ProgressMenuEntry.Selected += ResetCh15ProgressMenuEntrySelected;
            ResetCh16ProgressMenuEntry.Selected += ResetCh16ProgressMenuEntrySelected;
            ResetCh17ProgressMenuEntry.Selected += ResetCh17ProgressMenuEntrySelected;
            ResetCh18ProgressMenuEntry.Selected += ResetCh18ProgressMenuEntrySelected;
            ResetCh19ProgressMenuEntry.Selected += ResetCh19ProgressMenuEntrySelected;
            
            // Back reuses the cancel path, so picking it acts the same as the cancel input.
            backMenuEntry.Selected += OnCancel;

            // In debug mode every slot is listed; otherwise a slot is listed only when its
            // CharactersUnlocked value is exactly 1, and any other value hides it. Adding in slot
            // order keeps the entries in ascending slot order on screen.
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[0] == 1)) MenuEntries.Add(ResetCh0ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[1] == 1)) MenuEntries.Add(ResetCh1ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[2] == 1)) MenuEntries.Add(ResetCh2ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[3] == 1)) MenuEntries.Add(ResetCh3ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[4] == 1)) MenuEntries.Add(ResetCh4ProgressMenuEntry);
            // Each line reads the same player's unlock array, indexed by the logical gamer index
            // cast to int.
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[5] == 1)) MenuEntries.Add(ResetCh5ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[6] == 1)) MenuEntries.Add(ResetCh6ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[7] == 1)) MenuEntries.Add(ResetCh7ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[8] == 1)) MenuEntries.Add(ResetCh8ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[9] == 1)) MenuEntries.Add(ResetCh9ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[10] == 1)) MenuEntries.Add(ResetCh10ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[11] == 1)) MenuEntries.Add(ResetCh11ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[12] == 1)) MenuEntries.Add(ResetCh12ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[13] == 1)) MenuEntries.Add(ResetCh13ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[14] == 1)) MenuEntries.Add(ResetCh14ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[15] == 1)) MenuEntries.Add(ResetCh15ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[16] == 1)) MenuEntries.Add(ResetCh16ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[17] == 1)) MenuEntries.Add(ResetCh17ProgressMenuEntry);
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[18] == 1)) MenuEntries.Add(ResetCh18ProgressMenuEntry);
            // The last check covers slot 19, so CharactersUnlocked must have at least twenty
            // elements.
            if ((Global.DebugMode) || (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[19] == 1)) MenuEntries.Add(ResetCh19ProgressMenuEntry);
            
            // Back goes in after every character entry, so it is always last and counts toward the
            // title adjustment below.
            MenuEntries.Add(backMenuEntry);

            // Up to five entries keep the default title position; each entry beyond five raises
            // the title by one and a half entry heights.
            if (MenuEntries.Count > 5)
            {
                // The cast truncates the 1.5 × MenuEntryHeight product before multiplying by the
                // count. For example, 8 unlocked slots plus Back give 9 entries; if
                // MenuEntryHeight were 25, that is (9 − 5) × (int)37.5 = 4 × 37 = 148.
                int distance = (MenuEntries.Count - 5) * (int)((1.5) * MenuEntryHeight);
                // Subtracting moves the title toward the top of the screen by that distance.
                TitleStartY -= distance;
            }
                    
        }

        #endregion

        #region Handle Input


        /// <summary>
        /// Responds to user to exit screen input.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Adds no behaviour of its own, so Back and the cancel input both end in the base
            // MenuScreen handling.
            base.OnCancel(playerIndex);
        }
        #endregion


        #region Main Menu Event Handlers

        ///////////////////////Reset character progress/////////////////////////////
        void ResetCh0ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The slot is stored before the box opens, because the acceptance handler takes no
            // slot argument and reads it from this field.
            this.charactertoreset = 0;
            
            // A new message box is built on each selection, so its Accepted subscription belongs
            // only to this one confirmation.
            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            // Only acceptance is handled; if the player declines, nothing is reset, though
            // charactertoreset keeps the value written above until another selection overwrites
            // it.
            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            
            // The box is added with the PlayerIndex from the event args, passing the selecting
            // player's index on to the screen manager along with the box.
            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }

        /// <summary>
        /// Same steps as slot 0 with slot 1, which matches CharactersUnlocked[1] and the name pair
        /// at characternames 2 and 3.
        /// </summary>
        void ResetCh1ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 1;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            
           
            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 2 handler; the value written must match the entry it is bound to in the
        /// constructor.
        /// </summary>
        void ResetCh2ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 2;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;

            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 3 handler, bound to the entry labelled from characternames 6 and 7.
        /// </summary>
        void ResetCh3ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 3;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;

            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 4 handler, shown when CharactersUnlocked[4] is 1 or debug mode is on.
        /// </summary>
        void ResetCh4ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 4;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;

            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 5 handler, using the shared confirmation text and acceptance handler.
        /// </summary>
        void ResetCh5ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 5;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;

            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 6 handler.
        /// </summary>
        void ResetCh6ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 6;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 7 handler, bound to the entry labelled from characternames 14 and 15.
        /// </summary>
        void ResetCh7ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 7;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }

        /// <summary>
        /// Slot 8 handler.
        /// </summary>
        void ResetCh8ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 8;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }

        /// <summary>
        /// Slot 9 handler, shown when CharactersUnlocked[9] is 1 or debug mode is on.
        /// </summary>
        void ResetCh9ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 9;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 10 handler, bound to the entry labelled from characternames 20 and 21.
        /// </summary>
        void ResetCh10ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 10;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 11 handler.
        /// </summary>
        void ResetCh11ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 11;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 12 handler.
        /// </summary>
        void ResetCh12ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 12;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 13 handler.
        /// </summary>
        void ResetCh13ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 13;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 14 handler, the last one whose entry label uses the upper-case RESET prefix.
        /// </summary>
        void ResetCh14ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 14;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 15 handler, the first one whose entry label uses the mixed-case prefix.
        /// </summary>
        void ResetCh15ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 15;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 16 handler.
        /// </summary>
        void ResetCh16ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 16;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 17 handler.
        /// </summary>
        void ResetCh17ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 17;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 18 handler.
        /// </summary>
        void ResetCh18ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.charactertoreset = 18;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }
        /// <summary>
        /// Slot 19 handler, the highest slot this screen can write to charactertoreset.
        /// </summary>
        void ResetCh19ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // 19 is the upper end of the slot range, so every value that reaches the reset call is
            // between 0 and 19.
            this.charactertoreset = 19;

            MessageBoxScreen CharacterProgressMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");

            CharacterProgressMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;


            ScreenManager.AddScreen(CharacterProgressMessageBox, e.PlayerIndex);

        }

        #region Reset Character Confirmed

        
        /// <summary>
        /// All twenty confirmation boxes share this handler, so the slot comes from the field
        /// written at selection and not from the sender or the event args.
        /// </summary>
        void ConfirmResetCharacterMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {         
            // Reset runs for this screen's logical gamer rather than the PlayerIndex in the event
            // args, so it targets the player the screen was opened for.
            Global.ResetCharacterProgress((int)logicalGamerIndex, charactertoreset);
            // The confirmation sound plays after the reset call returns, at one third of the
            // effects volume; for example, a SoundEffectsVolume of 0.9 gives 0.33 × 0.9 = 0.297.
            Global.ScreenManager.PlaySound(Global.ScreenManager.savecomplete, .33f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);

        }
        #endregion
        #endregion


    }
}
