/*
 * Shows a choice between two keyboard control schemes, arcade (simple) and full, and hands the
 * player's pick back through Global when they confirm. The constructor loads saved options from
 * the storage device and applies volumes and flags to Global. It also builds the screen's single
 * menu entry and two rows of flames, and starts the highlight on the scheme that
 * Global.SIMPLEKEYBOARD already names. Each frame, Update animates the flames and scrolling
 * background, polls pads and keyboard in GetInput, and copies keyboardoption back into
 * Global.SIMPLEKEYBOARD. On confirm, OnSelectEntry saves the options file, and the entry's
 * Selected handler HandleScreenExit removes the screen and sets the Global continuation flags.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;


namespace TaskForce
{
    /// <summary>
    /// Menu screen whose only menu entry has empty text; all visible content is painted by Draw,
    /// and keyboardoption (0 arcade, 1 full) is the one value the player edits here.
    /// </summary>
    class KeyBoardSetupScreen : MenuScreen
    {
        #region Constants

        /// <summary>
        /// Left-stick scale factors used by GetInput. The Y factor is negative because the XNA
        /// thumbstick reports up as positive, while this screen treats up as negative to match the
        /// D-pad values of -1 for up and 1 for down.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;

        /// <summary>
        /// Different levels for the sound volume and music volume
        /// </summary>
        enum SoundLevel
        {
            Off,
            Quiet,
            Normal
        }

        /// <summary>
        /// Difficulty level for the game
        /// </summary>
        enum Difficulty
        {
            Easy,
            Medium,
            Hard
        }

        #endregion

        /// <summary>
        /// Write-only; lets a caller preset holdinga from outside.
        /// </summary>
        public bool HoldingA
        {
            set
            {
                holdinga = value;
            }
        }

        /// <summary>
        /// Write-only. Presetting holdingb to true makes a B press already held when the screen
        /// opens not count as fresh, so ShowTransition stays off until B is released and pressed
        /// again.
        /// </summary>
        public bool HoldingB
        {
            set
            {
                holdingb = value;
            }
        }

        /// <summary>
        /// Write-only; sets holdingx.
        /// </summary>
        public bool HoldingX
        {
            set
            {
                holdingx = value;
            }
        }

        #region Fields
        /// <summary>
        /// Loaded from the options file and copied into Global.DebugMode by the constructor.
        /// </summary>
        public bool debugmode = false;
        /// <summary>
        /// Stays true unless an options file is read; a file that ends before the vibration line
        /// turns it off.
        /// </summary>
        public bool vibrationon=true;

        /// <summary>
        /// Used to retain what the player's current music volume setting is.
        /// </summary>
        static SoundLevel currentMusicVolume = SoundLevel.Normal;

        /// <summary>
        /// Used to store the player's current sound effects volume setting.
        /// </summary>
        static SoundLevel currentSoundEffectsVolume = SoundLevel.Normal;

        /// <summary>
        /// Decided once in the constructor, when none of the four logical gamers' pads is
        /// connected; Draw then shows keyboard-key prompts instead of button images.
        /// </summary>
        private bool KeyBoardOnly = false;
        /// <summary>
        /// When false, GetInput returns before the up/down option change and Draw leaves out the
        /// second option's label.
        /// </summary>
        private bool ReturnToMapAllowed = true;

        /// <summary>
        /// currentLanguage is an index into this array and is round-tripped through the options
        /// file as an integer.
        /// </summary>
        static string[] languages = { "English", "Canadian English", "Regular English" };
        static int currentLanguage = 0;

        /// <summary>
        /// Static like the volumes; loaded from the file and published to Global.friendlyfireon.
        /// </summary>
        static private bool friendlyfire = false;

        /// <summary>
        /// 0 selects the arcade scheme and 1 the full scheme. It indexes texts, chooses which flame
        /// row and box Draw uses, and is copied into Global.SIMPLEKEYBOARD every frame by Update.
        /// </summary>
        private int keyboardoption;

        /// <summary>
        /// Created lazily in LoadContent.
        /// </summary>
        Microsoft.Xna.Framework.Content.ContentManager content;

        /// <summary>
        /// Stored from the constructor argument; input handling addresses pads through LogicalGamer
        /// indexes instead.
        /// </summary>
        private Microsoft.Xna.Framework.PlayerIndex playerindex;

        #endregion

        string[] texts =
           {"ARCADE KEYBOARD CONTROL IS STREAMLINED FOR",
            "EASY PLAY WITHOUT A GAMEPAD. MOST MOVES ARE ",
            "AVAILABLE BUT FEWER BUTTONS ARE NEEDED.",
            "FULL KEYBOARD CONTROL PRECISELY MAPS YOUR",
            "KEYBOARD TO A GAMEPAD. IT'S MORE COMPLEX, BUT",
            "LETS YOU PERFORM ALL MOVES. FOR THE TECHNICIAN."
           };

        /// <summary>
        /// Background scroll speed in pixels per second. bitstreamposition accumulates speed times
        /// elapsed seconds in Update and is not reset, so after 30 seconds it is 300.
        /// </summary>
        private int bitstreamspeed = 10;
		private float bitstreamposition = 0;

        private int ydrawoffsetforPC = 0;
        #region Initialization

        /// <summary>
        /// Constructor loads the saved options and initializes menu items
        /// </summary>
        public KeyBoardSetupScreen(Microsoft.Xna.Framework.PlayerIndex playerindex): base("")
        {
            // Probes all four logical gamers. KeyBoardOnly is decided only here, so a pad
            // connected after the screen opens does not switch the footer to button images.
            GamePadState CurrentPadStateOne = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState CurrentPadStateTwo = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState CurrentPadStateThree = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState CurrentPadStateFour = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!CurrentPadStateOne.IsConnected && !CurrentPadStateTwo.IsConnected && !CurrentPadStateThree.IsConnected && !CurrentPadStateFour.IsConnected)
            {
                KeyBoardOnly = true;
            }

            // Raises the master volume to full each time the screen is built, before the
            // per-category volumes below are applied.
            Global.ScreenManager.SetMasterSoundVolume(1F);

            // Reads only when a storage device is selected and the file exists; otherwise the
            // static fields keep their current values and the instance fields keep their defaults.
            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
            {
                // Load the options
                Global.SaveDevice.Load(
                    Global.containerName,
                    Global.fileName_options,
                    delegate(System.IO.Stream stream)
                    {
                        // Line order must match the writer in OnSelectEntry: language, friendly
                        // fire, debug, music level, effects level, vibration. The two extra lines
                        // the writer appends are not read here. Each Parse throws if its line is
                        // missing or malformed.
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
                        {
                            currentLanguage = int.Parse(reader.ReadLine());
                            friendlyfire = bool.Parse(reader.ReadLine());
                            debugmode = bool.Parse(reader.ReadLine());
                            if (!Global.DEBUGALLOWED) debugmode = false; //stop debug mode blinking it's way into release.

                            // A number outside 0-2 casts to an unnamed SoundLevel that matches no
                            // case in the switches below, leaving that global volume as it was.
                            currentMusicVolume = (SoundLevel)int.Parse(reader.ReadLine());
                            currentSoundEffectsVolume = (SoundLevel)int.Parse(reader.ReadLine());
                            // A file holding only five lines has no vibration entry; in that case
                            // vibration is turned off rather than left at its default of true.
                            if (reader.EndOfStream)
                            {
                                vibrationon = false;
                            }
                            else
                            {
                                vibrationon = bool.Parse(reader.ReadLine());
                                
                            }


                        }
                    });
            }

            // Applied even when no file was loaded, so Global receives the defaults or the values
            // left by an earlier instance.
            Global.DebugMode = debugmode;
            Global.friendlyfireon = friendlyfire;

            // Maps Off, Quiet and Normal to 0, 0.5 and 1; the sound-effect switch below uses the
            // same mapping.
            switch (currentMusicVolume)
            {
                case SoundLevel.Off:
                    Global.ScreenManager.SetGlobalMusicVolume(0F);
                    break;
                case SoundLevel.Quiet:
                    Global.ScreenManager.SetGlobalMusicVolume(0.5F);
                    break;
                case SoundLevel.Normal:
                    Global.ScreenManager.SetGlobalMusicVolume(1F);
                    break;
            }

            switch (currentSoundEffectsVolume)
            {
                case SoundLevel.Off:
                    Global.ScreenManager.SetGlobalSoundVolume(0F);
                    break;
                case SoundLevel.Quiet:
                    Global.ScreenManager.SetGlobalSoundVolume(0.5F);
                    break;
                case SoundLevel.Normal:
                    Global.ScreenManager.SetGlobalSoundVolume(1F);
                    break;
            }

            // Create our menu entries.
            TransitionOnTime = TimeSpan.FromSeconds(0.25f);

            // The screen's only menu entry. Its text is empty because Draw paints everything, and
            // selecting it runs HandleScreenExit.
            MenuEntry ExitScreenMenuEntry = new MenuEntry("");

            ExitScreenMenuEntry.Selected += HandleScreenExit;

            MenuEntries.Add(ExitScreenMenuEntry);
            // rows stays 0, so every flame in a row sits at the same height.
            int cols = 0;
            int rows = 0;
            // 17 flames 36 pixels apart, from x 350 to 350 + 16 * 36 = 926 at y 442; Draw shows
            // this row while option 0 is highlighted.
            for (cols = 0; cols < 17; cols++)
            {
                //createtopflame
                Fire TopFire = new Fire(new Vector2(350 + cols * 36, 442 + rows), 4);
                fires.Add(TopFire);
            }

            // 14 flames from x 396 to 396 + 13 * 36 = 864 at y 522, 80 pixels below the top row;
            // shown while option 1 is highlighted.
            for (cols = 0; cols < 14; cols++)
            {
                //createbottomflame
                Fire BottomFire = new Fire(new Vector2(396 + cols * 36, 522 + rows), 4);
                fires2.Add(BottomFire);
            }

            // Starts the highlight on the scheme already active in Global.
            if (Global.SIMPLEKEYBOARD)
            {
                keyboardoption = 0;
            }
            else
            {
                keyboardoption = 1;
            }

            // Moves the base title position down by 250.
            TitleStartY += 250;
            this.playerindex = playerindex;
            ydrawoffsetforPC = 50;
        }

        #endregion
        #region Load Content

        /// <summary>
        /// Creates the content manager only once, so a repeated LoadContent call reuses it; nothing
        /// is loaded through it here.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Update the flames and handle input
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
           bool coveredByOtherScreen)

        {

            // Per-frame order is: base update, flame animation, background scroll, input, then the
            // Global sync.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            foreach (Fire fire in fires)
            {
                fire.Update(gameTime);
            }
            foreach (Fire fire in fires2)
            {
                fire.Update(gameTime);
            }
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // At 60 frames per second, elapsed is about 0.0167, so about 0.167 pixels are added
            // per frame.
            bitstreamposition += bitstreamspeed * elapsed;
            GetInput(gameTime);
            // Runs after GetInput, so an option changed this frame reaches Global.SIMPLEKEYBOARD
            // before the next frame's X handling reads that flag to pick a bindings screen, and
            // before OnSelectEntry saves it.
            if (keyboardoption == 0)
                Global.SIMPLEKEYBOARD = true;
            else
                Global.SIMPLEKEYBOARD = false;
        }
        /// <summary>
        /// Top flame row for option 0 and bottom row for option 1, both filled in the constructor.
        /// </summary>
        List<Fire> fires = new List<Fire>();
        List<Fire> fires2 = new List<Fire>();
          /// <summary>
          /// Selected handler for the single menu entry. It commits the choice to Global, plays the
          /// blip, removes this screen and signals through ContinueScreenSelection and
          /// ContinueScreenFinished; choosing the full scheme (1) also clears
          /// Global.StartFightScene.
          /// </summary>
          private void HandleScreenExit(object sender, PlayerIndexEventArgs e)
        {

            // Repeats Update's sync, so Global holds the choice even if no Update ran since the
            // last change.
            if (keyboardoption == 0)
                Global.SIMPLEKEYBOARD = true;
            else
                Global.SIMPLEKEYBOARD = false;

            ScreenManager.PlayBlip1();
            ScreenManager.RemoveScreen(this);
            // The stored selection uses the same numbering as keyboardoption: 0 arcade, 1 full.
            Global.ContinueScreenSelection = keyboardoption;
            Global.ContinueScreenFinished = true;
            if (keyboardoption == 1)
            {
                Global.StartFightScene = false;
            }
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {

            base.OnCancel(playerIndex);
        }

        /// <summary>
        /// Saves all options before handing the selection to the base class; the save is skipped
        /// unless a storage device is selected and ready.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {

            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.IsReady)
            {
                // Saved asynchronously, so the delegate reads the fields when it runs. It writes
                // eight lines, and the first six match the constructor's reader.
                Global.SaveDevice.SaveAsync(
                    Global.containerName,
                    Global.fileName_options,
                    delegate(System.IO.Stream stream)
                    {
                        using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream))
                        {
                            writer.WriteLine(currentLanguage);

                            writer.WriteLine(friendlyfire);

                            writer.WriteLine(debugmode);
                            
                            // Volumes are written as integers so the loader can cast them back to
                            // SoundLevel.
                            writer.WriteLine((int)currentMusicVolume);
                            writer.WriteLine((int)currentSoundEffectsVolume);
                            writer.WriteLine(vibrationon);
                            writer.WriteLine(Global.FullScreenOn);
                            // The value Update last synced from keyboardoption.
                            writer.WriteLine(Global.SIMPLEKEYBOARD);
                            
                        }
                    });
            }
            base.OnSelectEntry(entryIndex, playerindex);
        }

        /// <summary>
        /// Polls pads and keyboard once per frame: X and Y open child screens on a fresh press, B
        /// starts the fade, and vertical input moves keyboardoption between its two values.
        /// </summary>
        public void GetInput(Microsoft.Xna.Framework.GameTime gameTime)
        {

            #region Get input
            // get current state of the gamepad buttons
            GamePadState CurrentPadStateOne = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState CurrentPadStateTwo = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState CurrentPadStateThree = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState CurrentPadStateFour = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // and the keyboard we are using for debug
            KeyboardState keyState = Keyboard.GetState();

            // Pad one's X or the bound keyboard X key. The four P*holdingx flags together make
            // this check fire only on a fresh press across all pads.
            if ((CurrentPadStateOne.IsButtonDown(Buttons.X) || keyState.IsKeyDown(Global.KeyBindings.X)) && IsActive) 
            {
                // A screen opens only if no pad was holding X at its last check. Because
                // P1holdingx is updated before pads two to four are tested, if pads one and two
                // press X in the same frame, pad one opens the screen and pad two already sees
                // P1holdingx true, so only one screen is added.
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    // Picks the bindings screen that matches the scheme currently in Global, for
                    // logical gamer one.
                    if (Global.SIMPLEKEYBOARD)
                        Global.ScreenManager.AddScreen(new KeyboardBindingsScreenSimple(PlayerIndex.One), (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)));
                    else
                        Global.ScreenManager.AddScreen(new KeyboardBindingsScreen(PlayerIndex.One), (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)));
                }
                P1holdingx = true;
            }
            else
            {
                P1holdingx = false;
            }

            // Pads two to four repeat the same check without a keyboard alternative and open the
            // same screen as pad one.
            if (CurrentPadStateTwo.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    if (Global.SIMPLEKEYBOARD)
                        Global.ScreenManager.AddScreen(new KeyboardBindingsScreenSimple(PlayerIndex.One), (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)));
                    else
                        Global.ScreenManager.AddScreen(new KeyboardBindingsScreen(PlayerIndex.One), (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)));
                }
                P2holdingx = true;
            }
            else
                P2holdingx = false;
            if (CurrentPadStateThree.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    if (Global.SIMPLEKEYBOARD)
                        Global.ScreenManager.AddScreen(new KeyboardBindingsScreenSimple(PlayerIndex.One), (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)));
                    else
                        Global.ScreenManager.AddScreen(new KeyboardBindingsScreen(PlayerIndex.One), (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)));
                }
                P3holdingx = true;
            }
            else
                P3holdingx = false;
            if (CurrentPadStateFour.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    if (Global.SIMPLEKEYBOARD)
                        Global.ScreenManager.AddScreen(new KeyboardBindingsScreenSimple(PlayerIndex.One), (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)));
                    else
                        Global.ScreenManager.AddScreen(new KeyboardBindingsScreen(PlayerIndex.One), (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)));
                }
                P4holdingx = true;
            }
            else
                P4holdingx = false;

            // Same fresh-press pattern for Y, opening LevelUpScreen; unlike X, each pad opens it
            // for its own logical gamer.
            if ((CurrentPadStateOne.IsButtonDown(Buttons.Y) || keyState.IsKeyDown(Global.KeyBindings.Y)) && IsActive) {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), true,false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                P1holdingy = true;
            } else
                P1holdingy = false;

            if (CurrentPadStateTwo.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
                P2holdingy = true;
            }
            else
                P2holdingy = false;
            if (CurrentPadStateThree.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
                P3holdingy = true;
            }
            else
                P3holdingy = false;
            if (CurrentPadStateFour.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
                P4holdingy = true;
            }
            else
                P4holdingy = false;

            // Only the first frame of a B press sets ShowTransition. Nothing in this class clears
            // it, so once set, Draw keeps fading with TransitionAlpha.
            if ((CurrentPadStateOne.IsButtonDown(Buttons.B) || keyState.IsKeyDown(Global.KeyBindings.B)) && IsActive)
            {
                if (!holdingb)
                    ShowTransition = true;
                holdingb = true;

            }
            else
            {
                holdingb = false;
            }
            
            // Tracks A as held; holdinga starts true.
            if ((CurrentPadStateOne.IsButtonDown(Buttons.A) || keyState.IsKeyDown(Global.KeyBindings.A)) && IsActive)
            {
                holdinga = true;

            }
            else
            {
                holdinga = false;
            }

             #endregion

            // stick to digital conversion
            movement.X = CurrentPadStateOne.ThumbSticks.Left.X * MoveStickScale;
            // The stick is scaled by 2 with Y's sign flipped, so pushing it up gives a negative
            // movement.Y; only the sign of Y is acted on below, so any deflection past zero
            // counts.
            movement.Y = CurrentPadStateOne.ThumbSticks.Left.Y * MoveStickScaleY;

            // D-pad or bound keys override the stick with exact unit values; left wins over right
            // when both are held.
            if ((CurrentPadStateOne.IsButtonDown(Buttons.DPadLeft) || keyState.IsKeyDown(Global.KeyBindings.MoveLeft)))
            {
                movement.X = -1.0f;
            }
            else if ((CurrentPadStateOne.IsButtonDown(Buttons.DPadRight) || keyState.IsKeyDown(Global.KeyBindings.MoveRight)))
            {
                movement.X = 1.0f;
            }

            // Vertical overrides also require IsActive, and up wins over down when both are held.
            if ((CurrentPadStateOne.IsButtonDown(Buttons.DPadUp) || keyState.IsKeyDown(Global.KeyBindings.MoveUp))
                && IsActive)
            {
                movement.Y = -1.0f;
            }
            else if ((CurrentPadStateOne.IsButtonDown(Buttons.DPadDown) || keyState.IsKeyDown(Global.KeyBindings.MoveDown)) && IsActive)
            {
                movement.Y = 1.0f;

            }

            if (movement.Y > 0)
            {
                if (!holdingup)
                {
                    holdingup = true;
                }
            }
            else
                holdingup = false;

            if (movement.Y < 0)
            {
                if (!holdingdown)
                {
                    holdingdown = true;
                }
            }
            else
                holdingdown = false;



            // With return-to-map disabled, the highlighted option cannot change.
            if (!ReturnToMapAllowed)
                return;
            // Negative Y (up) selects option 0 and positive Y (down) selects option 1. Each
            // assignment happens only when the value actually changes, so holding a direction
            // plays the blip once, not every frame.
            if (movement.Y < 0 && IsActive)
            {

                if (keyboardoption == 1)
                {
                    keyboardoption = 0;
                    this.ScreenManager.PlayBlip1();

                }


            }
            else if (movement.Y > 0 && IsActive)
            {
                if (keyboardoption == 0)
                {
                    keyboardoption = 1;
                    this.ScreenManager.PlayBlip1();

                }
            }
        }

        /// <summary>
        /// Greedy word wrap: words are added to the current line until the measured width times
        /// scale would exceed textBox.Width, then the line is flushed with a newline. With width
        /// 100 and "a", "b", "c" each adding 40, "a b " fits at 80 and "c" forces a break, giving
        /// "a b \nc ". If the first word alone is too wide, an empty line is emitted before it, and
        /// trailing spaces are kept.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string word = string.Empty;
            string newText = string.Empty;
            string[] strings = text.Split(' ');

            foreach (string str in strings)
            {
                if (font.MeasureString(word + str).Length() * scale > textBox.Width)
                {
                    newText += word + '\n';
                    word = string.Empty;
                }
                word += str + ' ';
            }
            
            return newText + word;
        }

        private void ChooseDMtext()
        {
           

           
        }

        /// <summary>
        /// Fresh-press flags: each is true while its input was down at the previous GetInput call.
        /// </summary>
        bool holdingup = false;
        bool holdingdown = false;
        bool holdinga = true;
        bool holdingx = false;
        bool P1holdingx = false;
        bool P2holdingx = false;
        bool P3holdingx = false;
        bool P4holdingx = false;
        bool P1holdingy = false;
        bool P2holdingy = false;
        bool P3holdingy = false;
        bool P4holdingy = false;
        bool holdingb = false;
        /// <summary>
        /// Set by the first B press; makes Draw multiply the backdrop and prompts by
        /// TransitionAlpha.
        /// </summary>
        bool ShowTransition = false;
        /// <summary>
        /// Recomputed in each GetInput from the stick, then overridden by D-pad or keys.
        /// </summary>
        Vector2 movement=new Vector2(0,0);


        /// <summary>
        /// Draw the message / menu screen
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Full opacity unless B has started the transition. The glyph letters drawn below
            // ignore fade and stay white.
            float fade = 1f;
            if (ShowTransition)
                fade = TransitionAlpha;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // Scale (1, 1, 0) with a zero translation leaves x and y unchanged and only flattens
            // z.
            Matrix menuTransformMatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // Immediate sort mode draws in call order, so the backdrop goes first and the layer
            // depths passed later do not reorder anything.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, menuTransformMatrix);

            // Glyph indexes into DynamicTextAlphabet: each letter is a 22-pixel-wide cell, so
            // letter n starts at x = n * 22.
            const int A = 0;
            const int B = 1;
            const int C = 2;
            const int D = 3;
            const int E = 4;
            const int F = 5;
            const int G = 6;
            const int H = 7;
            const int I = 8;
            const int J = 9;
            const int K = 10;
            const int L = 11;
            const int M = 12;
            const int N = 13;
            const int O = 14;
            const int P = 15;
            const int Q = 16;
            const int R = 17;
            const int S = 18;
            const int T = 19;
            const int U = 20;
            const int V = 21;
            const int W = 22;
            const int X = 23;
            const int Y = 24;
            const int Z = 25;
            int startx = 0;
            int starty = 0;

            startx = (int)(spriteBatch.GraphicsDevice.Viewport.Width *0.5);
            starty = (int)(spriteBatch.GraphicsDevice.Viewport.Height *0.1);
            // The PixelSheet pixel at (1,1) is stretched over the whole viewport as the backdrop.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White*fade);
            
				// Two scrolling strips from CutSceneSheet: the first, scaled 10x, moves left by
				// bitstreamposition; the second, scaled 5x, moves at half that speed. At
				// bitstreamposition 300 they sit at x -300 and -150.
				spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition, -150), new Rectangle (1500,834,548,76), Microsoft.Xna.Framework.Color.Red * 0.25f, 0, new Vector2(0,0), 10.0f, SpriteEffects.None,2f);
				spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition*.5f, 100), new Rectangle(1500, 910, 548, 76), Microsoft.Xna.Framework.Color.HotPink * 0.1f, 0, new Vector2(0, 0), 5.0f, SpriteEffects.None, 1f);               
            // yoff selects the glyph row at y 20. Title cells are 22x21 and drawn at 88x80, about
            // four times their size.
            int yoff = 20;
            int xoff = 0;

            // Eight title letters 88 pixels apart, starting 372 left of centre and spanning centre
            // - 372 to centre + 332.
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 372 + xoff, starty, 88, 80), new Rectangle(K * 22, yoff, 22, 21), Color.White);
            xoff += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 372 + xoff, starty, 88, 80), new Rectangle(E * 22, yoff, 22, 21), Color.White);
            xoff += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 372 + xoff, starty, 88, 80), new Rectangle(Y * 22, yoff, 22, 21), Color.White);
            xoff += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 372 + xoff, starty, 88, 80), new Rectangle(B * 22, yoff, 22, 21), Color.White);
            xoff += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 372 + xoff, starty, 88, 80), new Rectangle(O * 22, yoff, 22, 21), Color.White);
            xoff += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 372 + xoff, starty, 88, 80), new Rectangle(A * 22, yoff, 22, 21), Color.White);
            xoff += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 372 + xoff, starty, 88, 80), new Rectangle(R * 22, yoff, 22, 21), Color.White);
            xoff += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 372 + xoff, starty, 88, 80), new Rectangle(D * 22, yoff, 22, 21), Color.White);
            // The description block starts 120 pixels below the title.
            starty += 120;

            startx = 80;
            int totalwidth = 540;

            // maxlinewidth ends as half the width of the widest of the current option's three
            // lines; it keeps the icon clear of the longest line.
            int maxlinewidth = (int)Global.ScreenManager.SmallFont.MeasureString(texts[keyboardoption * 3]).X / 2;

            if (Global.ScreenManager.SmallFont.MeasureString(texts[1 + keyboardoption * 3]).X / 2 > maxlinewidth)
            {
                maxlinewidth = (int)Global.ScreenManager.SmallFont.MeasureString(texts[1 + keyboardoption * 3]).X / 2;
            }

            if (Global.ScreenManager.SmallFont.MeasureString(texts[2 + keyboardoption * 3]).X / 2 > maxlinewidth)
            {
                maxlinewidth = (int)Global.ScreenManager.SmallFont.MeasureString(texts[2 + keyboardoption * 3]).X / 2;
            }

            // xcenter = 80 + 340 + (540 - 140) / 2 = 620, a fixed x that the description lines are
            // centred on regardless of viewport width.
            int xcenter = startx + 340 + (totalwidth - 140) / 2;

            // The icon sits 150 pixels left of the widest line's left edge: with maxlinewidth 200,
            // its left side is at 620 - 200 - 150 = 270.
            spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, new Rectangle(xcenter - maxlinewidth - 150,
                starty + 65 - 50, 138, 132), new Rectangle(7 * 12, 146, 46, 44), Color.White);
            // The lines sit 40, 75 and 110 below starty, each centred on xcenter by subtracting
            // half its measured width.
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, texts[keyboardoption * 3],
                new Vector2(xcenter - Global.ScreenManager.SmallFont.MeasureString(texts[keyboardoption * 3]).X / 2,
                 40+starty), Color.Yellow);



            spriteBatch.DrawString(Global.ScreenManager.SmallFont, texts[1 + keyboardoption * 3],
                new Vector2(xcenter - Global.ScreenManager.SmallFont.MeasureString(texts[1 + keyboardoption * 3]).X / 2,
                    starty + 75), Color.Yellow);



            spriteBatch.DrawString(Global.ScreenManager.SmallFont, texts[2 + keyboardoption * 3],
                new Vector2(xcenter - Global.ScreenManager.SmallFont.MeasureString(texts[2 + keyboardoption * 3]).X / 2,
                    starty + 110), Color.Yellow);
            // Returns to the viewport centre for the option boxes, 190 pixels further down.
            startx = (int)(spriteBatch.GraphicsDevice.Viewport.Width*0.5);
            starty += 190;
           

            // Multiplying by 0 zeros every channel, so the outlines below draw fully transparent
            // and the flame row is the visible marker of the choice.
            Color boxcolor = new Color(255, 204, 0) * 0;

            // Option 0's box is at starty and option 1's is 80 pixels lower; each is four 5-pixel
            // strips forming a 600x75 frame centred on the viewport.
            if (keyboardoption == 0)
            {   int boxTop = starty;
                int boxLeft = startx - 300;
                int boxWidth = 600;
                int boxHeight = 75;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop, boxWidth, 5), new Rectangle(1, 0, 1, 1), boxcolor * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop + boxHeight, boxWidth, 5), new Rectangle(1, 0, 1, 1), boxcolor * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop, 5, boxHeight), new Rectangle(1, 0, 1, 1), boxcolor * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft+boxWidth-5, boxTop, 5, boxHeight), new Rectangle(1, 0, 1, 1), boxcolor * fade);
                foreach (Fire fire in fires)
                {
                    fire.Draw(gameTime, spriteBatch);
                }
            }
            else
            {
                int boxTop = starty+80;
                int boxLeft = startx - 300;
                int boxWidth = 600;
                int boxHeight = 75;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop, boxWidth, 5), new Rectangle(1, 0, 1, 1), boxcolor * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop + boxHeight, boxWidth, 5), new Rectangle(1, 0, 1, 1), boxcolor * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop, 5, boxHeight), new Rectangle(1, 0, 1, 1), boxcolor * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft + boxWidth - 5, boxTop, 5, boxHeight), new Rectangle(1, 0, 1, 1), boxcolor * fade);
                
                foreach (Fire fire in fires2)
                {
                    fire.Draw(gameTime, spriteBatch);
                }
            }


            // "ARCADE CONTROL" uses 22x20 cells from row 0, doubled to 44x40, starting at centre -
            // 186 - 120 = centre - 306. Letters step by 44 pixels, with 66 at the word gap.
            starty += 20;
            xoff = -120;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(A * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(R * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(C * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(A * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(D * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(E * 22, 0, 22, 20), Color.White);
            xoff += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(C * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(O * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(N * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(T * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(R * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(O * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(L * 22, 0, 22, 20), Color.White);
            starty += 80;
            // "FULL CONTROL" sits 80 pixels lower and starts at centre - 218 - 40 = centre - 258.
            xoff = -40;
            if (ReturnToMapAllowed)
            {
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(F * 22, 0, 22, 20), Color.White);
                xoff += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(U * 22, 0, 22, 20), Color.White);
                xoff += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(L * 22, 0, 22, 20), Color.White);
                xoff += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(L * 22, 0, 22, 20), Color.White);
                xoff += 66;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(C * 22, 0, 22, 20), Color.White);
                xoff += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(O * 22, 0, 22, 20), Color.White);
                xoff += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(N * 22, 0, 22, 20), Color.White);
                xoff += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(T * 22, 0, 22, 20), Color.White);
                xoff += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(R * 22, 0, 22, 20), Color.White);
                xoff += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(O * 22, 0, 22, 20), Color.White);
                xoff += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(L * 22, 0, 22, 20), Color.White);
            }
            startx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // The footer line is 10 percent of the height above the bottom, minus 5.
            starty = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 5;
            if (KeyBoardOnly)
            {
                // The total width comes from the X, Y and A key widths, the three labels and their
                // spacing; half of it is subtracted from the centre to place the row's start.
                int totaltextwidth = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.XString()) + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.YString()) + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.AString());
                totaltextwidth = totaltextwidth + 5 + (int)ScreenManager.Font.MeasureString("EDIT KEY BINDINGS").X + 15 + 5 + (int)ScreenManager.Font.MeasureString("SELECT").X + 15 + 5 + (int)ScreenManager.Font.MeasureString("STATS").X;
                startx -= totaltextwidth / 2;
                Vector2 textposition = new Vector2(startx, starty + 10);
                // Keys are drawn 10 pixels above the label baseline, and the Y is restored after
                // each key.
                textposition.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.XString(), spriteBatch, textposition, fade);
                textposition.Y += 10;
                textposition.X += Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.XString()) + 5;
                spriteBatch.DrawString(ScreenManager.Font, "EDIT KEY BINDINGS", textposition, Color.Yellow * fade);
                textposition.X += (int)ScreenManager.Font.MeasureString("EDIT KEY BINDINGS").X + 15;
                // An extra 160-pixel gap comes before the A key and its SELECT label.
                textposition.X += 160;
                textposition.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.AString(), spriteBatch, textposition, fade);
                textposition.Y += 10;
                textposition.X += Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.AString()) + 5;
                spriteBatch.DrawString(ScreenManager.Font, "SELECT", textposition, Color.Yellow * fade);
            }
            else
            {
                // Gamepad footer with three slots at centre - 160, centre and centre + 160; labels
                // are centred on each slot's x.
                startx -= 160;
                // Origin (0, 20) on a 20-pixel-tall source anchors the image's bottom-left corner
                // at the position; at scale 2 the image is 40 pixels square and extends upward
                // from starty + 10.
                spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Vector2(startx - 20, starty + 10), new Rectangle(0, 0, 20, 20), Color.White * fade, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "EDIT KEY", new Vector2(startx - Global.ScreenManager.Font.MeasureString("EDIT KEY").X / 2, starty + 20), Color.Yellow * fade);
                spriteBatch.DrawString(Global.ScreenManager.Font, "BINDINGS", new Vector2(startx - Global.ScreenManager.Font.MeasureString("BINDINGS").X / 2, starty + 40), Color.Yellow * fade);
                startx += 160;
                spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Vector2(startx - 20, starty + 10), new Rectangle(0, 0, 20, 20), Color.White * fade, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000);
                startx += 160;
                spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Vector2(startx - 20, starty + 10), new Rectangle(0,0,20,20), Color.White * fade, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "SELECT", new Vector2(startx - Global.ScreenManager.Font.MeasureString("SELECT").X / 2, starty + 20), Color.Yellow * fade);
            }
            spriteBatch.End();
            // Base draw runs after End, outside this batch.
            base.Draw(gameTime);

        }

       




        /// <summary>
        /// Alternative layout with the same backdrop and fade rules: a Lime outline around one of
        /// two options 190 pixels apart, the headings "TRY AGAIN" and "BACK TO MAP" with a line of
        /// text under each, and a SELECT prompt.
        /// </summary>
        public void Draw2(GameTime gameTime)
        {
            float fade = 1f;
            if (ShowTransition)
                fade = TransitionAlpha;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            Matrix menuTransformMatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, menuTransformMatrix);


            int startx = 0;
            int starty = 0;

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White*fade);

            startx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // Starts 50 pixels lower than Draw's title.
            starty = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 50;

            // Option 0's box is at starty and option 1's at starty + 190; each is a 700x150 frame
            // centred on the viewport.
            if (keyboardoption == 0)
            {
                int boxTop = starty;
                int boxLeft = startx - 350;
                int boxWidth = 700;
                int boxHeight = 150;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop, boxWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop + boxHeight, boxWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop, 5, boxHeight), new Rectangle(1, 0, 1, 1), Color.Lime * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft + boxWidth - 5, boxTop, 5, boxHeight), new Rectangle(1, 0, 1, 1), Color.Lime * fade);
            }
            else
            {
                int boxTop = starty + 190;
                int boxLeft = startx - 350;
                int boxWidth = 700;
                int boxHeight = 150;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop, boxWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop + boxHeight, boxWidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft, boxTop, 5, boxHeight), new Rectangle(1, 0, 1, 1), Color.Lime * fade);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxLeft + boxWidth - 5, boxTop, 5, boxHeight), new Rectangle(1, 0, 1, 1), Color.Lime * fade);
            }

            starty += 40;

            const int A = 0;
            const int B = 1;
            const int C = 2;
            const int D = 3;
            const int E = 4;
            const int F = 5;
            const int G = 6;
            const int H = 7;
            const int I = 8;
            const int J = 9;
            const int K = 10;
            const int L = 11;
            const int M = 12;
            const int N = 13;
            const int O = 14;
            const int P = 15;
            const int Q = 16;
            const int R = 17;
            const int S = 18;
            const int T = 19;
            const int U = 20;
            const int V = 21;
            const int W = 22;
            const int X = 23;
            const int Y = 24;
            const int Z = 25;
           

            // "TRY AGAIN" starts 186 left of centre, with 44-pixel steps and 66 at the word gap.
            int xoff = 0;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(T * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(R * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(Y * 22, 0, 22, 20), Color.White);
            xoff += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(A * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(G * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(A * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(I * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 186 + xoff, starty, 44, 40), new Rectangle(N * 22, 0, 22, 20), Color.White);
           
            
            string text = "THATTA BOY! GIVE IT ANOTHER GO.";
            text.ToUpper();
            starty += 40;
            // x centres the text using Font's width, while the y offset adds SmallFont's line
            // height.
            spriteBatch.DrawString(Global.ScreenManager.Font, text,
                new Vector2(startx - Global.ScreenManager.Font.MeasureString(text).X / 2, starty + Global.ScreenManager.SmallFont.MeasureString(text).Y),
                Color.White * fade);
            // After the 40 + 40 + 150 offsets, the second heading sits 40 pixels inside the option
            // 1 box (at +190), just as the first heading sits 40 pixels inside the option 0 box.
            starty += 150;
            xoff = 0;
            // "BACK TO MAP" starts 218 left of centre.
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(B * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(A * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(C * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(K * 22, 0, 22, 20), Color.White);
            xoff += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(T * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(O * 22, 0, 22, 20), Color.White);
            xoff += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(M * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(A * 22, 0, 22, 20), Color.White);
            xoff += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(startx - 218 + xoff, starty, 44, 40), new Rectangle(P * 22, 0, 22, 20), Color.White);
            starty += 40;
            text = "YOU'RE A QUITTER, BUT WE LOVE YOU.";
            text.ToUpper();
            spriteBatch.DrawString(Global.ScreenManager.Font, text, new Vector2(startx - Global.ScreenManager.Font.MeasureString(text).X / 2, starty + Global.ScreenManager.SmallFont.MeasureString(text).Y), Color.White * fade);
            startx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // This footer line is 45 pixels higher than Draw's footer line.
            starty = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;
            if (KeyBoardOnly)
            {
                // The keyboard-only prompt is plain text: the A key's name followed by " TO
                // SELECT", centred.
                string extratext = Global.KeyBindings.AString() + " TO SELECT";
                spriteBatch.DrawString(Global.ScreenManager.Font, extratext, new Vector2(startx - Global.ScreenManager.Font.MeasureString(extratext).X / 2, starty + 20), Color.Yellow * fade);
            }
            else
            {
                spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Vector2(startx - 20, starty + 10), new Rectangle(0, 0, 20, 20), Color.White * fade, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "SELECT", new Vector2(startx - Global.ScreenManager.Font.MeasureString("SELECT").X / 2, starty + 20), Color.Yellow * fade);
            }
            #endregion






            spriteBatch.End();
            base.Draw(gameTime);

        }




    }

}
