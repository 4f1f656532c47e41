/*
 * Lets a player rebind keyboard keys for fifteen game actions and writes the bindings to storage
 * when they leave the screen. On every Update, GetInput polls the keyboard directly. Enter moves
 * the highlight down the list and Delete restores defaults. Any other held key is checked by
 * KeyBindingAllowed and then stored by SetKeyBinding straight into Global.KeyBindings, so a change
 * takes effect before any save. selectedItem is the state shared by these steps and by Draw, which
 * shows the matching row in yellow. HandleInput reacts only to the menu cancel input: it starts an
 * asynchronous save when a storage device is ready and then closes the screen either way.
 */
#region Using Statements
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
#endregion

namespace TaskForce
{
    /// <summary>
    /// Derives from MenuScreen for its screen state and transition timing. Its one menu entry is a
    /// blank placeholder, and the list of bindings is drawn by hand in Draw.
    /// </summary>
    class KeyboardBindingsScreen : MenuScreen 
    {
        #region Fields

        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;
        /// <summary>
        /// Created lazily in LoadContent from the game's service provider, with Content as its root
        /// directory.
        /// </summary>
        ContentManager content;
        Texture2D controllerdiagram;
        public bool HoldingA
        {
            set { holdinga = value; }
        }
        public bool HoldingB
        {
            set { holdingb = value; }
        }
        public bool HoldingX
        {
            set { holdingx = value; }
        }
        public bool HoldingY
        {
            set { holdingy = value; }
        }
        int ydrawoffsetforPC = 0;
        bool ShowTransition = false;
        /// <summary>
        /// Key captured in GetInput and read by both KeyBindingAllowed and SetKeyBinding, so it
        /// must be set before either helper is called.
        /// </summary>
        Keys currentKey;
        /// <summary>
        /// Highlighted action, numbered 1 to 15 in list order from MOVE UP to SHOW/HIDE ICON. It
        /// starts at 1, and Enter wraps it from 15 back to 1. The same numbers drive SetKeyBinding,
        /// KeyBindingAllowed and the rows in Draw, so all three must stay in step.
        /// </summary>
        int selectedItem = 1;
        /// <summary>
        /// Previous-frame states of Delete and Enter, so that each acts once per press rather than
        /// on every frame the key stays down.
        /// </summary>
        bool holdingdelete = false;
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
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;
        float selectionFade;
        Vector2 movement = new Vector2(0, 0);
        PlayerIndex playerindex;

        #endregion

        public KeyboardBindingsScreen(PlayerIndex playerindex)
            : base("") 
        {
            // Quarter-second fade-in timed by the base screen. Draw applies it only when
            // ShowTransition is set.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // Nowt but a simple options descriptor text.
            MenuEntry debug = new MenuEntry(" ");
            MenuEntries.Add(debug);

            // Compensate horribly for using the base class TitleStartY var.
            TitleStartY += 250;
            this.playerindex = playerindex;
            ydrawoffsetforPC = 50;
        }

        public override void LoadContent()
        {
            // Guarded so that a repeated LoadContent call keeps the existing ContentManager
            // instead of creating a second one.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Base update runs first. GetInput then polls the hardware every frame, separately
            // from HandleInput, and relies on its own ScreenState check to ignore keys while the
            // screen is not Active.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            GetInput(gameTime);
        }

        /// <summary>
        /// Only the menu cancel input has an effect here: it saves when storage allows and then
        /// closes the screen.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // Menu select does nothing on this screen; moving through the list is done by
            // GetInput's own Enter check.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {

            }
            // Esc	    or	B	or	Start	or	Back
            // Backspace or Back or
            // Allow player to back out and un-begin the session.
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                // Saving needs a selected storage device that reports ready, and otherwise the
                // write is skipped. The edited bindings already live in Global.KeyBindings, so
                // they stay in use for the running session either way.
                if (!Global.NoStorageDeviceSelected && Global.SaveDevice.IsReady)
                {
                    // Begin the save KeyBindings data
                    Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_keybindings,
                        delegate(Stream stream)
                        {
                            // Each binding is written as its integer Keys value in decimal, one
                            // per line, with no names or count. The file is therefore purely
                            // positional: 16 general lines followed by four blocks of 15
                            // per-player lines, 76 in all. Disposing the writer at the end of the
                            // using block flushes it and also closes the stream handed over by
                            // SaveAsync.
                            using (StreamWriter writer = new StreamWriter(stream))
                            {
                                //Keyboard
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

                                //Keyboard controlls for PLAYER 1
                                writer.WriteLine((int)Global.KeyBindings.MoveUpP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveDownP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveLeftP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveRightP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.PunchP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.KickP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.JumpP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.GrabP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.ROLLLP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.ROLLRP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.RTP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.LTP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.LBP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.RBP1FULL);
                                writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP1FULL);

                                //Keyboard controlls for PLAYER 2
                                writer.WriteLine((int)Global.KeyBindings.MoveUpP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveDownP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveLeftP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveRightP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.PunchP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.KickP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.JumpP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.GrabP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.ROLLLP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.ROLLRP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.RTP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.LTP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.LBP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.RBP2FULL);
                                writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP2FULL);

                                //Keyboard controlls for PLAYER 3
                                writer.WriteLine((int)Global.KeyBindings.MoveUpP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveDownP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveLeftP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveRightP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.PunchP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.KickP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.JumpP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.GrabP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.ROLLLP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.ROLLRP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.RTP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.LTP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.LBP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.RBP3FULL);
                                writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP3FULL);

                                //Keyboard controlls for PLAYER 4
                                writer.WriteLine((int)Global.KeyBindings.MoveUpP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveDownP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveLeftP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.MoveRightP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.PunchP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.KickP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.JumpP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.GrabP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.ROLLLP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.ROLLRP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.RTP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.LTP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.LBP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.RBP4FULL);
                                writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP4FULL);
                            }
                        });
                }
                // Exit sound and ExitScreen run whether or not a save was started, so a missing
                // storage device never stops the player from leaving.
                ScreenManager.PlayExit(1);
                ExitScreen();
            }

        }

        /// <summary>
        /// Handles Enter and Delete once per press, then captures any other held key on every
        /// frame. The order matters: holdingenter is updated before the capture step, so nothing is
        /// captured on any frame Enter is down, and Enter itself can never become a binding.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState currentGamePadState = GamePad.GetState(playerindex);
            KeyboardState currentKeyboardState = Keyboard.GetState();

            if (currentKeyboardState.IsKeyDown(Keys.Enter))
            {
                if(!holdingenter)
                {
                    // Example: 15 advances to 16 and wraps to 1, so the highlight cycles through
                    // rows 1 to 15 only.
                    selectedItem++;
                    if (selectedItem == 16)
                        selectedItem = 1;
                }
                holdingenter = true;
            }
            else
                holdingenter = false;

            // Reset bindings to default if player presses DEL
            if (currentKeyboardState.IsKeyDown(Keys.Delete))
            {
                if (!holdingdelete)
                {
                    // Runs once per Delete press. If Delete is then the captured key below,
                    // KeyBindingAllowed rejects it, so Delete is never bound.
                    ResetKeyBindings();
                }
                holdingdelete = true;
            }
            else
                holdingdelete = false;

            // Capture is skipped unless ScreenState is Active, so keys held while the screen is in
            // any other state are not assigned.
            if (!holdingenter && ScreenState == ScreenState.Active)
            {
                Keys[] keys = currentKeyboardState.GetPressedKeys();
                if (keys.Length > 0)
                {
                    // Only the first entry from GetPressedKeys is used when several keys are down.
                    // Holding a key does not repeat the assignment: once stored, it equals the
                    // selected action's binding, so KeyBindingAllowed rejects it on later frames
                    // and SetKeyBinding's blip plays once.
                    currentKey = keys[0];
                    if (KeyBindingAllowed())
                        SetKeyBinding();
                }
            }
        }

        /// <summary>
        /// Restores defaults for the fifteen fields this screen edits, the same ones SetKeyBinding
        /// writes; other fields of Global.KeyBindings are left unchanged. It plays no sound, and
        /// nothing is written to storage until the screen is cancelled.
        /// </summary>
        void ResetKeyBindings()
        {
            Global.KeyBindings.MoveUp = Keys.Up;
            Global.KeyBindings.MoveDown = Keys.Down;
            Global.KeyBindings.MoveLeft = Keys.Left;
            Global.KeyBindings.MoveRight = Keys.Right;
            Global.KeyBindings.EscapeLeft = Keys.O;
            Global.KeyBindings.EscapeRight = Keys.P;
            Global.KeyBindings.X = Keys.A;
            Global.KeyBindings.Y = Keys.W;
            Global.KeyBindings.A = Keys.Space;
            Global.KeyBindings.B = Keys.D;
            Global.KeyBindings.LT = Keys.RightControl;
            Global.KeyBindings.RT = Keys.RightShift;
            Global.KeyBindings.LB = Keys.Z;
            Global.KeyBindings.RB = Keys.X;
            Global.KeyBindings.IconButton = Keys.I;
        }

        /// <summary>
        /// Returns false for Escape and Delete, the exit and reset keys shown in the footer. It
        /// also returns false for a key already bound to the selected action or to an action
        /// earlier in the list, because each check applies only when selectedItem is at least that
        /// action's number. Example: with selectedItem 3, a key already used for MoveUp, MoveDown
        /// or MoveLeft is refused, and the checks for items 4 to 15 are skipped because 3 is below
        /// their thresholds. The MoveUp check applies every time, since selectedItem never drops
        /// below 1.
        /// </summary>
        bool KeyBindingAllowed()
        {
            // One binding per key.
            if (currentKey == Keys.Escape || currentKey == Keys.Delete)
                return false;
            else if(selectedItem >= 1 && Global.KeyBindings.MoveUp == currentKey)
                return false;
            else if (selectedItem >= 2 && Global.KeyBindings.MoveDown == currentKey)
                return false;
            else if (selectedItem >= 3 && Global.KeyBindings.MoveLeft == currentKey)
                return false;
            else if (selectedItem >= 4 && Global.KeyBindings.MoveRight == currentKey)
                return false;
            else if (selectedItem >= 5 && Global.KeyBindings.EscapeLeft == currentKey)
                return false;
            else if (selectedItem >= 6 && Global.KeyBindings.EscapeRight == currentKey)
                return false;
            else if (selectedItem >= 7 && Global.KeyBindings.X == currentKey)
                return false;
            else if (selectedItem >= 8 && Global.KeyBindings.Y == currentKey)
                return false;
            else if (selectedItem >= 9 && Global.KeyBindings.A == currentKey)
                return false;
            else if (selectedItem >= 10 && Global.KeyBindings.B == currentKey)
                return false;
            else if (selectedItem >= 11 && Global.KeyBindings.LT == currentKey)
                return false;
            else if (selectedItem >= 12 && Global.KeyBindings.RT == currentKey)
                return false;
            else if (selectedItem >= 13 && Global.KeyBindings.LB == currentKey)
                return false;
            else if (selectedItem >= 14 && Global.KeyBindings.RB == currentKey)
                return false;
            else if (selectedItem >= 15 && Global.KeyBindings.IconButton == currentKey)
                return false;
            else
                return true;

        }

        /// <summary>
        /// Writes currentKey into the field that matches selectedItem, using the same 1 to 15
        /// numbering as the rows in Draw, then plays a confirmation blip. It is called only after
        /// KeyBindingAllowed passes.
        /// </summary>
        void SetKeyBinding()
        {
            if (selectedItem == 1)
                Global.KeyBindings.MoveUp = currentKey;
            else if (selectedItem == 2)
                Global.KeyBindings.MoveDown = currentKey;
            else if (selectedItem == 3)
                Global.KeyBindings.MoveLeft = currentKey;
            else if (selectedItem == 4)
                Global.KeyBindings.MoveRight = currentKey;
            else if (selectedItem == 5)
                Global.KeyBindings.EscapeLeft = currentKey;
            else if (selectedItem == 6)
                Global.KeyBindings.EscapeRight = currentKey;
            else if (selectedItem == 7)
                Global.KeyBindings.X = currentKey;
            else if (selectedItem == 8)
                Global.KeyBindings.Y = currentKey;
            else if (selectedItem == 9)
                Global.KeyBindings.A = currentKey;
            else if (selectedItem == 10)
                Global.KeyBindings.B = currentKey;
            else if (selectedItem == 11)
                Global.KeyBindings.LT = currentKey;
            else if (selectedItem == 12)
                Global.KeyBindings.RT = currentKey;
            else if (selectedItem == 13)
                Global.KeyBindings.LB = currentKey;
            else if (selectedItem == 14)
                Global.KeyBindings.RB = currentKey;
            else if (selectedItem == 15)
                Global.KeyBindings.IconButton = currentKey;

            ScreenManager.PlayBlip1();
        }

        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string temp = string.Empty;
            string final = string.Empty;

            string[] words = text.Split(' ');

            foreach (string item in words)
            {
                if (font.MeasureString(temp + item).Length() * scale > textBox.Width)
                {
                    final = final + temp + '\n';
                    temp = string.Empty;
                }

                temp = temp + item + ' ';
            }
            return final + temp;
        }

        /// <summary>
        /// Draws everything inside one sprite batch: a full-screen fill, a large sprite on the
        /// right, two instruction lines, fifteen binding rows with the selected one in yellow, and
        /// a centred footer of key icons. Rows are stacked by adding to desiredY, so inserting a
        /// row shifts everything below it, the footer included.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {      
            // Stays fully opaque unless ShowTransition is set, in which case the base screen's
            // TransitionAlpha fades every element multiplied by it.
            float transitionAlpha = 1;
  
            if(ShowTransition)
                transitionAlpha = TransitionAlpha;

            #region Set Up
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch sprites = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            
            // Scales X and Y by 1 and adds no translation, so drawing uses plain viewport pixel
            // coordinates.
            Matrix scale = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0.0f)) * Matrix.CreateTranslation(0, 0, 0);

            // Begin drawing normal sprites, things like the player visuals and backgrounds.
            // The spritebatch s is opened on a "use as required" basis.  It must be closed
            // again before completing a draw block.
            sprites.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, 
                SamplerState.PointClamp, null, null, null, scale);
            
            int titleX = 0;
            int titleY = 0;
            
            // Stretches the single pixel at (1,1) of PixelSheet over the whole viewport as a solid
            // background, tinted by transitionAlpha.
            sprites.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titleX, titleY,
            sprites.GraphicsDevice.Viewport.Width, sprites.GraphicsDevice.Viewport.Height),
            new Rectangle(1, 1, 1, 1), Color.White * transitionAlpha);

            #endregion
            // The left margin is 5% of the viewport width and the first line sits at 10% of its
            // height. On a 1280 by 720 viewport that gives x = 64 and y = 72.
            int safeAreaPortion = (int)(sprites.GraphicsDevice.Viewport.Width * 0.05);
            int desiredY = (int)(sprites.GraphicsDevice.Viewport.Height * 0.10);
            int desiredX = 0;
            int textX = desiredX + safeAreaPortion;
            string text;
            Color colorvar = Color.White;

            // Draws a 416 by 222 region of ObjectSheet[2] at twice its size with its origin at the
            // region's centre. The resulting 832 by 444 image is centred 450 pixels left of the
            // right edge and halfway down. It uses plain white, so transitionAlpha does not fade
            // it.
            sprites.Draw(Global.ScreenManager.ObjectSheet[2],
                new Vector2(sprites.GraphicsDevice.Viewport.Width - 450, sprites.GraphicsDevice.Viewport.Height / 2), 
                new Rectangle(2, 1823, 416, 222), Color.White, 0f,
                new Vector2(416 / 2, 222 / 2), 2f, 0, 1f);
            
            #region <General info>

                text = "PRESS THE KEY YOU WANT TO ASSIGN TO SELECTED ACTION";
                // Centres each instruction line by subtracting half its SmallFont width from half
                // the viewport width.
                sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(sprites.GraphicsDevice.Viewport.Width / 2 - ScreenManager.SmallFont.MeasureString(text).X / 2, desiredY),
                    Color.White * transitionAlpha);
                desiredY += 30;

                text = "PRESS ENTER TO MOVE TO NEXT ACTION";
                sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(sprites.GraphicsDevice.Viewport.Width / 2 - ScreenManager.SmallFont.MeasureString(text).X / 2, desiredY),
                    Color.White * transitionAlpha);

            #endregion

            #region <items>

                
            // Each row is yellow when its number equals selectedItem and white otherwise. It shows
            // its label followed by the key name from Global.KeyBindings at the shared left
            // margin.
            if (selectedItem == 1)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "MOVE UP: "+Global.KeyBindings.MoveUpString();
            // The first row sits 40 pixels below the second instruction line, and each later row
            // 30 below the one before. In the 720-high example the instructions are at 72 and 102,
            // MOVE UP is at 142, and SHOW/HIDE ICON is at 142 + 14 × 30 = 562.
            desiredY += 40;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 2)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "MOVE DOWN: " + Global.KeyBindings.MoveDownString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 3)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;
            
            text = "MOVE LEFT: " + Global.KeyBindings.MoveLeftString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 4)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;
           
            text = "MOVE RIGHT: " + Global.KeyBindings.MoveRightString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 5)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "ESCAPE LEFT: " + Global.KeyBindings.EscapeLeftString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 6)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "ESCAPE RIGHT: " + Global.KeyBindings.EscapeRightString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 7)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            // Labels name game actions while the fields keep controller-style names: PUNCH is
            // stored in X, KICK in Y, JUMP in A and GRAB in B. SetKeyBinding uses the same pairing
            // through the row numbers 7 to 10.
            text = "PUNCH: " + Global.KeyBindings.XString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 8)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "KICK: " + Global.KeyBindings.YString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 9)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "JUMP: " + Global.KeyBindings.AString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 10)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "GRAB: " + Global.KeyBindings.BString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);


            if (selectedItem == 11)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            // Likewise DEFEND is stored in LT, USE SPECIAL in RT, and SELECT LEFT and SELECT RIGHT
            // in LB and RB.
            text = "DEFEND: " + Global.KeyBindings.LTString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 12)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "USE SPECIAL: " + Global.KeyBindings.RTString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 13)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "SELECT LEFT: " + Global.KeyBindings.LBString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 14)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "SELECT RIGHT: " + Global.KeyBindings.RBString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);

            if (selectedItem == 15)
                colorvar = Color.Yellow;
            else
                colorvar = Color.White;

            text = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();
            desiredY += 30;
            sprites.DrawString(ScreenManager.SmallFont, text, new Vector2(textX, desiredY), colorvar * transitionAlpha);


                #endregion

            // The footer is centred on the middle of the viewport, 60 pixels below the last row;
            // in the example above it starts at y = 622.
            textX = (int)(sprites.GraphicsDevice.Viewport.Width * 0.5);
            desiredY = desiredY + 60;

            // The footer's total width is two key icons and two labels, with a 5-pixel gap after
            // each icon and 15 pixels between the pairs. Half of that width is subtracted from the
            // centre to get the starting x.
            int drawableLenght = Global.KeyBindings.KeyboardKeyDisplayedLength("DEL") + 5 + (int)ScreenManager.Font.MeasureString("TO RESET").X + 15 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC")
                + 5 + (int)ScreenManager.Font.MeasureString("TO SAVE AND EXIT").X;
            Vector2 Position = new Vector2(0, 0);
            Position.X = textX - drawableLenght / 2;
            // Key icons are placed 10 pixels below desiredY and their labels 20 pixels below it.
            Position.Y = desiredY + 10;
            Global.KeyBindings.DisplayAsKeyboardKey("DEL", sprites, Position, transitionAlpha);
            // After each icon or label, Position.X advances by that element's measured width plus
            // the gap, so the next element starts where the previous one ends.
            Position.X = Position.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("DELETE");
            sprites.DrawString(ScreenManager.Font, "TO RESET", new Vector2(Position.X, desiredY + 20), Color.Yellow * transitionAlpha);
            Position.X = Position.X + (int)ScreenManager.Font.MeasureString("TO RESET").X + 15;
            Global.KeyBindings.DisplayAsKeyboardKey("ESC", sprites, Position, transitionAlpha);
            Position.X = Position.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
            sprites.DrawString(ScreenManager.Font, "TO SAVE AND EXIT", new Vector2(Position.X, desiredY + 20), Color.Yellow * transitionAlpha);
            // The batch is closed before base.Draw, so nothing the base screen draws falls inside
            // this Immediate-mode batch.
            sprites.End();
            base.Draw(gameTime);
        }

    }
}
