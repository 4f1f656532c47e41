/*
 * Drives one player's panel on a character and move-list screen. It reads that player's pad,
 * through the LogicalGamer mapping, and the keyboard, and lets them page through the chosen
 * character's visible moves two at a time. It draws the animation, the name and both moves, and
 * writes character changes back into Global. Moves show as button images if any pad was connected
 * at construction, otherwise as key-binding text. The owner calls Update each frame for input and
 * Draw to render.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    class PlayerMoveIcon
    {
        /// <summary>
        /// With this scale, the 0.5 dead-zone test below needs at least 0.25 raw deflection; the
        /// negative Y scale makes pushing up negative, matching the D-pad and keys, which set -1
        /// for up.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;
        /// <summary>
        /// Set once in the constructor; a pad connected later does not switch the display to button
        /// images.
        /// </summary>
        bool KeyBoardOnly = false;

        private ContentManager content;
        Vector2 position;
        Vector2 movement = new Vector2(0.0f, 0.0f);
        CharacterAnimation animation;

        public Vector2 Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
        }

        public TaskForceMember Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        /// <summary>
        /// Its integer value is also the animation frame, the first index into movelist and
        /// movesvisible, and half the index into characternames.
        /// </summary>
        TaskForceMember type = TaskForceMember.decapitan;
        int frame = 0;
        public bool isActive;
        int showmoveset = 0;
        /// <summary>
        /// showmoveset1 and showmoveset2 are the move-list indices of the two moves on screen; the
        /// paging methods keep showmoveset2 as the next visible move after showmoveset1.
        /// </summary>
        int showmoveset1 = 0;
        int showmoveset2 = 0;

        /// <summary>
        /// Picks the physical pad through LogicalGamer and indexes the per-player arrays in Global.
        /// </summary>
        LogicalGamerIndex logicalGamerIndex;

        /// <summary>
        /// Steps to the next character, wrapping from the last to the first of the range allowed in
        /// the current mode; this relies on that range of enum values being consecutive.
        /// </summary>
        public void CharacterAdvance()
        {
            if (Global.HIZBOLLIAMODE)
            {
                if (type == TaskForceMember.alhazardous)
                    type = TaskForceMember.greenmohamed;
                else
                    type += 1;
            }
            else
            {
                if (type == TaskForceMember.pumpkinhead)
                    type = TaskForceMember.drkarate;
                else
                    type += 1;
            }

            // These four updates go together, and resetmoves runs last because the old move
            // indices may not be visible for the new character.
            frame = (int)type;
            animation.CharacterNumber = (int)type;

            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)type;

            resetmoves();
        }

        /// <summary>
        /// Mirror of CharacterAdvance, wrapping from the first character of the mode's range to the
        /// last.
        /// </summary>
        public void CharacterBack()
        {
            if (Global.HIZBOLLIAMODE)
            {
                if (type == TaskForceMember.greenmohamed)
                    type = TaskForceMember.alhazardous;
                else
                    type -= 1;
            }
            else
            {
                if (type == TaskForceMember.drkarate)
                    type = TaskForceMember.pumpkinhead;
                else
                    type -= 1;
            }

            frame = (int)type;
            animation.CharacterNumber = (int)type;

            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)type;

            resetmoves();
        }

        /// <summary>
        /// Picks the first visible move from index 0, then the next visible one after it; both
        /// scans wrap after index 14. The character needs at least one visible move, because each
        /// loop stops only on a nonzero movesvisible entry. With a single visible move, both
        /// indices end up equal.
        /// </summary>
        public void resetmoves()
        {
            // Starts at -1 so the first increment tests index 0.
            showmoveset1 = -1;
            do
            {
                showmoveset1++;
                if (showmoveset1 > 14) showmoveset1 = 0;
            }
            while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset1] == 0);

            showmoveset2 = showmoveset1;
            do
            {
                showmoveset2++;
                if (showmoveset2 > 14) showmoveset2 = 0;
            }
            while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset2] == 0);
        }
        /// <summary>
        /// Slides the pair forward by one visible move. With moves 0, 3 and 7 visible and the pair
        /// at (0, 3), one call gives (3, 7) and the next gives (7, 0), wrapping at
        /// numberofmovesinmovelist.
        /// </summary>
        public void MoveAdvance()
        {
            showmoveset1 = showmoveset2;
            do
            {
                showmoveset2++;
                if (showmoveset2 >= Global.numberofmovesinmovelist) showmoveset2 = 0;
            }
            while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset2] == 0);
        }
        /// <summary>
        /// Slides the pair back by one visible move; from (7, 0), with moves 0, 3 and 7 visible, it
        /// returns to (3, 7).
        /// </summary>
        public void MoveBack()
        {
            showmoveset2 = showmoveset1;
            do
            {
                showmoveset1--;
                if (showmoveset1 < 0) showmoveset1 = Global.numberofmovesinmovelist - 1;
            }
            while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset1] == 0);
        }

        bool holdingleftbumper = false;
        bool holdingrightbumper = false;

        bool holdingleft = false;
        bool holdingright = false;
        /// <summary>
        /// holdingup latches while movement.Y is positive and holdingdown while it is negative, so
        /// each press pages once instead of every frame.
        /// </summary>
        bool holdingup = false;
        bool holdingdown = false;

        public void GetInput()
        {
            GamePadState gamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(logicalGamerIndex));
            KeyboardState keyState = Keyboard.GetState();

            // The D-pad and key checks below overwrite the stick values, and left or up wins over
            // right or down when both are held.
            movement.X = (gamePadState.ThumbSticks.Left.X * MoveStickScale);
            if (Math.Abs(movement.X) < .5f) movement.X = 0;

            movement.Y = (gamePadState.ThumbSticks.Left.Y * MoveStickScaleY);
            if (Math.Abs(movement.Y) < .5f) movement.Y = 0;

            //Check DPad LEFT / RIGHT
            if (gamePadState.IsButtonDown(Buttons.DPadLeft) || keyState.IsKeyDown(Global.KeyBindings.MoveLeft))
            {
                movement.X = -1;
            }
            else
                if (gamePadState.IsButtonDown(Buttons.DPadRight) || keyState.IsKeyDown(Global.KeyBindings.MoveRight))
                {
                    movement.X = 1;
                }

            //Check DPad UP / DOWN
            if (gamePadState.IsButtonDown(Buttons.DPadUp) || keyState.IsKeyDown(Global.KeyBindings.MoveUp))
            {
                movement.Y = -1;
            }
            else
                if (gamePadState.IsButtonDown(Buttons.DPadDown) || keyState.IsKeyDown(Global.KeyBindings.MoveDown))
                {
                    movement.Y = 1;
                }

            // Positive Y (stick or D-pad down) advances the move pair; negative Y goes back.
            if (movement.Y > 0)
            {
                if (!holdingup) MoveAdvance();
                holdingup = true;
            }
            else holdingup = false;

            if (movement.Y < 0)
            {
                if (!holdingdown) MoveBack();
                holdingdown = true;
            }
            else holdingdown = false;

            // Slot One is never toggled here, so it stays active. Other slots join with Start and
            // leave with B or on disconnect; since the checks run in order, B or a disconnect in
            // the same frame beats Start.
            if (logicalGamerIndex != LogicalGamerIndex.One)
            {
                if (gamePadState.IsButtonDown(Buttons.Start)) isActive = true;
                if (gamePadState.IsButtonDown(Buttons.B)) isActive = false;
                if (!gamePadState.IsConnected) isActive = false;
            }
        }

        /// <summary>
        /// All four mapped pads are checked before any field is set. LoadContent runs last because
        /// the resetmoves call inside it needs logicalGamerIndex and type.
        /// </summary>
        public PlayerMoveIcon(ContentManager content, Vector2 position, String labelstring, TaskForceMember type, LogicalGamerIndex logicalGamerIndex)
        {
            GamePadState g1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState g2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState g3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState g4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!g1.IsConnected && !g2.IsConnected && !g3.IsConnected && !g4.IsConnected) KeyBoardOnly = true;


            this.logicalGamerIndex = logicalGamerIndex;
            this.position = position;
            this.content = content;
            labelString = labelstring;
            this.type = type;
            // Other slots start active if Global.playerisactive says so; that array is indexed by
            // the physical PlayerIndex, not the logical slot.
            if (logicalGamerIndex == LogicalGamerIndex.One) isActive = true;
            else if (Global.playerisactive[(int)(LogicalGamer.GetPlayerIndex(logicalGamerIndex))]) isActive = true;
            frame = (int)type;
            color = Color.White;

            LoadContent();
        }

        Texture2D iconimage;
        Texture2D a_button, b_button, x_button, y_button, lt_button, rt_button, plus, comma;
        SpriteFont hudFont, smallhudFont;      

        /// <summary>
        /// Borrows the button images and fonts from Global.ScreenManager, then creates the
        /// animation on the current frame and picks the first move pair.
        /// </summary>
        public void LoadContent()
        {
            a_button = Global.ScreenManager.AButtonImage;
            b_button = Global.ScreenManager.BButtonImage;
            x_button = Global.ScreenManager.XButtonImage;
            y_button = Global.ScreenManager.YButtonImage;
            lt_button = Global.ScreenManager.LTButtonImage;
            rt_button = Global.ScreenManager.RTButtonImage;
            plus = Global.ScreenManager.PlusImage;
            comma = Global.ScreenManager.CommaImage;

            hudFont = Global.ScreenManager.Font;
            smallhudFont = Global.ScreenManager.SmallFont;

            animation = new CharacterAnimation(content, 4.0f, frame, true, 0);
   
            resetmoves();
        }

        public void Update()
        {
            GetInput();
        }
        string labelString;
        /// <summary>
        /// The black copy goes one pixel down and right and is drawn first, so with sprites drawn
        /// in call order the coloured text sits on top.
        /// </summary>
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }

        Level level;
        /// <summary>
        /// Tints the label and move title lines; the constructor sets it to white.
        /// </summary>
        Color color;

        public Level Level
        {
            get { return level; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }
        /// <summary>
        /// Everything is centred on drawposition.X plus half of iconspacing, using integer
        /// division, so 101 gives 50. Most Y offsets are added to drawposition.Y, but the keyboard
        /// key lines use the fixed Y values 310 and 460.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawposition, int iconspacing)
        {
            Vector2 adjustedposition = drawposition + new Vector2((float)(iconspacing / 2), 0);

            DrawShadowedString(spriteBatch, smallhudFont, labelString, drawposition + new Vector2(10, 0), this.Color);

            Vector2 position = new Vector2(drawposition.X + iconspacing / 2, drawposition.Y + 175);
            
            if (isActive)
            {

                float textcenter;
                float textcenterb;

                // MOVE 1

                textcenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset1, 0]).X / 2;
                // Each text is centred by subtracting half its measured width. Columns 0 and 1 of
                // a movelist row are two title lines, 2 to 4 are input steps, and 5 and 6 are two
                // grey lines below them.
                textcenterb = hudFont.MeasureString(Global.movelist[(int)type, showmoveset1, 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset1, 0], adjustedposition + new Vector2(-textcenter, 250),
                this.Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset1, 1], adjustedposition + new Vector2(-textcenterb, 270),
                this.Color);

                if (KeyBoardOnly)
                {
                    // keytext carries the PRESS prefix and keytext2 does not; both get the same
                    // steps, so the shorter one can replace the longer.
                    string keytext = "PRESS ";

                    string keytext2 = "";
                    string keytextstep;

                    keytextstep = GetMoveText(Global.movelist[(int)type, showmoveset1, 2]);
                    if (keytextstep != "")
                    {
                        keytext += keytextstep;
                        keytext2 += keytextstep;                        
                    }

                    keytextstep = GetMoveText(Global.movelist[(int)type, showmoveset1, 3]);
                    if (keytextstep != "")
                    {
                        // The middle step gets a leading space unless it is a comma, and always a
                        // trailing space, so a plus reads "J + K" while a comma attaches to the
                        // step before it, giving "J, K".
                        if (keytextstep != ",") { keytext += " "; keytext2 += " "; }
                        keytext += keytextstep + " ";
                        keytext2 += keytextstep + " ";                        
                    }

                    keytextstep = GetMoveText(Global.movelist[(int)type, showmoveset1, 4]);
                    if (keytextstep != "")
                    {
                        keytext += keytextstep;
                        keytext2 += keytextstep;
                    }

                    // Drops the prefix past 16 characters. If the step texts were SPACE, + and
                    // ENTER, "PRESS SPACE + ENTER" has 19 characters, so "SPACE + ENTER" is drawn
                    // instead.
                    if (keytext.Length > 16) keytext = keytext2;

                    spriteBatch.DrawString(hudFont, keytext, new Vector2(adjustedposition.X - (hudFont.MeasureString(keytext).X / 2),
                            310), Color.Yellow);
                }
                else
                {
                    // The three icons sit 50 pixels apart on the centreline.
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset1, 2],adjustedposition + new Vector2(-50, 330));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset1, 3], adjustedposition + new Vector2(0, 330));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset1, 4], adjustedposition + new Vector2(50, 330));
                }

                textcenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset1, 5]).X / 2;
                textcenterb = hudFont.MeasureString(Global.movelist[(int)type, showmoveset1, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset1, 5], adjustedposition + new Vector2(-textcenter, 335),
                    Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset1, 6], adjustedposition + new Vector2(-textcenterb, 355),
                    Color.Gray);


                // MOVE 2

                textcenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset2, 0]).X / 2;
                // The second move uses the same layout as the first, 150 pixels lower, read from
                // showmoveset2.
                textcenterb = hudFont.MeasureString(Global.movelist[(int)type, showmoveset2, 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset2, 0], adjustedposition + new Vector2(-textcenter, 400),
                this.Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset2, 1], adjustedposition + new Vector2(-textcenterb, 420),
                this.Color);

                if (KeyBoardOnly)
                {
                
                string keytext = "PRESS ";

                string keytext2 = "";
                string keytextstep;

                keytextstep = GetMoveText(Global.movelist[(int)type, showmoveset2, 2]);
                if (keytextstep != "")
                {
                    keytext += keytextstep;
                    keytext2 += keytextstep;                    
                }

                keytextstep = GetMoveText(Global.movelist[(int)type, showmoveset2, 3]);
                if (keytextstep != "")
                {
                    if (keytextstep != ",") { keytext += " "; keytext2 += " "; }
                    keytext += keytextstep + " ";
                    keytext2 += keytextstep + " ";                    
                }


                keytextstep = GetMoveText(Global.movelist[(int)type, showmoveset2, 4]);
                if (keytextstep != "")
                {
                    keytext += keytextstep;
                    keytext2 += keytextstep;
                }

                if (keytext.Length > 16) keytext = keytext2;
                spriteBatch.DrawString(hudFont, keytext, new Vector2(adjustedposition.X - (hudFont.MeasureString(keytext).X / 2),
                        460), Color.Yellow);

                }
                else
                {
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset2, 2], adjustedposition + new Vector2(-50, 480));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset2, 3], adjustedposition + new Vector2(0, 480));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset2, 4], adjustedposition + new Vector2(50, 480));
                }
                
                textcenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset2, 5]).X / 2;
                textcenterb = hudFont.MeasureString(Global.movelist[(int)type, showmoveset2, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset2, 5], adjustedposition + new Vector2(-textcenter, 485),
                    Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset2, 6], adjustedposition + new Vector2(-textcenterb, 505),
                    Color.Gray);



                // The animation, like the moves and the name, is drawn only while the panel is
                // active.
                animation.Draw(gameTime, spriteBatch, position);

                string name1;
                string name2;
                float namecenter;
                float namecenterb;

                // Each character owns two consecutive entries in characternames, shown in upper
                // case as two centred lines.
                name1 = Global.characternames[(int)type * 2].ToUpper();
                name2 = Global.characternames[(int)type * 2 + 1].ToUpper();
                namecenter = hudFont.MeasureString(name1).X / 2;
                namecenterb = hudFont.MeasureString(name2).X / 2;


                DrawShadowedString(spriteBatch, hudFont, name1, adjustedposition + new Vector2(-namecenter, 196),
                Color.Yellow);
                DrawShadowedString(spriteBatch, hudFont, name2, adjustedposition + new Vector2(-namecenterb, 216),
                Color.Yellow);

            }
            else
            {
                // An inactive panel shows only its label and a centred prompt 100 pixels below the
                // top.
                string pressstarttext = "Press Start";
                pressstarttext = pressstarttext.ToUpper();
                float pressstartcenter = hudFont.MeasureString(pressstarttext).X / 2;
                DrawShadowedString(spriteBatch, hudFont, pressstarttext, new Vector2(adjustedposition.X - pressstartcenter, adjustedposition.Y + 100), Color.Yellow);
            }

        }

        /// <summary>
        /// Turns a step code into key-binding text for keyboard-only play. B and GRAB both give the
        /// grab binding, and + and , pass through unchanged. Any other code, such as RT or LT,
        /// gives an empty string, so the caller leaves that step out.
        /// </summary>
        public string GetMoveText(string icon)
        {
            string texttodisplay = "";
            if (icon == "A") texttodisplay = Global.KeyBindings.SIMPLEJUMPString();
            else
                if (icon == "B") texttodisplay = Global.KeyBindings.SIMPLEGRABString();
                else
                    if (icon == "X") texttodisplay = Global.KeyBindings.SIMPLEPUNCHString();
                    else
                        if (icon == "Y") texttodisplay = Global.KeyBindings.SIMPLEKICKString();
                        else
                            if (icon == "SSP1") texttodisplay = Global.KeyBindings.SIMPLESPECIALString();
                            else
                                if (icon == "SSP2") texttodisplay = Global.KeyBindings.SIMPLESPECIAL2String();
                                else
                                    if (icon == "SSP3") texttodisplay = Global.KeyBindings.SIMPLESPECIAL3String();
                                    else
                                        if (icon == "HEAL") texttodisplay = Global.KeyBindings.HEALString();
                                        else
                                            if (icon == "GRAB") texttodisplay = Global.KeyBindings.SIMPLEGRABString();
                                            else
                                                if (icon == "+") texttodisplay = "+";
                                                else
                                                    if (icon == ",") texttodisplay = ",";

            return texttodisplay;
        }

        /// <summary>
        /// Maps a step code to one of the shared button images; an unknown code such as SSP1 or
        /// HEAL draws nothing.
        /// </summary>
        public void DrawMoveIcons(SpriteBatch spriteBatch, string icon, Vector2 position)
        {

            Texture2D button;
            if (icon == "A") button = a_button;
            else
                if (icon == "B") button = b_button;
                else
                    if (icon == "X") button = x_button;
                    else
                        if (icon == "Y") button = y_button;
                        else
                            if (icon == "RT") button = rt_button;
                            else
                                if (icon == "LT") button = lt_button;
                                else
                                    if (icon == "+") button = plus;
                                    else
                                        if (icon == ",") button = comma;
                                        else button = null;
            // Draws the top-left 20x20 of the image at scale 2 with its origin at the bottom
            // centre, so the 40x40 icon is centred horizontally on position and sits just above
            // it.
            if (button != null)
                spriteBatch.Draw(button, position, new Rectangle(0, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);

        }

    }
}
