/*
 * Holds a fixed rectangle and a gray line X offset, both set in the constructor and exposed only
 * through read-only properties, so a map line never changes after it is created.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    class MapLine
    {
        Rectangle coordinates;
        int graylineoffset;

        public Rectangle Coordinates
        {
            get { return coordinates; }
        }

        public int GrayLineXOffset
        {
            get { return graylineoffset; }
        }

        public MapLine(Rectangle coordinates, int graylineoffset)
        {
            this.coordinates = coordinates;
            this.graylineoffset = graylineoffset;
        }
    }
}
