/*
 * Displays one player's collected loot as a 10 by 10 grid of icons with counts over a darkened
 * background, and closes through its single menu entry. Draw reads Global.playerglobals for the
 * player given at construction on every frame, so the counts reflect the current contents of that
 * player's Items array. GetInput polls one logical gamer's gamepad together with the keyboard and
 * turns the result into holding flags and a movement vector. The remaining handlers open
 * confirmation boxes or the options, level-up, how-to-play and move screens, or return to the map
 * or the main menu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    internal class LootCollectedScreen : MenuScreen
    {
        /// <summary>
        /// Stick deflection is doubled; the negative Y factor flips the stick, so pushing it up
        /// gives a negative movement.Y.
        /// </summary>
        private const float MoveStickScale = 2f;
        private const float MoveStickScaleY = -2f;
        ContentManager content;
        Texture2D backgroundTexture, whitesquareTexture;
        /// <summary>
        /// holdinga starts true and can also be set from outside through HoldingA; GetInput
        /// overwrites it on each poll, along with the bumper and direction flags.
        /// </summary>
        bool holdingleftbumper = false, holdingrightbumper = false, holdingleft = false, holdingright = false, holdingup = false, holdingdown = false, holdinga = true, holdingb = false;
        Vector2 movement = new Vector2(0, 0);
        public bool HoldingA { set { holdinga = value; } }
        PlayerIndex playerindex;
        int ydrawoffsetforPC = 0;

        public LootCollectedScreen(PlayerIndex playerindex)
            : base("")
        {
            MenuEntry entry = new MenuEntry("");
            // Selecting the only entry routes to OnCancel and closes the screen through the base
            // handling.
            entry.Selected += OnCancel;
            MenuEntries.Add(entry);
            // Moves the title start position 250 pixels down.
            TitleStartY += 250;
            this.playerindex = playerindex;
            ydrawoffsetforPC = 50;
        }

        public override void LoadContent()
        {
            // Created only once; ContentManager caches loaded assets, so a repeated LoadContent
            // returns the same textures.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            backgroundTexture = content.Load<Texture2D>("gradient");
            whitesquareTexture = content.Load<Texture2D>("Graphics/HUD/whitesquare");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        /// <summary>
        /// Each call recomputes every flag it sets from the current device state, so nothing
        /// latches between polls.
        /// </summary>
        public void GetInput(LogicalGamerIndex playerindex)
        {

            //check PlayerIndex One and the Keyboard
            GamePadState backupGamepadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(playerindex));
            // The keyboard is not tied to a player, so keys count for whichever logical gamer is
            // passed in.
            KeyboardState backupKeyboardState = Keyboard.GetState();
            if (
                backupGamepadState.IsButtonDown(Buttons.LeftShoulder) ||
                backupKeyboardState.IsKeyDown(Keys.Tab))
            {
                holdingleftbumper = true;
            }
            else holdingleftbumper = false;
            if (backupGamepadState.IsButtonDown(Buttons.RightShoulder) ||
                backupKeyboardState.IsKeyDown(Keys.Z))
            {
                holdingrightbumper = true;
            }
            else holdingrightbumper = false;
            if (backupGamepadState.IsButtonDown(Buttons.A) ||
                backupKeyboardState.IsKeyDown(Keys.F))
            {
                holdinga = true;
            }
            else holdinga = false;

            movement.X = backupGamepadState.ThumbSticks.Left.X * MoveStickScale;
            // The dead zone is applied after scaling: a raw stick value under 0.25 becomes 0,
            // while 0.6 becomes 1.2.
            if (Math.Abs(movement.X) < 0.5f)
                movement.X = 0f;

            movement.Y = backupGamepadState.ThumbSticks.Left.Y * MoveStickScaleY;
            if (Math.Abs(movement.Y) < 0.5f)
                movement.Y = 0f;

            // The D-pad or arrow keys replace the stick value with a unit value; left wins when
            // both left and right are held.
            if (backupGamepadState.IsButtonDown(Buttons.DPadLeft) ||
                backupKeyboardState.IsKeyDown(Keys.Left))
            {
                movement.X = -1f;
            }
            else if (backupGamepadState.IsButtonDown(Buttons.DPadRight) ||
                backupKeyboardState.IsKeyDown(Keys.Right))
            {
                movement.X = 1f;
            }

            // Up wins over down when both are held; up sets −1, matching the inverted stick.
            if (backupGamepadState.IsButtonDown(Buttons.DPadUp) ||
                backupKeyboardState.IsKeyDown(Keys.Up))
            {
                movement.Y = -1f;
            }
            else if (backupGamepadState.IsButtonDown(Buttons.DPadDown) ||
                backupKeyboardState.IsKeyDown(Keys.Down))
            {
                movement.Y = 1f;
            }

            if (movement.X > 0)
            {
                holdingright = true;
            }
            else holdingright = false;
            if (movement.X < 0)
            {
                holdingleft = true;
            }
            else holdingleft = false;
            // holdingup follows a positive movement.Y, which comes from the stick pushed down,
            // DPadDown or the Down key; holdingdown follows the opposite sign.
            if (movement.Y > 0)
            {
                holdingup = true;
            }
            else holdingup = false;
            if (movement.Y < 0)
            {
                holdingdown = true;
            }
            else holdingdown = false;
        }
        /// <summary>
        /// Opens a confirmation box for the controlling player; the actual quit happens only in
        /// ConfirmQuitMessageBoxAccepted.
        /// </summary>
        void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            const string message = "Are you sure you want to quit this game?";

            MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(message);

            confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmQuitMessageBox, ControllingPlayer);

        }
        /// <summary>
        /// How-to-play, options, level-up and move screens are pushed for the player who chose the
        /// entry, not for ControllingPlayer.
        /// </summary>
        void HowToPlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayScreen(), e.PlayerIndex);
        }
        void ReturnToMapMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            const string message = "Are you sure you want to exit this level?";

            MessageBoxScreen confirmReturnToMapMessageBox = new MessageBoxScreen(message);

            confirmReturnToMapMessageBox.Accepted += ConfirmReturnToMapMessageBoxAccepted;

            ScreenManager.AddScreen(confirmReturnToMapMessageBox, ControllingPlayer);
        }
        void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen(false), e.PlayerIndex);
        }

        void LevelUpMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new LevelUpScreen(e.PlayerIndex, false,false), e.PlayerIndex);
        }
        void ViewMoveMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new ViewMoveScreen(), e.PlayerIndex);
        }
        void ConfirmReturnToMapMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // This screen is exited first, and then the screen manager's map trigger runs.
            ExitScreen();
            ScreenManager.TriggerMap();
        }

        void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // Accepting the quit box loads a fresh background and main menu through the loading
            // screen.
            LoadingScreen.Load(ScreenManager, false,null, new GameScreen[] {new BackgroundScreen(true), new MainMenuScreen() });
        }

        /// <summary>
        /// Greedy word wrap that breaks when the scaled length of the measured size vector would
        /// exceed textBox.Width; each word keeps a trailing space.
        /// </summary>
        string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');
            foreach (string word in wordArray)
            {
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = string.Empty;
                }
                line = line + word + ' ';
            }

            return returnString + line;
        }
        
        public override void Draw(GameTime gameTime)
        {
            // Left margin in pixels for both the icons and the count text.
            int x = 50;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            Matrix screenScaleMatrix = Matrix.CreateScale(1, 1, 0) *
                Matrix.CreateTranslation(0, 0, 0f);

            // Immediate mode draws in call order, so the background drawn first stays behind the
            // grid.
            spriteBatch.Begin(SpriteSortMode.Immediate,
    BlendState.AlphaBlend,
    SamplerState.PointClamp, //Sampler
    null, //Depth Stencil
    null,
    null,
    screenScaleMatrix);

            // A gradient tinted black and faded with TransitionAlpha, stretched over the whole
            // viewport.
            spriteBatch.Draw(backgroundTexture,
                new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                Color.Black * TransitionAlpha);

                            // Row a and column b map to item index b + a × 10, covering all 100
                            // entries; item 23 is row 2, column 3, drawn from source (36, 24) at
                            // (380, 140), with its count at (430, 165).
                            for (int a = 0; a < 10; a++)
                            {
                                for (int b = 0; b < 10; b++)
                                {

                                    // Each 12-pixel source tile is scaled four times to 48x48 on a
                                    // grid pitch of 110 by 70 pixels.
                                    spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle((b * 110) + x, a * 70, 48, 48), new Rectangle(b * 12, a * 12, 12, 12), Color.White);
                                    // The enum is cast to an int index, so PlayerIndex.One reads
                                    // playerglobals[0]; the count sits 50 pixels right of the icon
                                    // and 25 pixels down.
                                    spriteBatch.DrawString(ScreenManager.Font, "=" + Global.playerglobals[(int)playerindex].Items[b + (a * 10)].ToString(), new Vector2(b * 110 + 50 + x, a * 70 + 25), Color.White);
                                }
                            }

            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
