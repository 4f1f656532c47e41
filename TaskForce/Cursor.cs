/*
 * Moves a player marker between points on a level map, driven each frame by gamepad or keyboard
 * input. Update reads input into a movement vector. While stationary, it asks TestNewGoal for a
 * neighbouring fight the player may move to, and SetNewDirection starts travel toward it. While
 * travelling, it advances the position until TestArrival detects an overshoot and ArriveAtMapPoint
 * snaps to the point. A boat sprite follows the marker on legs touching fight 1 or 43, and
 * pressing A while stationary asks the level to start the fight at the current point.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace TaskForce
{
    class Cursor
    {
        /// <summary>
        /// Sprite facing, set from the sign of horizontal travel; a purely vertical move keeps the
        /// previous facing.
        /// </summary>
        SpriteEffects flip = SpriteEffects.FlipHorizontally;

        /// <summary>
        /// Empty while travelling and set to the map point's name on arrival.
        /// </summary>
        string currentSceneName = "Wharf";
        /// <summary>
        /// Direction intent for one frame, filled by GetInput and cleared at the end of every
        /// Update so it is re-read each frame.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);
        bool isMoving = false;
        bool boatMoving = false;

        /// <summary>
        /// Index into level.MapPoints, not a fight index; SetNewDirection sets it to the
        /// destination at departure, so during travel it names where the cursor is heading.
        /// </summary>
        int currentMapPoint = 1;
        bool holdingA = false;
        Vector2 direction = new Vector2(0, 0);
        /// <summary>
        /// Pixels per second; SetNewDirection multiplies the unit direction by this.
        /// </summary>
        float speed = 350.0f;
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;
        Vector2 position;
        CharacterAnimation mapcharacter;
        private Level level;
        Vector2 boatposition = new Vector2(884, 1466);

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public string CurrentSceneName
        {
            get { return currentSceneName; }
        }
        public Level Level
        {
            get { return level; }
        }

        public int CurrentMapPoint
        {
            get { return currentMapPoint; }
        }

        public Cursor(Level level, Vector2 position)
        {
            this.level = level;
            // The given position is in map texture units and is scaled by the zoom to screen
            // pixels, the same scaling applied to map point positions.
            this.position = position * new Vector2(level.MapTextureZoom, level.MapTextureZoom);
            boatposition = new Vector2(884, 1466);

            LoadContent();
        }

        public bool HoldingA
        {
            get { return holdingA; }
            set { holdingA = value; }
        }
        public void LoadContent()
        {
            mapcharacter = new CharacterAnimation(this.Level.Content,
                1f, 0, true, 12);
            mapcharacter.PlayAnimation(12);
            mapcharacter.Speed = 0.25f;
        }
        public void UpdateMapCharacter()
        {
            mapcharacter.CharacterNumber = Global.playercharacter[0];
        }

        public void Update(GameTime gameTime)
        {
            GetInput();
            mapcharacter.CharacterNumber = Global.playercharacter[0];
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            int newFightIndex;
            if (!isMoving)
            {

                newFightIndex = TestNewGoal();

                if (newFightIndex != 0)
                    SetNewDirection(newFightIndex);
            }
            else
            {
                // direction already carries the speed, so at 60 frames per second the cursor moves
                // 350 / 60, about 5.8 pixels per frame.
                position += direction * elapsed;
                TestArrival();

            }

            // The boat follows only while X lies between 218 and 295 map units (scaled) and sits 6
            // pixels below the cursor; outside that band it stays where it was left.
            if (boatMoving)
                if (position.X > 218*level.MapTextureZoom && position.X < 295*level.MapTextureZoom)
                    boatposition = position + new Vector2(0,6);

           
            movement.X = 0;
            movement.Y = 0;
        }

        private int TestNewGoal()
        {
            // -1 means no direction matched. Later checks overwrite earlier ones, so vertical
            // beats horizontal and down beats up: with movement (1, 1), Right = 5 and Down = 7,
            // the result is 7. A neighbour value of 0 is never chosen.
            int i = -1;
            if (movement.X > 0)
            {
                if (level.MapPoints[CurrentMapPoint].FightIndexRight != 0)
                    i = level.MapPoints[CurrentMapPoint].FightIndexRight;
            }
            if (movement.X < 0)
            {
                if (level.MapPoints[CurrentMapPoint].FightIndexLeft != 0)
                    i = level.MapPoints[CurrentMapPoint].FightIndexLeft;
            }
            if (movement.Y < 0)
            {
                if (level.MapPoints[CurrentMapPoint].FightIndexUp != 0)
                    i = level.MapPoints[CurrentMapPoint].FightIndexUp;
            }
            if (movement.Y > 0)
            {
                if (level.MapPoints[CurrentMapPoint].FightIndexDown != 0)
                    i = level.MapPoints[CurrentMapPoint].FightIndexDown;
            }

            if (i == -1)
                return 0;

            //check to see if i is locked
            if (Global.DebugMode)
                return i;

            // A move is refused only when both the current and the target fight are unbeaten.
            // Fight 50 is looked up under slot 149 of LevelsBeaten.
            int currentFightIndex = level.MapPoints[CurrentMapPoint].FightIndex;
            if (currentFightIndex == 50)
                currentFightIndex = 149;
            if (Global.playerglobals[0].LevelsBeaten[currentFightIndex] == 0 && Global.playerglobals[0].LevelsBeaten[i] == 0)
                return 0;

            return i;
           

        }

        private void TestArrival()
        {
            // Arrival is detected by overshooting the target on any axis where the direction is
            // nonzero.
            if (direction.X > 0)
            {
                if (Position.X > level.MapPoints[CurrentMapPoint].Position.X * level.MapTextureZoom)
                {
                    ArriveAtMapPoint();
                }
            }
            if (direction.X < 0)
            {
                if (Position.X < level.MapPoints[CurrentMapPoint].Position.X * level.MapTextureZoom)
                {
                    ArriveAtMapPoint();
                }
            }
            if (direction.Y > 0)
            {
                if (Position.Y > level.MapPoints[CurrentMapPoint].Position.Y * level.MapTextureZoom)
                {
                    ArriveAtMapPoint();
                }
            }
            if (direction.Y < 0)
            {
                if (Position.Y < level.MapPoints[CurrentMapPoint].Position.Y * level.MapTextureZoom)
                {
                    ArriveAtMapPoint();
                }
            }
        }

        private void ArriveAtMapPoint()
        {
            // Snapping to the exact point removes the overshoot left by the last frame's step.
            position = level.MapPoints[CurrentMapPoint].Position * new Vector2(level.MapTextureZoom, level.MapTextureZoom);
            isMoving = false;
            Global.ScreenManager.PlayBlip1();
            currentSceneName = level.MapPoints[CurrentMapPoint].Name;

            mapcharacter.PlayAnimation(12);
            mapcharacter.Speed = 0.25f;
            level.MapPoints[CurrentMapPoint].ShowQuestion = false;
        }


         private void SetNewDirection(int newFightIndex)
        {
            // A leg is a boat leg when either end is fight 43 or 1; these legs keep animation 12
            // at speed 0.25, while land legs switch to animation 6 at speed 0.1.
            if (newFightIndex == 43 || newFightIndex == 1 || level.MapPoints[currentMapPoint].FightIndex == 43 || level.MapPoints[currentMapPoint].FightIndex == 1)
            {
                boatMoving = true;
                mapcharacter.PlayAnimation(12);
                mapcharacter.Speed = 0.25f;
            }
            else
            {
                boatMoving = false;
                mapcharacter.PlayAnimation(6);
                mapcharacter.Speed = 0.1f;
            }

            int i=0;
            // The last map point whose FightIndex matches wins; if none matches, index 0 is used.
            for (int j = 0; j < level.MapPoints.Count; j++)
            {
                if (level.MapPoints[j].FightIndex == newFightIndex)
                    i = j;
            }
            currentMapPoint = i;
            currentSceneName = "";
            // The target is scaled to screen pixels before subtracting the current position, then
            // normalized and scaled to speed.
            direction = Vector2.Normalize((level.MapPoints[currentMapPoint].Position * new Vector2(level.MapTextureZoom, level.MapTextureZoom)) - Position) * speed;
            isMoving = true;

            if (direction.X > 0)
                flip = SpriteEffects.FlipHorizontally;
            else if (direction.X < 0)
                flip = SpriteEffects.None;

        }

        
        private void GetInput()
        {
            GamePadState currentState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            KeyboardState KBstate = Keyboard.GetState();
            if (!level.CharacterSelectOn && !level.AnalyzerOn)
            {
                // The stick value is doubled, so the 0.5 dead zone equals a raw deflection of
                // 0.25. The negative Y scale turns stick-up into negative screen Y.
                movement.X = currentState.ThumbSticks.Left.X * MoveStickScale;
                if (Math.Abs(movement.X) < 0.5f)
                    movement.X = 0.0f;
                movement.Y = currentState.ThumbSticks.Left.Y * MoveStickScaleY;
                if (Math.Abs(movement.Y) < 0.5f)
                    movement.Y = 0.0f;
                // D-pad and keys override the stick at unit strength; left wins over right and up
                // over down.
                if (currentState.IsButtonDown(Buttons.DPadLeft) || KBstate.IsKeyDown(Global.KeyBindings.MoveLeft))
                {
                    movement.X = -1.0f;
                }
                else if (currentState.IsButtonDown(Buttons.DPadRight) || KBstate.IsKeyDown(Global.KeyBindings.MoveRight))
                {
                    movement.X = 1.0f;
                }
                if (currentState.IsButtonDown(Buttons.DPadUp) || KBstate.IsKeyDown(Global.KeyBindings.MoveUp))
                {
                    movement.Y = -1.0f;
                }
                else if (currentState.IsButtonDown(Buttons.DPadDown) || KBstate.IsKeyDown(Global.KeyBindings.MoveDown))
                {
                    movement.Y = 1.0f;
                }
                if (Global.DEMOMODE)
                    movement.Y = 0;
            }
            // holdingA makes this edge-triggered: a fight is chosen only on the frame A goes down
            // and only when not travelling. It runs even while character select or the analyzer is
            // open.
            if (currentState.IsButtonDown(Buttons.A) || KBstate.IsKeyDown(Global.KeyBindings.A))
            {
                if (!holdingA)
                {
                    if (!isMoving)
                    {
                        level.ActiveFightIndex = level.MapPoints[CurrentMapPoint].FightIndex;
                        level.SelectFight();
                    }
                }
                holdingA = true;
            }
            else
                holdingA = false;
            if (currentState.IsButtonDown(Buttons.B) || KBstate.IsKeyDown(Global.KeyBindings.B))
            {
                level.AnalyzerOn = false;
            }
        }


        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The boat is a 20x20 cell of ButtonSheet with origin (10, 20) at its bottom centre,
            // so boatposition marks its base; at scale 3 it is drawn 60x60 pixels. The boat uses
            // layer depth 999 and the character 1000.
            spriteBatch.Draw(Global.ScreenManager.ButtonSheet, boatposition, new Rectangle(0, 60, 20, 20),
                    Color.White, 0f, new Vector2(10, 20), 3.0f, SpriteEffects.None, 999);

            mapcharacter.Draw(gameTime, spriteBatch,
                    Position,
                    Color.White, flip, 1000, 2f);
        }
    
    }
}
