/*
 * Tests whether a rectangle collides with a level boundary: an axis-aligned box that may be solid
 * only on one side of its diagonal. Boxes one pixel thick act as plain lines. Other boxes must
 * first overlap the rectangle, and then one corner of the rectangle is checked against the
 * diagonal chosen by slopetype. FlyingIntersects repeats the same logic but ignores boundaries
 * that are one pixel tall.
 */
using Microsoft.Xna.Framework;

namespace TaskForce
{
    class Boundary
    {
        public int x;
        public int y;
        public int width;
        public int height;
        /// <summary>
        /// Picks which diagonal half of the box is solid; it is only read when both width and
        /// height exceed 1.
        /// </summary>
        public BoundarySlopeType slopetype;
        public bool wall;

        /// <summary>
        /// Leaves slopetype at the enum's default value and wall false.
        /// </summary>
        public Boundary(int x, int y, int width, int height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;

        }

        public Boundary(int x, int y, int width, int height, BoundarySlopeType slopetype, bool wall)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            this.slopetype = slopetype;
            this.wall = wall;
        }

        public bool Intersects(Rectangle rectangle)
        {
            // A box one pixel thick on either axis is treated as a plain line, so the slope test
            // and its divisions by width and height are skipped.
            if ((width == 1) || (height == 1))
            {
                if (rectangle.Intersects(new Rectangle(x, y, width, height))) return true;
                else return false;
            }
            else
            {
                if (rectangle.Intersects(new Rectangle(x, y, width, height)))
                {
                    float val;
                    switch (slopetype)
                    {
                        // Uses the top-left corner against the diagonal from (x+width, y) to (x,
                        // y+height); e.g. box 0,0,100,100 with the rectangle at (20,30) gives 0.5,
                        // a hit, while at (60,60) it gives 1.2, no hit.
                        case BoundarySlopeType.uptop:
                            val = ((float)rectangle.X - (float)x) / ((float)width) + ((float)rectangle.Y - (float)y) / ((float)height);
                            if (val > 1f) return false;
                            else return true;
                        // Uses the bottom-right corner against the same anti-diagonal and hits
                        // only beyond it; e.g. rectangle 10,10,20,20 in box 0,0,100,100 has its
                        // corner at (30,30), giving 0.6 and no hit.
                        case BoundarySlopeType.upbottom:
                            val = ((float)rectangle.X + (float)rectangle.Width - (float)x) / ((float)width) +
                                  ((float)rectangle.Y + (float)rectangle.Height - (float)y) / ((float)height);
                            if (val > 1f) return true;
                            else return false;
                        // Uses the top-right corner against the diagonal from (x, y) to (x+width,
                        // y+height) and hits when the horizontal fraction exceeds the vertical
                        // one; e.g. a corner at (50,20) in a 100x100 box gives 0.5-0.2=0.3, a hit.
                        case BoundarySlopeType.downtop:
                            val = (((float)rectangle.X + (float)rectangle.Width) - (float)x) / ((float)width) -
                                  ((float)rectangle.Y - (float)y) / ((float)height);
                            if (val > 0f) return true;
                            else return false;
                        // Uses the bottom-left corner against the same main diagonal and hits only
                        // when the vertical fraction is at least the horizontal one.
                        case BoundarySlopeType.downbottom:
                            val = ((float)(rectangle.X - x) / ((float)width)) - ((float)rectangle.Y + (float)rectangle.Height - (float)y) / ((float)height);
                            if (val > 0f) return false;
                            else return true;
                        // Any other slope type reports no hit even when the boxes overlap.
                        default:
                            return false;
                    }
                }
                else return false;
            }
        }
        public bool FlyingIntersects(Rectangle rectangle)
        {
            // One-pixel-tall boxes never block this check, and one-pixel-wide ones still use the
            // plain overlap test; everything else matches Intersects.
            if (height == 1) return false;
            else if (width == 1)
            {
                if (rectangle.Intersects(new Rectangle(x, y, width, height))) return true;
                else return false;
            }
            else
            {
                if (rectangle.Intersects(new Rectangle(x, y, width, height)))
                {
                    float val;
                    switch (slopetype)
                    {
                        case BoundarySlopeType.uptop:
                            val = ((float)rectangle.X - (float)x) / ((float)width) + ((float)rectangle.Y - (float)y) / ((float)height);
                            if (val > 1f) return false;
                            else return true;
                        case BoundarySlopeType.upbottom:
                            val = ((float)rectangle.X + (float)rectangle.Width - (float)x) / ((float)width) +
                                  ((float)rectangle.Y + (float)rectangle.Height - (float)y) / ((float)height);
                            if (val > 1f) return true;
                            else return false;
                        case BoundarySlopeType.downtop:
                            val = (((float)rectangle.X + (float)rectangle.Width) - (float)x) / ((float)width) -
                                  ((float)rectangle.Y - (float)y) / ((float)height);
                            if (val > 0f) return true;
                            else return false;
                        case BoundarySlopeType.downbottom:
                            val = ((float)(rectangle.X - x) / ((float)width)) - ((float)rectangle.Y + (float)rectangle.Height - (float)y) / ((float)height);
                            if (val > 0f) return false;
                            else return true;
                        default:
                            return false;
                    }
                }
                else return false;
            }
        }
    }
}
