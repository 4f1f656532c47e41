#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using EasyStorage;
using Microsoft.Xna.Framework.Audio;
using System.IO;
#endregion



namespace TaskForce
{
    /// <summary>
    /// The press start screen is the first thing displayed when the game starts up.
    /// </summary>
    class PressStartScreen : MenuScreen
    {
        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>

        bool KeyBoardOnly = false;
        /// <summary>
        /// Index of the selected language as read from the options file; it is stored here and not
        /// applied anywhere in this class.
        /// </summary>
        int currentLanguage = 0;
        /// <summary>
        /// Static, so it is shared by every instance of this screen. It lets the first device
        /// selection apply the saved options even when this screen is not active. It is cleared
        /// after that first apply and set back to true when the profile signs out.
        /// </summary>
        static bool firstload = true;
        bool friendlyfire = false;
        bool debugmode = false;
        bool vibrationon = true;
        IAsyncSaveDevice saveDevice;
        static bool inprompt = false;
        /// <summary>
        /// Static volumes keep the last values read from the options file across instances. If no
        /// options file is found, they start at Normal, which maps to full volume.
        /// </summary>
        static SoundLevel currentMusicVolume = SoundLevel.Normal;
        static SoundLevel currentSoundEffectsVolume = SoundLevel.Normal;
        /// <summary>
        /// The attract animation shown last: 0 means AnimationScreen and 1 means AnimationScreen2.
        /// Update alternates between the two.
        /// </summary>
        int attractscreennumber = 0;
        /// <summary>
        /// Seconds left before the next attract animation. Update counts it down only while the
        /// screen is active, then resets it to 10.
        /// </summary>
        float attracttimer = 10.0f;

        /// <summary>
        /// Builds the single start entry. Its label depends on whether any gamepad was connected at
        /// the moment this screen was created.
        /// </summary>
        public PressStartScreen()
            : base("")
        {
            // Reads the pads mapped to all four logical gamers, so whatever pad assignment already
            // exists decides which pads are checked.
            GamePadState GP1 = GamePad.GetState(LogicalGamer.GetPlayerIndex (LogicalGamerIndex.One));
            GamePadState GP2 = GamePad.GetState(LogicalGamer.GetPlayerIndex (LogicalGamerIndex.Two));
            GamePadState GP3 = GamePad.GetState(LogicalGamer.GetPlayerIndex (LogicalGamerIndex.Three));
            GamePadState GP4 = GamePad.GetState(LogicalGamer.GetPlayerIndex (LogicalGamerIndex.Four));

            // Keyboard-only mode is chosen only when none of the four pads is connected. One
            // connected pad is enough to show the gamepad prompt. The check is not repeated later,
            // so plugging in a pad afterwards does not change the label.
            if (!(GP1.IsConnected || GP2.IsConnected || GP3.IsConnected || GP4.IsConnected))
                KeyBoardOnly = true;

            // Create our menu entries.
            MenuEntry playGameMenuEntry;

            if (KeyBoardOnly)
            {
                // In keyboard mode, the label names the key currently bound by Global.KeyBindings,
                // so a rebound key shows up in the prompt.
                playGameMenuEntry = new MenuEntry("PRESS "+Global.KeyBindings.AString() + " TO START");
                playGameMenuEntry.Selected += StartMenuEntrySelected;
                MenuEntries.Add(playGameMenuEntry);
                

            }
            else
            {
                // With a pad connected, the label names the A button. Either branch adds the same
                // single entry with the same handler.
                playGameMenuEntry = new MenuEntry("PRESS A TO START");
                playGameMenuEntry.Selected += StartMenuEntrySelected;
                MenuEntries.Add(playGameMenuEntry);

            }
               
 
        }

        /// <summary>
        /// The sender and the event's player index are ignored. PromptMe finds the starting pad
        /// itself by polling the A buttons.
        /// </summary>
        void StartMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            
                
                PromptMe();
        }
        /// <summary>
        /// Starts the game: binds logical player one to the pad that pressed A, marks that player
        /// active, reads the signed-in profile, loads progress, then opens the main menu for that
        /// pad. The order matters, because GetGamers and AddScreen both look up logical player
        /// one's pad.
        /// </summary>
        void PromptMe()
        {
            // Polls physical pads 0 to 3. Each pad holding A overwrites the mapping, so if pads 0
            // and 2 both hold A, pad 2 becomes player one. If no pad holds A, for example on a
            // keyboard start, the earlier mapping stays.
            for (int i = 0; i < 4; i++)
            {
                if (GamePad.GetState((PlayerIndex)(i)).Buttons.A == ButtonState.Pressed)
                {
                    LogicalGamer.SetPlayerIndex(LogicalGamerIndex.One, (PlayerIndex)(i));
                }


            }
            // Passes the integer value of LogicalGamerIndex.One, so only the first logical slot is
            // marked as active at startup.
            Global.UpdatePlayerIsActiveArrayAtStartup((int)LogicalGamerIndex.One);
                    
            // Must run after the mapping loop so it reads the profile on the pad that actually
            // started the game.
            GetGamers();
            Global.LoadProgress();

            // The main menu is owned by player one's physical pad, so only that controller drives
            // it.
            ScreenManager.AddScreen(new MainMenuScreen(), LogicalGamer.GetPlayerIndex (LogicalGamerIndex.One));
        }
        /// <summary>
        /// Sets up an EasyStorage shared save device. When the player picks a storage device, it
        /// reads the key-binding and options files from it, applies the options, and opens the main
        /// menu.
        /// </summary>
        void PromptMeOriginal()
        {
            for (int i = 0; i < 4; i++)
            {
                if (GamePad.GetState((PlayerIndex)(i)).Buttons.A == ButtonState.Pressed)
                {
                    LogicalGamer.SetPlayerIndex(LogicalGamerIndex.One, (PlayerIndex)(i));
                }


            }

                    // Restricts EasyStorage's own prompts and messages to these three languages.
                    EasyStorage.EasyStorageSettings.SetSupportedLanguages(Language.English, Language.French, Language.Spanish);

                    // The device is added to the game's components so the framework updates it.
                    // The reference is also kept in saveDevice.
                    SharedSaveDevice ssd = new SharedSaveDevice();

                    // Attach the SharedSaveDevice to the game
                    ScreenManager.Game.Components.Add(ssd);

                    // Save off a reference to it
                    saveDevice = ssd;

                    //   (2) Add event handlers for when the user cancels or disconnects from the device
                    ssd.DeviceSelectorCanceled += (s, e) =>
                        e.Response = SaveDeviceEventResponse.Force;

                    // Cancelling the selector and disconnecting the device are both answered with
                    // Force, which asks EasyStorage to prompt again instead of carrying on without
                    // a device.
                    ssd.DeviceDisconnected += (s, e) =>
                        e.Response = SaveDeviceEventResponse.Force;

                    // Make the prompt call
                    ssd.PromptForDevice();

                    //   (4) Add an event handler for when the user selects a device
                    ssd.DeviceSelected += (s, e) =>
                    {
                        // A null sender means no device came with the event. In that case nothing
                        // is loaded, and only the no-storage flag is set before the common code
                        // below runs.
                        if (s != null)
                        {

                            // Pull off the device they selected
                            Global.SaveDevice = (SaveDevice)s;

                            // The key-binding file is plain text with one integer Keys value per
                            // line. The first 15 lines are always read in this fixed order, so
                            // inserting a field anywhere but the end shifts every later binding.
                            if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_keybindings))
                            {


                                // The lambda runs inside Load with the opened file stream.
                                // int.Parse throws if a line is missing (ReadLine returns null) or
                                // is not a number.
                                Global.SaveDevice.Load(Global.containerName, Global.fileName_keybindings, stream =>
                                {

                                    using (StreamReader input = new StreamReader(stream))
                                    {

                                        Global.KeyBindings.SIMPLEPUNCH = (Microsoft.Xna.Framework.Input.Keys)(int.Parse(input.ReadLine()));
                                        Global.KeyBindings.SIMPLESPECIAL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.SIMPLEGRAB = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.SIMPLEJUMP = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.MoveUp = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.MoveUp = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.MoveDown = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.MoveLeft = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.MoveRight = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.ROLL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.SIMPLESPECIAL2 = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.SIMPLESPECIAL3 = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.HEAL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.DEFEND = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        Global.KeyBindings.IconButton = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                        // The kick binding is optional, so files written before
                                        // that field existed still load.
                                        if (!input.EndOfStream)
                                        {
                                            Global.KeyBindings.SIMPLEKICK = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            
                                        }
                                        // The per-player layout block is optional as a whole, but
                                        // inside it there is no end-of-stream check. It holds 60
                                        // lines, 15 per player, so a file that stops partway
                                        // through the block will throw.
                                        if (!input.EndOfStream)
                                        {
                                        

                                            // Player one's 15 bindings come first, followed by the
                                            // same 15 fields in the same order for players two,
                                            // three and four.
                                            Global.KeyBindings.MoveUpP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveDownP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveLeftP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveRightP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.PunchP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.KickP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.JumpP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.GrabP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.ROLLLP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.ROLLRP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.RTP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.LTP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.LBP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.RBP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.STICKBUTTONP1FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());

                                            Global.KeyBindings.MoveUpP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveDownP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveLeftP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveRightP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.PunchP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.KickP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.JumpP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.GrabP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.ROLLLP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.ROLLRP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.RTP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.LTP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.LBP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.RBP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.STICKBUTTONP2FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());

                                            Global.KeyBindings.MoveUpP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveDownP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveLeftP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveRightP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.PunchP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.KickP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.JumpP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.GrabP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.ROLLLP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.ROLLRP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.RTP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.LTP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.LBP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.RBP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.STICKBUTTONP3FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());

                                            Global.KeyBindings.MoveUpP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveDownP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveLeftP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.MoveRightP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.PunchP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.KickP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.JumpP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.GrabP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.ROLLLP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.ROLLRP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.RTP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.LTP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.LBP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.RBP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());
                                            Global.KeyBindings.STICKBUTTONP4FULL = (Microsoft.Xna.Framework.Input.Keys)int.Parse(input.ReadLine());

                                        }
                                    }
   
                                });
                            }
                            // The options file is read line by line: language, friendly fire,
                            // debug mode, music level, sound-effects level, and an optional
                            // vibration flag.
                            if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
                            {




                                Global.SaveDevice.Load(Global.containerName, Global.fileName_options, (Stream stream) =>
                                {


                                    using (StreamReader input = new StreamReader(stream))
                                    {

                                        // These values go into instance fields and the static
                                        // volume fields. They only reach Global in the block
                                        // further down, and only if that block's condition holds.
                                        currentLanguage = Int32.Parse(input.ReadLine());
                                        friendlyfire = Boolean.Parse(input.ReadLine());
                                        debugmode = Boolean.Parse(input.ReadLine());
                                        // The stored debug flag is ignored unless debugging is
                                        // allowed globally.
                                        if (!Global.DEBUGALLOWED)
                                            debugmode = false;
                                        // The stored integer is cast straight to SoundLevel. A
                                        // value outside 0 to 2 matches no case in the switches
                                        // below, so the current volume stays unchanged.
                                        currentMusicVolume = (SoundLevel)Int32.Parse(input.ReadLine());
                                        currentSoundEffectsVolume = (SoundLevel)Int32.Parse(input.ReadLine());
                                        // An options file without the last line turns vibration
                                        // off. A file that has the line uses its stored value
                                        // instead of the field's default of true.
                                        if (input.EndOfStream)
                                            vibrationon = false;
                                        else
                                            vibrationon = Boolean.Parse(input.ReadLine());
                                    }
                                });

                                

                            }

                        }
                        else
                        {
                            // Marks that the game runs without storage. The options fields then
                            // keep their defaults.
                            Global.NoStorageDeviceSelected = true;
                        }
                        // Set whether or not a device was chosen, so other code can see that the
                        // selection step has finished.
                        Global.NewStorageSelected = true;

                        // Options are applied, and the main menu opened, only if this screen is
                        // active or this is the first load since start-up or sign-out. Otherwise,
                        // the values read above remain only in this screen's fields.
                        if (IsActive || firstload)
                        {
                            Global.DebugMode = debugmode;
                            Global.VibrationOn = vibrationon;
                            Global.friendlyfireon = friendlyfire;
                            // Maps the three levels to a volume factor: Off gives 0.0, Quiet gives
                            // 0.5, and Normal gives 1.0.
                            switch (currentMusicVolume)
                            {
                                case SoundLevel.Off:
                                    Global.ScreenManager.SetGlobalMusicVolume(0.0f);
                                    break;
                                case SoundLevel.Quiet:
                                    Global.ScreenManager.SetGlobalMusicVolume(0.5f);
                                    break;
                                case SoundLevel.Normal:
                                    Global.ScreenManager.SetGlobalMusicVolume(1.0f);
                                    break;
                            }
                            switch (currentSoundEffectsVolume)
                            {
                                case SoundLevel.Off:
                                    Global.ScreenManager.SetGlobalSoundVolume(0.0f);
                                    break;
                                case SoundLevel.Quiet:
                                    Global.ScreenManager.SetGlobalSoundVolume(0.5f);
                                    break;
                                case SoundLevel.Normal:
                                    Global.ScreenManager.SetGlobalSoundVolume(1.0f);
                                    break;
                            }

                            // Clearing firstload here means a later device selection applies its
                            // options only while this screen is active.
                            GetGamers();
                            firstload = false;
                            Global.LoadProgress();

                            ScreenManager.AddScreen(new MainMenuScreen(), LogicalGamer.GetPlayerIndex (LogicalGamerIndex.One));

                        }

                    };


        }


        /// <summary> 
        /// Responds to the user cancelling by asking whether to exit the game.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // In exhibition mode, Back is ignored entirely, so the game cannot be quit from this
            // screen.
            if (Global.EXHIBITIONMODE)
                return;
            string message = "Are you 100% SURE you want to exit Fist Puncher?";

            // The alternate mode replaces the exit question. The confirmation box and its handler
            // stay the same.
            if (Global.HIZBOLLIAMODE)
                message = "Quit Escape From Hizbollia?";

            MessageBoxScreen confirmExitMessageBox =
                new MessageBoxScreen(message);

            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

            // The confirmation box is opened for the pad that pressed Back, so only that player
            // can answer it.
            ScreenManager.AddScreen(confirmExitMessageBox,
                                    playerIndex);
        }
        
        
        /// <summary>
        /// Copies logical player one's signed-in profile into the global player name tables.
        /// </summary>
        public void  GetGamers()
        {
            // Looks up the profile signed in on logical player one's physical pad. The result is
            // null when no profile is signed in there.
            Gamer gamer = Gamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)];

            
                // With no signed-in profile, the global name and sign-in tables are left exactly
                // as they were.
                if (gamer==null)
                    return;
                Global.playergamertag[0] = gamer.Gamertag;
                Global.playerissignedin[0] = true;
                // The other three slots always get fixed placeholder names, even if profiles are
                // signed in on other pads.
                Global.playergamertag[1] = "Player 2";
                Global.playergamertag[2] = "Player 3";
                Global.playergamertag[3] = "Player 4";
}
        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {


            // Runs only after the player accepts the confirmation box opened in OnCancel.
            ScreenManager.Game.Exit();
        }
#region Update and Draw

        /// <summary>
        /// Updates the screen and, while it is active, cycles through the
        /// attract animations every ten seconds.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // The base update runs first. The attract cycle below runs only while IsActive is
            // true, and never in the alternate mode.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            if (IsActive)
            {
                if (!Global.HIZBOLLIAMODE)
                {
                    // Clamping at zero lets the exact comparison below succeed even when a frame
                    // overshoots the remaining time. For example, 0.01 s left minus a 0.016 s
                    // frame gives 0.0 instead of a negative number.
                    attracttimer = Math.Max(0.0f, attracttimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
                    if (attracttimer == 0.0f)
                    {
                        attracttimer = 10.0f;
                        // The counter starts at 0, so after the first 10 seconds it becomes 1 and
                        // AnimationScreen2 opens. After the next 10 seconds it reaches 2, wraps to
                        // 0, and AnimationScreen opens, and so on in turn.
                        attractscreennumber++;
                        if (attractscreennumber > 1)
                        {
                            attractscreennumber = 0;
                        }

                        switch (attractscreennumber)
                        {
                            case 0:
                                {
                                    // Attract screens are added with no controlling player, so any
                                    // pad can interact with them.
                                    ScreenManager.AddScreen(new AnimationScreen(),null);
                                    break;
                                }
                            case 1:
                                {
                                    ScreenManager.AddScreen(new AnimationScreen2(), null);
                                    break;
                                }
                        }
                    }


                }

            }
        }
         #endregion
        void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {
        }

        /// <summary>
        /// On sign-out, every screen is closed and start-up is rebuilt with a background and a new
        /// start screen. Setting firstload ensures the next device selection applies its options
        /// even if that screen is not active.
        /// </summary>
        void SignedInGamer_SignedOut(object sender, SignedOutEventArgs e)
        {
            firstload = true;

            ScreenManager.ExitScreens();
            ScreenManager.AddScreen(new BackgroundScreen(true), null);
            ScreenManager.AddScreen(new RePressStartScreen(), null);
            
        }
        /// <summary>
        /// The numeric values match the integers stored in the options file and read back by the
        /// cast above.
        /// </summary>
        private enum SoundLevel { Off = 0, Quiet = 1, Normal = 2 };
    }
}
