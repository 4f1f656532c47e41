/*
 * Shows a menu overlay that slides in from the right, lists the simple control scheme using the
 * player's current key bindings, and slides back out before the screen closes. The constructor
 * checks once whether any of the four logical gamepads is connected and adds two menu entries.
 * LoadContent caches the safe area and viewport, creates one PlayerMoveIcon per player slot and
 * stores a random hint index in Global.ShowHintNumber. Each Update moves the slide through
 * UpdateSlide: the shared field overlayxcoordinate climbs by 20 toward the safe-area width while
 * ViewMoveOn is true, falls back toward -250 once a menu entry or cancel clears it, and then calls
 * ExitScreen. Most drawn elements subtract overlayxcoordinate from their x position, so they slide
 * together. Draw renders only through DrawHands inside one SpriteBatch Begin/End pair.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace TaskForce
{
    /// <summary>
    /// Menu screen with an empty title whose two entries both start the slide-out; it keeps its own
    /// ContentManager and an input mode fixed at construction.
    /// </summary>
    class HowToPlaySimpleScreen : MenuScreen
    {
        /// <summary>
        /// Horizontal slide offset subtracted from drawn x positions. It starts at -250, grows to
        /// titlesafearea.Width while opening and drops to -250 or below while closing; at its
        /// maximum, an element placed at titlesafearea.Width - overlayxcoordinate sits at x 0.
        /// </summary>
        int overlayxcoordinate = -250;
        /// <summary>
        /// True while the panel opens or stays open. Either menu entry or cancel sets it false,
        /// which turns UpdateSlide toward closing; nothing in this class sets it back to true.
        /// </summary>
        bool ViewMoveOn = true;
        /// <summary>
        /// Created lazily in LoadContent and handed to each PlayerMoveIcon.
        /// </summary>
        ContentManager content;
        /// <summary>
        /// Both rectangles are cached in LoadContent and read by sliding and drawing, so they stay
        /// zero-sized until LoadContent has run.
        /// </summary>
        Rectangle titlesafearea;
        Rectangle viewport;
        /// <summary>
        /// One icon per player slot, filled in LoadContent and updated every frame.
        /// </summary>
        List<PlayerMoveIcon> playermoveicons = new List<PlayerMoveIcon>();
        /// <summary>
        /// Set once in the constructor; DrawController picks its keyboard layouts from it.
        /// </summary>
        bool KeyBoardOnly = false;
        public HowToPlaySimpleScreen()
            : base("")
        {
            // Reads the four logical gamer slots mapped to physical player indexes; only the
            // connection flag is used.
            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // Keyboard-only mode needs all four pads to be disconnected at construction time; a
            // pad plugged in later does not change it.
            if (!gamepadstate1.IsConnected && !gamepadstate2.IsConnected && !gamepadstate3.IsConnected && !gamepadstate4.IsConnected)
            { KeyBoardOnly = true; }

            MenuEntry ViewMoves = new MenuEntry("View Moves");
            MenuEntry ReturnToPause = new MenuEntry("Return To Pause");
            // Both entries share one handler, so choosing either starts the slide-out instead of
            // closing the screen at once.
            ViewMoves.Selected += ReturnToPauseGameMenuEntrySelected;
            ReturnToPause.Selected += ReturnToPauseGameMenuEntrySelected;

            MenuEntries.Add(ViewMoves);
            MenuEntries.Add(ReturnToPause);
        }

        public override void LoadContent()
        {
            // The ContentManager is created once and kept across repeated LoadContent calls.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            // TitleSafeArea.Width is the slide target and the base for horizontal offsets; Bounds
            // sizes the full-screen backdrop rectangles.
            titlesafearea = ScreenManager.GraphicsDevice.Viewport.TitleSafeArea;
            viewport = ScreenManager.GraphicsDevice.Viewport.Bounds;

            // Icons are built from the first four entries of Global.playergamertag and
            // Global.playercharacter, so both arrays need at least four elements; each character
            // value is cast to TaskForceMember and paired with the matching logical gamer slot.
            PlayerMoveIcon newplayicon = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[0], (TaskForceMember)Global.playercharacter[0], LogicalGamerIndex.One);
            playermoveicons.Add(newplayicon);
            PlayerMoveIcon newplayicon2 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[1], (TaskForceMember)Global.playercharacter[1], LogicalGamerIndex.Two);
            playermoveicons.Add(newplayicon2);
            PlayerMoveIcon newplayicon3 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[2], (TaskForceMember)Global.playercharacter[2], LogicalGamerIndex.Three);
            playermoveicons.Add(newplayicon3);
            PlayerMoveIcon newplayicon4 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[3], (TaskForceMember)Global.playercharacter[3], LogicalGamerIndex.Four);
            playermoveicons.Add(newplayicon4);

            // Random.Next(n) returns 0 through n-1, so with maxnumberofhints at 5 the call Next(4)
            // yields 0 to 3. One hint gives Next(0), which returns 0, and an empty hint array
            // gives Next(-1), which throws ArgumentOutOfRangeException.
            Random randomnumber = new Random();
            int maxnumberofhints = Global.hinttext.Length;
            Global.ShowHintNumber = randomnumber.Next(maxnumberofhints - 1);
        }

        /// <summary>
        /// Attached to both menu entries; it only flips the flag and leaves the exit to UpdateSlide
        /// once the panel has slid away.
        /// </summary>
        void ReturnToPauseGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ViewMoveOn = false;
        }

        /// <summary>
        /// Cancel does not call the base implementation; it starts the same slide-out as the menu
        /// entries, and ExitScreen follows later from UpdateSlide.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            ViewMoveOn = false;
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The real coveredByOtherScreen value is replaced with false before it reaches the
            // base menu update.
            base.Update(gameTime, otherScreenHasFocus, false);

            // The slide moves a fixed step per update rather than by elapsed time, so its speed
            // follows the update rate.
            UpdateSlide(gameTime);
            foreach (PlayerMoveIcon playicon in playermoveicons)
                playicon.Update();
        }

        /// <summary>
        /// Moves overlayxcoordinate 20 per call toward its target. Opening with a safe-area width
        /// of 1152 takes 71 calls: after 70 steps the value is 1150, and the next step gives 1170,
        /// which is clamped to 1152. Closing from 1152 also takes 71 calls and ends at -268, at or
        /// below -250, which triggers ExitScreen.
        /// </summary>
        public void UpdateSlide(GameTime gameTime)
        {
            if (ViewMoveOn == true)
            {
                // The clamp stops the panel from overshooting, so its resting offset puts the
                // safe-area-based elements exactly at x 0.
                if (overlayxcoordinate < titlesafearea.Width)
                {
                    overlayxcoordinate += 20;
                    if (overlayxcoordinate > titlesafearea.Width)
                        overlayxcoordinate = titlesafearea.Width;
                }
            }
            // If closing starts before the panel is fully open, it reverses from the current
            // offset. ExitScreen runs once, because after that step the value is no longer above
            // -250 and this branch does nothing.
            if (ViewMoveOn == false)
            {
                if (overlayxcoordinate > -250)
                {
                    overlayxcoordinate -= 20;
                    if (overlayxcoordinate <= -250)
                        ExitScreen();
                }
            }
        }

        /// <summary>
        /// All drawing shares one batch. With BackToFront sorting, the layerDepth passed to each
        /// Draw call decides stacking rather than call order, and calls that pass no depth use 0.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // A scale of 1 on x and y with a zero translation leaves screen positions unchanged;
            // the z scale of 0 flattens depth.
            Matrix transformmatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, transformmatrix);

            DrawHands(gameTime, spriteBatch);

            spriteBatch.End();
        }

        /// <summary>
        /// Draws a help panel on the same sliding offset. In keyboard-only mode it shows the
        /// controller image beside thirteen bindings read from Global.KeyBindings and an ESC key
        /// prompt; otherwise it centers the controller image and shows a B button prompt.
        /// </summary>
        public void DrawController(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Each backdrop stretches one texel of the pixel sheet over a viewport-sized rectangle
            // whose left edge moves with the slide.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                                    new Rectangle(titlesafearea.Width - overlayxcoordinate, 0, viewport.Width, viewport.Height),
                                    new Rectangle(1, 2, 1, 1),
                                    Color.White);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                                    new Rectangle(titlesafearea.Width - overlayxcoordinate, 0, viewport.Width, viewport.Height),
                                    new Rectangle(1, 2, 1, 1),
                                    Color.White);

            int keyoverlaytextcoordinatex = 0;
            int keyoverlaytextcoordinatey = 0;
            int width = spriteBatch.GraphicsDevice.Viewport.Width;
            int height = spriteBatch.GraphicsDevice.Viewport.Height;
            if (KeyBoardOnly == true)
            {
                // The origin (208, 111) is the center of the 416 by 222 source region, so at scale
                // 2 the image covers 832 by 444 pixels centered on the given point, 15 above the
                // vertical middle and 450 left of the slid right edge.
                spriteBatch.Draw(
                Global.ScreenManager.ObjectSheet[2], 
                new Vector2(titlesafearea.Width + width - 450 - overlayxcoordinate, height / 2 - 15),
                new Rectangle(2, 1823, 416, 222),
                Color.White, 0, new Vector2(208, 111), 2.0f, SpriteEffects.None, 1);

                // The binding list starts 5% of the viewport width in from the slid edge. On a
                // 720-pixel-high viewport the heading lands at y 87 (72 + 15), the first binding
                // at 127 and each later one 30 lower, so the thirteenth sits at 487.
                keyoverlaytextcoordinatex = titlesafearea.Width + (int)((spriteBatch.GraphicsDevice.Viewport.Width) * .05) - overlayxcoordinate;
                keyoverlaytextcoordinatey = (int)((spriteBatch.GraphicsDevice.Viewport.Height) * .1);
                keyoverlaytextcoordinatey += 15;
                Color writingcolor = Color.White;

                string text = "WE RECOMMEND USING ONE OF THESE HANDSOME CONTROLLERS";
                // The heading is centered by subtracting half its measured width from the slid
                // horizontal middle.
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(titlesafearea.Width + width / 2 - ScreenManager.SmallFont.MeasureString(text).X / 2 - overlayxcoordinate, keyoverlaytextcoordinatey), Color.Yellow);

                text = "MOVE UP: " + Global.KeyBindings.MoveUpString();
                keyoverlaytextcoordinatey += 40;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "MOVE DOWN: " + Global.KeyBindings.MoveDownString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "MOVE LEFT: " + Global.KeyBindings.MoveLeftString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "MOVE RIGHT: " + Global.KeyBindings.MoveRightString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "ESCAPE LEFT: " + Global.KeyBindings.EscapeLeftString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "ESCAPE RIGHT: " + Global.KeyBindings.EscapeRightString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "PUNCH: " + Global.KeyBindings.XString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "KICK: " + Global.KeyBindings.YString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "JUMP: " + Global.KeyBindings.AString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "GRAB: " + Global.KeyBindings.BString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "DEFEND: " + Global.KeyBindings.LTString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "USE SPECIAL: " + Global.KeyBindings.RTString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
                text = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();
                keyoverlaytextcoordinatey += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), writingcolor);
            }
            else
            {
                // Without keyboard-only mode the same controller image is centered on the slid
                // viewport middle, with no binding list.
                spriteBatch.Draw(
                   Global.ScreenManager.ObjectSheet[2],
                   new Vector2(titlesafearea.Width + width / 2 - overlayxcoordinate, height / 2),
                   new Rectangle(2, 1823, 416, 222),
                   Color.White, 0, new Vector2(208, 111), 2.0f, SpriteEffects.None, 1);
            }

            // The exit prompt is anchored at half the width and at 10% of the height plus 50 above
            // the bottom; on a 720-pixel-high viewport that is y 598.
            keyoverlaytextcoordinatex = (int)((spriteBatch.GraphicsDevice.Viewport.Width) * .5); ;
            keyoverlaytextcoordinatey = spriteBatch.GraphicsDevice.Viewport.Height - (int)((spriteBatch.GraphicsDevice.Viewport.Height) * .1) - 50;

            if (KeyBoardOnly == true)
            {
                // The key image, a 5-pixel gap and the word EXIT are measured together so that the
                // pair can be centered on the anchor.
                int textwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)(this.ScreenManager.Font.MeasureString("EXIT").X);
                Vector2 buttonpos = new Vector2(0, 0);
                buttonpos.X = titlesafearea.Width + keyoverlaytextcoordinatex - textwidth / 2 - overlayxcoordinate;
                buttonpos.Y = keyoverlaytextcoordinatey + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, buttonpos, 100);
                // EXIT starts 5 pixels after the key's displayed length, matching the gap counted
                // in textwidth.
                buttonpos.X = buttonpos.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");

                spriteBatch.DrawString(ScreenManager.Font,
                    "EXIT",
                    new Vector2(buttonpos.X, keyoverlaytextcoordinatey + 20),
                    Color.Yellow);
            }
            else
            {
                // The 20 by 20 button image has its origin at the bottom-left and is scaled by 2,
                // so it covers 40 by 40 pixels, from 20 left to 20 right of the anchor, with its
                // bottom edge 10 below keyoverlaytextcoordinatey.
                spriteBatch.Draw(this.ScreenManager.BButtonImage,
                    new Vector2(titlesafearea.Width + keyoverlaytextcoordinatex - 20 - overlayxcoordinate, keyoverlaytextcoordinatey + 10),
                    new Rectangle(0, 0, 20, 20),
                    Color.White, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000);

                // EXIT is centered by half its measured width and drawn 10 pixels below the
                // button's bottom edge.
                spriteBatch.DrawString(ScreenManager.Font,
                    "EXIT",
                    new Vector2(titlesafearea.Width + keyoverlaytextcoordinatex - ScreenManager.Font.MeasureString("EXIT").X / 2
                        - overlayxcoordinate, keyoverlaytextcoordinatey + 20),
                    Color.Yellow);
            }
        }

        /// <summary>
        /// Draws the visible panel: two translucent full-screen backdrops, a banner image, a row of
        /// glyph cells, key images with labels at fixed offsets from loc, two faded figures and a
        /// list of button combinations.
        /// </summary>
        private void DrawHands(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Kept at 1 and multiplied into the tints of glyphs, key images, labels, figures and
            // combo text, but not into the backdrops or the banner image.
            float alphalevel = 1;
            // loc carries the slide: its x is the fixed number 1100 minus the offset, not a value
            // based on the safe-area width, so a key at offset (670, 420) from loc lands at x 1770
            // - overlayxcoordinate.
            Vector2 loc = new Vector2(1100 - overlayxcoordinate, 200);
            int keyoverlaytextcoordinatex = 0;
            int keyoverlaytextcoordinatey = 0;
            int width = spriteBatch.GraphicsDevice.Viewport.Width;
            int height = spriteBatch.GraphicsDevice.Viewport.Height;

            // The two backdrops are stacked: black at 85% opacity, then dark red at 85% opacity
            // sampled from another texel, both covering the viewport from the slid left edge.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                                    new Rectangle(titlesafearea.Width - overlayxcoordinate, 0, viewport.Width, viewport.Height),
                                    new Rectangle(1, 0, 1, 1),
                                    Color.Black * 0.85f);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                                    new Rectangle(titlesafearea.Width - overlayxcoordinate, 0, viewport.Width, viewport.Height),
                                    new Rectangle(1, 2, 1, 1),
                                    Color.DarkRed * 0.85f);


            // Stretched to the viewport width plus 400 and to 1000 pixels high, starting at loc.X
            // and y 380.
            spriteBatch.Draw(
                Global.ScreenManager.CutSceneSheet,
                new Rectangle((int)loc.X, 380, width + 400, 1000),
                new Rectangle(1814, 1318, 234, 70),
                Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 1);

            // The glyph row starts 156 left of the horizontal middle and 5% of the height plus 40
            // down, with no slide offset, so it stays put while the rest moves. Each 22 by 20 cell
            // is drawn 44 wide and 40 high (44 * 0.91 = 40.04, truncated), and the next begins 44
            // further right, so eight cells span 352 pixels, from 156 left to 196 right of the
            // middle.
            keyoverlaytextcoordinatex = (int)((spriteBatch.GraphicsDevice.Viewport.Width) * .5);
            keyoverlaytextcoordinatey = (int)((spriteBatch.GraphicsDevice.Viewport.Height) * .05);
            keyoverlaytextcoordinatey += 40;
            const int buttonspacing = 44;
            int xloc = -156;
            spriteBatch.Draw(
            this.ScreenManager.DynamicTextAlphabet,
            new Rectangle(keyoverlaytextcoordinatex + xloc, keyoverlaytextcoordinatey, buttonspacing, (int)(buttonspacing * .91)),
            new Rectangle(44, 0, 22, 20),
            Color.White * alphalevel);

            xloc += buttonspacing;
            spriteBatch.Draw(
                this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(keyoverlaytextcoordinatex + xloc, keyoverlaytextcoordinatey, buttonspacing, (int)(buttonspacing * .91)),
                new Rectangle(308, 0, 22, 20),
                Color.White * alphalevel);

            xloc += buttonspacing;
            spriteBatch.Draw(
            this.ScreenManager.DynamicTextAlphabet,
            new Rectangle(keyoverlaytextcoordinatex + xloc, keyoverlaytextcoordinatey, buttonspacing, (int)(buttonspacing * .91)),
            new Rectangle(286, 0, 22, 20),
            Color.White * alphalevel);

            xloc += buttonspacing;
            spriteBatch.Draw(
              this.ScreenManager.DynamicTextAlphabet,
              new Rectangle(keyoverlaytextcoordinatex + xloc, keyoverlaytextcoordinatey, buttonspacing, (int)(buttonspacing * .91)),
              new Rectangle(418, 0, 22, 20),
              Color.White * alphalevel);

            xloc += buttonspacing;
            spriteBatch.Draw(
            this.ScreenManager.DynamicTextAlphabet,
            new Rectangle(keyoverlaytextcoordinatex + xloc, keyoverlaytextcoordinatey, buttonspacing, (int)(buttonspacing * .91)),
            new Rectangle(374, 0, 22, 20),
            Color.White * alphalevel);

            xloc += buttonspacing;
            spriteBatch.Draw(
      this.ScreenManager.DynamicTextAlphabet,
      new Rectangle(keyoverlaytextcoordinatex + xloc, keyoverlaytextcoordinatey, buttonspacing, (int)(buttonspacing * .91)),
      new Rectangle(308, 0, 22, 20),
      Color.White * alphalevel);

            xloc += buttonspacing;
            spriteBatch.Draw(
      this.ScreenManager.DynamicTextAlphabet,
      new Rectangle(keyoverlaytextcoordinatex + xloc, keyoverlaytextcoordinatey, buttonspacing, (int)(buttonspacing * .91)),
      new Rectangle(242, 0, 22, 20),
      Color.White * alphalevel);

            xloc += buttonspacing;
            spriteBatch.Draw(
            this.ScreenManager.DynamicTextAlphabet,
            new Rectangle(keyoverlaytextcoordinatex + xloc, keyoverlaytextcoordinatey, buttonspacing, (int)(buttonspacing * .91)),
            new Rectangle(396, 0, 22, 20),
            Color.White * alphalevel);

            // Each key image sits at a fixed offset from loc, and its label is drawn 20 pixels
            // higher with a horizontal shift chosen per label; the key comes from the current
            // bindings, so what is shown follows any remapping.
            Vector2 buttonloc = new Vector2(670, 420) + loc;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), spriteBatch, buttonloc, alphalevel);
            buttonloc.Y = buttonloc.Y - 20;
            buttonloc.X = buttonloc.X + 5;
            spriteBatch.DrawString(ScreenManager.Font,
                    "JUMP",
                    buttonloc,
                    Color.Yellow * alphalevel);


            buttonloc = new Vector2(650, 280) + loc;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, buttonloc, alphalevel);
            buttonloc.Y = buttonloc.Y - 20;
            buttonloc.X = buttonloc.X - 70;
            spriteBatch.DrawString(ScreenManager.Font,
                    "GRAB/STOMP",
                    buttonloc,
                    Color.Yellow * alphalevel);


            buttonloc = new Vector2(520, 220) + loc;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, buttonloc, alphalevel);
            buttonloc.Y = buttonloc.Y - 20;
            buttonloc.X = buttonloc.X - 25;
            spriteBatch.DrawString(ScreenManager.Font,
                    "SPECIAL",
                    buttonloc,
                    Color.Yellow * alphalevel);

            buttonloc = new Vector2(400, 280) + loc;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, buttonloc, alphalevel);
            buttonloc.Y = buttonloc.Y - 20;
            buttonloc.X = buttonloc.X - 5;
            spriteBatch.DrawString(ScreenManager.Font,
                    "PUNCH",
                    buttonloc,
                    Color.Yellow * alphalevel);

            buttonloc = new Vector2(870, 270) + loc;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveLeftString(), spriteBatch, buttonloc, alphalevel);
            buttonloc.Y = buttonloc.Y - 20;
            buttonloc.X = buttonloc.X + 5;
            spriteBatch.DrawString(ScreenManager.Font,
                    "LEFT",
                    buttonloc,
                    Color.Yellow * alphalevel);

            buttonloc = new Vector2(980, 270) + loc;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveDownString(), spriteBatch, buttonloc, alphalevel);
            buttonloc.Y = buttonloc.Y - 20;
            buttonloc.X = buttonloc.X + 5;
            spriteBatch.DrawString(ScreenManager.Font,
                    "DOWN",
                    buttonloc,
                    Color.Yellow * alphalevel);

            buttonloc = new Vector2(1100, 270) + loc;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveRightString(), spriteBatch, buttonloc, alphalevel);
            buttonloc.Y = buttonloc.Y - 20;
            buttonloc.X = buttonloc.X + 5;
            spriteBatch.DrawString(ScreenManager.Font,
                    "RIGHT",
                    buttonloc,
                    Color.Yellow * alphalevel);


            buttonloc = new Vector2(980, 210) + loc;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveUpString(), spriteBatch, buttonloc, alphalevel);
            buttonloc.Y = buttonloc.Y - 20;
            buttonloc.X = buttonloc.X + 5;
            spriteBatch.DrawString(ScreenManager.Font,
                    "UP",
                    buttonloc,
                    Color.Yellow * alphalevel);

            // The heal label starts 150 pixels left of its key image.
            buttonloc = new Vector2(1250, 400) + loc;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.HEALString(), spriteBatch, buttonloc, alphalevel);
            buttonloc.Y = buttonloc.Y - 20;
            buttonloc.X = buttonloc.X - 150;
            spriteBatch.DrawString(ScreenManager.Font,
                    "HEAL(IF UNLOCKED)",
                    buttonloc,
                    Color.Yellow * alphalevel);


            // Both figures use the same 64 by 76 source at scale 6, so each covers 384 by 456
            // pixels at half opacity; the second is mirrored and placed from the right side of the
            // viewport.
            spriteBatch.Draw(
                Global.ScreenManager.ObjectSheet[2],
                new Vector2(width / 2 - 300, height / 3) + loc,
                new Rectangle(1984, 1972, 64, 76),
                Color.White * 0.5f * alphalevel, 0, new Vector2(0, 0), 6.0f, SpriteEffects.None, 1);

            spriteBatch.Draw(
                Global.ScreenManager.ObjectSheet[2],
                new Vector2(width - 400, height / 3) + loc,
                new Rectangle(1984, 1972, 64, 76),
                Color.White * 0.5f * alphalevel, 0, new Vector2(0, 0), 6.0f, SpriteEffects.FlipHorizontally , 1);



            // The first combination row uses x 360 + 1280 - overlayxcoordinate and y at 5% of the
            // height plus 140, which is 176 on a 720-pixel-high viewport.
            keyoverlaytextcoordinatex = (int)((spriteBatch.GraphicsDevice.Viewport.Width) * .05) + 1280 - overlayxcoordinate;
            keyoverlaytextcoordinatey = (int)((spriteBatch.GraphicsDevice.Viewport.Height) * .05);
            keyoverlaytextcoordinatey += 50;
            keyoverlaytextcoordinatey += 40;
            keyoverlaytextcoordinatex = 360 + 1280 - overlayxcoordinate;
            keyoverlaytextcoordinatey += 50;
            // The spaces in each combo string leave gaps for key images: the first key sits at the
            // string's start and the second 70 pixels further on, after the plus sign.
            const int combospacing = 70;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey - 5), alphalevel);
            string text2 = "   +    = SPECIAL1";
            // Each line is drawn twice, first a black copy 2 pixels down and right, then the red
            // text over it, giving a drop shadow.
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex + 2, keyoverlaytextcoordinatey + 2), Color.Black * alphalevel);
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), Color.Red * alphalevel);
            keyoverlaytextcoordinatex += combospacing;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey - 5), alphalevel);

            // The second combination starts 300 pixels past the second key of the first, which
            // puts it 370 pixels past the first key.
            keyoverlaytextcoordinatex += 300;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey - 5), alphalevel);
            text2 = "   +    = SPECIAL2";
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex + 2, keyoverlaytextcoordinatey + 2), Color.Black * alphalevel);
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), Color.Red * alphalevel);
            keyoverlaytextcoordinatex += combospacing;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey - 5), alphalevel);




            keyoverlaytextcoordinatex = 100 + 1280 - overlayxcoordinate;
            keyoverlaytextcoordinatey += 50;

            text2 = "PRESS ";
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex + 2, keyoverlaytextcoordinatey + 2), Color.Black * alphalevel);
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), Color.Red * alphalevel);
            // The key follows the measured width of the prefix plus 2 pixels, and the description
            // starts 50 pixels after the key.
            keyoverlaytextcoordinatex += (int)ScreenManager.SmallFont.MeasureString(text2).X + 2;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey - 5), alphalevel);
            keyoverlaytextcoordinatex += 50;
            text2 = "TO GRAB ENEMIES, PICKUP WEAPONS, OR INTERACT WITH OBJECTS.";
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex + 2, keyoverlaytextcoordinatey + 2), Color.Black * alphalevel);
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), Color.Red * alphalevel);
            // A white string is drawn over the red one with spaces in place of the red-only
            // characters, so only the chosen words turn white; the words line up only while each
            // space takes the same width as the character it stands in for.
            spriteBatch.DrawString(ScreenManager.SmallFont, "   GRAB ENEMIES  PICKUP WEAPONS     INTERACT WITH OBJECTS.", new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), Color.White * alphalevel);

            // Each lower row moves 50 pixels down and restarts x from a fixed value minus the
            // offset.
            keyoverlaytextcoordinatex = 300 + 1280 - overlayxcoordinate;
            keyoverlaytextcoordinatey += 50;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey - 15), alphalevel);
            text2 = "   ,    = LIFT ENEMY OVERHEAD";
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex + 2, keyoverlaytextcoordinatey + 2), Color.Black * alphalevel);
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), Color.Red * alphalevel);
            keyoverlaytextcoordinatex += 70;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey - 15), alphalevel);

            keyoverlaytextcoordinatex += 450;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey - 15), alphalevel);
            text2 = "   ,    = GRAB ATTACK";
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex + 2, keyoverlaytextcoordinatey + 2), Color.Black * alphalevel);
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), Color.Red * alphalevel);
            keyoverlaytextcoordinatex += 70;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey - 15), alphalevel);


            keyoverlaytextcoordinatex = 300 + 1280 - overlayxcoordinate;
            keyoverlaytextcoordinatey += 50;

            text2 = "TRY OTHER BUTTON COMBOS FOR MORE MOVES.";
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex + 2, keyoverlaytextcoordinatey + 2), Color.Black * alphalevel);
            spriteBatch.DrawString(ScreenManager.SmallFont, text2, new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), Color.Red * alphalevel);
            // The same overlay is used here: the leading spaces move the white words over their
            // red counterparts.
            spriteBatch.DrawString(ScreenManager.SmallFont, "                            MORE MOVES", new Vector2(keyoverlaytextcoordinatex, keyoverlaytextcoordinatey), Color.White * alphalevel);
        }

        /// <summary>
        /// Writes a black copy one pixel down and right, then the text in the given color at the
        /// given position.
        /// </summary>
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font,
                                        string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1),
                                   Color.Black);
                      
            spriteBatch.DrawString(font, value, position, color);
        }
    }
}
