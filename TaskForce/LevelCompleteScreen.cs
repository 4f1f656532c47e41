/*
 * Shows end-of-level results and waits for one confirmation. The constructor formats
 * Global.TotalLevelTime as minutes:seconds.hundredths, copies the fight's type and kill count,
 * zeroes the global level timers, and adds one blank menu entry whose Selected handler exits.
 * Update runs the base menu, polls player one's pad and keyboard bindings into holding flags, and
 * advances an eight-frame background animation. Draw renders a glyph-by-glyph title, the animated
 * band, result lines and a keyboard or pad continue prompt. On exit, fight type 168 pushes
 * LevelCompleteGameOverScreen; other types set Global.ArcadeLevelCompleteScreenFinished.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Storage;

namespace TaskForce
{
    /// <summary>
    /// Shown when a level is finished; displays the completion time
    /// and the number of enemies defeated.
    /// </summary>
    class LevelCompleteScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Write-only setters that let outside code preset the held-button flags.
        /// </summary>
        public bool HoldingA { set { holdinga = value; } }
        public bool HoldingB { set { holdingb = value; } }
        public bool HoldingX { set { holdingx = value; } }
        /// <summary>
        /// Scales the left stick into movement; the Y scale is negative so pushing the stick up
        /// gives negative Y, matching the -1 the up binding sets.
        /// </summary>
        private const float MoveStickScale = 2.0f;
        private const float MoveStickScaleY = -2.0f;

        private ContentManager content;
        private PlayerIndex playerindex;

        #endregion


        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public LevelCompleteScreen(PlayerIndex playerindex, FightScene fight)
            : base("")
        {

            // Checked once here: Draw shows a keyboard key prompt only if none of the four logical
            // gamepads was connected at construction.
            KeyBoardOnly = false;
            GamePadState gamepad1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepad2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepad3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepad4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!gamepad1.IsConnected && !gamepad2.IsConnected && !gamepad3.IsConnected && !gamepad4.IsConnected)
                KeyBoardOnly = true;



            // Master sound volume is forced back to full whenever this screen opens.
            Global.ScreenManager.SetMasterSoundVolume(1.0f);

            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // Type and kills are copied out, and the fight object itself is not kept.
            FightSceneNum = fight.Type;
            fightkills = fight.Kills;

            // Global.TotalLevelTime is treated as milliseconds. Minutes are total / 60000, seconds
            // are the remainder / 1000, and the last field is the leftover milliseconds / 10,
            // which gives hundredths. For 125430 this yields 2, 5 and 43.
            int minutes = (int)(Global.TotalLevelTime / (1000 * 60));
            int seconds = (int)((Global.TotalLevelTime - (minutes * 60000)) / 1000);
            int milliseconds = (int)((Global.TotalLevelTime - (minutes * 60000) - (seconds * 1000)) / 10);
            if (minutes > 0)
                timestring += minutes.ToString() + "m " + seconds.ToString() + "s";
            else
                timestring += seconds.ToString() + "s";

            // Seconds and hundredths are padded to two digits, so 125430 becomes Completion Time
            // 2:05.43.
            timestring = "Completion Time " + minutes.ToString() + ":";
            if (seconds < 10)
                timestring += "0" + seconds.ToString() + ".";
            else
                timestring += seconds.ToString() + ".";
            if (milliseconds < 10)
                timestring += "0" + milliseconds.ToString();
            else
                timestring += milliseconds.ToString();

            // Reset only after formatting, so the next level's timing starts from zero.
            Global.TotalLevelTime = 0;
            Global.LastWholeSecondLevelTime = 0;


            // The single blank entry gives the base menu something to select; accepting it is what
            // calls HandleScreenExit.
            MenuEntry dummy = new MenuEntry("");
            dummy.Selected += HandleScreenExit; ;
            MenuEntries.Add(dummy);

            // Moves the base menu's title position down by 250 pixels.
            TitleStartY += 250;


            this.playerindex = playerindex;
            ydrawoffsetforPC = 50;
        }

        public override void LoadContent()
        {
        }
        #endregion

        /// <summary>
        /// These field initializers run before the constructor body, which then overwrites
        /// KeyBoardOnly, FightSceneNum and ydrawoffsetforPC.
        /// </summary>
        bool KeyBoardOnly = false;
        int FightSceneNum = 0;
        int ydrawoffsetforPC = 0;
        /// <summary>
        /// Stays false until the first fresh B press; while false, Draw ignores TransitionAlpha and
        /// draws fully opaque.
        /// </summary>
        private bool ShowTransition = false;

        #region Update and Handle Input

        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;

        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true, unlike the other flags, until GetInput overwrites it on the first update.
        /// </summary>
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
        /// Rebuilt on every GetInput call from the stick, then overridden by digital directions.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);
        float fighttime = 0; 
        int fightkills  = 0;
        string timestring = "Completion Time:";

        /// <summary>
        /// Current background frame, 0 to 7; Draw uses it to pick a 12-pixel-high strip of the
        /// sheet.
        /// </summary>
        int frame = 0;
        float animationspeed = .25f;	//How long to display an image (In seconds)
        float animationtimer = .25f;	//Time left before the next image


        /// <summary>
        /// Responds to user input, changing the selected entry and accepting
        /// or cancelling the menu.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            GetInput(gameTime);

            // Clamping at zero lets the equality test below fire; at 0.25 seconds per frame the
            // eight frames loop every 2 seconds.
            animationtimer = Math.Max(0, animationtimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

            if (animationtimer == 0)
            {
                animationtimer = animationspeed;
                frame++;
                // Wraps after frame 7, so the source rectangle stays within the eight strips.
                if (frame == 8)
                    frame = 0;
            }
        }

        private void HandleScreenExit(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.PlayBlip1();

            // Fight type 168 is the only case that pushes LevelCompleteGameOverScreen, for logical
            // player one; every other type only raises Global.ArcadeLevelCompleteScreenFinished.
            if (FightSceneNum == 168)
            {
                Global.ScreenManager.AddScreen(new LevelCompleteGameOverScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)),
                            LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            }
            else
            {
                Global.ArcadeLevelCompleteScreenFinished = true;
            }
            // Removed in both branches, so the screen closes after any confirmation.
            this.ScreenManager.RemoveScreen(this);
        }

        /// <summary>
        /// Overridden from base.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerindex)
        {
        }

        /// <summary>
        /// Polled every Update; every flag below is decided from logical player one's pad and the
        /// keyboard bindings in Global.KeyBindings.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {

            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));


            KeyboardState currentkeyboardstate = Keyboard.GetState();

            // Triggers and bumpers are plain level flags, true for as long as the pad button or
            // its bound key is down.
            if (gamepadstate1.IsButtonDown(Buttons.LeftTrigger) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.LT))
            {
                holdinglefttrigger = true;
            }
            else
                holdinglefttrigger = false;

            if (gamepadstate1.IsButtonDown((Buttons.RightTrigger)) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.RT))
            {
                holdingrighttrigger = true;
            }
            else
                holdingrighttrigger = false;

            if (gamepadstate1.IsButtonDown((Buttons.LeftShoulder)) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.LB))
            {
                holdingleftbumper = true;
            }
            else
                holdingleftbumper = false;

            if (gamepadstate1.IsButtonDown((Buttons.RightShoulder)) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else
                holdingrightbumper = false;


            // B and A count only while the screen IsActive; pressing B after it was released sets
            // ShowTransition, after which Draw follows the transition alpha.
            if ((gamepadstate1.IsButtonDown(Buttons.B) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.B)) && IsActive)
            {
                if (!holdingb)
                    ShowTransition = true;
                holdingb = true;
            }
            else
                holdingb = false;

            if ((gamepadstate1.IsButtonDown(Buttons.A) || currentkeyboardstate.IsKeyDown(Global.KeyBindings.A)) && IsActive )
            {
                holdinga = true;
            }
            else
                holdinga = false;

            // Analog values come first: a full-left stick gives X = -2 and a full-up stick gives Y
            // = -2.
            movement.X = gamepadstate1.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = gamepadstate1.ThumbSticks.Left.Y * MoveStickScaleY;

            // Bound keys or thumbstick directions replace the analog value with -1 or 1; left wins
            // over right and up over down when both are held, and vertical digital input needs
            // IsActive.
            if (gamepadstate1.IsButtonDown(Buttons.LeftThumbstickLeft) || (currentkeyboardstate.IsKeyDown(Global.KeyBindings.MoveLeft)))
            {
                movement.X = -1;
            }
            else if (gamepadstate1.IsButtonDown(Buttons.LeftThumbstickRight) || (currentkeyboardstate.IsKeyDown(Global.KeyBindings.MoveRight)))
            {
                movement.X = 1;
            }

            if ((gamepadstate1.IsButtonDown(Buttons.LeftThumbstickUp) || (currentkeyboardstate.IsKeyDown(Global.KeyBindings.MoveUp))) && IsActive)
            {
                movement.Y = -1;
            }
            else if ((gamepadstate1.IsButtonDown(Buttons.LeftThumbstickDown) || (currentkeyboardstate.IsKeyDown(Global.KeyBindings.MoveDown))) && IsActive)
            {
                movement.Y = 1;
            }

            // The horizontal flags follow the sign of X.
            if (movement.X > 0)
            {
                holdingright = true;
            }
            else
                holdingright = false;

            if (movement.X < 0)
            {
                holdingleft = true;
            }
            else
                holdingleft = false;

            // holdingup follows positive Y and holdingdown negative Y, where the down binding sets
            // Y = 1; the inner checks do not change the outcome.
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
        }

        #endregion
        #region Draw
        /// <summary>
        /// Word-wraps text to textBox.Width. Each space-separated word is tried on the current
        /// line, measured with the font and multiplied by scale; if the result is too wide, the
        /// current line is closed with a newline first. Every word keeps a trailing space. A word
        /// wider than the box still gets its own line, and a too-wide first word makes the result
        /// begin with an empty line.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string CompletedLines = string.Empty;   // Text of the lines already completed
            string CurrentLine = string.Empty; // Current line we are making word by word

            // Get all of our words delimited by white space
            string[] Words = text.Split(' ');

            foreach (string Word in Words)
            {
                // If our current line with our next word added will be too long...
                if (font.MeasureString(CurrentLine + Word).Length() * scale > textBox.Width)
                {
                    // Add the current line to the completed lines
                    CompletedLines += CurrentLine + '\n';

                    // Restart the line we are constructing
                    CurrentLine = string.Empty;
                }

                // Add the current word to the current line, with a space
                CurrentLine += Word + ' ';
            }

            // Finally return the completed lines with our current line added
            return CompletedLines + CurrentLine;
        }

        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {

            // Fully opaque unless ShowTransition was set; after that, TransitionAlpha fades
            // everything drawn here.
            float alpha = 1f;

            if (ShowTransition)
                alpha = TransitionAlpha;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Unit scale and zero translation, so sprites are placed in raw viewport pixels.
            Matrix spritescale = Matrix.CreateScale(new Vector3(1,1,0)) * Matrix.CreateTranslation(0f, 0f, 0f);

            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, spritescale);

            //First the title
            int x = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5f);
            // The title row starts 5% down the viewport plus 40 pixels.
            int y = (int)(spriteBatch.GraphicsDevice.Viewport.Height * .05f);
            y += 40;
            int txtcelloffsetX = 44;
            int txttextboxwidth = 44;
            int txttextboxheight = 40;
            // Thirteen 44-pixel cells plus one 20-pixel gap make 592 pixels, so the title starts
            // 296 left of centre; each glyph is a 22x20 sheet region doubled to 44x40.
            int txtoffsetX = -(txttextboxwidth * 13 + 20) / 2;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(242, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(88, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(462, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(88, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(242, 42, 22, 20), Color.White * alpha);

            // An extra 20 pixels separate the first five glyphs from the remaining eight.
            txtoffsetX += txtcelloffsetX + 20;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(44, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(308, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(264, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(330, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(242, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(88, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(418, 42, 22, 20), Color.White * alpha);
            txtoffsetX += txtcelloffsetX;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + txtoffsetX, y, txttextboxwidth, txttextboxheight),
            new Rectangle(88, 42, 22, 20), Color.White * alpha);

            y += 100;


            x = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5f);
            y += 20;


            // A 1280-wide, 200-tall band from one pixel of the pixel sheet, tinted blue, starts 60
            // above y behind the animated image.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, y - 60, 1280, 200),
               new Rectangle(1, 0, 1, 1), Color.Blue * alpha);

            // A 600x200 box centred on x; its source is a 36x12 strip chosen by frame, so frame 3
            // reads from y = 36.
            spriteBatch.Draw(Global.ScreenManager.HizbolliaLevelCompleteBackGround, new Rectangle(x - 300, y - 60, 600, 200),
               new Rectangle(0, (frame * 12), 36, 12), Color.White * alpha);

            Color bluish = new Color(0, 148, 255);
            y += 150;

            string completetext = "Congratulations!";
            // Each line is centred by subtracting half its measured width from x, and y then
            // advances 35 pixels, or 60 before the time line.
            txtoffsetX = (int)ScreenManager.Font.MeasureString(completetext).X / 2;
            spriteBatch.DrawString(ScreenManager.Font, completetext, new Vector2(x - txtoffsetX, y), bluish * alpha);
            y += 35;

            // The two middle lines branch on FightSceneNum == 168, the same test HandleScreenExit
            // uses.
            if (FightSceneNum == 168)
                completetext = "You have defeated Mullah Doom";
            else
                completetext = "You have completed the level, but can you";
            txtoffsetX = (int)ScreenManager.Font.MeasureString(completetext).X / 2;
            spriteBatch.DrawString(ScreenManager.Font, completetext, new Vector2(x - txtoffsetX, y), bluish * alpha);
            y += 35;

            if (FightSceneNum == 168)
                completetext = "and saved Arabia from destruction!";
            else
                completetext = "stop Mullah Doom and save Arabia in time?";
            txtoffsetX = (int)ScreenManager.Font.MeasureString(completetext).X / 2;
            spriteBatch.DrawString(ScreenManager.Font, completetext, new Vector2(x - txtoffsetX, y), bluish * alpha);
            y += 60;

            completetext = timestring;
            txtoffsetX = (int)ScreenManager.Font.MeasureString(completetext).X / 2;
            spriteBatch.DrawString(ScreenManager.Font, completetext, new Vector2(x - txtoffsetX, y), bluish * alpha);
            y += 35;

            completetext = "Enemies Defeated: " + fightkills.ToString();
            txtoffsetX = (int)ScreenManager.Font.MeasureString(completetext).X / 2;
            spriteBatch.DrawString(ScreenManager.Font, completetext, new Vector2(x - txtoffsetX, y), bluish * alpha);
            y += 35;



            x = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5f);
            // The prompt row sits 10% of the height plus 50 pixels above the bottom; on a
            // 720-pixel viewport that is y = 598.
            y = (spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * .1f)) - 50;


            if (KeyBoardOnly)
            {
                // The SPACE key image width plus a 5-pixel gap plus the CONTINUE width, halved to
                // centre the pair on x.
                int commandlinelength = Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5 + (int)font.MeasureString("CONTINUE").X;
                Vector2 keytextlocation = new Vector2(0, 0);
                keytextlocation.X = x - commandlinelength / 2;
                keytextlocation.Y = y + 10;

                Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, keytextlocation, alpha);
                // The text starts right after the key image and the 5-pixel gap.
                keytextlocation.X = keytextlocation.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");
                spriteBatch.DrawString(ScreenManager.Font, "CONTINUE", new Vector2(keytextlocation.X, y + 20), Color.Yellow * alpha);
            }
            else
            {
                // The A button image is drawn at double scale with its origin at the bottom-left
                // of its 20x20 source, beside the centred CONTINUE text.
                spriteBatch.Draw(ScreenManager.AButtonImage, new Vector2(x - 20, y + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0f, new Vector2(0f, 20f), 2.0f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(ScreenManager.Font, "CONTINUE", new Vector2(x - ScreenManager.Font.MeasureString("CONTINUE").X / 2, y + 20), Color.Yellow * alpha);
            }
            spriteBatch.End();



            // Base drawing happens after this batch has ended, outside it.
            base.Draw(gameTime);
        }

        #endregion
    }
}
