/*
 * Runs one player's slot on a character-select screen. Each frame it reads that player's gamepad,
 * and the keyboard too for gamer One only, and turns presses into changes of character, move-list
 * page, ready state or joining. Update must be called every frame: it handles sign-in changes,
 * calls GetInput only while the owning screen accepts input, and drops the slot when the global
 * active flag is cleared. A character change is written straight into Global.playercharacter and
 * the player's GameConditions, so other code reads the chosen character from there. Ready and
 * cancel call back into the screen through TestIfPlayersAreReady and Quit.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    // MENU ITEMS
    class CharacterSelectIcon
    {
        /// <summary>
        /// Owning screen. It is read for AcceptInput and ViewMoveOn, and told when ready state
        /// changes or when gamer One backs out.
        /// </summary>
        CharacterSelectScreen characterselectscreen;
        /// <summary>
        /// With a scale of 2, a stick axis must pass about 0.495 before the 0.99 dead zone in
        /// GetInput lets it through.
        /// </summary>
        private const float MoveStickScale = 2.0f;
        /// <summary>
        /// Negative so that pushing the stick up gives a negative movement.Y, the same sign the
        /// d-pad up button sets.
        /// </summary>
        private const float MoveStickScaleY = -2.0f;
        /// <summary>
        /// Set once in the constructor when none of the four pads is connected. Draw then shows
        /// key-binding text in place of button images.
        /// </summary>
        private bool KeyBoardOnly = false;

        private Vector2 position;
        private CharacterAnimation animation;
        public bool isActive;
        /// <summary>
        /// Reused on every GetInput call. Each axis is rebuilt from the stick and then overridden
        /// by the d-pad or keys.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);

        LogicalGamerIndex logicalGamerIndex;

        TaskForceMember type = TaskForceMember.decapitan;
        /// <summary>
        /// Mirrors type. LoadContent passes it to the animation as the starting frame.
        /// </summary>
        int frame = 0;
        /// <summary>
        /// Index into the second dimension of Global.movelist and movesvisible for the current
        /// character. It is reset to 0 whenever the character changes.
        /// </summary>
        int showmoveset = 0;

        /// <summary>
        /// Used only by gamers other than One while inactive. It is set while Start or A is down,
        /// and Activate runs once both are released.
        /// </summary>
        bool pressedstart = false;
        /// <summary>
        /// These flags give edge detection: each action fires only on the frame its input goes from
        /// up to down, so holding a button does not repeat it.
        /// </summary>
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true so that an A press still held when the icon is created does not ready the
        /// player at once. The screen can also set it through HoldingA.
        /// </summary>
        bool holdinga = true;
        bool holdingb = false;

        Texture2D a_button;
        Texture2D b_button;
        Texture2D x_button;
        Texture2D y_button;
        Texture2D lt_button;
        Texture2D rt_button;
        Texture2D plus;
        Texture2D comma;
        SpriteFont hudFont;
        SpriteFont smallhudFont;
        /// <summary>
        /// Text drawn above the slot. It is replaced by the gamertag on sign-in change, activation
        /// and deactivation.
        /// </summary>
        string labelString;

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public TaskForceMember Type
        {
            get { return type; }
            set { type = value; }
        }

        public bool HoldingA
        {
            set { holdinga = value; }
        }

        bool isReady = false;
        public bool IsReady
        {
            get { return isReady; }
            set { isReady = value; }
        }

        /// <summary>
        /// When true, GetInput returns at once, so this icon ignores all input.
        /// </summary>
        bool allReady = false;
        public bool AllReady
        {
            get { return allReady; }
            set { allReady = value; }
        }

        Color color;
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// Steps to the next character; it does nothing once the player is ready. In HIZBOLLIAMODE
        /// it cycles alhazardous back to greenmohamed with no unlock check. Otherwise it wraps from
        /// pumpkinhead to drkarate and keeps stepping past entries whose CharactersUnlocked value
        /// is 0, unless DebugMode is on. Stepping is done by incrementing the enum value, so the
        /// order of the enum decides the order on screen.
        /// </summary>
        public void CharacterAdvance()
        {
            if (IsReady)
                return;

            Global.ScreenManager.PlayBlip1();
            if(Global.HIZBOLLIAMODE)
            {
                // Example: at alhazardous the next type is greenmohamed. From any other type the
                // enum value goes up by one.
                if (type == TaskForceMember.alhazardous)
                    type = TaskForceMember.greenmohamed;
                else
                    type++;
            }
            else
            {
                // Get a new character type
                if (type == TaskForceMember.pumpkinhead)
                    type = TaskForceMember.drkarate;
                else
                    type++;

                // Be sure that the character has been unlocked
                while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)type] == 0
                    && !Global.DebugMode)
                {
                    // Same wrap as above, so skipping locked characters past the last entry
                    // carries on from drkarate. The loop stops only at an entry whose unlock value
                    // is nonzero.
                    if (type == TaskForceMember.pumpkinhead)
                        type = TaskForceMember.drkarate;
                    else
                        type++;
                }
            }
            // Keeps the animation and the shared globals in step with type. Later code reads the
            // pick from Global.playercharacter and from the tagNewChar condition.
            frame = (int)type;
            animation.CharacterNumber = (int)type;
            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)type;
            // A new character's move list starts at entry 0. This value is not checked against
            // movesvisible.
            showmoveset = 0;
        }


        /// <summary>
        /// Mirror of CharacterAdvance: it steps backward, wrapping greenmohamed to alhazardous, or
        /// drkarate to pumpkinhead, with the same unlock skipping.
        /// </summary>
        public void CharacterBack()
        {
            if (IsReady)
                return;

            Global.ScreenManager.PlayBlip1();
            if(Global.HIZBOLLIAMODE)
            {
                if (type == TaskForceMember.greenmohamed)
                    type = TaskForceMember.alhazardous;
                else
                    type--;
            }
            else
            {
                // Get a new character type
                if (type == TaskForceMember.drkarate)
                    type = TaskForceMember.pumpkinhead;
                else
                    type--;

                // Be sure that the character has been unlocked
                while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)type] == 0
                    && !Global.DebugMode)
                {
                    // Backward wrap inside the skip loop, so passing drkarate carries on from
                    // pumpkinhead.
                    if (type == TaskForceMember.drkarate)
                        type = TaskForceMember.pumpkinhead;
                    else
                        type--;
                }
            }
            // Set the frame
            frame = (int)type;
            animation.CharacterNumber = (int)type;
            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)type;
            showmoveset = 0;
        }

        /// <summary>
        /// Moves to the next visible move-list entry for the current character. The do-while always
        /// takes at least one step, wraps at Global.numberofmovesinmovelist and skips entries whose
        /// movesvisible value is 0. Example: with 5 moves and showmoveset at 4, the next step is 0.
        /// If only one entry is visible, it comes back to that entry. There is no IsReady check, so
        /// browsing still works after the player is ready.
        /// </summary>
        public void MoveAdvance()
        {
            Global.ScreenManager.PlayBlip1();

            // Increment the show move set value
            do
            {
                showmoveset++;
                if (showmoveset >= Global.numberofmovesinmovelist)
                    showmoveset = 0;
            } while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset] == 0);
        }

        /// <summary>
        /// Mirror of MoveAdvance. Stepping back from 0 wraps to numberofmovesinmovelist - 1,
        /// skipping hidden entries.
        /// </summary>
        public void MoveBack()
        {
            Global.ScreenManager.PlayBlip1();

            // decrement the show move set value
            do
            {
                showmoveset--;
                if (showmoveset < 0)
                    showmoveset = Global.numberofmovesinmovelist-1;
            } while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset] == 0);
        }

        /// <summary>
        /// Reads input once per frame. Keyboard keys count only when this slot is gamer One. The
        /// order is: bumpers, A and B, stick, d-pad overrides, turning movement into actions, and
        /// finally the join flow for other gamers.
        /// </summary>
        public void GetInput()
        {
            if (allReady)
                return;

            GamePadState padState = GamePad.GetState(LogicalGamer.GetPlayerIndex(logicalGamerIndex));
            KeyboardState keyboardState = Keyboard.GetState();

            // The left bumper or the LB key steps the character back, once per press.
            if (padState.IsButtonDown(Buttons.LeftShoulder) || (keyboardState.IsKeyDown(Global.KeyBindings.LB) && logicalGamerIndex == LogicalGamerIndex.One))
            {
                if(!holdingleftbumper)
                    CharacterBack();
                holdingleftbumper = true;
            }
            else
                holdingleftbumper = false;
            if (padState.IsButtonDown(Buttons.RightShoulder) || (keyboardState.IsKeyDown(Global.KeyBindings.RB) && logicalGamerIndex == LogicalGamerIndex.One))
            {
                if (!holdingrightbumper)
                    CharacterAdvance();
                holdingrightbumper = true;
            }
            else
                holdingrightbumper = false;

            // Check if player is ready
            if (padState.IsButtonDown(Buttons.A) || (keyboardState.IsKeyDown(Global.KeyBindings.A) && logicalGamerIndex == LogicalGamerIndex.One))
            {
                // A press edge. MakeReady returns early if the slot is inactive, already ready, or
                // the screen's ViewMoveOn is false.
                if (!holdinga)
                    MakeReady();
                holdinga=true;
            }
            else
                holdinga = false;

            // Check if player is cancelling
            if (padState.IsButtonDown(Buttons.B) || (keyboardState.IsKeyDown(Global.KeyBindings.B) && logicalGamerIndex == LogicalGamerIndex.One))
            {
                // B press edge. Cancel unreadies first; a second press leaves the slot, or quits
                // the screen for gamer One.
                if (!holdingb)
                    Cancel();
                holdingb = true;
            }
            else
                holdingb = false;

            // Move the player based on stick movement
            movement.X = padState.ThumbSticks.Left.X * MoveStickScale;
            // Dead zone. Example: a stick X of 0.4 scales to 0.8 and is zeroed, while 0.6 scales
            // to 1.2 and counts.
            if (Math.Abs(movement.X) < 0.99f) movement.X = 0.0f;
            movement.Y = padState.ThumbSticks.Left.Y * MoveStickScaleY;
            if (Math.Abs(movement.Y) < 0.99f) movement.Y = 0.0f;

            // Verify status of d-pad
            // Move left
            if (padState.IsButtonDown(Buttons.DPadLeft) || (keyboardState.IsKeyDown(Global.KeyBindings.MoveLeft) && logicalGamerIndex == LogicalGamerIndex.One))
            {
                // A d-pad or key press overwrites the stick value. Left is tested before right, so
                // left wins when both are held.
                movement.X = -1;
            }
            else if (padState.IsButtonDown(Buttons.DPadRight) || (keyboardState.IsKeyDown(Global.KeyBindings.MoveRight) && logicalGamerIndex == LogicalGamerIndex.One))
            {
                movement.X = 1;
            }

            // Move Up
            if (padState.IsButtonDown(Buttons.DPadUp) || (keyboardState.IsKeyDown(Global.KeyBindings.MoveUp) && logicalGamerIndex == LogicalGamerIndex.One))
            {
                // Up is tested before down, so up wins when both are held.
                movement.Y = -1;
            }
            // Move Down
            else if (padState.IsButtonDown(Buttons.DPadDown) || (keyboardState.IsKeyDown(Global.KeyBindings.MoveDown) && logicalGamerIndex == LogicalGamerIndex.One))
            {
                movement.Y = 1;
            }

            // Control character advance
            if (movement.X > 0)
            {
                // Right, from stick, d-pad or key, advances the character on the press edge only.
                if (!holdingright)
                    CharacterAdvance();
                holdingright = true;
            }
            else
                holdingright = false;

            // Control character back
            if (movement.X < 0)
            {
                if (!holdingleft)
                    CharacterBack();
                holdingleft = true;
            }
            else
                holdingleft = false;

            // Control moveset advance
            if (movement.Y > 0)
            {
                // Positive Y comes from DPadDown, the down key or the stick pushed down, and it
                // advances the move list.
                if (!holdingup)
                    MoveAdvance();
                holdingup = true;
            }
            else
                holdingup = false;

            // Control moveset back
            if (movement.Y < 0)
            {
                // Negative Y comes from up input and steps the move list back.
                if (!holdingdown)
                    MoveBack();
                holdingdown = true;
            }
            else
                holdingdown = false;


            // Check if player is pressing start
            if (logicalGamerIndex != LogicalGamerIndex.One)
            {
                // Join flow for gamers Two to Four; gamer One is made active in the constructor.
                // The slot activates on the release after Start or A was pressed, so the joining
                // press itself cannot also ready the player.
                if (!isActive)
                {
                    if (padState.IsButtonDown(Buttons.Start) || padState.IsButtonDown(Buttons.A))
                        pressedstart = true;
                    if (padState.IsButtonUp(Buttons.Start) && padState.IsButtonUp(Buttons.A) && pressedstart)
                        Activate();
                }
                else
                {
                    // No edge check here: while A is held MakeReady is called every frame, and its
                    // isReady guard stops repeats.
                    if (padState.IsButtonDown(Buttons.A))
                        MakeReady();
                }

                // A disconnected pad drops the slot and clears the shared flag. isReady is left as
                // it is.
                if (!padState.IsConnected)
                {
                    isActive = false;
                    Global.playerisactive[(int)logicalGamerIndex] = false;
                }
            }
            

        }


        /// <summary>
        /// Checks whether any of the four pads is connected, stores the slot's identity and start
        /// type, sets the initial active state, then loads content. LoadContent uses frame, so
        /// frame must be set first.
        /// </summary>
        public CharacterSelectIcon(CharacterSelectScreen characterselectscreen, Vector2 position, string labelstring, TaskForceMember type, LogicalGamerIndex logicalGamerIndex)
        {
            // A check is made to make sure that there is a connected gamepad
            GamePadState padState1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState padState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState padState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState padState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Evaluated only here, so connecting a pad later does not switch the display back to
            // button images.
            if (!padState1.IsConnected && !padState2.IsConnected && !padState3.IsConnected && !padState4.IsConnected)
                KeyBoardOnly = true;

            this.logicalGamerIndex = logicalGamerIndex; 

            this.position = position;
            labelString = labelstring;
            this.type = type;
            this.characterselectscreen = characterselectscreen;
            
            // Gamer One is always active. Other gamers start active only if the shared
            // playerisactive flag is already set.
            if (logicalGamerIndex == LogicalGamerIndex.One)
            {
                isActive = true;
            }
            else if(Global.playerisactive[(int)logicalGamerIndex])
            {
                isActive = true;
            }

            frame = (int)type;
            color = Color.White;
            LoadContent();
        }

        /// <summary>
        /// Takes shared textures and fonts from the ScreenManager, builds the animation at the
        /// current frame and resets the player's move-list visibility, which MoveAdvance and
        /// MoveBack then read. Draw depends on all of this, so it must run first.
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

            // Create icon animation
            animation = new CharacterAnimation(null, 6, frame, true, 0);
            // Init move list image drawing booleans
            Global.playerglobals[(int)logicalGamerIndex].InitMoveListVisibility();
        }

        public void Update()
        {
            // A sign-in change is handled once: the flag is cleared here. Cancel then unreadies
            // the player, or, if not ready, drops the slot; for gamer One it quits the screen.
            if (Global.signedinplayerchanged[(int)logicalGamerIndex])
            {
                labelString = Global.playergamertag[(int)logicalGamerIndex];
                Global.signedinplayerchanged[(int)logicalGamerIndex] = false;
                Cancel();
            }
            if (characterselectscreen.AcceptInput)
                GetInput();
            // The shared flag may be cleared by other code. When that happens this icon follows it
            // and shows the gamertag again.
            if (!Global.playerisactive[(int)logicalGamerIndex] && isActive)
            {
                isActive = false;
                labelString = Global.playergamertag[(int)logicalGamerIndex];
            }
        }

        /// <summary>
        /// Joins the slot: it marks it active locally and globally, fixes the pad mapping,
        /// refreshes gamertags, then loads saved progress for this player.
        /// </summary>
        public void Activate()
        {
            isActive = true;
            pressedstart = false;
            Global.playerisactive[(int)logicalGamerIndex] = true;
            // If this gamer maps to the same PlayerIndex as gamer One, it is reassigned to
            // PlayerIndex.One.
            if (LogicalGamer.GetPlayerIndex(logicalGamerIndex) == LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One))
                LogicalGamer.SetPlayerIndex(logicalGamerIndex, PlayerIndex.One);
            // Gamertags are refreshed before the label reads Global.playergamertag.
            Global.ScreenManager.GetGamers();
            labelString = Global.playergamertag[(int)logicalGamerIndex];

            // LoadProgressOnePlayer takes the gamer's index plus one.
            Global.LoadProgressOnePlayer((int)logicalGamerIndex+1);
        }

        /// <summary>
        /// Readies the player only if the slot is active, not already ready, and the screen's
        /// ViewMoveOn is true. The sound plays at 0.25 times the effects volume.
        /// </summary>
        public void MakeReady()
        {
            if (!isActive || isReady ||
                !characterselectscreen.ViewMoveOn)
                return;
            Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
            isReady = true;
            // Called after isReady is set so the screen's check sees the new state.
            characterselectscreen.TestIfPlayersAreReady();
        }

        /// <summary>
        /// Back-out in two stages. A ready player is only unreadied. A second cancel removes a
        /// non-One gamer from the game, or quits the screen when it comes from gamer One.
        /// </summary>
        public void Cancel()
        {
            if (isReady)
            {
                isReady = false;
                return;
            }
            else
            {
                if(logicalGamerIndex != LogicalGamerIndex.One)
                {
                    isActive = false;
                    Global.playerisactive[(int)logicalGamerIndex] = false;
                    labelString = Global.playergamertag[(int)logicalGamerIndex];
                    characterselectscreen.TestIfPlayersAreReady();
                }
                else
                {
                    characterselectscreen.Quit();
                }
            }
        }

        /// <summary>
        /// Draws three black copies offset by (1,1), (1,2) and (2,1) before the coloured text, so
        /// the text sits on a drop shadow toward the lower right.
        /// </summary>
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 2.0f), Color.Black);
            spriteBatch.DrawString(font, value, position + new Vector2(2.0f, 1.0f), Color.Black);

            spriteBatch.DrawString(font, value, position, color);
        }

        /// <summary>
        /// Draws the label, the READY tag and, when active, the character animation, name and
        /// current move-list entry, or a prompt when inactive. iconposition is the centre of a
        /// column iconspacing wide, found by integer division.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawposition, int iconspacing)
        {
            Vector2 iconposition = drawposition + new Vector2(iconspacing / 2, 0);
            string labelline1 = "";
            string labelline2 = "";
            // A label longer than 18 characters is split after 17, and the second part is capped
            // at 15 characters plus "..". Example: a 40-character tag gives 17 characters, then 15
            // characters and "..". An 18-character tag still fits on one line.
            if (labelString.Length > 18)
            {
                labelline1 = labelString.Substring(0, 17);
                labelline2 = labelString.Substring(17);
                if(labelline2.Length > 15)
                {
                    labelline2 = labelline2.Substring(0, 15);
                    labelline2 += "..";
                }
                DrawShadowedString(spriteBatch, smallhudFont, labelline1, drawposition + new Vector2(20, -5), Color);
                DrawShadowedString(spriteBatch, smallhudFont, labelline2, drawposition + new Vector2(20, 10), Color);
            }
            else
                DrawShadowedString(spriteBatch, smallhudFont, labelString, drawposition + new Vector2(15, 50), Color);

            // Draws READY one letter per row, 20 pixels apart, starting 90 pixels below
            // drawposition.
            if (isReady)
            {
                int readyoffsetY = 50;
                DrawShadowedString(spriteBatch, hudFont, "R", drawposition + new Vector2(20, 40+readyoffsetY), Color.OrangeRed);
                DrawShadowedString(spriteBatch, hudFont, "E", drawposition + new Vector2(20, 60+readyoffsetY), Color.OrangeRed);
                DrawShadowedString(spriteBatch, hudFont, "A", drawposition + new Vector2(20, 80+readyoffsetY), Color.OrangeRed);
                DrawShadowedString(spriteBatch, hudFont, "D", drawposition + new Vector2(20, 100+readyoffsetY), Color.OrangeRed);
                DrawShadowedString(spriteBatch, hudFont, "Y", drawposition + new Vector2(20, 120+readyoffsetY), Color.OrangeRed);
            }

            // A separate variable from iconposition. The animation is drawn at 345 pixels down.
            Vector2 iconPosition = new Vector2(drawposition.X + iconspacing / 2, drawposition.Y + 325);
            // Animate charactmer
            iconPosition.Y += 20;

            if (isActive)
            {
                // Each move-list entry uses column 0 and column 1 for two text lines, columns 2 to
                // 4 for input icons and columns 5 and 6 for gray notes. Every string is centred by
                // subtracting half its measured width.
                float textlength = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 0]).X / 2;
                float nametextlength = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 1]).X / 2;
                float moveinputlength1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2;
                float moveinputlength2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2;
                textlength = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 0]).X / 2;
                nametextlength = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 1]).X / 2;

                // Shifts all move-list text 30 pixels lower.
                iconposition.Y += 30;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 0], iconposition + new Vector2(-textlength, 380), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 1], iconposition + new Vector2(-nametextlength, 400), Color);

                // Builds key names for columns 2 to 4 through GetMoveText, skipping empty ones. A
                // space goes before the column 3 text unless that text is a comma. Example: if the
                // three columns yield J, + and K, the result is "PRESS J + K"; with a comma
                // instead of + it becomes "PRESS J, K".
                if (KeyBoardOnly == true)
                {
                    string keyboardmovetext = "PRESS ";
                    string shortkeyboardmovetext = "";
                    string keytext = "";
                    keytext = GetMoveText(Global.movelist[(int)type, showmoveset, 2]);
                    if(keytext != "")
                    {
                        keyboardmovetext += keytext;
                        shortkeyboardmovetext += keytext;
                    }
                    keytext = GetMoveText(Global.movelist[(int)type, showmoveset, 3]);
                    if (keytext != "")
                    {
                        if (keytext != ",")
                        {
                            keyboardmovetext += " ";
                            shortkeyboardmovetext += " ";
                        }
                        keyboardmovetext += keytext + " ";
                        shortkeyboardmovetext += keytext + " ";
                    }
                    keytext = GetMoveText(Global.movelist[(int)type, showmoveset, 4]);
                    if (keytext != "")
                    {
                        keyboardmovetext += (keytext);
                        shortkeyboardmovetext += (keytext);
                    }

                    // If the line is longer than 16 characters, it is shown without the "PRESS "
                    // prefix.
                    if (keyboardmovetext.Length > 16)
                        keyboardmovetext = shortkeyboardmovetext;
                    spriteBatch.DrawString(hudFont, keyboardmovetext, new Vector2(iconposition.X - hudFont.MeasureString(keyboardmovetext).X / 2,
                            iconposition.Y + 430), new Color(255, 255, 0));
                }
                else
                {
                    // Pad mode draws the three input icons 50 pixels apart around the column
                    // centre.
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 2], iconposition + new Vector2(-50, 460));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 3], iconposition + new Vector2(0, 460));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 4], iconposition + new Vector2(50, 460));
                }

                moveinputlength1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2;
                moveinputlength2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 5], iconposition + new Vector2(-moveinputlength1, 465), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 6], iconposition + new Vector2(-moveinputlength2, 485), Color.Gray);

                animation.Draw(gameTime, spriteBatch, iconPosition);

                // Draw name of character
                string charactername1 = Global.characternames[(int)type * 2].ToUpper();
                // Global.characternames holds two lines per character, so type 3 reads entries 6
                // and 7.
                string charactername2 = Global.characternames[(int)type * 2 + 1].ToUpper();

                moveinputlength1 = hudFont.MeasureString(charactername1).X / 2;
                moveinputlength2 = hudFont.MeasureString(charactername2).X / 2;
                DrawShadowedString(spriteBatch, hudFont, charactername1, iconposition + new Vector2(-moveinputlength1, 326), Color.Yellow);
                DrawShadowedString(spriteBatch, hudFont, charactername2, iconposition + new Vector2(-moveinputlength2, 346), Color.Yellow);
            }
            else
            {
                // The prompt is shifted a further 10 pixels left of its centred position.
                string pressstarttext = "Press Start";
                pressstarttext = pressstarttext.ToUpper();

                float textlength = hudFont.MeasureString(pressstarttext).X / 2;
                DrawShadowedString(spriteBatch, hudFont, pressstarttext, new Vector2(iconposition.X - (textlength + 10), iconposition.Y + 100), Color.Yellow);
            }
        }


        /// <summary>
        /// Another layout. It shows two consecutive move-list entries, showmoveset and showmoveset
        /// + 1, with a lime READY tag and gray names. It always draws button icons, whatever
        /// KeyBoardOnly says.
        /// </summary>
        public void DrawOld(GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawposition, int iconspacing)
        {
            Vector2 iconposition = drawposition + new Vector2(iconspacing / 2, 0);
            DrawShadowedString(spriteBatch, smallhudFont, labelString, drawposition + new Vector2(10, 0), Color);

            if (isReady)
            {
                DrawShadowedString(spriteBatch, hudFont, "R", drawposition + new Vector2(20, 40), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "E", drawposition + new Vector2(20, 60), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "A", drawposition + new Vector2(20, 80), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "D", drawposition + new Vector2(20, 100), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "Y", drawposition + new Vector2(20, 120), Color.Lime);
            }

            // In this layout the animation sits 175 pixels down.
            Vector2 iconPosition = new Vector2(drawposition.X + iconspacing / 2, drawposition.Y + 175);

            if (isActive)
            {
                float textlength = hudFont.MeasureString(Global.movelist[(int)type,showmoveset,0]).X / 2;
                float nametextlength = hudFont.MeasureString(Global.movelist[(int)type,showmoveset,1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type,showmoveset,0], iconposition + new Vector2(-textlength, 230), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type,showmoveset,1], iconposition + new Vector2(-nametextlength, 250), Color);
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 2], iconposition + new Vector2(-50, 310));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 3], iconposition + new Vector2(0, 310));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 4], iconposition + new Vector2(50, 310));

                float moveinputlength1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2;
                float moveinputlength2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 5], iconposition + new Vector2(-moveinputlength1, 315), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 6], iconposition + new Vector2(-moveinputlength2, 335), Color.Gray);


                // The second entry is read at index showmoveset + 1, with no wrap and no
                // visibility check.
                textlength = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 0]).X / 2;
                nametextlength = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 0], iconposition + new Vector2(-textlength, 380), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 1], iconposition + new Vector2(-nametextlength, 400), Color);
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 2], iconposition + new Vector2(-50, 460));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 3], iconposition + new Vector2(0, 460));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 4], iconposition + new Vector2(50, 460));

                moveinputlength1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 5]).X / 2;
                moveinputlength2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 5], iconposition + new Vector2(-moveinputlength1, 465), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 6], iconposition + new Vector2(-moveinputlength2, 485), Color.Gray);

                // Draw character in the middle
                animation.Draw(gameTime, spriteBatch, iconPosition);

                // Draw name of character
                nametextlength = hudFont.MeasureString(Global.characternames[(int)type * 2]).X / 2;
                moveinputlength2 = hudFont.MeasureString(Global.characternames[(int)type * 2 + 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2], iconposition + new Vector2(-nametextlength, 176), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2 + 1], iconposition + new Vector2(-moveinputlength2, 196), Color.Gray);
            }
            else
            {
                float textlength = hudFont.MeasureString("Press Start").X / 2;
                DrawShadowedString(spriteBatch, hudFont, "Press Start", new Vector2(iconposition.X - textlength, iconposition.Y + 100), Color.Gray);
            }
        }

        /// <summary>
        /// Turns a move-list icon code into the name of the bound key. "B" and "GRAB" both give the
        /// grab binding, and "+" and "," pass through unchanged. Any other code, including "RT" and
        /// "LT", gives an empty string, which Draw skips.
        /// </summary>
        public string GetMoveText(string icon)
        {
            string keytext = "";
            if (icon == "A")
                keytext = Global.KeyBindings.SIMPLEJUMPString();
            else if (icon == "B")
                keytext = Global.KeyBindings.SIMPLEGRABString();
            else if (icon == "X")
                keytext = Global.KeyBindings.SIMPLEPUNCHString();
            else if (icon == "Y")
                keytext = Global.KeyBindings.SIMPLEKICKString();
            else if (icon == "SSP1")
                keytext = Global.KeyBindings.SIMPLESPECIALString();
            else if (icon == "SSP2")
                keytext = Global.KeyBindings.SIMPLESPECIAL2String();
            else if (icon == "SSP3")
                keytext = Global.KeyBindings.SIMPLESPECIAL3String();
            else if (icon == "HEAL")
                keytext = Global.KeyBindings.HEALString();
            else if (icon == "GRAB")
                keytext = Global.KeyBindings.SIMPLEGRABString();
            else if (icon == "+")
                keytext += "+";
            else if (icon == ",")
                keytext += ",";

            return keytext;
        }

        /// <summary>
        /// Turns an icon code into a shared button texture; unknown codes, such as "SSP1" or
        /// "HEAL", draw nothing. The top-left 20x20 of the texture is drawn at scale 2 with origin
        /// (10,20), so a 40x40 icon has its bottom centre on position.
        /// </summary>
        public void DrawMoveIcons(SpriteBatch spriteBatch, string icon, Vector2 position)
        {
            Texture2D texture = null;
            if (icon == "A")
                texture = a_button;
            else if (icon == "B")
                texture = b_button;
            else if (icon == "X")
                texture = x_button;
            else if (icon == "Y")
                texture = y_button;
            else if (icon == "RT")
                texture = rt_button;
            else if (icon == "LT")
                texture = lt_button;
            else if (icon == "+")
                texture = plus;
            else if (icon == ",")
                texture = comma;
            else texture = null;

            if (texture != null)
                spriteBatch.Draw(texture, position, new Rectangle(0, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2.0f, SpriteEffects.None, 1f);
        }
    }
}
