/*
 * Builds the survival-mode picker. Three fights are always selectable. Three more are gated on
 * player one's campaign progress; while locked they show a lock label and are wired to the locked
 * handler instead. Choosing an open fight goes through StartNewNonCampaignGame, which hands the
 * gameplay screen for that fight to the loading screen, sets the global mode to cooperative
 * survival, and then pushes character selection for the same controller. The constructor also
 * records whether none of the four logical gamers has a gamepad connected.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;



namespace TaskForce
{
    class SurvivalModeSelectScreen : MenuScreen
    {
        /// <summary>
        /// This is set only in the constructor. It is true when all four logical gamers' pads
        /// report disconnected and stays false if any one is connected.
        /// </summary>
        bool KeyBoardOnly = false;


        public SurvivalModeSelectScreen()
            : base("")
        {


            GamePadState gamePadState1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamePadState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamePadState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamePadState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // For example, a single connected pad on logical gamer Three makes this condition
            // false, so KeyBoardOnly stays false.
            if (!gamePadState1.IsConnected && !gamePadState2.IsConnected && !gamePadState3.IsConnected && !gamePadState4.IsConnected)
                KeyBoardOnly = true;

                       

            MenuEntry one = new MenuEntry("Nude Beach Survival");
            one.Selected += Survival1MenuEntrySelected;

            MenuEntry two = new MenuEntry("Cultist Survival");
            two.Selected += Survival2MenuEntrySelected;

            MenuEntry three = new MenuEntry("Horror Survival");
            three.Selected += Survival3MenuEntrySelected;

            // text and unlocked are reused for each gated entry. unlocked is cleared again before
            // each later check, so an earlier unlock cannot carry over to the next entry.
            bool unlocked = false;
            string text = "Unlock in Campaign Mode";

            // This gate reads slot 97 of player one's LevelsUnlocked and opens only on the exact
            // value 1. DebugMode opens all three gated entries at once.
            if (Global.playerglobals[0].LevelsUnlocked[97] == 1 || Global.DebugMode)
            {
                text = "Urban Surival";
                unlocked = true;
            }
            else
            {
                text = "Unlock in Campaign Mode";
            }


            // The handler is bound when the screen is built. If the level becomes unlocked while
            // this screen is open, the entry still uses the locked handler until a new instance is
            // constructed.
            MenuEntry four = new MenuEntry(text);
            if(unlocked)
                four.Selected += Survival4MenuEntrySelected;
            else
                four.Selected += SurvivalLockedMenuEntrySelected;

            unlocked = false;

            // This gate uses the same pattern as above but reads LevelsUnlocked slot 30.
            if (Global.playerglobals[0].LevelsUnlocked[30] == 1 || Global.DebugMode)
            {
                text = "Prison Surival";
                unlocked = true;
            }
            else
            {
                text = "Unlock in Campaign Mode";
            }


            MenuEntry five = new MenuEntry(text);
            if (unlocked)
                five.Selected += Survival5MenuEntrySelected;
            else
                five.Selected += SurvivalLockedMenuEntrySelected;

            unlocked = false;

            // This gate reads LevelsUnlocked slot 38 for the helicopter entry.
            if (Global.playerglobals[0].LevelsUnlocked[38] == 1 || Global.DebugMode)
            {

                text = "Helicopter Surival";
                unlocked = true;
            }
            else
            {
                text = "Unlock in Campaign Mode";
            }


            MenuEntry six = new MenuEntry(text);
            if (unlocked)
                six.Selected += Survival6MenuEntrySelected;
            else
                six.Selected += SurvivalLockedMenuEntrySelected;


            MenuEntry seven = new MenuEntry("Unlock in Campaign Mode");
            MenuEntry eight = new MenuEntry("Unlock in Campaign Mode");

            MenuEntry menuexit = new MenuEntry("Exit");

            seven.Selected += Survival7MenuEntrySelected;
            eight.Selected += Survival8MenuEntrySelected;

            // Exit is routed through the same cancel path as the back button.
            menuexit.Selected += OnCancel;



            // The order of these Add calls is the order shown on screen, with Exit last.
            MenuEntries.Add(one);
            MenuEntries.Add(two);
            MenuEntries.Add(three);
            MenuEntries.Add(four);
            MenuEntries.Add(five);
            MenuEntries.Add(six);
            
            MenuEntries.Add(menuexit);

        }

        /// <summary>
        /// The gameplay screen for the chosen fight goes to LoadingScreen.Load first. The mode flag
        /// is set afterwards, and character selection is pushed for the same controller once Load
        /// returns.
        /// </summary>
        private void StartNewNonCampaignGame(PlayerIndex pindex, FightSceneType selectedfight)
        {
           

                LoadingScreen.Load(ScreenManager, true, pindex, new GameplayScreen(true, selectedfight));
                Global.CurrentGameMode = GameMode.COOPERATIVE_SURVIVAL;

                ScreenManager.AddScreen(new CharacterSelectScreen(), pindex);
        }

        void Survival1MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            StartNewNonCampaignGame(e.PlayerIndex, FightSceneType.SurvivalNudeBeach);
        }

        void Survival2MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            StartNewNonCampaignGame(e.PlayerIndex, FightSceneType.SurvivalCult);
        }

        void Survival3MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The Horror entry maps to the SurvivalGraveyard fight type.
            StartNewNonCampaignGame(e.PlayerIndex, FightSceneType.SurvivalGraveyard);
            
        }

        void Survival4MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
        }

        void Survival5MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
        }

        void Survival6MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
        }

        void Survival7MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
        }

        void Survival8MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
        }

        void SurvivalLockedMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

        }




    }
}
