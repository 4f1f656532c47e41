#region Using Statements
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
#endregion

namespace TaskForce
{
    /// <summary>
    /// The keyboard bindings screen lets the user assign a key
    /// to each of the simple control actions.
    /// </summary>
    class KeyboardBindingsScreenSimple : MenuScreen
    {
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;
        ContentManager content;

        Texture2D controllerdiagram;
        int ydrawoffsetforPC = 0;

        /// <summary>
        /// Holds the key read this frame. It is checked by KeyBindingAllowed and then stored by
        /// SetKeyBinding.
        /// </summary>
        Keys currentKey;

        float selectionFade;
        bool ShowTransition = false;
        float flashtimer = 0.0f;
        Color flashcolor = Color.Yellow;
        /// <summary>
        /// Numbers the action being assigned, from 1 to 15. The first action is selected when the
        /// screen opens.
        /// </summary>
        int selectedItem = 1;

        /// <summary>
        /// Last-frame key states used to act only when a key goes down, not while it stays held.
        /// </summary>
        bool holdingdelete = false, holdingenter = false;

        bool holdinglefttrigger = false, holdingrighttrigger = false, holdingleftbumper = false, holdingrightbumper = false;

        bool holdingleft = false, holdingright = false, holdingup = false, holdingdown = false;
        bool holdinga = true, holdingx = false, holdingy = false, holdingb = false;

        PlayerIndex playerindex;


        Vector2 movement = new Vector2(0, 0);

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

        /// <summary>
        /// This screen draws its own rows, so the base menu gets a single entry with empty text.
        /// The title start is pushed 250 pixels down.
        /// </summary>
        public KeyboardBindingsScreenSimple(PlayerIndex playerindex)
            : base("")
        {
            // Create our menu entries.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            MenuEntry gamecontrols = new MenuEntry("");
            MenuEntries.Add(gamecontrols);

            TitleStartY += 250;

            this.playerindex = playerindex;

            ydrawoffsetforPC = 50;


        }

        public override void LoadContent()
        {
            // The ContentManager is created only once, so loading the screen's content again
            // reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // The base update runs first so ScreenState is current when GetInput checks it below.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            flashtimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The colour toggles every 0.5 s. The loop drains the whole elapsed time, so a 1.2 s
            // frame toggles twice and leaves 0.2 s on the timer.
            while (flashtimer > 0.5f)
            {
                flashtimer -= 0.5f;

                if (flashcolor == Color.Yellow) flashcolor = Color.Black;
                else flashcolor = Color.Yellow;
            }

            // Keyboard input is polled every frame from Update, even when another screen has
            // focus. GetInput does its own check of ScreenState.
            GetInput(gameTime);
            
        }

        public override void HandleInput(InputState input)
        {
            // Returns as soon as ExitScreen is called. Enter and Delete are read directly from the
            // keyboard in GetInput, not through this method.
            PlayerIndex playerIndex;

            // We pass in our ControllingPlayer, which may either be null (to
            // accept input from any player) or a specific index. If we pass a null
            // controlling player, the InputState helper returns to us which player
            // actually provided the input. We pass that through to our Accepted and
            // Cancelled events, so they can tell which player triggered them.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                // Exit the screen, saving the key bindings to storage

                if (!Global.NoStorageDeviceSelected && Global.SaveDevice.IsReady)
                {
                    Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_keybindings,
                        stream =>
                        {
                            // Disposing the writer flushes the buffered text and closes the stream
                            // passed in by SaveAsync.
                            using (StreamWriter writer = new StreamWriter(stream))
                            {
                                // Each line is one Keys value written as an int, in a fixed order.
                                // Whatever reads this file depends on that order, so adding,
                                // removing or moving a line changes the file format.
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

                // The exit sound and ExitScreen are called right after the save is requested.
                ScreenManager.PlayExit(1);
                ExitScreen();
            }
        }

        public void GetInput(GameTime gameTime)
        {

            KeyboardState keyboardState = Keyboard.GetState();

            if (keyboardState.IsKeyDown(Keys.Enter))
            {
                if (!holdingenter)
                {
                    // Enter acts only on the frame it goes down. Holding it advances one action,
                    // not one per frame. Actions run 1 to 15; passing 15 wraps back to 1.
                    selectedItem++;
                    if (selectedItem == 16) selectedItem = 1;
                }

                holdingenter = true;
            }
            else holdingenter = false;

            if (keyboardState.IsKeyDown(Keys.Delete))
            {
                // The reset runs once per press of Delete, not on every frame it is held.
                if (!holdingdelete)
                {
                    ResetKeyBindings();
                }
                holdingdelete = true;
            }
            else holdingdelete = false;

            
            // Capture is skipped while Enter is held, so the key used to advance is never bound to
            // the action it moves to. Capture also waits until the screen is fully active, so keys
            // pressed during the transition are not bound.
            if (!holdingenter && this.ScreenState == ScreenState.Active)
            {
                Keys[] pressedKeys = keyboardState.GetPressedKeys();

                if (pressedKeys.Length > 0)
                {
                    bool valid = true;

                    // Only the first pressed key is used. Keys.None in that slot falls through to
                    // the second key, and if there is no second key nothing is bound.
                    currentKey = pressedKeys[0];

                    if (currentKey == Keys.None)
                    {
                        if (pressedKeys.Length > 1)
                        {
                            currentKey = pressedKeys[1];
                        }
                        else valid = false;
                    }

                    // While a key is held, the first frame binds it and plays the blip. On later
                    // frames KeyBindingAllowed sees the key already bound to the selected action
                    // and refuses it, so the blip plays once per press.
                    if (valid && KeyBindingAllowed()) SetKeyBinding();
                }
            }

        }

        private void ResetKeyBindings()
        {
            // Restores the simple-mode and shoulder defaults, including EscapeLeft, EscapeRight,
            // LT, RT, LB and RB, which are not edited on this screen. The P1 to P4 FULL bindings
            // are left as they are. No sound is played.
            Global.KeyBindings.MoveUp = Keys.Up;
            Global.KeyBindings.MoveDown = Keys.Down;
            Global.KeyBindings.MoveLeft = Keys.Left;
            Global.KeyBindings.MoveRight = Keys.Right;
            Global.KeyBindings.EscapeLeft = Keys.O;
            Global.KeyBindings.EscapeRight = Keys.P;
            Global.KeyBindings.SIMPLEPUNCH = Keys.A;
            Global.KeyBindings.SIMPLEKICK = Keys.F;
            Global.KeyBindings.SIMPLESPECIAL = Keys.S;
            Global.KeyBindings.SIMPLESPECIAL2 = Keys.E;
            Global.KeyBindings.SIMPLESPECIAL3 = Keys.R;
            Global.KeyBindings.ROLL = Keys.W;
            Global.KeyBindings.DEFEND = Keys.G;
            Global.KeyBindings.SIMPLEJUMP = Keys.Space;
            Global.KeyBindings.SIMPLEGRAB = Keys.D;
            Global.KeyBindings.HEAL = Keys.H;
            Global.KeyBindings.LT = Keys.RightShift;
            Global.KeyBindings.RT = Keys.LeftShift;
            Global.KeyBindings.LB = Keys.Z;
            Global.KeyBindings.RB = Keys.X;
            Global.KeyBindings.IconButton = Keys.I;
         
        }

        private bool KeyBindingAllowed()
        {
            // A key is rejected if it is already bound to the selected action or to any action
            // listed before it. Actions after the selected one are not checked. The numbering here
            // must match SetKeyBinding and the rows in Draw.
            if (currentKey == Keys.Escape || currentKey == Keys.Delete || currentKey == Keys.None) return false;
            else if (selectedItem >= 1 && Global.KeyBindings.SIMPLEPUNCH == currentKey) return false;
            else if (selectedItem >= 2 && Global.KeyBindings.SIMPLESPECIAL == currentKey) return false;
            else if (selectedItem >= 3 && Global.KeyBindings.SIMPLEGRAB == currentKey) return false;
            else if (selectedItem >= 4 && Global.KeyBindings.SIMPLEJUMP == currentKey) return false;
            else if (selectedItem >= 5 && Global.KeyBindings.MoveUp == currentKey) return false;

            else if (selectedItem >= 6 && Global.KeyBindings.MoveDown == currentKey) return false;
            else if (selectedItem >= 7 && Global.KeyBindings.MoveLeft == currentKey) return false;
            else if (selectedItem >= 8 && Global.KeyBindings.MoveRight == currentKey) return false;
            else if (selectedItem >= 9 && Global.KeyBindings.ROLL == currentKey) return false;
            else if (selectedItem >= 10 && Global.KeyBindings.SIMPLESPECIAL2 == currentKey) return false;
            else if (selectedItem >= 11 && Global.KeyBindings.SIMPLESPECIAL3 == currentKey) return false;
            else if (selectedItem >= 12 && Global.KeyBindings.SIMPLEKICK == currentKey) return false;
            else if (selectedItem >= 13 && Global.KeyBindings.DEFEND == currentKey) return false;
            else if (selectedItem >= 14 && Global.KeyBindings.HEAL == currentKey) return false;
            else if (selectedItem >= 15 && Global.KeyBindings.IconButton == currentKey) return false;
            else return true;
        }

        private void SetKeyBinding()
        {
            // selectedItem decides which action receives currentKey. The numbers must stay in step
            // with KeyBindingAllowed and with the flashing rows in Draw.
            if (selectedItem == 1) Global.KeyBindings.SIMPLEPUNCH = currentKey;
            else if (selectedItem == 2) Global.KeyBindings.SIMPLESPECIAL = currentKey;
            
            else if (selectedItem == 3) Global.KeyBindings.SIMPLEGRAB = currentKey;
            else if (selectedItem == 4) Global.KeyBindings.SIMPLEJUMP = currentKey;
            else if (selectedItem == 5) Global.KeyBindings.MoveUp = currentKey;
            else if (selectedItem == 6) Global.KeyBindings.MoveDown = currentKey;
            else if (selectedItem == 7) Global.KeyBindings.MoveLeft = currentKey;
            else if (selectedItem == 8) Global.KeyBindings.MoveRight = currentKey;
            else if (selectedItem == 9) Global.KeyBindings.ROLL = currentKey;
            else if (selectedItem == 10) Global.KeyBindings.SIMPLESPECIAL2 = currentKey;
            else if (selectedItem == 11) Global.KeyBindings.SIMPLESPECIAL3 = currentKey;
            else if (selectedItem == 12) Global.KeyBindings.SIMPLEKICK = currentKey;
            else if (selectedItem == 13) Global.KeyBindings.DEFEND = currentKey;
            else if (selectedItem == 14) Global.KeyBindings.HEAL = currentKey;
            else if (selectedItem == 15) Global.KeyBindings.IconButton = currentKey;
            
            this.ScreenManager.PlayBlip1();
            
        }

        String ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string tempLine = string.Empty;
            string resultString = string.Empty;
            string[] words = text.Split(' ');

            foreach (string word in words)
            {
                // The measured text is multiplied by scale before it is compared with the box
                // width. A word wider than the box on its own still goes onto its line and runs
                // past the edge.
                if (font.MeasureString(tempLine + word).Length() * scale > textBox.Width)
                {
                    resultString = resultString + tempLine + '\n';
                    tempLine = string.Empty;
                }

                tempLine = tempLine + word + ' ';
            }

            // Every word is followed by a space, so the result ends with one. Empty text returns a
            // single space.
            return resultString + tempLine;
        }

        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            float alpha;
            
            if (ShowTransition) alpha = TransitionAlpha;
                else alpha = 1.0f;
            
            alpha = TransitionAlpha;
            SpriteBatch sb = ScreenManager.SpriteBatch;

            Matrix spriteScale = Matrix.CreateScale(new Vector3(1, 1, 0));
            Matrix spritelocation = Matrix.CreateTranslation(0, 0, 0);

            // Immediate mode draws in call order, so the background drawn first stays behind
            // everything else. The transform is identity in X and Y.
            sb.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, spriteScale * spritelocation);

            int xPadding = 0;
            int yPadding = 0;

            Rectangle backgroundRectangle = new Rectangle(0, 0,
                sb.GraphicsDevice.Viewport.Width,
                sb.GraphicsDevice.Viewport.Height);

            // A single texel at (1,1) of PixelSheet is stretched over the whole viewport as the
            // background.
            sb.Draw(Global.ScreenManager.PixelSheet, backgroundRectangle, new Rectangle(1, 1, 1, 1), Color.White * alpha);

            int SceenWidth = sb.GraphicsDevice.Viewport.Width;
            int ScreenHeight = sb.GraphicsDevice.Viewport.Height;

            Vector2 start = new Vector2(0,0);



            // The diagram positions are fixed pixel coordinates, not scaled to the viewport. Each
            // label is drawn 20 pixels above its key, shifted sideways to sit roughly over it.
            Vector2 stringpos = new Vector2(670, 420)+start;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), sb, stringpos, alpha);
            stringpos.Y -= 20;
            stringpos.X += 5;
            sb.DrawString(ScreenManager.Font, "JUMP", stringpos, Color.Yellow * alpha);

            stringpos = new Vector2(650, 280) + start;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), sb, stringpos, alpha);
            stringpos.Y -= 20;
            stringpos.X -= 70;
            sb.DrawString(ScreenManager.Font, "GRAB/STOMP", stringpos, Color.Yellow * alpha);

            stringpos = new Vector2(520, 220) + start;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), sb, stringpos, alpha);
            stringpos.Y -= 20;
            stringpos.X -= 25;
            sb.DrawString(ScreenManager.Font, "SPECIAL", stringpos, Color.Yellow * alpha);

            stringpos = new Vector2(400, 280) + start;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), sb, stringpos, alpha);
            stringpos.Y -= 20;
            stringpos.X -= 5;
            sb.DrawString(ScreenManager.Font, "PUNCH", stringpos, Color.Yellow * alpha);
            
            stringpos = new Vector2(900, 280) + start;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveLeftString(), sb, stringpos, alpha);
            stringpos.Y -= 20;
            stringpos.X += 5;
            sb.DrawString(ScreenManager.Font, "LEFT", stringpos, Color.Yellow * alpha);

            stringpos = new Vector2(1020, 280) + start;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveDownString(), sb, stringpos, alpha);
            stringpos.Y -= 20;
            stringpos.X += 5;
            sb.DrawString(ScreenManager.Font, "DOWN", stringpos, Color.Yellow * alpha);

            stringpos = new Vector2(1140, 280)+start;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveRightString(), sb, stringpos, alpha);
            stringpos.Y -= 20;
            stringpos.X += 5;
            sb.DrawString(ScreenManager.Font, "RIGHT", stringpos, Color.Yellow * alpha);

            stringpos = new Vector2(1020, 220) + start;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveUpString(), sb, stringpos, alpha);
            stringpos.Y -= 20;
            stringpos.X += 5;
            sb.DrawString(ScreenManager.Font, "UP", stringpos, Color.Yellow * alpha);

            // The 64x76 source is drawn at scale 6, about 384x456 pixels, at half opacity. The
            // second copy is mirrored and placed 400 pixels in from the right edge.
            sb.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(SceenWidth / 2 - 300, ScreenHeight / 3) + start,
                        new Rectangle(1984, 1972, 64, 76),
                        Color.White * 0.5f * alpha, 0f, new Vector2(0, 0), 6, SpriteEffects.None, 1);

            sb.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(SceenWidth - 400, ScreenHeight / 3) + start,
                        new Rectangle(1984, 1972, 64, 76),
                        Color.White * 0.5f * alpha, 0f, new Vector2(0, 0), 6, SpriteEffects.FlipHorizontally, 1);
//------------------------------------
            xPadding = (int)(sb.GraphicsDevice.Viewport.Width * 0.05);
            yPadding = (int)(sb.GraphicsDevice.Viewport.Height * 0.1);

            string text2 = "PRESS THE KEY YOU WANT TO ASSIGN TO FLASHING ACTION.";
            // Subtracting half the measured width centres the line horizontally.
            sb.DrawString(ScreenManager.SmallFont, text2, new Vector2(SceenWidth / 2 - ScreenManager.SmallFont.MeasureString(text2).X / 2, yPadding), Color.Red * alpha);

            yPadding += 30;
            string text3 = "PRESS ENTER TO MOVE TO NEXT ACTION.";
            sb.DrawString(ScreenManager.SmallFont, text3, new Vector2(SceenWidth / 2 - ScreenManager.SmallFont.MeasureString(text3).X / 2, yPadding), Color.Red * alpha);

            //---------------text base---------------------
            Color otext;
            
            // Only the row whose number equals selectedItem uses flashcolor. All other rows are
            // white.
            if (selectedItem == 1) otext = flashcolor;
            else otext = Color.White;

            yPadding += 60;
            string text4a = "PUNCH: " + Global.KeyBindings.SIMPLEPUNCHString();
            sb.DrawString(ScreenManager.SmallFont, text4a, new Vector2(xPadding, yPadding), otext * alpha);

            if (selectedItem == 2) otext = flashcolor;
            else otext = Color.White;

            string text4b = "SPECIAL ATTACK: " + Global.KeyBindings.SIMPLESPECIALString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text4b, new Vector2(xPadding, yPadding), otext * alpha);

            if (selectedItem == 3) otext = flashcolor;
            else otext = Color.White;

            string text5 = "GRAB/STOMP: " + Global.KeyBindings.SIMPLEGRABString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text5, new Vector2(xPadding, yPadding), otext * alpha);

            if (selectedItem == 4) otext = flashcolor;
            else otext = Color.White;

            string text4 = "JUMP: " + Global.KeyBindings.SIMPLEJUMPString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text4, new Vector2(xPadding, yPadding), otext * alpha);

           

            if (selectedItem == 5) otext = flashcolor;
            else otext = Color.White;

            string text6 = "MOVE UP: " + Global.KeyBindings.MoveUpString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text6, new Vector2(xPadding, yPadding), otext * alpha);

            if (selectedItem == 6) otext = flashcolor;
            else otext = Color.White;

            string text7 = "MOVE DOWN: " + Global.KeyBindings.MoveDownString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text7, new Vector2(xPadding, yPadding), otext * alpha);

            if (selectedItem == 7) otext = flashcolor;
            else otext = Color.White;

            string text8 = "MOVE LEFT: " + Global.KeyBindings.MoveLeftString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text8, new Vector2(xPadding, yPadding), otext * alpha);

            if (selectedItem == 8) otext = flashcolor;
            else otext = Color.White;

            string text9 = "MOVE RIGHT: " + Global.KeyBindings.MoveRightString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text9, new Vector2(xPadding, yPadding), otext * alpha);


            // set color to yellow because it remains static
            if (selectedItem == 9) otext = Color.Yellow;
            else otext = Color.White;

            string text10 = "ROLL ESCAPE: " + Global.KeyBindings.ROLLString();
            // The 60-pixel step, instead of 30, leaves a gap between the movement rows and the
            // rows below.
            yPadding += 60;
            sb.DrawString(ScreenManager.SmallFont, text10, new Vector2(xPadding, yPadding), otext * alpha);



            if (selectedItem == 10) otext = flashcolor;
            else otext = Color.White;

            string text11 = "SPECIAL ATTACK 2: " + Global.KeyBindings.SIMPLESPECIAL2String();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text11, new Vector2(xPadding, yPadding), otext * alpha);
            
            if (selectedItem == 11) otext = flashcolor;
            else otext = Color.White;

            string text12 = "SPECIAL ATTACK 3: " + Global.KeyBindings.SIMPLESPECIAL3String();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text12, new Vector2(xPadding, yPadding), otext * alpha);

            if (selectedItem == 12) otext = flashcolor;
            else otext = Color.White;

            string text13 = "KICK: " + Global.KeyBindings.SIMPLEKICKString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text13, new Vector2(xPadding, yPadding), otext * alpha);

            if (selectedItem == 13) otext = flashcolor;
            else otext = Color.White;

            string text14 = "DEFEND: " + Global.KeyBindings.DEFENDString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text14, new Vector2(xPadding, yPadding), otext * alpha);

            if (selectedItem == 14) otext = flashcolor;
            else otext = Color.White;

            string text15 = "HEAL: " + Global.KeyBindings.HEALString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text15, new Vector2(xPadding, yPadding), otext * alpha);

            if (selectedItem == 15) otext = flashcolor;
            else otext = Color.White;

            string text16 = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();
            yPadding += 30;
            sb.DrawString(ScreenManager.SmallFont, text16, new Vector2(xPadding, yPadding), otext * alpha);



            // From here, xPadding is the horizontal centre of the viewport rather than a left
            // margin.
            xPadding = (int)(sb.GraphicsDevice.Viewport.Width * 0.5);
            yPadding = yPadding = yPadding+30;

            // textwidth is the width of the whole footer: both key captions and both phrases, plus
            // 5 and 15 pixels of spacing.
            int textwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("DEL") + 5 + (int)ScreenManager.Font.MeasureString("TO RESET").X + 15+
            Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)ScreenManager.Font.MeasureString("TO SAVE AND EXIT").X;

            Vector2 stringcord = new Vector2(0, 0);

            // Starting half of textwidth left of the viewport centre centres the footer.
            stringcord.X = xPadding - textwidth/2;
            stringcord.Y = yPadding+10;

            Global.KeyBindings.DisplayAsKeyboardKey("DEL", sb, stringcord, alpha);
            stringcord.X += 5+Global.KeyBindings.KeyboardKeyDisplayedLength("DELETE");
            sb.DrawString(ScreenManager.Font, "TO RESET", new Vector2(stringcord.X, yPadding+20), Color.Yellow * alpha);

            stringcord.X += (int)ScreenManager.Font.MeasureString("TO RESET").X+15;
            Global.KeyBindings.DisplayAsKeyboardKey("ESC", sb, stringcord, alpha);
            stringcord.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
            sb.DrawString(ScreenManager.Font, "TO SAVE AND EXIT", new Vector2(stringcord.X, yPadding+20), Color.Yellow * alpha);


            
            sb.End();

            base.Draw(gameTime);

            
         }

    }
}
