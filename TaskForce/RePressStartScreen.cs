/*
 * Acts as a press-start screen with one blank menu entry. Choosing it binds the pressing
 * controller to logical gamer One, copies that gamer's gamertag into the shared globals when
 * someone is signed in, and pushes the main menu for that controller. Cancelling opens a
 * confirmation message box, and accepting it exits the game. Draw moves a bouncing counter on
 * every call, lays out the menu entries, and opens and closes a sprite batch with a unit-scale
 * transform.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;


namespace TaskForce
{
    class RePressStartScreen : MenuScreen
    {
        enum SoundLevel
        {
            Off,
            Quiet,
            Normal
        }

        /// <summary>
        /// These are static, so they keep their values across instances of this screen. Both start
        /// at Normal.
        /// </summary>
        static SoundLevel currentMusicVolume = SoundLevel.Normal;
        static SoundLevel currentSoundEffectsVolume = SoundLevel.Normal;
        float bounce = 0;
        bool bounceup = false;

        /// <summary>
        /// This is static, so once PromptMe sets it to false, later instances see false as well.
        /// </summary>
        static bool firstload = true;
        
        
        public RePressStartScreen()
            : base("")
        {
            MenuEntry startGameMenuEntry = new MenuEntry("");
            startGameMenuEntry.Selected += StartMenuEntrySelected;
            MenuEntries.Add(startGameMenuEntry);
            TitleStartYAdjust(300);
            
        }
      
        
        void StartMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            PromptMe(e.PlayerIndex);
            
        }

        private void PromptMe(PlayerIndex playerIndex)
        {

            

            // This must come before GetGamers and the AddScreen below, because both look up
            // logical gamer One's player index.
            LogicalGamer.SetPlayerIndex(LogicalGamerIndex.One, playerIndex);

            GetGamers();

            firstload = false;

            ScreenManager.AddScreen(new MainMenuScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
        }


        protected override void OnCancel(PlayerIndex playerIndex)
        {

           

            MessageBoxScreen confirmExitMessageBox =
                new MessageBoxScreen("Do you really hate freedom so much?");

            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
        }

        public void GetGamers()
        {


            // SignedInGamers gives null when no profile is signed in on that controller. The early
            // return then leaves the slot 0 globals as they were.
            Gamer g1 = Gamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)];

            if (g1 == null)
                return;


               // Only slot 0 is written, because this screen handles logical gamer One alone.
               Global.playergamertag[0] = g1.Gamertag;
               Global.playerissignedin[0] = true;


            


        }


        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // This runs only from the Accepted event, so declining the box leaves the game
            // running.
            ScreenManager.Game.Exit();
        }

        public override void Draw(GameTime gameTime)
        {
                       
            // bounce moves one unit per Draw call. Counting up from 0, it passes 100 at 101 and
            // flips, then falls until it passes -100 at -101 and flips again. It swings between
            // -101 and 101 at a rate tied to how often Draw runs.
            if (bounceup)
            {
                bounce--;
                if (bounce < -100)
                    bounceup = false;
            }
            else
            {
                bounce++;
                if (bounce > 100)
                    bounceup = true;

            }

            UpdateMenuEntryLocations();

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

          
            Matrix scale = Matrix.CreateScale(new Vector3(1f, 1f, 0));
            Matrix center = Matrix.CreateTranslation(0, 0, 0);

            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, scale * center);

            

           

            spriteBatch.End();
        }
    }
}
