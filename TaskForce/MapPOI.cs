/*
 * Represents a point of interest on a map, holding its position, label, description, panel number,
 * fight index and owning Level, and drawing itself as a looping light animation. The constructor
 * stores the values and then loads the animation through the level's content manager. Draw tints
 * the animation with Color and adds a shadowed label only while Color exactly equals
 * HighlightColor. Completed marks the point done and switches DefaultColor to red, but it leaves
 * the drawn Color as it was.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    class MapPOI
    {
        //************************************
        // Variables
        //************************************
        bool isActive;
        bool isComplete;

        Vector2 position;

        string analyzerdescription;
        string labelString;

        int panelnumber;
       
        AnimationPlayer sprite;

        Animation cursorAnimation;

        int fightindex;
        Level level;
        
        /// <summary>
        /// This is the tint actually drawn. The constructor never assigns it, so it stays
        /// default(Color) until the Color property is set. The defaultcolor and highlightcolor
        /// fields only hold candidate values for it.
        /// </summary>
        Color color;
        /// <summary>
        /// Draw compares color against this with ==, so the label appears only on an exact match of
        /// all four colour components.
        /// </summary>
        Color highlightcolor = Color.Lime;
        Color defaultcolor;

        //************************************
        // Properties
        //************************************
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        public bool IsComplete
        {
            get { return isComplete; }
            set { isComplete = value; }
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Vector2 labelPosition
        {
            // The label sits 30 to the right of and 10 above the point, so a position of (100,
            // 200) puts it at (130, 190). A new vector is built on each read.
            get { return new Vector2(position.X + 30, position.Y - 10); }
        }

        public string AnalyzerDescription
        {
            get { return analyzerdescription; }
            set { analyzerdescription = value; }
        }

        public string LevelName
        {
            get { return labelString; }
            set { labelString = value; }
        }

        public int PanelNumber
        {
            get { return panelnumber; }
            set { panelnumber = value; }
        }

        public int FightIndex
        {
            get { return fightindex; }
        }

        public Level Level
        {
            get { return level; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public Color HighlightColor
        {
            get { return highlightcolor; }
            set { highlightcolor = value; }
        }

        public Color DefaultColor
        {
            get { return defaultcolor; }
            set { defaultcolor = value; }
        }

        public Circle BoundingCircle
        {
            get
            {
                return new Circle(Position, 16f);
            }
        }

        public Rectangle SenseRectangle
        {
            get
            {
                // This is a 1x1 rectangle at Position shifted by (16, 16) and rounded. For
                // example, (100.4, 200.6) gives left 116 and top 217. Math.Round rounds a .5 value
                // to the nearest even integer, so 116.5 becomes 116.
                int left = (int)Math.Round(Position.X + 16);
                int top = (int)Math.Round(Position.Y + 16);
                return new Rectangle(left, top, 1, 1);
            }
        }
        //************************************
        // Methods
        //************************************

        #region Constructors
        public MapPOI(Level level, Vector2 position, string labelstring, int fightindex, int panelnumber, string description)
        {
            this.position = position;
            this.level = level;

            this.labelString = labelstring;
            this.analyzerdescription = description;
            this.fightindex = fightindex;

            this.panelnumber = panelnumber;

            this.isComplete = false;// Should the Fight be considered complete?
            this.isActive = false;// Is the Fight currently playing?
            this.defaultcolor = Color.DodgerBlue;

            // This call must come after level is assigned, because LoadContent reads
            // Level.Content.
            LoadContent();
        }
        #endregion

        public void Completed()
        {
            this.isComplete = true;
            // Only the stored default changes here. The drawn Color stays the same until something
            // assigns it again.
            this.defaultcolor = Color.Red;
        }

        //Load our textures and animations
        public void LoadContent()
        {
            cursorAnimation = new Animation(
                Level.Content.Load<Texture2D>("Graphics/Map/MapPOIlight"), 0.25f, true);
        }

        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font,
        string value, Vector2 position, Color color)
        {
            // The black copy is drawn first at a one-pixel offset, then the coloured text is drawn
            // at the real position, so the shadow shows below and to the right of the text.
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The same cursorAnimation is handed to the player on every Draw call.
            sprite.PlayAnimation(level, cursorAnimation);
            sprite.Draw(gameTime, spriteBatch, this.Position, SpriteEffects.None, this.Color, 0f);

            // Only a highlighted point shows its name, drawn with the screen manager's shared
            // font.
            if (this.color == this.highlightcolor)
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, this.labelString, this.labelPosition, this.Color);
        }
    }
}
