/*
 * Moves a small flyer each frame by direction times speed, where the state picks the direction:
 * falling wins over fleeing, and fleeing over awake. A drone in none of these states keeps a zero
 * direction and stays put. Awake, it steers toward a point 40 units above the nearest active,
 * living player. StartFlee sends it straight up until its Y is below -50. Hit knocks it away at
 * speed and spins it until, after three quarters of a second, it takes an explosion from the fight
 * scene's pool. Setting Destroy only marks it; the drone does not remove itself.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// A small flying machine of the fight scene: it hovers until woken (FightScene.WakeUpDrones),
    /// then homes in on the nearest live player; a player who touches it knocks it down,
    /// and it flies off when the level is won.
    /// </summary>
    class Drone
    {
        Vector2 position;
        /// <summary>
        /// A unit vector or zero; Update moves position along it at speed in every state.
        /// </summary>
        Vector2 direction = Vector2.Zero;
        float speed = 60f;
        float rotate = 0f;
        bool awake = false;
        bool fleeing = false;
        bool falling = false;
        float fallTime = 0f;
        Color color = Color.White;

        Level level;
        FightScene fightscene;

        public bool Destroy = false;

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Rectangle CollisionRectangle
        {
            // A 16x16 box centred on position, matching the 8,8 origin used in Draw.
            get { return new Rectangle((int)Math.Round(position.X - 8), (int)Math.Round(position.Y - 8), 16, 16); }
        }

        public Drone(Level level, FightScene fightscene, Vector2 position)
        {
            this.level = level;
            this.fightscene = fightscene;
            this.position = position;
        }

        public void WakeUp()
        {
            awake = true;
        }

        public void StartFlee()
        {
            fleeing = true;
            direction = new Vector2(0f, -1f);
        }

        /// <summary>
        /// Knocked away from where the blow came from; it falls and breaks.
        /// </summary>
        public void Hit(Vector2 hitfrom)
        {
            // A second blow while falling is ignored, so the fall timer and direction are not
            // reset.
            if (falling)
                return;
            falling = true;
            fallTime = 0.75f;
            direction = position - hitfrom;
            // Normalizing a zero vector (hit from its own position) would give NaN, so the drone
            // then falls in place.
            if (direction != Vector2.Zero)
                direction.Normalize();
            speed = 200f;
            Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[0], 0.25f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
        }

        public void Update(GameTime gameTime)
        {
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (falling)
            {
                rotate += 10f * dt;
                fallTime = Math.Max(0f, fallTime - dt);
                if (fallTime == 0f)
                {
                    fightscene.reuseObjectFromPool(ObjectType.explosion, position, false);
                    Destroy = true;
                }
            }
            else if (fleeing)
            {
                speed = 150f;
                if (position.Y < -50f)
                    Destroy = true;
            }
            else if (awake)
            {
                Player target = null;
                float distance = float.MaxValue;
                foreach (Player p in fightscene.Players)
                {
                    if (p.IsActive && p.IsAlive && Vector2.Distance(p.Position, position) < distance)
                    {
                        distance = Vector2.Distance(p.Position, position);
                        target = p;
                    }
                }
                direction = Vector2.Zero;
                // With the player at (100,200) and the drone at (100,100), it heads for (100,160),
                // giving direction (0,1).
                if (target != null && distance > 1f)
                    direction = Vector2.Normalize(target.Position - new Vector2(0f, 40f) - position);
            }

            position += direction * speed * dt;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The layer depth grows with Y; rotate only changes while the drone is falling.
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[0], position, new Rectangle?(new Rectangle(0, 0, 16, 16)), color, rotate, new Vector2(8f, 8f), 1f, SpriteEffects.None, position.Y + 40f);
        }
    }
}
