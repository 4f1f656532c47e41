/*
 * Holds the shared state of a human-controlled fighter, which the move methods read and change:
 * physics constants, animation slot numbers, flags, statistics, countdown timers, input latches
 * and object pools. Read-only accessors turn the timers into booleans that are true while their
 * value is above zero. Computed rectangles place the body, feet, hands and strike boxes relative
 * to Position, most of them mirrored by flip. The strike boxes are also raised by PositionZ.
 * GetCharacterStrikeDamage and the two release helpers end a hold in one order: clear the holding
 * flags, restore the default animation slots, then notify the person or object let go.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
    /// <summary>
    /// The state of a human-controlled fighter: what the other pieces of Player
    /// (input, moves, strikes, revive, drawing) read and write.
    /// </summary>
    internal partial class Player
    {
        #region Variables

        #region Physics Constants
        // Horizontal movement (velocity is multiplied by the drag factors every frame).
        protected const float MoveAcceleration = 13000.0f;
        /// <summary>
        /// Also the roll speed: Escape sets velocity.X to direction times this, so a roll moves at
        /// 60 to the left or right.
        /// </summary>
        protected const float MaxMoveSpeed = 60.0f;
        /// <summary>
        /// If applied once per frame as noted above, a ground speed of 60 falls to 28.8 after one
        /// frame and 13.8 after two; in the air (0.58) it keeps more, 34.8 after one frame.
        /// </summary>
        protected const float GroundDragFactor = 0.48f;
        protected const float AirDragFactor = 0.58f;

        // Vertical movement (PositionZ is negative above the ground).
        protected const float MaxJumpTime = 0.35f;
        /// <summary>
        /// Negative because up is negative on the Z axis, matching positionz below.
        /// </summary>
        protected const float JumpLaunchVelocity = -3500.0f;
        protected const float GravityAcceleration = 800.0f;
        /// <summary>
        /// Twice GravityAcceleration, so a jump kick comes down faster than a plain jump.
        /// </summary>
        protected const float JumpKickGravityAcceleration = 1600.0f;
        protected const float MaxFallSpeed = 500.0f;

        public const float MaxDownTime = 1.5f; // how long a knocked down player stays down
        /// <summary>
        /// Length of the roll started by Escape, during which isRolling is set.
        /// </summary>
        public const float RollTime = 0.25f;
        /// <summary>
        /// Static and settable, but DefuseButtonTimer copies it when each Player is constructed, so
        /// changing it afterwards only affects players created later or a timer reset from it.
        /// </summary>
        public static int DefuseButtonTimerMax = 5; // seconds of holding to defuse a bomb, more with more players
        #endregion

        protected Level level;
        protected FightScene fightscene;
        protected TaskForceMember type;
        protected LogicalGamerIndex logicalgamerindex;
        protected PlayerIndex playerindex;
        /// <summary>
        /// Starts as player, meaning human input drives the fighter until PlayerControl is set
        /// otherwise.
        /// </summary>
        protected PlayerControlState playerControl = PlayerControlState.player;

        #region Animation
        /// <summary>
        /// sprite.Playing is the animation number now running; the move starters compare it against
        /// their own number so that a repeated press does not restart the move.
        /// </summary>
        protected FightAnimationPlayer sprite;
        protected FightAnimation fightAnimation;
        /// <summary>
        /// None means facing left: Dash then moves at -1, and the punch, kick and stomp rectangles
        /// reach to the left of Position.X.
        /// </summary>
        protected SpriteEffects flip = SpriteEffects.None;
        protected Rectangle localBounds; // collision box inside a frame, set by LoadContent
        /// <summary>
        /// -1 leaves no frame frozen.
        /// </summary>
        protected int freezeframe = -1;
        protected int leglevel = 15;
        protected bool replacelegs;
        protected float StartReplaceLegTimer;
        public Color PlayerTint = Color.White;
        protected Color currentPlayerColor = Color.White;
        protected Color uniformcolor = Color.White;
        protected int flashType;
        protected int skillflashcolors = 4;
        protected int flashkickcolor;
        protected int flashpunchcolor;
        protected int dashspinoutline;
        protected int dashsweepoutline;
        /// <summary>
        /// Seven rows of four colours each; skillflashcolors holds 4, the length of one row.
        /// </summary>
        protected Color[,] flashColors = new Color[7, 4]
        {
            { Color.Red, Color.Pink, Color.Orange, Color.OrangeRed },
            { Color.Yellow, Color.White, Color.YellowGreen, Color.White },
            { Color.Blue, Color.Green, Color.Yellow, Color.Green },
            { Color.Purple, Color.Blue, Color.Purple, Color.Red },
            { Color.Blue, Color.LightBlue, Color.Blue, Color.LightBlue },
            { Color.Gold, Color.Yellow, Color.Gold, Color.Brown },
            { Color.Black, Color.Black, Color.Black, Color.LightBlue }
        };
        protected static readonly Color[] PlayerIconColors = { Color.Red, Color.Blue, Color.Green, Color.Yellow };
        #endregion

        #region Animation Slots
        /// <summary>
        /// These slots are what the shared idle, walk, run, jump and talk code plays.
        /// EndHoistAnimation swaps in the overhead-carry numbers (12, 13, 13, 12, 115), and
        /// ReleasePerson and ReleaseObject restore the values set here, taking idle from
        /// defaultidleanimation rather than from 0.
        /// </summary>
        protected int idleanimation = 0;
        protected int defaultidleanimation = 0;
        protected int storedidleanimation = 0;
        protected int walkanimation = 1;
        protected int runanimation = 19;
        protected int jumpanimation = 14;
        protected int kickanimation = 5; // the kid's other kick is 140
        protected int talkanimation = 79;
        protected int hitanimationnumber = 20;
        protected int holdingobjectanimation = 12;
        protected int liftbluntanimation = 35;
        protected int setdownbluntanimation = 37;
        protected int swingbluntanimation = 24;
        protected int swingandthrowbluntanimation = 195;
        protected int liftknifeanimation = 85;
        protected int setdownknifeanimation = 86;
        protected int holdknifeanimation = 87;
        protected int throwknifeanimation = 88;
        protected int hurtknifeanimation = 102;
        protected int talkknifeanimation = 79;
        /// <summary>
        /// Played by both ThrowPerson and ThrowObject; its strike frame calls
        /// ReleaseThrownObjectOrPerson, which decides whether a person or an object leaves.
        /// </summary>
        protected int throwfromoverheadanimation = 21;
        /// <summary>
        /// Elbow returns at once while this is negative, so characters left at -1 have no back
        /// strike.
        /// </summary>
        protected int backstrikeanimation = -1; // only the last boss has one (160)
        protected int stompupanimation = 165; // curb stomps up and down the screen
        protected int stompdownanimation = 164;
        protected int catchhelicopterAnimation = 18;
        protected int ridinganimation = 166; // on the autoscroll vehicle (168 crashed, 169 stopped)
        protected int ridingjumpanimation = 167;
        protected int ridingstoppedanimation = 169;
        #endregion

        #region Physics
        /// <summary>
        /// Public field and Position property refer to the same storage; the rectangles below read
        /// Position.
        /// </summary>
        public Vector2 position;
        /// <summary>
        /// The strike and helicopter rectangles add this to their top, so at PositionZ -10 a punch
        /// box sits 10 pixels higher than on the ground.
        /// </summary>
        protected float positionz; // How high the Player is. 0 is at ground level, lower numbers are higher off the ground.
        protected Vector2 velocity;
        protected float velocityZ;
        protected float movement; // -1..1 from the left stick or the d-pad
        protected float movementy;
        protected float rightstickmovement;
        protected float lastrightstickmovement;
        protected float RunSpeed;
        protected float PlayerSpeed = 50f;
        protected float GroundDragFactorPlus;
        protected float powerUpRunPower;
        protected float powerUpJumpPower;
        protected float dashdownspeed = 2f;
        /// <summary>
        /// Dash overwrites this with 3 for the super punch, sweep dash and jump kick.
        /// </summary>
        protected int dashspeed = 5;
        protected int dashDirection;
        protected bool isOnGround = true;
        protected bool jumping;
        protected float jumpTime;
        protected float jumppitchbend = 1f;
        protected bool justlanded;
        /// <summary>
        /// Set by Escape separately from flip; the rectangles and Dash go by flip, not by this.
        /// </summary>
        protected bool facingLeft;
        protected bool issolidtoplayer = true;
        /// <summary>
        /// AttemptGrab clears it and sets attemptsolidifyTime to 1 so the held person does not push
        /// against the player.
        /// </summary>
        protected bool issolidtoobject = true;
        protected bool IgnoreCollisions;
        protected bool balance = true;
        public int falldepthoffset;
        protected Vector2 positionbeforeheld;
        #endregion

        #region State
        protected bool isActive = true;
        protected bool isAlive = true;
        protected bool isDown;
        /// <summary>
        /// CanBeHit is simply the negation of this flag.
        /// </summary>
        public bool isInvincible;
        protected bool isRunning;
        protected bool isDashing;
        protected bool isDashingDown;
        protected bool isRolling;
        protected bool isJumpKicking;
        protected bool isAiming;
        protected bool isShooting;
        /// <summary>
        /// ThrowWeapon sets it before the swing-and-throw animation; Swing and ReleaseThrownWeapon
        /// clear it, so a plain swing never lets go of the object.
        /// </summary>
        protected bool throwweapon;
        protected bool felltodeath;
        protected bool specialengaged;
        protected bool SpecialStartedFromKeyboard;
        protected bool SpinningKickInitiatedFromCombo;
        protected bool startedLevitate;
        public bool IsLevitating;
        protected bool ragemodeon;
        /// <summary>
        /// Scales strength in GetCharacterStrikeDamage; at 1 the damage equals strength plus any
        /// bonus.
        /// </summary>
        protected float ragehitmultiplier = 1f;
        protected float ragespeedmultiplier = 1f;
        protected float ragekodamagelimitmultipier = 1f;
        protected bool MakeHiyaSound = true;
        protected bool heartreleaseallowed = true;
        protected bool kodoshinreleaseallowed = true;
        public bool Crashed; // autoscroll vehicle wrecked
        protected bool stopped;
        protected bool reachedcutsceneposition;
        protected bool firststartoflevel;
        protected bool drawHud = true;
        protected bool showplayericon;
        protected float showplayericontimer;
        protected bool unplugged;
        #endregion

        #region Holding and Being Held
        protected bool isHoldingObject;
        protected bool isHoldingObjectOverhead;
        /// <summary>
        /// The object the release and throw methods act on; ReleaseObject does not clear it, which
        /// lets ReleaseKnife and ReleaseThrownWeapon throw it right after letting go.
        /// </summary>
        protected Object liftedobject;
        protected Object holdingthisobject; // also the helicopter hung from
        protected bool isHoldingPerson;
        protected bool isHoldingPersonOverhead;
        /// <summary>
        /// ReleasePerson leaves this reference in place, which is why HeadButt, CraneKick and
        /// EndKiss can still confuse, strike or convert the person after releasing them.
        /// </summary>
        protected Person holdingthisperson;
        protected int holdingPersonComboChain;
        protected bool isHeldByPerson;
        protected Person heldby;
        protected int heldoffsetx;
        protected int heldoffsety;
        protected int pressestoescape;
        protected float helicopterxoffset;
        protected float helicopteryoffset;
        protected int helicopterdepthoffset;
        protected Object vehicle;
        #endregion

        #region Statistics
        protected float health;
        protected int maxhealth;
        /// <summary>
        /// A float, while costs are computed in int arithmetic; StartPlantBomb subtracts its cost
        /// without checking, so the caller checks first.
        /// </summary>
        protected float skill; // special energy
        protected int maxskill;
        protected float skillrecoveryrate = 1f; // special added every half second
        protected int healthrecoveryrate = 1; // health added every half second with the regeneration perk
        protected int strength;
        protected int defense;
        protected int kodamage;
        protected int kodamagelimit = 12;
        protected int strengthattributevalue;
        protected int speedattributevalue;
        protected int defenseattributevalue;
        /// <summary>
        /// Lowers special costs with integer division: cost = base - base * value * 2 / 100. For
        /// the 15-point dashes, value 10 gives 15 - 300 / 100 = 12; value 25 gives 15 - 750 / 100 =
        /// 8 (7.5 truncated to 7 is taken off).
        /// </summary>
        protected int specialattributevalue;
        /// <summary>
        /// EndKiss needs maxskill - maxskill * value * 2 / 100 special to convert; with maxskill
        /// 100 and value 25 that is 100 - 50 = 50.
        /// </summary>
        public int uniqueattributevalue;
        protected int experience_nextlevel;
        protected int hitchain; // hits in the current combo
        protected int grabchain;
        protected int AIStrength = 1;
        protected int RevivePushesNeeded = 5;
        protected int maxphoenix;
        protected int phoenixnumused;
        protected bool usedPhoenix;
        protected bool usedonlylife;
        protected int levelkilledon = (int)FightSceneType.None;
        #endregion

        #region Timers
        protected float downTime; // If we're currently knocked down, this is the amount of time we have left until we're back up again.
        protected float getupTime;
        protected float knockdownTime;
        protected float knockbackTime;
        protected int knockbackdirection;
        protected int knockbackdirectiony;
        protected float hurtTime;
        protected float hurtbytrapTime;
        /// <summary>
        /// IsFlashing is true while this is above zero.
        /// </summary>
        protected float flashTime; // rage mode flashing
        protected float RageIconFlashTimer = 0.1f;
        protected int RageIconFlash = 3;
        protected float attemptsolidifyTime;
        protected float cantinteractTime;
        protected float canthealTime;
        protected float defendTime = 2.0f;
        protected float blockTime;
        protected float shoveTime;
        protected float chaintimer;
        /// <summary>
        /// Length a combo window may be given; chaintimer above zero is what IsInComboChain
        /// reports.
        /// </summary>
        protected float maxchaintimer = 2.0f;
        protected float grabchaintimer;
        protected float timer1;
        protected float waittocontinueTime;
        protected int characterselectdelaytimer;
        protected int hudselectdelaytimer;
        protected int runningkickloopcounter;
        protected int gunCharge;
        protected float lastbuttontimer; // milliseconds left to double tap a button
        protected float lastdirectiontimer;
        protected float aimingtimer;
        /// <summary>
        /// Shoot fires only when this is zero or below and then sets it to 200, so shots are at
        /// least that far apart.
        /// </summary>
        protected float lastbulletfiredtimer;
        protected bool VibrationOn;
        protected int VibrationTimeInMilliseconds;
        #endregion

        #region Input
        protected bool punching;
        protected bool kicking;
        protected bool grabbing;
        protected bool holdingSpecial;
        protected bool holdingDefend;
        protected bool holdingVision;
        protected bool holdingrightstick;
        protected bool holdingleft;
        protected bool holdingright;
        protected bool holdingUp;
        public bool holdingStart;
        protected bool holdingZoomIn;
        protected bool holdingZoomOut;
        protected bool holdingLeftShoulder;
        protected bool holdingRightShoulder;
        protected bool holdingspecialkickdirection;
        protected bool bbuttoninteracting;
        protected bool pressingHeal;
        protected bool pressingSimpleSpecial1;
        protected bool pressingSimpleSpecial2;
        protected bool pressingSimpleSpecial3;
        protected bool presstoggleplayericon;
        protected bool isSkipping;
        protected bool isholdingpunchbutton;
        protected bool isholdingkickbutton;
        protected bool isholdinggrabbutton;
        protected bool isholdingjumpbutton;
        protected bool isholdingbinteractionbutton;
        protected bool isholdinghealbutton;
        protected bool isholdingvisionbutton;
        protected bool isholdingcutscenecancel;
        protected bool isholdingtoggleplayericonbutton;
        protected bool isholdingSimpleSpecial1;
        protected bool isholdingSimpleSpecial2;
        protected bool isholdingSimpleSpecial3;
        protected bool releaselastbutton = true;
        protected bool releaselastdirection = true;
        protected Buttons lastbutton;
        protected Buttons lastdirection;
        #endregion

        #region Revive and Defuse
        /// <summary>
        /// Private, unlike the other revive fields, so only Player's own code can change which
        /// button is asked for.
        /// </summary>
        private revivebuttons CurrentReviveButton = revivebuttons.a;
        protected float ReviveButtonTimer = 2.0f;
        protected int ReviveButtonProgess;
        protected bool CanBeRevived;
        protected bool Revivable;
        protected bool holdxrevive;
        protected bool holdyrevive;
        protected bool holdbrevive;
        /// <summary>
        /// Starts at DefuseButtonTimerMax, read once at construction.
        /// </summary>
        protected float DefuseButtonTimer = DefuseButtonTimerMax;
        public bool DownDefusing;
        #endregion

        #region Pools
        protected Object poweraura;
        protected Object bloodspurt;
        protected Object phoenix;
        protected Object electricity;
        /// <summary>
        /// Each pool is a list with its own current index; the bomb pool is what PlantBomb reuses
        /// through reuseObjectBombFromPool.
        /// </summary>
        protected List<Object> stompobjects = new List<Object>();
        protected int currentstompinpool;
        protected List<Object> bombobjects = new List<Object>();
        protected int currentbombinpool;
        protected List<Object> dashtrailobjects = new List<Object>();
        protected int currentdashtrailinpool;
        protected List<Object> dashtrailflipobjects = new List<Object>();
        protected int currentdashtrailflipinpool;
        protected List<Projectile> projectiles = new List<Projectile>();
        protected int currentprojectileinpool;
        protected List<Projectile> grenadeprojectiles = new List<Projectile>();
        protected int currentgrenadeinpool;
        protected List<Projectile> controlledprojectiles = new List<Projectile>();
        protected List<Person> controlledpeople = new List<Person>();
        protected int currentthrowangle;
        // directions (x, y pairs) of the ninja stars thrown while levitating
        protected float[] throwangles2 = { -20f, 0f, -14f, 14f, 0f, 20f, 14f, 14f, 20f, 0f, 14f, -14f, 0f, -20f, -14f, -14f };
        #endregion

        #endregion

        #region Accessors
        public Level Level
        {
            get { return level; }
        }
        public FightScene FightScene
        {
            get { return fightscene; }
            set { fightscene = value; }
        }
        public TaskForceMember Type
        {
            get { return type; }
        }
        /// <summary>
        /// Returns the index as an int, the same cast EndKiss uses to index Global.playerglobals.
        /// </summary>
        public int logicalGamerIndex
        {
            get { return (int)logicalgamerindex; }
        }
        public FightAnimationPlayer Sprite
        {
            get { return sprite; }
        }
        public FightAnimation ThisFightAnimation
        {
            get { return fightAnimation; }
        }
        public SpriteEffects Flip
        {
            get { return flip; }
            set { flip = value; }
        }
        public int IdleAnimation
        {
            get { return idleanimation; }
            set { idleanimation = value; }
        }
        public int ThrowFromOverHeadAnimation
        {
            get { return throwfromoverheadanimation; }
        }
        public int TestCount
        {
            get { return testcount; }
            set { testcount = value; }
        }
        public PlayerControlState PlayerControl
        {
            get { return playerControl; }
            set { playerControl = value; }
        }
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        public float PositionZ
        {
            get { return positionz; }
            set { positionz = value; }
        }
        public Vector2 Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }
        public bool IsActive
        {
            get { return isActive; }
        }
        public bool IsAlive
        {
            get { return isAlive; }
            set { isAlive = value; }
        }
        public bool IsEnemy
        {
            get { return isEnemy; }
            set { isEnemy = value; }
        }
        /// <summary>
        /// True when the runtime object is an AICharacter or a subclass of it, even if it is held
        /// as a Player.
        /// </summary>
        public bool IsAICharacter
        {
            get { return this is AICharacter; }
        }
        public bool IsOnGround
        {
            get { return isOnGround; }
            set { isOnGround = value; }
        }
        public bool IsRunning
        {
            get { return isRunning; }
            set { isRunning = value; }
        }
        public bool IsDashing
        {
            get { return isDashing; }
            set { isDashing = value; }
        }
        public bool Jumping
        {
            get { return jumping; }
        }
        public bool FacingLeft
        {
            get { return facingLeft; }
        }
        public bool HoldingSpecial
        {
            get { return holdingSpecial; }
        }
        public bool IsSolidToPlayer
        {
            get { return issolidtoplayer; }
            set { issolidtoplayer = value; }
        }
        public bool IsSolidToObject
        {
            get { return issolidtoobject; }
            set { issolidtoobject = value; }
        }
        public bool Stopped
        {
            get { return stopped; }
            set { stopped = value; }
        }
        public bool ReachedCutScenePosition
        {
            get { return reachedcutsceneposition; }
            set { reachedcutsceneposition = value; }
        }
        /// <summary>
        /// The opposite of isInvincible, with no other condition.
        /// </summary>
        public bool CanBeHit
        {
            get { return !isInvincible; }
        }
        public Object Vehicle
        {
            get { return vehicle; }
            set { vehicle = value; }
        }
        public float ShowPlayerIconTimer
        {
            get { return showplayericontimer; }
            set { showplayericontimer = value; }
        }
        public float WaitToContinueTime
        {
            get { return waittocontinueTime; }
            set { waittocontinueTime = value; }
        }

        // holding and being held
        public bool IsHoldingObject
        {
            get { return isHoldingObject; }
        }
        public Object LiftedObject
        {
            get { return liftedobject; }
        }
        public bool IsHoldingPerson
        {
            get { return isHoldingPerson; }
        }
        public bool IsHoldingPersonOverhead
        {
            get { return isHoldingPersonOverhead; }
        }
        public bool IsHeldByPerson
        {
            get { return isHeldByPerson; }
        }

        // statistics
        public float Health
        {
            get { return health; }
            set { health = value; }
        }
        public int MaxHealth
        {
            get { return maxhealth; }
        }
        /// <summary>
        /// Reads and writes skill directly, with no clamp to MaxSpecial.
        /// </summary>
        public float Special
        {
            get { return skill; }
            set { skill = value; }
        }
        public int MaxSpecial
        {
            get { return maxskill; }
        }
        public bool UsedPhoenix
        {
            get { return usedPhoenix; }
            set { usedPhoenix = value; }
        }
        public int PhoenixNumUsed
        {
            get { return phoenixnumused; }
            set { phoenixnumused = value; }
        }
        public bool UsedOnlyLife
        {
            get { return usedonlylife; }
            set { usedonlylife = value; }
        }
        public FightSceneType LevelKilledOn
        {
            // Stored as an int and cast both ways; the default is FightSceneType.None.
            get { return (FightSceneType)levelkilledon; }
            set { levelkilledon = (int)value; }
        }
        public List<Projectile> ControlledProjectiles
        {
            get { return controlledprojectiles; }
        }

        // timers
        public bool IsDown
        {
            // Like the other timer accessors below, true only while the time left is above zero,
            // so a timer at exactly zero or below reads as false.
            get { return downTime > 0.0f; }
        }
        public bool IsGettingUp
        {
            get { return getupTime > 0.0f; }
        }
        public bool IsKnockedDown
        {
            get { return knockdownTime > 0.0f; }
        }
        public bool IsKnockedBack
        {
            get { return knockbackTime > 0.0f; }
        }
        public bool IsHurt
        {
            get { return hurtTime > 0.0f; }
        }
        public bool IsHurtByTrap
        {
            get { return hurtbytrapTime > 0.0f; }
        }
        public bool IsFlashing
        {
            get { return flashTime > 0.0f; }
        }
        public bool IsInComboChain
        {
            get { return chaintimer > 0.0f; }
        }
        public bool CantInteract
        {
            get { return cantinteractTime > 0.0f; }
        }
        public bool CantHeal
        {
            get { return canthealTime > 0.0f; }
        }
        public bool CanDefend
        {
            get { return defendTime > 0.0f; }
        }
        public bool JustBlocked
        {
            get { return blockTime > 0.0f; }
        }

        // GENERAL METHODS
        //returns bounding rectangle
        public Rectangle BoundingRectangle
        {
            get
            {
                // Places localBounds in world space: with Position (100, 200), Origin (32, 64) and
                // localBounds (20, 10, 24, 50), left = 68 + 20 = 88 and top = 136 + 10 = 146,
                // giving a 24 by 50 box.
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y) + localBounds.Y;

                return new Rectangle(left, top, localBounds.Width, localBounds.Height);
            }
        }

        // This smaller rectangle to calculate whether players collide with other players.
        public virtual Rectangle CollisionRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                // The bottom quarter of the body ending at Position.Y, with integer division: a
                // height of 50 gives 12, so the box runs from Y - 12 to Y. PositionZ is not added,
                // so jumping does not lift it.
                int top = (int)Math.Round(Position.Y - localBounds.Height / 4);

                return new Rectangle(left, top, localBounds.Width, localBounds.Height / 4);
            }
        }

        // This rectangle is used to calculate whether the player is hit by strikes.
        public Rectangle TargetRectangle
        {
            get
            {
                // An 8 by 19 box from Y - 35 to Y - 16, shifted one pixel by facing (X - 3 to X +
                // 5, or X - 4 to X + 4). It ignores PositionZ.
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 3);
                    int top = (int)Math.Round(Position.Y - 35);

                    return new Rectangle(left, top, 8, 19);
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 4);
                    int top = (int)Math.Round(Position.Y - 35);

                    return new Rectangle(left, top, 8, 19);
                }
            }
        }

        // The hands, reaching up for a helicopter.
        public Rectangle HelicopterCollisionRectangle
        {
            get
            {
                // A 10 by 10 box centred on X, starting at Y - 45, and raised by PositionZ, so a
                // jump brings the hands up to a hanging helicopter.
                int left = (int)Math.Round(Position.X - 5);
                int top = (int)Math.Round(Position.Y - 45 + PositionZ);

                return new Rectangle(left, top, 10, 10);
            }
        }

        /*******************STRIKE RECTANGLES*************************/
        public Rectangle PunchRectangle
        {
            get
            {
                // A thin 18 by 2 line: facing left it spans X - 18 to X, otherwise X to X + 18. At
                // Position (100, 200) and PositionZ -10 its top is 164.
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 18);
                    int top = (int)Math.Round(Position.Y - 26 + PositionZ);

                    return new Rectangle(left, top, 18, 2);
                }
                else
                {
                    int left = (int)Math.Round(Position.X);
                    int top = (int)Math.Round(Position.Y - 26 + PositionZ);

                    return new Rectangle(left, top, 18, 2);
                }
            }
        }

        public Rectangle ElbowRectangle
        {
            get
            {
                // Reaches behind the player, opposite the punch: facing left it spans X + 4 to X +
                // 19, otherwise X - 17 to X - 2, which fits Elbow's strike behind.
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X + 4);
                    int top = (int)Math.Round(Position.Y - 28 + PositionZ);

                    return new Rectangle(left, top, 15, 5);
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 17);
                    int top = (int)Math.Round(Position.Y - 28 + PositionZ);

                    return new Rectangle(left, top, 15, 5);
                }
            }
        }

        public Rectangle KickRectangle
        {
            get
            {
                // 22 by 6 and reaching 3 pixels behind Position.X: facing left X - 19 to X + 3,
                // otherwise X - 3 to X + 19.
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 19);
                    int top = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(left, top, 22, 6);
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 3);
                    int top = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(left, top, 22, 6);
                }
            }
        }

        // In front of the feet: persons lying there get stomped.
        public Rectangle StompRectangle
        {
            get
            {
                // Set at the feet, from Y - 6 to Y + 6, without PositionZ, so it only reaches
                // persons lying on the ground in front.
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 20);
                    int top = (int)Math.Round(Position.Y - 6);

                    return new Rectangle(left, top, 22, 12);
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 2);
                    int top = (int)Math.Round(Position.Y - 6);

                    return new Rectangle(left, top, 22, 12);
                }
            }
        }

        // Persons in here are warned that a strike is coming (facing left / facing right).
        public Rectangle StrikeWarnRectangle
        {
            get
            {
                // Fixed to the left of the player whatever flip is; StrikeWarnRectangleFlip is its
                // mirror to the right, and the caller chooses between them.
                int left = (int)Math.Round(Position.X - 40);
                int top = (int)Math.Round(Position.Y - 10);

                return new Rectangle(left, top, 40, 20);
            }
        }

        public Rectangle StrikeWarnRectangleFlip
        {
            get
            {
                int left = (int)Math.Round(Position.X);
                int top = (int)Math.Round(Position.Y - 10);

                return new Rectangle(left, top, 40, 20);
            }
        }
        #endregion

        #region Strikes and Holds
        /// <summary>
        /// Damage of a strike by this player: the character's strength (its base plus the strength
        /// attribute, set by DefineCharacteristics), two and a half times that in rage mode.
        /// </summary>
        public int GetCharacterStrikeDamage(StrikeMethod strikemethod, int bonus)
        {
            // strikemethod is not read. With strength 8 and multiplier 2.5 this gives 20 plus
            // bonus; with strength 7 the product 17.5 is truncated to 17.
            return (int)(strength * ragehitmultiplier) + bonus;
        }

        /// <summary>
        /// Lets go of the person held (hit while holding, or the throw or drop animation ends).
        /// </summary>
        public void ReleasePerson()
        {
            // Flags are cleared before ReleasedByPlayer is called. holdingthisperson is
            // dereferenced with no check, so this must only run while a person is held, or it
            // throws a NullReferenceException.
            isHoldingPerson = false;
            isHoldingPersonOverhead = false;
            holdingPersonComboChain = 0;
            holdingthisperson.ReleasedByPlayer();
            // Undoes EndHoistAnimation's slot swap by restoring the initial slot values; after a
            // plain grab it rewrites the same values.
            idleanimation = defaultidleanimation;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            talkanimation = 79;
        }

        /// <summary>
        /// Lets go of the object held: set down (0) or knocked out of the hands (2), as Object.Release takes it.
        /// </summary>
        public void ReleaseObject(int droppedby)
        {
            // Clears both holding flags and restores the same slots as ReleasePerson before
            // telling the object. liftedobject is dereferenced unchecked and is kept, so the throw
            // methods can call ThrownByPlayer on it afterwards.
            isHoldingObject = false;
            isHoldingObjectOverhead = false;
            idleanimation = defaultidleanimation;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            talkanimation = 79;
            liftedobject.Release(droppedby);
        }
        #endregion
    }
}
