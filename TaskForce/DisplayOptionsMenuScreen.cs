/*
 * Presents display toggles for hit bursts, the add-special burst, enemy health bars and, in debug
 * mode only, a frame-rate counter. Each selection flips a static flag on Global and rewrites every
 * label through SetMenuEntryText. Backing out writes the complete options record to the save
 * device, when one is ready, before the base cancel closes the screen. The class also holds
 * cycling handlers for difficulty, language, friendly fire, vibration, fullscreen, and music and
 * effects volume. Static state keeps those choices across instances, and their values feed the
 * saved record.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace TaskForce
{
    /// <summary>
    /// The options screen is brought up over the top of the main menu
    /// screen, and gives the user a chance to configure the game
    /// in various hopefully useful ways.
    /// </summary>
    internal class DisplayOptionsMenuScreen : MenuScreen
    {
        /// <summary>
        /// True when no gamepad was connected at construction.
        /// </summary>
        bool KeyBoardOnly = false;

        MenuEntry hitburstMenuEntry;
        MenuEntry addspecialburstMenuEntry;
        MenuEntry enemyhealthbarsMenuEntry;
        MenuEntry FrameRateCounterMenuEntry;


        #region Initialization


        static EasyStorage.FileAction cf;


        /// <summary>
        /// Constructor.
        /// </summary>
        public DisplayOptionsMenuScreen()
            : base("")
        {
            GamePadState gps1 = GamePad.GetState(PlayerIndex.One);
            GamePadState gps2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState gps3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState gps4 = GamePad.GetState(PlayerIndex.Four);

            // Checks all four pad slots; any connected pad keeps KeyBoardOnly false.
            if (!gps1.IsConnected && !gps2.IsConnected && !gps3.IsConnected && !gps4.IsConnected) KeyBoardOnly = true;

            // Refreshes the static fullscreenallowed flag from the adapter's display modes each
            // time the screen is built.
            FullScreenAllowed();


            // Create our menu entries.

            hitburstMenuEntry = new MenuEntry(string.Empty);
            enemyhealthbarsMenuEntry = new MenuEntry(string.Empty);
            addspecialburstMenuEntry = new MenuEntry(string.Empty);

            // Created and labelled even when it is not added to the menu, so SetMenuEntryText can
            // always write to it.
            FrameRateCounterMenuEntry = new MenuEntry(string.Empty);




            // Entries start with empty text, so the labels are filled before the screen can draw.
            SetMenuEntryText();

            MenuEntry back = new MenuEntry("BACK");


            // Hook up menu event handlers.
            hitburstMenuEntry.Selected += HitburstMenuEntrySelected;
            FrameRateCounterMenuEntry.Selected += FrameRateMenuEntrySelected;
            enemyhealthbarsMenuEntry.Selected += EnemyHealthBarMenuEntrySelected;
            addspecialburstMenuEntry.Selected += AddSpecialMenuEntrySelected;
            back.Selected += OnCancel;


            // Add entries to the menu.

            MenuEntries.Add(hitburstMenuEntry);
            MenuEntries.Add(enemyhealthbarsMenuEntry);
            MenuEntries.Add(addspecialburstMenuEntry);
            // The frame-rate toggle is listed only in debug mode; the other entries always appear,
            // with BACK last.
            if (Global.DebugMode) MenuEntries.Add(FrameRateCounterMenuEntry);
            MenuEntries.Add(back);
            SetMenuEntryText();
        }


        #endregion

        #region Handle Input

        /// <summary>
        /// Fills in the latest values for the options screen menu text.
        /// </summary>
        void SetMenuEntryText()
        {
            // Each label reads the Global flag directly, so it shows the current value whichever
            // screen changed it.
            hitburstMenuEntry.Text = "HITBURST: " + (Global.DISPLAY_HITBURST ? "ON" : "OFF");
            addspecialburstMenuEntry.Text = "ADD SPECIAL BURST: " + (Global.DISPLAY_ADDSPECIAL ? "ON" : "OFF");

            enemyhealthbarsMenuEntry.Text = "ENEMY HEALTH BARS: " + (Global.ShowEnemyLifeBars ? "ON" : "OFF");
            FrameRateCounterMenuEntry.Text = "FRAMERATE COUNTER: " + (Global.SHOWFRAMERATE ? "ON" : "OFF");
        }



        /// <summary>
        /// When the user cancels the options menu, go back to the mainmenu screen.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Saving needs a selected device that reports ready; otherwise the options stay only
            // in memory and the screen still closes.
            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.IsReady)
            {
                // Writes the options file inside the configured container; the writer's using
                // block disposes the stream when the delegate finishes.
                Global.SaveDevice.SaveAsync(
                        Global.containerName,
                        Global.fileName_options,
                        delegate(System.IO.Stream stream)
                        {
                            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream))
                            {
                                // One value per line in this fixed order. Position alone
                                // identifies each value, so adding or reordering lines changes the
                                // record's layout.
                                writer.WriteLine(currentLanguage);
                                writer.WriteLine(Global.friendlyfireon);
                                writer.WriteLine(Global.DebugMode);
                                // Volumes are written as enum integers: 0 off, 1 quiet, 2 normal.
                                writer.WriteLine((int)currentMusicVolume);
                                writer.WriteLine((int)currentSoundEffectsVolume);
                                writer.WriteLine(Global.VibrationOn);
                                writer.WriteLine(Global.FullScreenOn);
                                writer.WriteLine(Global.SIMPLEKEYBOARD);
                                writer.WriteLine(Global.Difficulty);
                                writer.WriteLine(Global.KeyboardAndController1Unique);
                                writer.WriteLine(Global.Keyboard4P);
                            }
                        });
            }
            // Runs whether or not a save was started.
            base.OnCancel(playerIndex);
        }


        #endregion

        /// <summary>
        /// Order matters: the handler cycles by incrementing and compares levels by integer value.
        /// </summary>
        private enum Difficulty
        {
            BABY,
            NORMAL,
            HARDCORE,
            THEY_LIVE,
            DEBUG_EASY
        };


        private void DifficultyMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Steps to the next level. In debug mode all five levels are reachable; otherwise
            // DEBUG_EASY is skipped. For example, outside debug mode THEY_LIVE (3) + 1 = 4, which
            // is greater than 3 and wraps to BABY.
            currentDifficulty = currentDifficulty + 1;
            if (Global.DebugMode)
            {
                if ((int)currentDifficulty > (int)Difficulty.DEBUG_EASY)
                {
                    currentDifficulty = Difficulty.BABY;
                }
            }
            else
            {
                if ((int)currentDifficulty > (int)Difficulty.THEY_LIVE)
                {
                    currentDifficulty = Difficulty.BABY;
                }
            }

            // BABY doubles the hit multiplier, DEBUG_EASY sets it to 100, and every other level
            // uses 1.
            if (currentDifficulty == Difficulty.BABY)
                Global.debughitmultiplier = 2;
            else if (currentDifficulty == Difficulty.NORMAL)
                Global.debughitmultiplier = 1;
            else if (currentDifficulty == Difficulty.HARDCORE)
                Global.debughitmultiplier = 1;
            else if (currentDifficulty == Difficulty.THEY_LIVE)
                Global.debughitmultiplier = 1;
            else if (currentDifficulty == Difficulty.DEBUG_EASY)
                Global.debughitmultiplier = 100;
            else Global.debughitmultiplier = 1;

            // Stored as the integer index, which OnCancel saves.
            Global.Difficulty = (int)currentDifficulty;
            SetMenuEntryText();
        }

        private void LanguageMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Wraps through the three names: 2 + 1 = 3, and 3 % 3 = 0.
            currentLanguage = (currentLanguage + 1) % languages.Length;
            SetMenuEntryText();
        }

        private void FriendlyFireMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.friendlyfireon = !Global.friendlyfireon;
            SetMenuEntryText();
        }

        private void KeyboardBindingsGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Opens the key binding screen on top, for the player who chose the entry.
            ScreenManager.AddScreen(new KeyboardStyleScreen(), e.PlayerIndex);
        }


        private void VibrationMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.VibrationOn = !Global.VibrationOn;
            SetMenuEntryText();
        }
        private void fullscreenMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Toggling is refused when no supported mode reaches 1280x720; the user gets a
            // one-button message instead.
            if (fullscreenallowed)
            {
                Global.FullScreenOn = !Global.FullScreenOn;
                // Only flags that the display mode must change; this handler does not resize
                // anything itself.
                Global.UpdateFullScreenRequired = true;
                SetMenuEntryText();
            }
            else
            {
                MessageBoxScreen message = new MessageBoxScreen("A display resolution of at least 1280x720\n\nis required to enter fullscreen mode", 1);
                ScreenManager.AddScreen(message, ControllingPlayer);
            }
        }




        private void HitburstMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.DISPLAY_HITBURST = !Global.DISPLAY_HITBURST;
            SetMenuEntryText();
        }

        private void AddSpecialMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.DISPLAY_ADDSPECIAL = !Global.DISPLAY_ADDSPECIAL;
            SetMenuEntryText();
        }

        private void EnemyHealthBarMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.ShowEnemyLifeBars = !Global.ShowEnemyLifeBars;
            SetMenuEntryText();
        }

        private void FrameRateMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (Global.SHOWFRAMERATE) Global.SHOWFRAMERATE = false; else Global.SHOWFRAMERATE = true;
            SetMenuEntryText();
        }



        private void MusicVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // NORMAL (2) + 1 = 3 wraps to OFF, so presses cycle OFF, QUIET, NORMAL, OFF.
            currentMusicVolume = currentMusicVolume + 1;
            if ((int)currentMusicVolume > (int)SoundLevel.NORMAL)
            {
                currentMusicVolume = SoundLevel.OFF;
            }

            // Each level maps to a global music gain: 1.0, 0.5 or 0.
            switch (currentMusicVolume)
            {
                case SoundLevel.NORMAL:
                    Global.ScreenManager.SetGlobalMusicVolume(1.0f);
                    break;
                case SoundLevel.QUIET:
                    Global.ScreenManager.SetGlobalMusicVolume(.5f);
                    break;
                case SoundLevel.OFF:
                    Global.ScreenManager.SetGlobalMusicVolume(0.0f);
                    break;
            }

            SetMenuEntryText();
        }

        enum SoundLevel
        {
            OFF,
            QUIET,
            NORMAL
        }


        private void SoundEffectsVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Same cycle and gains as the music handler, applied to sound effects.
            currentSoundEffectsVolume = currentSoundEffectsVolume + 1;
            if ((int)currentSoundEffectsVolume > (int)SoundLevel.NORMAL)
            {
                currentSoundEffectsVolume = SoundLevel.OFF;
            }

            switch (currentSoundEffectsVolume)
            {

                case SoundLevel.NORMAL:
                    Global.ScreenManager.SetGlobalSoundVolume(1.0f);
                    break;
                case SoundLevel.QUIET:
                    Global.ScreenManager.SetGlobalSoundVolume(.5f);
                    break;
                case SoundLevel.OFF:
                    Global.ScreenManager.SetGlobalSoundVolume(0.0f);
                    break;
            }


            SetMenuEntryText();
        }



        void FullScreenAllowed()
        {
            // Reset first so the result depends only on this scan.
            fullscreenallowed = false;
            foreach (DisplayMode dm in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
            {
                // The first mode at least 1280 wide and 720 high is enough, and the scan stops
                // there.
                if (dm.Width >= 1280 && dm.Height >= 720)
                {
                    fullscreenallowed = true;
                    return;
                }
            }
        }


        /// <summary>
        /// Static, so these values survive closing and reopening the screen; they start at NORMAL
        /// volume, NORMAL difficulty and the first language.
        /// </summary>
        static SoundLevel currentMusicVolume = SoundLevel.NORMAL;
        static SoundLevel currentSoundEffectsVolume = SoundLevel.NORMAL;
        static Difficulty currentDifficulty = Difficulty.NORMAL;
        /// <summary>
        /// Only the array's length matters to the cycling; OnCancel saves the index, not the name.
        /// </summary>
        static string[] languages = { "English", "Canadian English", "Regular English" };
        static int currentLanguage = 0;
        static bool fullscreenallowed = false;
    }
}
