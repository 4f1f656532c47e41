/*
 * Object instances are set up from an integer type number. The chained constructors fill in
 * default arguments and copy them into the shared fields. SetUpType then picks the frames, flags,
 * weight, strike method and timers for that type, and SetUpWeapon adds the shared settings for
 * anything that can be carried and swung or thrown. After that the constructor derives the bounds
 * and the timer reset values from whatever SetUpType chose, loads content, and opens unlocked
 * doors to the player. The same fields are read by the other Object parts, so their defaults here
 * are what any type that SetUpType does not touch keeps.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TaskForce
{
    /// <summary>
    /// The state the other Object pieces share, and its construction: an object of the fight scene is
    /// scenery, a door to another level (or a locked one), something to lift and throw (crates, weapons,
    /// guns, signs), a held or following effect (power aura, the rider's vehicle), or a short effect
    /// (explosion, blood, outlines, trails) that plays and goes back to its pool.
    /// </summary>
    partial class Object
    {
        #region Fields
        /// <summary>
        /// A type that sets neither timer keeps 9999 as both the running value and the start value.
        /// The constructor copies timer1 and timer2 into the start values only after SetUpType, so
        /// a type's own timer becomes its reset value.
        /// </summary>
        float timer1 = 9999f;
        float timer2 = 9999f;
        float timer1startval = 9999f;
        float timer2startval = 9999f;
        int timer1counter = 0;

        /// <summary>
        /// These public fields are open to other classes; the rest are read and written only inside
        /// Object's parts.
        /// </summary>
        public SpriteEffects flip = SpriteEffects.None;
        public float depthoffset = 0f;
        public float falldepthoffset = 0f;
        float rotate = 0f;
        float drawscale = 1f;
        float liftoffset = 0f;
        bool cantflip = false;
        bool animatewhenheld = false;
        bool drawshadow = false;
        float drawshadowy = 0f;
        Vector2 drawshadowscale = Vector2.One;

        /// <summary>
        /// Only SetUpType changes solid, weight and strike method here: crates and type 274 become
        /// solid, weapons drop to weight 5, the lucite block rises to 20 and type 274 to 30.
        /// </summary>
        bool solid = false;
        bool neversolid = false;
        int weight = 10;
        StrikeMethod thisstrikemethod = StrikeMethod.projectileany;
        int heldoffsetx = 0;
        int heldoffsety = 0;
        int setdownoffsety = 0;
        bool isHeldByPlayer = false;
        bool isHeldByPerson = false;
        bool followsplayer = false;
        bool followsperson = false;
        Vector2 drawfollowingplayerat = Vector2.Zero;
        Vector2 drawfollowingpersonat = Vector2.Zero;
        bool isFinite = false;

        bool isBlunt = false;
        bool isBaton = false;
        bool isKnife = false;
        bool isGun = false;
        bool isSign = false;
        bool isMolotov = false;
        bool isFlameThrower = false;
        bool isWoman = false;
        int gunBurstSize = 1;
        float gunFireRate = 1f;
        ProjectileType shootsthisbullet = ProjectileType.bullet;

        /// <summary>
        /// Door state starts with nothing enterable. Door types set playerCanEnterDoor in
        /// SetUpType, and the constructor calls AllowPlayerToEnterDoor for doors that do not start
        /// locked.
        /// </summary>
        bool isDoor = false;
        bool isJumpable = false;
        bool playerCanEnterDoor = false;
        bool playerCanInteractWith = false;
        bool doorislocked = false;
        bool doorstaysopen = false;
        bool openwhenunlocked = false;
        bool dooropensoundplayed = false;
        bool doorclosesoundplayed = false;
        int pointsToLevel = 0;
        int pointsToLevelEntryPoint = 0;
        float dooricony = -60f;

        float hang = 0f;
        float swingspeed = 0f;
        float swingdirection = 0f;
        float swingamount = 0f;

        public bool HelicopterStopped = false;
        bool isEmpty = false;
        int respawncount = 0;
        int soundtriggerframe = 0;
        float timeUntilNextSound = 2000f;
        bool stoppedscroll = false;
        float skyalpha = 0f;
        #endregion

        #region Constructors
        /// <summary>
        /// The shorter constructors pass null holders, 0 for both level numbers and an unlocked
        /// start to the full constructor.
        /// </summary>
        public Object(Level level, FightScene fightscene, Vector2 position, int type)
            : this(level, fightscene, position, type, null, null, 0, 0, false)
        {
        }

        public Object(Level level, FightScene fightscene, Vector2 position, int type, Player heldbyplayer)
            : this(level, fightscene, position, type, heldbyplayer, null, 0, 0, false)
        {
        }

        public Object(Level level, FightScene fightscene, Vector2 position, int type, Player heldbyplayer, Person heldbyperson, int pointstolevel)
            : this(level, fightscene, position, type, heldbyplayer, heldbyperson, pointstolevel, 0, false)
        {
        }

        public Object(Level level, FightScene fightscene, Vector2 position, int type, Player heldbyplayer, Person heldbyperson, int pointstolevel, int pointstolevelentrypoint)
            : this(level, fightscene, position, type, heldbyplayer, heldbyperson, pointstolevel, pointstolevelentrypoint, false)
        {
        }

        /// <summary>
        /// pointstolevel is the level a door leads to (-1 level complete, -2 next arcade level);
        /// for the effects of a player it is the player's type (power aura, dash trails).
        /// </summary>
        public Object(Level level, FightScene fightscene, Vector2 position, int type, Player heldbyplayer, Person heldbyperson, int pointstolevel, int pointstolevelentrypoint, bool startslocked)
        {
            // All of these are assigned before SetUpType runs because it reads them. Case 150
            // reads heldbyplayer, case 196 reads position, and the switch itself reads type.
            this.level = level;
            this.fightscene = fightscene;
            this.position = position;
            this.type = type;
            this.heldbyplayer = heldbyplayer;
            this.heldbyperson = heldbyperson;
            this.pointsToLevel = pointstolevel;
            this.pointsToLevelEntryPoint = pointstolevelentrypoint;
            this.doorislocked = startslocked;
            // The starting depth is the Y position, so objects lower on the screen get a larger
            // depth.
            this.depth = position.Y;
            this.color = Color.White;
            this.isActive = true;

            // This is the default strip for any type that does not replace it. It is 32 wide, cut
            // into 32-wide frames, so it has one frame.
            objectAnimation = new ObjectAnimation(2, new Rectangle(0, 0, 32, 32), new Rectangle(0, 0, 32, 32), 0.1f, true);
            SetUpType();
            // Weapons get heldAnimation from SetUpWeapon. Every other type falls back to the same
            // animation it shows on the ground.
            if (heldAnimation == null)
                heldAnimation = objectAnimation;
            TheyLiveAnimation = objectAnimation;
            // The bounds take the size of one frame, not the whole strip. For a door that is 64 by
            // 64, even though its strip is 256 wide.
            bounds = new Rectangle(0, 0, objectAnimation.FrameWidth, objectAnimation.FrameHeight);
            localBounds = bounds;
            timer1startval = timer1;
            timer2startval = timer2;

            // Content is loaded only after SetUpType, so the chosen animation and type flags are
            // already in place when it runs.
            LoadContent();

            // A door built with startslocked set skips this step, so the player cannot enter it
            // until something else unlocks it.
            if (isDoor && !doorislocked)
                AllowPlayerToEnterDoor();
        }
        #endregion

        /// <summary>
        /// What the code tells of each kind of object: its frames, whether it is solid or can be lifted,
        /// what kind of weapon it is, its timers.
        /// </summary>
        private void SetUpType()
        {
            // A type that matches no case keeps every field default. Crates and the hammer are
            // handled after the switch instead.
            switch (type)
            {
                // doors to other levels
                case 104:
                case 105:
                case 107:
                case 108:
                case 109:
                case 110:
                case 111:
                case 114:
                case 115:
                    isDoor = true;
                    playerCanEnterDoor = true;
                    openwhenunlocked = true;
                    // The strip is 256 wide with 64-wide frames: 256 / 64 gives four frames, 0 to
                    // 3, so the open frame is the last one.
                    objectAnimation = new ObjectAnimation(2, new Rectangle(0, 0, 256, 64), new Rectangle(0, 0, 64, 64), 0.1f, true);
                    thisdoorstate = DoorState.closed;
                    doorclosedframe = 0;
                    dooropenframe = 3;
                    dooricony = -70f;
                    depthoffset = -50f;
                    break;

                // the bobbing "enter" and "locked" icons over a door or an object to use
                case 126:
                case 223:
                    // One 16 by 16 frame held for a second. The downward direction and the 0.05
                    // timer are the only movement settings given here.
                    objectAnimation = new ObjectAnimation(2, new Rectangle(0, 0, 16, 16), new Rectangle(0, 0, 16, 16), 1f, true);
                    direction = new Vector2(0f, 1f);
                    timer1 = 0.05f;
                    depthoffset = 500f;
                    break;

                // flashing outlines and dash trails: three colours, then gone
                case 120: case 121: case 122: case 123: case 124: case 125: case 127: case 128: case 129: case 130:
                case 131: case 132: case 133: case 134: case 135: case 136: case 137: case 138: case 141: case 142:
                case 143: case 144: case 214: case 215: case 225: case 226: case 227: case 241: case 278: case 279:
                case 280: case 281: case 282: case 283:
                    // The three colours step down from full to two thirds to one third of the base
                    // colour. Only color1 changes for the red, yellow and grey variants, so every
                    // variant fades through white.
                    color1 = Color.White;
                    color2 = Color.White * 0.66f;
                    color3 = Color.White * 0.33f;
                    // These comparisons use enum names whose values (120, 121, 227, 141, 142, 241)
                    // all appear among this case's labels, so the checks can match.
                    if (type == (int)ObjectType.kickoutlinered || type == (int)ObjectType.kickoutlineredflip || type == (int)ObjectType.lasertrail)
                        color1 = Color.Red;
                    if (type == (int)ObjectType.startrailyellow || type == (int)ObjectType.startrailyellowflip)
                        color1 = Color.Yellow;
                    if (type == (int)ObjectType.smoketrail)
                        color1 = Color.Gray;
                    color = color1;
                    timer1 = 0.07f;
                    // The isFinite flag and the 0.07 timer are all that mark these objects as
                    // short-lived here.
                    isFinite = true;
                    depthoffset = 1f;
                    break;

                // blood, explosion, love dots, stomp and electricity: played once
                case 87:
                case 146:
                case 149:
                case 151:
                case 152:
                case 153:
                case 154:
                case 193:
                case 194:
                case 216:
                case 288:
                case 289:
                    // The strip is 200 wide with 40-wide frames, which gives five frames. At 0.1
                    // seconds each, one non-looping run takes 0.5 seconds, the same as timer1.
                    objectAnimation = new ObjectAnimation(2, new Rectangle(0, 0, 200, 40), new Rectangle(0, 0, 40, 40), 0.1f, false);
                    timer1 = 0.5f;
                    isFinite = true;
                    depthoffset = 50f;
                    break;

                // the power aura round a player
                case 150:
                    followsplayer = true;
                    drawfollowingplayerat = new Vector2(0f, 0f);
                    // heldbyplayer is already set at this point, but the short constructor passes
                    // null. In that case the aura keeps the default white colour.
                    if (heldbyplayer != null)
                        SetPowerAuraColor(heldbyplayer.Type);
                    timer1 = 0.1f;
                    depthoffset = -1f;
                    break;

                // the vehicle a tunnel-runner player rides
                case 195:
                    // No timer1 is set, so only the 0.25 timer2 replaces its default.
                    followsplayer = true;
                    cantflip = true;
                    timer2 = 0.25f;
                    break;

                // a player's bomb: goes off when its fuse is burnt
                case 192:
                    // The fuse is the two-second timer1; isFinite is set as well.
                    timer1 = 2f;
                    isFinite = true;
                    break;

                // the heart over a charmed person
                case 117:
                    followsperson = true;
                    // The 60-pixel negative Y offset places the heart above the person it follows.
                    drawfollowingpersonat = new Vector2(0f, -60f);
                    timer1 = 1f;
                    break;

                // the lucite block a frozen person is carried in
                case 209:
                    // The lucite block takes the crate strike method and weight 20 but does not
                    // set isLiftable here.
                    isBlunt = true;
                    weight = 20;
                    thisstrikemethod = StrikeMethod.projectilecrate;
                    break;

                // The cases from here to 284 set only timers, speed, solidity, a sound frame or
                // the interaction flag, as each line shows.
                case 98:
                    timer1 = 2f;
                    break;
                case 176:
                    solid = false;
                    break;
                case 177:
                case 178:
                    speed = 2f;
                    break;
                case 196:
                    timer1 = 3.15f;
                    timer2 = 0.25f;
                    // The range starts at the spawn point and reaches 200 to the right and 100 up
                    // and down. Spawned at (100, 300), it spans X 100 to 300 and Y 200 to 400.
                    minx = position.X;
                    maxx = position.X + 200f;
                    miny = position.Y - 100f;
                    maxy = position.Y + 100f;
                    break;
                case 197:
                case 198:
                    // Types 197 and 198 are solid and start with sound trigger frame 0.
                    soundtriggerframe = 0;
                    solid = true;
                    break;
                case 206:
                    timer1 = 5f;
                    break;
                case 207:
                    timer1 = 15f;
                    break;
                case 208:
                    timer1 = 1f;
                    break;
                case 242:
                    timer1 = 0.5f;
                    break;
                case 284:
                    playerCanInteractWith = true;
                    break;

                // weapons the enemies carry and the players pick up
                case 9:
                case 10:
                case 11:
                case 53:
                case 54:
                case 221:
                    // SetUpWeapon is called before the weapon-specific flags are set, and the
                    // flags are written after it, so none of them are reset by it.
                    SetUpWeapon();
                    isBlunt = true;
                    thisstrikemethod = StrikeMethod.bluntobject;
                    break;
                case 46:
                    SetUpWeapon();
                    isBaton = true;
                    thisstrikemethod = StrikeMethod.bluntobject;
                    break;
                case 45:
                    SetUpWeapon();
                    isKnife = true;
                    thisstrikemethod = StrikeMethod.projectileknife;
                    break;
                case (int)ObjectType.Cocktail:
                    SetUpWeapon();
                    isMolotov = true;
                    break;
                case 41:
                case 42:
                case 43:
                case 88:
                    SetUpWeapon();
                    isGun = true;
                    gunFireRate = 1f;
                    break;
                // Type 44 fires bursts of five at a 0.1 fire rate. Types 41, 42, 43 and 88 keep a
                // burst of one at rate 1.
                case 44:
                    SetUpWeapon();
                    isGun = true;
                    gunBurstSize = 5;
                    gunFireRate = 0.1f;
                    break;
                // Signs are liftable like weapons but keep the default strike method.
                case 170:
                case 171:
                case 174:
                    SetUpWeapon();
                    isSign = true;
                    break;
                // This type is liftable and solid without SetUpWeapon, so it keeps weight 30 and
                // no lift offset.
                case 274:
                    isLiftable = true;
                    solid = true;
                    weight = 30;
                    break;
            }

            // The box and crate values (81 to 84) match no switch case, so this block is their
            // only set-up. It leaves weight at the default 10.
            if (type == (int)ObjectType.box1 || type == (int)ObjectType.box2 || type == (int)ObjectType.box3 || type == (int)ObjectType.crate1)
            {
                isLiftable = true;
                solid = true;
                drawshadow = true;
                thisstrikemethod = StrikeMethod.projectilecrate;
            }
            // ObjectType.hammer has no case label in the switch, so this block is the only set-up
            // for that number.
            if (type == (int)ObjectType.hammer)
            {
                SetUpWeapon();
                isBlunt = true;
                thisstrikemethod = StrikeMethod.bluntobject;
            }
        }

        /// <summary>
        /// These are the settings shared by everything carried as a weapon: liftable, light, and
        /// with a small lift offset.
        /// </summary>
        private void SetUpWeapon()
        {
            isLiftable = true;
            weight = 5;
            liftoffset = -1f;
            // This captures objectAnimation as it is at the time of the call. Every case that
            // calls this method leaves the default strip in place, so held and ground frames are
            // the same.
            heldAnimation = objectAnimation;
        }
    }
}
