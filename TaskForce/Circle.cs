using Microsoft.Xna.Framework;

namespace TaskForce
{
    /// <summary>
    /// A circle
    /// </summary>
    struct Circle
    {
        /// <summary>
        /// The position of the circle
        /// </summary>
        public Vector2 Center;

        /// <summary>
        /// The radius of the circle
        /// </summary>
        public float Radius;

        /// <summary>
        /// Creates a new instance of Circle with the specified position and radius
        /// </summary>
        /// <param name="position">The position of the circle</param>
        /// <param name="radius">The radius of the circle</param>
        public Circle(Vector2 position, float radius)
        {
            Center = position;
            Radius = radius;
        }
        /// <summary>
        /// Indicates if the circle and rectangle intersect
        /// </summary>
        /// <param name="rectangle">The rectangle</param>
        /// <returns>True if the circle and rectangle intersect, false otherwise</returns>
        public bool Intersects(Rectangle rectangle)
        {
            // Clamping the centre into the rectangle gives the rectangle's nearest point to it. A
            // centre inside the rectangle clamps to itself, so the distance is 0.
            Vector2 v = new Vector2(MathHelper.Clamp(Center.X, rectangle.Left, rectangle.Right),
                                          MathHelper.Clamp(Center.Y, rectangle.Top, rectangle.Bottom));

            Vector2 direction = Center - v;
            float distanceSquared = direction.LengthSquared();

            // Compares squared values, so no square root is needed. The test is strict, so a
            // circle that only touches an edge does not count. Example: centre (0,0), radius 5,
            // rectangle Left 3 gives nearest point (3,0); 9 < 25, so true.
            return (distanceSquared < Radius * Radius);
        }
    }
}
