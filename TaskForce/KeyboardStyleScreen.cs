/*
 * Presents a three-entry menu: one entry toggles the keyboard control style, one opens the
 * bindings editor, and one goes back. The menu also loads and saves the game's options file. The
 * constructor notes whether any of the four logical gamepads is connected. If a storage device is
 * selected and the options file exists, it parses the file into the static option fields. It then
 * copies debug mode and friendly fire into Global and sets music and sound volumes from the stored
 * levels. Every entry selection queues an asynchronous rewrite of that file, including
 * Global.SIMPLEKEYBOARD, before the base menu handling runs.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Storage;

namespace TaskForce
{
    /// <summary>
    /// Lets the user choose the keyboard control style and
    /// open the keyboard bindings editor.
    /// </summary>
    class KeyboardStyleScreen : MenuScreen
    {

        /// <summary>
        /// True only when none of the four logical gamepads was connected at construction time; it
        /// is not re-checked afterwards.
        /// </summary>
        bool KeyBoardOnly;

        /// <summary>
        /// Underlying values are Off = 0, Quiet = 1 and Normal = 2, which are the integers the
        /// options file stores and the load casts back, so reordering the members changes how saved
        /// files are read.
        /// </summary>
        private enum SoundLevel { Off, Quiet, Normal };
        private enum Difficulty { Easy, Medium, Hard };

        /// <summary>
        /// Static, so loaded levels are shared by every instance and survive between openings of
        /// this screen; Normal is the default until a file is read.
        /// </summary>
        private static SoundLevel currentMusicVolume = SoundLevel.Normal;
        private static SoundLevel currentSoundEffectsVolume = SoundLevel.Normal;
        private static Difficulty currentDifficulty = Difficulty.Medium;
        private static string[] languages = { "English", "Canadian English", "Regular English" };
        private static int currentLanguage = 0;
        private static bool fullscreenallowed = false;
        private static bool friendlyfire = false;
        private static int elf = 23;
        /// <summary>
        /// Instance fields, unlike the static options above, so each new screen resets them in the
        /// constructor and then reloads them from the file.
        /// </summary>
        public bool debugmode = false;
        public bool vibrationon = true;


        private MenuEntry simplekeyboardMenuEntry;
        private MenuEntry fullkeyboardMenuEntry;

        /// <summary>
        /// Constructor.
        /// </summary>
        public KeyboardStyleScreen() : base("KEYBOARD")
        {

            KeyBoardOnly = false;

            debugmode = false;
            vibrationon = true;

            GamePadState gamepad1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepad2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepad3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepad4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four)); 
            
            // A single connected pad keeps KeyBoardOnly false; all four must be disconnected.
            if (!gamepad1.IsConnected && !gamepad2.IsConnected && !gamepad3.IsConnected && !gamepad4.IsConnected)
                KeyBoardOnly = true;


            // Created with empty text because the style label depends on Global.SIMPLEKEYBOARD and
            // is filled in by SetMenuEntryText just below.
            simplekeyboardMenuEntry = new MenuEntry(string.Empty);
            fullkeyboardMenuEntry = new MenuEntry(string.Empty);
            MenuEntry backMenuEntry = new MenuEntry("BACK");


            SetMenuEntryText();

            simplekeyboardMenuEntry.Selected += SimpleKeyboardMenuEntrySelected;
            fullkeyboardMenuEntry.Selected += FullKeyboardMenuEntrySelected;
            // Back reuses OnCancel, which only defers to the base cancel handling.
            backMenuEntry.Selected += OnCancel;


            MenuEntries.Add(simplekeyboardMenuEntry);
            MenuEntries.Add(fullkeyboardMenuEntry);
            MenuEntries.Add(backMenuEntry);



            // When no device is selected or the file is missing, the load is skipped and the
            // static fields keep their defaults or whatever an earlier load left in them.
            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
            {
                // Read data from a save device.
                Global.SaveDevice.Load(Global.containerName, Global.fileName_options,
                delegate(Stream stream)
                {
                    using (StreamReader streamreader = new StreamReader(stream))
                    {

                        // Lines must come in the order the writer in OnSelectEntry uses: language
                        // index, friendly fire, debug mode, music level, sound level, then an
                        // optional vibration line; a missing or malformed line makes Parse throw.
                        currentLanguage = int.Parse(streamreader.ReadLine());
                        friendlyfire = bool.Parse(streamreader.ReadLine());
                        debugmode = bool.Parse(streamreader.ReadLine());
                        // The stored debug flag is discarded unless Global.DEBUGALLOWED is set.
                        if (!Global.DEBUGALLOWED)
                            debugmode = false;
                        // The integer is cast straight to SoundLevel, so a line of 1 becomes
                        // Quiet; a number outside 0 to 2 matches no case in the volume switches
                        // below and leaves that volume unchanged.
                        currentMusicVolume = (SoundLevel)int.Parse(streamreader.ReadLine());
                        currentSoundEffectsVolume = (SoundLevel)int.Parse(streamreader.ReadLine());

                        // A file that ends after the fifth value turns vibration off rather than
                        // failing.
                        if (streamreader.EndOfStream)
                            vibrationon = false;
                        else
                            vibrationon = bool.Parse(streamreader.ReadLine());

                    }
                });
            }

            // Copied to Global even when nothing was loaded, so defaults or earlier values take
            // effect.
            Global.DebugMode = debugmode;
            Global.friendlyfireon = friendlyfire;
            SetMenuEntryText();


            // Off gives volume 0, Quiet 0.5 and Normal 1; the sound-effects switch below uses the
            // same mapping.
            switch (currentMusicVolume)
            {
                case SoundLevel.Off:
                    Global.ScreenManager.SetGlobalMusicVolume(0);
                    break;
                case SoundLevel.Quiet:
                    Global.ScreenManager.SetGlobalMusicVolume(.5f);
                    break;
                case SoundLevel.Normal:
                    Global.ScreenManager.SetGlobalMusicVolume(1);
                    break;
            }

            switch (currentSoundEffectsVolume)
            {
                case SoundLevel.Off:
                    Global.ScreenManager.SetGlobalSoundVolume(0);
                    break;
                case SoundLevel.Quiet:
                    Global.ScreenManager.SetGlobalSoundVolume(.5f);
                    break;
                case SoundLevel.Normal:
                    Global.ScreenManager.SetGlobalSoundVolume(1);
                    break;
            }



            
        }


        #region Handle Input

        /// <summary>
        /// Fills in the latest values for the options screen menu text.
        /// </summary>
        void SetMenuEntryText()
        {

            // ARCADE when Global.SIMPLEKEYBOARD is true, FULL otherwise; the bindings entry text
            // is fixed.
            simplekeyboardMenuEntry.Text = "KEYBOARD CONTROL STYLE" + (Global.SIMPLEKEYBOARD ? ": ARCADE" : ": FULL");
            fullkeyboardMenuEntry.Text = "EDIT KEYBOARD BINDINGS";


        }

        /// <summary>
        /// Overridden from base.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);
        }

        /// <summary>
        /// Overridden from base.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {

            // Writing needs a selected device that reports IsReady; otherwise the selection
            // proceeds without saving.
            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.IsReady)
            {

                Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_options, (stream) =>
                {


                    using (StreamWriter streamwriter = new StreamWriter(stream))
                {
                    // Eight lines are written: the six the constructor reads, followed by the
                    // full-screen and simple-keyboard flags.
                    streamwriter.WriteLine(currentLanguage.ToString());
                    streamwriter.WriteLine(friendlyfire.ToString());
                    streamwriter.WriteLine(debugmode.ToString());
                    streamwriter.WriteLine(((int)currentMusicVolume).ToString());
                    streamwriter.WriteLine(((int)currentSoundEffectsVolume).ToString());
                    streamwriter.WriteLine(vibrationon.ToString());
                    streamwriter.WriteLine(Global.FullScreenOn.ToString());
                    streamwriter.WriteLine(Global.SIMPLEKEYBOARD.ToString());
                }
                } );            }
            // The save is queued before the base selection handling, whichever entry was chosen,
            // Back included.
            base.OnSelectEntry(entryIndex, playerindex);
        }

        void FullKeyboardMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new KeyboardBindingsScreen(e.PlayerIndex), e.PlayerIndex);
            // Opening the bindings editor also switches the control style to full; the editor is
            // pushed for the player who made the selection.
            Global.SIMPLEKEYBOARD = false;
        }

        void SimpleKeyboardMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Flips the style, then rewrites the label with the same expression SetMenuEntryText
            // uses.
            if (Global.SIMPLEKEYBOARD)
                Global.SIMPLEKEYBOARD = false;
            else
                Global.SIMPLEKEYBOARD = true;

            simplekeyboardMenuEntry.Text = "KEYBOARD CONTROL STYLE" + (Global.SIMPLEKEYBOARD ? ": ARCADE" : ": FULL");

        }

        /// <summary>
        /// Parses the same line layout as the load delegate in the constructor, including the
        /// DEBUGALLOWED override and the optional vibration line.
        /// </summary>
        void ReadOptions(Stream stream)
        {

            using (StreamReader streamreader = new StreamReader(stream))
            {

                currentLanguage = int.Parse(streamreader.ReadLine());
                friendlyfire = bool.Parse(streamreader.ReadLine());
                debugmode = bool.Parse(streamreader.ReadLine());
                if (!Global.DEBUGALLOWED)
                    debugmode = false;
                currentMusicVolume = (SoundLevel)int.Parse(streamreader.ReadLine());
                currentSoundEffectsVolume = (SoundLevel)int.Parse(streamreader.ReadLine());

                if (streamreader.EndOfStream)
                    vibrationon = false;
                else
                    vibrationon = bool.Parse(streamreader.ReadLine());

            }
        }



        #endregion
    }
}
