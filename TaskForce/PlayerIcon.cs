/*
 * Runs one player's slot on the character-select screen. Each Update polls that player's gamepad
 * and the shared keyboard, and acts only on the frame a control goes from up to down. Bumpers and
 * horizontal stick or d-pad cycle characters, vertical input pages the move list, A readies and B
 * backs out. The chosen character and active flag are written into shared Global arrays, and
 * readiness is reported to the owning Level through TestIfPlayersAreReady. The constructor must
 * run LoadContent after setting type, since the animation is built from frame, and Draw then
 * renders the slot from type and showmoveset.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace TaskForce
{
    class PlayerIcon
    {
        /// <summary>
        /// Rebuilt on every GetInput call from stick, d-pad and keys; X picks the character and Y
        /// pages the move list, so only its sign matters after the dead zone.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);
        TaskForceMember type = TaskForceMember.decapitan;
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        /// <summary>
        /// Full stick deflection of 1.0 becomes 2.0, so the 0.5 dead zone in GetInput ignores
        /// deflections below 0.25.
        /// </summary>
        private const float MoveStickScale = 2.0f;
        /// <summary>
        /// Negative so that pushing the stick up gives a negative Y, matching the keyboard and
        /// d-pad where up sets -1.
        /// </summary>
        private const float MoveStickScaleY = -2.0f;
        Vector2 position;
        CharacterAnimation animation;
        public bool isActive;
        /// <summary>
        /// Indexes Global.playerglobals, Global.playercharacter and Global.playerisactive, and maps
        /// to a physical pad through LogicalGamer.
        /// </summary>
        LogicalGamerIndex logicalGamerIndex;
        /// <summary>
        /// Character index handed to CharacterAnimation when it is created; kept equal to (int)type
        /// afterwards.
        /// </summary>
        int frame = 0;
        /// <summary>
        /// Row of Global.movelist shown for the current character, kept in
        /// 0..numberofmovesinmovelist-1 by MoveAdvance and MoveBack.
        /// </summary>
        int showmoveset = 0;
        /// <summary>
        /// Latched when Start goes down; Activate runs only once Start is released after that.
        /// </summary>
        bool pressedstart = false;
        /// <summary>
        /// Each holding flag remembers whether its control was down last frame, so an action fires
        /// once per press rather than every frame it is held.
        /// </summary>
        bool holdingleftbumper = false, holdingrightbumper = false;
        bool holdingleft = false, holdingright = false, holdingup = false, holdingdown = false;
        /// <summary>
        /// holdinga starts true, so an A press still held when the slot is built does not call
        /// MakeReady until it is released and pressed again.
        /// </summary>
        bool holdinga = true, holdingb = false;
        /// <summary>
        /// allReady makes GetInput return at once, freezing every input including Start and
        /// disconnect handling.
        /// </summary>
        bool isReady = false, allReady = false;
        Texture2D a_button, b_button, x_button, y_button, lt_button, rt_button;
        Texture2D plus, comma;
        SpriteFont hudFont, smallhudFont;
        string labelString;
        public TaskForceMember Type
        {
            get { return type; }
            set { type = value; }
        }
        Level level;
        /// <summary>
        /// Write-only, so the owner can reset the A edge state from outside.
        /// </summary>
        public bool HoldingA
        {
            set { holdinga = value; }
        }
        public bool IsReady
        {
            get { return isReady; }
            set { isReady = value; }
        }
        public bool AllReady
        {
            get { return allReady; }
            set { allReady = value; }
        }
        public Level Level
        {
            get { return level; }
        }
        private Color color;
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }
        /// <summary>
        /// Steps to the next character with wraparound and publishes the choice; does nothing once
        /// ready, so a readied pick stays fixed.
        /// </summary>
        public void CharacterAdvance()
        {
            if (IsReady) return;
            // In this mode the range is greenmohamed..alhazardous and unlock state is not checked.
            if (Global.HIZBOLLIAMODE)
            {
                if (type == TaskForceMember.alhazardous)
                    type = TaskForceMember.greenmohamed;
                else type = (TaskForceMember)((int)type + 1);
            }
            else
            {

                if (type == TaskForceMember.pumpkinhead)
                    type = TaskForceMember.drkarate;
                else type = (TaskForceMember)((int)type + 1);
                // Skips characters whose unlock entry is 0, wrapping as needed; the loop ends only
                // when it reaches an unlocked character, so at least one in the range must be
                // unlocked.
                while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)type] == 0)
                {
                    if (type == TaskForceMember.pumpkinhead)
                        type = TaskForceMember.drkarate;
                    else type = (TaskForceMember)((int)type + 1);
                }
            }
            // All four stores keep the animation, the shared character choice and the tagNewChar
            // condition in step; moving from index 3 to 4 sets each of them to 4.
            frame = (int)type;
            animation.CharacterNumber = (int)type;
            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)type;

        }
        /// <summary>
        /// Mirror of CharacterAdvance, stepping backwards and wrapping from the first character to
        /// the last.
        /// </summary>
        public void CharacterBack()
        {
            if (IsReady) return;
            if (Global.HIZBOLLIAMODE)
            {
                if (type == TaskForceMember.greenmohamed)
                    type = TaskForceMember.alhazardous;
                else type = (TaskForceMember)((int)type - 1);
            }
            else
            {

                // Wraps from drkarate back to pumpkinhead before the unlock check runs.
                if (type == TaskForceMember.drkarate)
                    type = TaskForceMember.pumpkinhead;
                else type = (TaskForceMember)((int)type - 1);
                // Same skip as in CharacterAdvance, walking downward until an unlocked entry is
                // found.
                while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)type] == 0)
                {
                    if (type == TaskForceMember.drkarate)
                        type = TaskForceMember.pumpkinhead;
                    else type = (TaskForceMember)((int)type - 1);
                }
            }
            frame = (int)type;
            animation.CharacterNumber = (int)type;
            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)type;
        }
        /// <summary>
        /// With five moves in the list, showmoveset goes 3, 4, then wraps to 0.
        /// </summary>
        public void MoveAdvance()
        {
            showmoveset++;
            if (showmoveset >= Global.numberofmovesinmovelist)
                showmoveset = 0;
        }
        /// <summary>
        /// With five moves, going back from 0 wraps to 4.
        /// </summary>
        public void MoveBack()
        {
            showmoveset--;
            if (showmoveset < 0)
                showmoveset = Global.numberofmovesinmovelist - 1;
        }
        /// <summary>
        /// Called each frame from Update; reads pad and keyboard and converts presses into calls to
        /// the selection and ready methods.
        /// </summary>
        public void GetInput()
        {
            if (allReady) return;
            GamePadState currentState = GamePad.GetState(LogicalGamer.GetPlayerIndex(logicalGamerIndex));
            KeyboardState keyboardstate = Keyboard.GetState();
            // Get LB state
            if (currentState.IsButtonDown(Buttons.LeftShoulder) || keyboardstate.IsKeyDown(Global.KeyBindings.LB))
            {
                // Acts only on the first frame the bumper is down; holding it does not keep
                // cycling.
                if (!holdingleftbumper)
                    CharacterBack();
                holdingleftbumper = true;
            }
            else holdingleftbumper = false;

            // Get RB state
            if (currentState.IsButtonDown(Buttons.RightShoulder) || keyboardstate.IsKeyDown(Global.KeyBindings.RB))
            {
                // The flag assignment is a separate statement, so it runs on every frame the
                // bumper is down, not only when CharacterAdvance is called.
                if (!holdingrightbumper)
                    CharacterAdvance(); holdingrightbumper = true;
            }
            else holdingrightbumper = false;

            // Get A state
            if (currentState.IsButtonDown(Buttons.A) || keyboardstate.IsKeyDown(Global.KeyBindings.A))
            {
                // MakeReady itself refuses when the slot is inactive or already ready.
                if (!holdinga) MakeReady();
                holdinga = true;
            }
            else holdinga = false;

            // Get B state
            if (currentState.IsButtonDown(Buttons.B) || keyboardstate.IsKeyDown(Global.KeyBindings.B))
            {
                if (!holdingb)
                    Cancel();
                holdingb = true;
            }
            else holdingb = false;

            // Get Xbox Pad movement
            movement.X = currentState.ThumbSticks.Left.X * MoveStickScale;
            // Dead zone: a stick X of 0.2 scales to 0.4 and is zeroed, while 0.3 scales to 0.6 and
            // counts as movement.
            if (Math.Abs(movement.X) < .5f)
                movement.X = 0;
            movement.Y = currentState.ThumbSticks.Left.Y * MoveStickScaleY;
            if (Math.Abs(movement.Y) < .5f)
                movement.Y = 0;


            // Get keyboard movement
            if (keyboardstate.IsKeyDown(Global.KeyBindings.MoveLeft) || currentState.IsButtonDown(Buttons.DPadLeft))
            {
                // Digital left or right overwrites the stick value with a unit step; left wins
                // when both are held.
                movement.X = -1;
            }
            else if (keyboardstate.IsKeyDown(Global.KeyBindings.MoveRight) || currentState.IsButtonDown(Buttons.DPadRight))
            {
                movement.X = 1;
            }
            // Same override for vertical input; up wins when both are held.
            if (keyboardstate.IsKeyDown(Global.KeyBindings.MoveUp) || currentState.IsButtonDown(Buttons.DPadUp))
            {
                movement.Y = -1;
            }
            else if (keyboardstate.IsKeyDown(Global.KeyBindings.MoveDown) || currentState.IsButtonDown(Buttons.DPadDown))
            {
                movement.Y = 1;
            }
            // Any positive X after the overrides advances the character once per push, whether it
            // came from the stick, d-pad or key.
            if (movement.X > 0)
            {
                if (!holdingright)
                    CharacterAdvance();
                holdingright = true;
            }
            else holdingright = false;
            if (movement.X < 0)
            {
                if (!holdingleft)
                    CharacterBack();
                holdingleft = true;
            }
            else holdingleft = false;
            // Positive Y (stick down or down key) pages forward through moves; negative Y pages
            // back.
            if (movement.Y > 0)
            {
                if (!holdingup)
                    MoveAdvance();
                holdingup = true;
            }
            else holdingup = false;
            if (movement.Y < 0)
            {
                if (!holdingdown)
                    MoveBack();
                holdingdown = true;
            }
            else holdingdown = false;


            // Get Start state
            if (logicalGamerIndex != LogicalGamerIndex.One)
            {
                if (currentState.IsButtonDown(Buttons.Start))
                    pressedstart = true;
                // Joining happens on release of Start, after pressedstart has latched a press.
                if (currentState.IsButtonUp(Buttons.Start) && pressedstart)
                    Activate();
                // Unlike the edge-checked A above, this calls MakeReady every frame A is held;
                // repeats return early because isReady is already set.
                if (currentState.IsButtonDown(Buttons.A))
                    MakeReady();
                // Marks the slot inactive both locally and in the shared array, so a dropped pad
                // leaves the selection.
                if (!currentState.IsConnected) // controller has been turned off
                {
                    isActive = false;
                    Global.playerisactive[(int)logicalGamerIndex] = false;
                }
            }

        }
        /// <summary>
        /// Only LogicalGamerIndex.One starts active; frame is set from type before LoadContent so
        /// the animation opens on the passed character.
        /// </summary>
        public PlayerIcon(Level level, Vector2 position, string labelstring, TaskForceMember type, LogicalGamerIndex logicalGamerIndex)
        {
            this.logicalGamerIndex = logicalGamerIndex;
            this.position = position;
            this.level = level;
            this.labelString = labelstring;
            this.type = type;
            if (logicalGamerIndex == LogicalGamerIndex.One)
                isActive = true;
            else isActive = false;
            frame = (int)type;
            color = Color.White;
            LoadContent();
        }
        /// <summary>
        /// Takes button textures, operator images and fonts from Global.ScreenManager and builds
        /// the character animation from the level's content manager; Global.ScreenManager and level
        /// must already exist.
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
            animation = new CharacterAnimation(level.Content, 7, frame, true, 0);
        }
        public void Update()
        {
            GetInput();
        }
        /// <summary>
        /// Joins the slot and clears the Start latch so a later press is needed to trigger again.
        /// </summary>
        public void Activate()
        {
            isActive = true;
            pressedstart = false;
            Global.playerisactive[(int)logicalGamerIndex] = true;
            // If this gamer resolves to the same physical pad as gamer One, it is assigned
            // PlayerIndex.One.
            if (LogicalGamer.GetPlayerIndex(logicalGamerIndex) == LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One))
                LogicalGamer.SetPlayerIndex(logicalGamerIndex, PlayerIndex.One);
        }
        /// <summary>
        /// Ignored when inactive or already ready; plays the ready sound at a quarter of the
        /// effects volume.
        /// </summary>
        public void MakeReady()
        {
            if (!isActive || isReady) return;
            Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound, .25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            isReady = true;
            // isReady is set before this call, so the level's check sees this slot as ready.
            level.TestIfPlayersAreReady();
        }
        /// <summary>
        /// B backs out one step at a time: first it clears ready, then it removes a non-first
        /// player, and only player One closes character select.
        /// </summary>
        public void Cancel()
        {
            if (isReady)
            {
                isReady = false;
                return;
            }
            if (logicalGamerIndex != LogicalGamerIndex.One)
            {
                isActive = false;
                Global.playerisactive[(int)logicalGamerIndex] = false;
                return;
            }
            level.CharacterSelectOn = false;
        }
        // Draws a string with a shadow
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }
        /// <summary>
        /// Lays out one column of width iconspacing starting at drawposition; startposition is the
        /// column's horizontal centre, e.g. drawposition (100, 50) with spacing 200 gives a centre
        /// x of 200.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawposition, int iconspacing)
        {
            Vector2 startposition = drawposition + new Vector2(iconspacing / 2, 0);
            DrawShadowedString(spriteBatch, smallhudFont, labelString, drawposition + new Vector2(10, 0), Color);
            // READY is stacked as single letters 20 pixels apart down the left edge of the column.
            if (isReady)
            {
                DrawShadowedString(spriteBatch, hudFont, "R", drawposition + new Vector2(20, 40), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "E", drawposition + new Vector2(20, 60), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "A", drawposition + new Vector2(20, 80), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "D", drawposition + new Vector2(20, 100), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "Y", drawposition + new Vector2(20, 120), Color.Lime);
            }
            Vector2 drawcharposition = new Vector2(drawposition.X + iconspacing / 2, drawposition.Y + 325f);
            if (isActive)
            {
                // Half of each measured width is subtracted from the centre to centre the text; an
                // 80-pixel string starts 40 pixels left of centre.
                float width = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 0]).X / 2f;
                float width2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 1]).X / 2f;
                float width5 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2f;
                float width6 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2f;
                // Columns 0 and 1 of a move row are title lines, 2 to 4 are icon names drawn at
                // -50, 0 and +50 from centre, and 5 and 6 are grey detail lines.
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 0], startposition + new Vector2(-width, 380), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 1], startposition + new Vector2(-width2, 400), Color);
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 2], startposition + new Vector2(-50, 460));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 3], startposition + new Vector2(0, 460));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 4], startposition + new Vector2(50, 460));
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 5], startposition + new Vector2(-width5, 465), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 6], startposition + new Vector2(-width6, 485), Color.Gray);
                animation.Draw(gameTime, spriteBatch, drawcharposition);
                // Each character has two name strings, at 2*type and 2*type+1; type 3 reads
                // entries 6 and 7.
                width5 = hudFont.MeasureString(Global.characternames[(int)type * 2]).X / 2f;
                width6 = hudFont.MeasureString(Global.characternames[(int)type * 2 + 1]).X / 2f;
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2], startposition + new Vector2(-width5, 326), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2 + 1], startposition + new Vector2(-width6, 346), Color.Gray);
            }
            else
            {
                // Inactive slots show only a centred prompt 100 pixels below the top of the
                // column.
                var width = hudFont.MeasureString("Press Start").X / 2f;
                DrawShadowedString(spriteBatch, hudFont, "Press Start", new Vector2(startposition.X - width, startposition.Y + 100f), Color.Gray);
            }
        }
        /// <summary>
        /// Same layout as Draw, but positioned higher and showing two consecutive move rows,
        /// showmoveset and the one after it, with the character drawn 175 pixels down.
        /// </summary>
        public void DrawOld(GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawposition, int iconspacing)
        {
            Vector2 startposition = drawposition + new Vector2(iconspacing / 2, 0);
            DrawShadowedString(spriteBatch, smallhudFont, labelString, drawposition + new Vector2(10, 0), Color);
            if (isReady)
            {
                DrawShadowedString(spriteBatch, hudFont, "R", drawposition + new Vector2(20, 40), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "E", drawposition + new Vector2(20, 60), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "A", drawposition + new Vector2(20, 80), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "D", drawposition + new Vector2(20, 100), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "Y", drawposition + new Vector2(20, 120), Color.Lime);
            }
            Vector2 drawcharposition = new Vector2(drawposition.X + iconspacing / 2, drawposition.Y + 175f);
            if (isActive)
            {
                float width = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 0]).X / 2f;
                float width2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 1]).X / 2f;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 0], startposition + new Vector2(-width, 230), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 1], startposition + new Vector2(-width2, 250), Color);
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 2], startposition + new Vector2(-50, 310));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 3], startposition + new Vector2(0, 310));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 4], startposition + new Vector2(50, 310));
                var width5 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2f;
                var width6 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2f;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 5], startposition + new Vector2(-width5, 315), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 6], startposition + new Vector2(-width6, 335), Color.Gray);
                width = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 0]).X / 2f;
                width2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 1]).X / 2f;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 0], startposition + new Vector2(-width, 380), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 1], startposition + new Vector2(-width2, 400), Color);
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 2], startposition + new Vector2(-50, 460));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 3], startposition + new Vector2(0, 460));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 4], startposition + new Vector2(50, 460));
                width5 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 5]).X / 2f;
                width6 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 6]).X / 2f;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 5], startposition + new Vector2(-width5, 465), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 6], startposition + new Vector2(-width6, 485), Color.Gray);
                animation.Draw(gameTime, spriteBatch, drawcharposition);
                width5 = hudFont.MeasureString(Global.characternames[(int)type * 2]).X / 2f;
                width6 = hudFont.MeasureString(Global.characternames[(int)type * 2 + 1]).X / 2f;
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2], startposition + new Vector2(-width5, 176), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2 + 1], startposition + new Vector2(-width6, 196), Color.Gray);
            }
            else
            {
                var width = hudFont.MeasureString("Press Start").X / 2f;
                DrawShadowedString(spriteBatch, hudFont, "Press Start", new Vector2(startposition.X - width, startposition.Y + 100f), Color.Gray);
            }
        }
        /// <summary>
        /// Maps an icon name to its texture; any other name, including an empty one, draws nothing.
        /// </summary>
        public void DrawMoveIcons(SpriteBatch spriteBatch, string icon, Vector2 position)
        {
            Texture2D texture = icon == "A" ? a_button : icon == "B" ? b_button : icon == "X" ? x_button :
                icon == "Y" ? y_button : icon == "RT" ? rt_button : icon == "LT" ? lt_button : icon == "+" ? plus : icon == "," ? comma : null;
            // Draws the top-left 20x20 region with origin (10, 20) at scale 2, so a 40x40 icon is
            // placed with its bottom centre on position.
            if (texture != null)
                spriteBatch.Draw(texture, position, new Rectangle
                    (0, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2f, SpriteEffects.None, 1f);
        }
    }
}
