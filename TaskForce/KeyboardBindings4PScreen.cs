/*
 * Lets players assign keyboard keys to sixty action slots, fifteen for each of four players, held
 * in Global.KeyBindings. Each Update advances a half-second flash timer and then polls the
 * keyboard directly. An Enter press moves selectedItem to the next slot, and another key is
 * written into the selected slot if KeyBindingAllowed accepts it. Draw reads the same bindings
 * back into four columns and highlights the selected slot, so input and drawing share
 * selectedItem, currentKey and flashcolor. A cancel through HandleInput writes every binding to
 * storage as one integer per line and then exits the screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using System.IO;
using EasyStorage;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;
namespace TaskForce
{
    /// <summary>
    /// Builds on MenuScreen for transition timing, ScreenState and the ScreenManager services. It
    /// draws its own layout and reads keys itself, and HandleInput never calls the base, so the
    /// menu's own entry selection is not used here.
    /// </summary>
    class KeyboardBindings4PScreen : MenuScreen
    {
        /// <summary>
        /// Created in LoadContent on the first load only and rooted at the Content folder.
        /// </summary>
        ContentManager content;
        Texture2D controllerdiagram;
        /// <summary>
        /// Key captured by GetInput on the current frame. KeyBindingAllowed and SetKeyBinding read
        /// this field instead of taking a parameter, so it must be assigned before either of them
        /// is called.
        /// </summary>
        Keys currentKey;
        /// <summary>
        /// One-based slot number, kept in 1..60 by the wrap in GetInput. Slot = (player − 1) × 15 +
        /// action, with actions in the order Move Up, Move Down, Move Left, Move Right, Punch,
        /// Kick, Jump, Grab, Roll L, Roll R, RT, LT, LB, RB, stick button. For example 37 = (3 − 1)
        /// × 15 + 7 is player 3 Jump. SetKeyBinding, KeyBindingAllowed and Draw all depend on this
        /// numbering, so the three must change together.
        /// </summary>
        int selectedItem = 1;
        float selectionFade;
        /// <summary>
        /// Seconds collected toward the next highlight toggle. Update subtracts half-seconds until
        /// at most 0.5 remains.
        /// </summary>
        float flashtimer;
        /// <summary>
        /// Current highlight colour. Update switches it between Yellow and Black every half second,
        /// and Draw reads it for the selected row.
        /// </summary>
        Color flashcolor = Color.Yellow;
        /// <summary>
        /// True while Delete was down on the previous poll, so GetInput acts once per press instead
        /// of on every frame the key is held.
        /// </summary>
        bool holdingdelete = false;
        /// <summary>
        /// True while Enter is down. It makes Enter advance only one slot per press. It also blocks
        /// key capture in GetInput for as long as Enter is held, which is why Enter itself can
        /// never be bound.
        /// </summary>
        bool holdingenter = false;
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        bool holdinga = true;
        public bool HoldingA
        {
            set { holdinga = value; }
        }
        bool holdingx = false;
        public bool HoldingX
        {
            set { holdingx = value; }
        }
        bool holdingy = false;
        public bool HoldingY
        {
            set { holdingy = value; }
        }
        bool holdingb = false;
        public bool HoldingB
        {
            set { holdingb = value; }
        }
        Vector2 movement = new Vector2(0.0f, 0.0f);
        const float MoveStickScale = 2.0f;

        int ydrawoffsetforPC = 0;
        const float MoveStickScaleY = -2.0f;
        bool ShowTransition = false;
        private PlayerIndex playerindex;

        /// <summary>
        /// Stores the player index it is given. The keyboard state that GetInput reads takes no
        /// player argument, so all four players' slots are edited from the one keyboard whatever
        /// index is passed here.
        /// </summary>
        public KeyboardBindings4PScreen(PlayerIndex playerindex) : base("")
        {
            // Sets a quarter-second transition in. Draw multiplies every colour by
            // TransitionAlpha, so this controls how long the screen takes to reach full opacity.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);
            // Gives the base MenuScreen a single blank entry. This class never reads MenuEntries
            // itself.
            MenuEntry result = new MenuEntry("");
            MenuEntries.Add(result);
            // Moves the base screen's title start 250 pixels further down.
            TitleStartY += 250;

            this.playerindex = playerindex;
            
            ydrawoffsetforPC = 50;
        }

        /// <summary>
        /// The null check creates the ContentManager only once, so a repeated LoadContent call
        /// reuses the existing one instead of making another.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // The base update runs first so that ScreenState and TransitionAlpha are current
            // before GetInput checks ScreenState and Draw reads the alpha.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // Flash timing uses real elapsed seconds, so the blink rate does not depend on the
            // frame rate.
            flashtimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // This is a loop rather than an if so a long frame catches up. With 1.2 s elapsed the
            // colour toggles twice (1.2 → 0.7 → 0.2), leaving 0.2 s toward the next toggle.
            // Because the test is strict, a total of exactly 0.5 waits one more frame before
            // toggling.
            while (flashtimer > 0.5)
            {
                flashtimer -= 0.5f;
                // Alternating Yellow and Black every half second gives the selected label a
                // one-second blink cycle.
                if (flashcolor == Color.Yellow)
                    flashcolor = Color.Black;
                else
                    flashcolor = Color.Yellow;
            }
            // Binding input is polled here on every Update, not in HandleInput. It reads
            // Keyboard.GetState directly instead of the InputState that the screen manager passes
            // to HandleInput.
            GetInput(gameTime);
            
        }
        /// <summary>
        /// Overrides without calling the base, so the base menu's entry navigation does not run.
        /// Cancel is the only action this method acts on.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            
            PlayerIndex playerIndex;
            // A select press matches this branch first, so on that frame the cancel test below is
            // not reached.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                // Saving is skipped when no storage device was chosen. The screen still exits
                // below, and the edited bindings then remain only in Global.KeyBindings in memory.
                if (!Global.NoStorageDeviceSelected)
                {
                    // A save is attempted only when the device reports ready. Otherwise this
                    // cancel exits without writing anything.
                    if (Global.SaveDevice.IsReady)
                    {
                        // Passes EasyStorage a callback that is given the stream for
                        // fileName_keybindings in containerName. The callback writes the whole
                        // binding set into that stream.
                        Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_keybindings,
                        delegate(Stream stream)
                        {
                            // Disposing the StreamWriter flushes the buffered text and closes the
                            // stream that the callback received.
                            using (StreamWriter writer = new StreamWriter(stream))
                            {
                                // Each Keys value is written as its integer code on its own line.
                                // The file holds no names, only positions, so the order of these
                                // WriteLine calls is the file format itself.
                                writer.WriteLine((int)Global.KeyBindings.SIMPLEPUNCH);
                                writer.WriteLine((int)Global.KeyBindings.SIMPLESPECIAL);
                                writer.WriteLine((int)Global.KeyBindings.SIMPLEGRAB);
                                writer.WriteLine((int)Global.KeyBindings.SIMPLEJUMP);
                                writer.WriteLine((int)Global.KeyBindings.MoveUp);
                                writer.WriteLine((int)Global.KeyBindings.MoveUp);
                                writer.WriteLine((int)Global.KeyBindings.MoveDown);
                                writer.WriteLine((int)Global.KeyBindings.MoveLeft);
                                writer.WriteLine((int)Global.KeyBindings.MoveRight);
                                writer.WriteLine((int)Global.KeyBindings.ROLL);
                                writer.WriteLine((int)Global.KeyBindings.SIMPLESPECIAL2);
                                writer.WriteLine((int)Global.KeyBindings.SIMPLESPECIAL3);
                                writer.WriteLine((int)Global.KeyBindings.HEAL);
                                writer.WriteLine((int)Global.KeyBindings.DEFEND);
                                writer.WriteLine((int)Global.KeyBindings.IconButton);
                                writer.WriteLine((int)Global.KeyBindings.SIMPLEKICK);

                                //P1
                                writer.WriteLine((int)Global.KeyBindings.MoveUpP1FULL);//0
                                writer.WriteLine((int)Global.KeyBindings.MoveDownP1FULL);//1
                                writer.WriteLine((int)Global.KeyBindings.MoveLeftP1FULL);//2
                                writer.WriteLine((int)Global.KeyBindings.MoveRightP1FULL);//3
                                writer.WriteLine((int)Global.KeyBindings.PunchP1FULL);//4
                                writer.WriteLine((int)Global.KeyBindings.KickP1FULL);//5
                                writer.WriteLine((int)Global.KeyBindings.JumpP1FULL);//6
                                writer.WriteLine((int)Global.KeyBindings.GrabP1FULL);//7
                                writer.WriteLine((int)Global.KeyBindings.ROLLLP1FULL);//8
                                writer.WriteLine((int)Global.KeyBindings.ROLLRP1FULL);//9
                                writer.WriteLine((int)Global.KeyBindings.RTP1FULL);//10
                                writer.WriteLine((int)Global.KeyBindings.LTP1FULL);//11
                                writer.WriteLine((int)Global.KeyBindings.LBP1FULL);//12
                                writer.WriteLine((int)Global.KeyBindings.RBP1FULL);//13
                                writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP1FULL);//14            
                                //P2
                                writer.WriteLine((int)Global.KeyBindings.MoveUpP2FULL);//15
                                writer.WriteLine((int)Global.KeyBindings.MoveDownP2FULL);//16
                                writer.WriteLine((int)Global.KeyBindings.MoveLeftP2FULL);//17
                                writer.WriteLine((int)Global.KeyBindings.MoveRightP2FULL);//18
                                writer.WriteLine((int)Global.KeyBindings.PunchP2FULL);//19
                                writer.WriteLine((int)Global.KeyBindings.KickP2FULL);//20
                                writer.WriteLine((int)Global.KeyBindings.JumpP2FULL);//21
                                writer.WriteLine((int)Global.KeyBindings.GrabP2FULL);//22
                                writer.WriteLine((int)Global.KeyBindings.ROLLLP2FULL);//23
                                writer.WriteLine((int)Global.KeyBindings.ROLLRP2FULL);//24
                                writer.WriteLine((int)Global.KeyBindings.RTP2FULL);//25
                                writer.WriteLine((int)Global.KeyBindings.LTP2FULL);//26
                                writer.WriteLine((int)Global.KeyBindings.LBP2FULL);//27
                                writer.WriteLine((int)Global.KeyBindings.RBP2FULL);//28
                                writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP2FULL);//29
                                //p3
                                
                                writer.WriteLine((int)Global.KeyBindings.MoveUpP3FULL);//30
                                writer.WriteLine((int)Global.KeyBindings.MoveDownP3FULL);//31
                                writer.WriteLine((int)Global.KeyBindings.MoveLeftP3FULL);//32
                                writer.WriteLine((int)Global.KeyBindings.MoveRightP3FULL);//33
                                writer.WriteLine((int)Global.KeyBindings.PunchP3FULL);//34
                                writer.WriteLine((int)Global.KeyBindings.KickP3FULL);//35
                                writer.WriteLine((int)Global.KeyBindings.JumpP3FULL);//36
                                writer.WriteLine((int)Global.KeyBindings.GrabP3FULL);//37
                                writer.WriteLine((int)Global.KeyBindings.ROLLLP3FULL);//38
                                writer.WriteLine((int)Global.KeyBindings.ROLLRP3FULL);//39
                                writer.WriteLine((int)Global.KeyBindings.RTP3FULL);//40
                                writer.WriteLine((int)Global.KeyBindings.LTP3FULL);//41
                                writer.WriteLine((int)Global.KeyBindings.LBP3FULL);//42
                                writer.WriteLine((int)Global.KeyBindings.RBP3FULL);//43
                                writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP3FULL);//44
                                
                                //P4
                                writer.WriteLine((int)Global.KeyBindings.MoveUpP4FULL);//45
                                writer.WriteLine((int)Global.KeyBindings.MoveDownP4FULL);//46
                                writer.WriteLine((int)Global.KeyBindings.MoveLeftP4FULL);//47
                                writer.WriteLine((int)Global.KeyBindings.MoveRightP4FULL);//48
                                writer.WriteLine((int)Global.KeyBindings.PunchP4FULL);//49
                                writer.WriteLine((int)Global.KeyBindings.KickP4FULL);//50
                                writer.WriteLine((int)Global.KeyBindings.JumpP4FULL);//51
                                writer.WriteLine((int)Global.KeyBindings.GrabP4FULL);//52
                                writer.WriteLine((int)Global.KeyBindings.ROLLLP4FULL);//53
                                writer.WriteLine((int)Global.KeyBindings.ROLLRP4FULL);//54
                                writer.WriteLine((int)Global.KeyBindings.RTP4FULL);//55
                                writer.WriteLine((int)Global.KeyBindings.LTP4FULL);//56
                                writer.WriteLine((int)Global.KeyBindings.LBP4FULL);//57
                                writer.WriteLine((int)Global.KeyBindings.RBP4FULL);//58
                                writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP4FULL);//59               
                                
                            }
                        }
                        );
                    }
                }
                // The exit sound and ExitScreen run on every cancel, whether or not a save was
                // started above.
                this.ScreenManager.PlayExit(1);
                
                    ExitScreen();
                
            }
        }
        /// <summary>
        /// Reads the raw keyboard state once per Update. Order matters: Enter is handled first, so
        /// the holdingenter value it sets can block capture later on the same frame.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {

            GamePadState gamepadstate = GamePad.GetState(playerindex);
            // Keyboard.GetState takes no player, so this one state feeds all sixty slots.
            KeyboardState keyboardstate = Keyboard.GetState();
            if (keyboardstate.IsKeyDown(Keys.Enter))
            {
                // Acts only on the frame Enter goes down. Holding Enter therefore advances a
                // single slot, not one slot per frame.
                if (!holdingenter)
                {
                    selectedItem++;
                    // Wraps after the last slot: 60 → 61 → 1, returning from player 4's stick
                    // button to player 1 Move Up.
                    if (selectedItem == 61)
                        selectedItem = 1;
                }
                // Set after the advance so that the next frame sees Enter as already held.
                holdingenter = true;
            }
            else
                holdingenter = false;
            // Delete is edge-detected the same way as Enter, so a held Delete calls
            // ResetKeyBindings once per press.
            if (keyboardstate.IsKeyDown(Keys.Delete))
            {
                if (!holdingdelete)
                {
                    ResetKeyBindings();
                }
                holdingdelete = true;
            }
            else
                holdingdelete = false;
            // Capture is skipped while Enter is down and whenever the screen is not fully Active.
            // Keys held while the screen is transitioning in or out are therefore not bound. Enter
            // and Delete above are read without this ScreenState check.
            if (!holdingenter && ScreenState == ScreenState.Active)
            {
                // GetPressedKeys lists every key that is currently down, but at most one of them
                // is bound per frame.
                Keys[] pressed = keyboardstate.GetPressedKeys();
                if (pressed.Length > 0)
                {
                    bool keypressed = true;
                    // The first listed key is tried. When several keys are down at once, the
                    // others are ignored on this frame.
                    currentKey = pressed[0];
                    // When Keys.None is in first place, the second entry is used instead. If None
                    // is the only entry, keypressed becomes false and nothing is captured.
                    if (currentKey == Keys.None)
                    {
                        if (pressed.Length > 1)
                        {
                            currentKey = pressed[1];
                        }
                        else
                            keypressed = false;
                    }
                    // A held key reaches this point on every frame. After the first assignment it
                    // equals the selected slot's binding, which KeyBindingAllowed rejects, so the
                    // slot is set and the blip plays once per press. Example: with selectedItem 5
                    // and K held, frame 1 sets PunchP1FULL = K. On frame 2 PunchP1FULL == K, so
                    // the check returns false.
                    if (keypressed && KeyBindingAllowed())
                        SetKeyBinding();
                }

            }
        }
        private void ResetKeyBindings()
        {
        }
        /// <summary>
        /// Returns false if currentKey is Escape, Delete or None, or if it is already bound to the
        /// selected slot or to any slot numbered below it. Slots after selectedItem are not
        /// checked. Example: with selectedItem 16 (player 2 Move Up), a key bound anywhere among
        /// player 1's fifteen slots, or already on player 2 Move Up, is refused. A key bound to
        /// player 2 Move Down (slot 17) is accepted.
        /// </summary>
        private bool KeyBindingAllowed()
        {
            // Escape, Delete and Keys.None can never be bound. Delete is the key that GetInput
            // watches for its own action.
            if (currentKey == Keys.Escape || currentKey == Keys.Delete || currentKey == Keys.None)
                return false;
            // Each test's threshold is that slot's own number, so a test applies only when the
            // slot is at or before selectedItem. Since selectedItem ≥ 1 always holds, player 1
            // Move Up is compared on every call.
            if (selectedItem >= 1 && Global.KeyBindings.MoveUpP1FULL == currentKey)
                return false;
            if (selectedItem >= 2 && Global.KeyBindings.MoveDownP1FULL == currentKey)
                return false;
            if (selectedItem >= 3 && Global.KeyBindings.MoveLeftP1FULL == currentKey)
                return false;
            if (selectedItem >= 4 && Global.KeyBindings.MoveRightP1FULL == currentKey)
                return false;
            if (selectedItem >= 5 && Global.KeyBindings.PunchP1FULL == currentKey)
                return false;
            if (selectedItem >= 6 && Global.KeyBindings.KickP1FULL == currentKey)
                return false;
            if (selectedItem >= 7 && Global.KeyBindings.JumpP1FULL == currentKey)
                return false;
            if (selectedItem >= 8 && Global.KeyBindings.GrabP1FULL == currentKey)
                return false;
            if (selectedItem >= 9 && Global.KeyBindings.ROLLLP1FULL == currentKey)
                return false;
            if (selectedItem >= 10 && Global.KeyBindings.ROLLRP1FULL == currentKey)
                return false;
            if (selectedItem >= 11 && Global.KeyBindings.RTP1FULL == currentKey)
                return false;
            if (selectedItem >= 12 && Global.KeyBindings.LTP1FULL == currentKey)
                return false;
            if (selectedItem >= 13 && Global.KeyBindings.LBP1FULL == currentKey)
                return false;
            if (selectedItem >= 14 && Global.KeyBindings.RBP1FULL == currentKey)
                return false;
            // Last player 1 slot. From selectedItem 15 onward, all fifteen of player 1's keys are
            // compared.
            if (selectedItem >= 15 && Global.KeyBindings.STICKBUTTONP1FULL == currentKey)
                return false;
            //p2
            if (selectedItem >= 16 && Global.KeyBindings.MoveUpP2FULL == currentKey)
                return false;
            // Player 2's tests begin at threshold 16 and follow the same action order as player 1,
            // offset by 15.
            if (selectedItem >= 17 && Global.KeyBindings.MoveDownP2FULL == currentKey)
                return false;
            if (selectedItem >= 18 && Global.KeyBindings.MoveLeftP2FULL == currentKey)
                return false;
            if (selectedItem >= 19 && Global.KeyBindings.MoveRightP2FULL == currentKey)
                return false;
            if (selectedItem >= 20 && Global.KeyBindings.PunchP2FULL == currentKey)
                return false;
            if (selectedItem >= 21 && Global.KeyBindings.KickP2FULL == currentKey)
                return false;
            if (selectedItem >= 22 && Global.KeyBindings.JumpP2FULL == currentKey)
                return false;
            if (selectedItem >= 23 && Global.KeyBindings.GrabP2FULL == currentKey)
                return false;
            if (selectedItem >= 24 && Global.KeyBindings.ROLLLP2FULL == currentKey)
                return false;
            if (selectedItem >= 25 && Global.KeyBindings.ROLLRP2FULL == currentKey)
                return false;
            if (selectedItem >= 26 && Global.KeyBindings.RTP2FULL == currentKey)
                return false;
            if (selectedItem >= 27 && Global.KeyBindings.LTP2FULL == currentKey)
                return false;
            if (selectedItem >= 28 && Global.KeyBindings.LBP2FULL == currentKey)
                return false;
            if (selectedItem >= 29 && Global.KeyBindings.RBP2FULL == currentKey)
                return false;
            // Last player 2 slot. From selectedItem 30 onward, all of player 2's bindings are
            // compared as well.
            if (selectedItem >= 30 && Global.KeyBindings.STICKBUTTONP2FULL == currentKey)
                return false;

            //p3
            if (selectedItem >= 31 && Global.KeyBindings.MoveUpP3FULL == currentKey)
                return false;
            // Player 3's tests run from threshold 31 to 45, again offset by 15 from the player 2
            // tests.
            if (selectedItem >= 32 && Global.KeyBindings.MoveDownP3FULL == currentKey)
                return false;
            if (selectedItem >= 33 && Global.KeyBindings.MoveLeftP3FULL == currentKey)
                return false;
            if (selectedItem >= 34 && Global.KeyBindings.MoveRightP3FULL == currentKey)
                return false;
            if (selectedItem >= 35 && Global.KeyBindings.PunchP3FULL == currentKey)
                return false;
            if (selectedItem >= 36 && Global.KeyBindings.KickP3FULL == currentKey)
                return false;
            if (selectedItem >= 37 && Global.KeyBindings.JumpP3FULL == currentKey)
                return false;
            if (selectedItem >= 38 && Global.KeyBindings.GrabP3FULL == currentKey)
                return false;
            if (selectedItem >= 39 && Global.KeyBindings.ROLLLP3FULL == currentKey)
                return false;
            if (selectedItem >= 40 && Global.KeyBindings.ROLLRP3FULL == currentKey)
                return false;
            if (selectedItem >= 41 && Global.KeyBindings.RTP3FULL == currentKey)
                return false;
            if (selectedItem >= 42 && Global.KeyBindings.LTP3FULL == currentKey)
                return false;
            if (selectedItem >= 43 && Global.KeyBindings.LBP3FULL == currentKey)
                return false;
            if (selectedItem >= 44 && Global.KeyBindings.RBP3FULL == currentKey)
                return false;
            // Last player 3 slot. From selectedItem 45 onward, the first 45 bindings are all
            // compared.
            if (selectedItem >= 45 && Global.KeyBindings.STICKBUTTONP3FULL == currentKey)
                return false;

            //p4
            if (selectedItem >= 46 && Global.KeyBindings.MoveUpP4FULL == currentKey)
                return false;
            // Player 4's tests run from threshold 46 to 60.
            if (selectedItem >= 47 && Global.KeyBindings.MoveDownP4FULL == currentKey)
                return false;
            if (selectedItem >= 48 && Global.KeyBindings.MoveLeftP4FULL == currentKey)
                return false;
            if (selectedItem >= 49 && Global.KeyBindings.MoveRightP4FULL == currentKey)
                return false;
            if (selectedItem >= 50 && Global.KeyBindings.PunchP4FULL == currentKey)
                return false;
            if (selectedItem >= 51 && Global.KeyBindings.KickP4FULL == currentKey)
                return false;
            if (selectedItem >= 52 && Global.KeyBindings.JumpP4FULL == currentKey)
                return false;
            if (selectedItem >= 53 && Global.KeyBindings.GrabP4FULL == currentKey)
                return false;
            if (selectedItem >= 54 && Global.KeyBindings.ROLLLP4FULL == currentKey)
                return false;
            if (selectedItem >= 55 && Global.KeyBindings.ROLLRP4FULL == currentKey)
                return false;
            if (selectedItem >= 56 && Global.KeyBindings.RTP4FULL == currentKey)
                return false;
            if (selectedItem >= 57 && Global.KeyBindings.LTP4FULL == currentKey)
                return false;
            if (selectedItem >= 58 && Global.KeyBindings.LBP4FULL == currentKey)
                return false;
            if (selectedItem >= 59 && Global.KeyBindings.RBP4FULL == currentKey)
                return false;
            // This test applies only when selectedItem is 60, the final slot, where all sixty
            // bindings are compared.
            if (selectedItem >= 60 && Global.KeyBindings.STICKBUTTONP4FULL == currentKey)
                return false;
            // No checked slot holds the key, so it may be assigned.
            return true;
        }
        /// <summary>
        /// Writes currentKey into the Global.KeyBindings field that matches selectedItem, using the
        /// same numbering as KeyBindingAllowed and Draw. The else-if chain stops at the first
        /// matching number.
        /// </summary>
        private void SetKeyBinding()
        {
            // Slots 1..15 set player 1's fields, in the same action order as the save file's
            // per-player block.
            if (selectedItem == 1)
                Global.KeyBindings.MoveUpP1FULL = currentKey;
            else if (selectedItem == 2)
                Global.KeyBindings.MoveDownP1FULL = currentKey;
            else if (selectedItem == 3)
                Global.KeyBindings.MoveLeftP1FULL = currentKey;
            else if (selectedItem == 4)
                Global.KeyBindings.MoveRightP1FULL = currentKey;
            else if (selectedItem == 5)
                Global.KeyBindings.PunchP1FULL = currentKey;
            else if (selectedItem == 6)
                Global.KeyBindings.KickP1FULL = currentKey;
            else if (selectedItem == 7)
                Global.KeyBindings.JumpP1FULL = currentKey;
            else if (selectedItem == 8)
                Global.KeyBindings.GrabP1FULL = currentKey;
            else if (selectedItem == 9)
                Global.KeyBindings.ROLLLP1FULL = currentKey;
            else if (selectedItem == 10)
                Global.KeyBindings.ROLLRP1FULL = currentKey;
            else if (selectedItem == 11)
                Global.KeyBindings.RTP1FULL = currentKey;
            else if (selectedItem == 12)
                Global.KeyBindings.LTP1FULL = currentKey;
            else if (selectedItem == 13)
                Global.KeyBindings.LBP1FULL = currentKey;
            else if (selectedItem == 14)
                Global.KeyBindings.RBP1FULL = currentKey;
            else if (selectedItem == 15)
                Global.KeyBindings.STICKBUTTONP1FULL = currentKey;
            //P2
            else if (selectedItem == 16)
                Global.KeyBindings.MoveUpP2FULL = currentKey;
            else if (selectedItem == 17)
                Global.KeyBindings.MoveDownP2FULL = currentKey;
            else if (selectedItem == 18)
                Global.KeyBindings.MoveLeftP2FULL = currentKey;
            else if (selectedItem == 19)
                Global.KeyBindings.MoveRightP2FULL = currentKey;
            else if (selectedItem == 20)
                Global.KeyBindings.PunchP2FULL = currentKey;
            else if (selectedItem == 21)
                Global.KeyBindings.KickP2FULL = currentKey;
            else if (selectedItem == 22)
                Global.KeyBindings.JumpP2FULL = currentKey;
            else if (selectedItem == 23)
                Global.KeyBindings.GrabP2FULL = currentKey;
            else if (selectedItem == 24)
                Global.KeyBindings.ROLLLP2FULL = currentKey;
            else if (selectedItem == 25)
                Global.KeyBindings.ROLLRP2FULL = currentKey;
            else if (selectedItem == 26)
                Global.KeyBindings.RTP2FULL = currentKey;
            else if (selectedItem == 27)
                Global.KeyBindings.LTP2FULL = currentKey;
            else if (selectedItem == 28)
                Global.KeyBindings.LBP2FULL = currentKey;
            else if (selectedItem == 29)
                Global.KeyBindings.RBP2FULL = currentKey;
            else if (selectedItem == 30)
                Global.KeyBindings.STICKBUTTONP2FULL = currentKey;


                //p3
            else if (selectedItem == 31)
                Global.KeyBindings.MoveUpP3FULL = currentKey;
            else if (selectedItem == 32)
                Global.KeyBindings.MoveDownP3FULL = currentKey;
            else if (selectedItem == 33)
                Global.KeyBindings.MoveLeftP3FULL = currentKey;
            else if (selectedItem == 34)
                Global.KeyBindings.MoveRightP3FULL = currentKey;
            else if (selectedItem == 35)
                Global.KeyBindings.PunchP3FULL = currentKey;
            else if (selectedItem == 36)
                Global.KeyBindings.KickP3FULL = currentKey;
            else if (selectedItem == 37)
                Global.KeyBindings.JumpP3FULL = currentKey;
            else if (selectedItem == 38)
                Global.KeyBindings.GrabP3FULL = currentKey;
            else if (selectedItem == 39)
                Global.KeyBindings.ROLLLP3FULL = currentKey;
            else if (selectedItem == 40)
                Global.KeyBindings.ROLLRP3FULL = currentKey;
            else if (selectedItem == 41)
                Global.KeyBindings.RTP3FULL = currentKey;
            else if (selectedItem == 42)
                Global.KeyBindings.LTP3FULL = currentKey;
            else if (selectedItem == 43)
                Global.KeyBindings.LBP3FULL = currentKey;
            else if (selectedItem == 44)
                Global.KeyBindings.RBP3FULL = currentKey;
            else if (selectedItem == 45)
                Global.KeyBindings.STICKBUTTONP3FULL = currentKey;
                //p4
            else if (selectedItem == 46)
                Global.KeyBindings.MoveUpP4FULL = currentKey;
            else if (selectedItem == 47)
                Global.KeyBindings.MoveDownP4FULL = currentKey;
            else if (selectedItem == 48)
                Global.KeyBindings.MoveLeftP4FULL = currentKey;
            else if (selectedItem == 49)
                Global.KeyBindings.MoveRightP4FULL = currentKey;
            else if (selectedItem == 50)
                Global.KeyBindings.PunchP4FULL = currentKey;
            else if (selectedItem == 51)
                Global.KeyBindings.KickP4FULL = currentKey;
            else if (selectedItem == 52)
                Global.KeyBindings.JumpP4FULL = currentKey;
            else if (selectedItem == 53)
                Global.KeyBindings.GrabP4FULL = currentKey;
            else if (selectedItem == 54)
                Global.KeyBindings.ROLLLP4FULL = currentKey;
            else if (selectedItem == 55)
                Global.KeyBindings.ROLLRP4FULL = currentKey;
            else if (selectedItem == 56)
                Global.KeyBindings.RTP4FULL = currentKey;
            else if (selectedItem == 57)
                Global.KeyBindings.LTP4FULL = currentKey;
            else if (selectedItem == 58)
                Global.KeyBindings.LBP4FULL = currentKey;
            else if (selectedItem == 59)
                Global.KeyBindings.RBP4FULL = currentKey;
            else if (selectedItem == 60)
                Global.KeyBindings.STICKBUTTONP4FULL = currentKey;
            // The blip plays after each assignment. GetInput calls this method only after
            // KeyBindingAllowed has accepted the key, so it sounds once per new binding.
            this.ScreenManager.PlayBlip1();
            
        }

        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string sentence = string.Empty;
            string readyToDraw = string.Empty;
            string[] parsedText = text.Split(' ');
            foreach (string word in parsedText)
            {
                if (font.MeasureString(sentence + word).Length() * scale > textBox.Width)
                {
                    readyToDraw += sentence + '\n';
                    sentence = String.Empty;
                }
                sentence += word + ' ';
            }
            readyToDraw += sentence;
            return readyToDraw;
        }

        /// <summary>
        /// Draws the whole layout in one SpriteBatch pass: a white background, two centred
        /// instruction lines, four fifteen-row columns and a centred footer for Delete and Escape.
        /// Each row reads its binding text from Global.KeyBindings on every frame, so a change made
        /// in GetInput appears on the next Draw.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            float fade = 1;
            if (ShowTransition)
                fade = TransitionAlpha;
            fade = TransitionAlpha;
            GraphicsDevice gd = ScreenManager.GraphicsDevice;
            SpriteBatch sb = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Scales x and y by 1 and z by 0, with a zero translation, so every position below is
            // in plain viewport pixels.
            Matrix scaleMatrix = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) *
                Matrix.CreateTranslation(0f, 0f, 0f);
            // Point sampling with clamping keeps the one-pixel background source from being
            // filtered when it is stretched.
            sb.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend,
                SamplerState.PointClamp, null, null, null, scaleMatrix);
            int posX = 0;
            int posY = 0;
            // Stretches the 1×1 texel at (1,1) of PixelSheet over the whole viewport. Tinted White
            // and multiplied by fade, it gives a background that fades in with the screen. Every
            // colour drawn on this screen is multiplied by fade in the same way.
            sb.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, sb.GraphicsDevice.Viewport.Width, sb.GraphicsDevice.Viewport.Height),
                new Rectangle(1, 1, 1, 1), (Color.White) * fade);
            int screenwidth = sb.GraphicsDevice.Viewport.Width;
            int screenheight = sb.GraphicsDevice.Viewport.Height;
            // Positions are relative to the viewport size. On a 1280×720 viewport, posY starts at
            // 72.
            posX = (int)(sb.GraphicsDevice.Viewport.Width * 0.05);
            posY = (int)(sb.GraphicsDevice.Viewport.Height * 0.1);
            string drawstring = "PRESS THE KEY YOU WANT TO ASSIGN TO FLASHING ACTION.";
            // Centres the line on the screen width with x = width/2 − textwidth/2. For example, a
            // 600-pixel line on a 1280-pixel screen starts at 340.
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(screenwidth / 2 - ScreenManager.SmallFont.MeasureString(drawstring).X / 2, posY), Color.Red * fade);
            // The second instruction line sits 30 pixels below the first.
            posY += 30;
            drawstring = "PRESS ENTER TO MOVE TO NEXT ACTION.";
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(screenwidth / 2 - ScreenManager.SmallFont.MeasureString(drawstring).X / 2, posY), Color.Red * fade);

            // Row origin shared by all four columns. Each column resets posY to this value before
            // drawing its header. On a 720-high screen it is 72 + 30 = 102.
            int starty = posY;

            // The column header is drawn in Red, and action rows are White unless they are
            // selected.
            Color itemcolor = Color.Red;

            // Columns start at 2.5% of the width and step 300 pixels to the right. On a 1280-wide
            // screen they start at x = 32, 332, 632 and 932.
            posX = (int)(sb.GraphicsDevice.Viewport.Width * 0.025);
            itemcolor = Color.Red;
            
            drawstring = "PLAYER 1:";
            // The header sits 50 pixels below starty, and each action row is 25 pixels below the
            // one before. Fifteen rows therefore end 50 + 15 × 25 = 425 pixels below starty, at
            // 527 on a 720-high screen.
            posY += 50;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            itemcolor = Color.White;
            // The selected slot is drawn in flashcolor and the other rows in White. The numbers
            // tested here are the same slot numbers that SetKeyBinding uses.
            if (selectedItem == 1)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            // The binding text comes from the per-slot string helper on Global.KeyBindings and is
            // read fresh on every frame.
            drawstring = "MOVE UP: " + Global.KeyBindings.MoveUpP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 2)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE DOWN: " + Global.KeyBindings.MoveDownP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 3)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE LEFT: " + Global.KeyBindings.MoveLeftP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 4)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE RIGHT: " + Global.KeyBindings.MoveRightP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 5)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "PUNCH (X): " + Global.KeyBindings.PunchP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 6)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "KICK (Y): " + Global.KeyBindings.KickP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 7)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "JUMP (A): " + Global.KeyBindings.JumpP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 8)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "GRAB (B): " + Global.KeyBindings.GrabP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 9)
                itemcolor = Color.Yellow;
            else
                itemcolor = Color.White;
            drawstring = "ROLL L: " + Global.KeyBindings.ROLLLP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 10)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "ROLL R: " + Global.KeyBindings.ROLLRP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 11)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            // Slot 11 is stored in the RT field but labelled USE SPECIAL, and slot 12, the LT
            // field, is labelled DEFEND. In the same way, SELECT L, SELECT R and ON/OFF ICON show
            // the LB, RB and stick-button fields.
            drawstring = "USE SPECIAL: " + Global.KeyBindings.RTP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 12)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "DEFEND: " + Global.KeyBindings.LTP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 13)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "SELECT L: " + Global.KeyBindings.LBP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 14)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "SELECT R: " + Global.KeyBindings.RBP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 15)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "ON/OFF ICON: " + Global.KeyBindings.STICKBUTTONP1FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);

            // Next column: 300 pixels to the right, with posY reset to starty so the rows line up
            // with player 1's.
            posX += 300;
            posY = starty;
            itemcolor = Color.Red;

            drawstring = "PLAYER 2:";
            posY += 50;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            itemcolor = Color.White;
            // Player 2 rows test slots 16..30, which are the player 1 numbers plus 15.
            if (selectedItem == 16)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE UP: " + Global.KeyBindings.MoveUpP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 17)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE DOWN: " + Global.KeyBindings.MoveDownP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 18)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE LEFT: " + Global.KeyBindings.MoveLeftP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 19)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE RIGHT: " + Global.KeyBindings.MoveRightP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 20)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "PUNCH (X): " + Global.KeyBindings.PunchP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 21)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "KICK (Y): " + Global.KeyBindings.KickP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 22)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "JUMP (A): " + Global.KeyBindings.JumpP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 23)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "GRAB (B): " + Global.KeyBindings.GrabP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 24)
                itemcolor = Color.Yellow;
            else
                itemcolor = Color.White;
            drawstring = "ROLL L: " + Global.KeyBindings.ROLLLP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 25)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "ROLL R: " + Global.KeyBindings.ROLLRP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 26)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "USE SPECIAL: " + Global.KeyBindings.RTP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 27)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "DEFEND: " + Global.KeyBindings.LTP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 28)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "SELECT L: " + Global.KeyBindings.LBP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 29)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "SELECT R: " + Global.KeyBindings.RBP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 30)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "ON/OFF ICON: " + Global.KeyBindings.STICKBUTTONP2FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);

                //p3
            posX += 300;
            // Player 3 column, testing slots 31..45, 600 pixels right of player 1's column.
            posY = starty;
            itemcolor = Color.Red;

            drawstring = "PLAYER 3:";
            posY += 50;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            itemcolor = Color.White;
            if (selectedItem == 31)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE UP: " + Global.KeyBindings.MoveUpP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 32)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE DOWN: " + Global.KeyBindings.MoveDownP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 33)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE LEFT: " + Global.KeyBindings.MoveLeftP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 34)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE RIGHT: " + Global.KeyBindings.MoveRightP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 35)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "PUNCH (X): " + Global.KeyBindings.PunchP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 36)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "KICK (Y): " + Global.KeyBindings.KickP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 37)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "JUMP (A): " + Global.KeyBindings.JumpP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 38)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "GRAB (B): " + Global.KeyBindings.GrabP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 39)
                itemcolor = Color.Yellow;
            else
                itemcolor = Color.White;
            drawstring = "ROLL L: " + Global.KeyBindings.ROLLLP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 40)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "ROLL R: " + Global.KeyBindings.ROLLRP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 41)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "USE SPECIAL: " + Global.KeyBindings.RTP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 42)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "DEFEND: " + Global.KeyBindings.LTP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 43)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "SELECT L: " + Global.KeyBindings.LBP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 44)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "SELECT R: " + Global.KeyBindings.RBP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 45)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "ON/OFF ICON: " + Global.KeyBindings.STICKBUTTONP3FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);

            // Player 4 column, testing slots 46..60, 900 pixels right of player 1's column. The
            // footer below is placed from where this column ends.
            posX += 300;
            posY = starty;
            itemcolor = Color.Red;

            drawstring = "PLAYER 4:";
            posY += 50;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            itemcolor = Color.White;
            if (selectedItem == 46)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE UP: " + Global.KeyBindings.MoveUpP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 47)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE DOWN: " + Global.KeyBindings.MoveDownP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 48)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE LEFT: " + Global.KeyBindings.MoveLeftP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 49)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "MOVE RIGHT: " + Global.KeyBindings.MoveRightP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 50)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "PUNCH (X): " + Global.KeyBindings.PunchP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 51)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "KICK (Y): " + Global.KeyBindings.KickP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 52)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "JUMP (A): " + Global.KeyBindings.JumpP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 53)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "GRAB (B): " + Global.KeyBindings.GrabP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 54)
                itemcolor = Color.Yellow;
            else
                itemcolor = Color.White;
            drawstring = "ROLL L: " + Global.KeyBindings.ROLLLP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 55)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "ROLL R: " + Global.KeyBindings.ROLLRP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 56)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "USE SPECIAL: " + Global.KeyBindings.RTP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 57)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "DEFEND: " + Global.KeyBindings.LTP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 58)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "SELECT L: " + Global.KeyBindings.LBP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 59)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "SELECT R: " + Global.KeyBindings.RBP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);
            if (selectedItem == 60)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            drawstring = "ON/OFF ICON: " + Global.KeyBindings.STICKBUTTONP4FULLString();
            posY += 25;
            sb.DrawString(ScreenManager.SmallFont, drawstring, new Vector2(posX, posY), itemcolor * fade);


            // The footer is centred on the screen's horizontal middle, 30 pixels below the last
            // player 4 row.
            posX = (int)(sb.GraphicsDevice.Viewport.Width * 0.5);
            
            posY = posY = posY + 30;
            // Total footer width: DEL key glyph, 5-pixel gap, "TO RESET", 15-pixel gap, ESC glyph,
            // 5-pixel gap, "TO SAVE AND EXIT". The text is measured with ScreenManager.Font, the
            // same font it is drawn in.
            int wid2 = Global.KeyBindings.KeyboardKeyDisplayedLength("DEL") + 5 + (int)ScreenManager.Font.MeasureString("TO RESET").X + 15 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)ScreenManager.Font.MeasureString("TO SAVE AND EXIT").X;
            Vector2 pos2 = new Vector2(0f, 0f);
            // Starting half that width left of centre centres the row. For example, a 500-pixel
            // footer on a 1280-wide screen starts at 640 − 250 = 390.
            pos2.X = posX - wid2 / 2;
            // Key glyphs are drawn 10 pixels below posY and the footer text 20 pixels below it.
            pos2.Y = posY + 10;
            // The DEL key glyph is drawn at pos2 with the same fade as the rest of the screen.
            Global.KeyBindings.DisplayAsKeyboardKey("DEL", sb, pos2, fade);
            pos2.X = pos2.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("DELETE");
            // Each label starts at the x position reached after the glyph in front of it.
            sb.DrawString(ScreenManager.Font, "TO RESET", new Vector2(pos2.X, posY + 20), Color.Yellow * fade);
            // Moves past the drawn text and the 15-pixel gap that wid2 also counts.
            pos2.X = pos2.X + (int)ScreenManager.Font.MeasureString("TO RESET").X + 15;
            // The ESC glyph follows the reset label on the same baseline as the DEL glyph.
            Global.KeyBindings.DisplayAsKeyboardKey("ESC", sb, pos2, fade);
            pos2.X = pos2.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
            // The last footer piece. The advances in pos2.X have to stay in step with the widths
            // summed into wid2 for the row to stay centred.
            sb.DrawString(ScreenManager.Font, "TO SAVE AND EXIT", new Vector2(pos2.X, posY + 20), Color.Yellow * fade);
            

            // Ends the batch before base.Draw, so anything the base screen draws comes after this
            // layout.
            sb.End();
            base.Draw(gameTime);
        }
    }
}
