/*
 * Runs a short-lived animated sprite in a fight scene. The constructor stores colour, lifespan and
 * velocity, then LoadContent picks the animation, rotation, first jitter delay, depth offset and
 * speed for the particle type. Each Update counts two timers down: timer1 periodically nudges the
 * horizontal velocity, and the lifespan timer either deactivates a pooled particle or flags it for
 * destruction. Draw skips particles outside the horizontal view and fades them by remaining life.
 * A pooled particle is reused through Activate or ActivateWithPositionAndDirection, which reset
 * the timers and the animation frame.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace TaskForce
{
    class Particle
    {
        Vector2 position;
        Vector2 direction = new Vector2(0f, 0f);
        float depthoffset = 0f;
        ObjectAnimation objectAnimation;
        ObjectAnimationPlayer sprite;
        Color color = Color.White;
        /// <summary>
        /// Only its sign matters: any positive value turns on the linear fade in Draw.
        /// </summary>
        float fadeout;
        float lifespan = 1f;
        float lifespanTimer = 1f;
        /// <summary>
        /// Snapshot of the starting lifespan, restored by ActivateWithPositionAndDirection.
        /// </summary>
        private float lifespanTimerstartval = 1f;

        /// <summary>
        /// Countdown to the next sideways nudge in Timer1Event; LoadContent sets its first delay
        /// per particle type.
        /// </summary>
        float timer1 = 0f;
        private float timer1startval = 0f;

        /// <summary>
        /// Holds the speed as passed in, before LoadContent doubles the speed field; reuse scales
        /// the new direction by this value.
        /// </summary>
        float speedstartval = 0f;

        SpriteEffects flip = SpriteEffects.None;
        bool isActive;
        float speed = 1f;
        float rotate = 0f;
        bool isPooled;
        ParticleType type;
        /// <summary>
        /// When set, the particle sits on this player's position each update instead of moving by
        /// direction.
        /// </summary>
        Player FollowsPlayer;

        Level level;
        FightScene fightscene;

        /// <summary>
        /// Set once a particle that is not pooled runs out of life; it is never cleared here.
        /// </summary>
        public bool Destroy { get; private set; }
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
        public bool IsPooled
        {
            get { return isPooled; }
            set { isPooled = value; }
        }

        public Particle(Level level, FightScene fightscene, Vector2 position, Vector2 startdirection,
                              float speed, ParticleType type, Color color,
                              float lifespan, float fadeout)
        {
            this.level = level;
            this.lifespan = lifespan;
            lifespanTimer = lifespan;
            this.color = color;
            this.fadeout = fadeout;
            this.type = type;
            this.position = position;
            // Velocity is fixed here from the caller's speed, before LoadContent doubles the speed
            // field, so that doubling does not change this first direction.
            direction = startdirection * speed;
            this.fightscene = fightscene;
            this.speed = speed;
            speedstartval = speed;
            isActive = true;
            LoadContent();

            // Taken after LoadContent so the snapshots hold the per-type first timer1 delay and
            // the full lifespan.
            timer1startval = timer1;
            lifespanTimerstartval = lifespanTimer;
        }

        public void Deactivate()
        {
            isActive = false;
        }

        /// <summary>
        /// Reuses the constructor's speed and lifespan snapshots; unlike Activate it does not reset
        /// the sprite's animation time.
        /// </summary>
        public void ActivateWithPositionAndDirection(Vector2 position, Vector2 direction)
        {
            this.position = position;
            this.direction = direction * speedstartval;
            sprite.FrameIndex = 0;
            isActive = true;
            timer1 = timer1startval;
            lifespanTimer = lifespanTimerstartval;
        }

        /// <summary>
        /// Replaces lifespan, colour, fade and speed, but not lifespanTimerstartval, so a later
        /// ActivateWithPositionAndDirection still restores the constructor's lifespan.
        /// </summary>
        public void Activate(Vector2 position, Vector2 direction, float speed,
                             Color color, float lifespan, float fadeout)
        {
            this.lifespan = lifespan;
            lifespanTimer = lifespan;
            this.color = color;
            this.fadeout = fadeout;
            this.position = position;
            this.direction = direction * speed;
            this.speed = speed;
            speedstartval = speed;
            sprite.FrameIndex = 0;
            sprite.time = 0;
            isActive = true;
            timer1 = timer1startval;
        }

        private void LoadContent()
        {
            float rand;
            // Drawn once for the whole method; several types bucket it into a value from 0 to 3
            // for PlayAnimation.
            int rand2 = fightscene.GetRandom();
            float lifespan;

            switch (type)
            {
                case ParticleType.smoke:
                    // GetRandom returns an integral value, so dividing by 200 is integer division
                    // and rand is non-zero only when GetRandom returns 200 or more.
                    rand = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(164, 1629, 40, 9), new Rectangle(0, 0, 10, 9), 0.1f + rand, true);
                    rotate = 0.1f;
                    timer1 = 0.1f;
                    // Buckets the random value by quarters; e.g. 60 becomes 2 and anything from 75
                    // up becomes 3.
                    if (rand2 < 25) rand2 = 0;
                    else if (rand2 < 50) rand2 = 1;
                    else if (rand2 < 75) rand2 = 2;
                    else rand2 = 3;
                    sprite.PlayAnimation(level, objectAnimation, rand2, 2f);
                    // The depth offset applies to smoke only in these two scene types.
                    if (fightscene.Type == 55 || fightscene.Type == 138) depthoffset = 500f;
                    speed *= 2f;
                    break;
                case ParticleType.splash:
                    rand = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(592, 1962, 64, 16), new Rectangle(0, 0, 16, 16), 0.1f + rand, true);
                    rotate = 0f;
                    timer1 = 0.1f;
                    sprite.PlayAnimation(level, objectAnimation, 0, 1f);
                    break;
                case ParticleType.dust1:
                    rand = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(592, 1978, 64, 16), new Rectangle(0, 0, 16, 16), 0.2f + rand, true);
                    rotate = 0f;
                    timer1 = 0.2f;
                    sprite.PlayAnimation(level, objectAnimation, 0, 1.5f);
                    speed *= 2f;
                    break;
                case ParticleType.dust2:
                    rand = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(164, 1629, 40, 9), new Rectangle(0, 0, 10, 9), 0.1f + rand, true);
                    rotate = 0.1f;
                    timer1 = 0.1f;
                    if (rand2 < 25) rand2 = 0;
                    else if (rand2 < 50) rand2 = 1;
                    else if (rand2 < 75) rand2 = 2;
                    else rand2 = 3;
                    sprite.PlayAnimation(level, objectAnimation, rand2, 1f);
                    speed *= 2f;
                    break;

                case ParticleType.dust3:
                    rand = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(1807, 1786, 20, 5), new Rectangle(0, 0, 5, 5), 0.1f + rand, true);
                    rotate = 0.1f;
                    timer1 = 0.1f;
                    if (rand2 < 25) rand2 = 0;
                    else if (rand2 < 50) rand2 = 1;
                    else if (rand2 < 75) rand2 = 2;
                    else rand2 = 3;
                    sprite.PlayAnimation(level, objectAnimation, rand2, 2f);
                    speed *= 2f;
                    break;

                case ParticleType.hitburst1:
                    rand = fightscene.GetRandom() / 2000;
                    // This local value shadows the lifespan field and only feeds PlayAnimation's
                    // last argument (1, 1.5 or 2).
                    lifespan = 1f;
                    if (fightscene.GetRandom() < 50)
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1680, 1673, 275, 25), new Rectangle(0, 0, 25, 25), 0.03f, true);
                        if (fightscene.GetRandom() < 50) lifespan = 2f;
                    }
                    else
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1179, 1822, 100, 25), new Rectangle(0, 0, 25, 25), 0.09f, true);
                        if (fightscene.GetRandom() < 50) lifespan = 1.5f;
                    }
                    rotate = 0f;
                    timer1 = 0.4f;
                    sprite.PlayAnimation(level, objectAnimation, 0, lifespan);
                    depthoffset = 500f;
                    speed *= 2f;
                    break;

                case ParticleType.hitburstsmall:
                    rand = fightscene.GetRandom() / 2000;
                    if (fightscene.GetRandom() < 111)
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1680, 1673, 275, 25), new Rectangle(0, 0, 25, 25), 0.03f, true);
                        if (fightscene.GetRandom() < 50) lifespan = 1f;
                    }
                    else
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1179, 1822, 100, 25), new Rectangle(0, 0, 25, 25), 0.09f, true);
                        if (fightscene.GetRandom() < 50) lifespan = 1.5f;
                    }
                    rotate = 0f;
                    timer1 = 0.4f;
                    sprite.PlayAnimation(level, objectAnimation, 0, 1f);
                    depthoffset = 500f;
                    speed *= 2f;
                    break;
                case ParticleType.confetti:
                    rand = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(682, 2045, 3, 3), new Rectangle(0, 0, 3, 3), 0.1f + rand, true);
                    rotate = 0f;
                    timer1 = 0.1f;
                    if (rand2 < 25) rand2 = 0;
                    else if (rand2 < 50) rand2 = 1;
                    else if (rand2 < 75) rand2 = 2;
                    else rand2 = 3;
                    sprite.PlayAnimation(level, objectAnimation, 0, 1f);
                    speed *= 2f;
                    break;

                default:
                    rand = fightscene.GetRandom() / 2000;
                    float scale = 1f;
                    if (fightscene.GetRandom() < 111)
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1074, 1848, 200, 40), new Rectangle(0, 0, 40, 40), 0.09f, true);
                        if (fightscene.GetRandom() < 50) lifespan = 1f;
                    }
                    else
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1298, 1821, 104, 13), new Rectangle(0, 0, 13, 13), 0.09f, true);
                    }
                    rotate = 0f;
                    timer1 = 0.5f;
                    sprite.PlayAnimation(level, objectAnimation, 0, scale);
                    depthoffset = 500f;
                    speed *= 2f;
                    break;
            }
        }

        public void FollowPlayer(Player FollowThisPlayer)
        {
            FollowsPlayer = FollowThisPlayer;
        }

        public void Update(GameTime gameTime)
        {
            if (!isActive) return;

            float ElapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Clamped at zero so the equality test below fires exactly when the delay has elapsed.
            timer1 = Math.Max(0f, timer1 - (ElapsedTime));
            if (timer1 == 0) Timer1Event();

            lifespanTimer = Math.Max(0f, lifespanTimer - (ElapsedTime));
            // Once at zero the timer stays there, so a non-pooled particle keeps Destroy set while
            // a pooled one stays inactive until it is reactivated.
            if (lifespanTimer == 0)
            {
                if (isPooled)
                {
                    isActive = false;
                }
                else Destroy = true;
            }

            // A followed player overrides movement entirely; direction is then ignored.
            if (FollowsPlayer != null)
                position = FollowsPlayer.position;
            else
                position += direction * ElapsedTime;
        }

        void Timer1Event()
        {
            // GetRandom()/50 is integer division, so the nudge comes in whole steps: 30 gives +1,
            // 75 gives 0 and 120 gives -1, repeated every 0.25 seconds.
            float randDif = 1f - fightscene.GetRandom() / 50;
            direction.X += randDif;
            timer1 = .25f;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!isActive) return;
            // Horizontal culling with a 10-unit margin in world units; e.g. viewport X 0, camera
            // 200 and zoom 2 give a left edge of 100, so a particle at x 85 is skipped.
            if (position.X + 10f < (spriteBatch.GraphicsDevice.Viewport.X + fightscene.CameraPosition) / fightscene.FreeZoom) return;
            if (position.X - 10f > (spriteBatch.GraphicsDevice.Viewport.Width + fightscene.CameraPosition) / fightscene.FreeZoom) return;

            Color tcolor = color;
            // Scales every colour channel, alpha included, by the remaining life; e.g. 0.25
            // seconds left of a 1-second life draws at 25%.
            if (fadeout > 0) tcolor *= lifespanTimer / lifespan;
            // The depth argument grows with Y, and the 500 offset set for some types shifts those
            // particles within that ordering.
            sprite.Draw(gameTime, spriteBatch, position, flip, tcolor, rotate, position.Y + depthoffset);
        }
    }
}
