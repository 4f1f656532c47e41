/*
 * Runs the city map between fights. It builds the map's points, link lines and hotspots, moves a
 * camera that follows the cursor, and shows the fade, load screen and analyzer panel that lead
 * into a fight. Update and Draw dispatch on CurrentState. The state moves from map to displayload
 * when a fade-out completes, then to fight, or to story when a first-time cutscene is queued, and
 * back to map through StopFight or TriggerMap. Much of the flow runs through shared statics on
 * Global, such as StartFightScene, the per-player records in playerglobals and the continue
 * indexes. The fight itself is the GameplayScreen's FightScene, which is loaded through
 * gameplayScreen.LoadBrawl and read back here after it ends.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;
using System.Threading;
#endregion

namespace TaskForce
{
    class Level : IDisposable
    {
        #region Fields
        /// <summary>
        /// Scales the left thumbstick X before GetInput's 0.5 dead-zone test, so the raw stick must
        /// pass 0.25 to register.
        /// </summary>
        private const float MoveStickScale = 2.0f;
        /// <summary>
        /// Negative so that pushing the stick up, which XNA reports as positive Y, gives a negative
        /// movement.Y, matching screen coordinates where Y grows downward.
        /// </summary>
        private const float MoveStickScaleY = -2.0f;
        /// <summary>
        /// Seconds between one-pixel steps of the bobbing question marks; at 0.05 the marks move 20
        /// pixels per second.
        /// </summary>
        private const float texttimerLength = .05f;

        /// <summary>
        /// Plays the looping map-point light animation started in the constructor.
        /// </summary>
        AnimationPlayer mappointsprite;
        Animation mappointAnimation;

        private ScreenManager screenmanager;
        private GameplayScreen gameplayScreen;

        /// <summary>
        /// Set in the constructor when none of the four logical gamers has a connected pad; it
        /// switches HUD prompts and hint text to keyboard keys.
        /// </summary>
        bool KeyBoardOnly = false;
        // Physical structure of the level.
        List<MapPoint> mappoints = new List<MapPoint>();
        /// <summary>
        /// The map texture is drawn at three times its size, and map point, line and background
        /// coordinates are all multiplied by this factor so they share one world space.
        /// </summary>
        float maptexturezoom = 3f;
        /// <summary>
        /// Counts down to the next step of the question-mark bob and is reset to texttimerLength
        /// after each step.
        /// </summary>
        float questiontimer = texttimerLength;
        /// <summary>
        /// Direction of the next bob step; UpdateMap flips it at each end of the range.
        /// </summary>
        Vector2 questiondirection = new Vector2(0f, -1f);
        /// <summary>
        /// Current bob offset handed to every MapPoint.Draw call.
        /// </summary>
        Vector2 questiondrawoffset = new Vector2(0f, 0f);
        
        List<MapBuilding> mapbuildingslist = new List<MapBuilding>();
        /// <summary>
        /// Each MapLine keeps both endpoints of one link in a Rectangle. X and Y hold the start
        /// point; Width and Height hold the end point, not a size.
        /// </summary>
        List<MapLine> MapLines = new List<MapLine>();
        

        /// <summary>
        /// A ring of 100 values from 0 to 99, filled once in the constructor and handed out by
        /// GetRandom.
        /// </summary>
        List<int> randomnumbers = new List<int>();
        /// <summary>
        /// Position in randomnumbers of the value GetRandom returned last.
        /// </summary>
        int whichrandom = 0;

        /// <summary>
        /// Selects which update and draw path runs each frame.
        /// </summary>
        public GameState CurrentState;
        bool newgame = true;
        /// <summary>
        /// Records whether a back input was already down on the previous GetInput call, so a held
        /// button can be told apart from a new press.
        /// </summary>
        bool holdingback = false;
        bool holdingA = false;
        /// <summary>
        /// Player one's scaled stick or d-pad movement, rebuilt on every GetInput call.
        /// </summary>
        Vector2 movement = new Vector2(0f, 0f);

        public List<MapPoint> MapPoints
        {
            get { return mappoints; }
        }

        public float MapTextureZoom
        {
            get { return maptexturezoom; }
        }

        public GameplayScreen GamePlayScreen
        {
            get { return gameplayScreen; }
        }

        private float zoom = 1f;

        bool showboard = false;

        public float Zoom
        {
            get { return zoom; }
            set { zoom = value; }
        }

        // Level game state.
        float cameraPosition;
        /// <summary>
        /// Together with cameraPosition, this is the camera's top-left in zoomed map space.
        /// ScrollCamera clamps X to 0 through Width minus the visible width, and Y the same way
        /// against Height.
        /// </summary>
        float cameraPositionY;

        bool canadvance = false;
        bool fightsceneon = false;

        bool canhurtotherplayers = false;

        public bool FightSceneOn
        {
            get { return fightsceneon; }
            set { fightsceneon = value; }
        }

        public bool CanHurtOtherPlayers
        {
            get { return canhurtotherplayers; }
            set { canhurtotherplayers = value; }
        }

        /// <summary>
        /// Active fight index saved by TriggerMap; CharactersSelected falls back to it when nothing
        /// is active.
        /// </summary>
        int lastfightindex;
        /// <summary>
        /// -1 means no map point is active; the constructor overwrites this initial value with -1.
        /// </summary>
        int activefightindex = 43;
        /// <summary>
        /// Copy of the fight chosen on the map. LoadFightAndStartAnyIntroScene loads this index and
        /// the load screens read it, so it survives ActiveFightIndex being reset to -1.
        /// </summary>
        int selectedfightindexbuffer = 0;

        MapPOI activePOI;
        MapPOI lastPOI;

        public int ActiveFightIndex
        {
            get { return activefightindex; }
            set { activefightindex = value; }
        }

        public int SelectedFightIndex
        {
            get { return selectedfightindexbuffer; }
            set { selectedfightindexbuffer = value; }
        }

        public MapPOI ActivePOI
        {
            get { return activePOI; }
        }

        public MapPOI LastPOI
        {
            get { return lastPOI; }
        }

        // Level content.        
        float freezoom = 3.5f;
        /// <summary>
        /// Scale that DrawMap applies to the whole batch; ScrollCamera divides the viewport by it
        /// to get the visible map area.
        /// </summary>
        float mapzoom = 1f;

        public float FreeZoom
        {
            get { return freezoom; }
            set { freezoom = value; }
        }

        public float MapZoom
        {
            get { return mapzoom; }
            set { mapzoom = value; }
        }

        /// <summary>
        /// Its width bounds the analyzer slide in UpdateSlide and the overlay test in DrawMap.
        /// </summary>
        Rectangle titlesafearea;
        Rectangle viewport;
        Texture2D endicottviewlogo;

        public Microsoft.Xna.Framework.Content.ContentManager Content
        {
            get { return content; }
        }
        /// <summary>
        /// Size of the zoomed map the camera may scroll over; ScrollCamera clamps the camera
        /// against Width and Height.
        /// </summary>
        public int Width
        {
            get { return 3250; }
        }
        public int Height
        {
            get { return 2700; }
        }

        /// <summary>
        /// This is the screen manager's shared ContentManager, not one created for this level.
        /// </summary>
        ContentManager content;
        Texture2D sun;

        Random random = new Random(354668);  // arbitrary, but constant seed
        float texttypingtimer = 0;
        Rectangle textBox1;
        Rectangle textBox2;
        Rectangle textBox3;
        /// <summary>
        /// Number of characters ParseText returns from its wrapped text. It is reset to 0 when the
        /// analyzer opens and when a fight loads.
        /// </summary>
        int characterstodisplay = 0;
        private int score = 0;

        public int Score
        {
            get { return score; }
            set { score = value; }
        }

        Cursor cursor;
        public Cursor Cursor
        {
            get { return cursor; }
        }

        /// <summary>
        /// Hotspots that StartAnalyzer searches by fight index. Positions in this list are what the
        /// demo-mode lock list refers to.
        /// </summary>
        List<MapPOI> mappois = new List<MapPOI>();

        Texture2D background;
        Texture2D newspaper;

        public bool ScreenIsFading
        {
            get { return screenisfading; }
        }

        public bool ScreenIsFadingIn
        {
            get { return screenfadingin; }
        }

        /// <summary>
        /// Opacity of the fade overlay, from 0 to 255. A fade-out raises it by 2 per map update and
        /// a fade-in lowers it by 1.
        /// </summary>
        int myAlpha = 0;
        /// <summary>
        /// True while either fade is running.
        /// </summary>
        bool screenisfading = false;
        /// <summary>
        /// Direction of the fade. While fading out, the cursor, character select and menu input are
        /// all blocked.
        /// </summary>
        bool screenfadingin = true;


        private List<PlayerIcon> playericons = new List<PlayerIcon>();

        public List<PlayerIcon> PlayerIcons
        {
            get { return playericons; }
        }

        private bool characterselecton = false;

        public bool CharacterSelectOn
        {
            get { return characterselecton; }
            set { characterselecton = value; }
        }

        public bool AnalyzerOn
        {
            get { return analyzeron; }
            set { analyzeron = value; }
        }

        private bool analyzeron = false;
        /// <summary>
        /// Source rectangle on the analyzer panel sheet, chosen in StartAnalyzer.
        /// </summary>
        Rectangle analyzerpanelframe;

        /// <summary>
        /// Set by CharactersSelected and cleared again by StartFight.
        /// </summary>
        bool charactersselected = false;

        public bool CharacterSelectionDone
        {
            get { return charactersselected; }
        }

        /// <summary>
        /// Set at the end of a load-screen draw. UpdateLoadScreen waits for it so the load screen
        /// is visible before the blocking load begins.
        /// </summary>
        bool loadscreendisplayed = false;

        /// <summary>
        /// Builds the map data and the cursor, then picks the starting state. A new game goes
        /// straight to fight state with showboard set; a continued game starts in story state. The
        /// viewport and title-safe rectangles are kept for HUD, fade and slide layout.
        /// </summary>
        public Level(ScreenManager screenmanager, GameplayScreen gamescreen, IServiceProvider serviceProvider, Rectangle viewport, Rectangle titlesafearea, bool newgame)
        {
            LogicalGamerIndex[] gamerindexes = { LogicalGamerIndex.One, LogicalGamerIndex.Two, LogicalGamerIndex.Three, LogicalGamerIndex.Four };

            // without any connected gamepad, show keyboard keys instead of buttons
            bool anypadconnected = false;
            // Checks pads for all four logical gamers; a single connected pad is enough to keep
            // button prompts.
            foreach (LogicalGamerIndex gamerindex in gamerindexes)
            {
                if (GamePad.GetState(LogicalGamer.GetPlayerIndex(gamerindex)).IsConnected) anypadconnected = true;
            }
            if (!anypadconnected) KeyBoardOnly = true;

            gameplayScreen = gamescreen;
            this.screenmanager = screenmanager;
            this.newgame = newgame;
            content = screenmanager.ContentManager;

            // This Random is unseeded, so the table differs on each run, unlike the fixed-seed
            // random field. Next(100) yields values from 0 to 99.
            Random seedrandom = new Random();
            for (int n = 0; n < 100; n++) randomnumbers.Add(seedrandom.Next(100));

            activefightindex = -1;
            this.titlesafearea = titlesafearea;
            this.viewport = viewport;

            // Creates one icon per seat from Global's gamertag and character arrays, so those
            // arrays must hold at least four entries.
            for (int p = 0; p < 4; p++)
            {
                playericons.Add(new PlayerIcon(this, new Vector2(0f, 0f), Global.playergamertag[p], (TaskForceMember)Global.playercharacter[p], gamerindexes[p]));
            }

            // Each entry places a hotspot in map texture pixels. StartAnalyzer finds an entry by
            // its FightIndex and uses its PanelNumber to pick the analyzer artwork. Some names
            // appear twice with different values, such as Construction Site and Pacific Mall.
            mappois.Add(new MapPOI(this, new Vector2(848f, 380f), "Pacific Mall", 2, 20, ""));
            mappois.Add(new MapPOI(this, new Vector2(75f, 1000f), "Theater Rooftop", 3, 15, ""));
            mappois.Add(new MapPOI(this, new Vector2(746f, 1230f), "Wharf", 4, 2, "The municipal wharf used to be a tourist attraction.  Now that the restaurants and shops have closed, its become a port of entry for various contraband.  Less than an hour boat ride from the Fist Puncher Dojo.      "));
            mappois.Add(new MapPOI(this, new Vector2(760f, 1040f), "Pleasure Point", 6, 4, "Although still a popular surf spot, Pleasure Point has become a haven for criminal activity.  Gangs members openly flaunt their afiliations while harassing citizens on this public beach.      "));
            mappois.Add(new MapPOI(this, new Vector2(853f, 1260f), "Encino Street", 7, 21, "Encino Street is the unofficial boundary between the the south side's industrial parks and the seedy underbelly of town.  Gang activity is rampant but some business still operate during daylight hours.     "));
            mappois.Add(new MapPOI(this, new Vector2(75f, 1100f), "Laundromat", 8, 29, ""));
            mappois.Add(new MapPOI(this, new Vector2(660f, 1420f), "The Cliffs", 9, 3, "Popular for morning jogs and bike rides, San Cruces' stunning western cliffs overlook the Pacific Ocean and provide one of the city's most memorable natural features.  At night junkies lurk in the ice plant cover slopes, looking to score a fix.    "));
            mappois.Add(new MapPOI(this, new Vector2(920f, 1110f), "Cemetery", 10, 1, "A mid level boss was gunned down by a rival gang. His funeral is taking place at the Watsonville Cemetery.     "));
            mappois.Add(new MapPOI(this, new Vector2(933f, 1207f), "Playground", 11, 22, "Once a peaceful playground, Playmore Park is now a popular meeting place for the city's criminal underworld.  Someone there might know something.     "));
            mappois.Add(new MapPOI(this, new Vector2(1360f, 470f), "Hospital", 12, 8, "Dr. Karate used to be a resident at Dominican Hospital, until the high cost of malpractice insurance drove him out.     "));
            mappois.Add(new MapPOI(this, new Vector2(75f, 1200f), "Hospital - Rooftop", 13, 25, ""));
            mappois.Add(new MapPOI(this, new Vector2(75f, 1300f), "Hospital - East Wing", 14, 8, ""));
            mappois.Add(new MapPOI(this, new Vector2(75f, 1400f), "Hospital - West Wing", 15, 8, ""));
            mappois.Add(new MapPOI(this, new Vector2(1200f, 440f), "Anarchy Way", 16, 13, ""));
            mappois.Add(new MapPOI(this, new Vector2(1130f, 912f), "Cherry Orchards", 17, 6, "The Armitage Orchards were recently purchased by a reclusive cult that shuns technology and violence.  Some say they believe a mothership is coming to take them back to their home planet.    "));
            mappois.Add(new MapPOI(this, new Vector2(629f, 518f), "Bill's Storage", 18, 11, ""));
            mappois.Add(new MapPOI(this, new Vector2(789f, 870f), "Dry Viaduct", 19, 26, ""));
            mappois.Add(new MapPOI(this, new Vector2(300f, 335f), "6th Street Overpass", 20, 17, ""));
            mappois.Add(new MapPOI(this, new Vector2(1326f, 730f), "Cult Headquarters", 21, 5, ""));
            mappois.Add(new MapPOI(this, new Vector2(1378f, 767f), "Cult Temple Passage", 22, 9, ""));
            mappois.Add(new MapPOI(this, new Vector2(916f, 1400f), "King Street", 23, 18, "This quiet suburban neighborhood street has been overrun by a motorcycle gang.     "));
            mappois.Add(new MapPOI(this, new Vector2(1504f, 154f), "Stripper Town", 24, 20, ""));
            mappois.Add(new MapPOI(this, new Vector2(575f, 955f), "Lost Pier", 25, 0, ""));
            mappois.Add(new MapPOI(this, new Vector2(894f, 695f), "Burning Building", 26, 28, ""));
            mappois.Add(new MapPOI(this, new Vector2(1325f, 305f), "Construction Site", 27, 10, ""));
            mappois.Add(new MapPOI(this, new Vector2(1802f, 326f), "Mason Lodge", 28, 23, ""));
            mappois.Add(new MapPOI(this, new Vector2(2002f, 509f), "Airport", 29, 24, ""));
            mappois.Add(new MapPOI(this, new Vector2(1831f, 928f), "State Prison", 30, 7, ""));
            mappois.Add(new MapPOI(this, new Vector2(550f, 750f), "Chemical Plant", 31, 8, ""));
            mappois.Add(new MapPOI(this, new Vector2(1521f, 1513f), "Ray's Gas Oasis", 33, 14, ""));
            mappois.Add(new MapPOI(this, new Vector2(75f, 1500f), "Test", 34, 27, ""));
            mappois.Add(new MapPOI(this, new Vector2(500f, 1135f), "Fist Puncher Dojo Training Wing", 35, 12, "Someone kidnapped all 54 of the Miss Fist Puncher contestants.  This fighting tutorial might help you find them.    "));
            mappois.Add(new MapPOI(this, new Vector2(1665f, 370f), "Warehouse", 36, 27, ""));
            mappois.Add(new MapPOI(this, new Vector2(975f, 570f), "Wrestling Tournament", 37, 27, ""));
            mappois.Add(new MapPOI(this, new Vector2(1175f, 1270f), "Helicopters", 38, 27, ""));
            mappois.Add(new MapPOI(this, new Vector2(1375f, 1370f), "Kony", 39, 27, ""));
            mappois.Add(new MapPOI(this, new Vector2(875f, 270f), "Eyewear District", 40, 27, ""));
            mappois.Add(new MapPOI(this, new Vector2(240f, 900f), "Nude Beach", 41, 4, "A secluded beach where a bunch of creepy naked dudes hang out.  Not for the faint of heart.    "));
            mappois.Add(new MapPOI(this, new Vector2(940f, 800f), "Hitler's Birthday Party", 42, 5, "A bunch of fat racists in suspenders are celebrating Hitler's birthday.    "));
            mappois.Add(new MapPOI(this, new Vector2(1000f, 1250f), "Meditation Intro", 43, 6, "The Dojo Master is known to test his students in creative ways.    "));
            mappois.Add(new MapPOI(this, new Vector2(600f, 540f), "Slaughterhouse", 44, 7, "An industrial slaughterhouse.    "));
            mappois.Add(new MapPOI(this, new Vector2(1400f, 250f), "Hoentown", 47, 8, "Help Miss Fist Puncher escape her captors.    "));
            mappois.Add(new MapPOI(this, new Vector2(300f, 1500f), "Yacht", 48, 8, "Help Miss Fist Puncher escape her captors on the SS FatCat.     "));
            mappois.Add(new MapPOI(this, new Vector2(900f, 100f), "Subway:Blue Line", 49, 8, "Go Bernard Goetz on some petty criminals.    "));
            mappois.Add(new MapPOI(this, new Vector2(1300f, 1300f), "Helicopter Interior", 50, 8, "On board the helicopter.    "));
            mappois.Add(new MapPOI(this, new Vector2(100f, 500f), "Elevated Train:Harborside", 51, 8, "Public transportation.    "));
            mappois.Add(new MapPOI(this, new Vector2(1200f, 300f), "Subway:Red Line", 52, 8, "The Red Line.    "));
            mappois.Add(new MapPOI(this, new Vector2(200f, 400f), "Construction Site", 56, 8, "Investors bailed out on the half built Fist Puncher Towers when the economy collapsed.    "));
            mappois.Add(new MapPOI(this, new Vector2(1000f, 1470f), "The Crimson Shiv", 57, 8, "The Crimson Shiv, a popular biker bar.    "));
            mappois.Add(new MapPOI(this, new Vector2(700f, 1470f), "Pacific Mall", 58, 8, "Once a bastion of liberal thinking, the Pacific Mall has been overrun by anarchists.    "));

            // Points must exist before lines, because AddMapLines looks up link targets among
            // them. They must also exist before the cursor, which starts on mappoints[1].
            AddMapPoints();
            AddMapLines();

            // mappoints[1] is the second point added, the one at (306, 490) in map texture pixels.
            cursor = new Cursor(this, mappoints[1].Position);

            mappointAnimation = new Animation(Content.Load<Texture2D>("Graphics/Map/MapPOIlight"), 0.25f, true);
            mappointsprite.PlayAnimation(this, mappointAnimation);

            if (Global.DemoMode)
            {
                // Activates list positions 0 through 48, then the lockedpois loop turns chosen
                // ones back off. The numbers are positions in mappois, not fight indexes: 12 is
                // the thirteenth entry, Hospital - West Wing, whose fight index is 15.
                for (int m = 0; m < 49; m++) mappois[m].IsActive = true;

                int[] lockedpois = { 1, 5, 12, 11, 10, 15, 18, 22, 24, 25, 30, 35, 36, 39, 41, 44 };
                foreach (int locked in lockedpois) mappois[locked].IsActive = false;
            }

            // A new game enters fight state at once and never passes through the map first.
            if (newgame)
            {
                CurrentState = GameState.fight;
                showboard = true;
            }
            else CurrentState = GameState.story;
        }

        /// <summary>
        /// Adds the map graph. Each point gets its own fight index, a position in map texture
        /// pixels, a name, and four more fight indexes naming neighbouring points. AddMapLines
        /// reads a left or up neighbour of 0 as no link. Order matters: the constructor starts the
        /// cursor on the second entry, and the last two lines here address the first two points by
        /// position.
        /// </summary>
        private void AddMapPoints()
        {
            string partyname = "Hitler's Birthday Party";
            // In the German build only the label of this point changes; its fight index stays 42.
            if (Global.GERMANVERSION) partyname = "Racist Birthday Party";

            mappoints.Add(new MapPoint(this, 1, new Vector2(201f, 461f), "Fist Puncher Dojo", 0, 4, 0, 0));
            mappoints.Add(new MapPoint(this, 4, new Vector2(306f, 490f), "Wharf", 43, 11, 52, 23));
            mappoints.Add(new MapPoint(this, 11, new Vector2(363f, 490f), "Playmore Park", 4, 10, 0, 0));
            mappoints.Add(new MapPoint(this, 10, new Vector2(424f, 490f), "Cemetery", 11, 0, 0, 0));
            mappoints.Add(new MapPoint(this, 23, new Vector2(315f, 540f), "King Street", 0, 5, 4, 0));
            mappoints.Add(new MapPoint(this, 5, new Vector2(375f, 540f), "Bike Chase", 23, 0, 0, 57));
            mappoints.Add(new MapPoint(this, 57, new Vector2(375f, 600f), "Crimson Shiv", 146, 0, 5, 0));
            mappoints.Add(new MapPoint(this, 146, new Vector2(290f, 600f), "Popcorn Truck", 41, 57, 0, 0));
            mappoints.Add(new MapPoint(this, 41, new Vector2(210f, 600f), "Nude Beach", 9, 146, 0, 9));
            mappoints.Add(new MapPoint(this, 9, new Vector2(190f, 635f), "The Cliffs", 117, 41, 41, 117));
            mappoints.Add(new MapPoint(this, 117, new Vector2(170f, 675f), "Ninja Golf Course", 48, 9, 9, 0));
            mappoints.Add(new MapPoint(this, 48, new Vector2(126f, 647f), "Yacht", 0, 117, 0, 0));
            mappoints.Add(new MapPoint(this, 52, new Vector2(316f, 440f), "Red Line Subway", 0, 16, 0, 4));
            mappoints.Add(new MapPoint(this, 16, new Vector2(355f, 440f), "Anarchy Way", 52, 2, 58, 0));
            mappoints.Add(new MapPoint(this, 58, new Vector2(355f, 380f), "Anarchy Mall", 0, 0, 0, 16));
            mappoints.Add(new MapPoint(this, 2, new Vector2(405f, 440f), "Pacific Avenue", 16, 0, 55, 0));
            mappoints.Add(new MapPoint(this, 55, new Vector2(405f, 410f), "Purple Line Subway", 0, 17, 20, 2));
            mappoints.Add(new MapPoint(this, 17, new Vector2(455f, 380f), "Orchards", 55, 22, 0, 0));
            mappoints.Add(new MapPoint(this, 22, new Vector2(495f, 380f), "Cult Catacombs", 17, 0, 0, 0));
            mappoints.Add(new MapPoint(this, 20, new Vector2(405f, 350f), "Sixth Street Blockade", 0, 0, 96, 55));
            mappoints.Add(new MapPoint(this, 96, new Vector2(405f, 220f), "Battle Royal", 53, 54, 49, 20));
            mappoints.Add(new MapPoint(this, 53, new Vector2(325f, 220f), "Yellow Line Subway", 160, 96, 0, 0));
            mappoints.Add(new MapPoint(this, 160, new Vector2(260f, 220f), "Dracogen Truck", 0, 53, 18, 0));
            mappoints.Add(new MapPoint(this, 54, new Vector2(480f, 220f), "Green Line Subway", 96, 0, 19, 0));
            mappoints.Add(new MapPoint(this, 19, new Vector2(480f, 170f), "Dry Viaduct", 0, 12, 0, 54));
            mappoints.Add(new MapPoint(this, 12, new Vector2(530f, 170f), "Hospital", 19, 0, 0, 0));
            mappoints.Add(new MapPoint(this, 18, new Vector2(260f, 170f), "Bill's Storage", 44, 0, 0, 160));
            mappoints.Add(new MapPoint(this, 44, new Vector2(210f, 170f), "Slaughter House", 0, 18, 36, 0));
            mappoints.Add(new MapPoint(this, 36, new Vector2(210f, 110f), "Warehouse", 32, 0, 31, 44));
            mappoints.Add(new MapPoint(this, 31, new Vector2(210f, 70f), "Chemical Plant", 0, 0, 0, 36));
            mappoints.Add(new MapPoint(this, 32, new Vector2(160f, 110f), "Dracogen Lab", 0, 36, 0, 0));
            mappoints.Add(new MapPoint(this, 49, new Vector2(405f, 160f), "Blue Line Subway", 0, 0, 77, 96));
            mappoints.Add(new MapPoint(this, 77, new Vector2(405f, 100f), "Downtown", 116, 0, 0, 49));
            mappoints.Add(new MapPoint(this, 116, new Vector2(350f, 100f), "Federal Way", 0, 77, 42, 0));
            mappoints.Add(new MapPoint(this, 42, new Vector2(350f, 50f), partyname, 0, 159, 0, 116));
            mappoints.Add(new MapPoint(this, 159, new Vector2(425f, 50f), "Soda Truck", 42, 24, 0, 0));
            mappoints.Add(new MapPoint(this, 24, new Vector2(500f, 50f), "Stripper Town", 159, 0, 0, 95));
            mappoints.Add(new MapPoint(this, 95, new Vector2(500f, 100f), "Colt Tower", 0, 51, 24, 0));
            mappoints.Add(new MapPoint(this, 51, new Vector2(600f, 100f), "Elevated Train", 95, 7, 0, 0));
            mappoints.Add(new MapPoint(this, 7, new Vector2(700f, 100f), "Peace Parade", 51, 56, 0, 0));
            mappoints.Add(new MapPoint(this, 56, new Vector2(800f, 100f), "Construction Site", 7, 0, 0, 161));
            mappoints.Add(new MapPoint(this, 161, new Vector2(800f, 200f), "Burger Truck", 0, 0, 56, 30));
            mappoints.Add(new MapPoint(this, 30, new Vector2(800f, 300f), "State Prison", 0, 0, 161, 157));
            mappoints.Add(new MapPoint(this, 157, new Vector2(800f, 375f), "Ostrich Farm", 0, 0, 30, 33));
            mappoints.Add(new MapPoint(this, 33, new Vector2(800f, 450f), "Ray's Gas", 0, 0, 157, 38));
            mappoints.Add(new MapPoint(this, 38, new Vector2(800f, 550f), "Helicopters", 0, 0, 33, 50));
            mappoints.Add(new MapPoint(this, 50, new Vector2(800f, 600f), "Airfield", 0, 82, 38, 0));
            mappoints.Add(new MapPoint(this, 82, new Vector2(870f, 620f), "Final Battle", 50, 0, 0, 0));

            // The first two points, the dojo and the wharf, never draw the bobbing question mark.
            MapPoints[0].ShowQuestion = false;
            MapPoints[1].ShowQuestion = false;
        }

        /// <summary>
        /// Turns the graph into drawable lines. For each point it reads only the left and up links;
        /// right and down links are not read here. Targets are found by a linear scan for the
        /// matching FightIndex. A neighbour index with no matching point adds nothing, and two
        /// points sharing a fight index would each get a line.
        /// </summary>
        private void AddMapLines()
        {
            int grayoffset = 0;

            for (int p = 0; p < MapPoints.Count; p++)
            {
                // connections to the left
                if (MapPoints[p].FightIndexLeft != 0 && MapPoints[p].FightIndex != 4)
                {
                    // The point whose fight index is 4 gets no left line, even when it has a left
                    // neighbour.
                    for (int q = 0; q < MapPoints.Count; q++)
                    {
                        if (MapPoints[q].FightIndex == MapPoints[p].FightIndexLeft)
                        {
                            // For these points the gray shadow line is shifted 3 more map pixels
                            // to the right, before the ×3 zoom is applied.
                            if (MapPoints[p].FightIndex == 6 || MapPoints[p].FightIndex == 9 || MapPoints[p].FightIndex == 41) grayoffset = 3;
                            else grayoffset = 0;

                            // Both endpoints lose 4 on X; DrawMap adds the 4 back for the yellow
                            // line but only 2 for the gray one. Example: a point at (306, 490)
                            // linking to one at (363, 490) is stored as Rectangle(302, 490, 359,
                            // 490).
                            MapLines.Add(new MapLine(new Rectangle((int)mappoints[p].Position.X - 4, (int)mappoints[p].Position.Y, (int)mappoints[q].Position.X - 4, (int)mappoints[q].Position.Y), grayoffset));
                        }
                    }
                }

                // Reset so the up line never inherits the shifted gray offset of the left line.
                grayoffset = 0;

                // connections upwards
                if (MapPoints[p].FightIndexUp != 0 && MapPoints[p].FightIndex != 41 && MapPoints[p].FightIndex != 9)
                {
                    // Points 41 and 9 skip their up link entirely.
                    for (int q = 0; q < MapPoints.Count; q++)
                    {
                        if (MapPoints[q].FightIndex == MapPoints[p].FightIndexUp)
                        {
                            MapLines.Add(new MapLine(new Rectangle((int)mappoints[p].Position.X - 4, (int)mappoints[p].Position.Y, (int)mappoints[q].Position.X - 4, (int)mappoints[q].Position.Y), grayoffset));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the next entry of the 100-value ring. The index advances before the read, so the
        /// first call returns randomnumbers[1]. After randomnumbers[99] the index wraps to 0, and
        /// every 100 calls repeat the same sequence.
        /// </summary>
        public int GetRandom()
        {
            whichrandom++;
            if (whichrandom > 99) whichrandom = 0;
            return randomnumbers[whichrandom];
        }

        /// <summary>
        /// Greedy word wrap. Words, split on single spaces, are added to the current line until the
        /// next word would make the measured width times scale exceed the box width; then the line
        /// moves to the result followed by a newline. A word wider than the box still ends up on a
        /// line of its own. The result is cut to characterstodisplay for the typing effect, so that
        /// count must not exceed the wrapped length, newlines included, or Substring throws.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = String.Empty;
            string wrapped = String.Empty;
            string[] words = text.Split(' ');

            foreach (string word in words)
            {
                // Measures without the trailing space the word would receive, so that space alone
                // never pushes a word to the next line.
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    wrapped = wrapped + line + '\n';
                    line = String.Empty;
                }

                // Every kept word carries a trailing space, including the last one.
                line = line + word + ' ';
            }

            string fulltext = wrapped + line;
            return fulltext.Substring(0, characterstodisplay);
        }

        /// <summary>
        /// Latches the active fight index before opening character select. The active index can
        /// later be reset to -1, while the buffered copy is what the load path uses.
        /// </summary>
        public void SelectFight()
        {
            selectedfightindexbuffer = ActiveFightIndex;
            StartCharacterSelect();
        }

        /// <summary>
        /// Latches the index the same way, then opens the analyzer; StartAnalyzer itself looks up
        /// activefightindex, not the buffer.
        /// </summary>
        public void AnalyzeHotSpot()
        {
            selectedfightindexbuffer = ActiveFightIndex;
            StartAnalyzer();
        }

        /// <summary>
        /// Starts the fade to the fight once every active seat's icon reports ready. Inactive seats
        /// are ignored, so with no active seats the check passes at once. Each passing call
        /// restarts the fade-out from alpha 0.
        /// </summary>
        public void TestIfPlayersAreReady()
        {
            bool ready = true;

            for (int q = 0; q < 4; q++)
            {
                if (Global.playerisactive[q])
                {
                    if (!(PlayerIcons[q].IsReady)) ready = false;
                }
            }

            if (ready)
            {
                StartFadeToFight();
                foreach (PlayerIcon icon in PlayerIcons) icon.AllReady = true;
            }
        }

        /// <summary>
        /// Clears the global trigger first so UpdateMap does not run CharactersSelected again on
        /// the next frame. It then starts the fade-out, which ends on the load screen.
        /// </summary>
        public void StartFadeToFight()
        {
            Global.StartFightScene = false;
            StartFadeMapOut();
        }

        /// <summary>
        /// Loads the buffered fight using the continue index and entry point from Global, and pads
        /// the load to a minimum time. It then either queues a first-time character cutscene and
        /// enters story state, or starts the fight at once. UpdateLoadScreen calls it only after
        /// the load screen has been drawn.
        /// </summary>
        public void LoadFightAndStartAnyIntroScene(bool gotosleep)
        {
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

            stopwatch.Start();  // to make sure there's a delay between the loadscreen load & fight load

            gameplayScreen.LoadBrawl(selectedfightindexbuffer, Global.ContinueFightIndex, Global.ContinueEntryPoint);

            stopwatch.Stop();
            double timeelapsed = stopwatch.Elapsed.TotalMilliseconds;
            // Minimum time the load screen stays up, in milliseconds; 7000 in the alternate mode.
            // Example: if LoadBrawl took 1500 ms the thread sleeps 2500 ms; if it took 4200 ms
            // there is no sleep.
            double timetowait = 4000;
            if (Global.HIZBOLLIAMODE) timetowait = 7000;
            if (timeelapsed < timetowait)
            {
                // Sleep blocks the game thread, so no update or draw runs during the wait. With
                // gotosleep false there is no padding at all.
                if (gotosleep) System.Threading.Thread.Sleep((int)(timetowait - timeelapsed));
            }

            // Restarts the text reveal for whatever text is shown next.
            characterstodisplay = 0;

            bool cutscene = false;

            // Fights 4 and 43 never show a character intro.
            if (selectedfightindexbuffer != 4 && selectedfightindexbuffer != 43)
            {
                // Only player one's character is checked. Each branch pairs a character number
                // with a once-only flag in player one's GameConditions and a cutscene number. The
                // flag is set as the cutscene starts, so each intro plays once per save record.
                // Example: character 0 with GameConditions[13] at 0 plays cutscene 12 and sets the
                // flag to 1.
                if (Global.playercharacter[0] == 0 && Global.playerglobals[0].GameConditions[13] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 12);
                    Global.playerglobals[0].GameConditions[13] = 1;
                }
                else if (Global.playercharacter[0] == 1 && Global.playerglobals[0].GameConditions[15] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 13);
                    Global.playerglobals[0].GameConditions[15] = 1;
                }
                else if (Global.playercharacter[0] == 3 && Global.playerglobals[0].GameConditions[16] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 14);
                    Global.playerglobals[0].GameConditions[16] = 1;
                }
                else if (Global.playercharacter[0] == 2 && Global.playerglobals[0].GameConditions[14] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 15);
                    Global.playerglobals[0].GameConditions[14] = 1;
                }
                else if (Global.playercharacter[0] == 5 && Global.playerglobals[0].GameConditions[17] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 16);
                    Global.playerglobals[0].GameConditions[17] = 1;
                }
                else if (Global.playercharacter[0] == 4 && Global.playerglobals[0].GameConditions[18] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 17);
                    Global.playerglobals[0].GameConditions[18] = 1;
                }
                else if (Global.playercharacter[0] == 6 && Global.playerglobals[0].GameConditions[19] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 18);
                    Global.playerglobals[0].GameConditions[19] = 1;
                }
                else if (Global.playercharacter[0] == 7 && Global.playerglobals[0].GameConditions[20] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 19);
                    Global.playerglobals[0].GameConditions[20] = 1;
                }
                else if (Global.playercharacter[0] == 10 && Global.playerglobals[0].GameConditions[23] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 24);
                    Global.playerglobals[0].GameConditions[23] = 1;
                }
                else if (Global.playercharacter[0] == 8 && Global.playerglobals[0].GameConditions[21] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 25);
                    Global.playerglobals[0].GameConditions[21] = 1;
                }
                else if (Global.playercharacter[0] == 9 && Global.playerglobals[0].GameConditions[22] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 26);
                    Global.playerglobals[0].GameConditions[22] = 1;
                }
                else if (Global.playercharacter[0] == 11 && Global.playerglobals[0].GameConditions[24] == 0)
                {
                    cutscene = true;
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 27);
                    Global.playerglobals[0].GameConditions[24] = 1;
                }
            }

                // Story state does no per-frame work in Update or Draw here, so the fight has to
                // be started by a later call such as TriggerFight.
                if (cutscene) CurrentState = GameState.story;
                else StartFight();
        }

        /// <summary>
        /// Starts the loaded FightScene unless its Type is 43, then switches to fight state and
        /// clears the analyzer, the start trigger and the characters-selected flag. Volume returns
        /// to 1 after the audio fade begun by StartFadeMapOut.
        /// </summary>
        public void StartFight()
        {
            if (gameplayScreen.FightScene.Type != 43)
            {
                gameplayScreen.FightScene.StartScene();

                bool play = false;
                // The music call is told to play only when the entry point is -1; any other entry
                // point passes false.
                if (gameplayScreen.FightScene.EntryPoint == -1) play = true;

                Global.ScreenManager.PlayFightSceneMusic(play, (int)gameplayScreen.FightScene.Type);
            }

            CurrentState = GameState.fight;
            fightsceneon = true;
            analyzeron = false;
            Global.StartFightScene = false;
            charactersselected = false;

            Global.ScreenManager.SetMasterSoundVolume(1);
        }

        /// <summary>
        /// Moves from the current fight scene through a door into another fight and entry point
        /// without returning to the map. The completion block must run before LoadBrawl, because it
        /// reads gameplayScreen.FightScene, which LoadBrawl replaces.
        /// </summary>
        public void EnterDoorToLevel(int fightindex, int entrypoint)
        {
            if (selectedfightindexbuffer == 43 || gameplayScreen.FightScene.Type == 50 ||
                gameplayScreen.FightScene.Type == 29 || gameplayScreen.FightScene.Type == 156 || gameplayScreen.FightScene.Type == 149)
            {
                // Marks the scene being left as beaten in player one's record, using its Type as
                // the index. It then saves the time and progress and may queue post-level screens.
                // Only after that are the level timers reset for the next scene.
                Global.playerglobals[0].LevelsBeaten[gameplayScreen.FightScene.Type] = 1;
                Global.LevelsBeat++;

                gameplayScreen.FightScene.SaveLevelCompletionTime();
                Global.SaveProgress();
                CheckForPostSceneCutScene();
                Global.TotalLevelTime = 0;
                Global.LastWholeSecondLevelTime = 0;
            }

            gameplayScreen.LoadBrawl(fightindex, -1, entrypoint);
            gameplayScreen.FightScene.StartScene();
            // In these cases the new scene starts its music when its fade begins rather than at
            // once.
            if ((selectedfightindexbuffer == 43) ||
                (selectedfightindexbuffer == 50) ||
                (fightindex == 92 && entrypoint == 1))
            {
                gameplayScreen.FightScene.StartFightSceneMusicWhenFadeBegins = true;
            }

            // Each listed index gets an explicit music call with play set to false; any other
            // index gets no call from this switch.
            switch (fightindex)
            {
                case 90:
                case 84:
                case 83:
                case 85:
                case 89:
                case 87:
                case 91:
                case 86:
                case 88:
                    Global.ScreenManager.PlayFightSceneMusic(false, fightindex);
                    break;
                default:
                    break;
            }

            // A second set of indexes gets the same explicit call. No index appears in both
            // switches, so at most one call is made.
            switch (fightindex)
            {
                case 81:
                case 93:
                case 98:
                    Global.ScreenManager.PlayFightSceneMusic(false, fightindex);
                    break;
                default:
                    break;
            }


            CurrentState = GameState.fight;
            fightsceneon = true;

            Global.ScreenManager.SetMasterSoundVolume(1);
        }

        /// <summary>
        /// Returns from a finished fight to the map. It clears the active point, sets the cursor's
        /// HoldingA flag, starts the fade-in and switches to map state. CheckForPostSceneCutScene
        /// still reads the fight just finished, so it must run before another brawl loads. Fight 82
        /// ends with its own music track instead of the map music.
        /// </summary>
        public void StopFight()
        {
            ActiveFightIndex = -1;
            cursor.HoldingA = true;
            characterselecton = false;
            overlayxcoordinate = -250;
            fightsceneon = false;

            StartFadeMapIn();
            Global.ScreenManager.SetMasterSoundVolume(1);

            CheckForPostSceneCutScene();

            if (gameplayScreen.FightScene.FightIndex == 82)
                Global.ScreenManager.PlayFightSceneMediaPlayerMusic(12);
            else Global.ScreenManager.PlayMapMediaPlayerMusic();

            CurrentState = GameState.map;
            gameplayScreen.ResetTransitionAlpha();
        }

        /// <summary>
        /// Decides after a fight which seats see a level-up screen and which story cutscenes start.
        /// A seat gets a screen when it is active and its current character has unspent perk points
        /// or points already spent. No screens appear for fights 50, 29, 156, 149 and 82, or in
        /// exhibition mode.
        /// </summary>
        public void CheckForPostSceneCutScene()
        {
            int totalperkpoint = 0;
            int totalperksused = 0;

            TaskForceMember character = TaskForceMember.drkarate;

            bool ok_to_show_lvlscreen = true;

            if (gameplayScreen.FightScene.FightIndex == 50 ||
                gameplayScreen.FightScene.FightIndex == 29 ||
                gameplayScreen.FightScene.FightIndex == 156 ||
                gameplayScreen.FightScene.FightIndex == 149 ||
                gameplayScreen.FightScene.FightIndex == 82 ||
                Global.EXHIBITIONMODE) ok_to_show_lvlscreen = false;

            bool test_for_level_achievement = false;

            // Only fight 43 lets a level-up screen also play its cutscene.
            if (gameplayScreen.FightScene.FightIndex == 43) test_for_level_achievement = true;

            bool showlevelscreen1 = false;
            bool showlevelscreen2 = false;
            bool showlevelscreen3 = false;
            bool showlevelscreen4 = false;

            character = (TaskForceMember)Global.playercharacter[0];
            // The totals are reset before each seat, so every seat is judged only on its own
            // character's values.
            totalperkpoint += Global.playerglobals[0].PerkPoints[(int)character];
            totalperksused += Global.playerglobals[0].CharacterAttributes[(int)character, (int)PlayerAttributeType.Points];

            if (ok_to_show_lvlscreen && (totalperksused > 0 || totalperkpoint > 0) && Global.playerisactive[0])
            {
                showlevelscreen1 = true;
            }

            totalperkpoint = 0;
            totalperksused = 0;

            character = (TaskForceMember)Global.playercharacter[1];
            totalperkpoint += Global.playerglobals[1].PerkPoints[(int)character];
            totalperksused += Global.playerglobals[1].CharacterAttributes[(int)character, (int)PlayerAttributeType.Points];

            if (ok_to_show_lvlscreen && (totalperksused > 0 || totalperkpoint > 0) && Global.playerisactive[1])
            {
                showlevelscreen2 = true;
            }

            totalperkpoint = 0;
            totalperksused = 0;
            character = (TaskForceMember)Global.playercharacter[2];
            totalperkpoint += Global.playerglobals[2].PerkPoints[(int)character];
            totalperksused += Global.playerglobals[2].CharacterAttributes[(int)character, (int)PlayerAttributeType.Points];

            if (ok_to_show_lvlscreen && (totalperksused > 0 || totalperkpoint > 0) && Global.playerisactive[2])
            {
                showlevelscreen3 = true;
            }

            totalperkpoint = 0;
            totalperksused = 0;
            character = (TaskForceMember)Global.playercharacter[3];
            totalperkpoint += Global.playerglobals[3].PerkPoints[(int)character];
            totalperksused += Global.playerglobals[3].CharacterAttributes[(int)character, (int)PlayerAttributeType.Points];

            if (ok_to_show_lvlscreen && (totalperksused > 0 || totalperkpoint > 0) && Global.playerisactive[3])
            {
                showlevelscreen4 = true;
            }

            bool play_level_screen_cut_scene1 = false;
            bool play_level_screen_cut_scene2 = false;
            bool play_level_screen_cut_scene3 = false;
            bool play_level_screen_cut_scene4 = false;

            // At most one screen gets the cutscene: the lowest-numbered seat that has a screen.
            // Example: if seats two and four qualify, only seat two's screen plays it.
            if (test_for_level_achievement)
            {
                if (showlevelscreen1) play_level_screen_cut_scene1 = true;
                else if (showlevelscreen2) play_level_screen_cut_scene2 = true;
                else if (showlevelscreen3) play_level_screen_cut_scene3 = true;
                else if (showlevelscreen4) play_level_screen_cut_scene4 = true;
            }

            // Screens are added from seat four down to seat one, so seat one's screen is added
            // last.
            if (showlevelscreen4) Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four), true, play_level_screen_cut_scene4), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (showlevelscreen3) Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three), true, play_level_screen_cut_scene3), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            if (showlevelscreen2) Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two), true, play_level_screen_cut_scene2), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            if (showlevelscreen1) Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), true, play_level_screen_cut_scene1), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));

            // Fight 43 queues cutscene 4, then cutscene 2, and stops vibration on all controllers.
            if (gameplayScreen.FightScene.FightIndex == 43)
            {
                Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 4);

                Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 2);
                gameplayScreen.FightScene.StopVibrationAllPlayers();
            }

            // Fight 11 plays cutscene 5 only when player one has beaten level 11 and
            // GameConditions[12] is still 0; that flag is not set here.
            if (gameplayScreen.FightScene.FightIndex == 11)
            {
                if (Global.playerglobals[0].LevelsBeaten[11] > 0 && Global.playerglobals[0].GameConditions[12] == 0)
                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 5);
            }

            // This cutscene and the one for fight 82 set their GameConditions flag as they start.
            if (gameplayScreen.FightScene.FightIndex == 149)
            {
                Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 34);
                Global.playerglobals[0].GameConditions[35] = 1;
            }

            if (gameplayScreen.FightScene.FightIndex == 82)
            {
                Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 28);
                Global.playerglobals[0].GameConditions[(int)GameCondition.AccessedVillageAfterShrink] = 1;
            }
        }

        /// <summary>
        /// Starts the fight that is already loaded. It can take the level out of the story state
        /// that LoadFightAndStartAnyIntroScene enters when it queues a cutscene.
        /// </summary>
        public void TriggerFight()
        {
            StartFight();
        }

        /// <summary>
        /// Leaves a fight for the map. Unlike StopFight, it saves the current active index in
        /// lastfightindex, shows no post-fight screens, and clears the tutorial objects.
        /// </summary>
        public void TriggerMap()
        {
            lastfightindex = activefightindex;
            AnalyzerOn = false;
            // Setting 0 while AnalyzerOn is false makes UpdateSlide slide the panel away: 0, -20,
            // ... -240, -260, stopping after 13 steps.
            analyzeroverlayxcoordinate = 0;

            ActiveFightIndex = -1;
            cursor.HoldingA = true;
            characterselecton = false;
            overlayxcoordinate = -250;
            fightsceneon = false;

            //this makes sure that when we stop fight, tips aren't still showing
            for (int i = 0; i < GamePlayScreen.TutorialObjects.Count; i++)
            {
                // RemoveAt together with i-- keeps i at 0, so every element is removed in turn and
                // the list ends empty.
                GamePlayScreen.TutorialObjects.RemoveAt(i--);
            }

            StartFadeMapIn();
            Global.ScreenManager.SetMasterSoundVolume(1);

            Global.ScreenManager.PlayMapMediaPlayerMusic();

            CurrentState = GameState.map;
            gameplayScreen.ResetTransitionAlpha();
        }

        /// <summary>
        /// DrawMap draws the lines, points and cursor only while this stays below the title-safe
        /// width.
        /// </summary>
        int overlayxcoordinate = -250;
        /// <summary>
        /// X position of the analyzer panel; UpdateSlide moves it 20 pixels per frame.
        /// </summary>
        int analyzeroverlayxcoordinate = -250;

        public void StopPause()
        {
            CurrentState = GameState.fight;
        }

        /// <summary>
        /// Starts fully opaque at 255. UpdateMapFade lowers it by 1 per map update, so the fade-in
        /// takes 255 updates before screenisfading clears.
        /// </summary>
        public void StartFadeMapIn()
        {
            screenfadingin = true;
            screenisfading = true;
            myAlpha = 255;
        }

        /// <summary>
        /// Starts at 0. UpdateMapFade adds 2 per update and reaches 254 after 127 updates, then
        /// shows the load screen. The audio fades out alongside.
        /// </summary>
        public void StartFadeMapOut()
        {
            screenfadingin = false;
            screenisfading = true;
            myAlpha = 0;

            Global.ScreenManager.StartAudioFadeOut(0.01f);
        }

        /// <summary>
        /// Refused while the screen fades out, since that fade is already leading into the load
        /// screen.
        /// </summary>
        public void StartCharacterSelect()
        {
            if ((screenfadingin) || (!(screenisfading)))
            {
                Global.ScreenManager.StartCharacterSelectScreen();
            }
        }

        /// <summary>
        /// Opens the analyzer for the hotspot whose FightIndex equals activefightindex. When no
        /// hotspot matches, nothing changes.
        /// </summary>
        public void StartAnalyzer()
        {
            MapPOI hotspot = mappois.Find(poi => poi.FightIndex == activefightindex);
            if (hotspot != null)
            {
                analyzeron = true;
                characterstodisplay = 0;
                texttypingtimer = 0f;

                int panelnum = hotspot.PanelNumber;
                int whichcolumn = 0;
                // Splits PanelNumber into a column (the tens) and a row (the units) on a sheet of
                // 120×50 panels. Example: 23 gives column 2 and row 3, so the frame is (240, 150,
                // 120, 50); 7 gives (0, 350, 120, 50).
                while (panelnum > 9)
                {
                    panelnum -= 10;
                    whichcolumn++;
                }

                analyzerpanelframe = new Rectangle(whichcolumn * 120, panelnum * 50, 120, 50);
            }
        }

        /// <summary>
        /// Marks the level beaten in player one's record, then lets each map point recolour from
        /// the new state.
        /// </summary>
        public void FightSceneComplete(int whichlevel)
        {
            Global.playerglobals[0].LevelsBeaten[whichlevel] = 1;

            foreach (MapPoint map in mappoints) map.UpdateColor();
        }

        /// <summary>
        /// Player one's LevelsUnlocked always receives the flag, even when that seat is inactive.
        /// LevelUnlocked is then called on the record of each active seat.
        /// </summary>
        public void UnlockLevel(int whichlevel)
        {
            Global.playerglobals[0].LevelsUnlocked[whichlevel] = 1;
            if (Global.playerisactive[0]) Global.playerglobals[0].LevelUnlocked(whichlevel);
            if (Global.playerisactive[1]) Global.playerglobals[1].LevelUnlocked(whichlevel);
            if (Global.playerisactive[2]) Global.playerglobals[2].LevelUnlocked(whichlevel);
            if (Global.playerisactive[3]) Global.playerglobals[3].LevelUnlocked(whichlevel);
        }

        /// <summary>
        /// Begins the fade to the fight and sets the flag read through CharacterSelectionDone.
        /// </summary>
        public void CharactersSelected()
        {
            StartFadeToFight();

            int fightindex = activefightindex;
            // Fallback order: the active index, then the last index, then 1.
            if (activefightindex < 0)
                fightindex = lastfightindex;
            // Only this last fallback changes state, putting the analyzer overlay back at 0.
            if (fightindex < 0)
            {
                analyzeroverlayxcoordinate = 0;
                fightindex = 1;
            }

            charactersselected = true;
        }

        /// <summary>
        /// Does the per-state work first, then reads input every frame whatever the state,
        /// including story and load.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            switch (CurrentState)
            {
                case GameState.story:
                    break;
                case GameState.map:
                    UpdateMap(gameTime);
                    break;
                case GameState.fight:
                    UpdateFight(gameTime);
                    break;
                case GameState.displayload:
                    UpdateLoadScreen(gameTime);
                    break;
            }

            GetInput();
        }

        /// <summary>
        /// Readies the load screen. It clears the drawn flag so UpdateLoadScreen waits for a fresh
        /// draw, picks a hint, advances the screen counter and enters displayload. Leaving map
        /// state also stops UpdateMapFade, which would otherwise call this again on every frame at
        /// alpha 254.
        /// </summary>
        public void PrepareToShowLoadScreen()
        {
            loadscreendisplayed = false;
            Random rand = new Random();
            int count = Global.hinttext.Length;
            // Next(count - 1) yields indexes from 0 to count - 2. hinttext must hold at least one
            // entry, because Next(-1) throws.
            Global.ShowHintNumber = rand.Next(count - 1);

            // The counter stays between 0 and 99; its parity picks the loading image in
            // DrawLoadScreenFP.
            Global.NumberOfTimeShowingLoadingScreen++;
            if (Global.NumberOfTimeShowingLoadingScreen == 100) Global.NumberOfTimeShowingLoadingScreen = 0;

            CurrentState = GameState.displayload;
        }

        /// <summary>
        /// Update runs before Draw in a frame, so the first update in displayload finds the flag
        /// false. The draw then sets it, and the next update performs the load with the sleep.
        /// </summary>
        private void UpdateLoadScreen(GameTime gameTime)
        {
                if (loadscreendisplayed)
                {
                    LoadFightAndStartAnyIntroScene(true);
                }
        }

        private void UpdateMap(GameTime gameTime)
        {
            // Global.StartFightScene is set outside this class. The resets give the fight a fresh
            // start: no continue point, zeroed timers and CleanFight set.
            if (Global.StartFightScene)
            {
                CharactersSelected();
                
                Global.ContinueEntryPoint = 0;
                Global.TotalLevelTime = 0;
                Global.LastWholeSecondLevelTime = 0;
                Global.CleanFight = true;
                Global.ContinueFightIndex = -1;
            }

            // The cursor is frozen while the screen fades out.
            if ((screenfadingin) || (!(screenisfading))) this.Cursor.Update(gameTime);

            float deltaSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Clamping at 0 lets the equality test fire; any time past zero is dropped.
            questiontimer = Math.Max(0.0f, questiontimer - deltaSeconds);
            if (questiontimer == 0)
            {
                questiondrawoffset += questiondirection;
                questiontimer = texttimerLength;

                // Starting from 0 and moving up, the offset runs -1 down to -9, flips, climbs back
                // to 1, and flips again, so the marks bob between 1 and -9 pixels.
                if (questiondrawoffset.Y > 0) questiondirection = new Vector2(0f, -1f);
                if (questiondrawoffset.Y < -8) questiondirection = new Vector2(0f, 1f);
            }

            // The fade only advances while a fade is running and map state is active.
            if (screenisfading) UpdateMapFade(gameTime);
            // Runs on every map frame, so the analyzer panel keeps moving during fades.
            UpdateSlide(gameTime);
        }

        private void UpdateFight(GameTime gameTime)
        {
        }

        /*Updates the screen fade values*/
        public void UpdateMapFade(GameTime gameTime)
        {
            // While the global pause flag is set, the fade holds its current alpha.
            if (Global.PauseLevelFade) return;

            if (!screenfadingin)
            {
                if (myAlpha < 254)
                {
                    myAlpha += 2;
                }

                //when the screen is completely faded out, show the load screen
                if (myAlpha == 254)
                {
                    // Exactly 254 is reached because a fade-out starts at 0 and steps by 2.
                    PrepareToShowLoadScreen();
                }
            }
            else
            {
                if (myAlpha > 0) myAlpha--;

                // Reaching 0 ends the fade-in and unblocks cursor, menus and character select.
                if (myAlpha == 0) screenisfading = false;
            }
        }

        /// <summary>
        /// Slides the analyzer panel in 20 pixels per frame up to half the title-safe width,
        /// clamped there. Example: with a width of 1152 the target is 576; from 0 it reaches 560
        /// after 28 steps, and the 29th is clamped from 580 to 576. When the analyzer is off, the
        /// panel slides out 20 per frame until it passes -250.
        /// </summary>
        public void UpdateSlide(GameTime gameTime)
        {
            if (AnalyzerOn)
            {
                if (analyzeroverlayxcoordinate < titlesafearea.Width / 2)
                {
                    analyzeroverlayxcoordinate += 20;
                    if (analyzeroverlayxcoordinate > (titlesafearea.Width / 2)) analyzeroverlayxcoordinate = titlesafearea.Width / 2;
                }
            }
            else if (analyzeroverlayxcoordinate > -250) analyzeroverlayxcoordinate -= 20;
        }

        private void GetInput()
        {
            // Get all of our input states
            GamePadState p1GamepadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            // Pads are read through logical gamer indexes, so seat order follows LogicalGamer, not
            // the physical PlayerIndex.
            GamePadState p2GamepadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState p3GamepadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState p4GamepadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            KeyboardState keyboardState = Keyboard.GetState();

            // If any digital horizontal movement input is found, override the analog movement.
            movement.X = p1GamepadState.ThumbSticks.Left.X * MoveStickScale;
            // The dead zone is applied after scaling, so it rejects raw stick values under 0.25.
            if (Math.Abs(movement.X) < .5f) movement.X = 0;

            movement.Y = p1GamepadState.ThumbSticks.Left.Y * MoveStickScaleY;
            if (Math.Abs(movement.Y) < .5f) movement.Y = 0;

            // The d-pad or bound keys override the stick's X with a full ±1, and left wins when
            // both are held. Keyboard4P chooses between the shared binding and player one's own
            // binding. Only X is overridden; Y keeps the stick value.
            if (p1GamepadState.IsButtonDown(Buttons.DPadLeft) ||
                (!Global.Keyboard4P && keyboardState.IsKeyDown(Global.KeyBindings.MoveLeft)) ||
                (Global.Keyboard4P && keyboardState.IsKeyDown(Global.KeyBindings.MoveLeftP1FULL))
                )
            {
                movement.X = -1.0f;
            }
            else if (p1GamepadState.IsButtonDown(Buttons.DPadRight) ||
                (!Global.Keyboard4P && keyboardState.IsKeyDown(Global.KeyBindings.MoveRight)) ||
                (Global.Keyboard4P && keyboardState.IsKeyDown(Global.KeyBindings.MoveRightP1FULL))
                )
            {
                movement.X = 1.0f;
            }

            // Menus open only outside story state and when not fading out. Pads two to four open
            // screens for their own seats; the S and C keys act only for player one.
            if (CurrentState != GameState.story && (screenfadingin || !screenisfading))
            {
                if (p1GamepadState.IsButtonDown(Buttons.Y) || keyboardState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.S))
                {
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }

                if (p2GamepadState.IsButtonDown(Buttons.Y))
                {
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
                }

                if (p3GamepadState.IsButtonDown(Buttons.Y))
                {
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
                }

                if (p4GamepadState.IsButtonDown(Buttons.Y))
                {
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
                }

                if (p1GamepadState.IsButtonDown(Buttons.X) || keyboardState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.C))
                {
                    Global.ScreenManager.AddScreen(new CardAlbumScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }

                if (p2GamepadState.IsButtonDown(Buttons.X))
                {
                    Global.ScreenManager.AddScreen(new CardAlbumScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two)), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
                }

                if (p3GamepadState.IsButtonDown(Buttons.X))
                {
                    Global.ScreenManager.AddScreen(new CardAlbumScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three)), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
                }

                if (p4GamepadState.IsButtonDown(Buttons.X))
                {
                    Global.ScreenManager.AddScreen(new CardAlbumScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four)), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
                }
            }

            // B on any of the four pads, or the keyboard binding A, counts as back input.
            if (p1GamepadState.IsButtonDown(Buttons.B) ||
                p2GamepadState.IsButtonDown(Buttons.B) ||
                p3GamepadState.IsButtonDown(Buttons.B) ||
                p4GamepadState.IsButtonDown(Buttons.B) ||
                keyboardState.IsKeyDown(Global.KeyBindings.A))
            {
                // Only the first frame of a press reaches this block; holding the input keeps
                // holdingback true.
                if (!holdingback)
                {
                    if (CurrentState == GameState.map)
                    {
                    }
                    if (CurrentState == GameState.story)
                    {
                    }
                }
                holdingback = true;
            }
            else holdingback = false;
        }

        /// <summary>
        /// Draws the background of the map (the scrollable tiles).
        /// </summary>
        private void DrawMapBackground(SpriteBatch spriteBatch)
        {
            // The source is the top-left 1100×800 of the texture. Drawn at maptexturezoom 3, it
            // covers 3300×2400 world pixels.
            Rectangle rect1 = new Rectangle(0, 0, 1100, 800);
            Vector2 colorrectpos = new Vector2(0f, 0f);

            // ContentManager returns its cached asset after the first Load, so calling this every
            // frame does not reload the texture from disk.
            background = Content.Load<Texture2D>("Graphics/Map/map2");
            Vector2 pos1 = new Vector2(0f, 0f);

            spriteBatch.Draw(background, pos1, rect1, Color.White, 0, colorrectpos, maptexturezoom, SpriteEffects.None, .98f);
        }

        /// <summary>
        /// Draws the bottom bar, the button or key prompts, the cursor's scene name and the menu
        /// labels inside DrawMap's batch. Positions add cameraPosition because that batch zooms
        /// first and then translates by minus the camera. A world point p lands at p × mapzoom -
        /// camera, so the HUD stays fixed on screen exactly when mapzoom is 1.
        /// </summary>
        public void DrawHUD(GameTime gameTime, SpriteBatch spriteBatch)
        {

            // The bar's top is 5 pixels above 90% of the viewport height and the bar is 20% tall,
            // so half of it extends past the bottom edge.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)cameraPosition, (int)(cameraPositionY + viewport.Height * .9f - 5), viewport.Width, (int)(viewport.Height * .2f)), new Rectangle(1, 2, 1, 1), Color.White);

            if (!KeyBoardOnly)
            {
                // Under Immediate sorting, layer depth has no effect; the order of the calls
                // decides what ends up on top.
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(cameraPosition + viewport.Width * .75f, cameraPositionY + viewport.Height * .9f + 40), new Rectangle(60, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2f, SpriteEffects.None, 100);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(cameraPosition + viewport.Width * .5f, cameraPositionY + viewport.Height * .9f + 40), new Rectangle(40, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2f, SpriteEffects.None, 100);
            }
            else
            {
                // Each key is shifted left by its drawn width, so keys of different lengths end at
                // the same spot.
                int keyleftesmt = Global.KeyBindings.KeyboardKeyDisplayedLength("S");
                Vector2 keypos = new Vector2(cameraPosition + viewport.Width * .75f - keyleftesmt + 20, cameraPositionY + viewport.Height * .9f + 4);
                Global.KeyBindings.DisplayAsKeyboardKey("S", spriteBatch, keypos, 1.0f);

                keyleftesmt = Global.KeyBindings.KeyboardKeyDisplayedLength("C");
                Vector2 keypos2 = new Vector2(cameraPosition + viewport.Width * .5f - keyleftesmt + 20, cameraPositionY + viewport.Height * .9f + 4);
                Global.KeyBindings.DisplayAsKeyboardKey("C", spriteBatch, keypos2, 1.0f);
            }

            DrawShadowedString(spriteBatch, Global.ScreenManager.Font, cursor.CurrentSceneName, new Vector2(cameraPosition + viewport.Width * .1f, cameraPositionY + viewport.Height * .9f + 10), Color.Yellow);
            DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "STATS", new Vector2(cameraPosition + viewport.Width * .75f + 35, cameraPositionY + viewport.Height * .9f + 12), Color.Yellow);
            DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "CARD ALBUM", new Vector2(cameraPosition + viewport.Width * .5f + 35, cameraPositionY + viewport.Height * .9f + 12), Color.Yellow);
        }

    /// <summary>
    /// Draws a black copy offset by (2, 2) first, then the coloured text on top of it.
    /// </summary>
    private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
    {
        spriteBatch.DrawString(font, value, position + new Vector2(2, 2), Color.Black);
        spriteBatch.DrawString(font, value, position, color);
    }

        /// <summary>
        /// Draws the level.
        /// </summary>
        /// 
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Both load screens and the map open their own SpriteBatch, so Draw must be called
            // outside an active batch.
            switch (CurrentState)
            {
                case GameState.story:
                    break;
                case GameState.map:
                    DrawMap(gameTime, spriteBatch);
                    break;
                case GameState.fight:
                    DrawFight(gameTime, spriteBatch);
                    break;
                case GameState.displayload:
                    if (Global.HIZBOLLIAMODE) DrawLoadScreenHizbollia(gameTime, spriteBatch);
                    else DrawLoadScreenFP(gameTime, spriteBatch);
                    break;
            }
        }

        /// <summary>
        /// Draws the regular load screen: an alternating loading image, a glyph-built title, player
        /// one's progress stats, the buffered fight's best times and the hint text. It sets
        /// loadscreendisplayed as its last step.
        /// </summary>
        private void DrawLoadScreenFP(GameTime gameTime, SpriteBatch spriteBatch)
        {
            var viewport = Global.ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);

            // The hint was picked in PrepareToShowLoadScreen; control names in it are replaced
            // with keyboard or pad names here.
            string TransMessage = Global.ReplaceStringComponentsWithKeyboardOrControllerValues(Global.hinttext[Global.ShowHintNumber], KeyBoardOnly);

            SpriteFont font = Global.ScreenManager.Font;

            Vector2 textSize = font.MeasureString(TransMessage);

            // The hint is centred horizontally and placed 300 pixels below the vertical centre.
            var textPosition = new Vector2((viewportSize.X - textSize.X) / 2, 
                (viewportSize.Y / 2) + 300);

            // A scale of 1 in X and Y means this batch draws in plain screen pixels.
            Matrix zoomMatrix = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0));

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, zoomMatrix);

            // The loading image alternates with the parity of the load-screen counter.
            if (Global.NumberOfTimeShowingLoadingScreen % 2 == 0)
            {
                spriteBatch.Draw(screenmanager.LoadingImage1, new Vector2(viewport.Width * 0.1f, viewport.Height * 0.1f), new Rectangle(0, 0, 576, 550), Color.White, 0, new Vector2(0f, 0f), 1f, SpriteEffects.None, 0);
            }
            else
            {
                spriteBatch.Draw(screenmanager.LoadingImage2, new Vector2(viewport.Width * 0.1f, viewport.Height * 0.1f), new Rectangle(0, 0, 576, 550), Color.White, 0, new Vector2(0f, 0f), 1f, SpriteEffects.None, 0);
            }

            // Text starts 50 pixels to the right of the 576-pixel-wide loading image.
            int fontx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + 576 + 50;
            int fonty = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);

            int startingxpos = 0;
        // -1 matches no letter, so every glyph is drawn from the plain alphabet.
        int lettertoglow = -1;

        // Each glyph is 22×20 on the sheet at x = letter index × 22, drawn at twice the size
        // (44×40) and advanced by 44 pixels. L is letter 11 counting from A = 0, so its source x
        // is 242.
        if (lettertoglow == 0) // L
                    spriteBatch.Draw(screenmanager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(242, 0, 11 * 2, 10 * 2), Color.White);
                else
                    spriteBatch.Draw(screenmanager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(242, 0, 11 * 2, 10 * 2), Color.White);

                startingxpos += 11 * 4;

                if (lettertoglow == 1) // O
                    spriteBatch.Draw(screenmanager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(308, 0, 11 * 2, 10 * 2), Color.White);
                else
                    spriteBatch.Draw(screenmanager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(308, 0, 11 * 2, 10 * 2), Color.White);

                startingxpos += 11 * 4;

                if (lettertoglow == 2) // A
                    spriteBatch.Draw(screenmanager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(0, 0, 11 * 2, 10 * 2), Color.White);
                else
                    spriteBatch.Draw(screenmanager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(0, 0, 11 * 2, 10 * 2), Color.White);

                startingxpos += 11 * 4;

                if (lettertoglow == 3) // D
                    spriteBatch.Draw(screenmanager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(66, 0, 11 * 2, 10 * 2), Color.White);
                else
                    spriteBatch.Draw(screenmanager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(66, 0, 11 * 2, 10 * 2), Color.White);

                startingxpos += 11 * 4;

                if (lettertoglow == 4) // I
                    spriteBatch.Draw(screenmanager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(176, 0, 11 * 2, 10 * 2), Color.White);
                else
                    spriteBatch.Draw(screenmanager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(176, 0, 11 * 2, 10 * 2), Color.White);

                startingxpos += 11 * 4;

                if (lettertoglow == 5) // N
                    spriteBatch.Draw(screenmanager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(286, 0, 11 * 2, 10 * 2), Color.White);
                else
                    spriteBatch.Draw(screenmanager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(286, 0, 11 * 2, 10 * 2), Color.White);

                startingxpos += 11 * 4;

                if (lettertoglow == 6) // G
                    spriteBatch.Draw(screenmanager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(132, 0, 11 * 2, 10 * 2), Color.White);
                else
                    spriteBatch.Draw(screenmanager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(132, 0, 11 * 2, 10 * 2), Color.White);

            // The stats show only seat one's record.
            int player = 0;
            Vector2 statposition = new Vector2(fontx, fonty + 70);
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PLAYER " + (player + 1).ToString() + " PROGRESS", statposition, Color.Yellow);

            int allTotalScore = Global.ComputeTotalScore();
            statposition.Y += 25;
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TOTAL SCORE: " + (allTotalScore).ToString(), statposition, Color.Yellow);

            int total = 0;
            int i = 0;
            // Counts unlocked entries over 50 character slots; the "OF 22" total is fixed text.
            for (i = 0; i < 50; i++)
            {
                if (Global.playerglobals[player].CharactersUnlocked[i] > 0)
                {
                    total++;
                }
            }
            statposition.Y += 25;
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "FIGHTERS: " + total.ToString() + " OF 22", statposition, Color.Yellow);

            total = 0;
            // Counts 100 card slots against a fixed total of 99.
            for (i = 0; i < 100; i++)
            {
                if (Global.playerglobals[player].CardsUnlocked[i] > 0)
                {
                    total++;
                }
            }
            statposition.Y += 25;
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "CARDS: " + total.ToString() + " OF 99", statposition, Color.Yellow);

            int totalitems = 0;
            int currentitem = 0;
            
            // Covers 11 × 10 = 110 item slots indexed as j + i × 10, skipping items 27, 30, 31 and
            // 88.
            for (i = 0; i < 11; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    currentitem = j + (i * 10);
                    if (Global.playerglobals[player].Items[(j + (i * 10))] > 0 &&
                    currentitem != 30 && currentitem != 31 && currentitem != 27 && currentitem != 88)
                    {
                        totalitems++;
                    }
                }
            }
            statposition.Y += 25;
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "ITEMS: " + totalitems.ToString() + " OF 107", statposition, Color.Yellow);

            int mins = 0;
            int secs = 0;
            int msecs = 0;
            string text = "TIME:";

            statposition.Y += 50;

            // Best times are stored in milliseconds and shown as m:ss.hh. Example: 83456 gives 1
            // minute, 23 seconds and (83456 - 60000 - 23000) / 10 = 45, shown as "1:23.45"; 65040
            // gives "1:05.04".
            if (Global.playerglobals[0].LevelBestTimesSP[selectedfightindexbuffer] > 0)
            {
                mins = Global.playerglobals[0].LevelBestTimesSP[selectedfightindexbuffer] / 60000;
                secs = (Global.playerglobals[0].LevelBestTimesSP[selectedfightindexbuffer] - (mins * 60000)) / 1000;
                msecs = (Global.playerglobals[0].LevelBestTimesSP[selectedfightindexbuffer] - (mins * 60000) - (secs * 1000)) / 10;

                text = mins.ToString() + ":";
                if (secs < 10) text += "0" + secs.ToString() + "."; else text += secs.ToString() + ".";
                if (msecs < 10) text += "0" + msecs.ToString(); else text += msecs.ToString();

                // These fights never show a best time.
                if (selectedfightindexbuffer != 5 &&
                    selectedfightindexbuffer != 116 && 
                    selectedfightindexbuffer != 139 &&
                    selectedfightindexbuffer != 157 && 
                    selectedfightindexbuffer != 10)
                {
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, "BEST TIME (SP): " + text, statposition, Color.Yellow);
                    // Y advances only when the SP line is drawn, so otherwise the MP line takes
                    // its place.
                    statposition.Y += 25;
                }
            }
            if (Global.playerglobals[0].LevelBestTimesMP[selectedfightindexbuffer] > 0)
            {
                mins = Global.playerglobals[0].LevelBestTimesMP[selectedfightindexbuffer] / 60000;
                secs = (Global.playerglobals[0].LevelBestTimesMP[selectedfightindexbuffer] - (mins * 60000)) / 1000;
                msecs = (Global.playerglobals[0].LevelBestTimesMP[selectedfightindexbuffer] - (mins * 60000) - (secs * 1000)) / 10;

                text = mins.ToString() + ":";
                if (secs < 10) text += "0" + secs.ToString() + "."; else text += secs.ToString() + ".";
                if (msecs < 10) text += "0" + msecs.ToString(); else text += msecs.ToString();

                if (selectedfightindexbuffer != 5 &&
                    selectedfightindexbuffer != 116 && 
                    selectedfightindexbuffer != 139 &&
                    selectedfightindexbuffer != 157 && 
                    selectedfightindexbuffer != 10)
                {
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, "BEST TIME (MP): " + text, statposition, Color.Yellow);
                }
            }

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(780, 400, 256, 208), new Rectangle(9218 - 7295, 4081 - 2982, 124, 104), Color.White);
            spriteBatch.DrawString(font, TransMessage, textPosition, Color.Yellow);

            spriteBatch.End();

            // Tells UpdateLoadScreen that the load screen has been shown.
            loadscreendisplayed = true;
        }

        /// <summary>
        /// Same flow as the regular load screen, but it shows chapter art and three lines of
        /// chapter text chosen by the buffered fight index instead of stats.
        /// </summary>
        private void DrawLoadScreenHizbollia(GameTime gameTime, SpriteBatch spriteBatch)
        {
            var viewport = Global.ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);

            string TransMessage = Global.ReplaceStringComponentsWithKeyboardOrControllerValues(Global.hinttext[Global.ShowHintNumber], KeyBoardOnly);

            SpriteFont font = Global.ScreenManager.Font;

            Vector2 textSize = font.MeasureString(TransMessage);

            var textPosition = new Vector2((viewportSize.X - textSize.X) / 2, (viewportSize.Y / 2) + 300);

            Matrix zoomMatrix = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0));

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, zoomMatrix);

            // Centres the seven 44-pixel glyphs: half of 7 × 44 is 154, which is 22 × 7.
            int fontx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5) - (22 * 7);
            int fonty = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);

            int startingxpos = 0;
            int lettertoglow = -1;

            // Here the plain glyphs come from row y = 42 of the sheet rather than row 0, while
            // glowing glyphs keep row 0.
            if (lettertoglow == 0) // L
                spriteBatch.Draw(Global.ScreenManager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(242, 0, 11 * 2, 10 * 2), Color.White);
            else
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(242, 42, 11 * 2, 10 * 2), Color.White);

            startingxpos += 11 * 4;

            if (lettertoglow == 1) // O
                spriteBatch.Draw(Global.ScreenManager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(308, 0, 11 * 2, 10 * 2), Color.White);
            else
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(308, 42, 11 * 2, 10 * 2), Color.White);

            startingxpos += 11 * 4;

            if (lettertoglow == 2) // A
                spriteBatch.Draw(Global.ScreenManager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(0, 0, 11 * 2, 10 * 2), Color.White);
            else
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(0, 42, 11 * 2, 10 * 2), Color.White);

            startingxpos += 11 * 4;

            if (lettertoglow == 3) // D
                spriteBatch.Draw(Global.ScreenManager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(66, 0, 11 * 2, 10 * 2), Color.White);
            else
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(66, 42, 11 * 2, 10 * 2), Color.White);

            startingxpos += 11 * 4;

            if (lettertoglow == 4) // I
                spriteBatch.Draw(Global.ScreenManager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(176, 0, 11 * 2, 10 * 2), Color.White);
            else
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(176, 42, 11 * 2, 10 * 2), Color.White);

            startingxpos += 11 * 4;

            if (lettertoglow == 5) // N
                spriteBatch.Draw(Global.ScreenManager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(286, 0, 11 * 2, 10 * 2), Color.White);
            else
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(286, 42, 11 * 2, 10 * 2), Color.White);

            startingxpos += 11 * 4;

            if (lettertoglow == 6) // G
                spriteBatch.Draw(Global.ScreenManager.DynamicTextGlowAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(132, 0, 11 * 2, 10 * 2), Color.White);
            else
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(fontx + startingxpos, fonty, 11 * 4, 10 * 4), new Rectangle(132, 42, 11 * 2, 10 * 2), Color.White);

            // Chapter art is placed against the horizontal centre of the screen.
            fontx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            fonty += 40 * 2;

            Vector2 statposition = new Vector2(fontx, fonty);
            // 60 source pixels of origin at scale 4 move the art 240 screen pixels to the left.
            Vector2 imageoffset = new Vector2(30 * 2, 0);

            // Only fights 164 to 168 have art; any other index shows none.
            if (selectedfightindexbuffer == 164)
            {
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, statposition, new Rectangle(976, 184, 120, 90), Color.White, 0, imageoffset, 4, SpriteEffects.None, .98f);
            }
            if (selectedfightindexbuffer == 166)
            {
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, statposition, new Rectangle(1098, 184, 120, 90), Color.White, 0, imageoffset, 4, SpriteEffects.None, .98f);
            }
            if (selectedfightindexbuffer == 165)
            {
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, statposition, new Rectangle(1220, 184, 120, 90), Color.White, 0, imageoffset, 4, SpriteEffects.None, .98f);
            }
            if (selectedfightindexbuffer == 167)
            {
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, statposition, new Rectangle(1342, 184, 120, 90), Color.White, 0, imageoffset, 4, SpriteEffects.None, .98f);
            }
            if (selectedfightindexbuffer == 168)
            {
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, statposition, new Rectangle(1464, 184, 120, 90), Color.White, 0, imageoffset, 4, SpriteEffects.None, .98f);
            }

            fontx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            fonty += 95 * 4;

            // Chapter 1 text is the default for any index not matched below. The mapping runs 164
            // to chapter 2, 166 to 3, 165 to 4, 167 to 5 and 168 to 6.
            string title = "CHAPTER 1: WATER";
            string text = "Must find water soon, or our mission to save ";
            string text2 = "Arabia from Hizbollia will be a failure.  ";
            string text3 = "Cannot let our homeland down. @RedMohamed";

            if (selectedfightindexbuffer == 164)
            {
                title = "CHAPTER 2: STORM";
                text = "Our power suits protect us from the sun and wind,";
                text2 = "but a full blown sand storm could be trouble. ";
                text3 = "#weatherforecast @GreenMohamed";
            }
            if (selectedfightindexbuffer == 166)
            {
                title = "CHAPTER 3: CAVES";
                text = "GPS says there's access to the smuggling caves";
                text2 = "through a secret hatch inside the abandoned ship.";
                text3 = "#bingo #whosafraidofthedark @RedMohamed";
            }
            if (selectedfightindexbuffer == 165)
            {
                title = "CHAPTER 4: GHOSTS";
                text = "Outside again, in the moonlight. This must";
                text2 = "be the graveyard where Hassan intends to";
                text3 = "raise the dormant Mullah Doom. @GreenMohamed";
            }
            if (selectedfightindexbuffer == 167)
            {
                title = "CHAPTER 5: RUINS";
                text = "For thousands of years, cities were built";
                text2 = "upon cities. No one remembers how or why they";
                text3 = "were destroyed anymore. @RedMohamed";
            }
            if (selectedfightindexbuffer == 168)
            {
                title = "CHAPTER 6: CONFRONTATION";
                text = "Mullah Doom is here. He has enslaved our";
                text2 = "people and left our great city in rubble.";
                text3 = "#thisendsnow #hammertime @GreenMohamed";
            }

            Color messagecolor = new Color(0, 148, 255);

            // The title is centred on half the screen width.
            statposition = new Vector2((fontx - (Global.ScreenManager.Font.MeasureString(title).X / 2)), fonty);
            spriteBatch.DrawString(Global.ScreenManager.Font, title, statposition, messagecolor);

            fontx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            fonty += 25 * 2;

            Vector2 textmeasure = Global.ScreenManager.SmallFont.MeasureString(text);
            Vector2 textmeasure2 = Global.ScreenManager.SmallFont.MeasureString(text2);
            Vector2 textmeasure3 = Global.ScreenManager.SmallFont.MeasureString(text3);
            // Each of the three lines is centred on its own, 25 pixels apart.
            Vector2 position = new Vector2((fontx - (textmeasure.X / 2)), fonty);
            Vector2 position2 = new Vector2((fontx - (textmeasure2.X / 2)), fonty + 25 * 1);
            Vector2 position3 = new Vector2((fontx - (textmeasure3.X / 2)), fonty + 25 * 2);

            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, position, messagecolor);
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, position2, messagecolor);
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, position3, messagecolor);

            spriteBatch.End();

            // Same signal to UpdateLoadScreen as on the regular load screen.
            loadscreendisplayed = true;
        }

        /// <summary>
        /// Draw Level Map screen.
        /// </summary>
        private void DrawMap(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The camera moves before the transform is built, so this frame draws around the
            // current cursor position.
            ScrollCamera(spriteBatch.GraphicsDevice.Viewport);
            
            // Scaling comes before translating in the product below, so a world point p appears at
            // p × mapzoom - camera.
            Matrix zoomMatrix = Matrix.CreateScale(new Vector3(mapzoom, mapzoom, 0));
            Matrix translationMatrix;
            translationMatrix = Matrix.CreateTranslation(-cameraPosition, -cameraPositionY, 0);

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, zoomMatrix * translationMatrix);

            DrawMapBackground(spriteBatch);

            // With the overlay at or past the title-safe width, only the background, HUD and fade
            // are drawn.
            if (overlayxcoordinate < titlesafearea.Width)
            {
                foreach (MapLine mapline in MapLines)
                {
                    // Endpoints from AddMapLines are in map texture pixels and are multiplied by
                    // MapTextureZoom to match the background. The 12-wide gray line sits 2 pixels
                    // left of and below the 2-wide yellow one, plus GrayLineXOffset. Example: a
                    // stored start of (302, 490) draws yellow at (918, 1470) and gray at (912,
                    // 1476).
                    DrawLine(spriteBatch, 12f, Color.Gray, new Vector2(mapline.Coordinates.X + 2 + mapline.GrayLineXOffset, mapline.Coordinates.Y + 2) * new Vector2(MapTextureZoom, MapTextureZoom), new Vector2(mapline.Coordinates.Width + 2 + mapline.GrayLineXOffset, mapline.Coordinates.Height + 2) * new Vector2(MapTextureZoom, MapTextureZoom));
                    DrawLine(spriteBatch, 2f, Color.Yellow, new Vector2(mapline.Coordinates.X + 4, mapline.Coordinates.Y) * new Vector2(MapTextureZoom, MapTextureZoom), new Vector2(mapline.Coordinates.Width + 4, mapline.Coordinates.Height) * new Vector2(MapTextureZoom, MapTextureZoom));
                }

                foreach (MapPoint s in mappoints)
                {
                    s.Draw(gameTime, spriteBatch, questiondrawoffset);
                }
                this.Cursor.Draw(gameTime, spriteBatch);
            }

            DrawHUD(gameTime, spriteBatch);
            // Drawn last, which under Immediate sorting puts the fade over everything else; all
            // four colour channels follow myAlpha.
            if (screenisfading) spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)cameraPosition, (int)cameraPositionY, viewport.Width, viewport.Height), new Rectangle(1, 1, 1, 1), new Color((byte)myAlpha, (byte)myAlpha, (byte)myAlpha, (byte)myAlpha), 0, new Vector2(0, 0), SpriteEffects.None, 9999f);

            spriteBatch.End();

        }

        /// <summary>
        /// Stretches one texel of PixelSheet into a bar: X scale is the length, Y scale the
        /// thickness, rotated by the angle between the points. With a zero origin the thickness
        /// grows to one side of the line. Example: (0, 0) to (30, 40) gives length 50 and angle
        /// atan2(40, 30), about 0.927 radians.
        /// </summary>
        private void DrawLine(SpriteBatch batch, float width, Color color, Vector2 point1, Vector2 point2)
        {
            float angle = (float)Math.Atan2(point2.Y - point1.Y, point2.X - point1.X);
            float length = Vector2.Distance(point1, point2);

            batch.Draw(Global.ScreenManager.PixelSheet, point1, new Rectangle(1, 0, 1, 1), color, angle, Vector2.Zero, new Vector2(length, width), SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Draws the level.
        /// </summary>
        private void DrawFight(GameTime gameTime, SpriteBatch spriteBatch)
        {
        }

        /// <summary>
        /// Keeps the cursor inside a box in the middle of the view. The camera moves only by how
        /// far the cursor leaves that box, and is then clamped to the map.
        /// </summary>
        private void ScrollCamera(Viewport viewport)
        {
            // Calculate the edges of the screen.
            int windowOffsetX = viewport.Width;
            // Divides by mapzoom to get how much of the zoomed map fits on screen.
            float mapwidth = viewport.Width / mapzoom;
            float mapheight = viewport.Height / mapzoom;

            if (analyzeroverlayxcoordinate > 0) windowOffsetX = viewport.Width - analyzeroverlayxcoordinate;
            // Example: a 1280-wide view at mapzoom 1 gives a margin of 576, so the box spans
            // camera + 576 to camera + 804. With the camera at 0 and the cursor at 900, the camera
            // moves 96 to the right.
            float cameraMovement = (float)(mapwidth * 0.45);
            float cameraMovementY = (float)(mapheight * 0.45);

            float minCameraPosition = cameraPosition + cameraMovement;
            float maxCameraPosition = cameraPosition + mapwidth - (cameraMovement - 100);

            float minCameraPositionY = cameraPositionY + cameraMovementY;
            float maxCameraPositionY = cameraPositionY + mapheight - (cameraMovementY - 100);

            // Update the camera to chase the target.
            float cameraMovementThatWillHappenInX = 0;

            // Cursor positions are multiplied by mapzoom so they can be compared with the camera,
            // which is kept in zoomed space.
            if (this.cursor.Position.X * mapzoom < minCameraPosition) cameraMovementThatWillHappenInX = this.cursor.Position.X * mapzoom - minCameraPosition;
            else if (this.cursor.Position.X * mapzoom > maxCameraPosition) cameraMovementThatWillHappenInX = this.cursor.Position.X * mapzoom - maxCameraPosition;

            float cameraMovementThatWillHappenInY = 0;

            if (this.cursor.Position.Y * mapzoom < minCameraPositionY) cameraMovementThatWillHappenInY = this.cursor.Position.Y * mapzoom - minCameraPositionY;
            else if (this.cursor.Position.Y * mapzoom > maxCameraPositionY) cameraMovementThatWillHappenInY = this.cursor.Position.Y * mapzoom - maxCameraPositionY;

            // Prevent the camera from chasing too far ahead of the zoom.
            float maxCameraPositionThatWillHappen = Width - mapwidth;
            // Clamped from 0 to Width - mapwidth; for example 3250 - 1280 = 1970.
            cameraPosition = MathHelper.Clamp(cameraPosition + cameraMovementThatWillHappenInX, 0.0f, maxCameraPositionThatWillHappen);

            float maxCameraPositionThatWillHappenY = Height - mapheight;
            cameraPositionY = MathHelper.Clamp(cameraPositionY + cameraMovementThatWillHappenInY, 0.0f, maxCameraPositionThatWillHappenY);
        }
        #endregion

        #region IDisposable

        public void Dispose()
        {
            // content is the screen manager's shared ContentManager, so Unload releases every
            // asset loaded through it, not only this level's.
            Content.Unload();
        }

        #endregion
    }
}
