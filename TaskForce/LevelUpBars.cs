#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion
namespace TaskForce
{
    /// <summary>
    /// This is the level up bars portion of the level up screen.
    /// It is used on the level up screen to draw rpg stats.
    /// </summary>
    /// Contains player inputs and draw functions to create a levelup bars
    /// structure that reflects changes in the RPG stats of the target character.
    class LevelUpBars
    {

        // stick scaling when pressed on extreme
        private const float MoveStickScale = 2.0f;
        // stick scaling when pressed on extreme
        private const float MoveStickScaleY = -2.0f;

        // Points to Assign
        private int[] RPGPointsToAssign = new int[22];


        // Attribute Levels for Cursors
        public int[,] RPGStartLevels = new int[22, 12];
        // Attribute Levels for Cursors
        public int[,] RPGAdjustedLevels = new int[22, 12];


        // game content for assets and utility
        private ContentManager content;
        // Position of Bars
        private Vector2 position;
        // Vector adjust of cursor from movement inputs
        private Vector2 movement;
        // if adjust bars have been canceled or selected
        public bool isActive;
        // TaskForceMember that the bars pertain to
        private TaskForceMember type;
        // Offset for selecting Frame of image to display
        private int frame;
        // offset for displaying moveset details
        private int showmoveset;
        // if holding left bumper on input controller
        private bool holdingleftbumper;
        // if holding right bumper on input controller
        private bool holdingrightbumper;
        // if holding left arrow on input controller
        private bool holdingleft;
        // if holding right arrow on input controller
        private bool holdingright;
        // if holding up arrow on input controller
        private bool holdingup;
        // if holding down arrow on input controller
        private bool holdingdown;
        // if holding A-button on input controller
        private bool holdinga;
        // if holding B-button on input controller
        private bool holdingb;

        // PlayerIndex for player input for accepting changes in levels
        private PlayerIndex playerindex;
        // TextureObject for A Button Graphic
        private Texture2D a_button;
        // TextureObject for B Button Graphic
        private Texture2D b_button;
        // TextureObject for X Button Graphic
        private Texture2D x_button;
        // TextureObject for Y Button Graphic
        private Texture2D y_button;
        // TextureObject for Left Trigger Graphic
        private Texture2D lt_button;
        // TextureObject for Right Trigger Graphic
        private Texture2D rt_button;
        // TextureObject for Plus Graphic
        private Texture2D plus;
        // TextureObject for Comma Graphic
        private Texture2D comma;
        // TextureObject for White Cursor Pieces
        private Texture2D bar;
        // Font for displaying label name
        private SpriteFont hudFont;
        /// <summary>
        /// Font for the category labels on each bar.
        /// </summary>
        private SpriteFont smallhudFont;
        // Label for level label name
        private string labelString;
        // sound for when bars level up
        private SoundEffect readysound;
        // sound for when bars level up
        private SoundEffect addpointssound;
        // active RPG category, used in tandem with target character category
        int activecategory;
        /// <summary>
        /// Row = (int)type, so type must be below 12. Column 0 fills the bars, column 1 draws the
        /// bar edges and ticks, column 2 draws the selection frame.
        /// </summary>
        readonly Color[,] characterColors = new Color[12, 3] {{Color.Aquamarine, Color.Teal, Color.Blue},
                                                    {Color.DarkOrange, Color.DarkGreen, Color.Orange},
                                                    {Color.Red, Color.SaddleBrown, Color.Crimson},
                                                    {Color.Blue, Color.Purple, Color.Magenta},
                                                    {Color.LightGoldenrodYellow, Color.Olive, Color.Yellow},
                                                    {Color.Yellow, Color.Gray, Color.Orange},
                                                    {Color.SkyBlue, Color.Blue, Color.DodgerBlue},
                                                    {Color.Green, Color.DarkGreen, Color.Lime},
                                                    {Color.Pink, Color.Plum, Color.Bisque},
                                                    {Color.Pink, Color.Plum, Color.Bisque},
                                                    {Color.Pink, Color.Plum, Color.Bisque},
                                                    {Color.Pink, Color.Plum, Color.Bisque}};

        // the titles of the bars for display purposes, with each character having
        // different titles.
         readonly string[,] characterCategory = {{"Chops","Flash", "Gi", "Karate", "Medicine"},
                                       {"Fury","Spunk", "Escapes", "Sass", "Aim"},
                                       {"Strength","Heart", "HGH", "Stomping", "Fistitude"},
                                       {"Thump","Spunk", "Blocking", "Sass", "Hotness"},
                                       {"Strength","Speed", "Beard", "Taser", "Grit"},
                                       {"Sting","Swarm", "Bee Suit", "Hive Mind", "Bees"},
                                       {"Smash","Speed", "Net Worth", "Cashflow", "Technology"},
                                       {"Grunts","Soar", "Mask", "Revenge", "Fistitude"},
                                       {"Grunts","Soar", "Mask", "Revenge", "Fistitude"},
                                       {"Grunts","Soar", "Mask", "Revenge", "Fistitude"},
                                       {"Grunts","Soar", "Mask", "Revenge", "Fistitude"},
                                       {"Grunts","Soar", "Mask", "Revenge", "Fistitude"}};
        // if player is ready to submit choices
        private bool isReady;
        // if all players are ready to submit choices
        private  bool allReady;

     

       
        
        // Position of Bars
        public Vector2 Position
        {
            set { position = value; }
            get { return position; }
        }
        // TaskForceMember that the bars pertain to
        public TaskForceMember Type
        {
            set { type = value; }
            get { return type; }
        }
        // if player is holding A on input controller
        public bool HoldingA
        {
            set { holdinga = value; }
        }
        // if bars have been set and selected as ready to go
        public bool IsReady
        {
            set { isReady = value; }
            get { return isReady; }
        }
        /// <summary>
        /// When true, GetInput returns at once and the bars stop taking input.
        /// </summary>
        public bool AllReady
        {
            set { allReady = value; }
            get { return allReady; }
        }
        // Color for Displaying Cursor and Bars, and Text
        Color color;
        public Color Color
        {
            set { color = value; }
            get { return color; }
        }

        /// <summary>
        /// adds a point to the current category, if greater than the start level of the bar
        /// </summary>
        public void CategoryAddPoints()
        {

            // return if ready
            if (isReady || RPGPointsToAssign[(int)type] < 1 || (RPGAdjustedLevels[(int)type, activecategory] > 19))
                return;

            RPGAdjustedLevels[(int)type, activecategory]++;
            RPGPointsToAssign[(int)type]--;
            // PLay sound
            Global.ScreenManager.PlaySound(readysound, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);

        }
        /// <summary>
        /// subtracts a point from the current category, if greater than the start level of the bar
        /// </summary>
        public void CategorySubtractPoints()
        {

            // return if ready
            if (isReady || RPGAdjustedLevels[(int)type, activecategory] == RPGStartLevels[(int)type, activecategory] || (RPGAdjustedLevels[(int)type, activecategory] < 1))
                return;

            RPGAdjustedLevels[(int)type, activecategory]--;
            RPGPointsToAssign[(int)type]++;
            // PLay sound
            Global.ScreenManager.PlaySound(readysound, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);

        }

        /// <summary>
        /// advances to the next category
        /// </summary>
        public void CategoryAdvance()
        {
            // Wraps over the five categories, 0 to 4.
            activecategory++;
            if (activecategory > 4) activecategory = 0;


        }
       
        
        
        /// <summary>
        /// allows player to move to the prev category
        /// </summary>
        public void CategoryBack()
        {
            activecategory--;
            if (activecategory < 0) activecategory = 4;
        }

        /// <summary>
        /// Gets inputs for controller
        /// </summary>
        public void GetInput()
        {
            // Once all players are ready, every input is ignored.
            if (allReady) return;
            GamePadState currentGamePadState = GamePad.GetState(playerindex);
            KeyboardState currentKeyboardState = Keyboard.GetState();

            if (currentGamePadState.IsButtonDown(Buttons.LeftShoulder) ||
               currentKeyboardState.IsKeyDown(Keys.Tab))
            {
                holdingleftbumper = true;

            }
            else
                holdingleftbumper = false; if (currentGamePadState.IsButtonDown(Buttons.RightShoulder) ||
              currentKeyboardState.IsKeyDown(Keys.Z))
            {
                holdingrightbumper = true;

            }
            else
                holdingrightbumper = false; if (currentGamePadState.IsButtonDown(Buttons.A) ||
             currentKeyboardState.IsKeyDown(Keys.Space))
            {
                // Opens the save prompt once per press, on the first frame A is down.
                if (!holdinga)
                    SaveRPGLevels();

                holdinga = true;
            }
            else
                holdinga = false;

            if (currentGamePadState.IsButtonDown(Buttons.B) ||
            currentKeyboardState.IsKeyDown(Keys.B))
            {
                holdingb = true;
            }
            else
                holdingb = false;

            // Scaled by 2 against a 0.5 cut-off, so the stick counts past a quarter deflection on
            // either axis.
            movement.X = currentGamePadState.ThumbSticks.Left.X * MoveStickScale;
            if (Math.Abs(movement.X) < 0.5f)
                movement.X = 0.0f;
            // the thumb stick y-axis is negated so that pushing down moves to the next category
            movement.Y = currentGamePadState.ThumbSticks.Left.Y * MoveStickScaleY;
            if (Math.Abs(movement.Y) < 0.5f)
                movement.Y = 0.0f;

            // D-pad and arrow keys override the stick with a full step.
            if (currentGamePadState.IsButtonDown(Buttons.DPadLeft) ||
                currentKeyboardState.IsKeyDown(Keys.Left))
                movement.X = -1;
            else if (currentGamePadState.IsButtonDown(Buttons.DPadRight) ||
                currentKeyboardState.IsKeyDown(Keys.Right))
                movement.X = 1;

            if (currentGamePadState.IsButtonDown(Buttons.DPadUp) ||
                currentKeyboardState.IsKeyDown(Keys.Up))
                movement.Y = -1;
            else if (currentGamePadState.IsButtonDown(Buttons.DPadDown) ||
                currentKeyboardState.IsKeyDown(Keys.Down))
                movement.Y = 1;

            
            // Each direction acts once when it starts. Holding does not repeat.
            if (movement.X > 0.0f)
            {
                if (holdingright != true)
                    CategoryAddPoints();
                holdingright = true;
            }
            else
                holdingright = false;
            if (movement.X < 0.0f)
            {
                if (holdingleft != true)
                    CategorySubtractPoints();
                holdingleft = true;
            }
            else
                holdingleft = false;
            // Positive Y, from pushing the stick down, advances the category; negative Y goes
            // back.
            if (movement.Y > 0.0f)
            {
                if (holdingup != true)
                    CategoryAdvance();
                holdingup = true;
            }
            else
                holdingup = false;
            if (movement.Y < 0.0f)
            {
                if (holdingdown != true)
                    CategoryBack();
                holdingdown = true;
            }
            else
                holdingdown = false;
            

          

        }

        /// <summary>
        /// Asks the player to confirm saving the levels
        /// </summary>
        void SaveRPGLevels()
        {
            MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen("Assign Experience Points and Save Game?");

            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

            Global.ScreenManager.AddScreen(confirmExitMessageBox, playerindex);
        }
        /// <summary>
        /// allows player to save and accept changes to RPG levels to save to game.
        /// </summary>
        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {

            // Copies all twelve characters, then saves, so the saved file contains the new levels.
            for (int i = 0; i < 12; i++)
            {
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Points] = RPGPointsToAssign[i];
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Strength] = RPGAdjustedLevels[i, 0];
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Speed] = RPGAdjustedLevels[i, 1];
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Defense] = RPGAdjustedLevels[i, 2];
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Special] = RPGAdjustedLevels[i, 3];
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Unique] = RPGAdjustedLevels[i, 4];
                
            }


            Global.SaveProgress();

        
        }

        /// <summary>
        /// Creates a new LevelUpBars
        /// </summary>
        /// <param name="content">the game content for the level up screen</param>
        /// <param name="position">position of bars object</param>
        /// <param name="name">LabelString for bars, current set to name of character</param>
        /// <param name="type">TaskForceMember that the bars pertain to</param>
        /// <param name="playerindex">the player that owns the bars</param>
        /// <param name="strength">the level of the strength category upon entering screen</param>
        /// <param name="speed">the level of the speed category upon entering screen</param>
        /// <param name="defense">the level of the defense category upon entering screen</param>
        /// <param name="skills">the level of the skills category upon entering screen</param>
        /// <param name="wildcard">the level of the wildcard category upon entering screen</param>
        /// <param name="pointstoassign">the level of the pointstoassign category upon entering screen</param>

        public LevelUpBars(ContentManager content, Vector2 position, string name, TaskForceMember type, PlayerIndex playerindex, int strength, int speed, int defense, int skills, int wildcard, int pointstoassign)
        {
            // Movement starts at zero so nothing moves before the first input.
            movement = new Vector2(0.0f, 0.0f);
            


            this.playerindex = playerindex;
            this.type = TaskForceMember.decapitan;
            
            frame = 0;
            showmoveset = 0;
            holdingleftbumper = false;
            holdingrightbumper = false;
            holdingleft = false;
            holdingright = false;
            holdingup = false;
            holdingdown = false;

            // Starts true so an A still held from the previous screen does not open the save
            // prompt at once.
            holdinga = true;
            holdingb = false;
            activecategory = 0;
                      
            this.position = position;
            this.content = content;
            labelString = name;
            this.type = type;

            // Adjusted and start levels begin equal, so nothing can be subtracted until points are
            // spent. Reads rows 0 to 11 of the player's attributes.
            for (int i = 0; i < 12; i++)
            {
                RPGPointsToAssign[i] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Points];
                RPGAdjustedLevels[i,0] = Global.playerglobals[(int)playerindex].CharacterAttributes[i,(int)PlayerAttributeType.Strength];
                RPGStartLevels[i, 0] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Strength];
                RPGAdjustedLevels[i,1] = Global.playerglobals[(int)playerindex].CharacterAttributes[i,(int)PlayerAttributeType.Speed];
                RPGStartLevels[i, 1] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Speed];
                RPGAdjustedLevels[i,2] = Global.playerglobals[(int)playerindex].CharacterAttributes[i,(int)PlayerAttributeType.Defense];
                RPGStartLevels[i, 2] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Defense];
                RPGAdjustedLevels[i,3] = Global.playerglobals[(int)playerindex].CharacterAttributes[i,(int)PlayerAttributeType.Special];
                RPGStartLevels[i, 3] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Special];
                RPGAdjustedLevels[i,4] = Global.playerglobals[(int)playerindex].CharacterAttributes[i,(int)PlayerAttributeType.Unique];
                RPGStartLevels[i, 4] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)PlayerAttributeType.Unique];
               
            }
            // offset frame from type ordinal, ok since they share the same texture frame
            frame = (int)type;



            color = Color.White;

            // Loads assets at construction, so content must already be set.
            LoadContent();
        }
       

        /// <summary>
        /// load graphics, audio, and font for LevelUpBars
        /// </summary>
        public void LoadContent()
        {
            // load art
            a_button = content.Load<Texture2D>("Graphics/Buttons/abutton");
            b_button = content.Load<Texture2D>("Graphics/Buttons/bbutton");
            x_button = content.Load<Texture2D>("Graphics/Buttons/xbutton");
            y_button = content.Load<Texture2D>("Graphics/Buttons/ybutton");
            lt_button = content.Load<Texture2D>("Graphics/Buttons/ltbutton");
            rt_button = content.Load<Texture2D>("Graphics/Buttons/rtbutton");
            plus = content.Load<Texture2D>("Graphics/Buttons/plus");
            comma = content.Load<Texture2D>("Graphics/Buttons/comma");
            bar = content.Load<Texture2D>("Graphics/HUD/whitesquare");
            // load font
            hudFont = content.Load<SpriteFont>("Fonts/SpriteFont1");
            smallhudFont = content.Load<SpriteFont>("Fonts/HudFont");
            readysound = content.Load<SoundEffect>("Audio2/Chimes/pickup");
            addpointssound = content.Load<SoundEffect>("Audio2/Chimes/blip1");
        }
        /// <summary>
        /// update function for LevelUpBars, gets input to provide a linear and healthy update 
        /// </summary>
        public void Update()
        {
            // Movement is cleared after each read, so no direction carries into a frame where
            // GetInput returns early.
            GetInput();
            movement.Y = 0.0f;
            movement.X = 0.0f;
        }

        
        
        // Draws a String with a shadow effect
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            // The black copy is drawn first, one pixel down and right, so the coloured text sits
            // on top of its shadow.
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }



        /// <summary>
        /// This function draws the stat bars of the character, a frame around the
        /// active category and the number of points left to assign.
        /// </summary>
        /// <param name="gameTime">gameTime, part of XNA, gives information about the time</param>
        /// <param name="spriteBatch">the XNA class for drawing sprites</param>
        /// <param name="drawcenter">reference point for the draw locations, v2 of the
        /// centerpoint of the control panel on the screen.</param>

        /// <param name="iconspacing">the space between dynamically drawn control icons</param>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch,Vector2 drawcenter, int iconspacing)
        {
            
            Color categorycolor1 = characterColors[(int)type, 0];
            Color categorycolor2 = characterColors[(int)type, 1];
            Color categorycolor3 = characterColors[(int)type, 2];
            int categorycount = 0;
            int j = 0;
            float bposition_x = drawcenter.X + 50;
            float bposition_y = drawcenter.Y;
            // Rows are 50 px apart, with 40 px bars and labels 160 px to the left. Bar width is
            // level * 25, so 20 levels gives 500 px.
            for (categorycount = 0; categorycount < 5; categorycount++)
            {
                DrawShadowedString(spriteBatch, smallhudFont, characterCategory[(int)type, categorycount], new Vector2(bposition_x - 160, (int)bposition_y + 10 + (categorycount * 50)), Color);
                spriteBatch.Draw(bar, new Rectangle((int ) bposition_x, (int)bposition_y + categorycount * 50, RPGAdjustedLevels[(int)type, categorycount] * 25, 40), categorycolor1);
                spriteBatch.Draw(bar, new Rectangle((int ) bposition_x, (int)bposition_y + categorycount * 50, RPGAdjustedLevels[(int)type, categorycount] * 25, 5), categorycolor2);
                spriteBatch.Draw(bar, new Rectangle((int ) bposition_x, (int)bposition_y + categorycount * 50 + 35, RPGAdjustedLevels[(int)type, categorycount] * 25, 5), categorycolor2);
                // 21 ticks at 25 px spacing mark levels 0 to 20.
                for (j = 0; j < 21; j++)
                {
                    spriteBatch.Draw(bar, new Rectangle((int)bposition_x + j * 25, (int)bposition_y + categorycount * 50, 5, 40), categorycolor2);


                }
                j = 0;
            }
            // Frame around the active row runs from -170 and is 160 + 525 + 25 = 710 px wide. It
            // covers 5 px above and below the 40 px bar.
            spriteBatch.Draw(bar, new Rectangle((int)bposition_x - 10 - 160, (int)bposition_y + activecategory * 50 - 5, 160 + 25 * 21 + 25, 5), categorycolor3);
            spriteBatch.Draw(bar, new Rectangle((int)bposition_x - 10 - 160, (int)bposition_y + activecategory * 50 + 40, 160 + 25 * 21 + 25, 5), categorycolor3);
            spriteBatch.Draw(bar, new Rectangle((int)bposition_x - 10 - 160, (int)bposition_y + activecategory * 50 - 5, 5, 50), categorycolor3);
            // Right strip at -170 + 705, so it ends at the frame's right edge, 540.
            spriteBatch.Draw(bar, new Rectangle((int)bposition_x - 10 - 160 + 160 + 25 * 21 + 20, (int)bposition_y + activecategory * 50 - 5, 5, 50), categorycolor3);
            
             Vector2 position = new Vector2(bposition_x - 300, bposition_y + 200);

            float stringwidth1 = hudFont.MeasureString(Global.characternames[((int)type * 2 )] ).X/2f;
            float stringwidth2 = hudFont.MeasureString(Global.characternames[((int)type * 2+1)]).X/2f;
            float stringwidthpoints = hudFont.MeasureString(RPGPointsToAssign[(int)type] + " Points To Assign").X/2f;

            // Centred on bposition_x + 140, 250 px below the top bar.
            DrawShadowedString(spriteBatch, hudFont, RPGPointsToAssign[(int)type] + " Points To Assign", new Vector2(- stringwidthpoints + (bposition_x + 140), bposition_y + 200 + 50), Color);
            
            
        }
    }
}
