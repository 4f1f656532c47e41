/*
 * Projectiles, vehicles and animals that move on their own once released, hurting either the
 * players or the enemies. Each constructor loads the texture and calls Launch, and pooled objects
 * are relaunched through ActivateWithPositionAndDirection; Launch resets the per-flight state and
 * sets the arc and lifetime for each kind. Each Update counts the lifetime down, moves the object
 * by its kind, runs the height arc or landing line, culls it far off screen and then calls
 * TestCollisions. A hit goes through Struck, which decides whether the object is spent, and End
 * marks it dead, setting Destroy only when it is not pooled. The Command methods change direction,
 * owner or awake state between updates, and Draw renders the object with its height offset and a
 * depth taken from its ground line.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// Anything that flies, runs or rides across the fight on its own once released: bullets, stars, knives,
    /// grenades, cocktails, rockets, thrown objects, the players' bees, hearts and pixies, the animals
    /// (crows, cats, skunks, dogs, scorpions, flies) and the vehicles the bikers ride.
    /// Enemy projectiles hurt the players, the players' projectiles hurt the enemies; a pooled projectile
    /// (FightScene.AddPoolProjectiles, Player.AddProjectilePoolObjects) goes back to its pool when it is spent.
    /// </summary>
    class Projectile
    {
        /// <summary>
        /// Pulls velocityz toward positive, which is down, for lobbed and knocked-back objects. For
        /// example, an enemy grenade launched with velocityz -200 peaks after 200/600 ≈ 0.33 s at
        /// about 33 units up, and comes back down after about 0.67 s.
        /// </summary>
        const float Gravity = 600f;
        /// <summary>
        /// The default lifetime in seconds. Launch and Hit reset lifeTime to it.
        /// </summary>
        const float MaxLifeTime = 3f;

        #region Fields
        Level level;
        FightScene fightscene;

        Vector2 position;
        Vector2 direction;
        float speed;
        ProjectileType type;
        StrikeMethod thisstrikemethod;
        int weight;
        Rectangle bounds;

        string graphic;
        Texture2D texture;
        Rectangle source;
        /// <summary>
        /// A value of -1 means no sprite sheet is set. Draw then uses texture, or falls back to a
        /// bounds-sized frame of ObjectSheet.
        /// </summary>
        int spritesheet = -1;
        Color color = Color.White;
        float rotate = 0f;
        SpriteEffects flip = SpriteEffects.None;

        Player controllingplayer;
        /// <summary>
        /// Keeps the creator, so that Launch can restore controllingplayer after Hit has handed the
        /// projectile to another player.
        /// </summary>
        Player originalplayer;
        Person controllingperson;

        bool isAlive = true;
        bool isPooled = false;
        /// <summary>
        /// Counts down only while positive. A value of -1, set for vehicles, animals, flies and a
        /// falling sky rocket, disables the timeout.
        /// </summary>
        float lifeTime = MaxLifeTime;
        /// <summary>
        /// Used by Struck only for ordinary projectiles. Launch does not reset it, so it carries
        /// over when a pooled object is reused.
        /// </summary>
        int hitsallowed = 1;
        int hits = 0;
        bool washit = false;
        bool knockedback = false;
        /// <summary>
        /// Height offset, negative upward, kept at or below 0 by Update. It is added to Y for
        /// drawing, for the flying collision rectangle and for the explosion point.
        /// </summary>
        float positionz = 0f;
        float velocityz = 0f;
        /// <summary>
        /// Cooldown after a bite or a vehicle hit. While it is positive, TestCollisions does
        /// nothing and animals back away from their goal.
        /// </summary>
        float attackTime = 0f;
        /// <summary>
        /// While this is positive, UpdateSeeker steers back to controllingplayer instead of toward
        /// enemies.
        /// </summary>
        float returnTime = 0f;

        bool awake = false;
        /// <summary>
        /// Escaping animals skip UpdateAnimal, so they move straight along direction. Because
        /// StartEscape also clears awake, they no longer collide.
        /// </summary>
        bool escaping = false;
        bool hasrider = false;
        bool motorcycletracksplayer = false;

        /// <summary>
        /// Set only by End, and only for non-pooled objects. Nothing in this class reads it.
        /// </summary>
        public bool Destroy = false;
        /// <summary>
        /// The Y at which a falling object lands. A value of 0 means no landing line. Draw also
        /// uses it for depth.
        /// </summary>
        public float yground = 0f;
        /// <summary>
        /// Stops a vehicle from hitting anyone in TestCollisions.
        /// </summary>
        public bool cantkill = false;
        /// <summary>
        /// A crow's offset from its target point, so a flock spreads out instead of stacking.
        /// </summary>
        public Vector2 flockoffset = Vector2.Zero;
        public bool isFlockLeader = false;
        /// <summary>
        /// When set on a non-crow animal whose controllingperson is alive, the animal heads for a
        /// point 10 units above that person instead of a player.
        /// </summary>
        public bool catprotectwranglerabove = false;
        #endregion

        #region Properties
        public int Type
        {
            // Exposes the enum as its integer value.
            get { return (int)type; }
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Vector2 Direction
        {
            // This is the velocity, already multiplied by speed, not a unit vector.
            get { return direction; }
        }

        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public StrikeMethod ThisStrikeMethod
        {
            get { return thisstrikemethod; }
        }

        public bool IsAlive
        {
            get { return isAlive; }
        }

        public bool IsPooled
        {
            get { return isPooled; }
            set { isPooled = value; }
        }

        public bool WasHit
        {
            get { return washit; }
        }

        public Person ControllingPerson
        {
            get { return controllingperson; }
            set { controllingperson = value; }
        }

        public Player ControllingPlayer
        {
            get { return controllingplayer; }
        }

        public bool HasRider
        {
            get { return hasrider; }
            set { hasrider = value; }
        }

        public bool MotorcycleTracksPlayer
        {
            get { return motorcycletracksplayer; }
            set { motorcycletracksplayer = value; }
        }

        /// <summary>
        /// What runs along the ground hits those who stand in its lane (a thin strip at their waist height);
        /// what flies hits what it touches.
        /// </summary>
        public Rectangle CollisionRectangle
        {
            get
            {
                // Ground runners use a 2-pixel strip 26 units above position.Y across their width.
                // For example, bounds width 60 at X 300 gives a strip from X 270 to X 330.
                // bounds.Width / 2 is integer division.
                if (RunsOnGround)
                    return new Rectangle((int)Math.Round(position.X - bounds.Width / 2), (int)Math.Round(position.Y - 26), Math.Max(1, bounds.Width), 2);
                // Flying objects use their bounds centred on position, raised by positionz.
                // Math.Max(1, …) keeps an empty bounds from giving a zero-size rectangle.
                return new Rectangle((int)Math.Round(position.X - bounds.Width / 2), (int)Math.Round(position.Y + positionz - bounds.Height / 2), Math.Max(1, bounds.Width), Math.Max(1, bounds.Height));
            }
        }

        public Circle BoundingCircle
        {
            // The radius is at least 5, even for tiny or empty bounds.
            get { return new Circle(position + new Vector2(0f, positionz), Math.Max(5, bounds.Width / 2)); }
        }

        bool IsVehicle
        {
            get { return type == ProjectileType.motorcycle || type == ProjectileType.golfcart || type == ProjectileType.forklift || type == ProjectileType.camel; }
        }

        bool RunsOnGround
        {
            get
            {
                // These kinds use the lane strip for collision and their own Y for draw depth.
                return IsVehicle || type == ProjectileType.doberman || type == ProjectileType.scorpion || type == ProjectileType.cat ||
                    type == ProjectileType.enemycat || type == ProjectileType.skunk || type == ProjectileType.skunkspray;
            }
        }

        bool IsAnimal
        {
            // Dobermans and scorpions are not in this set, so they never wait to be woken and just
            // run along direction.
            get { return type == ProjectileType.crow || type == ProjectileType.cat || type == ProjectileType.enemycat || type == ProjectileType.skunk; }
        }

        bool IsLobbed
        {
            // Lobbed kinds follow the positionz arc and never get a yground landing line.
            get { return type == ProjectileType.enemygrenade || type == ProjectileType.slingshotgrenade || type == ProjectileType.robothead; }
        }

        bool Explodes
        {
            get
            {
                return type == ProjectileType.enemygrenade || type == ProjectileType.slingshotgrenade || type == ProjectileType.rocket ||
                    type == ProjectileType.skyrocket || type == ProjectileType.enemycannonball;
            }
        }

        /// <summary>
        /// A projectile hurts the players unless a player on their side released it or sent it back.
        /// </summary>
        bool HurtsPlayers
        {
            // Once a projectile has been hit back, it never hurts players. Otherwise it hurts them
            // when it has no player owner or its owner is on the enemy side.
            get { return !washit && (controllingplayer == null || controllingplayer.IsEnemy); }
        }

        bool HurtsEnemies
        {
            // A friendkillerbullet hurts enemies whoever fired it. With no owner it also satisfies
            // HurtsPlayers, so it can hit both sides.
            get { return washit || type == ProjectileType.friendkillerbullet || (controllingplayer != null && !controllingplayer.IsEnemy); }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Ownerless constructors pass null as the creator. A weight of 0 lets Power pick the
        /// damage from the type.
        /// </summary>
        public Projectile(Level level, FightScene fightscene, Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod thisstrikemethod)
            : this(null, level, fightscene, position, direction, speed, type, image, bounds, thisstrikemethod, 0)
        {
        }

        public Projectile(Level level, FightScene fightscene, Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod thisstrikemethod, int weight)
            : this(null, level, fightscene, position, direction, speed, type, image, bounds, thisstrikemethod, weight)
        {
        }

        public Projectile(Level level, FightScene fightscene, Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod thisstrikemethod, int weight, Texture2D imagetexture)
            : this(null, level, fightscene, position, direction, speed, type, image, bounds, thisstrikemethod, weight, imagetexture)
        {
        }

        public Projectile(Level level, FightScene fightscene, Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, Rectangle source, int spritesheet, StrikeMethod thisstrikemethod, int weight)
            : this(null, level, fightscene, position, direction, speed, type, image, bounds, source, spritesheet, thisstrikemethod, weight)
        {
        }

        public Projectile(Player createdbyplayer, Level level, FightScene fightscene, Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod thisstrikemethod)
            : this(createdbyplayer, level, fightscene, position, direction, speed, type, image, bounds, thisstrikemethod, 0)
        {
        }

        /// <summary>
        /// The fields must be set before Launch, because Launch multiplies direction by speed and
        /// branches on type. LoadContent runs first so that vehicles already have hasrider set.
        /// </summary>
        public Projectile(Player createdbyplayer, Level level, FightScene fightscene, Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod thisstrikemethod, int weight)
        {
            this.controllingplayer = createdbyplayer;
            this.originalplayer = createdbyplayer;
            this.level = level;
            this.fightscene = fightscene;
            this.position = position;
            this.speed = speed;
            this.type = type;
            this.graphic = image;
            this.bounds = bounds;
            this.thisstrikemethod = thisstrikemethod;
            this.weight = weight;
            LoadContent();
            Launch(position, direction);
        }

        /// <summary>
        /// The given texture replaces any texture loaded from image.
        /// </summary>
        public Projectile(Player createdbyplayer, Level level, FightScene fightscene, Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod thisstrikemethod, int weight, Texture2D imagetexture)
            : this(createdbyplayer, level, fightscene, position, direction, speed, type, image, bounds, thisstrikemethod, weight)
        {
            texture = imagetexture;
        }

        /// <summary>
        /// Clearing texture makes Draw use ObjectSheet[spritesheet] with the source frame. Any
        /// texture loaded from image is discarded.
        /// </summary>
        public Projectile(Player createdbyplayer, Level level, FightScene fightscene, Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, Rectangle source, int spritesheet, StrikeMethod thisstrikemethod, int weight)
            : this(createdbyplayer, level, fightscene, position, direction, speed, type, image, bounds, thisstrikemethod, weight)
        {
            this.source = source;
            this.spritesheet = spritesheet;
            texture = null;
        }

        /// <summary>
        /// An empty graphic leaves texture null, which Draw handles. Vehicles start with a rider.
        /// </summary>
        void LoadContent()
        {
            if (!string.IsNullOrEmpty(graphic))
                texture = level.Content.Load<Texture2D>(graphic);
            if (IsVehicle)
                hasrider = true;
        }
        #endregion

        #region Pool
        /// <summary>
        /// Only clears isAlive. Unlike End, it never sets Destroy.
        /// </summary>
        public void Deactivate()
        {
            isAlive = false;
        }

        /// <summary>
        /// For example, 3 lets an ordinary projectile pass through two targets and end on the
        /// third. Animals, vehicles, bees and pixies ignore this value.
        /// </summary>
        public void SetHitsAllowed(int howmany)
        {
            hitsallowed = howmany;
        }

        public void ActivateWithPositionAndDirection(Vector2 position, Vector2 direction)
        {
            // Relaunching resets hits, lifetime, owner and arc, so a pooled object behaves like a
            // fresh one.
            Launch(position, direction);
        }

        /// <summary>
        /// The sky rockets are launched from either side of the launcher (weight 0 or 1).
        /// </summary>
        public void ActivateWithPositionAndDirection(Vector2 position, Vector2 direction, int weight)
        {
            Launch(position, direction);
            // Overrides the flip Launch chose from the direction. The weight here is not stored in
            // the weight field.
            if (weight > 0)
                flip = SpriteEffects.FlipHorizontally;
        }

        /// <summary>
        /// Resets every per-flight field, then applies the kind-specific velocity, arc and
        /// lifetime, and finally the landing line.
        /// </summary>
        void Launch(Vector2 position, Vector2 direction)
        {
            this.position = position;
            // For example, direction (1, 0) with speed 400 gives 400 units per second.
            this.direction = direction * speed;
            isAlive = true;
            lifeTime = MaxLifeTime;
            hits = 0;
            washit = false;
            controllingplayer = originalplayer;
            knockedback = false;
            awake = false;
            escaping = false;
            positionz = 0f;
            velocityz = 0f;
            attackTime = 0f;
            // Flip uses the sign of the unscaled direction. Sprites face left unflipped.
            flip = direction.X > 0 ? SpriteEffects.FlipHorizontally : SpriteEffects.None;

            switch (type)
            {
                case ProjectileType.enemygrenade:
                    // Enemy grenades ignore speed: the horizontal speed is 100 times the
                    // direction, with an upward kick of 200.
                    this.direction = direction * 100f;
                    velocityz = -200f;
                    break;
                case ProjectileType.slingshotgrenade:
                    velocityz = -150f;
                    break;
                case ProjectileType.robothead:
                    // The robot head moves only horizontally, at 80 units per second per unit of
                    // direction.X, and rises through velocityz.
                    this.direction = new Vector2(direction.X * 80f, 0f);
                    velocityz = -180f;
                    break;
                case ProjectileType.skyrocket:
                    lifeTime = 1f;
                    break;
                case ProjectileType.rain:
                    lifeTime = 0.6f;
                    break;
                case ProjectileType.skunkspray:
                case ProjectileType.smoke:
                    lifeTime = 2f;
                    break;
            }

            if (IsVehicle || IsAnimal || type == ProjectileType.enemyfly || type == ProjectileType.mullahdoomfly)
                lifeTime = -1f;

            // what falls lands on the ground it was released over
            yground = 0f;
            if (this.direction.Y > 0 && !IsLobbed)
                yground = position.Y + LaunchHeight();
        }

        /// <summary>
        /// How far above the ground each kind is released (the offsets its throwers use).
        /// </summary>
        float LaunchHeight()
        {
            // A kind not listed here gets 60.
            switch (type)
            {
                case ProjectileType.laserblastangled: return 82f;
                case ProjectileType.cocktail: return 35f;
                case ProjectileType.enemyfireball: return 22f;
                case ProjectileType.rocket: return 40f;
                default: return 60f;
            }
        }

        void End()
        {
            // Pooled objects only go inactive, so they can be relaunched.
            isAlive = false;
            if (!isPooled)
                Destroy = true;
        }
        #endregion

        #region Commands
        /// <summary>
        /// A player punches it back: it now flies at the enemies.
        /// </summary>
        public void Hit(int strikemethod, Player hitby)
        {
            // washit turns HurtsPlayers off and HurtsEnemies on. Only the horizontal velocity is
            // reversed, and the lifetime and hit count restart.
            washit = true;
            controllingplayer = hitby;
            direction.X = -direction.X;
            flip = direction.X > 0 ? SpriteEffects.FlipHorizontally : SpriteEffects.None;
            lifeTime = MaxLifeTime;
            hits = 0;
        }

        /// <summary>
        /// Knocked aside by someone who saw it coming: it tumbles away and does no more harm.
        /// </summary>
        public void KnockBack()
        {
            knockedback = true;
            // Reverses at 30% of the horizontal speed and pops up. The knockedback flag enables
            // gravity and stops collisions. With velocityz -120 it lands after about 0.4 s, and
            // Land ends it before the 0.5 s timeout.
            direction = new Vector2(-direction.X * 0.3f, 0f);
            velocityz = -120f;
            lifeTime = 0.5f;
        }

        /// <summary>
        /// The beekeeper calls his bees back to him.
        /// </summary>
        public void CalledByPlayer()
        {
            // Only live bees answer. They steer home for 2 seconds.
            if (isAlive)
                returnTime = 2f;
        }

        public void StartMotorcycle(Vector2 direction, float speed)
        {
            this.speed = speed;
            // Overwrites both speed and velocity. A direction with X of 0 keeps the vehicle
            // harmless in TestCollisions.
            this.direction = direction * speed;
            flip = direction.X > 0 ? SpriteEffects.FlipHorizontally : SpriteEffects.None;
            Global.ScreenManager.PlaySound(Global.ScreenManager.projectilesoundmotocycle, 0.25f * Global.SoundEffectsVolume, 0f, 0f);
        }

        public void WakeCrow()
        {
            awake = true;
        }

        public void CrowFlock()
        {
            // Escaping crows ignore the flock call.
            if (type == ProjectileType.crow && !escaping)
            {
                awake = true;
                Global.ScreenManager.PlaySound(Global.ScreenManager.crowsounds, 0.15f * Global.SoundEffectsVolume, 0f, 0f);
            }
        }

        public void CrowEscape()
        {
            if (type == ProjectileType.crow)
                StartEscape();
        }

        /// <summary>
        /// The animals of a tamer go for the players.
        /// </summary>
        public void AnimalStartFormation()
        {
            // Wakes any kind without a type check.
            awake = true;
        }

        public void WakeCat()
        {
            awake = true;
        }

        public void CatEscape()
        {
            // Unlike the crow and skunk versions, this has no type check, so any object can be
            // sent escaping.
            StartEscape();
        }

        public void WakeSkunk()
        {
            if (type == ProjectileType.skunk)
                awake = true;
        }

        public void SkunkAttack()
        {
            if (type != ProjectileType.skunk || escaping)
                return;
            awake = true;
            // An unflipped skunk faces left, so it sprays left.
            Vector2 spray = flip == SpriteEffects.None ? new Vector2(-40f, 0f) : new Vector2(40f, 0f);
            // The spray has no player owner, so it hurts players. Its speed is 1, so it moves at
            // 40 units per second. Weight 5 makes Power return 5, and Launch gives it a 2-second
            // life.
            fightscene.AddProjectile(new Projectile(level, fightscene, position, spray, 1f, ProjectileType.skunkspray, "", new Rectangle(0, 0, 30, 20), StrikeMethod.projectileany, 5));
        }

        public void SkunkEscape()
        {
            if (type == ProjectileType.skunk)
                StartEscape();
        }

        void StartEscape()
        {
            escaping = true;
            awake = false;
            lifeTime = 3f;
            // Crows fly up and to the right at 150 on each axis, and other animals run right at
            // 200. The new 3-second lifetime replaces the earlier -1, so escapees end by timeout.
            direction = type == ProjectileType.crow ? new Vector2(150f, -150f) : new Vector2(200f, 0f);
            flip = SpriteEffects.FlipHorizontally;
        }
        #endregion

        #region Update
        public void Update(GameTime gameTime)
        {
            // Dead or deactivated pooled objects do nothing until relaunched.
            if (!isAlive)
                return;

            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (lifeTime > 0f)
            {
                lifeTime = Math.Max(0f, lifeTime - dt);
                if (lifeTime == 0f)
                {
                    // At expiry the sky rocket is moved above the nearest player instead of
                    // ending, and it carries on this frame.
                    if (type == ProjectileType.skyrocket && !knockedback)
                        DropSkyRocket();
                    else
                    {
                        // Knocked-back explosives end without exploding.
                        if (Explodes && !knockedback)
                            Explode();
                        End();
                        return;
                    }
                }
            }
            attackTime = Math.Max(0f, attackTime - dt);
            returnTime = Math.Max(0f, returnTime - dt);

            // Exactly one movement rule runs each frame. Escaping animals and knocked-back seekers
            // fall through to straight motion.
            if (IsVehicle)
                UpdateVehicle(dt);
            else if (IsAnimal && !escaping)
                UpdateAnimal(dt);
            else if (type == ProjectileType.enemyfly || type == ProjectileType.mullahdoomfly)
                UpdateFly(dt);
            else if ((type == ProjectileType.bee || type == ProjectileType.pixie) && !knockedback)
                UpdateSeeker(dt);
            else
                position += direction * dt;

            if (IsLobbed || knockedback)
            {
                // Apply gravity, then clamp the height at ground level.
                velocityz += Gravity * dt;
                positionz = Math.Min(0f, positionz + velocityz * dt);
                // Lands when it is back at ground level and still moving down. The check for
                // moving down avoids landing on the launch frame, when height is 0 but velocity is
                // upward.
                if (positionz == 0f && velocityz > 0f)
                {
                    Land();
                    return;
                }
            }
            else if (yground > 0f && position.Y >= yground)
            {
                // Uses the landing line Launch or DropSkyRocket set.
                Land();
                return;
            }

            // Spins at 15 radians per second, in the sense of travel.
            if (type == ProjectileType.ninjastar || type == ProjectileType.ninjastar2 || type == ProjectileType.playerninjastar ||
                type == ProjectileType.sawblade || type == ProjectileType.enemyaxe || type == ProjectileType.robothead || type == ProjectileType.thrownobject ||
                type == ProjectileType.thrownenemyobject || knockedback)
                rotate += 15f * dt * (direction.X < 0 ? -1 : 1);

            // Culls 400 units beyond either side of the visible screen, above Y -300, or 300 below
            // the screen. Ridden vehicles are exempt because they turn around at the edges.
            if (position.X < fightscene.VisibleScreen.X - 400 || position.X > fightscene.VisibleScreen.X + fightscene.VisibleScreen.Width + 400 ||
                position.Y < -300 || position.Y > fightscene.VisibleScreen.Y + fightscene.VisibleScreen.Height + 300)
            {
                if (!IsVehicle || !hasrider)
                {
                    End();
                    return;
                }
            }

            // A knocked-back object never hits anyone.
            if (!knockedback)
                TestCollisions();
        }

        /// <summary>
        /// The vehicle rolls on under its rider, following the players up and down the street and turning at the screen's edges.
        /// Without a rider it rolls on until it leaves the screen.
        /// </summary>
        void UpdateVehicle(float dt)
        {
            position += direction * dt;
            if (!hasrider)
                return;

            // Drifts along Y toward the nearest player at 30 units per second. The 2-unit dead
            // band stops it from jittering once it is level with the player.
            if (motorcycletracksplayer && direction.X != 0f)
            {
                Player target = NearestPlayer();
                if (target != null)
                {
                    if (target.Position.Y > position.Y + 2f) position.Y += 30f * dt;
                    else if (target.Position.Y < position.Y - 2f) position.Y -= 30f * dt;
                }
            }

            // Turns 100 units past the visible edge, well inside the 400-unit cull margin.
            if ((direction.X < 0f && position.X < fightscene.VisibleScreen.X - 100) ||
                (direction.X > 0f && position.X > fightscene.VisibleScreen.X + fightscene.VisibleScreen.Width + 100))
            {
                direction.X = -direction.X;
                flip = direction.X > 0 ? SpriteEffects.FlipHorizontally : SpriteEffects.None;
            }
        }

        /// <summary>
        /// Crows wait on their perch and cats and skunks sit until woken; then they go for the nearest player
        /// (birds keep their place in the flock), attacking every second.
        /// </summary>
        void UpdateAnimal(float dt)
        {
            // Sleeping animals stay still.
            if (!awake)
                return;

            Player target = NearestPlayer();
            if (target == null)
                return;

            Vector2 goal = target.Position;
            float animalspeed = 90f;
            if (type == ProjectileType.crow)
            {
                // Crows aim 40 units above the player, offset by their flock slot. The leader
                // flies at 110 and the others at 100, so the leader stays ahead.
                goal = target.Position - new Vector2(0f, 40f) + flockoffset;
                animalspeed = isFlockLeader ? 110f : 100f;
            }
            else if (catprotectwranglerabove && controllingperson != null && controllingperson.IsAlive)
                goal = controllingperson.Position - new Vector2(0f, 10f);

            if (attackTime > 0f)
                goal = position - (goal - position); // back off after a bite

            Vector2 towards = goal - position;
            // Within 2 units it stops moving, and direction and flip keep their last values.
            if (towards.Length() > 2f)
            {
                towards.Normalize();
                direction = towards * animalspeed;
                position += direction * dt;
                flip = direction.X > 0 ? SpriteEffects.FlipHorizontally : SpriteEffects.None;
            }
        }

        /// <summary>
        /// A fly buzzes round the nearest player's head.
        /// </summary>
        void UpdateFly(float dt)
        {
            Player target = NearestPlayer();
            if (target == null)
            {
                // With no live player, it drifts on its last velocity.
                position += direction * dt;
                return;
            }
            // A new random wobble each frame, added as (w, -w) on top of the homing velocity.
            float wobble = (fightscene.GetRandom() - 50) * 2f;
            Vector2 towards = target.Position - new Vector2(0f, 45f) - position;
            // Guards against normalizing a zero vector.
            if (towards != Vector2.Zero)
                towards.Normalize();
            direction = towards * 80f + new Vector2(wobble, -wobble);
            position += direction * dt;
        }

        /// <summary>
        /// Bees and pixies home in on the nearest enemy, or come back to their player when called.
        /// </summary>
        void UpdateSeeker(float dt)
        {
            // By default the goal lies straight ahead, so the seeker keeps its course.
            Vector2 goal = position + direction;
            if (returnTime > 0f && controllingplayer != null)
                goal = controllingplayer.Position - new Vector2(0f, 30f);
            else
            {
                Person target = null;
                // Only live enemies within 250 units are considered, and the nearest one wins.
                float distance = 250f;
                foreach (Person p in fightscene.Persons)
                {
                    if (p.IsAlive && p.IsEnemy && Vector2.Distance(p.Position, position) < distance)
                    {
                        distance = Vector2.Distance(p.Position, position);
                        target = p;
                    }
                }
                if (target != null)
                    goal = target.Position - new Vector2(0f, 25f);
            }

            Vector2 towards = goal - position;
            if (towards.Length() > 1f)
            {
                towards.Normalize();
                // Keeps its current speed, with a minimum of 100.
                float seekerspeed = Math.Max(direction.Length(), 100f);
                // Turns gradually, moving 4·dt of the way toward the new velocity each frame. At
                // 60 frames per second that is about 0.067 per frame.
                direction = Vector2.Lerp(direction, towards * seekerspeed, Math.Min(1f, 4f * dt));
            }
            position += direction * dt;
            flip = direction.X > 0 ? SpriteEffects.FlipHorizontally : SpriteEffects.None;
        }

        /// <summary>
        /// The sky rocket has gone up out of sight: it comes down over the nearest player.
        /// </summary>
        void DropSkyRocket()
        {
            // Reappears 20 units above the visible top and falls at 250 straight down, landing at
            // the player's Y. With no player, it lands 150 below where it was.
            Player target = NearestPlayer();
            float x = target != null ? target.Position.X : position.X;
            yground = target != null ? target.Position.Y : position.Y + 150f;
            position = new Vector2(x, fightscene.VisibleScreen.Y - 20);
            direction = new Vector2(0f, 250f);
            // No timeout, so only landing or culling ends it. A rotation of Pi points the sprite
            // downward.
            lifeTime = -1f;
            rotate = MathHelper.Pi;
        }

        void Land()
        {
            // A knocked-back object lands harmlessly.
            if (knockedback)
            {
                End();
                return;
            }
            // The robot head stops, gets a 2-second lifetime and is marked knocked back, so it no
            // longer collides.
            if (type == ProjectileType.robothead)
            {
                direction = Vector2.Zero;
                velocityz = 0f;
                lifeTime = 2f;
                knockedback = true;
                return;
            }
            if (Explodes)
                Explode();
            else if (type == ProjectileType.cocktail || type == ProjectileType.enemyfireball)
            {
                // Fire bottles and fireballs leave a fire trap where they land.
                fightscene.reuseTrapFromPool(position, TrapType.fire);
                if (type == ProjectileType.cocktail)
                    Global.ScreenManager.PlaySound(Global.ScreenManager.projectilesoundmolotov, 0.25f * Global.SoundEffectsVolume, 0f, 0f);
            }
            End();
        }

        /// <summary>
        /// Blows up where it is, hurting whoever stands near (the players or the enemies, by whose it was).
        /// </summary>
        void Explode()
        {
            // Explodes at the drawn position, including the height offset.
            Vector2 ground = position + new Vector2(0f, positionz);
            fightscene.reuseObjectFromPool(ObjectType.explosion, ground, false);
            Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, 0.25f * Global.SoundEffectsVolume, 0f, 0f);
            fightscene.Shake(3);

            if (HurtsPlayers)
            {
                // Players within 40 units of the blast take the explosion.
                foreach (Player p in fightscene.Players)
                    if (p.IsAlive && Vector2.Distance(p.Position, ground) < 40f)
                        p.HitByExplosion(Power());
            }
            if (HurtsEnemies)
            {
                // Live enemies within the same 40-unit radius are hit, with the controlling player
                // credited.
                foreach (Person p in fightscene.Persons)
                    if (p.IsAlive && p.IsEnemy && Vector2.Distance(p.Position, ground) < 40f)
                        p.HitByProjectile(controllingplayer, this, Power(), 1f);
            }
        }
        #endregion

        #region Collisions
        int Power()
        {
            // A non-zero weight overrides the type table. For example, the skunk spray's weight 5
            // gives 5, and a rocket with weight 0 gives 20.
            if (weight > 0)
                return weight;
            switch (type)
            {
                case ProjectileType.bee:
                case ProjectileType.pixie:
                case ProjectileType.heart:
                case ProjectileType.enemyfly:
                case ProjectileType.mullahdoomfly:
                case ProjectileType.crow:
                case ProjectileType.rain:
                    return 2;
                case ProjectileType.enemygrenade:
                case ProjectileType.slingshotgrenade:
                case ProjectileType.rocket:
                case ProjectileType.skyrocket:
                case ProjectileType.enemycannonball:
                case ProjectileType.motorcycle:
                case ProjectileType.golfcart:
                case ProjectileType.forklift:
                case ProjectileType.camel:
                    return 20;
                default:
                    return 10;
            }
        }

        void TestCollisions()
        {
            // Cooldown after a bite or a vehicle hit.
            if (attackTime > 0f)
                return;
            // A vehicle is harmless without a rider, when cantkill is set, or when it is not
            // moving horizontally.
            if (IsVehicle && (!hasrider || cantkill || direction.X == 0f))
                return;
            // Sleeping animals do not bite.
            if (IsAnimal && !awake)
                return;

            Rectangle rectangle = CollisionRectangle;

            if (HurtsPlayers)
            {
                foreach (Player p in fightscene.Players)
                {
                    // Players on the enemy side are skipped.
                    if (p.IsAlive && !p.IsEnemy && rectangle.Intersects(p.TargetRectangle))
                    {
                        // An explosive blows up on the first contact, hitting the area instead of
                        // one target, and ends.
                        if (Explodes)
                        {
                            Explode();
                            End();
                            return;
                        }
                        p.Hit(Power(), false, controllingperson, null, IsVehicle ? 2 : 1, true, false, IsVehicle);
                        // If the projectile is not spent, it keeps testing the other players this
                        // frame.
                        if (Struck())
                            return;
                    }
                }
            }

            if (HurtsEnemies)
            {
                foreach (Person p in fightscene.Persons)
                {
                    // Never hits the person controlling it.
                    if (p.IsAlive && p.IsEnemy && p != controllingperson && rectangle.Intersects(p.ProjectileTargetRectangle))
                    {
                        if (Explodes)
                        {
                            Explode();
                            End();
                            return;
                        }
                        // A hit counts only when HitByProjectile reports that it landed.
                        if (p.HitByProjectile(controllingplayer, this, Power(), 0.5f) && Struck())
                            return;
                    }
                }
                // AI characters are tested after persons, with the same spent check.
                foreach (AICharacter ai in fightscene.AICharacters)
                {
                    if (ai.IsAlive && ai.IsEnemy && rectangle.Intersects(ai.TargetRectangle))
                    {
                        ai.Hit(Power(), false, null, controllingplayer, 1, true, false, false);
                        if (Struck())
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Counts a hit; returns true when the projectile is spent. Vehicles roll on; animals, flies, dogs, bees and
        /// the like stay and bite again after a pause (a bee or pixie stings three times).
        /// </summary>
        bool Struck()
        {
            if (IsVehicle)
            {
                // A vehicle hits everyone it overlaps this frame, then pauses for 0.5 s and is
                // never spent.
                attackTime = 0.5f;
                return false;
            }
            hits++;
            if (IsAnimal || type == ProjectileType.enemyfly || type == ProjectileType.mullahdoomfly || type == ProjectileType.skunkspray ||
                type == ProjectileType.doberman || type == ProjectileType.scorpion || type == ProjectileType.bee || type == ProjectileType.pixie)
            {
                // Biters pause for 1 s after each hit and stop testing for this frame. Bees and
                // pixies end on their third hit.
                attackTime = 1f;
                if ((type == ProjectileType.bee || type == ProjectileType.pixie) && hits >= 3)
                    End();
                return true;
            }
            // For example, with the default hitsallowed of 1, the first hit makes hits 1, which is
            // not less than 1, so the projectile ends.
            if (hits < hitsallowed)
                return false;
            End();
            return true;
        }

        /// <summary>
        /// Counts live players on either side. Returns null when none are alive.
        /// </summary>
        Player NearestPlayer()
        {
            Player target = null;
            float distance = float.MaxValue;
            foreach (Player p in fightscene.Players)
            {
                if (p.IsAlive && Vector2.Distance(p.Position, position) < distance)
                {
                    distance = Vector2.Distance(p.Position, position);
                    target = p;
                }
            }
            return target;
        }
        #endregion

        #region Draw
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!isAlive)
                return;
            // Skips objects more than 100 units outside the camera view, scaled by FreeZoom.
            if (position.X + 100f < fightscene.CameraPosition / fightscene.FreeZoom)
                return;
            if (position.X - 100f > (spriteBatch.GraphicsDevice.Viewport.Width + fightscene.CameraPosition) / fightscene.FreeZoom)
                return;

            Texture2D image = texture;
            Rectangle? frame = null;
            if (spritesheet >= 0)
            {
                image = Global.ScreenManager.ObjectSheet[spritesheet];
                frame = source;
            }
            else if (image == null)
            {
                // With no texture or sheet, it draws a bounds-sized frame from the top-left of
                // ObjectSheet 0, or of ObjectSheet 1 while TheyLiveVisionOn is set.
                image = Global.ScreenManager.ObjectSheet[fightscene.TheyLiveVisionOn ? 1 : 0];
                frame = new Rectangle(0, 0, Math.Max(1, bounds.Width), Math.Max(1, bounds.Height));
            }

            // Draws around the centre of the frame or the whole image, so that rotation spins in
            // place.
            Vector2 origin = frame.HasValue ? new Vector2(frame.Value.Width / 2, frame.Value.Height / 2) : new Vector2(image.Width / 2, image.Height / 2);
            // Falling objects sort by their landing line, so they layer with what stands where
            // they will land. Ground runners use their own Y.
            float depth = (yground > 0f ? yground : position.Y) + 30f;
            if (RunsOnGround)
                depth = position.Y;

            // A negative positionz lifts the sprite above its ground position.
            spriteBatch.Draw(image, position + new Vector2(0f, positionz), frame, color, rotate, origin, 1f, flip, depth);
        }
        #endregion
    }
}
