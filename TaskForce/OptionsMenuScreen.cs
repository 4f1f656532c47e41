/*
 * This screen lets the player change difficulty, friendly fire, vibration, music and sound volume,
 * full screen, language and debug mode. Most choices take effect at once, by writing Global or
 * calling ScreenManager's volume setters, while language, difficulty and the two volumes are
 * tracked in static fields. Because those fields are static they outlive the screen, and the
 * constructor refreshes difficulty and volumes from Global each time it opens. Leaving the screen,
 * or opening the keyboard or display screens, writes the options file from those fields and
 * Global, one value per line. The language is taken from the first line of that file when the
 * screen opens.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace TaskForce
{
    /// <summary>
    /// The options screen is brought up over the top of the main menu (MORE)
    /// or the pause menu, and gives the user a chance to configure the game:
    /// difficulty, friendly fire, vibration, music and sound effects volume,
    /// full screen, language, the keyboard (KeyboardStyleScreen) and the display
    /// options (DisplayOptionsMenuScreen). Leaving it writes the options file.
    /// Holding the super secret buttons (LT and X) when opening it from the MORE
    /// menu adds the debug mode switch.
    /// </summary>
    internal class OptionsMenuScreen : MenuScreen
    {
        MenuEntry difficultyMenuEntry;
        MenuEntry friendlyfireMenuEntry;
        MenuEntry vibrationMenuEntry;
        MenuEntry musicVolumeMenuEntry;
        MenuEntry soundEffectsVolumeMenuEntry;
        MenuEntry fullscreenMenuEntry;
        MenuEntry languageMenuEntry;
        MenuEntry debugMenuEntry;

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public OptionsMenuScreen(bool supersecretbuttons)
            : base("")
        {
            // This must run before any fullscreen toggle, because the handler only checks the
            // static result it sets.
            FullScreenAllowed();

            // the settings in force; the language is only kept in the options file
            currentDifficulty = (Difficulty)Global.Difficulty;
            // Global keeps the volumes as floats. For example 0.5 maps to QUIET, 1.0 to NORMAL and
            // 0 to OFF.
            currentMusicVolume = GetSoundLevel(Global.MusicVolume);
            currentSoundEffectsVolume = GetSoundLevel(Global.SoundEffectsVolume);

            // Without a selected storage device or an existing options file, currentLanguage keeps
            // its static value: 0 at first, or the last choice made.
            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
            {
                Global.SaveDevice.Load(Global.containerName, Global.fileName_options,
                delegate(System.IO.Stream stream)
                {
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
                    {
                        // Only the first line is read, which is where SaveOptions writes the
                        // language. int.Parse throws if that line is not an integer.
                        currentLanguage = int.Parse(reader.ReadLine());
                    }
                });
            }

            // Create our menu entries.
            difficultyMenuEntry = new MenuEntry(string.Empty);
            friendlyfireMenuEntry = new MenuEntry(string.Empty);
            vibrationMenuEntry = new MenuEntry(string.Empty);
            musicVolumeMenuEntry = new MenuEntry(string.Empty);
            soundEffectsVolumeMenuEntry = new MenuEntry(string.Empty);
            fullscreenMenuEntry = new MenuEntry(string.Empty);
            languageMenuEntry = new MenuEntry(string.Empty);
            debugMenuEntry = new MenuEntry(string.Empty);
            MenuEntry keyboardMenuEntry = new MenuEntry("KEYBOARD");
            MenuEntry displayMenuEntry = new MenuEntry("DISPLAY");
            MenuEntry back = new MenuEntry("BACK");

            // All the blank entries get their text here, and each handler calls this again after
            // changing a value.
            SetMenuEntryText();

            // Hook up menu event handlers.
            difficultyMenuEntry.Selected += DifficultyMenuEntrySelected;
            friendlyfireMenuEntry.Selected += FriendlyFireMenuEntrySelected;
            vibrationMenuEntry.Selected += VibrationMenuEntrySelected;
            musicVolumeMenuEntry.Selected += MusicVolumeMenuEntrySelected;
            soundEffectsVolumeMenuEntry.Selected += SoundEffectsVolumeMenuEntrySelected;
            fullscreenMenuEntry.Selected += fullscreenMenuEntrySelected;
            languageMenuEntry.Selected += LanguageMenuEntrySelected;
            debugMenuEntry.Selected += DebugMenuEntrySelected;
            keyboardMenuEntry.Selected += KeyboardBindingsGameMenuEntrySelected;
            displayMenuEntry.Selected += DisplayMenuEntrySelected;
            // The BACK entry goes through the same OnCancel override as the cancel input, so both
            // paths save the options.
            back.Selected += OnCancel;

            // Add entries to the menu.
            MenuEntries.Add(difficultyMenuEntry);
            MenuEntries.Add(friendlyfireMenuEntry);
            MenuEntries.Add(vibrationMenuEntry);
            MenuEntries.Add(musicVolumeMenuEntry);
            MenuEntries.Add(soundEffectsVolumeMenuEntry);
            MenuEntries.Add(fullscreenMenuEntry);
            MenuEntries.Add(languageMenuEntry);
            MenuEntries.Add(keyboardMenuEntry);
            MenuEntries.Add(displayMenuEntry);
            // The debug entry is always created and given text, but it is only listed when the
            // secret buttons were held.
            if (supersecretbuttons) MenuEntries.Add(debugMenuEntry);
            MenuEntries.Add(back);

            // The title moves up by one and a half entry heights for each entry past five. With
            // ten entries and an entry height of 30 that is 5 * 45 = 225 pixels; with the debug
            // entry, 6 * 45 = 270.
            if (MenuEntries.Count > 5)
            {
                int distance = (MenuEntries.Count - 5) * (int)((1.5) * MenuEntryHeight);
                TitleStartY -= distance;
            }
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Fills in the latest values for the options screen menu text.
        /// </summary>
        void SetMenuEntryText()
        {
            // Underscores become spaces, so THEY_LIVE shows as THEY LIVE.
            difficultyMenuEntry.Text = "DIFFICULTY: " + currentDifficulty.ToString().Replace('_', ' ');
            friendlyfireMenuEntry.Text = "FRIENDLY FIRE: " + (Global.friendlyfireon ? "ON" : "OFF");
            vibrationMenuEntry.Text = "VIBRATION: " + (Global.VibrationOn ? "ON" : "OFF");
            musicVolumeMenuEntry.Text = "MUSIC VOLUME: " + currentMusicVolume;
            soundEffectsVolumeMenuEntry.Text = "SOUND EFFECTS VOLUME: " + currentSoundEffectsVolume;
            fullscreenMenuEntry.Text = "FULL SCREEN: " + (Global.FullScreenOn ? "ON" : "OFF");
            languageMenuEntry.Text = "LANGUAGE: " + languages[currentLanguage].ToUpper();
            debugMenuEntry.Text = "DEBUG MODE: " + (Global.DebugMode ? "ON" : "OFF");
        }

        /// <summary>
        /// When the user cancels the options menu, save the options and go back.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Saving comes before base.OnCancel, so the values are written while this screen is
            // still the one handling the cancel.
            SaveOptions();
            base.OnCancel(playerIndex);
        }

        /// <summary>
        /// writes the options file, in the order ScreenManager.LoadUserOptionsAndKeyBindings reads it
        /// </summary>
        void SaveOptions()
        {
            // If no device is selected or it is not ready, nothing is written and the choices live
            // only in Global and the static fields. SaveAsync means the write can finish after
            // this method returns.
            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.IsReady)
            {
                Global.SaveDevice.SaveAsync(
                        Global.containerName,
                        Global.fileName_options,
                        delegate(System.IO.Stream stream)
                        {
                            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream))
                            {
                                // Volumes are written as SoundLevel ordinals (OFF 0, QUIET 1,
                                // NORMAL 2), not as float volumes, and booleans are written as
                                // True or False.
                                writer.WriteLine(currentLanguage);
                                writer.WriteLine(Global.friendlyfireon);
                                writer.WriteLine(Global.DebugMode);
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
        }

        #endregion

        /// <summary>
        /// The values 0 to 4 are what Global.Difficulty holds, since the two are cast back and
        /// forth.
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
            // Each press steps to the next value. DEBUG_EASY is in the cycle only in debug mode;
            // otherwise the step after THEY_LIVE goes back to BABY. If debug mode was turned off
            // while DEBUG_EASY was chosen, the next press gives 5, which is above THEY_LIVE, so it
            // wraps to BABY.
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

            // BABY doubles the hit multiplier, DEBUG_EASY raises it to 100, and every other level
            // sets it to 1.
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

            Global.Difficulty = (int)currentDifficulty;
            SetMenuEntryText();
        }

        private void LanguageMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The index wraps with the modulo: 0 goes to 1, 1 to 2, and 2 back to 0.
            currentLanguage = (currentLanguage + 1) % languages.Length;
            SetMenuEntryText();
        }

        private void FriendlyFireMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.friendlyfireon = !Global.friendlyfireon;
            SetMenuEntryText();
        }

        private void DebugMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.DebugMode = !Global.DebugMode;
            SetMenuEntryText();
        }

        private void KeyboardBindingsGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // the keyboard screen reads the options file: it must hold what is set here
            SaveOptions();
            ScreenManager.AddScreen(new KeyboardStyleScreen(), e.PlayerIndex);
        }

        private void DisplayMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // This saves the current values to the options file before the display screen opens,
            // as is done for the keyboard screen.
            SaveOptions();
            ScreenManager.AddScreen(new DisplayOptionsMenuScreen(), e.PlayerIndex);
        }

        private void VibrationMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.VibrationOn = !Global.VibrationOn;
            SetMenuEntryText();
        }

        private void fullscreenMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (fullscreenallowed)
            {
                Global.FullScreenOn = !Global.FullScreenOn;
                // The flag is raised so the change can be applied elsewhere; this handler only
                // toggles the setting.
                Global.UpdateFullScreenRequired = true;
                SetMenuEntryText();
            }
            else
            {
                // With one button the box shows only an accept prompt, and accepting it just
                // closes it.
                MessageBoxScreen message = new MessageBoxScreen("A display resolution of at least 1280x720\n\nis required to enter fullscreen mode", 1);
                ScreenManager.AddScreen(message, ControllingPlayer);
            }
        }

        private void MusicVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The cycle is OFF, then QUIET, then NORMAL, and back to OFF, with volumes 0, 0.5 and
            // 1.0 passed to the screen manager.
            currentMusicVolume = currentMusicVolume + 1;
            if ((int)currentMusicVolume > (int)SoundLevel.NORMAL)
            {
                currentMusicVolume = SoundLevel.OFF;
            }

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

        /// <summary>
        /// the sound level a volume set by the options stands for
        /// </summary>
        static SoundLevel GetSoundLevel(float volume)
        {
            // Anything at or below zero counts as OFF, anything below 1 as QUIET, and 1 or more as
            // NORMAL.
            if (volume <= 0.0f)
                return SoundLevel.OFF;
            if (volume < 1.0f)
                return SoundLevel.QUIET;
            return SoundLevel.NORMAL;
        }

        private void SoundEffectsVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // This follows the same three-step cycle as the music volume, applied to sound
            // effects.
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

        /// <summary>
        /// The search stops at the first supported mode that is at least 1280 wide and 720 high. A
        /// display listing only 1024x768 and 1280x1024 passes on the second mode.
        /// </summary>
        void FullScreenAllowed()
        {
            fullscreenallowed = false;
            foreach (DisplayMode dm in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
            {
                if (dm.Width >= 1280 && dm.Height >= 720)
                {
                    fullscreenallowed = true;
                    return;
                }
            }
        }

        /// <summary>
        /// These are static, so they keep their values across every instance of this screen.
        /// </summary>
        static SoundLevel currentMusicVolume = SoundLevel.NORMAL;
        static SoundLevel currentSoundEffectsVolume = SoundLevel.NORMAL;
        static Difficulty currentDifficulty = Difficulty.NORMAL;
        static string[] languages = { "English", "Canadian English", "Regular English" };
        static int currentLanguage = 0;
        static bool fullscreenallowed = false;
    }
}
