/*
 * A van enemy drives sideways across the fight scene and collides with players and friendly
 * persons, and from time to time it stops over a player to let out three riders. Update runs one
 * handler per frame, picked by currentVanState, which cycles drive, then target (chosen by chance
 * at each turnaround), then slowdown once a player is under the van, then release, then back to
 * drive. Timer1 is counted down once per frame in Update, and each state resets it and tests it
 * for zero. A non-boss van whose timer runs out while heading right moves itself to a fixed boss
 * spot and waits there. holdframe, doorslideamount and doorslidedirection are set during the
 * update and read by Draw and Draw2.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
#endregion

namespace TaskForce
{
    internal class PersonChild1 : Person
    {
        /// <summary>
        /// The box is 180 wide and 60 tall, centered on Position.X, with its top 70 above
        /// Position.Y. For example, Position (500,300) gives (410,230,180,60).
        /// </summary>
        public override Rectangle ProjectileTargetRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - 90);
                int top = (int)Math.Round(Position.Y - 70);

                return new Rectangle(left, top, 180, 60);
            }
        }
        /// <summary>
        /// This box has the same origin as the projectile box but is only 40 tall.
        /// TestCollisionsVan checks it against the TargetRectangle of players and persons.
        /// </summary>
        public override Rectangle CollisionRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - 90);
                int top = (int)Math.Round(Position.Y - 70);

                return new Rectangle(left, top, 180, 40);
            }
        }
        /// <summary>
        /// This box is shifted up by collisionoffset. With the default of 1000, Position (500,300)
        /// gives a top of 230-1000=-770. UpdateSlowDown and Killed set the offset to 0, which puts
        /// the box back over the van.
        /// </summary>
        public Rectangle UnwalkableCollisionRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - 90);
                int top = (int)Math.Round(Position.Y - 70);

                return new Rectangle(left, top - collisionoffset, 180, 67);
            }
        }
        #region DECLARATIONS
        /// <summary>
        /// This is 1000 while the van moves and 0 while it is stopped for release or dead.
        /// UpdateRelease sets it back to 1000 when driving resumes.
        /// </summary>
        int collisionoffset = 1000;
        bool dontslowdown = false;
        /// <summary>
        /// This is compared against FightScene.GetRandom() in TurnAround. MoveVanToBossPosition
        /// raises it to 75.
        /// </summary>
        int dropoffenemychance = 50;     //out of 100
        /// <summary>
        /// This is how far past the visible screen edge a boss van must drive before it turns.
        /// TurnAround lowers it to 300 below half health and to 200 below a quarter.
        /// </summary>
        int distancebeforeturnaround = 400;

        /// <summary>
        /// drive cruises, target cruises while looking for a player, slowdown brakes to a stop, and
        /// release opens the door and lets the riders out.
        /// </summary>
        private enum vanstate { drive, target, slowdown, release };
        vanstate currentVanState = vanstate.drive;
        private ObjectAnimation Animation1;
        private ObjectAnimation Animation2;



        // custom animations
        private ObjectAnimationPlayer sprite1;
        private ObjectAnimationPlayer sprite2;

        /// <summary>
        /// Speed in pixels per second, multiplied by the elapsed seconds when moving. Slowdown
        /// takes 3 off it per frame, and drive restores it to 200.
        /// </summary>
        float drivespeed = 200f;
        /// <summary>
        /// Direction sign, either -1 or +1. TurnAround negates it, and WakeUp resets it to -1
        /// (leftward).
        /// </summary>
        float movementx = -1;
        float movementy = 0;
        /// <summary>
        /// Seconds left before the current state acts. It is clamped at 0 in Update so that the
        /// exact-zero checks can fire.
        /// </summary>
        float Timer1 = 5;
        float smoketimer = 0.25f;

        /// <summary>
        /// Passed as-is to the sprite players' Draw. It is -1 while the van drives, and 0 while it
        /// waits, releases riders or is dead.
        /// </summary>
        int holdframe = -1;
        /// <summary>
        /// spawned and released make sure each stop spawns and releases riders only once.
        /// UpdateRelease clears both when driving resumes.
        /// </summary>
        bool spawned = false;
        bool released = false;
        /// <summary>
        /// Horizontal pixel offset of the door sprite, from 0 to 50. It is multiplied by
        /// doorslidedirection in Draw.
        /// </summary>
        float doorslideamount = 0;
        int doorslidedirection = 1;
        /// <summary>
        /// The three riders from the latest stop. They are set only when Spawn actually creates
        /// them.
        /// </summary>
        Person rider1;
        Person rider2;
        Person rider3;
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Sets up two looping animations: sprite1 draws the body and sprite2 draws the door, which
        /// Draw shifts sideways. It also registers the van with FightScene.UnwalkablePersons.
        /// </summary>
        public PersonChild1(Level level, FightScene f, Vector2 position, int type, float progressline, bool isboss, PersonState startstate, Object vehicle)
            : base(level, f, position, type, progressline, isboss)
        {
            Animation1 = new ObjectAnimation(2, new Rectangle(1508, 1584, 540, 80), new Rectangle(0, 0, 180, 80), 0.25f, true);
            Animation2 = new ObjectAnimation(2, new Rectangle(1508, 1502, 540, 80), new Rectangle(0, 0, 180, 80), 0.25f, true);

            sprite1.PlayAnimation(level, Animation1, 0, 1);
            sprite2.PlayAnimation(level, Animation2, 0, 1);

            Name = "Creepy Old Van";

            FightScene.UnwalkablePersons.Add(this);
            knockbackdown = 100;
        }
        #endregion

        #region UPDATE
        public override void Update(GameTime gameTime)
        {
            // While waiting for range or talking, only the range wait runs, and the frame is held.
            // Timers, movement and collisions are skipped.
            if ((CurrentState == PersonState.waitforrange) || (CurrentState == PersonState.talk))
            {
                UpdateWaitForRange();
                holdframe = 0;
            }
            else
            {
            // Outside the wait and talk states, the state is forced to charge every frame, and the
            // van does not block persons.
            CurrentState = PersonState.charge;
            IsSolidToPerson = false;

            downTime = 0;                   //prevents job from crashing into character

            if ((IsAlert) && (IsAlive))
            {            
            
                if (IsKnockedBack)
                    knockbackTime = Math.Max(0.0f, knockbackTime -
                            (float)gameTime.ElapsedGameTime.TotalSeconds);


                // Clamping at 0 matters because every state compares Timer1 with 0 exactly, and a
                // negative value would never match.
                Timer1 = Math.Max(0.0f, Timer1 -
                            (float)gameTime.ElapsedGameTime.TotalSeconds);

                smoketimer = Math.Max(0.0f, smoketimer -
                            (float)gameTime.ElapsedGameTime.TotalSeconds);
                // The first puff comes after 0.25 seconds, and after that one comes every 0.1
                // seconds.
                if (smoketimer == 0)
                {
                    smoketimer = 0.1f;
                    ReleaseSmoke();
                }
                switch (currentVanState)
                {
                    case vanstate.drive:
                        UpdateDrive(gameTime);
                        break;
                    case vanstate.target:
                        UpdateTarget(gameTime);
                        break;
                    case vanstate.slowdown:
                        UpdateSlowDown(gameTime);
                        break;
                    case vanstate.release:
                        UpdateRelease(gameTime);
                        break;
                }
                // Collisions are tested after the movement for this frame, so they use the new
                // position.
                TestCollisionsVan();

                if (IsHurt)
                    hurtTime = Math.Max(0.0f, hurtTime -
                                (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            }
        }
        /// <summary>
        /// The door closes one pixel per frame. When the timer expires, a non-boss van heading
        /// right moves to the boss spot and stops moving this frame. A non-boss van heading left
        /// turns around. A boss asks TestTurnAround, which resets Timer1 to 1, so the check repeats
        /// every second until the van is far enough offscreen.
        /// </summary>
        public void UpdateDrive(GameTime gameTime)
        {
            holdframe = -1;
            if (doorslideamount > 0)
                doorslideamount--;
                    if (Timer1 == 0)
                    {
                        if ((movementx > 0) && (IsBoss == false))
                        {
                            MoveVanToBossPosition();
                            return;
                        }
                        else if (IsBoss == false)
                            TurnAround();                        
                        else
                        {
                            if (TestTurnAround())
                                TurnAround();
                        }
                    }  // time to reverse direction
                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                Velocity = new Vector2(0, 0);
                // At 200 pixels per second and 1/60 second per frame, this moves about 3.33 pixels
                // per frame. Velocity is zeroed because the position is moved directly.
                Position += new Vector2(movementx * drivespeed * elapsed, movementy * drivespeed * elapsed);


        }
        /// <summary>
        /// Reverses direction and restarts the timer: 10 seconds for a non-boss and 5 for a boss.
        /// It flips the sprite to match and may switch to target mode.
        /// </summary>
        public void TurnAround()
        {
            movementx *= -1;
            if (IsBoss == false)
                Timer1 = 10;
            else
                Timer1 = 5;
            if (movementx < 0)
                Flip = SpriteEffects.None;
            else
                Flip = SpriteEffects.FlipHorizontally;

            // Example: with a chance of 50, a roll of 37 and 5 live enemies, the van enters
            // target. A roll of 50 or more, or 8 or more live enemies, keeps it in drive.
            if ((FightScene.GetRandom() < dropoffenemychance) && (CountLiveEnemies() < 8))
                currentVanState = vanstate.target;
            doorslideamount = 0;
            if (Health < (MaxHealth / 2))
                distancebeforeturnaround = 300;
            if (Health < (MaxHealth / 4))
                distancebeforeturnaround = 200;
        }
        /// <summary>
        /// Always sets Timer1 to 1 first, so a false result is checked again one second later.
        /// </summary>
        public bool TestTurnAround()
        {
            Timer1 = 1;
            if (movementx > 0)
            {
                // Example: with VisibleScreen X of 0, width 1280 and distance 400, a rightward van
                // turns only once Position.X is past 1680.
                if (Position.X > FightScene.VisibleScreen.X + FightScene.VisibleScreen.Width + distancebeforeturnaround)
                    return true;
            }
            else if (movementx < 0)
            {
                if (Position.X < FightScene.VisibleScreen.X - distancebeforeturnaround)
                    return true;
            }
       return false;

        }
        public void Reverse()
        { 
        
        }
        /// <summary>
        /// Counts across FightScene.Persons, which also holds riders added by Spawn, so riders
        /// already let out count toward the cap of 8 in TurnAround.
        /// </summary>
        public int CountLiveEnemies()
        {
            int totalenemies = 0;
            foreach (Person p in FightScene.Persons)
            {
                if ((p.IsAlive) && (p.IsEnemy))
                    totalenemies++;

            }
            return totalenemies;
        }
        /// <summary>
        /// Drives the same way as drive mode. It switches to slowdown once any living player is
        /// strictly within 40 pixels of the van's X. The door then slides to the side where
        /// ReleaseSmoke puts the exhaust.
        /// </summary>
        public void UpdateTarget(GameTime gameTime)
        {
            if (Timer1 == 0)
            {
                if (TestTurnAround())
                    TurnAround();
            }  // time to reverse direction
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            Velocity = new Vector2(0, 0);
            Position += new Vector2(movementx * drivespeed * elapsed, movementy * drivespeed * elapsed);

            // test to see if you are targetting a player
            foreach (Player player in FightScene.Players)
            {
                if ((player.IsAlive) && (Position.X - 40 < player.Position.X) && (Position.X + 40 > player.Position.X))
                {
                    currentVanState = vanstate.slowdown;
                    if (movementx < 0)
                        doorslidedirection = 1;
                    else
                        doorslidedirection = -1;
                }
            }
        }
        /// <summary>
        /// If dontslowdown is set, the van goes straight back to drive and clears the flag.
        /// Otherwise speed falls by 3 per frame, regardless of frame time. From 200, the 67th frame
        /// reaches -1, which clamps to 0 and starts release with a 3-second timer.
        /// </summary>
        public void UpdateSlowDown(GameTime gameTime)
        {
            if (dontslowdown)
            {
                Timer1 = 5;
                drivespeed = 200;
                currentVanState = vanstate.drive;
                holdframe = -1;
                dontslowdown = false;
            }
            else
            {
                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                Velocity = new Vector2(0, 0);
                Position += new Vector2(movementx * drivespeed * elapsed, movementy * drivespeed * elapsed);
                drivespeed -= 3;
                if (drivespeed < 0)
                {
                    drivespeed = 0;
                    Timer1 = 3;
                    currentVanState = vanstate.release;
                    // This brings the unwalkable box down onto the stopped van, and dead persons
                    // are purged before the riders spawn on the next frame.
                    collisionoffset = 0;
                    FightScene.PurgeDead();
                }
            }
        }
        /// <summary>
        /// Spawns the riders once. It then opens the door one pixel per frame and pins each rider
        /// with HijackUpdate. Once the door is at 50, or Timer1 runs out first, all three riders
        /// jump once. When Timer1 reaches 0, the van resets to drive.
        /// </summary>
        public void UpdateRelease(GameTime gameTime)
        {
            holdframe = 0;
            // spawn enemies
            if (spawned == false)
                Spawn();
            // If Spawn refused because the van is near a boundary, it set Timer1 to 0 and released
            // to true. Both branches are then skipped, the reset below runs in the same frame, and
            // the null riders are never touched.
            if ((doorslideamount < 50) && (Timer1 != 0))
            {
                doorslideamount++;
                // Riders sit 15 pixels left, 15 pixels right and at the center, one pixel above
                // the fall depth offset.
                rider1.HijackUpdate(Position + new Vector2(-15, falldepthoffset - 1), -20);
                rider2.HijackUpdate(Position + new Vector2(15, falldepthoffset - 1), -20);
                rider3.HijackUpdate(Position + new Vector2(0, falldepthoffset - 1), -20);
            }
            else if (released == false)
            {
                rider1.JumpFromVan();
                rider2.JumpFromVan();
                rider3.JumpFromVan();
                released = true;

            }

            if (Timer1 == 0)
            {
                Timer1 = 5;
                drivespeed = 200;
                currentVanState = vanstate.drive;
                spawned = false;
                released = false;
                holdframe = -1;
                collisionoffset = 1000;
            }
        }


        public void Update1(GameTime gameTime)
        {

            CurrentState = PersonState.charge;
            IsSolidToPerson = false;
        }
        /// <summary>
        /// Puts two exhaust puffs 90 and 80 pixels behind the van's center. Which side counts as
        /// behind depends on Flip.
        /// </summary>
        public void ReleaseSmoke()
        {
            if (Flip == SpriteEffects.FlipHorizontally)
            {
                FightScene.AddParticle(ParticleType.smoke, Position - new Vector2(90, 0), new Vector2(-10, 0.1f), 3, Color.White * 0.4f, 0.5f, 1f);
                FightScene.AddParticle(ParticleType.smoke, Position - new Vector2(80, 0), new Vector2(-12, -0.1f), 3, Color.White * 0.4f, 1f, 1f);
            }
            else
            {

                FightScene.AddParticle(ParticleType.smoke, Position + new Vector2(90, 0), new Vector2(-10, 0.1f), 3, Color.White * 0.4f, 0.5f, 1f);
                FightScene.AddParticle(ParticleType.smoke, Position + new Vector2(80, 0), new Vector2(-12, -0.1f), 3, Color.White * 0.4f, 1f, 1f);

            }
        }
        public void Spawn()
        {
            // Within 25 pixels of the x of Boundaries[2] or Boundaries[3], no riders are made, and
            // the flags are set so that UpdateRelease ends at once.
            if ((Position.X - 25 < FightScene.Boundaries[2].x) || (Position.X + 25 > FightScene.Boundaries[3].x))
            {
                Timer1 = 0;
                spawned = true;
                released = true;
            }
            else
            {
                // Each rider is a type 5 Person in the wait state, 10 pixels above the van, marked
                // isRidingInVan and added to FightScene.Persons.
                rider1 = new Person(Level, FightScene, Position + new Vector2(-15, -10), 5, 1.0f, false, PersonState.wait);
                rider1.isRidingInVan = true;
                FightScene.Persons.Add(rider1);
                rider2 = new Person(Level, FightScene, Position + new Vector2(15, -10), 5, 1.0f, false, PersonState.wait);
                rider2.isRidingInVan = true;
                FightScene.Persons.Add(rider2);
                rider3 = new Person(Level, FightScene, Position + new Vector2(0, -10), 5, 1.0f, false, PersonState.wait);
                rider3.isRidingInVan = true;
                FightScene.Persons.Add(rider3);
                spawned = true;
            }
        }
        /// <summary>
        /// Puts the van at a fixed spot and makes it the boss. IsAlert is cleared and the state is
        /// waitforrange, so Draw shows nothing and Update only waits for range. Timer1 of 99999
        /// keeps the van from acting until WakeUp sets the timer to 5.
        /// </summary>
        public void MoveVanToBossPosition()
        {
            Position = new Vector2(1370, FightScene.Boundaries[0].y + 35);
            ProgressLine = 1449;
            IsAlert = false;
            IsBoss = true;
            Flip = SpriteEffects.None;
            WaitForWhatRange = 50;
            FightScene.BossName = "Creepy Old Van";
           CurrentState = PersonState.waitforrange;
           dropoffenemychance = 75;
            
          Timer1 = 99999;
        }
        #endregion
        #region HIT
        /// <summary>
        /// Caps power at 10 and ignores hits while dead. It plays a random hit sound, at quarter
        /// volume for bees and half otherwise. It then applies damage, which a boss passes through
        /// BossFortitude, and knocks the van down when health reaches 0 or below.
        /// </summary>
        public override void Hit(Player hitby, Person personhitby, Projectile hitbyprojectile, int power, float knockbacktime, int knockdownfactor, bool canbecountered, int typeofstrike)
        {
            if (power > 10)
                power = 10;

            if (!IsAlive)
                return;


            float pan = 0.0f;
            float relativepowerfactor = 1;    // lower this number when multiple players are playing to reduce the cacophany

            // A bee strike whose controlling player is dead does no damage but still makes sound
            // and rolls for loot.
            if (typeofstrike == (int)StrikeMethod.bees)
            {
                if (hitbyprojectile.ControllingPlayer != null)
                {
                    if(hitbyprojectile.ControllingPlayer.IsAlive == false)
                        power = 0;
                }
                PlayHitByBeeSound();
                int random = FightScene.GetRandom();
                // Reduces the roll to a hitsounds index by subtracting 12. For example, 37 becomes
                // 25, then 13, then 1.
                while (random > 11)
                    random -= 12;
                if (hitby != null)
                {
                    relativepowerfactor = hitby.MultiPlayerSoundSuppressionFactor();
                    pan = hitby.PlayerSoundPan();
                }
                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[random], 0.25f * Global.SoundEffectsVolume * relativepowerfactor, 0, pan, false, true, false, false);
            }
            else
            {
                int random = FightScene.GetRandom();
                while (random > 11)
                    random -= 12;
                if (hitby != null)
                {
                    relativepowerfactor = hitby.MultiPlayerSoundSuppressionFactor();
                    pan = hitby.PlayerSoundPan();
                }
                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[random], 0.5f * Global.SoundEffectsVolume * relativepowerfactor, 0, pan, false, true, false, false);
            }

            KilledBy = hitby;
            KilledByStrike = typeofstrike;
            knockbackTime = knockbacktime;
            hurtTime = MaxHurtTime;
            if (IsBoss)
            {
                power = BossFortitude(power);
            }
            Health -= power;
            if (hitby != null)
                hitby.AddExperience((int)(power * FightScene.ExperienceMultiplier));

            FightScene.AddDamagePoints(Position - new Vector2(0, Sprite.Animation.FrameHeight), power);

            if (!(Health > 0))
            {
                KnockDown();
            }
            // Loot appears on a roll below 10. A second roll below 50 picks the -1 direction, and
            // otherwise the +1 direction.
            if (FightScene.GetRandom() < 10)
            {
                if (FightScene.GetRandom() < 50)
                    FightScene.AddLoot(Position, -1, -1, 240); // object & velocity
                else
                    FightScene.AddLoot(Position, -1, 1, 240);
            }
        }
        #endregion
        #region HITBYPROJECTILE

        /// <summary>
        /// Plays hitsounds[0] and then passes the hit to Hit, which plays a second sound. It uses
        /// knockdown factor 1, no counter, and the strike method of the projectile.
        /// </summary>
        public override bool HitByProjectile(Player hitby, Projectile thisprojectile, int power, float knockbacktime)
        {
            if (!IsAlive)
            {
                return false;
            }
            else
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[0], 0.5f * Global.SoundEffectsVolume * 1, 0, 0, false, true, false, false);
                Hit(hitby, null, thisprojectile, power, knockbacktime, 1, false, (int)thisprojectile.ThisStrikeMethod);
                return true;
            }
        }
        #endregion       
        /// <summary>
        /// Does nothing during release. Otherwise it hits the first living player that overlaps the
        /// van for 50, or failing that the first living non-enemy person. It returns after one
        /// victim, so at most one is hit per frame, and players are checked first.
        /// </summary>
        private bool TestCollisionsVan()
        {
            if (!(currentVanState == vanstate.release))
            {
                foreach (Player player in FightScene.Players)
                {
                    if (player.IsAlive)
                    {
                        if (player.TargetRectangle.Intersects(CollisionRectangle))
                        {
                            player.Hit(50, true, this, null, 140, true, false, false);
                            return true;
                        }
                    }
                }
                foreach (Person person in FightScene.Persons)
                {
                    if (!person.IsEnemy)
                        if (person.IsAlive)
                            if (person.TargetRectangle.Intersects(CollisionRectangle))
                            {
                                person.Hit(null, this, null, 50, 0.45f, 1, true, (int)StrikeMethod.npckilled);
                                return true;
                            }
                }
            }
            return false;
        }

        #region KILLED

        /// <summary>
        /// Sets off explosions 80 pixels left and 80 pixels right, both 25 pixels up, plus one at
        /// the center. It also vibrates controllers, shakes the scene and holds the frame before
        /// the base death handling runs.
        /// </summary>
        public override void Killed()
        {
            collisionoffset = 0;
            FightScene.reuseObjectFromPool(ObjectType.explosion, Position - new Vector2(80, 25), false, null);
            FightScene.reuseObjectFromPool(ObjectType.explosion, Position - new Vector2(-80, 25), false, null);
            FightScene.reuseObjectFromPool(ObjectType.explosion, Position - new Vector2(0, 0), false, null);
            Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            FightScene.StartVibrationAllPlayers(1000, 1, 0);
            // shaking the place up
            FightScene.Shake(5);
            holdframe = 0;
            base.Killed();
        }
        #endregion

        #region WAKEUP

        /// <summary>
        /// Flee goes to StartFlee. Any other state makes the van alert, registers it as the active
        /// boss if it is one, and starts it driving left with a 5-second timer.
        /// </summary>
        public override void WakeUp(PersonState newstate, int time)
        {
            if (newstate == PersonState.flee)
            {
                StartFlee(false);
                }
            else
            {
                CurrentState = newstate;
                StateTime = time;
                IsAlert = true;
                if (IsBoss)
                {
                    FightScene.WhoIsBoss = this;
                    FightScene.IsBossActive = true;
                }
                movementx = -1;
                Timer1 = 5;
            }
        }
        #endregion

        #region DRAW
        /// <summary>
        /// Draws nothing while the van is not alert or is vaporized. Hurt or electrified vans cycle
        /// through flashColors at about 3.33 steps per second; at 1.5 seconds the counter is 5,
        /// giving column 1. Row 0 is used for hurt and row 1 for electrified.
        /// </summary>
        public override void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {

            if ((!IsAlert) || (IsVaporized))
                return;
            Color flashcolor;
            float counter;
            int counter2;
            int counter3;
            if ((IsHurt) || (IsElectrified))
            {
                counter = (float)gameTime.TotalGameTime.TotalSeconds / 6f * 20;
                counter2 = (int)(counter) % 4;
                if (IsHurt)
                    counter3 = 0;
                else
                    counter3 = 1;
                flashcolor = flashColors[counter3, counter2];
            }
            else
                flashcolor = tint;

            Vector2 drawOffset = new Vector2(Position.X, Position.Y + PositionZ);
                // The body uses a depth value 2 below the door's. The door is shifted by
                // doorslidedirection times doorslideamount.
                sprite1.Draw(gameTime, spriteBatch, drawOffset, Flip, flashcolor, 0.0f, Position.Y + falldepthoffset - 2, holdframe, 0);

                sprite2.Draw(gameTime, spriteBatch, drawOffset + new Vector2(doorslidedirection * doorslideamount, 0), Flip, flashcolor, 0.0f, Position.Y + falldepthoffset, holdframe, 0);
    }

        /// <summary>
        /// Uses the same visibility, flash and offset rules as Draw, but calls the sprite players'
        /// Draw2.
        /// </summary>
        public override void Draw2(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if ((!IsAlert) || (IsVaporized))
                return;
            Color flashcolor;
            float counter;
            int counter2;
            int counter3;
            if ((IsHurt) || (IsElectrified))
            {
                counter = (float)gameTime.TotalGameTime.TotalSeconds / 6f * 20;
                counter2 = (int)(counter) % 4;
                if (IsHurt)
                    counter3 = 0;
                else
                    counter3 = 1;

                flashcolor = flashColors[counter3, counter2];
            }
            else
                flashcolor = tint;

            Vector2 drawOffset = new Vector2(Position.X, Position.Y + PositionZ);
                   sprite1.Draw2(gameTime, spriteBatch, drawOffset, Flip, flashcolor, 0.0f, Position.Y + falldepthoffset - 2, holdframe, 0);

                sprite2.Draw2(gameTime, spriteBatch, drawOffset + new Vector2(doorslidedirection * doorslideamount, 0), Flip, flashcolor, 0.0f, Position.Y + falldepthoffset , holdframe, 0);
        }

        #endregion

      
    }
}
