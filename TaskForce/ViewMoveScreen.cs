/*
 * Shows an in-game moves overlay: a panel slides in from the right, shows one column per player
 * slot, and slides back out before the screen closes. The constructor checks for connected
 * gamepads and wires both menu entries and Cancel to one handler that clears ViewMoveOn.
 * LoadContent must run before Update or Draw, because it caches the title-safe area and viewport
 * bounds and builds the four PlayerMoveIcon objects from the Global player arrays. Each Update
 * moves overlayxcoordinate toward its target and updates the icons. Draw lays everything out
 * against that shared coordinate, so the whole panel moves as one.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace TaskForce
{
    class ViewMoveScreen : MenuScreen
    {
        // In Game View Moves Menu
        #region Fields

        ContentManager content;
        /// <summary>
        /// Both are captured once in LoadContent. The slide target and every layout width and
        /// height below come from them.
        /// </summary>
        Rectangle titlesafearea, viewport;

        /// <summary>
        /// Chooses which control prompts DrawHUD shows: keyboard text when true, gamepad button
        /// glyphs when false.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// The panel's left edge is drawn at titlesafearea.Width minus this value. At the start
        /// value of -250 the panel sits 250 pixels to the right of that width. When the value
        /// equals titlesafearea.Width, the panel starts at x = 0.
        /// </summary>
        int overlayxcoordinate = -250;
        
        /// <summary>
        /// While true the panel slides in. Once false it slides out, and ExitScreen is called when
        /// it has fully left.
        /// </summary>
        bool ViewMoveOn = true;

        /// <summary>
        /// Holds one icon per player slot, in order One to Four. DrawHUD uses that order to put
        /// each icon over its column.
        /// </summary>
        List<PlayerMoveIcon> playermoveicons = new List<PlayerMoveIcon>();
        
        #endregion

        #region Initialization


        /// <summary>
        /// Constructor.
        /// </summary>
        public ViewMoveScreen()
            : base("")
        {
            // Check if the player is using anything but the keyboard
            GamePadState currentState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState currentState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState currentState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState currentState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // The flag is set only when all four slots report no connected pad, so a single
            // connected pad switches the prompts to button glyphs.
            if ((currentState.IsConnected == false) && (currentState2.IsConnected == false) && (currentState3.IsConnected == false) && (currentState4.IsConnected == false))
                KeyBoardOnly = true;

            // Create our menu entries.
            MenuEntry viewMovesSwitch = new MenuEntry("View Moves");
            MenuEntry ReturnGameSwitch = new MenuEntry("Return To Pause");
            
            // Both entries use the same handler, so choosing either one starts the slide-out
            // rather than doing separate actions.
            viewMovesSwitch.Selected += ReturnToPauseGameMenuEntrySelected;
            ReturnGameSwitch.Selected += ReturnToPauseGameMenuEntrySelected;

            
            // Add entries to the menu.
            MenuEntries.Add(viewMovesSwitch);
            MenuEntries.Add(ReturnGameSwitch);
        }

        /// <summary>
        /// Load graphics content
        /// </summary>
        public override void LoadContent()
        {
            // The manager is created only once, so a repeated LoadContent reuses the existing one.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            // The title-safe area is taken from the current viewport at load time, and the later
            // slide and layout math all relies on these cached values.
            titlesafearea = this.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea;
            viewport = this.ScreenManager.GraphicsDevice.Viewport.Bounds;

            // Load Player Selections
            PlayerMoveIcon currentCharacterIcon = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[0], (TaskForceMember)Global.playercharacter[0], LogicalGamerIndex.One);
            // Slots 0 to 3 of Global.playergamertag and Global.playercharacter are read. Each
            // character value is cast to TaskForceMember. The (0, 0) position is a placeholder,
            // because DrawHUD passes the real position on every Draw.
            playermoveicons.Add(currentCharacterIcon);
            currentCharacterIcon = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[1], (TaskForceMember)Global.playercharacter[1], LogicalGamerIndex.Two);
            playermoveicons.Add(currentCharacterIcon);
            currentCharacterIcon = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[2], (TaskForceMember)Global.playercharacter[2], LogicalGamerIndex.Three);
            playermoveicons.Add(currentCharacterIcon);
            currentCharacterIcon = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[3], (TaskForceMember)Global.playercharacter[3], LogicalGamerIndex.Four);
            playermoveicons.Add(currentCharacterIcon);
        }
        #endregion

        #region Update and Draw

        /// <summary>
        /// Ignores which entry fired and which player chose it. It only flips the flag that
        /// UpdateSlide reads.
        /// </summary>
        void ReturnToPauseGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ViewMoveOn = false;
        }

        /// <summary>
        /// Cancel does the same thing as either menu entry: it starts the slide-out instead of
        /// closing the screen at once.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            ViewMoveOn = false;
        }


        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Always passes false for coveredByOtherScreen, whatever the caller reports, before
            // the slide and icons update.
            base.Update(gameTime, otherScreenHasFocus, false);

            // The slide runs before the icon updates, so ExitScreen may already have been
            // requested on the frame the icons last update.
            UpdateSlide(gameTime);
        
            foreach (PlayerMoveIcon icon in playermoveicons)
                icon.Update();
        }

        /// <summary>
        /// Moves the panel a fixed 20 pixels per call; gameTime is not read, so speed follows the
        /// update rate. With a safe-area width of 1280, sliding in from -250 takes 77 calls: the
        /// 77th call reaches 1290, which is clamped to 1280. Sliding out from 1280 also takes 77
        /// calls and ends at -260.
        /// </summary>
        public void UpdateSlide(GameTime gameTime)
        {
            if (ViewMoveOn == true)
            {
                // MAIN MENU SLIDE
                if (overlayxcoordinate < titlesafearea.Width)
                {
                    overlayxcoordinate += 20;
                    if (overlayxcoordinate > titlesafearea.Width)
                        overlayxcoordinate = titlesafearea.Width;
                }
            }
            else
            {
                // The guard stops this block once the value passes -250. ExitScreen therefore
                // fires only on the call where the coordinate first reaches -250 or below.
                if (overlayxcoordinate > -250)
                {
                    overlayxcoordinate -= 20;
                    if (overlayxcoordinate <= -250)
                        ExitScreen();
                }
            }
        }

        /// <summary>
        /// base.Draw is not called, so only what DrawHUD paints appears. The menu entries have no
        /// visible text of their own here.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Maik sure everything else is done first.
            // Make sure sprite batch is created
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // Global Scale Factor
            Matrix scalefactor = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0));
            // The x and y scale is 1, z is scaled to 0, and the translation is zero, so for 2D
            // sprites this transform leaves positions unchanged.
            Matrix g_transform = scalefactor * Matrix.CreateTranslation(0, 0, 0);

            // Spritebatch stuff
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, g_transform);

            
            //         ***** FROM THIS POINT ON EVERYTHING GETS DRAWN ABOVE *****
            // Draw the HUD (Heads up display)
            DrawHUD(gameTime, spriteBatch);

            // And that's it for this menu
            spriteBatch.End();
        }

        /// <summary>
        /// Paints the layers back to front: a full backdrop, a black strip, four framed columns,
        /// the player icons, a prompt bar, then the control prompts. Every x is offset by
        /// titlesafearea.Width - overlayxcoordinate, so the whole layout slides together.
        /// </summary>
        public void DrawHUD(GameTime gameTime, SpriteBatch spriteBatch)
        {
            Color titlecolor = Color.Yellow;
            
            int offsetx = Global.ForcedTitleSafeAreaX - 10, offsety = 0;
           
              
            // Gives a quarter of the safe width plus 5. For example, a width of 1280 gives 325, so
            // the black strip is 1300 pixels wide.
            int squarepanelsize = ((titlesafearea.Width / 4) + 5);

            // Draw a black background
            
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle( titlesafearea.Width - overlayxcoordinate , 
                                                                0,
                                                                viewport.Width,
                                                                viewport.Height),
                                                             new Rectangle(1, 2, 1, 1),
                                                             Color.White);

            // Draw Main Dark BG for the Numbers
            // Draw the background of the middle panels
            int characterheight = 148;
            // Gives 32 pixels, the space left for the number strip under the 148-pixel character
            // art inside a 180-pixel header.
            int numberheight = 180 - characterheight;

            offsetx = Global.ForcedTitleSafeAreaX - 10;

            // The same 1x1 source texel is stretched and tinted by a colour argument here and for
            // most panels below. The colour alone sets how each rectangle looks.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle( titlesafearea.Width - overlayxcoordinate + offsetx, 
                                                                0,
                                                               (squarepanelsize * 4),
                                                                viewport.Height),
                                                             new Rectangle(1, 0, 1, 1),
                                                             Color.Black);
            
            
            // Draw the middle characters
            int boxwidth, boxheight = 600, j = 0;
            offsety = 10;

            // Width of box
            boxwidth = ((squarepanelsize * 4) - 80) / 4;

            // Height of box
            if (titlesafearea.Height < 600)
                boxheight = titlesafearea.Height;
                  
            int checkboxwidth = 0;
            
            for (int i = 1;  i < 5; i++)
            {
               // Each column starts 16 pixels after the previous one. With boxwidth 305, i = 1..4
               // gives 16, 337, 658 and 979.
               checkboxwidth = ((16 * i) + (boxwidth * (i - 1)));
                
               // Three nested rectangles form the frame: a 40% grey border 5 pixels outside the
               // column, a 60% black column, and a solid black inset 5 pixels inside.
               spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((checkboxwidth - 5) + titlesafearea.Width - overlayxcoordinate + offsetx, 
                                                                Global.ForcedTitleSafeAreaY + offsety -5,
                                                                boxwidth + 10,
                                                                boxheight + 10),
                                                             new Rectangle(1, 0, 1, 1),
                                                             Color.Gray * 0.4f);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((checkboxwidth) + titlesafearea.Width - overlayxcoordinate + offsetx, 
                                                                Global.ForcedTitleSafeAreaY + offsety,
                                                                boxwidth,
                                                                boxheight),
                                                             new Rectangle(1, 0, 1, 1),
                                                             Color.Black * 0.6f);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((checkboxwidth + 5) + titlesafearea.Width - overlayxcoordinate + offsetx, 
                                                                Global.ForcedTitleSafeAreaY + offsety + 5,
                                                                boxwidth - 10,
                                                                boxheight-10),
                                                             new Rectangle(1, 0, 1, 1),
                                                             Color.Black * 1f);

                // A blue fill sits behind the character art below. It is inset 10 pixels on each
                // side, with the height of the art.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((titlesafearea.Width - overlayxcoordinate) + checkboxwidth + 10 + offsetx, 
                                                                Global.ForcedTitleSafeAreaY + offsety + 5,
                                                                boxwidth-20,
                                                                characterheight),
                                                             new Rectangle(1, 0, 1, 1),
                                                            Color.Blue);

                // The source width is half the destination width and the 74-pixel source height
                // fills 148 pixels, so the art is drawn at roughly double size. With boxwidth 305,
                // 142 source pixels fill 285.
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle((titlesafearea.Width - overlayxcoordinate) + checkboxwidth + 10 + offsetx, 
                                                                Global.ForcedTitleSafeAreaY + offsety + 5,
                                                                boxwidth-20,
                                                                characterheight),
                                                             new Rectangle(404,917,(boxwidth-20)/2,74),
                                                            Color.White);

                // The 22-pixel source row is stretched to numberheight + 12 = 44 pixels, which
                // also doubles it, directly below the character art.
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle((titlesafearea.Width - overlayxcoordinate) + checkboxwidth + 10 + offsetx, 
                                                                Global.ForcedTitleSafeAreaY + offsety + 5 + characterheight,
                                                                boxwidth-20,
                                                                numberheight + 12),
                                                             new Rectangle(404,993,(boxwidth-20)/2,22),
                                                            Color.White);

                // This 60-pixel band sits at a fixed 200 pixels below the safe-area top. Unlike
                // the boxes above, it does not add offsety. It is edged by the two 4-pixel lines
                // that follow, at +200 and +260.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((titlesafearea.Width - overlayxcoordinate) + checkboxwidth + 10 + offsetx, 
                                                                Global.ForcedTitleSafeAreaY + 170 + 30,
                                                                boxwidth-20,
                                                                60),
                                                             new Rectangle(3, 0, 1, 6),
                                                             Color.White);
                // Highlight Lines
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((titlesafearea.Width - overlayxcoordinate) + checkboxwidth + 10 + offsetx, 
                                                                Global.ForcedTitleSafeAreaY + 170 + 30,
                                                                boxwidth-20,
                                                                4),
                                                             new Rectangle(1, 0, 1, 1),
                                                             titlecolor);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((titlesafearea.Width - overlayxcoordinate) + checkboxwidth + 10 + offsetx, 
                                                                Global.ForcedTitleSafeAreaY + 170 + 60 + 30,
                                                                boxwidth-20,
                                                                4),
                                                             new Rectangle(1, 0, 1, 1),
                                                             titlecolor);

            }
           
            j = 1;
            // Draw Player Faces
            foreach (PlayerMoveIcon player in playermoveicons)
            {
                // Uses the same 16j + boxwidth·(j-1) step as the column loop plus the same
                // safe-area offset, so icon j lines up over column j.
                offsetx = ((16 * j) + (boxwidth * (j - 1))) + Global.ForcedTitleSafeAreaX - 10;

                 // The colour is set again on every frame before each icon draws, so any colour
                 // the icon holds is replaced.
                 player.Color = Color.Yellow;
                 player.Draw(gameTime, spriteBatch, new Vector2(titlesafearea.Width - overlayxcoordinate + offsetx, Global.ForcedTitleSafeAreaY + 20), squarepanelsize);
                j++;
            }

            // Lifts the prompt bar and prompt text 50 pixels above the screen bottom.
            int arrowpos = 50;

            // The bar is 40 pixels tall at viewport.Height - 94. The 4-pixel yellow lines sit just
            // above it at -98 and on its lower edge at -54.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6,
                                                                            viewport.Height - 44 - arrowpos,
                                                                            (squarepanelsize * 4)-4,
                                                                            (40)),
                                                             new Rectangle(3, 0, 1, 4),
                                                             Color.White);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6,
                                                                            viewport.Height - 44 - arrowpos - 4,
                                                                            (squarepanelsize * 4)-4,
                                                                            (4)),
                                                             new Rectangle(1, 0, 1, 1),
                                                             Color.Yellow);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6,
                                                                            viewport.Height - 44 - arrowpos + 40,
                                                                            (squarepanelsize * 4)-4,
                                                                            (4)),
                                                             new Rectangle(1, 0, 1, 1),
                                                             Color.Yellow);

            float sizeoftext = 0;
             float xoffset;
             
            if (KeyBoardOnly == true)
            {
                // The reserved width is both labels' measured width plus 240, for the glyph and
                // the gap between the labels. xoffset centres that width in the safe area, shifted
                // by ForcedTitleSafeAreaX.
                sizeoftext = Global.ScreenManager.Font.MeasureString("ESC TO EXIT" + "VIEW MOVES").X + 40 + 200;
                xoffset = Global.ForcedTitleSafeAreaX + (titlesafearea.Width - sizeoftext)/ 2f;
                 DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "ESC TO EXIT",
				                                                       new Vector2((titlesafearea.Width + xoffset - overlayxcoordinate) + 25,
											                                               Global.ForcedTitleSafeAreaY + titlesafearea.Height - 30 - arrowpos),
											                           Color.Yellow);

                // The origin (10, 20) is the bottom centre of the 20x20 cell, and scale 2 makes it
                // 40x40. The glyph's bottom therefore sits at the given y, which is 25 pixels
                // below the text's y.
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2((titlesafearea.Width + xoffset - overlayxcoordinate) + Global.ScreenManager.Font.MeasureString("ESC TO EXIT").X + 180,
                                                                                    Global.ForcedTitleSafeAreaY + titlesafearea.Height - 5 - arrowpos), 
                                                                 new Rectangle(80, 20, 20, 20),
                                                                 Color.White,
                                                                 0f, new Vector2(10, 20), 2.0f, SpriteEffects.None, 1.0f);

                // "VIEW MOVES" starts 25 pixels past the glyph's x, the same spacing the gamepad
                // branch uses. This keyboard branch measures y from the safe-area bottom rather
                // than the viewport bottom.
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "VIEW MOVES",
				                                                       new Vector2((titlesafearea.Width + xoffset - overlayxcoordinate) + Global.ScreenManager.Font.MeasureString("ESC TO EXIT").X + 205,
											                                               Global.ForcedTitleSafeAreaY + titlesafearea.Height - 30 - arrowpos),
											                           Color.Yellow);
            }
            else
            {
                // In the gamepad branch the shorter "EXIT" label is measured, so the centred block
                // shifts to fit it.
                sizeoftext = Global.ScreenManager.Font.MeasureString("EXIT" + "VIEW MOVES").X + 40 + 200;
                xoffset = Global.ForcedTitleSafeAreaX + (titlesafearea.Width - sizeoftext)/ 2f;
                // The gamepad branch draws a glyph before "EXIT" as well as before "VIEW MOVES".
                // The keyboard branch draws only the second glyph.
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2((titlesafearea.Width + xoffset - overlayxcoordinate), viewport.Height - 5 - arrowpos), 
                                                                 new Rectangle(20, 0, 20, 20),
                                                                 Color.White,
                                                                 0f, new Vector2(10, 20), 2.0f, SpriteEffects.None, 1.0f);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "EXIT",
				                                                       new Vector2((titlesafearea.Width + xoffset - overlayxcoordinate) + 25,
											                                               viewport.Height - 30 - arrowpos),
											                           Color.Yellow);

                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2((titlesafearea.Width + xoffset - overlayxcoordinate) + Global.ScreenManager.Font.MeasureString("EXIT").X + 180, viewport.Height - 5 - arrowpos), 
                                                                 new Rectangle(80, 20, 20, 20),
                                                                 Color.White,
                                                                 0f, new Vector2(10, 20), 2.0f, SpriteEffects.None, 1.0f);

                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "VIEW MOVES",
				                                                       new Vector2((titlesafearea.Width + xoffset - overlayxcoordinate) + Global.ScreenManager.Font.MeasureString("EXIT").X + 205,
											                                               viewport.Height - 30 - arrowpos),
											                           Color.Yellow);
            }
        }

        // Simple extension for drawing shadowed strings
		void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, 
			                    string value, Vector2 position, Color color) 
		{
			// The black copy, offset by one pixel, must be drawn first. In Immediate mode sprites
			// appear in call order, so the coloured text lands on top.
			spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
			spriteBatch.DrawString(font, value, position, color);
		}
        #endregion
    }
}
