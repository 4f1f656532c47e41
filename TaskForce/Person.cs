/*
 * Holds the per-character state of a fighter or bystander: tuning constants, AI and combat fields,
 * a set of look tables, public accessors, and collision shapes computed on demand. Every hit, grab
 * and target rectangle is rebuilt on each read from the current Position, PositionZ, sprite
 * origin, localBounds, collisionsize, flip and strikeheight, so nothing has to be refreshed when
 * the person moves. The look tables repeat entries so that an index drawn over the whole array
 * still lands on a valid look, with repeated entries coming up more often. The smaller
 * constructors each forward to the nine-argument constructor, filling in defaults for anything
 * they omit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input.Touch;

namespace TaskForce
{
    partial class Person
    {
        #region Variables

        #region Physics Constants
        /// <summary>
        /// Private timing and motion limits for this class; MaxHurtTime is the only public one, so
        /// other types can read how long the hurt flash lasts.
        /// </summary>
        const float MaxPowerUpTime = 6.0f;
        public const float MaxHurtTime = 0.3f;
        const float MaxStateTime = 1.5f;
        const float MaxJumpTime = 0.1f;
        /// <summary>
        /// The launch velocity and gravity have opposite signs, so gravity works against the launch
        /// until the jump turns around.
        /// </summary>
        const float JumpLaunchVelocity = -3000.0f;
        const float GravityAcceleration = 800.0f;
        const float MaxFallSpeed = 500.0f;
        #endregion

        /// <summary>
        /// Returned as-is by the Level and FightScene accessors; fightscene.Players is the list
        /// CurrentTargetPosition indexes when the target is a player.
        /// </summary>
        Level level;
        FightScene fightscene;
        int type;

        bool isBoss;

        private int bodysize;//width of player or person to base collision detection on
        string bod;
        string bod2;

        bool startsbehinddoor;
        /// <summary>
        /// Typed as Object, the same type used for vehicles and held items; exposed through
        /// WhichDoor.
        /// </summary>
        Object whichdoor;
        /// <summary>
        /// Public so other code can read which player landed the killing blow, and with which
        /// strike.
        /// </summary>
        public Player KilledBy;
        public int KilledByStrike;
        public PersonAnimation fightAnimation;
        public Texture2D luciteblock;

        PersonAnimationPlayer sprite;


        //gameplay stuff






        Texture2D shadow; //saved in memory to draw under sprites

        /// <summary>
        /// The Object fields below are per-person overlays; the trailing comments note when each is
        /// drawn.
        /// </summary>
        Object electricity;//for drawing over electrocuted people
        Object greenwave1;//transphasing
        Object luciteblockobj;
        Object hearticon;
        /// <summary>
        /// Public upper bound on X. It starts at 99999, so it only limits movement once something
        /// lowers it.
        /// </summary>
        public float MaximumX = 99999f;

        //***MILK BOT STUFF***
        int MilkBotBarragesFired;
        /// <summary>
        /// Public so spawning code can set the barrage limit, while MilkBotBarragesFired and
        /// MilkBotCurrentRocket stay private counters.
        /// </summary>
        public int MilkBotMaxBarrageCount;
        int MilkBotCurrentRocket;

        //***DOJOMASTER STUFF***
        int DojoMasterTimesImproved;

        /// <summary>
        /// Public flags, each recording a one-time drop by that boss.
        /// </summary>
        public bool ChemicalBossDroppedComputer;
        public bool ChemicalBossDroppedMask;
        //***END BOSS STUFF



        //state machine: awaiting command, performing action, response action
        PersonState currentstate;

        /// <summary>
        /// Chooses which target field counts: true means currentplayertarget is an index into
        /// fightscene.Players; false means currentpersontarget is used. CurrentTargetPosition reads
        /// the two in that way.
        /// </summary>
        bool currenttargetisplayer = true; //whether target class is player or person
        int currentplayertarget;
        Person currentpersontarget;
        /// <summary>
        /// Public spots: MoveToSpotPosition is a walk destination and StartPosition is where the
        /// person began.
        /// </summary>
        public Vector2 MoveToSpotPosition;
        public Vector2 StartPosition;
        Player followingthisplayer;//train robots, hover bot

        int randomoffsety; //assign each enemy a random position to stand behind to avoid crowding
        int randomoffsetx;
        /// <summary>
        /// Flank and dash directions are stored as floats, so they can carry a sign for left or
        /// right as well as a size.
        /// </summary>
        float flankdirectionx;
        float flankdirectiony;
        float dashattackdirection;

        public bool isDocile;//don't attack, just return to idle state
        bool isTalker;
        bool isRunner;//running animation starts at full speed
        bool endlessloop;
        /// <summary>
        /// The vehicle passed to the full constructor; vehicledrawoffset sets where the person is
        /// drawn relative to it and can only be set from outside.
        /// </summary>
        Object vehicle;
        Vector2 vehicledrawoffset;
        /// <summary>
        /// Write-only from outside, through the Motorcycle and MotorcycleDrawOffset setters.
        /// </summary>
        Projectile motorcycle;
        Vector2 motorcycledrawoffset;
        int waitforwhatrange;

        bool isAlert; //triggers battle or boss cutscene when the player comes into view

        //AI calculators
        int stuckonobjectcount;
        /// <summary>
        /// Paired with stuckonobjectcount: a remembered position, so a count of frames spent at the
        /// same spot can be kept.
        /// </summary>
        Vector2 stuckonobjectposition;

        /// <summary>
        /// Exposed through ProgressLine; the short constructors default it to 399.
        /// </summary>
        float progressline;

        /// <summary>
        /// Only readable from outside (IsAlive, IsVaporized); this class alone changes them.
        /// </summary>
        private bool isAlive;
        private bool isVaporized;
        bool deathdeferred;

        bool isRunning;

        bool isDropping;
        int escapeDirection;


        //***ACTIONS***
        bool isHeld;//for sprites picked up off the ground
        bool isHoisted;//for people grabbed by other people
        /// <summary>
        /// The player holding this person, plus the pixel offset used to place the person against
        /// that player.
        /// </summary>
        Player heldby;
        int heldoffsetx;
        int heldoffsety;
        bool isHoldingPlayer;//for player poses in strangle holds
        Player holdingthisplayer;
        /// <summary>
        /// Countdown timers; their caps are maxsenseTime (1), maxsenseTime2 (5) and
        /// maxescapeholdTime (1), declared further down.
        /// </summary>
        float senseTime;
        float senseTime2;
        float escapeholdTime;


        //***STATISTICS***
        int health;
        /// <summary>
        /// Counts hits in the current string; hitstringTime is the window in which another hit
        /// still adds to it.
        /// </summary>
        int hitstring;
        int kodamage;
        /// <summary>
        /// The player whose chain taser is dealing chaintaserdamage is stored with it.
        /// </summary>
        int chaintaserdamage;
        Player chaintaserplayer;
        int timesknockeddown;
        public float knockbackTime; // If we've just been knocked back (because a player shoved us, an enemy parried, etc.)
        float attemptsolidifyTime;
        float hitstringTime; // The amount of time we have until hits no longer count in a hitstring
        private bool facingLeft; // If true, we're facing left; false if facing right
        /// <summary>
        /// downTime counts down from a limit; IsDown is true only while downTime is above zero.
        /// </summary>
        float MaxDownTime;
        public float downTime; // If we're currently knocked down, this is the amount of time we have left until we're back up again.
        /// <summary>
        /// The tint applied when drawing; hurtTime above zero switches to hit colors.
        /// </summary>
        Color currentPersonColor;
        public float hurtTime; // After taking damage, when > 0.0f, we draw with colors indicating we've been hit
        /// <summary>
        /// Public timer; BeeDefense, BeeBreakPoint and StingCount below are the matching bee stats.
        /// </summary>
        public float beebreaktimer;
        bool iselectrified;
        bool isFleeing;
        /// <summary>
        /// Pause between AI states; MaxStateTime (1.5) is the matching constant, and StateTime
        /// exposes it for outside code to change.
        /// </summary>
        float stateTime;//pause between states
        float dottime;
        float talktime;
        float lemonlinetime;
        

        /// <summary>
        /// Meant to agree with heldobject; both have public setters, so callers have to keep them
        /// in step.
        /// </summary>
        bool isHoldingObject; //says whether object exists as heldobject
        Object heldobject; //says object name, its weight, what it deals when fired/drop etc
        int gunBurstSize; //counter and size
        /// <summary>
        /// Index of the current shot within gunBurstSize, and the height it is fired from.
        /// </summary>
        int currentshotnumber;
        int currentshotheight;

        bool isEvading;
        /// <summary>
        /// Paired with playertoevade, the player being dodged while isEvading is set.
        /// </summary>
        int autoescape;
        Player playertoevade;

        //***PROJECTILES***
        List<Projectile> projectiles = new List<Projectile>();
        int currentprojectile;
        List<Drone> drones = new List<Drone>();

        /// <summary>
        /// Flag that lets this person skip the boss multiplier.
        /// </summary>
        bool overridebossmultiplier;

        //speedstats
        private float RunSpeed = 100f;
        private float WalkSpeed = 35f;
        private float dashattackspeed = 100f;
        private float evadespeed = 1f;

        int follows;
        public int knockbackdown;
        /// <summary>
        /// Defaults for the sense and escape-hold timers above, in the same units as the timers.
        /// </summary>
        float maxsenseTime = 1f;
        float maxsenseTime2 = 5f;
        float maxescapeholdTime = 1f;
        /// <summary>
        /// Also the denominator of healthpercent and LifeBarRectangle, so it must be set above zero
        /// before either is read.
        /// </summary>
        int maxhealth;

        public int bloodtype;
        /// <summary>
        /// Defaults to 10 and is exposed through GivesExperience.
        /// </summary>
        int givesexperience = 10;
        int kodamagelimit;
        int dropfruitbeforedeathchance;
        int chanceofdecapitation;

        string name;
        /// <summary>
        /// Dialog lines default to empty strings rather than null; mercydialog has no initializer
        /// and stays null until it is assigned.
        /// </summary>
        string tauntdialog1 = "";
        string tauntdialog2 = "";
        string downdialog1 = "";
        string downdialog2 = "";
        string[] mercydialog;

        /// <summary>
        /// Stats below follow the inline notes: for many of them a lower value is better for this
        /// person.
        /// </summary>
        int PreferredAttackRange = 10;
        int Defense; //reduce damage and may affect attack strength; lower is better
        float FallDefense;//lower is better
        float strengthrequiredtograb;//lower is better
        float standingjumpchance;//lower is better

        int JumpKickDefense;
        int DashDefense;
        int BeeDefense;
        int BeeBreakPoint;
        int StingCount;
        int StrikeDefense;
        int Escapability;
        int StompDefense;//lower is better
        int ProjectileDefense;//lower is better - will take damage and possibly stumble from projectile hit
        int ProjectileKnockBack;//higher value = stronger knockback
        int knockbackopponent;
        int ChargeRange;
        int ChargeStrength;//related to damage
        /// <summary>
        /// Charge speed defaults to 200, twice RunSpeed, and MaxPain to 9999.
        /// </summary>
        int ChargeSpeed = 200;
        int MaxPain = 9999;

        int CounterAttack;
        //will they get a chance to counterattack next opponent turn or retaliate after they themselves are hurt? based on difficulty
        bool counterattacknext;

        //special functions
        int wigglestoescape;


        //fighting stats
        int Strength = 5;
        int ChanceOfCombo; // Chances of combo attack going past three hits until one attack animation plays
        bool throwscocktails;
        bool throwsninjastars;
        bool throwsgrenades;
        /// <summary>
        /// Most attack and summon traits below are ints, not bools, which leaves room for a chance
        /// or a level.
        /// </summary>
        int firesrockets;
        int firesskyrockets;
        bool spinkicks;


        int attack_jumpkick;
        int attack_spindash;
        public int attack_flashkick;
        public int attack_electrocute;
        int picksupobjects;
        int suicidebombing;
        int suicidebombingtriggersensitivity;
        bool explodesfar;
        bool explodesclose;
        int callingmotorcycles;
        int likesguns;
        int callingforklifts;
        int callingdogs;
        int callingscorpions;
        bool controlsbirds;
        bool controlsskunks;
        bool controlscats;


        /// <summary>
        /// Three grab levels for huge characters; the probabilities after them are further tuning
        /// for those characters.
        /// </summary>
        int attack_hugegrab1;
        int attack_hugegrab2;
        int attack_hugegrab3;

        //HUGE HUGE people

        int grab_probabilty;
        int charge_probability;
        int grabjumpkicker_probability;
        bool grabandstab;
        bool bellybumps;
        int groundshakingstomp_probability;


        //attitude during fights
        int ninjalike;
        int stripperlike;
        /// <summary>
        /// Attitude and Strategy are enum-like types shown elsewhere; together with ninjalike and
        /// stripperlike they shape fight behavior.
        /// </summary>
        Attitude attitude;
        Strategy strategy;

        //character weight
        int weight;//lower is better for both weight and fall defense

        /// <summary>
        /// Shooting tendency kept as an int, like the other chance-like stats.
        /// </summary>
        int snipetendancy;


        //gang stuff
        int maxknockdowns; // Defines the number of times knocked down before going off the fightscene

        //lucha stuff
        int MinionRainTimesCalled;

        /// <summary>
        /// Selects what loot this person drops; sayswhat below holds free dialog text and defaults
        /// to empty.
        /// </summary>
        int loottype;

        string sayswhat = "";

        /// <summary>
        /// Skinhead look tables. Leg colors hold three shades three times each, so an index drawn
        /// evenly over the nine entries is equally likely to give any shade.
        /// </summary>
        readonly string[] SkinheadHeadPaths = { "racist", "sss", "nazi" };
        readonly Color[] SkinheadBodyColors = { new Color(139, 0, 0), new Color(127, 0, 0), new Color(105, 0, 0), new Color(68, 51, 51), new Color(84, 60, 60), new Color(84, 68, 68), new Color(34, 0, 0) };
        readonly Color[] SkinheadLegColors = { new Color(127, 127, 127), new Color(102, 51, 51), new Color(105, 6, 6),
            new Color(127, 127, 127), new Color(102, 51, 51), new Color(105, 6, 6), new Color(127, 127, 127), new Color(102, 51, 51), new Color(105, 6, 6) }; // 9 drawn from: repeated

        /// <summary>
        /// Sixteen entries alternating between two heads, eight each, so an index drawn evenly over
        /// the array gives either head half the time.
        /// </summary>
        readonly string[] RedBandanaHeadPaths = { "toughback", "punkfaceToughRedHair", "toughback", "punkfaceToughRedHair", "toughback", "punkfaceToughRedHair",
            "toughback", "punkfaceToughRedHair", "toughback", "punkfaceToughRedHair", "toughback", "punkfaceToughRedHair", "toughback", "punkfaceToughRedHair", "toughback", "punkfaceToughRedHair" }; // 16 drawn from: repeated
        readonly Color[] RedBandanaBodyColors = { new Color(68, 51, 51), new Color(84, 60, 60), new Color(84, 68, 68), new Color(34, 34, 34), new Color(138, 52, 52), new Color(136, 92, 92), new Color(133, 71, 71), new Color(127, 74, 74), new Color(105, 43, 43), new Color(73, 56, 37), new Color(68, 56, 47), new Color(0, 17, 17) };
        /// <summary>
        /// Nine entries alternating two shades: an index drawn evenly lands on (102,51,51) 5 times
        /// in 9 and on (139,0,0) 4 times in 9.
        /// </summary>
        readonly Color[] RedBandanaLegColors = { new Color(102, 51, 51), new Color(139, 0, 0),
            new Color(102, 51, 51), new Color(139, 0, 0), new Color(102, 51, 51), new Color(139, 0, 0), new Color(102, 51, 51), new Color(139, 0, 0), new Color(102, 51, 51) }; // 9 drawn from: repeated

        /// <summary>
        /// Two body variants for this look, picked by index.
        /// </summary>
        readonly string[] RedBandanaBodyPaths = { "RedBandana", "RedBandanaRedStar" };

        /// <summary>
        /// Street-thug heads: seven distinct entries, none repeated.
        /// </summary>
        readonly string[] streetthugheads =
        {
            "Pink", "PunkFace", "PunkFaceToughGrey", "PunkFaceToughRedHair", "PunkFaceToughRedHairRedStar", "toughback", "tranquillizer"
        };

        /// <summary>
        /// The four-head cycle runs to 87 entries, so an index drawn evenly over the array gives
        /// Pink, PunkFace and PunkFaceToughGrey 22 times in 87 and SSS 21 times in 87.
        /// </summary>
        readonly string[] headPaths =
            {
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            // the callers draw from 87: the looks repeat
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS", "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS", "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS", "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS", "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS", "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS", "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS", "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS", "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS", "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            "Pink", "PunkFace", "PunkFaceToughGrey", "SSS", "Pink", "PunkFace", "PunkFaceToughGrey", "SSS",
            "Pink", "PunkFace", "PunkFaceToughGrey"
        };
        /// <summary>
        /// Suit heads; six distinct entries.
        /// </summary>
        readonly string[] suitheadPaths =
        {
            "Pink", "PunkFace", "PunkFaceToughGrey", "PunkFaceToughRedHair", "PunkFaceToughRedHairRedStar", "SSS"
        };
        /// <summary>
        /// Twelve entries alternating Black and MASKED, six of each.
        /// </summary>
        readonly string[] militaryheadPaths =
        {
            "Black", "MASKED",
            // the callers draw from 12: the looks repeat
            "Black", "MASKED", "Black", "MASKED", "Black", "MASKED", "Black", "MASKED",
            "Black", "MASKED"
        };
        /// <summary>
        /// Three kidnapper heads; the spelling is kept exactly as the strings are written.
        /// </summary>
        readonly string[] kidnapperheadPaths =
        {
            "SSS", "punkfaceToughRedHair", "pink"
        };
        /// <summary>
        /// Same six head strings as suitheadPaths, kept as a separate table.
        /// </summary>
        readonly string[] pageantcontestantheadPaths =
        {
            "Pink", "PunkFace", "PunkFaceToughGrey", "PunkFaceToughRedHair", "PunkFaceToughRedHairRedStar", "SSS"
        };
        /// <summary>
        /// Seven heads cycled to 31 entries: ToughBack, Pink and PunkFace appear five times each,
        /// and the other four appear four times each.
        /// </summary>
        readonly string[] bikerheadPaths =
        {
            "ToughBack", "Pink", "PunkFace", "PunkFaceToughGrey", "PunkFaceToughRedHair", "PunkFaceToughRedHairRedStar", "tranquillizer",
            // the callers draw from 31: the looks repeat
            "ToughBack", "Pink", "PunkFace", "PunkFaceToughGrey", "PunkFaceToughRedHair", "PunkFaceToughRedHairRedStar", "tranquillizer", "ToughBack",
            "Pink", "PunkFace", "PunkFaceToughGrey", "PunkFaceToughRedHair", "PunkFaceToughRedHairRedStar", "tranquillizer", "ToughBack", "Pink",
            "PunkFace", "PunkFaceToughGrey", "PunkFaceToughRedHair", "PunkFaceToughRedHairRedStar", "tranquillizer", "ToughBack", "Pink", "PunkFace"
        };
        /// <summary>
        /// Four luchador heads, one per mask color.
        /// </summary>
        readonly string[] luchadorheadPaths =
        {
            "luchadorblack", "Luchadorblue", "Luchadorgreen", "luchadorpurple"
        };
        /// <summary>
        /// Three leg colors cycled to 19 entries: grey (127,127,127) appears seven times, the other
        /// two six times each.
        /// </summary>
        readonly Color[] luchadorlegcolors =
        {
            new Color(127, 127, 127), new Color(51, 102, 51), new Color(105, 6, 6), // brute, evil, devil
            // the callers draw from 19: the colors repeat
            new Color(127, 127, 127), new Color(51, 102, 51), new Color(105, 6, 6), new Color(127, 127, 127), new Color(51, 102, 51), new Color(105, 6, 6),
            new Color(127, 127, 127), new Color(51, 102, 51), new Color(105, 6, 6), new Color(127, 127, 127), new Color(51, 102, 51), new Color(105, 6, 6),
            new Color(127, 127, 127), new Color(51, 102, 51), new Color(105, 6, 6), new Color(127, 127, 127)
        };


        /// <summary>
        /// Two-dimensional table of 19 rows by 3 columns: each row gives three variants of one big
        /// head. Rows alternate, so the normal set appears in 10 of the 19 rows and the ASIAN set
        /// in 9.
        /// </summary>
        readonly string[,] bigheadPaths =
        {
                {"normal", "zzz", "scared"},
                {"ASIAN", "bald", "racist"},
                // the callers draw from 19: the two looks repeat
                {"normal", "zzz", "scared"}, {"ASIAN", "bald", "racist"}, {"normal", "zzz", "scared"}, {"ASIAN", "bald", "racist"},
                {"normal", "zzz", "scared"}, {"ASIAN", "bald", "racist"}, {"normal", "zzz", "scared"}, {"ASIAN", "bald", "racist"},
                {"normal", "zzz", "scared"}, {"ASIAN", "bald", "racist"}, {"normal", "zzz", "scared"}, {"ASIAN", "bald", "racist"},
                {"normal", "zzz", "scared"}, {"ASIAN", "bald", "racist"}, {"normal", "zzz", "scared"}, {"ASIAN", "bald", "racist"},
                {"normal", "zzz", "scared"}
        };
        /// <summary>
        /// Two rows of three butcher head variants, indexed [row, variant] like bigheadPaths.
        /// </summary>
        readonly string[,] bigbutcherheadPaths =
        {
                {"butcher1", "butcher2", "butcher3"},
                {"clarence", "Earl", "Birchum"}
        };
        /// <summary>
        /// Four zombie heads and two vampire heads, with no repeats.
        /// </summary>
        readonly string[] ZombieHeads =
        {
            "zombie", "zombie2", "zombie3", "zombie4"
        };
        readonly string[] VampireHeads =
        {
            "bat", "bat2"
        };
        /// <summary>
        /// Eleven body textures, each named once.
        /// </summary>
        readonly string[] bodyPaths =
        {
            "blackShirt", "blueBodyDarkerBlueLegs", "darkHoodieShadesTattoos", "greenCoat", "greenHoodie", "lightBlueShirt", "longShirtPanties", "panties", "suit", "whiteBody", "whiteStuff"
        };
        /// <summary>
        /// Five flesh shades listed twice, so an index drawn evenly over the ten entries gives each
        /// shade a chance of 2 in 10.
        /// </summary>
        readonly Color[] fleshColors =
        {
            new Color(188, 172, 155),// pale
            new Color(198, 148, 120),// light
            new Color(195, 157, 115),// average
            new Color(162, 120, 93),// tan
            new Color(127, 74, 74),// dark
            // the callers draw from 10: the shades repeat
            new Color(188, 172, 155), new Color(198, 148, 120), new Color(195, 157, 115), new Color(162, 120, 93), new Color(127, 74, 74)
        };
        /// <summary>
        /// Nine colors cycled to 20 entries: the first two (26,32,34) and (39,49,52) appear three
        /// times each, the other seven twice each.
        /// </summary>
        readonly Color[] bodyColors =
        {
            new Color(26, 32, 34), // Black39,49,52 // same as suit but opposite color
            new Color(39, 49, 52), // DarkNavyBlue
            new Color(51, 102, 51), // evil and zombie
            new Color(57, 75, 74), // DarkBlue
            new Color(63, 73, 76), // SlateBlue
            new Color(60, 84, 84), // Teal
            new Color(105, 6, 6), // devil
            new Color(127, 127, 127), // brute
            new Color(0, 0, 127), // BlueBody
            // the callers draw from 20: the colors repeat
            new Color(26, 32, 34), new Color(39, 49, 52), new Color(51, 102, 51), new Color(57, 75, 74), new Color(63, 73, 76), new Color(60, 84, 84),
            new Color(105, 6, 6), new Color(127, 127, 127), new Color(0, 0, 127), new Color(26, 32, 34), new Color(39, 49, 52)
        };
        /// <summary>
        /// Four protester colors cycled to 20 entries, five of each.
        /// </summary>
        readonly Color[] protesterbodyColors =
        {
            new Color(63, 72, 204), // blue
            new Color(34, 177, 76), // green
            new Color(185, 122, 87), // brown
            new Color(237, 28, 36), // red
            // the callers draw from 20: the colors repeat
            new Color(63, 72, 204), new Color(34, 177, 76), new Color(185, 122, 87), new Color(237, 28, 36), new Color(63, 72, 204), new Color(34, 177, 76),
            new Color(185, 122, 87), new Color(237, 28, 36), new Color(63, 72, 204), new Color(34, 177, 76), new Color(185, 122, 87), new Color(237, 28, 36),
            new Color(63, 72, 204), new Color(34, 177, 76), new Color(185, 122, 87), new Color(237, 28, 36)
        };
        /// <summary>
        /// Five leg colors listed twice, two of each across the ten entries.
        /// </summary>
        readonly Color[] legColors =
        {
            new Color(26, 32, 34), // Black39,49,52 // same as suit but opposite color
            new Color(34, 34, 34), // Coal
            new Color(39, 49, 52), // PantsGrey40,49,52
            new Color(51, 102, 51), // evil and zombie
            new Color(58, 53, 46), // BrownPants
            // the callers draw from 10: the colors repeat
            new Color(26, 32, 34), new Color(34, 34, 34), new Color(39, 49, 52), new Color(51, 102, 51), new Color(58, 53, 46)
        };

        /// <summary>
        /// Ground-plane position read by every rectangle below; positionz and the rectangles that
        /// include it shift the shape vertically by the height.
        /// </summary>
        Vector2 position;
        float positionz; // How high the Person is. 0 is at ground level, higher numbers are higher off the ground.
        Vector2 velocity;
        float velocityZ;
        bool jumping;
        float jumpTime;
        /// <summary>
        /// isRidingInVan is public so scene code can place the person in or take them out of a van
        /// directly.
        /// </summary>
        bool isJumpingOntoYacht;
        public bool isRidingInVan;
        /// <summary>
        /// Saved before being lifted, so the person can be put back at the spot they were held
        /// from.
        /// </summary>
        Vector2 preHeldPosition; // the spot we were held off
        bool felltodeath;
        /// <summary>
        /// Public so level code can adjust how far a fall carries the person.
        /// </summary>
        public int falldepthoffset;

        bool isOnGround = true; // If playerheight == 0

        /// <summary>
        /// Both solidity flags are public settable; the Player and Person checks are kept apart so
        /// a body can block one kind and not the other.
        /// </summary>
        bool isSolid; // If true, Players are blocked when running into us
        bool isSolidToPerson; // If true, at least another Person is blocked when running into us

        // If this Person is currently being thrown through the air by a Player.
        bool isThrown;
        /// <summary>
        /// Throw state: throwndirection and thrownpower set by the thrower, thrownystart the Y at
        /// launch (used by FlyingBoundaryCollisionRectangle), and thrownxbreak with thrownmetbreak
        /// tracking an X break point.
        /// </summary>
        int throwndirection;
        float thrownpower;
        Player thrownby;
        float thrownystart;
        float thrownxbreak;
        bool thrownmetbreak;

        float movementx; // Movement in the x axis
        float movementy; // Movement in the y axis

        /// <summary>
        /// Frames to wait before the animation starts.
        /// </summary>
        int framecount; // Frame count before starting animation

        /// <summary>
        /// Defaults chosen so that strikeheight - 35 is zero, which gives the target rectangles
        /// their base heights; StrikeHeight can only be written from outside.
        /// </summary>
        int strikeheight = 35; // Where we're from from their Position and below in order to hit them.
        int strikez = 30; // How high in the air (0.0 is flush against ground and increasing in altitude) to strike them
        //used to tell animations not to perform incompatible punches

        public bool[] DashStrikeAllowed = { true, true, true, true };
        public bool[] JumpKickStrikeAllowed = { true, true, true, true };
        public bool[] ThrownPersonStrikeAllowed = { true, true, true, true };
        #endregion

        #region Accessors

        public Level Level
        {
            get { return level; }
        }

        public FightScene FightScene
        {
            get { return fightscene; }
        }

        public int Type
        {
            get { return type; }
        }

        /// <summary>
        /// Reads fields that are declared in another part of this partial class.
        /// </summary>
        public bool IsRiotCop
        {
            get { return isRiotCop; }
        }

        public bool IsEnemy
        {
            get { return isEnemy; }
            set { isEnemy = value; }
        }

        public bool IsBoss
        {
            get { return isBoss; }
            set { isBoss = value; }
        }

        public bool WasSpawned
        {
            get { return wasSpawned; }
            set { wasSpawned = value; }
        }

        public int BodySize
        {
            get { return bodysize; }
        }

        public int HeldObjectDrawOffset
        {
            get { return heldobjectdrawoffset; }
            set { heldobjectdrawoffset = value; }
        }

        public bool MustSurvive
        {
            get { return mustSurvive; }
            set { mustSurvive = value; }
        }

        public bool MustBeUnharmed
        {
            get { return mustBeUnharmed; }
            set { mustBeUnharmed = value; }
        }

        public bool IsWoman
        {
            get { return isWoman; }
            set { isWoman = value; }
        }

        public bool StartsBehindDoor
        {
            get { return startsbehinddoor; }
            set { startsbehinddoor = value; }
        }

        public Object WhichDoor
        {
            get { return whichdoor; }
            set { whichdoor = value; }
        }

        /// <summary>
        /// Flip is the value every directional rectangle below branches on: None takes the first
        /// branch and any other value takes the second.
        /// </summary>
        public SpriteEffects Flip
        {
            get { return flip; }
            set { flip = value; }
        }

        public PersonAnimationPlayer Sprite
        {
            get { return sprite; }
        }

        public float CoolDownTime
        {
            get { return cooldowntime; }
            set { cooldowntime = value; }
        }

        /// <summary>
        /// Animation ids are plain ints; only the point and taunt ids can be changed from outside.
        /// </summary>
        public int IdleAnimation
        {
            get { return idleanimation; }
        }

        public int PointAnimation
        {
            get { return pointanimation; }
            set { pointanimation = value; }
        }

        public int TauntAnimation1
        {
            get { return tauntanimation1; }
            set { tauntanimation1 = value; }
        }

        public int TauntAnimation2
        {
            get { return tauntanimation2; }
            set { tauntanimation2 = value; }
        }

        public bool BlurryHead
        {
            get { return blurryhead; }
        }

        public PersonState CurrentState
        {
            get { return currentstate; }
            set { currentstate = value; }
        }

        public bool CurrentTargetIsPlayer
        {
            get { return currenttargetisplayer; }
            set { currenttargetisplayer = value; }
        }

        public int CurrentPlayerTarget
        {
            get { return currentplayertarget; }
            set { currentplayertarget = value; }
        }

        public Person CurrentPersonTarget
        {
            get { return currentpersontarget; }
            set { currentpersontarget = value; }
        }

        /// <summary>
        /// Picks the position by CurrentTargetIsPlayer: a player index is looked up in
        /// fightscene.Players, so an index outside that list throws ArgumentOutOfRangeException;
        /// for a person target a null CurrentPersonTarget throws NullReferenceException.
        /// </summary>
        public Vector2 CurrentTargetPosition
        {
            get
            {
                if (CurrentTargetIsPlayer)
                    return fightscene.Players[currentplayertarget].Position;
                else
                    return CurrentPersonTarget.Position;
            }
        }

        public bool IsDocile
        {
            get { return isDocile; }
            set { isDocile = value; }
        }

        public bool IsTalker
        {
            get { return isTalker; }
            set { isTalker = value; }
        }

        public bool IsRunner
        {
            get { return isRunner; }
            set { isRunner = value; }
        }

        public bool EndlessLoop
        {
            get { return endlessloop; }
            set { endlessloop = value; }
        }

        /// <summary>
        /// Write-only: VehicleDrawOffset, Motorcycle and MotorcycleDrawOffset have setters only, so
        /// outside code can place these values but not read them back.
        /// </summary>
        public Vector2 VehicleDrawOffset
        {
            set { vehicledrawoffset = value; }
        }

        public Projectile Motorcycle
        {
            set { motorcycle = value; }
        }

        public Vector2 MotorcycleDrawOffset
        {
            set { motorcycledrawoffset = value; }
        }

        public int WaitForWhatRange
        {
            get { return waitforwhatrange; }
            set { waitforwhatrange = value; }
        }

        public bool IsAlert
        {
            get { return isAlert; }
            set { isAlert = value; }
        }

        public float ProgressLine
        {
            get { return progressline; }
            set { progressline = value; }
        }

        /// <summary>
        /// IsAlive, IsVaporized, IsHeld, IsHoisted and IsOnGround are read-only outside; only this
        /// class changes them.
        /// </summary>
        public bool IsAlive
        {
            get { return isAlive; }
        }

        public bool IsVaporized
        {
            get { return isVaporized; }
        }

        public bool IsHeld
        {
            get { return isHeld; }
        }

        public bool IsHoisted
        {
            get { return isHoisted; }
        }

        public bool IsHoldingPlayer
        {
            get { return isHoldingPlayer; }
            set { isHoldingPlayer = value; }
        }

        /// <summary>
        /// Sets health directly, with no clamp against 0 or maxhealth, so the life bar follows
        /// whatever value is stored.
        /// </summary>
        public int Health
        {
            get { return health; }
            set { health = value; }
        }

        /// <summary>
        /// Float division, for example health 15 of maxhealth 60 gives 0.25; a maxhealth of 0 gives
        /// infinity or NaN instead of an exception.
        /// </summary>
        private float healthpercent
        {
            get { return (float)health / (float)maxhealth; }
        }

        public int KODamage
        {
            get { return kodamage; }
            set { kodamage = value; }
        }

        /// <summary>
        /// IsKnockedBack, IsDown and IsHurt are derived from their timers being above zero, so
        /// setting a timer to 0 or below ends the state at once.
        /// </summary>
        public bool IsKnockedBack
        {
            get { return knockbackTime > 0.0f; }
        }

        public bool FacingLeft
        {
            get { return facingLeft; }
        }

        public bool IsDown
        {
            get { return downTime > 0.0f; }
        }

        public bool IsHurt
        {
            get { return hurtTime > 0.0f; }
        }

        public bool IsElectrified
        {
            get { return iselectrified; }
            set { iselectrified = value; }
        }

        public float StateTime
        {
            get { return stateTime; }
            set { stateTime = value; }
        }

        public bool IsHoldingObject
        {
            get { return isHoldingObject; }
            set { isHoldingObject = value; }
        }

        public Object HeldObject
        {
            get { return heldobject; }
            set { heldobject = value; }
        }

        public bool IsEvading
        {
            get { return isEvading; }
            set { isEvading = value; }
        }

        public int MaxHealth
        {
            get { return maxhealth; }
            set { maxhealth = value; }
        }

        public int GivesExperience
        {
            get { return givesexperience; }
            set { givesexperience = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public float StrengthRequiredToGrab
        {
            get { return strengthrequiredtograb; }
        }

        public int KnockBackOpponent
        {
            get { return knockbackopponent; }
            set { knockbackopponent = value; }
        }

        public int WigglesToEscape
        {
            get { return wigglestoescape; }
        }

        public bool ControlsSkunks
        {
            get { return controlsskunks; }
            set { controlsskunks = value; }
        }

        public bool ControlsCats
        {
            get { return controlscats; }
            set { controlscats = value; }
        }

        public int Weight
        {
            get { return weight; }
            set { weight = value; }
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

        public float VelocityZ
        {
            get { return velocityZ; }
            set { velocityZ = value; }
        }

        public Vector2 PreHeldPosition
        {
            get { return preHeldPosition; }
            set { preHeldPosition = value; }
        }

        public bool IsOnGround
        {
            get { return isOnGround; }
        }

        public bool IsSolid
        {
            get { return isSolid; }
            set { isSolid = value; }
        }

        public bool IsSolidToPerson
        {
            get { return isSolidToPerson; }
            set { isSolidToPerson = value; }
        }

        public bool IsThrown
        {
            get { return isThrown; }
            set { isThrown = value; }
        }

        /// <summary>
        /// Write-only: changing it moves the top of TargetRectangle and ProjectileTargetRectangle
        /// while their bottoms stay put.
        /// </summary>
        public int StrikeHeight
        {
            set { strikeheight = value; }
        }

        public int StrikeZ
        {
            get { return strikez; }
            set { strikez = value; }
        }

        // GENERAL METHODS

        //returns bounding rectangle
        Rectangle localBounds;//the default rectangle used by nearly all character animations for collision detection
        /// <summary>
        /// Offsets the sprite's top-left (Position minus origin) by localBounds. Example: Position
        /// (100.4, 200), origin (16, 32), localBounds (4, 2, 24, 30) gives left round(84.4)+4 = 88,
        /// top 168+2 = 170, size 24x30. Math.Round rounds halves to even, so 84.5 becomes 84.
        /// </summary>
        public Rectangle BoundingRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y) + localBounds.Y;
                return new Rectangle(left, top, localBounds.Width, localBounds.Height);
            }
        }

        //lifebar rectangle which changes with a player's current health out of total
        public Rectangle MaxLifeBarRectangle
        {
            // Full-width (10 px) background for the life bar, sharing its vertical placement with
            // LifeBarRectangle.
            get
            {
                int left = (int)Math.Round(Position.X - 5);
                float extraOffset = sprite.Origin.Y + lifebaryextraoffset;
                // && binds before ||, so the offset is shrunk when down and not playing the run
                // animation, or whenever the stomped animation plays. Example: origin.Y 30 plus
                // extra offset 6 gives 36; down gives 12; hoisted as well gives 6.
                if (IsDown && sprite.Playing != runanimation || sprite.Playing == stompedAnimation)
                {
                    extraOffset /= 3;
                }

                if (isHoisted || IsThrown)
                {
                    extraOffset /= 2;
                }

                // PositionZ is added directly to the screen Y, the same way the kick rectangles
                // add it.
                int top = (int)Math.Round(Position.Y - extraOffset + lifebary + PositionZ);
                return new Rectangle(left, top, 10, 2);
            }
        }

        /// <summary>
        /// Same placement as MaxLifeBarRectangle, with a width that scales with remaining health.
        /// </summary>
        public Rectangle LifeBarRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - 5);
                float extraOffset = sprite.Origin.Y + lifebaryextraoffset;
                if (IsDown && sprite.Playing != runanimation || sprite.Playing == stompedAnimation)
                {
                    extraOffset /= 3;
                }

                if (isHoisted || IsThrown)
                {
                    extraOffset /= 2;
                }

                int top = (int)Math.Round(Position.Y - extraOffset + lifebary + PositionZ);
                // Integer steps on a 0 to 10 scale: health 37 of 50 gives 3700/50 = 74, then 74/10
                // = 7 px. A maxhealth of 0 throws DivideByZeroException, and negative health gives
                // a negative width.
                int lifewidth = health * 100 / maxhealth / 10;
                return new Rectangle(left, top, lifewidth, 2);
            }
        }

        /// <summary>
        /// The same base height as the life bar offset, but without the down or hoisted reductions,
        /// so dialog stays at standing height.
        /// </summary>
        public float DialogHeight
        {
            get
            {
                return sprite.Origin.Y + lifebaryextraoffset;
            }
        }

        // This smaller rectangle to calculate whether players collide with other players.
        public virtual Rectangle CollisionRectangle
        {
            // A strip one quarter of localBounds' height ending at the feet (Position.Y). Integer
            // division applies: a height of 30 gives a 7 px strip from Y-7 to Y.
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int top = (int)Math.Round(Position.Y - localBounds.Height / 4);

                return new Rectangle(left, top, localBounds.Width, localBounds.Height / 4);
            }
        }

        /// <summary>
        /// The foot strip moved by PositionZ, for people off the ground.
        /// </summary>
        public Rectangle FlyingCollisionRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int top = (int)Math.Round(Position.Y - localBounds.Height / 4 + PositionZ);

                return new Rectangle(left, top, localBounds.Width, localBounds.Height / 4);
            }
        }

        /// <summary>
        /// The foot strip anchored at thrownystart, the Y where the throw began, not the current Y,
        /// so boundary checks during a throw use the launch line.
        /// </summary>
        public Rectangle FlyingBoundaryCollisionRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int top = (int)Math.Round(thrownystart - localBounds.Height / 4);

                return new Rectangle(left, top, localBounds.Width, localBounds.Height / 4);
            }
        }

        // This rectangle is used to calculate whether is being hit by Player strikes (removes energy for combos).
        public Rectangle StrikeRectangle
        {
            // Twice the origin's X wide, starting at the sprite's top-left. The cast binds before
            // * 2, so origin X 15.5 gives 15*2 = 30. Height is half the origin's Y plus 10 per
            // collisionsize above 1: origin Y 40 at collisionsize 3 gives 20+20 = 40.
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X);
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y);

                return new Rectangle(left, top, (int)sprite.Origin.X * 2, (int)(sprite.Origin.Y / 2f) + ((collisionsize - 1) * 10));
            }
        }

        // This rectangle is used to calculate whether is being hit by Player strikes (removes energy for combos).
        public Rectangle GrabRectangle
        {
            // Like StrikeRectangle but starting 5 px lower and using a quarter of the origin's Y,
            // so it is about half as tall for the same collisionsize.
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X);
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y + 5);

                return new Rectangle(left, top, (int)sprite.Origin.X * 2, (int)(sprite.Origin.Y / 4f) + ((collisionsize - 1) * 10));
            }
        }

        // This rectangle is used to calculate whether is being hit by Player strikes (removes energy for combos).
        public Rectangle TargetRectangle
        {
            // The branches differ only in left edge (X-3 or X-4). The bottom always sits at Y-16:
            // with the default strikeheight 35, the top is Y-35 and the height 19; with 50, the
            // top is Y-50 and the height 34.
            get
            {
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 3);
                    int top = (int)Math.Round(Position.Y - strikeheight);

                    return new Rectangle(left, top, 8, 19 + (strikeheight - 35));
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 4);
                    int top = (int)Math.Round(Position.Y - strikeheight);

                    return new Rectangle(left, top, 8, 19 + (strikeheight - 35));
                }
            }
        }

        // This rectangle is used to calculate whether is being hit by Player strikes (removes energy for combos).
        public Rectangle HugeHeadTargetRectangle
        {
            // A fixed 8x25 head box from Y-75 to Y-50, ignoring strikeheight and collisionsize;
            // left is X-3 or X-4 depending on flip.
            get
            {
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 3);
                    int top = (int)Math.Round(Position.Y - 75);

                    return new Rectangle(left, top, 8, 25);
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 4);
                    int top = (int)Math.Round(Position.Y - 75);

                    return new Rectangle(left, top, 8, 25);
                }
            }
        }

        // This rectangle is used to calculate whether huge people can avoid the jumpkicker by defending
        public Rectangle HugeJumpKickDefendRectangle
        {
            // Both branches build the same 60x25 box centered on X, from Y-75 to Y-50, so flip has
            // no effect.
            get
            {
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 30);
                    int top = (int)Math.Round(Position.Y - 75);

                    return new Rectangle(left, top, 60, 25);
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 30);
                    int top = (int)Math.Round(Position.Y - 75);

                    return new Rectangle(left, top, 60, 25);
                }
            }
        }

        // This rectangle is used to calculate whether is being hit by Player strikes (removes energy for combos).
        public virtual Rectangle ProjectileTargetRectangle
        {
            // Grows upward with strikeheight and by 40 px per collisionsize above 1, while the
            // bottom stays fixed at Y-14. Example: strikeheight 35 and collisionsize 2 give a top
            // of Y-75 and a height of 61.
            get
            {
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 3);
                    int top = (int)Math.Round((Position.Y - strikeheight) - ((collisionsize - 1) * 40));

                    return new Rectangle(left, top, 8, 21 + (strikeheight - 35) + ((collisionsize - 1) * 40));
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 4);
                    int top = (int)Math.Round((Position.Y - strikeheight) - ((collisionsize - 1) * 40));

                    return new Rectangle(left, top, 8, 21 + (strikeheight - 35) + ((collisionsize - 1) * 40));
                }
            }
        }

        /*******************INDIVIDUAL ENEMY RECTANGLES*************************/


        // This rectangle is used to calculate certain attacks against Players when it intersects with their bounding box.
        public Rectangle PunchRectangle
        {
            // A 2 px high line at Y-26, 18 px per collisionsize long. Unflipped it runs from
            // X-18*collisionsize to X; flipped it runs from X to X+18*collisionsize.
            get
            {
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 18 * collisionsize);
                    int top = (int)Math.Round(Position.Y - 26);

                    return new Rectangle(left, top, 18 * collisionsize, 2);
                }
                else
                {
                    int left = (int)Math.Round(Position.X);
                    int top = (int)Math.Round(Position.Y - 26);

                    return new Rectangle(left, top, 18 * collisionsize, 2);
                }
            }
        }

        /// <summary>
        /// Reaches the opposite side from the punch: unflipped it covers X+4 to X+19; flipped it
        /// covers X-17 to X-2. It has a fixed 15x5 size, not scaled by collisionsize.
        /// </summary>
        public Rectangle ElbowRectangle
        {
            get
            {
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X + 4);
                    int top = (int)Math.Round(Position.Y - 28);

                    return new Rectangle(left, top, 15, 5);
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 17);
                    int top = (int)Math.Round(Position.Y - 28);

                    return new Rectangle(left, top, 15, 5);
                }
            }
        }

        /// <summary>
        /// Spans 21 px per collisionsize, mostly to one side: unflipped from X-19cs to X+2cs,
        /// flipped from X-2cs to X+19cs. The top moves with PositionZ, so airborne kicks shift with
        /// height.
        /// </summary>
        public Rectangle KickRectangle
        {
            get
            {
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 19 * collisionsize);
                    int top = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(left, top, 21 * collisionsize, 5);
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 2 * collisionsize);
                    int top = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(left, top, 21 * collisionsize, 5);
                }
            }
        }

        /// <summary>
        /// The flip test is reversed compared with KickRectangle: FlipHorizontally gives X-19 to
        /// X-2, anything else gives X+2 to X+19. This puts a fixed 17 px kick on the side
        /// KickRectangle does not reach at collisionsize 1.
        /// </summary>
        public Rectangle KickRectangleFlip
        {
            get
            {
                if (flip == SpriteEffects.FlipHorizontally)
                {
                    int left = (int)Math.Round(Position.X - 19);
                    int top = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(left, top, 17, 5);
                }
                else
                {
                    int left = (int)Math.Round(Position.X + 2);
                    int top = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(left, top, 17, 5);
                }
            }
        }

        /// <summary>
        /// A 27x20 box moved by PositionZ; unflipped it covers X-19 to X+8, flipped X-7 to X+20.
        /// </summary>
        public Rectangle JumpKickRectangle
        {
            get
            {
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 19);
                    int top = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(left, top, 27, 20);
                }
                else
                {
                    int left = (int)Math.Round(Position.X - 7);
                    int top = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(left, top, 27, 20);
                }
            }
        }

        /// <summary>
        /// Zero height, so it acts as a 30 px horizontal line at Y-25, to the left of X when
        /// unflipped and to the right when flipped.
        /// </summary>
        public Rectangle SwingBluntRectangle
        {
            get
            {
                if (flip == SpriteEffects.None)
                {
                    int left = (int)Math.Round(Position.X - 30);
                    int top = (int)Math.Round(Position.Y - 25);

                    return new Rectangle(left, top, 30, 0);
                }
                else
                {
                    int left = (int)Math.Round(Position.X);
                    int top = (int)Math.Round(Position.Y - 25);

                    return new Rectangle(left, top, 30, 0);
                }
            }
        }

        // Proximity completely covers Player in one direction of a Person for knocking/grabbing purposes
        public Rectangle ProximityRectangle
        {
            // Leans to one side: left is X minus twice the origin's X, and width is three times
            // the origin's X. Example: origin X 16, localBounds.X 4, collisionsize 1 gives X-28 to
            // X+20. Each collisionsize above 1 moves the left 5 px further out and widens it by
            // 10.
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X * 2) + localBounds.X - (collisionsize - 1) * 5;
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y) + localBounds.Y;

                return new Rectangle(left, top, (int)(sprite.Origin.X * 3) + ((collisionsize - 1) * 10), localBounds.Height);
            }
        }

        // Proximity completely covers Player in one direction of a Person for knocking/grabbing purposes
        public Rectangle BigProximityRectangle
        {
            // Centered on X with a half-width of origin X times ChargeRange, plus localBounds.X:
            // origin 16 and ChargeRange 3 give a 96 px wide box. A ChargeRange of 0 gives zero
            // width.
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X * ChargeRange) + localBounds.X;
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y) + localBounds.Y;

                return new Rectangle(left, top, (int)sprite.Origin.X * (ChargeRange * 2), localBounds.Height);
            }
        }
        #endregion

        public Person(Level level, FightScene f, Vector2 position, int type)
            : this(level, f, position, type, 399, false, PersonState.wait, null, false)
        {
        }
        //added spawn to person for bosses and minibosses
        public Person(Level level, FightScene f, Vector2 position, int type, bool spawned)
            : this(level, f, position, type, 399, false, PersonState.wait, null, spawned)
        {
        }

        /// <summary>
        /// Same as the shortest form, but lets the caller set the progress line and boss flag; the
        /// start state is still wait and the person is not spawned.
        /// </summary>
        public Person(Level level, FightScene f, Vector2 position, int type, float progressline, bool isboss)
            : this(level, f, position, type, progressline, isboss, PersonState.wait, null, false)
        {
        }
        //Constructor for custom spawned people and cutscenes
        public Person(Level level, FightScene f, Vector2 position, int type, float progressline, bool isboss, PersonState startstate)
            : this(level, f, position, type, progressline, isboss, startstate, null, false)
        {
        }
        //Constructor for custom spawned people IN vehicles
        public Person(Level level, FightScene f, Vector2 position, int type, float progressline, bool isboss, PersonState startstate, Object vehicle)
            : this(level, f, position, type, progressline, isboss, startstate, vehicle, false)
        {
        }
    }
}
