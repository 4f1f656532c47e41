#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;

#endregion

namespace TaskForce
{
    /// <summary>
    /// The main game
    /// </summary>
    partial class FightScene : IDisposable
    {
        #region Fields


        public bool TotalLevelTimerOn = false;
        public bool TimerActiveOnThisLevel = true;
        /// <summary>
        /// Replaced by 8 at the end of the constructor when HIZBOLLIAMODE is on.
        /// </summary>
        public int StandardLevelFailedTime = 3; //in minutes
        int milkmankills = 0;
        int enemiesspawned = 0;

        public int totaltospawn = 41;

        public bool grabhelicopters = false;

        public bool Crashing = false;


        public bool ShownInvincibleGogglesTutorial = false;

        public bool RenderLuciteOff = false;

        public int falldepthline = 0;

        //autoscroll level

        bool isAutoScroll = false;

        public int trackingvehicleoffsety = -3;


        #region isSealedRoom

        /// <summary>
        /// Not used yet
        /// </summary>
        bool isSealedRoom = false;

  
        #endregion

        #region Unlock After Wave

        /// <summary>
        /// Used in SealedRoom mode
        /// </summary>
        int unlockAfterWave = -1;

        #endregion

        #region CarryOverLife

        /// <summary>
        /// Used to check if the current fightscene is a Carry Over Life fight scene.  For example the metro.
        /// </summary>
        private bool carryoverlife = false;

        #endregion

        #region CarryOverTime

        /// <summary>
        /// Used to check if the current fightscene is a carry over time fight scene.  For example the train rooftop.
        /// </summary>
        private bool carryovertime = false;

        #endregion

        #region countdown Timer

        /// <summary>
        /// Starts equal to countdowntimermaxtime, so the countdown begins full at 60.
        /// </summary>
        private int countdowntimer = 60;
        private bool countdowntimeron = false;
        private int countdowntimermaxtime = 60;

        #endregion


        #region Timers

        
        private bool killcounteron = false;

        #endregion


        #region Sounds and Music

        /// <summary>
        /// Index of first fight music
        /// </summary>
        public int backgroundsoundindex1 = 0;
        /// <summary>
        /// Index of second fight music
        /// </summary>
        public int backgroundsoundindex2 = -1;

        /// <summary>
        /// Used to fade a second fight music track in
        /// </summary>
        public bool backgroundSoundInstance2FadeInProgress = false;
        /// <summary>
        /// The timer that controls the fade
        /// </summary>
        private float soundfadetimer = 500f;

        #endregion


        #region FPS

        /// <summary>
        /// number of frames displayed
        /// </summary>
        int numOfFrames = 0;

        /// <summary>
        /// FPS
        /// </summary>
        public double FPS = 0;
        /// <summary>
        /// Last Stopwatch milliseconds tick
        /// </summary>
        int LastSecond = 0;
        /// <summary>
        /// 1 second timespan used in FPS
        /// </summary>
        TimeSpan OneSecond = TimeSpan.FromSeconds(1);

        #endregion

        #region Fire

        /// <summary>
        /// Setting this to false will make the initial fire continuously appear
        /// </summary>
        bool InitialFireMovementOver = false;
        /// <summary>
        /// The initial fire position if the fire should stop appearing
        /// </summary>
        float RearMostFireXPos = 9999;

        #endregion



        
        #region Fire timer

        /// <summary>
        /// Used for the fire timer
        /// </summary>
        float firetimer = 100f;

        #endregion
       
        #region HUD

        public Microsoft.Xna.Framework.Color BossHudColor = Microsoft.Xna.Framework.Color.White;

        #endregion
        
        #region Fading 


        /// <summary>
        /// Is the Fightscene in the middle of Fading
        /// </summary>
        bool isfading = false;

        /// <summary>
        /// Is the Fight scene cureent faded out or faded in
        /// </summary>
        bool fadingin = true;

        /// <summary>
        /// amount of alpha 0 to 255
        /// </summary>
        int myAlpha = 0;


        /// <summary>
        /// sound effect volume
        /// </summary>
        float mysoundeffectvolume = 1.0f;

        
        /// <summary>
        /// Used to tell the FightScene where to go when the current fightscene is faded out
        /// </summary>
        FadeOutCases fadetoWhat = FadeOutCases.none;

        /// <summary>
        /// Setting this to true will allow the behind the scenes music track to be through track.  For example the optional music routine.
        /// </summary>
        public bool StartFightSceneMusicWhenFadeBegins = false;

        /// <summary>
        /// Setting this to true will cause the players to turn left instead of right at the start of the fightscene.
        /// </summary>
        bool playersstartfacingLeft = false;

        #endregion
        
        #region Lives Match Transperency

        /// <summary>
        /// Value used in the fade
        /// </summary>
        int theylivealpha = 0;
        /// <summary>
        /// Is the lives match fading in?
        /// </summary>
        bool theylivevisionon = false;
        /// <summary>
        /// Setting this to true will allow the players to hurt each other when friendly fire is on.
        /// </summary>
        bool canhurtotherplayers = false;

        #endregion
        
        #region Unlock Move and Face Boss
        List<int> unlocklevels = new List<int>();
        #endregion
        
        #region Container Glass

        #endregion
        
        #region Ticket

        #endregion

        #region Levels

        

        #endregion
        
        #region Wait To Enter Screen

        #endregion
        
        #region Bashball

        #endregion
        
        #region In Fight Tutorial

        bool playerthrewfirstpunch = false;
        int totalenemyblowsstruck = 0;
        int totalplayerblowsstruck = 0;

        #region Windows Desktop Fake Virtual Gamepad

        #endregion

        #endregion

        #region Statistics

        #endregion

        #region Return To Vietnam

        #endregion

        #region Lobby

        #endregion

        #region Snow

        #endregion
        
        #region Layer Effect
      
        #endregion

        #region Batting Helmets
        

        #endregion

        #region Copter Cutscene
      

        #endregion

        #region Unwalkable Persons
        #endregion

        #region Radar Island
       

        #endregion
        
        #region Story Mode
       

        #endregion

        #region Group Of White People Event
       

        #endregion

        #region Looping
       

        #endregion

        #region Carry Over Statistics

        #endregion

        #region Quiz Man
       

        #endregion
        
        #region Meatball Thrower
       

        #endregion

        #region Batter Ball Engines
        
        #endregion
        #region Batting Tutorial
      

        #endregion

        #region Letterbox

        /// <summary>
        /// Setting this to true will draw a letter box on the top and bottom of the screen
        /// </summary>
        bool letterboxon = false;

        #endregion

        #region Dialog

        /// <summary>
        /// The current dialog to display in the fightscene for the current player.  Setting this to a X=player = 15% chance they will display that speech.  
        /// </summary>
        string dialogtodisplay = "I'm sick of running";
        

        #endregion

        #region Tutorial Stuff

        #endregion

        #region Elevator

        /// <summary>
        /// If on will show the "go to next floor" image.  If >0 will show that floor number.
        /// </summary>
        int elevatoron = 0;

       
        float totalelevatordistance = 0;

        #endregion

        #region Shake Screen
        /// <summary>
        /// Controls how much to shake the entire level
        /// </summary>
        public int ShakeAmount = 3;
        /// <summary>
        /// Controls the speed of the shake
        /// </summary>
        public bool ShakeSpeedupOn = false;
        #endregion

        #region Invincible 

        /// <summary>
        /// override this to set the height point where the persons will be saved before falling
        /// </summary>
        public int SaveLine = 9999; // just make super high by default. line they will jump to if off screen
        /// <summary>
        /// Once a person goes under the save line this is the new save line.  
        /// </summary>
        public bool CrossedSaveLine = false; //new savelins is already crossed
        #endregion

        #region Cutscene

        /// <summary>
        /// Read at the end of the constructor; the level setup must set it for a cutscene to start
        /// there.
        /// </summary>
        bool cutsceneon = false;
        bool lockedtutorialon = false;
        int BattingTimer = 60;
        int activecutsceneevent = 0;
        int Progresslinenumber = 0;
        int cutscenetriggernumber = 0;
        int tutorialtriggernumber = 0;

        #endregion

        #region Male Lock

        #endregion

        #region Special Advance Conversion
        
        #endregion

        #region Grow People

        #endregion

        #region Control Locking

        #endregion
        #region Boss
        float showhandtime = 5f;
        #endregion

        #region Tutorial

      


        #endregion

        #region Triggers

        #endregion

        #region Progress Lines

        #endregion

        #region Grendel Egg

        #endregion
        
        #region Survival Mode

        /// <summary>
        /// How many enemies to spawn after the player has defeated the current number of enemies on screen
        /// </summary>
        List<int> enemiesatsurvivaliteration = new List<int>();

        /// <summary>
        /// How many survivalterations are in the level
        /// </summary>
        int survivaliterations = 0;

        /// <summary>
        /// How many enemies left to kill before checking if any players are still alive.  
        /// </summary>
        int enemiesuntilnextsurvivaliteration = 0;

        
        /// <summary>
        /// Current Spawning iteration
        /// </summary>
        int currentsurvivaliteration = 0;

        /// <summary>
        /// Used to make the fightscene display "how many wins can you attain" in dialog then wait a small amount of seconds before fading.
        /// </summary>
        bool survivaldialogstarted = false;
        
        /// <summary>
        /// Setting this to true will let the player graduate to the next sub level of survival.
        /// </summary>
        bool isbossactive = false;


        #endregion

        #region Conversion

        /// <summary>
        /// setting this to false will make the player not be able to convert when special is full
        /// </summary>
        bool canConvert = true;
        
        /// <summary>
        /// The maximum number of conversions in a level
        /// </summary>
        int maxConversions = 6;


        #endregion
        
        #region Boss Names

        /// <summary>
        /// This is the name of the boss who will appear when the player beats the current level (when boss is killed).  Tells the screenmanager that the boss can be displayed after the player wins.  
        /// </summary>
        bool isbossperson = true;


        /// <summary>
        /// This is the name of the boss who will appear when the player beats the current level (when boss is killed).  Sets the name that will be displayed to the player.
        /// May, Grendel, Tarean Bahu, Gina Constructa, Gargoyle, Kodoshin, Hangar Person, Luke Squire, Machine, Mason Master, Night King, Pecker, Rewind, Diver, Diver Cop (Carl), [cmd, Lead Lawyer, Russian Lawyer, US Lawyer, British Lawyer, Hitler, Carnival, Pastor Greg, Q&A Man, Bill's Ghost, Hizbollia Fighter, Hizbollia Mechanic, Hizbollia Medic, Chemical Boss
        /// </summary>
        string bossname = "Boss";


        /// <summary>
        /// Setting this to true will set the boss to be complete when he is required to be completed
        /// </summary>
        bool bosscompleteslevel = true;


        #endregion



        #region Background Zoom Level

        /// <summary>
        /// Use this to set the background zoom level on a scene.  Foreground can stay at normal 1.0f
        /// </summary>
        public float backgroundzoom = 0.75f;

        /// <summary>
        /// Use this to set the background tint on a scene. 
        /// </summary>
        Microsoft.Xna.Framework.Color backgroundcolor = Microsoft.Xna.Framework.Color.White;

        #endregion

        #region Player Tint

        /// <summary>
        /// Use this to tint a player on for example a training level to show that he is a clone. 
        /// </summary>
        Microsoft.Xna.Framework.Color playertint = Microsoft.Xna.Framework.Color.White;

        #endregion

        #region Camera Setup

        
       
        float cameraOffsetY = 15f;

        #endregion

        #region Shake

        float shaketimer = 100f;
        int LastShake = 0;
        #endregion

        #region slow scroll

        bool slowscroll = false;
        bool startslowscroll = false;
        float slowscrolltotalcameramovement = 0f;

        #endregion

        #region Zoom
        float zoom = 1f;

        #endregion

        #region Meatball Boss



        #endregion

        #region Truck Level
        /// <summary>
        /// Set in the constructor for the four truck scene types only.
        /// </summary>
        bool specialtrucklevel = false;

        #endregion

        #region Kills and Stuff
        /// <summary>
        /// Used to determine how many DeathBits and NPC to make in the fightscene.  
        /// </summary>
        int kills = 0;
        /// <summary>
        /// Used to determine how many DeathBits and NPC to make in the fightscene.  
        /// </summary>
        int conversions = 0;
        /// <summary>
        /// Used to determine how many DeathBits and NPC to make in the fightscene.  
        /// </summary>
        int aikills = 0;
        /// <summary>
        /// Use to set how many kills to complete a fight level.
        /// </summary>
        int killstocomplete = 999990;
        #endregion

        #region Players
        /// <summary>
        /// The players in the fightscene
        /// </summary>
        List<Player> players = new List<Player>();

        /// <summary>
        /// used to set where the player2 should catch up too if the player opens a door the other plaer cant fit through 
        /// </summary>
        Vector2 player2movetooffset = new Vector2(-10, 20);

        /// <summary>
        /// used to set where the player3 should catch up too if the player opens a door the other plaer cant fit through 
        /// </summary>
        Vector2 player3movetooffset = new Vector2(-35, -5);

        /// <summary>
        /// used to set where the player4 should catch up too if the player opens a door the other plaer cant fit through 
        /// </summary>
        Vector2 player4movetooffset = new Vector2(-40, 15);
        #endregion

        #region liveplayers

        /// <summary>
        /// List of live players (zero based)
        /// </summary>
        List<int> liveplayers = new List<int>();
        #endregion
        
        #region Fightscene Database-  Persons

        /// <summary>
        /// Active enemies on screen
        /// </summary>
        List<Person> persons = new List<Person>();


        /// <summary>
        /// Meatballs and Random Events AI Characters
        /// </summary>
        List<AICharacter> aicharacters = new List<AICharacter>();


        #endregion
        
        #region Huge Persons
        /// <summary>
        /// Really Big Boss persons like mechs or destroyer
        /// </summary>
        List<Person> hugepersons = new List<Person>();


        #endregion
        
        #region Kill Lines

        #endregion
        
        #region Bowling Balls
       

        #endregion
        
        #region Fightscene Database-  Objects

        /// <summary>
        /// All Foreground and background objects not part of the layer effect
        /// </summary>
        List<Object> objects = new List<Object>();

        #endregion





        #region Fightscene Database-  Particles
        #region Hitburst
        /// <summary>
        /// Hit spark used on being hit and on torn parts
        /// </summary>
        List<Particle> particleshitburst = new List<Particle>();

        /// <summary>
        /// Pool particle in use
        /// </summary>
        int currenthitburstparticleinpool = 0;
        #endregion

        #region Hitburst Small
        /// <summary>
        /// Small hit spark used on being hit and on torn parts
        /// </summary>
        List<Particle> particleshitburstsmall = new List<Particle>();


        /// <summary>
        /// Current hitburst small particle index used in pooling
        /// </summary>
        int currenthitburstsmallparticleinpool = 0;
        #endregion

        #region Green Smoke
        /// <summary>
        /// Green enemy smoke cloud particle 
        /// </summary>
        List<Particle> particlesgreensmoke = new List<Particle>();
        /// <summary>
        /// current green smoke particle in valid position
        /// </summary>
        int currentgreensmokeparticleinpool = 0;
        #endregion

        #region Smoke purple
        /// <summary>
        /// Purple smoke cloud particle for Scarecrow
        /// </summary>
        List<Particle> particlespurplesmoke = new List<Particle>();
        /// <summary>
        /// current purple smoke particle in valid position
        /// </summary>
        int currentpurplesmokeparticleinpool = 0;
        #endregion
        
        #region Smoke tan
        /// <summary>
        /// Tan smoke cloud particle for batting cage
        /// </summary>
        List<Particle> particlestansmoke = new List<Particle>();
        /// <summary>
        /// current tan smoke valid particle position
        /// </summary>
        int currenttansmokeparticleinpool = 0;
        #endregion



        #region Splash
        /// <summary>
        /// splash blue cloud particle
        /// </summary>
        List<Particle> particlessplash = new List<Particle>();
        /// <summary>
        /// current valid blue splash in pool
        /// </summary>
        int currentsplashparticleinpool = 0;
        #endregion

        #region Confetti
        /// <summary>
        /// Same pool pattern as the particle pools above: a pre-filled list plus the index of its
        /// current entry.
        /// </summary>
        List<Particle> particlesconfetti = new List<Particle>();
        int currentconfettiparticleinpool = 0;
        #endregion

        
        #region Collect Burst
        List<Particle> particlescollectburst1 = new List<Particle>();
        int currentcollectburst1particleinpool = 0;
        #endregion
        
        #region Dust 1
        /// <summary>
        /// Brown dust dropping from above ceiling
        /// </summary>
        List<Particle> particlesdust1 = new List<Particle>();
        /// <summary>
        /// current pool index
        /// </summary>
        int currentdust1particleinpool = 0;
        #endregion

        #region Dust 3
        /// <summary>
        /// like boulder smoke
        /// </summary>
        List<Particle> particlesdust3 = new List<Particle>();
        /// <summary>
        /// current pool index
        /// </summary>
        int currentdust3particleinpool = 0;
        #endregion


        #region Smoke
        /// <summary>
        /// smoke puffs
        /// </summary>
        List<Particle> particlessmoke = new List<Particle>();
        /// <summary>
        /// current pool index
        /// </summary>
        int currentsmokeparticleinpool = 0;
        #endregion

        #endregion
        
        #region Fightscene Database-  Heli657 Reflection

       
        #endregion




        #region Fightscene Database- Objects


        #region Enemy Kickout Red Flip (Frame 1 -1 sprite)
        /// <summary>
        /// Each object pool below pairs a pre-filled list with the index of its current entry, as
        /// the particle pools do.
        /// </summary>
        List<Object> objectsenemykickoutlineredflip = new List<Object>();
        int currentenemykickoutlineredflipobjectinpool = 0;
        #endregion

        #region Enemy Kickout Red (Frame 2 - 2 sprite)
        List<Object> objectsenemykickoutlinered = new List<Object>();
        int currentenemykickoutlineredobjectinpool = 0;
        #endregion

        #region Enemy Star Trail Yellow (Frame 3-4 sprite)
        List<Object> objectsenemystartrailyellow = new List<Object>();
        int currentenemystartrailyellowobjectinpool = 0;
        #endregion

        #region Enemy Star Trail Yellow Flip (Frame 3-4 sprite)
        List<Object> objectsenemystartrailyellowflip = new List<Object>();
        int currentenemystartrailyellowflipobjectinpool = 0;
        #endregion

        #region Enemy Love Dots
        List<Object> objectsenemylovedots = new List<Object>();
        int currentenemylovedotsobjectinpool = 0;
        #endregion

        #region Blood Splatter
        List<Object> objectsbloodsplatter = new List<Object>();
        int currentbloodsplatterobjectinpool = 0;
        #endregion

        #region Explosion
        List<Object> objectsexplosion = new List<Object>();
        int currentexplosionobjectinpool = 0;
        #endregion

        #region Blood Down
        /// <summary>
        /// Left and right blood keep separate pools, each with its own index, so using one side
        /// never moves the other.
        /// </summary>
        List<Object> objectsbloodleft = new List<Object>();
        List<Object> objectsbloodright = new List<Object>();
        int currentbloodobjectleftinpool = 0;
        int currentbloodobjectrightinpool = 0;
        #endregion

        #region Enemy Cat Outline
        List<Object> objectsenemycatoutline = new List<Object>();
        int currentenemycatoutlineobjectinpool = 0;
        #endregion

        #region Enemy Cat Outline Flip
        List<Object> objectsenemycatoutlineflip = new List<Object>();
        int currentenemycatoutlineflipobjectinpool = 0;
        #endregion

        #region Enemy Laser Trail
        List<Object> objectsenemylasertrail = new List<Object>();
        int currentenemylasertrailobjectinpool = 0;
        #endregion

        #region Enemy Smoke Trail
        List<Object> objectsenemysmoketrail = new List<Object>();
        int currentenemysmoketrailobjectinpool = 0;
        #endregion

        #endregion
       
        #region Fightscene Database-  Projectiles

     
        #region Laser 45
        /// <summary>
        /// Each projectile pool below pairs a pre-filled list with the index of its current entry.
        /// </summary>
        List<Projectile> laser45projectiles = new List<Projectile>();
        int currentlaser45inpool = 0;
        #endregion

        #region Bullet
        List<Projectile> bulletprojectiles = new List<Projectile>();
        int currentbulletinpool = 0;
        #endregion

        #region Friend Killer Bullet
        List<Projectile> friendkillerbulletprojectiles = new List<Projectile>();
        int currentfriendkillerbulletprojectilesinpool = 0;
        #endregion

        #region Laser Blast
        List<Projectile> laserblastprojectiles = new List<Projectile>();
        int currentlaserblastinpool = 0;
        #endregion

        #region Ninja Star
        List<Projectile> ninjastarprojectiles = new List<Projectile>();
        int currentninjastarinpool = 0;
        #endregion

        #region Ninja Star 2
        List<Projectile> ninjastar2projectiles = new List<Projectile>();
        int currentninjastar2inpool = 0;
        #endregion

        #region Saw Blade
        List<Projectile> sawbladeprojectiles = new List<Projectile>();
        int currentsawbladeinpool = 0;
        #endregion

        #region Slingshot Stone
        List<Projectile> slingshotstoneprojectiles = new List<Projectile>();
        int currentslingshotstoneinpool = 0;
        #endregion

        #region Robot Head
        List<Projectile> robotheadprojectiles = new List<Projectile>();
        int currentrobotheadinpool = 0;
        #endregion

        #region Projectile-  Cocktail
        List<Projectile> cocktailprojectiles = new List<Projectile>();
        int currentcocktailinpool = 0;
        #endregion

        #region Projectile-  Doberman
        List<Projectile> dobermanprojectiles = new List<Projectile>();
        int currentdobermaninpool = 0;
        #endregion

        #region Projectile-  Grenade
        List<Projectile> grenadeprojectiles = new List<Projectile>();
        int currentgrenadeinpool = 0;
        #endregion

        #region Projectile-  Rock
        List<Projectile> rockprojectiles = new List<Projectile>();
        int currentrockinpool = 0;
        #endregion

        #region Projectile-  Axe
        List<Projectile> axeprojectiles = new List<Projectile>();
        int currentaxeinpool = 0;
        #endregion

        #region Projectile-  Knife
        List<Projectile> knifeprojectiles = new List<Projectile>();
        int currentknifeinpool = 0;
        #endregion

        #region Projectile-  Laser Blast Angled
        List<Projectile> laserblastangledprojectiles = new List<Projectile>();
        int currentlaserblastangledinpool = 0;
        #endregion

        #region Projectile-  Rocket
        List<Projectile> rocketprojectiles = new List<Projectile>();
        int currentrocketinpool = 0;
        #endregion

        #region Projectile-  Skyrocket
        List<Projectile> skyrocketprojectiles = new List<Projectile>();
        int currentskyrocketinpool = 0;
        #endregion

        #region Projectile-  FireBall
        List<Projectile> fireballprojectiles = new List<Projectile>();
        int currentfireballinpool = 0;
        #endregion


        #region Projectile- Baseball
        List<Projectile> baseballprojectiles = new List<Projectile>();
        int currentbaseballinpool = 0;
        #endregion



        #region Projectile-  Rain Drop
        List<Projectile> rainprojectiles = new List<Projectile>();
        int currentrainprojectileinpool = 0;
        #endregion


        #endregion
        
        #region Fightscene Database- Traps


        #region Trap-  Fire
        List<Trap> firetraps = new List<Trap>(); //currently just on dojo floor
        #endregion 

        #region growing fire
        List<Trap> growingfiretraps = new List<Trap>(); 
        #endregion

        #region Trap-  Collapsing Wooden Rampart
        #endregion

        #endregion
        
        #region Fightscene Databse - Foreground Objects
        /// <summary>
        /// List of Foreground Objects.  Foreground objects that are part of the layers goes in the Layer object
        /// </summary>
        List<ForegroundObject> foregroundobjects = new List<ForegroundObject>();
        #endregion

        #region Fightscene Database - Background Objects
        /// <summary>
        /// List of Background Objects that are turned off by the layers goes here. Background objects that are part of the layers goes in the Layer object
        /// </summary>
        List<BackgroundObject> backgroundobjects = new List<BackgroundObject>();
        #endregion

        #region Fightscene Database - Traps

        /// <summary>
        /// List of Trap Objects (empty right now)
        /// </summary>
        List<Trap> traps = new List<Trap>();


        /// <summary>
        /// List of Pits (falling holes)
        /// </summary>
        List<Trap> pits = new List<Trap>();


        #endregion

        #region Fightscene Databse - Edges and Boundaries

        /// <summary>
        /// Vertical blocks and horizontal blocks of boundaries visable in the fightscene in the form of a rectangle
        /// </summary>
        List<Boundary> boundaries = new List<Boundary>();

        /// <summary>
        /// Person who block off the player's movement and have the ability to fall over.  Used for death penalty
        /// </summary>
        List<Person> unwalkablePersons = new List<Person>();
        #endregion

        #region Fightscene Database- Background Image / Backdrop
        /// <summary>
        /// Backdrop images for each screen.  This is the sky
        /// </summary>
        List<BackgroundImage> backgroundimages = new List<BackgroundImage>();
        #endregion

        #region Fightscene Database- Layers

        /// <summary>
        /// List of Layers.  Layers attack to the background and move based of percentages on screen.  This allow the levels to get dark light and be animated.  
        /// </summary>
        List<Layer> layers = new List<Layer>();
        #endregion

        #region Layer Scroll level animations
        float layerscroll = 0;
        float layerscrollspeed = 0;

        #endregion

        #region CutScene Event Objects
        List<CutSceneEvent> cutsceneevents = new List<CutSceneEvent>();

        #endregion

        #region Fightscene Database- Damage Points

        List<DamagePoints> damagepoints = new List<DamagePoints>();
        #endregion

        #region Fightscene Database- Dynamic Projectiles

        /// <summary>
        /// List of projectiles in the level regardless of who shot them.  Player or person.  Fire arrows?
        /// </summary>
        List<Projectile> projectiles = new List<Projectile>();

        #endregion

        #region Drones

        /// <summary>
        /// Parasite like power fly objects that reanimate bodies 
        /// </summary>
        List<Drone> drones = new List<Drone>();

        #endregion

        #region Particle Clouds
        /// <summary>
        /// Used for particles like smoke and rubble and splashes
        /// </summary>
        List<Particle> particles = new List<Particle>();


        #endregion
        
        #region Fightscene Database- Loot
        /// <summary>
        /// All types of destructable bags and boxes and weapons and sword
        /// </summary>
        List<Loot> loot = new List<Loot>();

        #endregion

        #region Random

        /// <summary>
        /// Filled once in the constructor with 100 values, each from 0 to 99.
        /// </summary>
        List<int> randomnumbers = new List<int>();

        int whichrandom = 0;
        #endregion

        
        #region ExperienceMultiplier

        public float ExperienceMultiplier = 1f;

        #endregion
        /// <summary>
        /// Last person name created in IntegerMilliseconds
        /// </summary>
        int LastPersonCreated = 0;
        TimeSpan TimeBetweenPersonCreation = TimeSpan.FromSeconds(35);

        /// <summary>
        /// Screen mover timer
        /// </summary>
        float scrolltimer = 10f;
        #endregion

        #region Boy Band Level
       

        #endregion


        #region HIZBOLLIA
       

        #endregion


        #region CompleteTimer

        /// <summary>
        /// A victory or loss less one frame
        /// </summary>
        float completeTime = 0;

        /// <summary>
        /// customizable lose condition on a level
        /// </summary>
        bool failcondition = false;

        #endregion

        #region Initialization

        /// <summary>
        /// Sets up the FightScene
        /// </summary>
        /// <param name="screenmanager">The screen manager</param>
        /// <param name="gamescreen">The Gamescreen that was sent here</param>
        /// <param name="serviceProvider">The service provider</param>
        /// <param name="level">The level to load</param>
        /// <param name="viewport">The viewport (usually fullscreen except in four player mod)</param>
        /// <param name="titlesafearea">The title safe area</param>
        /// <param name="type">Which fight level type to load.  See Fight Scene Type enum class</param>
        public FightScene(ScreenManager screenmanager, GameScreen gamescreen, IServiceProvider serviceProvider,
                                Level level, Rectangle viewport, Rectangle titlesafearea, int type, int entrypoint)           
        {
            Global.ScreenManager.StartMusicOnWakeUp = false;

            // Only switched on here. With friendly fire off, the field keeps its default of false.
            if (Global.friendlyfireon) canhurtotherplayers = true;

            this.screenmanager = screenmanager;
            this.entryPoint = entrypoint;
            this.type = type;
            this.gamescreen = gamescreen;
            // Set before the populate switch, which receives this same level, so a level's own
            // setup has the last word on zoom.
            level.FreeZoom = 5; //will remain at 0.5 visible area unless the level puts itself bigger
           
            // A fresh table of 100 numbers is built for each fight scene. Random has no fixed seed
            // here, so the table differs between scenes and runs.
            Random r = new Random();
            for (int i = 0; i < 100; i++)
            {
                // Next(100) returns 0 to 99 and never 100.
                int random = r.Next(100);
                randomnumbers.Add(random);
            }
            fightIndex = type;
            
            this.titlesafearea = titlesafearea;
            this.viewport = viewport;

            hand = new Hand(level, this);

            // The progress thresholds are in ascending order. The player progress line starts at
            // the first one, 600, once the level is populated.
            ProgressList = new int[] {      600,      
                                            1100,      
                                            1500,      
                                            2400,      
                                            3000};

            // Only the vision flag is set this early. The matching view is switched on near the
            // end of the constructor, after the players exist.
            if (Global.Difficulty == (int)ScreenManager.Difficulty.THEY_LIVE)
            {
                theylivevisionon = true;
            }

            // One batted-ball count per player slot, indexed 0 to 3 like players.
            this.BattedBalls = new int[4];


            // Loaded through the fight scene's content manager, so their lifetime follows that
            // manager and not this object.
            blackandwhiteeffect = Global.ScreenManager.FightSceneContentManager.Load<Microsoft.Xna.Framework.Graphics.Effect>("Effects/BlackAndWhite");
            sepiaeffect = Global.ScreenManager.FightSceneContentManager.Load<Microsoft.Xna.Framework.Graphics.Effect>("Effects/Sepia");
            noeffect = Global.ScreenManager.FightSceneContentManager.Load<Microsoft.Xna.Framework.Graphics.Effect>("Effects/Plain");


            Global.ContinueFightIndex = -1; //important so we can check if the player lost (or used his last life)


            this.level = level;

            // Entering at -1 counts another try at the boss, and any other entry point resets the
            // count to 0. For example, three -1 entries in a row give 3, and a following normal
            // entry gives 0 again.
            if (entrypoint == -1) Global.AttemptsToBeatBoss += 1;
            else Global.AttemptsToBeatBoss = 0;

            // The loot pool is filled before the level is populated. The particle, object,
            // projectile, trap and damage point pools are filled only after it.
            AddPoolLoot();

            Level_Populate levelpopulate = new Level_Populate(Global.ScreenManager.FightSceneContentManager, this, level, "D"); //Init the map D

            // Several types share one setup. TankDangerLine uses ConstructionSite, MuckleyMansion
            // uses MasonLodge, and both control room types use ControlRoom. Barkers and any type
            // without a case of its own get RandomShops.
            switch (type)
            {
                case (int)FightSceneType.EmptyDojo:
                    levelpopulate.EmptyDojo();
                    break;
                case (int)FightSceneType.Pacificave:
                    levelpopulate.PacificAvenue();
                    break;
                case (int)FightSceneType.Rooftop:
                    levelpopulate.Rooftop();
                    break;
                case (int)FightSceneType.ParanoidRoom:
                    levelpopulate.ParanoidRoom();
                    break;
                case (int)FightSceneType.WharfStreets:
                    levelpopulate.Wharf();
                    break;
                case (int)FightSceneType.LaserBeachcomber:
                    levelpopulate.PleasurePoint();
                    break;
                case (int)FightSceneType.PeaceParade:
                    levelpopulate.PeaceParade();
                    break;
                case (int)FightSceneType.Laundromat:
                    levelpopulate.Laundromat();
                    break;
                case (int)FightSceneType.Cliffs:
                    levelpopulate.Cliffs();
                    break;
                case (int)FightSceneType.Cemetery:
                    levelpopulate.Cemetery();
                    break;
                case (int)FightSceneType.OGradyChild:
                    levelpopulate.PlaygroundOGradyKid();
                    break;
                case (int)FightSceneType.Hospital:
                    levelpopulate.Hospital();
                    break;
                case (int)FightSceneType.HospitalRoof:
                    levelpopulate.HospitalRooftop();
                    break;
                case (int)FightSceneType.EastWingofTheHospital:
                    levelpopulate.HospitalEastWing();
                    break;
                case (int)FightSceneType.WestWingofTheHospital:
                    levelpopulate.HospitalWestWing();
                    break;
                case (int)FightSceneType.HospitalRoom1:
                    {
                        levelpopulate.HospitalRoom1();
                        break;
                    }
                case (int)FightSceneType.HospitalRoom2:
                    {
                        levelpopulate.HospitalRoom2();
                        break;
                    }
                case (int)FightSceneType.HospitalRoom3:
                    {
                        levelpopulate.HospitalRoom3();
                        break;
                    }
                case (int)FightSceneType.HospitalRoom4:
                    {
                        levelpopulate.HospitalRoom4();
                        break;
                    }
                case (int)FightSceneType.HospitalRoom5:
                    {
                        levelpopulate.HospitalRoom5();
                        break;
                    }
                case (int)FightSceneType.HospitalRoom6:
                    {
                        levelpopulate.HospitalRoom6();
                        break;
                    }
                case (int)FightSceneType.AnarchyWay:
                    levelpopulate.AnarchyWay(); 
                    break;
                case (int)FightSceneType.Orchard:
                    levelpopulate.Orchard();
                    break;
                case (int)FightSceneType.Gunstore:
                    levelpopulate.BillsStorage();
                    break;
                 case (int)FightSceneType.DryViaduct:
                    levelpopulate.DryViaduct();
                    break;
                case (int)FightSceneType.SixthStreetOverpass:
                    levelpopulate.SixthStreetOverpass();
                    break;
               case (int)FightSceneType.CultCatacombFountainEntrance:
                    levelpopulate.CultCatacombEntrance();
                    break;
                case (int)FightSceneType.KingStreet:
                    levelpopulate.KingStreet();
                    break;
                case (int)FightSceneType.StripperDistrict:
                    levelpopulate.StripperDistrict();
                    break;
                case (int)FightSceneType.LostPier:
                    levelpopulate.LostPier();
                    break;
                case (int)FightSceneType.BurningBuildingRooftop:
                    levelpopulate.BurningBuildingRooftop();
                    break;
                case (int)FightSceneType.ConstructionSite:
                    levelpopulate.ConstructionSite();
                    break;
                case (int)FightSceneType.MasonLodge:
                    levelpopulate.MasonLodge();
                    break;
                case (int)FightSceneType.Airport:
                    levelpopulate.Airport();
                    break;
                case (int)FightSceneType.Prison:
                    levelpopulate.Prison();
                    break;
                case (int)FightSceneType.ChemicalPlant:
                    levelpopulate.ChemicalPlant();
                    break;
                case (int)FightSceneType.Lab:
                    levelpopulate.Lab();
                    break;
                case (int)FightSceneType.DesertGasStation:
                    levelpopulate.DesertGasStation();
                    break;
                case (int)FightSceneType.StreetsofOutrage:
                    levelpopulate.StreetsofOutrage();
                    break;
                case (int)FightSceneType.TrainingGym:
                    levelpopulate.TrainingGym();
                    break;
                case (int)FightSceneType.UrbanWarehouse:
                    levelpopulate.Warehouse();
                    break;
                case (int)FightSceneType.WrestlingRing:
                    levelpopulate.WrestlingRing();
                    break;
                case (int)FightSceneType.RadarIsland:
                    levelpopulate.Helicopters();
                    break;
                case (int)FightSceneType.Kony:
                    levelpopulate.Kony();
                    break;
                case (int)FightSceneType.EyewearDistrict:
                    levelpopulate.EyewearDistrict();
                    break;
                case (int)FightSceneType.NudeBeach:
                    levelpopulate.NudeBeach();
                    break;
                case (int)FightSceneType.HitlerBirthday:
                    // The German build gets its own variant of this level; every other build uses
                    // the standard one.
                    if (Global.GERMANVERSION) levelpopulate.HitlersBirthdayGermany();
                    else levelpopulate.HitlersBirthday();
                    break;
                case (int)FightSceneType.Meditation:
                    levelpopulate.MeditationIntro();
                    break;
                case (int)FightSceneType.SlaughterHouse:
                    levelpopulate.Slaughterhouse();
                    break;
                case (int)FightSceneType.SlaughterHouse2:
                    levelpopulate.Slaughterhouse2();
                    break;
                case (int)FightSceneType.SlaughterRobotRoom:
                    levelpopulate.SlaughterhouseRobotRoom();
                    break;
                case (int)FightSceneType.South:
                    levelpopulate.Hoentown();
                    break;
                case (int)FightSceneType.LuxuryYacht:
                    levelpopulate.Yacht();
                    break;
                case (int)FightSceneType.LostBlueLine:
                    levelpopulate.BlueLineSubwayBombs();
                    break;
                case (int)FightSceneType.HelicopterInterior:
                    levelpopulate.HelicopterInterior();
                    break;
                case (int)FightSceneType.OrangeLine:
                    levelpopulate.OrangeLineElevatedTrain();
                    break;
                case (int)FightSceneType.WasteLine:
                    levelpopulate.RedLineSubway();
                    break;
                case (int)FightSceneType.PollutionLine:
                    levelpopulate.SubwayGasAttack();
                    break;
                case (int)FightSceneType.GridLineOutageLine:
                    levelpopulate.YellowLineSubway();
                    break;
                case (int)FightSceneType.AccidentLine:
                    levelpopulate.GreenLineSubwayLawyers();
                    break;
                case (int)FightSceneType.TankDangerLine:
                    levelpopulate.ConstructionSite();
                    break;
                case (int)FightSceneType.BikerBar:
                    levelpopulate.BikerBar();
                    break;
                case (int)FightSceneType.AnarchyMall:
                    levelpopulate.AnarchyMall();
                    break;
                case (int)FightSceneType.BattingCage:
                    levelpopulate.BattingCage();
                    break;
                case (int)FightSceneType.HerobrineIsle:
                    levelpopulate.House1();
                    break;
                case (int)FightSceneType.HerobrineChefHouse:
                    levelpopulate.ChefHouse();
                    break;
                case (int)FightSceneType.HerobrineLeakerHouse:
                    levelpopulate.LeakerHouse();
                    break;

                case (int)FightSceneType.HerobrineKodoshinHouse:
                    levelpopulate.KodoshinHouse();
                    break;

                case (int)FightSceneType.CultHobbyRoom:
                    levelpopulate.CultRoom1();
                    break;
                case (int)FightSceneType.CultPrayerRoom:
                    levelpopulate.CultRoom2();
                    break;
                case (int)FightSceneType.CultRitualRoom:
                    levelpopulate.CultRoom3();
                    break;
                case (int)FightSceneType.CultFountainRoom:
                    levelpopulate.CultRoom4();
                    break;
                case (int)FightSceneType.CultDeadEndRoom1:
                    levelpopulate.CultDeadEndRoom1();
                    break;
                case (int)FightSceneType.CultDeadEndRoom2:
                    levelpopulate.CultDeadEndRoom2();
                    break;
                case (int)FightSceneType.CultAmbushRoom:
                    levelpopulate.CultWifeRoom1();
                    break;
                case (int)FightSceneType.CultGargoyleRoom:
                    levelpopulate.CultPriestRoom1();
                    break;
                case (int)FightSceneType.CultCurseRoom:
                    levelpopulate.CultElderRoom();
                    break;
                case (int)FightSceneType.CultSpikedCorridor:
                    levelpopulate.CultSpikedCorridor();
                    break;
                case (int)FightSceneType.CultGreenRoom:
                    levelpopulate.CultGreenRoom();
                    break;
                case (int)FightSceneType.CultHighPriestRoom:
                    levelpopulate.CultHighPriestRoom();
                    break;

                case (int)FightSceneType.CultBossRoom:
                    levelpopulate.CultBossRoom();
                    break;
                case (int)FightSceneType.CultMissFistPuncherRoom:
                    levelpopulate.CultMissFistPuncherRoom();
                    break;
                case (int)FightSceneType.CityCenter:
                    levelpopulate.Downtown();
                    break;
                case (int)FightSceneType.TareanStation:
                    levelpopulate.TowerLobby();
                    break;
                case (int)FightSceneType.TareanStreet:
                    levelpopulate.TowerStreet();
                    break;
                case (int)FightSceneType.TareanPleasureCenterPenthouse:
                    levelpopulate.TowerPenthouse();
                    break;
                case (int)FightSceneType.TareanSlaughterRoom:
                    levelpopulate.TareanSlaughterRoom();
                    break;
                case (int)FightSceneType.Barkers:
                    levelpopulate.RandomShops();
                    break;
                case (int)FightSceneType.DogShow:
                    levelpopulate.DogShow();
                    break;
                case (int)FightSceneType.MuckleyMansion:
                    levelpopulate.MasonLodge();
                    break;
                case (int)FightSceneType.BikeChaseOutLaw:
                    levelpopulate.BikeChase1();
                    break;
                case (int)FightSceneType.BikeChasePolice:
                    levelpopulate.BikeChase2();
                    break;
                case (int)FightSceneType.OstrichBossGhost:
                    levelpopulate.OstrichChase1();
                    break;
                 case (int)FightSceneType.MineFieldIntro:
                    levelpopulate.MineFieldIntro();
                    break;
               case (int)FightSceneType.BrianAndMayorRoom:
                    levelpopulate.SteveandAshRoom();
                    break;
                case (int)FightSceneType.FinalBattleFistPuncher:
                    levelpopulate.FinalBattle();
                    break;
                case (int)FightSceneType.MissChinaFist:
                    levelpopulate.MissChinaRoom();
                    break;
                case (int)FightSceneType.MissCanadaFist:
                    levelpopulate.MissCanadaRoom();
                    break;
                case (int)FightSceneType.MissFranceFist:
                    levelpopulate.MissFranceRoom();
                    break;
                case (int)FightSceneType.MissRussiaFist:
                    levelpopulate.MissRussiaRoom();
                    break;
                case (int)FightSceneType.MissJapanFist:
                    levelpopulate.MissJapanRoom();
                    break;
                case (int)FightSceneType.MissUKFist:
                    levelpopulate.MissUKRoom();
                    break;
                case (int)FightSceneType.MissUSAFist: 
                    levelpopulate.MissUSARoom();
                    break;
                case (int)FightSceneType.MissMexicoFist: 
                    levelpopulate.MissMexicoRoom();
                    break;
                case (int)FightSceneType.MissBrazilFist: 
                    levelpopulate.MissBrazilRoom();
                    break;
                case (int)FightSceneType.Arcade: 
                    levelpopulate.Arcade();
                    break;
                case (int)FightSceneType.Zotmeister: 
                    levelpopulate.ZotmeisterRoom() ;
                    break;
                case (int)FightSceneType.Hangar: 
                    levelpopulate.Hangar() ;
                    break;
                case (int)FightSceneType.WrestlingTemple: 
                    levelpopulate.WrestlingStreet();
                    break;
                case (int)FightSceneType.CryptCorridor:
                    levelpopulate.CryptCorridorLevel();
                    break;
                case (int)FightSceneType.CryptBossRoom1:
                    levelpopulate.CryptBossRoom1();
                    break;
                case (int)FightSceneType.CryptPassageRoom:
                    levelpopulate.CryptPassageRoom();
                    break;
                case (int)FightSceneType.CryptBossRoom4Ghost:
                    levelpopulate.CryptBossRoom4Ghost();
                    break;
                case (int)FightSceneType.CryptDeadEndRoom:
                    levelpopulate.CryptDeadEndRoom();
                    break;
                case (int)FightSceneType.CryptCenterPieceRoom:
                    levelpopulate.CryptCenterPieceRoom();
                    break;
                case (int)FightSceneType.CryptAltarRoom:
                    levelpopulate.CryptAltarRoom();
                    break;
                case (int)FightSceneType.CryptCasketRoom:
                    levelpopulate.CryptCasketRoom();
                    break;
                case (int)FightSceneType.CryptTrapRoom:
                    levelpopulate.CryptTrapRoom();
                    break;
                case (int)FightSceneType.CryptLootRoom:
                    levelpopulate.CryptLootRoom();
                    break;
                case (int)FightSceneType.CryptDarkRoom:
                    levelpopulate.CryptDarkRoom();
                    break;
                case (int)FightSceneType.CryptBossRoom3Giants:
                    levelpopulate.CryptBossRoom3Giants();
                    break;
                case (int)FightSceneType.CryptBossRoom2Shadow:
                    levelpopulate.CryptBossRoom2Shadow();
                    break;
                case (int)FightSceneType.CryptNPC1Room:
                    levelpopulate.CryptNPC1Room();
                    break;
                case (int)FightSceneType.CryptNPC2Room:
                    levelpopulate.CryptNPC2Room();
                    break;
                case (int)FightSceneType.CryptHostage1Room:
                    levelpopulate.CryptHostage1Room();
                    break;
                case (int)FightSceneType.CryptHostage2Room:
                    levelpopulate.CryptHostage2Room();
                    break;
                case (int)FightSceneType.CryptHostage3Room:
                    levelpopulate.CryptHostage3Room();
                    break;
                case (int)FightSceneType.CryptHostage4Room:
                    levelpopulate.CryptHostage4Room();
                    break;
                case (int)FightSceneType.CryptEmptyHostageRoom:
                    levelpopulate.CryptEmptyHostageRoom();
                    break;
                case (int)FightSceneType.SurvivalNudeBeach:
                    levelpopulate.SurvivalNudeBeach();
                    break;
                case (int)FightSceneType.SurvivalGraveyard:
                    levelpopulate.SurvivalGraveyard();
                    break;
                case (int)FightSceneType.SurvivalCult:
                    levelpopulate.SurvivalCult();
                    break;
                case (int)FightSceneType.GolfCourse:
                    levelpopulate.GolfCourse();
                    break;
                case (int)FightSceneType.AngerManagement:
                    levelpopulate.AngerManagement();
                    break;
                case (int)FightSceneType.Convent:
                    levelpopulate.Convent();
                    break;
                case (int)FightSceneType.BoyBandAssembly:
                    levelpopulate.BoyBand();
                    break;
                case (int)FightSceneType.SkyTram:
                    levelpopulate.SkyTram();
                    break;
                case (int)FightSceneType.PopcornTruck:
                    levelpopulate.PopcornTruck();
                    break;
                case (int)FightSceneType.SodaPopTruck:
                    levelpopulate.SodaTruck();
                    break;
                case (int)FightSceneType.DracogenKFCTruck:
                    levelpopulate.DracogenTruck();
                    break;
                case (int)FightSceneType.BurgerTruck:
                    levelpopulate.BurgerTruck();
                    break;
               case (int)FightSceneType.TareanSkyHotel:
                    levelpopulate.TowerHallOfDoors();
                    break;
                case (int)FightSceneType.TrainRooftop:
                    levelpopulate.TrainRoof();
                    break;
                case (int)FightSceneType.ControlRoomLevel:
                    levelpopulate.ControlRoom();
                    break;
                case (int)FightSceneType.ControlRoomLevelRobots:
                    levelpopulate.ControlRoom();
                    break;
                case (int)FightSceneType.MilkbotPassage:
                    levelpopulate.MilkBotPassage();
                    break;
             case (int)FightSceneType.SerpentBossLevel:
                    levelpopulate.ChemicalBossRoom();
                    break;
                case (int)FightSceneType.SerpentPassage:
                    levelpopulate.ChemicalPassageRoom();
                    break;
                case (int)FightSceneType.WaitingRoom1:
                    levelpopulate.ArcadeMeditationIntro();
                    break;
                case (int)FightSceneType.WaitingRoom2:
                    levelpopulate.ArcadeWharf();
                    break;
                case (int)FightSceneType.WaitingRoom3:
                    levelpopulate.ArcadeAnarchyWay();
                    break;
                case (int)FightSceneType.WaitingRoom4:
                    levelpopulate.ArcadeGraveyard();
                    break;
                case (int)FightSceneType.WaitingRoom5:
                    levelpopulate.ArcadeBikerBar();
                    break;
                case (int)FightSceneType.WaitingRoom6:
                    levelpopulate.ArcadeGolfCourse();
                    break;
                case (int)FightSceneType.WaitingRoom7:
                    levelpopulate.ArcadeNudeBeach();
                    break;
                case (int)FightSceneType.WaitingRoom8:
                    levelpopulate.ArcadeWarehouse();
                    break;
                case (int)FightSceneType.WaitingRoom9:
                    levelpopulate.ArcadeConstructionSite();
                    break;
                case (int)FightSceneType.WaitingRoom10:
                    levelpopulate.ArcadeHitlersBirthday();
                    break;
                case (int)FightSceneType.WaitingRoom11:
                    levelpopulate.ArcadePrison();
                    break;
                case (int)FightSceneType.WaitingRoom12:
                    levelpopulate.ArcadeDesertGasStation();
                    break;
                case (int)FightSceneType.WaitingRoom13:
                    levelpopulate.ArcadeHelicopters();
                    break;
                case (int)FightSceneType.WaitingRoom14:
                    levelpopulate.ArcadeAirport();
                    break;
                case (int)FightSceneType.WaitingRoom15:
                    levelpopulate.ArcadeHangar();
                    break;
                 case (int)FightSceneType.HizbolliaDesert:
                    levelpopulate.HizbolliaDesert();
                    break;
                case (int)FightSceneType.HizbolliaSandStorm:
                    levelpopulate.HizbolliaSandStorm();
                    break;
                case (int)FightSceneType.HizbolliaGraveyard:
                    levelpopulate.HizbolliaGraveyard();
                    break;
                case (int)FightSceneType.HizbolliaCave:
                    levelpopulate.HizbolliaCave();
                    break;
                case (int)FightSceneType.HizbolliaRuins:
                    levelpopulate.HizbolliaRuins();
                    break;
                 case (int)FightSceneType.HizbolliaCity:
                    levelpopulate.HizbolliaCity();
                   break;

                default:
                    levelpopulate.RandomShops();
                    break;

            }


            // Only these four truck types set the flag, and the constructor never clears it again.
            if (type == (int)FightSceneType.PopcornTruck || type == (int)FightSceneType.DracogenKFCTruck || type == (int)FightSceneType.SodaPopTruck || type == (int)FightSceneType.BurgerTruck)  specialtrucklevel = true; //the other thigns we need for truck can be determined by comparing level names


            // Set after the populate call, so any value a level setup gives this flag is
            // overridden to true.
            RenderLuciteOff = true;

            AddTutorialOverlayObjects();

            AddHitBurstPoolParticles();
            AddHitBurstSmallPoolParticles();

            AddSmokePoolParticles();

            AddPoolObjects();

            AddPoolProjectiles();

            AddPoolTraps();
            AddPoolParticles();

            AddPoolDamagePoints();        

            // Numbering runs after the populate call and all the pool fills, so everything added
            // up to here gets a number. Anything added after this point is not numbered by these
            // calls.
            StorePersonNumberForEachPersonInFightScene();
            StoreObjectNumberForEachObjectInFightScene();


            RenderBackground();  //creates different identical background images for when they scroll off screen


            // Starts at the first threshold, 600, which is also the value every person is tested
            // against below.
            playerprogressline = ProgressList[0];


            // An X of 0 is taken as "no start point supplied". The defaults are placed relative to
            // the first boundary, so the level setup must have added at least one. With
            // Boundaries[0].y = 400, players 1 and 2 start at y 425 and players 3 and 4 at y 450.
            if (Player1Start.X == 0)
            {
                player1start = new Vector2(75, Boundaries[0].y + 25);       //start orientation if nothing sent in from gamescreen (for people using the forward function without start points of course )
                player2start = new Vector2(125, Boundaries[0].y + 25);
                player3start = new Vector2(50, Boundaries[0].y + 50);
                player4start = new Vector2(100, Boundaries[0].y + 50);
            }

            // isAutoScroll is false by default and is not set in this constructor. The autoscroll
            // player type is used only when the level setup above has turned it on, and the same
            // choice is made for all four slots.
            if (!isAutoScroll)
            {
                // All four slots are always added, in order, whether or not that player is active.
                // players[0] to players[3] therefore line up with Global.playercharacter,
                // Global.playerglobals, Global.playerisactive and the zero-based indices stored in
                // liveplayers.
                Player player1 = new Player(level, this, player1start, (TaskForceMember)Global.playercharacter[0], LogicalGamerIndex.One);
                players.Add(player1);
            }
            else
            {
                AutoscrollPlayer player1 = new AutoscrollPlayer(level, this, player1start, (TaskForceMember)Global.playercharacter[0], LogicalGamerIndex.One);
                players.Add(player1);
            }

            // A slot joins the fight if it is already active, or if this scene type is the one the
            // player was last killed on. In the second case the slot is also marked active
            // globally from here on.
            if (Global.playerisactive[0] || (type == (int)Global.playerglobals[0].LevelKilledOn))
            {
                Global.playerisactive[0] = true;

                // Stats carry over only on a carry-over-life scene, and only when the entry point
                // is not -1. Entering at -1 keeps whatever the new Player starts with.
                if (CarryOverLife && entrypoint != -1)
                {
                    players[0].Health = Global.playerglobals[0].LastHealth;
                    players[0].Special = Global.playerglobals[0].LastSpecial;
                    players[0].UsedPhoenix = Global.playerglobals[0].LastUsedPhoenix;
                    players[0].PhoenixNumUsed = Global.playerglobals[0].LastPhoenixNumUsed;
                    players[0].UsedOnlyLife = Global.playerglobals[0].UsedOnlyLife;
                    // Copied before the global is cleared below, so the death check after all four
                    // slots can still compare this scene type with the level the player was killed
                    // on.
                    players[0].LevelKilledOn = Global.playerglobals[0].LevelKilledOn;

                    Global.playerglobals[0].LevelKilledOn = FightSceneType.None; //only set this one time here.  otherwise we get infinite revives.
                }

                // A restored Health of 0 or less leaves the slot active but keeps it out of
                // liveplayers, so it does not count toward livecount.
                if (players[0].Health > 0) liveplayers.Add(0);
            }
            else
            {
                // The deactivated player stays in players so the indices of later slots do not
                // shift.
                players[0].Deactivate();
            }

            if (!isAutoScroll)
            {
                Player player2 = new Player(level, this, player2start, (TaskForceMember)Global.playercharacter[1], LogicalGamerIndex.Two);
                players.Add(player2);
            }
            else
            {
                AutoscrollPlayer player2 = new AutoscrollPlayer(level, this, player2start, (TaskForceMember)Global.playercharacter[1], LogicalGamerIndex.Two);
                players.Add(player2);
            }

            if (Global.playerisactive[1] || (type == (int)Global.playerglobals[1].LevelKilledOn))
            {
                Global.playerisactive[1] = true;

                if (CarryOverLife && entrypoint != -1)
                {
                    players[1].Health = Global.playerglobals[1].LastHealth;
                    players[1].Special = Global.playerglobals[1].LastSpecial;
                    players[1].UsedPhoenix = Global.playerglobals[1].LastUsedPhoenix;
                    players[1].PhoenixNumUsed = Global.playerglobals[1].LastPhoenixNumUsed;
                    players[1].UsedOnlyLife = Global.playerglobals[1].UsedOnlyLife;
                    players[1].LevelKilledOn = Global.playerglobals[1].LevelKilledOn;

                    // Same one-time clear as slot 0, so this death cannot revive the player again
                    // on a later scene.
                    Global.playerglobals[1].LevelKilledOn = FightSceneType.None;
                }

                if (players[1].Health > 0) liveplayers.Add(1);
            }
            else
            {
                players[1].Deactivate();
            }

            if (!isAutoScroll)
            {
                Player player3 = new Player(level, this, player3start, (TaskForceMember)Global.playercharacter[2], LogicalGamerIndex.Three);
                players.Add(player3);
            }
            else
            {
                AutoscrollPlayer player3 = new AutoscrollPlayer(level, this, player3start, (TaskForceMember)Global.playercharacter[2], LogicalGamerIndex.Three);
                players.Add(player3);
            }

            if (Global.playerisactive[2] || (type == (int)Global.playerglobals[2].LevelKilledOn))
            {
                Global.playerisactive[2] = true;

                if (CarryOverLife && entrypoint != -1)
                {
                    players[2].Health = Global.playerglobals[2].LastHealth;
                    players[2].Special = Global.playerglobals[2].LastSpecial;
                    players[2].UsedPhoenix = Global.playerglobals[2].LastUsedPhoenix;
                    players[2].PhoenixNumUsed = Global.playerglobals[2].LastPhoenixNumUsed;
                    players[2].UsedOnlyLife = Global.playerglobals[2].UsedOnlyLife;
                    players[2].LevelKilledOn = Global.playerglobals[2].LevelKilledOn;

                    // Same one-time clear as slot 0.
                    Global.playerglobals[2].LevelKilledOn = FightSceneType.None;
                }

                if (players[2].Health > 0) liveplayers.Add(2);
            }
            else
            {
                players[2].Deactivate();
            }

            if (!isAutoScroll)
            {
                Player player4 = new Player(level, this, player4start, (TaskForceMember)Global.playercharacter[3], LogicalGamerIndex.Four);
                players.Add(player4);
            }
            else
            {
                AutoscrollPlayer player4 = new AutoscrollPlayer(level, this, player4start, (TaskForceMember)Global.playercharacter[3], LogicalGamerIndex.Four);
                players.Add(player4);
            }

            if (Global.playerisactive[3] || (type == (int)Global.playerglobals[3].LevelKilledOn))
            {
                Global.playerisactive[3] = true;

                if (CarryOverLife && entrypoint != -1)
                {
                    players[3].Health = Global.playerglobals[3].LastHealth;
                    players[3].Special = Global.playerglobals[3].LastSpecial;
                    players[3].UsedPhoenix = Global.playerglobals[3].LastUsedPhoenix;
                    players[3].PhoenixNumUsed = Global.playerglobals[3].LastPhoenixNumUsed;
                    players[3].UsedOnlyLife = Global.playerglobals[3].UsedOnlyLife;
                    players[3].LevelKilledOn = Global.playerglobals[3].LevelKilledOn;

                    // Same one-time clear as slot 0.
                    Global.playerglobals[3].LevelKilledOn = FightSceneType.None;
                }

                if (players[3].Health > 0) liveplayers.Add(3);
            }
            else
            {
                players[3].Deactivate();
            }

            // This runs only after all four slots exist, so every index below is valid. A player
            // with Health below 1 plays Death only when this scene type matches his own
            // LevelKilledOn, which the carry-over branch copies in. Otherwise he is deactivated.
            // Slots already deactivated above pass through this check too.
            if (players[0].Health < 1)
            {
                if (type == (int)players[0].LevelKilledOn) players[0].Death();
                else players[0].Deactivate();
            }
            if (players[1].Health < 1)
            {
                if (type == (int)players[1].LevelKilledOn) players[1].Death();
                else players[1].Deactivate();
            }
            if (players[2].Health < 1)
            {
                if (type == (int)players[2].LevelKilledOn) players[2].Death();
                else players[2].Deactivate();
            }
            if (players[3].Health < 1)
            {
                if (type == (int)players[3].LevelKilledOn) players[3].Death();
                else players[3].Deactivate();
            }


            // Difficulty scaling always gets at least 1, even when nobody is alive. For example,
            // four players all at Health 0 still scale as a single player instead of dividing or
            // multiplying by 0.
            int livecount = liveplayers.Count;
            if (livecount < 1) livecount = 1;

            // This constructor only ever clears the flag and never sets it back to true, so one
            // scene with two or more live players leaves it false.
            if (livecount > 1) Global.EntireFightWasSinglePlayer = false;

            // Runs after the populate switch, so it covers the persons that call created. Each one
            // is tested against the starting progress line of 600 before its toughness is scaled.
            foreach (Person p in persons)
            {
                p.TestProgress(playerprogressline);
                p.AdjustToughnessForMultiPlayer(livecount);
            }

            // Defuse is scaled with the same clamped count as enemy toughness, so both sides see
            // the same player count.
            foreach (Player p in players)
            {
                p.AdjustDefuseForMultiPlayer(livecount);
            }

            // Only created if the level setup has not already made one.
            if (personManager == null) personManager = new PersonManager(level, this);


            // Cleared after the level setup, so no effect chosen during population survives.
            // TheyLiveViewOn is called only after this clear.
            effect = null;
                       
            // This is the second They Live check. The first one, before populate, only switches
            // theylivevisionon on; this one runs once the players and persons are in place.
            if (Global.Difficulty == (int)ScreenManager.Difficulty.THEY_LIVE)
            {
                TheyLiveViewOn();
            }
                       
            // Runs only after players and liveplayers are final, and before the fade in starts.
            ChooseEnemyTargets();
            StartFightSceneFadeIn();

            // cutsceneon is false by default and is not set in this constructor, so a cutscene
            // starts here only if the level setup turned it on.
            if (cutsceneon) StartCutScene(); //message "All Cutscene Triggers Are in the Gamescreen
          
            if (type == (int)FightSceneType.Meditation || type == (int)FightSceneType.WaitingRoom1)
            {
                // Every slot, active or not, is put into meditation on both the meditation scene
                // and the first waiting room.
                foreach (Player p in players) p.StartMeditating();
            }

            //screensize adjust if required
            {
                // The fight is always drawn into a fixed 1280x720 viewport centred in the back
                // buffer. With a 1920x1080 back buffer, X = 960 - 640 = 320 and Y = 540 - 360 =
                // 180. At exactly 1280x720, both X and Y are 0.
                int backbufferwidth = 1280;
                int backbufferheight = 720;

                // MinDepth 0 and MaxDepth 1 keep the full depth range for the centred viewport.
                screenmanager.GraphicsDevice.Viewport = new Microsoft.Xna.Framework.Graphics.Viewport()
                        {
                            X = (screenmanager.GraphicsDevice.PresentationParameters.BackBufferWidth / 2) - (backbufferwidth / 2),
                            Y = (screenmanager.GraphicsDevice.PresentationParameters.BackBufferHeight / 2) - (backbufferheight / 2),
                            Width = backbufferwidth,
                            Height = backbufferheight,
                            MinDepth = 0.0f,
                            MaxDepth = 1.0f
                        };           
            }


            // Applied last, after the level setup, so in this mode the limit is 8 minutes whatever
            // the level set.
            if (Global.HIZBOLLIAMODE)
            {
                StandardLevelFailedTime = 8; 
            }


        }
        #endregion
    }
}
