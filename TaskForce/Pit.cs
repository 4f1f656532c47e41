/*
 * Treats a pit as a trap whose hit area is a plain Width by Height rectangle anchored at Position
 * rather than an animation frame, so ChangeBounds can reshape it at runtime; it always hurts the
 * player, has no sound and draws nothing of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace TaskForce
{
    class Pit : Trap
    {

        public int Width = 1000;
        public int Height = 50;

        public override Rectangle CollisionRectangle
        {

            get
            {
                int x = (int)Math.Round(Position.X);
                int y = (int)Math.Round(Position.Y);

                return new Rectangle(x, y, Width, Height);
            }
        }

        /// <summary>
        /// Pads the area by 7 pixels left and right and 3 above and below; a 1000 by 50 pit at (10,
        /// 20) gives (3, 17, 1014, 56).
        /// </summary>
        public override Rectangle CollisionRectangleExpanded
        {

            get
            {
                int x = (int)Math.Round(Position.X - 7);
                int y = (int)Math.Round(Position.Y - 3);

                return new Rectangle(x, y, Width + 14, Height + 6);
            }
        }

        public Pit(Level level, FightScene fightscene, Vector2 position, TrapType type)
            : base(level, fightscene, position, type, false)
        {
            HurtsPlayer = true;
        }

        public void ChangeBounds(Rectangle newbounds)
        {
            Position = new Vector2(newbounds.X, newbounds.Y);
            Width = newbounds.Width;
            Height = newbounds.Height;
        }

        public override void Draw(Microsoft.Xna.Framework.GameTime gameTime, Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch)
        {
        }
    }
}
