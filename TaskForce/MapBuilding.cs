/*
 * Holds the fixed drawing data for one building on a map: where it sits, which rectangle of a
 * sheet it uses, its tint and its scale. All four values come from the constructor and can be read
 * or replaced through plain properties, with no checks.
 */
#region Using Statements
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
    class MapBuilding
    {
        #region constructor

        Vector2 position;

        Rectangle source;

        Color color;

        float scale;

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Rectangle Source
        {
            get { return source; }
            set { source = value; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

     


        /// <summary>
        /// Stores each argument as given. Nothing is loaded or drawn here.
        /// </summary>
        public MapBuilding(Vector2 position, Rectangle source, Color color, float scale)
        {
            this.position = position;
            this.source = source;
            this.color = color;
            this.scale = scale;

        }
        #endregion
    }
}
