#region Using Statements

#if DEBUG
#define TRACE
#endif

using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using EasyStorage;
using System.IO;

#endregion

namespace TaskForce
{
    /// <summary>
    /// The screen manager is a component which manages one or more GameScreen
    /// instances. It maintains a stack of screens, calls their Update and Draw
    /// methods at the appropriate times, and automatically routes input to the
    /// topmost active screen.
    /// </summary>
    public class ScreenManager : DrawableGameComponent
    {
        #region SaveGame Related
        IAsyncSaveDevice saveDevice;
        #endregion

        #region sound effects

        // these are for the in game music
        private SoundEffect blip1;
        private SoundEffect splash1;
        private SoundEffect exit1;
        private SoundEffect exit2;
        private SoundEffect surge;

        private SoundEffect readysound2;
        private SoundEffect readySound;
        private SoundEffectInstance backgroundSoundInstance;
        private SoundEffectInstance backgroundSoundInstance2;
        public SoundEffect ReadySound2
        {
            get { return readysound2; }
        }
        public SoundEffect ReadySound
        {
            get { return readySound; }
        }

        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] cowsounds = new SoundEffect[2];
        public SoundEffect[] clicksounds = new SoundEffect[5];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] shootsounds = new SoundEffect[2];
        public SoundEffect[] explosionsounds = new SoundEffect[2];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] footstepsounds = new SoundEffect[2];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] hitsounds = new SoundEffect[13];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] flashswooshsounds = new SoundEffect[1];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] bikeswooshsounds = new SoundEffect[1];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] kisssounds = new SoundEffect[1];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] baseballsounds = new SoundEffect[3];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] beesounds = new SoundEffect[4];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] swooshsounds = new SoundEffect[7];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] swordswooshsounds = new SoundEffect[5];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] jumpsounds = new SoundEffect[6];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] oncollectsounds = new SoundEffect[12];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect[] playeruniquesounds = new SoundEffect[4];
        /// <summary>
        /// various sound effects
        /// </summary>
        public SoundEffect elevatorsound;
        public SoundEffect wrestlingbellsound;
        public SoundEffect electricdooropeningsound;
        public SoundEffect dooropeningsound;
        public SoundEffect cannonsound;
        public SoundEffect crowsounds;
        public SoundEffect projectilesoundmotocycle;
        public SoundEffect projectilesoundmolotov;
        public SoundEffect spiketrapsound;
        public SoundEffect steamtrapsound;
        public SoundEffect savecomplete;
        public SoundEffect savenotallowed;
        public SoundEffect screamsound;
        public SoundEffect beesting;
        public SoundEffect enemydash;
        public SoundEffect enemystab;
        public SoundEffect enemystomp;
        public SoundEffect enemybigfootstep;
        public SoundEffect enemywave;
        public SoundEffect enemythrowgrenade;
        public SoundEffect armbomb;
        private SoundEffectInstance armingbomb;
        private SoundEffectInstance pulseinstance;
        public SoundEffect pulse;
        private SoundEffectInstance windinstance;
        public SoundEffect beeswarmsound;
        public SoundEffect bombtimersound;
        public SoundEffect bombexplodesound;
        public SoundEffect bombtick;
        public SoundEffect backbreakersound;
        public SoundEffect pistolsound;
        public SoundEffect silencedgunsound;
        public SoundEffect lucitesound;
        public SoundEffect fireballsound;
        public SoundEffect phoenixsound;
        public SoundEffect wiggle;
        public SoundEffect levelup;
        public SoundEffect tasehitsound;
        public SoundEffect longswoosh;
        public SoundEffect drillsound;
        public SoundEffect milkbotlaser;
        public SoundEffect milkbotrockets;
        public SoundEffect milkbotskyrockets;
        public SoundEffect tractorbeam;
        public SoundEffect tractorbeamon;
        public SoundEffect shiparrives;
        public SoundEffect shipdeparts;
        public SoundEffect alientransform;
        public SoundEffect chopchophiyaweak;
        public SoundEffect chopchophiyastrong;
        public SoundEffect comeon;
        public SoundEffect rageroar;
        public SoundEffect specialempty;
        public SoundEffect blockblow;
        public SoundEffect gong;
        public SoundEffect sawcontact;
        public SoundEffect swamiwarp;
        public SoundEffect RUAdash;
        public SoundEffect RUApixie;
        public SoundEffect RUApixiespinkick;
        public SoundEffect firering;
        #endregion

        #region background loop sounds

        private SoundEffect[] backgroundSound = new SoundEffect[12];
        private SoundEffect[] backgroundSound2 = new SoundEffect[2];
        public bool backgroundsound2on = false;
        private SoundEffectInstance HelicopterSoundinstance;
        #endregion

        #region
        private SoundEffectInstance TooLateSoundinstance;
        public SoundEffect TooLateSound;
        private SoundEffectInstance DojoMasterVoiceOverSoundinstance;
        public SoundEffect DojoMasterVoiceOverSound;
        #endregion

        #region XACT Support stuff
        /// <summary>
        /// these are required XACT types
        /// </summary>
        AudioEngine engine;
        WaveBank waveBank;
        SoundBank soundBank;
        Cue musicCue;
        AudioCategory musicCategory;
        float fadeSoundEffectsVolume;
        /// <summary>
        /// the volume for the xact cue music
        /// </summary>
        private float xactmusicVolume = 1f * Global.MusicVolume;
        /// <summary>
        /// the volume for the mediaplayer music
        /// </summary>
        private float mediaplayercurrenttracktargetvolume = 0.25f * Global.MusicVolume;
        private float fadeAmount = 0.01f;
        private int playingnow = -1;
        #endregion

        #region audio fade state
        public bool StartMusicOnWakeUp = false;
        private float AudioFadeAmount = 0f;
        private float MusicFadeAmount = 0f;
        private bool MediaPlayerFadeComplete = false;
        private bool XactFadeComplete = false;
        private bool SoundEffectFadeComplete = false;
        private bool SecondaryBackgroundSoundFadeComplete = false;
        #endregion

        #region SpriteBatch related defines

        /// <summary>
        /// this is the spritebatch with the max shader value
        /// </summary>
        private SpriteBatch spriteBatch;

        /// <summary>
        /// this is the spritebatch with the zoomed in shader value
        /// </summary>
        private SpriteBatch spriteBatchRenderer;

        /// <summary>
        /// this is a font we can use for whatever
        /// </summary>
        private SpriteFont font;

        /// <summary>
        /// this is a small font for the HUD...
        /// </summary>
        private SpriteFont smallfont;

        /// <summary>
        /// this is a the font used on the story screens between fights
        /// </summary>
        private SpriteFont storyfont;

        /// <summary>
        /// a blank texture used to draw plain colors
        /// </summary>
        private Texture2D blankTexture;

        #endregion

        #region screen manager stuff

        bool isInitialized;
        bool traceEnabled;
        public bool ContentLoaded;

        /// <summary>
        /// this is an array of all the active game screens
        /// </summary>
        private List<GameScreen> screens = new List<GameScreen>();

        /// <summary>
        /// this is a tmp array for updating the screens
        /// </summary>
        private List<GameScreen> screensToUpdate = new List<GameScreen>();

        /// <summary>
        /// thIS IS THE INPUT STATE OBJECT
        /// </summary>
        private InputState input = new InputState();

        /// <summary>
        /// this is the audio state var used for fades...how do you fade a song?
        /// </summary>
        private AudioFadeState MyAudioFadeState;

        public bool popupshowing = false;

        /// <summary>
        /// is the pause menu showing... because i have it open as a screen now, this will tell me to
        /// stop sending input to the background and on down the stack
        /// </summary>
        public bool PauseMenuShowing = false;

        public bool DojoPauseShowing = false;

        /// <summary>
        /// turns on the debug trace of the screen stack
        /// </summary>
        public bool TraceEnabled
        {
            get { return traceEnabled; }
            set { traceEnabled = value; }
        }
        #endregion

        #region sound timers

        /// <summary>
        /// sound timers
        /// </summary>
        private float hitsoundtimer = 0f;

        /// <summary>
        /// sound timers
        /// </summary>
        private float enemyhitsoundtimer = 0f;

        /// <summary>
        /// sound timers
        /// </summary>
        private float swooshsoundtimer = 0f;
        #endregion

        #region loading related sprite sheets
        /// <summary>
        /// the loading screen is a thing that does not need to be part of the content pipeline
        /// this allows it to be so by using this runtime loading function to bring in an
        /// xna texture2d
        /// </summary>
        private Texture2D loadingimage1;
        private Texture2D loadingimage2;
        private Texture2D loadingimage3;
        #endregion

        #region My visuals

        /// <summary>
        /// the XNA SpriteFont type for my main "Filco-Grotesque" font
        /// </summary>
        public SpriteFont Font
        {
            get { return font; }
        }

        /// <summary>
        /// the XNA spritebatch type handling all pixel-wise drawn stuff
        /// </summary>
        public SpriteBatch SpriteBatch
        {
            get { return spriteBatch; }
        }
        /// <summary>
        /// the XNA spritebatch type handling all render target drawn stuff
        /// </summary>
        public SpriteBatch SpriteBatchRenderer
        {
            get { return spriteBatchRenderer; }
        }

        /// <summary>
        /// the XNA SpriteFont type for my small hud font "smallest pixel 7"
        /// </summary>
        public SpriteFont SmallFont
        {
            get { return smallfont; }
        }

        /// <summary>
        /// the XNA SpriteFont type for my story font "Moire"
        /// </summary>
        public SpriteFont StoryFont
        {
            get { return storyfont; }
        }

        /// <summary>
        /// this is the standard square char spritesheet 24x24
        /// </summary>
        private List<Texture2D> characterSpriteSheets = new List<Texture2D>();

        /// <summary>
        /// the 8 rotation frames for each char
        /// </summary>
        public List<Texture2D> CharacterSpriteSheets
        {
            get { return characterSpriteSheets; }
        }

        /// <summary>
        /// the various humanoid sprite layers using 24x24 frames arranged as in the num versus
        /// </summary>
        private List<Texture2D> headSheet = new List<Texture2D>(3);

        /// <summary>
        /// the various humanoid sprite layers using 24x24 frames arranged as in the num versus
        /// </summary>
        public List<Texture2D> HeadSheet
        {
            get { return headSheet; }
        }

        /// <summary>
        /// the various humanoid sprite layers using 24x24 frames arranged as in the num versus
        /// </summary>
        private List<Texture2D> bodySheet = new List<Texture2D>(3);

        /// <summary>
        /// the various humanoid sprite layers using 24x24 frames arranged as in the num versus
        /// </summary>
        public List<Texture2D> BodySheet
        {
            get { return bodySheet; }
        }

        /// <summary>
        /// the various humanoid sprite layers using 24x24 frames arranged as in the num versus
        /// </summary>
        private List<Texture2D> legSheet = new List<Texture2D>(3);

        /// <summary>
        /// the various humanoid sprite layers using 24x24 frames arranged as in the num versus
        /// </summary>
        public List<Texture2D> LegSheet
        {
            get { return legSheet; }
        }

        /// <summary>
        /// the various humanoid sprite layers using 24x24 frames arranged as in the num versus
        /// </summary>
        private List<Texture2D> objectSheet = new List<Texture2D>(3);

        /// <summary>
        /// the various humanoid sprite layers using 24x24 frames arranged as in the num versus
        /// </summary>
        public List<Texture2D> ObjectSheet
        {
            get { return objectSheet; }
        }

        /// <summary>
        /// this is a small pixel drawn circular shadow that is used under the characters
        /// </summary>
        private Texture2D shadow;

        /// <summary>
        /// this is a small pixel drawn circular shadow that is used under the characters
        /// </summary>
        public Texture2D Shadow
        {
            get { return shadow; }
        }

        /// <summary>
        /// this is the background texture on the hizbollia continue screen
        /// </summary>
        private Texture2D hizbollialevelcompletebackground;

        /// <summary>
        /// this is the background texture on the hizbollia continue screen
        /// </summary>
        public Texture2D HizbolliaLevelCompleteBackGround
        {
            get { return hizbollialevelcompletebackground; }
        }

        /// <summary>
        /// this is the cut scene animations sheet
        /// </summary>
        private Texture2D cutscenesheet;

        /// <summary>
        /// this is the cut scene animations sheet
        /// </summary>
        public Texture2D CutSceneSheet
        {
            get
            {
                return cutscenesheet;
            }
        }

        /// <summary>
        /// the 32x26 hud icons sheet
        /// </summary>
        private Texture2D hudheadicons;

        /// <summary>
        /// the 32x26 hud icons sheet
        /// </summary>
        public Texture2D HUDHeadIcons
        {
            get { return hudheadicons; }
        }

        /// <summary>
        /// the loot spritesheet
        /// </summary>
        private Texture2D lootsheet;

        /// <summary>
        /// the loot spritesheet
        /// </summary>
        public Texture2D LootSheet
        {
            get { return lootsheet; }
        }

        /// <summary>
        /// an xna texture2d spritesheet translated runtime from the bmfc file
        /// </summary>
        private Texture2D dynamictextalphabet;

        /// <summary>
        /// an xna texture2d spritesheet translated runtime from the bmfc file
        /// </summary>
        public Texture2D DynamicTextAlphabet
        {
            get { return dynamictextalphabet; }
        }

        /// <summary>
        /// an xna texture2d spritesheet translated runtime from the bmfc file
        /// </summary>
        private Texture2D dynamictextglowalphabet;

        /// <summary>
        /// an xna texture2d spritesheet translated runtime from the bmfc file
        /// </summary>
        public Texture2D DynamicTextGlowAlphabet
        {
            get { return dynamictextglowalphabet; }
        }

        /// <summary>
        /// the button spritesheets for controller glyphs
        /// </summary>
        private Texture2D buttonsheet;

        /// <summary>
        /// the button spritesheets for controller glyphs
        /// </summary>
        public Texture2D ButtonSheet
        {
            get { return buttonsheet; }
        }

        /// <summary>
        /// xna texture for first loading image
        /// </summary>
        public Texture2D LoadingImage1
        {
            get { return loadingimage1; }
        }

        /// <summary>
        /// xna texture for second loading image
        /// </summary>
        public Texture2D LoadingImage2
        {
            get { return loadingimage2; }
        }

        /// <summary>
        /// xna texture for third loading image
        /// </summary>
        public Texture2D LoadingImage3
        {
            get { return loadingimage3; }
        }

        /// <summary>
        /// the 24x24 layer pixel sheet
        /// </summary>
        private Texture2D pixelsheet;

        /// <summary>
        /// the 24x24 layer pixel sheet
        /// </summary>
        public Texture2D PixelSheet
        {
            get { return pixelsheet; }
        }

        /// <summary>
        /// the popup character info card spritesheet
        /// 0) Dr Karate
        /// 1) Steroid Jackson
        /// 2) Kid Justice
        /// 3) Hella Fitzgerald
        /// 4) The Cuben
        /// 5) Beekeeper Blonde
        /// 6) OGrady
        /// 7) Preston Endecott
        /// 8) Dick Slick
        /// 9) Nanite Dengler
        /// 10) Ash Ketchem
        /// 11) Zot
        /// 12) Narnia Kodoshin
        /// 13) Wolfman Powell
        /// 14) Milkman
        /// 15) Last Boss
        /// 16) Rua 2.0
        /// 17) Jah Dih Jones
        /// 18) Sasquatch McGill
        /// 19) Amazingly Red Jones
        /// 20) Jaizz Hogarth
        /// 21) Bath Salt Bigelow
        /// 22) Generic Cube
        /// 23) Shorty Thumbs
        /// 24) Evil Clown
        /// </summary>
        private Texture2D cardsheet;
        /// <summary>
        /// the popup character info card spritesheet
        /// 0) Dr Karate
        /// 1) Steroid Jackson
        /// 2) Kid Justice
        /// 3) Hella Fitzgerald
        /// 4) The Cuben
        /// 5) Beekeeper Blonde
        /// 6) OGrady
        /// 7) Preston Endecott
        /// 8) Dick Slick
        /// 9) Nanite Dengler
        /// 10) Ash Ketchem
        /// 11) Zot
        /// 12) Narnia Kodoshin
        /// 13) Wolfman Powell
        /// 14) Milkman
        /// 15) Last Boss
        /// 16) Rua 2.0
        /// 17) Jah Dih Jones
        /// 18) Sasquatch McGill
        /// 19) Amazingly Red Jones
        /// 20) Jaizz Hogarth
        /// 21) Bath Salt Bigelow
        /// 22) Generic Cube
        /// 23) Shorty Thumbs
        /// 24) Evil Clown
        /// </summary>
        public Texture2D CardSheet
        {
            get { return cardsheet; }
        }

        /// <summary>
        /// a spritesheet of various images for different cut scenes
        /// </summary>
        private Texture2D cutscenecharactersheet;
        /// <summary>
        /// a spritesheet of various images for different cut scenes
        /// </summary>
        public Texture2D CutSceneCharacterSheet
        {
            get { return cutscenecharactersheet; }
        }

        /// <summary>
        /// the controller button glyph textures
        /// </summary>
        private Texture2D aButtonImage;
        private Texture2D bButtonImage;
        private Texture2D rbButtonImage;
        private Texture2D lbButtonImage;
        private Texture2D xButtonImage;
        private Texture2D yButtonImage;
        private Texture2D rtButtonImage;
        private Texture2D ltButtonImage;
        private Texture2D commaImage;
        private Texture2D plusImage;
        public Texture2D AButtonImage
        {
            get { return aButtonImage; }
        }
        public Texture2D BButtonImage
        {
            get { return bButtonImage; }
        }
        public Texture2D RBButtonImage
        {
            get { return rbButtonImage; }
        }
        public Texture2D LBButtonImage
        {
            get { return lbButtonImage; }
        }
        public Texture2D XButtonImage
        {
            get { return xButtonImage; }
        }
        public Texture2D YButtonImage
        {
            get { return yButtonImage; }
        }
        public Texture2D RTButtonImage
        {
            get { return rtButtonImage; }
        }
        public Texture2D LTButtonImage
        {
            get { return ltButtonImage; }
        }
        public Texture2D CommaImage
        {
            get { return commaImage; }
        }
        public Texture2D PlusImage
        {
            get { return plusImage; }
        }
        /// <summary>
        /// an xna texture for the sub title frame
        /// </summary>
        private Texture2D titleframetexture;
        public Texture2D titleFrameTexture
        {
            get { return titleframetexture; }
        }
        /// <summary>
        /// an xna texture for the main frame
        /// </summary>
        private Texture2D mainframetexture;
        public Texture2D mainFrameTexture
        {
            get { return mainframetexture; }
        }
        /// <summary>
        /// the XNA Effect type that allows us to use and tweak my hlsl shader program for b&w pixelate
        /// </summary>
        public Effect blackandwhiteeffect;
        /// <summary>
        /// the XNA Effect type that allows us to use and tweak my hlsl shader program for b&w pixelate
        /// </summary>
        public Effect BlackAndWhiteEffect
        {
            get { return blackandwhiteeffect; }
        }

        /// <summary>
        /// if i load the same sprite sheet twice, the 360 tries to load it twice, note the same working,
        /// and so it crashes out, this allows me to rig it to load only one source at a time
        /// </summary>
        private ContentManager fightscenecontentmanager;
        /// <summary>
        /// if i load the same sprite sheet twice, the 360 tries to load it twice, note the same working,
        /// and so it crashes out, this allows me to rig it to load only one source at a time
        /// </summary>
        public ContentManager FightSceneContentManager
        {
            get
            {
                return fightscenecontentmanager;
            }
        }

        /// <summary>
        /// the global content manager
        /// </summary>
        private ContentManager contentmanager;
        /// <summary>
        /// the global content manager
        /// </summary>
        public ContentManager ContentManager
        {
            get
            {
                return contentmanager;
            }
        }
        #endregion

        /// <summary>
        /// a pool of sound effect instances for when there may be more sounds than playable instances available
        /// </summary>
        public SoundEffectInstance[] soundEffectInstancePool = new SoundEffectInstance[10];
        public SoundEffectInstance ArmingBomb
        {
            get
            {
                return armingbomb;
            }
        }
        public SoundEffectInstance PulseInstance
        {
            get
            {
                return pulseinstance;
            }
        }
        public SoundEffectInstance WindInstance
        {
            get
            {
                return windinstance;
            }
        }
        public SoundEffectInstance HelicopterSoundInstance
        {
            get
            {
                return HelicopterSoundinstance;
            }
        }
        public SoundEffectInstance TooLateSoundInstance
        {
            get
            {
                return TooLateSoundinstance;
            }
        }
        public SoundEffectInstance DojoMasterVoiceOverSoundInstance
        {
            get
            {
                return DojoMasterVoiceOverSoundinstance;
            }
        }
        #region Initialization

        /// <summary>
        /// A default screen manager constructor which sets the EnabledGestures property to "none"
        /// b/c i am not using any touch sensitive technology like the Surface 360
        /// </summary>
        public ScreenManager(Game game)
            : base(game)
        {
            // We don't use any touch gestures yet.
            TouchPanel.EnabledGestures = GestureType.None;

            // here is where the static reference to me is set for all other classes to use
            Global.ScreenManager = this;
        }

        /// <summary>
        /// this is the initialize function
        /// </summary>
        public override void Initialize()
        {
            // in here we say "we are initialized", because this is the first time this object is referenced in the flow of the game...
            // in game1.cs, the components are all new'ed up at the beginning of the program...
            base.Initialize();
            isInitialized = true;

            // this is a fix for phantom signed in changes when on virtual xbox or other things...
            // we track the gamer names for each index on connection changes
            SignedInGamer.SignedIn += SignedInGamer_SignedIn;
            SignedInGamer.SignedOut += SignedInGamer_SignedOut;

            StartGamerServices();
        }


        /// <summary>
        /// Loads graphics content.
        /// this is the main function where the content is loaded to the game engine...
        /// once its loaded it stays there. ( i have some calls to unload it for use later... duh )
        /// </summary>
        protected override void LoadContent()
        {
            ContentManager content = Game.Content;
            contentmanager = content;
            fightscenecontentmanager = new ContentManager(Game.Services, "Content");

            // this is the manager for sprites themselves
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // this is the manager for sprites for the render targets...
            spriteBatchRenderer = new SpriteBatch(GraphicsDevice);

            // these are some of my main fonts
            font = content.Load<SpriteFont>("Fonts/SpriteFont1");
            pixelsheet = content.Load<Texture2D>("pixelsheet");
            smallfont = content.Load<SpriteFont>("Fonts/HudFont");
            storyfont = content.Load<SpriteFont>("Fonts/Moire");

            // this is a blank texture for use with the spritebatch code to draw colors instead of stuff
            blankTexture = content.Load<Texture2D>("blank");

            try
            {
                #region Loading level backgrounds - non streaming apparentlyaudio
                backgroundSound2[0] = content.Load<SoundEffect>("Audio2/Background2/sirens");
                backgroundSound2[1] = content.Load<SoundEffect>("Audio2/Background2/dracogenalarm");

                backgroundSound[0] = content.Load<SoundEffect>("Audio2/Background2/sirens");
                backgroundSound[1] = content.Load<SoundEffect>("Audio2/Background2/beach2");
                backgroundSound[2] = content.Load<SoundEffect>("Audio2/Background2/washing machine");
                backgroundSound[3] = content.Load<SoundEffect>("Audio2/Background2/rainandthunder");
                backgroundSound[4] = content.Load<SoundEffect>("Audio2/Background2/wind and birds");
                backgroundSound[5] = content.Load<SoundEffect>("Audio2/Background2/plumpper");
                backgroundSound[6] = content.Load<SoundEffect>("Audio2/Background2/wrestling");
                backgroundSound[7] = content.Load<SoundEffect>("Audio2/Background2/helicopter");
                backgroundSound[8] = content.Load<SoundEffect>("Audio2/Background2/slaughterhouse");
                backgroundSound[9] = content.Load<SoundEffect>("Audio2/Background2/subway");
                backgroundSound[10] = content.Load<SoundEffect>("Audio2/Background2/bikeroar");
                backgroundSound[11] = content.Load<SoundEffect>("Audio2/Background2/backgroundwind");
                HelicopterSoundinstance = backgroundSound[7].CreateInstance();
                HelicopterSoundinstance.IsLooped = true;
                #endregion
                
                /// <summary>
                /// sound effects
                /// </summary>
                pistolsound = content.Load<SoundEffect>("Audio2/Guns/gun1");
                elevatorsound = content.Load<SoundEffect>("Audio2/Doors/elevator");
                wrestlingbellsound = content.Load<SoundEffect>("Audio2/Misc/bellring");
                electricdooropeningsound = content.Load<SoundEffect>("Audio2/Doors/electricdoor");
                dooropeningsound = content.Load<SoundEffect>("Audio2/Doors/dooropen");
                cannonsound = content.Load<SoundEffect>("Audio2/Player Unique/explosion");

                /// <summary>
                /// sound effects
                /// </summary>
                cowsounds[0] = content.Load<SoundEffect>("Audio2/Misc/moo1");
                cowsounds[1] = content.Load<SoundEffect>("Audio2/Misc/moo2");
                crowsounds = content.Load<SoundEffect>("Audio2/Misc/caw1");
                projectilesoundmotocycle = content.Load<SoundEffect>("Audio2/Misc/motorcycle2");
                projectilesoundmolotov = content.Load<SoundEffect>("Audio2/Misc/molotov");
                spiketrapsound = content.Load<SoundEffect>("Audio2/Misc/spike");
                steamtrapsound = content.Load<SoundEffect>("Audio2/Misc/steam");

                /// <summary>
                /// sound effects
                /// </summary>
                savecomplete = content.Load<SoundEffect>("Audio2/Chimes/save");
                savenotallowed = content.Load<SoundEffect>("Audio2/Chimes/notallowed");
                screamsound = content.Load<SoundEffect>("Audio2/Misc/hitandscream");
                
                /// <summary>
                /// sound effects
                /// </summary>
                clicksounds[0] = content.Load<SoundEffect>("Audio2/Clicks/click1");
                clicksounds[1] = content.Load<SoundEffect>("Audio2/Clicks/click2");
                clicksounds[2] = content.Load<SoundEffect>("Audio2/Clicks/click3");
                clicksounds[3] = content.Load<SoundEffect>("Audio2/Clicks/click4");
                clicksounds[4] = content.Load<SoundEffect>("Audio2/Clicks/click5");

                /// <summary>
                /// sound effects
                /// </summary>
                pulse = content.Load<SoundEffect>("Audio2/Player Unique/pulse");
                pulseinstance = pulse.CreateInstance();
                pulseinstance.Volume = .2f * Global.SoundEffectsVolume;
                pulseinstance.IsLooped = true;

                /// <summary>
                /// sound effects
                /// </summary>
                windinstance = this.backgroundSound[11].CreateInstance();
                windinstance.Volume = 1f * Global.SoundEffectsVolume;
                windinstance.IsLooped = true;

                /// <summary>
                /// sound effects
                /// </summary>
                shootsounds[0] = content.Load<SoundEffect>("Audio2/Guns/gun1");
                shootsounds[1] = content.Load<SoundEffect>("Audio2/Guns/flame thrower sound");

                /// <summary>
                /// sound effects
                /// </summary>
                explosionsounds[0] = content.Load<SoundEffect>("Audio2/Player Unique/explosion");

                /// <summary>
                /// sound effects
                /// </summary>
                footstepsounds[0] = content.Load<SoundEffect>("Audio2/Footsteps/footstep1");
                footstepsounds[1] = content.Load<SoundEffect>("Audio2/Footsteps/footstep2");

                /// <summary>
                /// sound effects
                /// </summary>
                armbomb = content.Load<SoundEffect>("Audio2/Misc/armbomb1");
                armingbomb = armbomb.CreateInstance();

                /// <summary>
                /// sound effects
                /// </summary>
                enemydash = content.Load<SoundEffect>("Audio2/EnemyAttacks/enemydash");
                enemystab = content.Load<SoundEffect>("Audio2/EnemyAttacks/enemystab");
                enemystomp = content.Load<SoundEffect>("Audio2/EnemyAttacks/enemystomp");
                enemywave = content.Load<SoundEffect>("Audio2/EnemyAttacks/enemywave");
                enemythrowgrenade = content.Load<SoundEffect>("Audio2/EnemyAttacks/throw grenade");
                enemybigfootstep = content.Load<SoundEffect>("Audio2/EnemyAttacks/enemybigfootstep");
                beesting = content.Load<SoundEffect>("Audio2/Player Unique/beesting");

                /// <summary>
                /// sound effects
                /// </summary>
                swooshsounds[0] = content.Load<SoundEffect>("Audio2/Swoosh/swoosh1");
                swooshsounds[1] = content.Load<SoundEffect>("Audio2/Swoosh/swoosh2");
                swooshsounds[2] = content.Load<SoundEffect>("Audio2/Swoosh/swoosh3");
                swooshsounds[3] = content.Load<SoundEffect>("Audio2/Swoosh/swoosh4");
                swooshsounds[4] = content.Load<SoundEffect>("Audio2/Swoosh/swoosh5");
                swooshsounds[5] = content.Load<SoundEffect>("Audio2/Swoosh/swoosh6");
                swooshsounds[6] = content.Load<SoundEffect>("Audio2/Swoosh/swoosh7");
                swordswooshsounds[0] = content.Load<SoundEffect>("Audio2/Swoosh/swordswoosh1");
                swordswooshsounds[1] = content.Load<SoundEffect>("Audio2/Swoosh/swordswoosh2");
                swordswooshsounds[2] = content.Load<SoundEffect>("Audio2/Swoosh/swordswoosh3");
                swordswooshsounds[3] = content.Load<SoundEffect>("Audio2/Swoosh/swordswoosh4");
                swordswooshsounds[4] = content.Load<SoundEffect>("Audio2/Swoosh/swordswoosh5");
                flashswooshsounds[0] = content.Load<SoundEffect>("Audio2/Swoosh/flashswoosh1");
                bikeswooshsounds[0] = content.Load<SoundEffect>("Audio2/Swoosh/bikeswoosh1");

                /// <summary>
                /// sound effects
                /// </summary>
                kisssounds[0] = content.Load<SoundEffect>("Audio2/Player Unique/kiss");

                /// <summary>
                /// sound effects
                /// </summary>
                baseballsounds[0] = content.Load<SoundEffect>("Audio2/Misc/baseballhit");
                baseballsounds[1] = content.Load<SoundEffect>("Audio2/Misc/baseballhit2");
                baseballsounds[2] = content.Load<SoundEffect>("Audio2/Misc/baseballhit3");

                /// <summary>
                /// sound effects
                /// </summary>
                beesounds[0] = content.Load<SoundEffect>("Audio2/Player Unique/bees1");
                beesounds[1] = content.Load<SoundEffect>("Audio2/Player Unique/bees2");
                beesounds[2] = content.Load<SoundEffect>("Audio2/Player Unique/bees3");
                beesounds[3] = content.Load<SoundEffect>("Audio2/Player Unique/bees4");
                beeswarmsound = content.Load<SoundEffect>("Audio2/Player Unique/beeswarm");
                bombtimersound = content.Load<SoundEffect>("Audio2/Player Unique/bombtimer");
                bombexplodesound = content.Load<SoundEffect>("Audio2/Player Unique/explosion");
                backbreakersound = content.Load<SoundEffect>("Audio2/Player Unique/backbreaker");
                pistolsound = content.Load<SoundEffect>("Audio2/Guns/gun1");
                lucitesound = content.Load<SoundEffect>("Audio2/Guns/lucite");
                fireballsound = content.Load<SoundEffect>("Audio2/Player Unique/fireball");
                silencedgunsound = content.Load<SoundEffect>("Audio2/Guns/silencedgun");
                phoenixsound = content.Load<SoundEffect>("Audio2/Misc/phoenix");
                bombtick = content.Load<SoundEffect>("Audio2/Misc/bombtick");
                sawcontact = content.Load<SoundEffect>("Audio2/Misc/sawcontact");
                swamiwarp = content.Load<SoundEffect>("Audio2/Misc/swamiwarp");
                RUAdash = content.Load<SoundEffect>("Audio2/Swoosh/RUAdash");
                RUApixie = content.Load<SoundEffect>("Audio2/Misc/RUAfairy_sparkle");
                RUApixiespinkick = content.Load<SoundEffect>("Audio2/Misc/RUAjump_sparkle");
                firering = content.Load<SoundEffect>("Audio2/Misc/firering");

                /// <summary>
                /// sound effects
                /// </summary>
                hitsounds[0] = content.Load<SoundEffect>("Audio2/Hits/hit1");
                hitsounds[1] = content.Load<SoundEffect>("Audio2/Hits/hit2");
                hitsounds[2] = content.Load<SoundEffect>("Audio2/Hits/hit3");
                hitsounds[3] = content.Load<SoundEffect>("Audio2/Hits/hit4");
                hitsounds[4] = content.Load<SoundEffect>("Audio2/Hits/hit5");
                hitsounds[5] = content.Load<SoundEffect>("Audio2/Hits/hit6");
                hitsounds[6] = content.Load<SoundEffect>("Audio2/Hits/hit7");
                hitsounds[7] = content.Load<SoundEffect>("Audio2/Hits/hit8");
                hitsounds[8] = content.Load<SoundEffect>("Audio2/Hits/hit9");
                hitsounds[9] = content.Load<SoundEffect>("Audio2/Hits/hit10");
                hitsounds[10] = content.Load<SoundEffect>("Audio2/Hits/hit11");
                hitsounds[11] = content.Load<SoundEffect>("Audio2/Hits/hit12");
                hitsounds[12] = content.Load<SoundEffect>("Audio2/Hits/hit13");
                tasehitsound = content.Load<SoundEffect>("Audio2/Hits/shock3");

                /// <summary>
                /// sound effects
                /// </summary>
                jumpsounds[0] = content.Load<SoundEffect>("Audio2/Jumps/jump1");
                jumpsounds[1] = content.Load<SoundEffect>("Audio2/Jumps/jump2");
                jumpsounds[2] = content.Load<SoundEffect>("Audio2/Jumps/jump3");
                jumpsounds[3] = content.Load<SoundEffect>("Audio2/Jumps/jump4");
                jumpsounds[4] = content.Load<SoundEffect>("Audio2/Jumps/jump5");
                jumpsounds[5] = content.Load<SoundEffect>("Audio2/Jumps/jump6");

                /// <summary>
                /// sound effects
                /// </summary>
                playeruniquesounds[0] = content.Load<SoundEffect>("Audio2/Player Unique/drawtaser1");
                playeruniquesounds[1] = content.Load<SoundEffect>("Audio2/Player Unique/stomp1");
                playeruniquesounds[2] = content.Load<SoundEffect>("Audio2/Player Unique/footstomp");
                playeruniquesounds[3] = content.Load<SoundEffect>("Audio2/Player Unique/psychicpush");

                /// <summary>
                /// sound effects
                /// </summary>
                wiggle = content.Load<SoundEffect>("Audio2/Misc/sfx-blip1");
                oncollectsounds[0] = content.Load<SoundEffect>("Audio2/Chimes/collectsound3");
                oncollectsounds[1] = content.Load<SoundEffect>("Audio2/Chimes/collectsound4");
                oncollectsounds[2] = content.Load<SoundEffect>("Audio2/Chimes/collectsound5");
                oncollectsounds[3] = content.Load<SoundEffect>("Audio2/Chimes/25hitchain");
                levelup = content.Load<SoundEffect>("Audio2/Chimes/power up 1");
                blip1 = content.Load<SoundEffect>("Audio2/Chimes/blip2");
                splash1 = content.Load<SoundEffect>("Audio2/Chimes/splash1");
                exit1 = content.Load<SoundEffect>("Audio2/Chimes/exit1");
                exit2 = content.Load<SoundEffect>("Audio2/Chimes/exit5");
                surge = content.Load<SoundEffect>("Audio2/Misc/surge");
                readySound = content.Load<SoundEffect>("Audio2/Chimes/collectsound5");
                readysound2 = content.Load<SoundEffect>("Audio2/Chimes/pickup");

                longswoosh = content.Load<SoundEffect>("Audio2/Misc/longswoosh");
                drillsound = content.Load<SoundEffect>("Audio2/Misc/drillsound");
                milkbotlaser = content.Load<SoundEffect>("Audio2/EnemyAttacks/milkbotlaser");
                milkbotrockets = content.Load<SoundEffect>("Audio2/EnemyAttacks/milkbotrockets");
                milkbotskyrockets = content.Load<SoundEffect>("Audio2/EnemyAttacks/milkbotskyrockets");
                tractorbeam = content.Load<SoundEffect>("Audio2/Misc/tractorbeam");
                tractorbeamon = content.Load<SoundEffect>("Audio2/Misc/tractorbeamon");
                shiparrives = content.Load<SoundEffect>("Audio2/Misc/shiparrives");
                shipdeparts = content.Load<SoundEffect>("Audio2/Misc/shipdeparts");
                alientransform = content.Load<SoundEffect>("Audio2/Misc/alientransform");
                chopchophiyaweak = content.Load<SoundEffect>("Audio2/EnemyAttacks/hiyaweak");
                chopchophiyastrong = content.Load<SoundEffect>("Audio2/EnemyAttacks/hiyastrong2");
                comeon = content.Load<SoundEffect>("Audio2/Misc/comeon");
                rageroar = content.Load<SoundEffect>("Audio2/Misc/rageroar");
                specialempty = content.Load<SoundEffect>("Audio2/Misc/specialempty");
                blockblow = content.Load<SoundEffect>("Audio2/Misc/blockblow");
                gong = content.Load<SoundEffect>("Audio2/Misc/gong");

                TooLateSound = content.Load<SoundEffect>("Audio2/Misc/youaretoolate");
                TooLateSoundinstance = TooLateSound.CreateInstance();
                DojoMasterVoiceOverSound = content.Load<SoundEffect>("Audio2/Misc/dojomastervoiceover2");
                DojoMasterVoiceOverSoundinstance = DojoMasterVoiceOverSound.CreateInstance();

            }
            catch (Exception exceptionthing)
            {
            }

            aButtonImage = content.Load<Texture2D>("Graphics/Buttons/abutton");
            bButtonImage = content.Load<Texture2D>("Graphics/Buttons/bbutton");
            lbButtonImage = content.Load<Texture2D>("Graphics/Buttons/lbbutton");
            rbButtonImage = content.Load<Texture2D>("Graphics/Buttons/rbbutton");
            ltButtonImage = content.Load<Texture2D>("Graphics/Buttons/ltbutton");
            rtButtonImage = content.Load<Texture2D>("Graphics/Buttons/rtbutton");
            xButtonImage = content.Load<Texture2D>("Graphics/Buttons/xbutton");
            yButtonImage = content.Load<Texture2D>("Graphics/Buttons/ybutton");
            commaImage = content.Load<Texture2D>("Graphics/Buttons/comma");
            plusImage = content.Load<Texture2D>("Graphics/Buttons/plus");
            titleframetexture = content.Load<Texture2D>("Graphics/StatsScreen/smallframe");
            mainframetexture = content.Load<Texture2D>("Graphics/StatsScreen/bigframe");

            // this is the (effect) file i wrote for doing the black and white, or really any pixelate style thing...
            blackandwhiteeffect = content.Load<Effect>("Effects/BlackAndWhite");
            buttonsheet = content.Load<Texture2D>("buttonsheet");

            // this is the 32x26 4 state card sprite sheet, use the variable Global.zindex to drive it
            cardsheet = content.Load<Texture2D>("cardspritesheet");

            cutscenecharactersheet = content.Load<Texture2D>("cutscene characters");
            #region Standard Player Right heading textures ordered how they join the game (super character not used there except for text)

            Texture2D tmpcharacterSpriteSheet;

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/drkarate2");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/steroid jackson");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/female beekeeper 2");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/woman4");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/cuben2");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/kid2");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/preston endicott");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/elcapitan");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/dengler2");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/ash");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/zotmeister");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/kodoshin2");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/wolfman");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/milkman");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/last boss");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/rua2.0");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/green mohamed");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/red mohamed 3");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/gold mohamed");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/al hazardous");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/bathsaltzombie");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/evilclown");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            tmpcharacterSpriteSheet = content.Load<Texture2D>("Graphics/Players/pumpkinhead");
            CharacterSpriteSheets.Add(tmpcharacterSpriteSheet);

            #endregion

            Texture2D tmpspriteSheet;

            #region my humanoid spritesheets ordered by use head, body, leg...

            tmpspriteSheet = content.Load<Texture2D>("headsheetsmall");
            HeadSheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("headsheetbig");
            HeadSheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("headsheethuge");
            HeadSheet.Add(tmpspriteSheet);

            tmpspriteSheet = content.Load<Texture2D>("bodysheetsmall1");
            BodySheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("bodysheetsmall2");
            BodySheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("bodysheethuge");
            BodySheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("bodysheetsmallhizbollia");
            BodySheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("bodysheethuge_tlm");
            BodySheet.Add(tmpspriteSheet);

            tmpspriteSheet = content.Load<Texture2D>("legsheetsmall");
            LegSheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("legsheethuge");
            LegSheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("legsheethuge_tlm");
            LegSheet.Add(tmpspriteSheet);

            tmpspriteSheet = content.Load<Texture2D>("projectilesheet");
            ObjectSheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("projectilesheet_tlm");
            ObjectSheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("objectsheet1");
            ObjectSheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("objectsheet1_tlm");
            ObjectSheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("objectsheet2");
            ObjectSheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("objectsheet hizbollia");
            ObjectSheet.Add(tmpspriteSheet);
            tmpspriteSheet = content.Load<Texture2D>("objectsheet2_tlm");
            ObjectSheet.Add(tmpspriteSheet);
            Global.CreateAnimationManager();
            #endregion

            #region empty bits or their total blenders...
            lootsheet = content.Load<Texture2D>("newlootsheet");
            #endregion
            #region random little blobs, shadow, some key HUD pieces, the lil spike thing, xp bar pieces... some other tmp stuff
            shadow = content.Load<Texture2D>("Graphics/Overlays/Shadow");
            hizbollialevelcompletebackground = content.Load<Texture2D>("Hizbollia/hizbollia continue screen");
            #endregion
            #region the HUD icon headstrip - for the game play hud
            hudheadicons = content.Load<Texture2D>("headstrip");
            #endregion
            #region cut scene sheet
            cutscenesheet = content.Load<Texture2D>("CutSceneSpriteSheet");
            #endregion
            #region loading screen
            loadingimage1 = content.Load<Texture2D>("Graphics/Titles/LoadingScreen");
            loadingimage2 = content.Load<Texture2D>("Graphics/Titles/LoadingScreen2");
            loadingimage3 = content.Load<Texture2D>("Graphics/Titles/LoadingScreen3");
            #endregion
            #region my runtime translated dynamic text font
            dynamictextalphabet = content.Load<Texture2D>("Graphics/StatsScreen/dynamictexttexture");
            dynamictextglowalphabet = content.Load<Texture2D>("Graphics/StatsScreen/dynamictextglowtexture");
            #endregion

            #region make sure all the screens (that are not lost) are loaded
            foreach (GameScreen screen in screens)
            {
                screen.LoadContent();
            }
            #endregion

            #region load engine and related data on 360, it crashes the version 1.1 windows game so we have to leave for the update - it diasables the XACT faders if its not there
            try
            {
                // load the engine...
                engine = new AudioEngine(@"Content\FPAudio.xgs");

                // load the soundbank...
                soundBank = new SoundBank(engine, @"Content\Sound Bank.xsb");

                // load the wavebank...
                waveBank = new WaveBank(engine, @"Content\Wave Bank.xwb", 0, 4);
                engine.Update();

                // get the music category....
                musicCategory = engine.GetCategory("Music");
            }
            catch (Exception exceptionthing) { }
            #endregion

            ContentLoaded = true;
        }


        /// <summary>
        /// this is the unload call for some sprites which are not needed for a period of time
        /// is it necessary to unload anything? ever?
        /// </summary>
        protected override void UnloadContent()
        {
            foreach (GameScreen screen in screens)
            {
                screen.UnloadContent();
            }
        }

        #endregion


        #region DrawableGameComponent Update and Draw

        /// <summary>
        /// Allows each screen to run logic.
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Update(GameTime gameTime)
        {
            Global.FrameCount++;
            // Read the keyboard and gamepad.
            input.Update();

            // Make a copy of the master screen list, to avoid confusion if
            // the process of updating one screen adds or removes others.
            screensToUpdate.Clear();
            foreach (GameScreen screen in screens)
                screensToUpdate.Add(screen);

            bool isOtherScreenActive = !Game.IsActive;
            bool isCoveredByOtherScreen = false;

            // Loop as long as there are screens waiting to be updated.
            popupshowing = false;
            while (screensToUpdate.Count > 0)
            {
                // Pop the topmost screen off the waiting list.
                GameScreen screen = screensToUpdate[screensToUpdate.Count - 1];

                screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

                // Update the screen.
                screen.Update(gameTime, isOtherScreenActive, isCoveredByOtherScreen);

                if (screen.ScreenState == ScreenState.TransitionOn ||
                    screen.ScreenState == ScreenState.Active)
                {
                    // If this is the first active screen we came across,
                    // give it a chance to handle input.
                    if (!isOtherScreenActive)
                    {
                        screen.HandleInput(input);

                        isOtherScreenActive = true;
                    }

                    // If this is an active non-popup, inform any subsequent
                    // screens that they are covered by it.
                    if (!screen.IsPopup)
                        isCoveredByOtherScreen = true;
                    else
                        popupshowing = true;
                }
            }

            // Print debug trace?
            if (traceEnabled)
                TraceScreens();
        }


        /// <summary>
        /// Prints a list of all the screens, for debugging.
        /// </summary>
        void TraceScreens()
        {
            List<string> screenNames = new List<string>();

            foreach (GameScreen screen in screens)
                screenNames.Add(screen.GetType().Name);

            Debug.WriteLine(string.Join(", ", screenNames.ToArray()));
        }


        /// <summary>
        /// Tells each screen to draw itself.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            try
            {
                foreach (GameScreen screen in screens)
                {
                    if (screen.ScreenState == ScreenState.Hidden)
                        continue;

                    screen.Draw(gameTime);
                }
            }
            // i found a stupid intermittent problem where the collection is getting modified as a 
            // result of the currently painted screens doing an add remove thing... not sure how to avoid
            // it happening because i think its just asynchronous, so there will be a gap.
            // instead of knowing 100% factually that an item is being removed to trigger this... i ignore it here
            // because it randomly happens as often as twice a minute in my development which seems overwhelming,
            // but in testing its nothing... Its just dependent on the framerate to be that well timed...
            catch (InvalidOperationException)
            {
                // hack to get rid of the error...
            }
        }

        #endregion


        #region screen and audio processing


        /// <summary>
        /// this is the code which starts the character select screen... its kind of silly but
        /// used within the next scene menu
        /// </summary>
        public void StartCharacterSelectScreen()
        {
            AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
        }



        /// <summary>
        /// Adds a new screen to the screen manager.
        /// </summary>
        /// <param name="screen"></param>
        /// <param name="controllingPlayer"></param>
        public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer = null)
        {
            screen.ControllingPlayer = controllingPlayer;
            screen.ScreenManager = this;
            screen.IsExiting = false;

            // If we have a graphics device, tell the screen to load content.
            if (isInitialized)
            {
                screen.LoadContent();
            }

            screens.Add(screen);

            // update the TouchPanel to respond to gestures this screen is interested in
            TouchPanel.EnabledGestures = screen.EnabledGestures;
        }


        /// <summary>
        /// Removes a screen from the screen manager. You should normally
        /// use GameScreen.ExitScreen instead of calling this directly, so
        /// the screen can gradually transition off rather than just being
        /// instantly removed.
        /// </summary>
        /// <param name="screen"></param>
        public void RemoveScreen(GameScreen screen)
        {
            // If we have a graphics device, tell the screen to unload content.
            if (isInitialized)
            {
                screen.UnloadContent();
            }

            screens.Remove(screen);
            screensToUpdate.Remove(screen);

            // if there is a screen still in the stack, update the TouchPanel
            // to respond to gestures that screen is interested in.
            if (screens.Count > 0)
            {
                TouchPanel.EnabledGestures = screens[screens.Count - 1].EnabledGestures;
            }
        }


        /// <summary>
        /// this is the pay screen function that is called any time a full version locked area
        /// is encountered.
        /// </summary>
        public void AddBuyScreen()
        {
            string message;

            // if settings allow it, ask if they want to buy the game or select new character, exit (no trial mode)
            if (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One).CanBuyGame())
            {
                message = "This is as far as you can go in trial mode. \nBuy the game to unlock all levels and modes?";
                BuyMessageBoxScreen messageBox = new BuyMessageBoxScreen(message);
                messageBox.Accepted += BuyGameMessageBoxAccepted;
                AddScreen(messageBox, LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            }
            // if settings do not allow it - generic game screen only you cant buy it...
            else
            {
                message = "This is as far as you can go in trial mode. \nSign in with an account that allows purchasing to buy.";
                CantBuyMessageBoxScreen messageBox = new CantBuyMessageBoxScreen(message);
                messageBox.Accepted += CantBuyGameMessageBoxAccepted;
                AddScreen(messageBox, LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            }
        }

        /// <summary>
        /// this function starts the modelocked message box, when a player chooses a lobby mode
        /// they are not eligible to play yet
        /// </summary>
        public void AddModeLockedBuyScreen()
        {
            string message;

            // if settings allow it, ask if they want to buy the game or select new mode (no trial limits...)
            if (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One).CanBuyGame())
            {
                message = "This mode is only available in the full version. \nBuy the game to unlock all levels and modes?";
                ModeLockedMessageBoxScreen messageBox = new ModeLockedMessageBoxScreen(message);
                messageBox.Accepted += BuyGameMessageBoxAccepted;
                AddScreen(messageBox, LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            }
            // if settings do not allow it - generic game screen only you cant buy it...
            else
            {
                message = "This mode is only available in the full version. \nSign in with an account that allows purchasing to buy.";
                CantBuyMessageBoxScreen messageBox = new CantBuyMessageBoxScreen(message, true, false);
                messageBox.Accepted += CantBuyGameMessageBoxAccepted;
                AddScreen(messageBox, LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            }
        }

        /// <summary>
        /// this function is called when the player accepts the buy dialog
        /// </summary>
        private void BuyGameMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            if (LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One).CanBuyGame())
            {
                try
                {
                }
                catch { };
            }
        }
        private void CantBuyGameMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
        }


        /// <summary>
        /// tells every screen to exit
        /// </summary>
        public void ExitScreens()
        {

            foreach (GameScreen screen in screens)
            {
                screen.ExitScreen();
            }

        }
        public void TryExitScreens()
        {
            foreach (GameScreen screen in screens)
            {
                try
                {
                    screen.ExitScreen();
                }
                catch
                {
                }
            }

        }
        /// <summary>
        /// this is the first screen loaded at startup
        /// </summary>
        public void StartWithoutSaveDevice()
        {
            AddScreen(new MainMenuScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
        }
        /// <summary>
        /// Expose an array holding all the screens.  We return a copy rather
        /// than the real master list, because screens should only ever be added
        /// or removed using the AddScreen and RemoveScreen methods.
        /// </summary>
        public GameScreen[] GetScreens()
        {
            return screens.ToArray();
        }


        public void GetGamers()
        {
        }

        /// <summary>
        /// gives a text of the program in the player's language. the texts are written in
        /// english, the one language the game has (its language options are all english),
        /// so the text is its own translation.
        /// </summary>
        public string ReadLanguageText(string section, string text)
        {
            return text;
        }

        /// <summary>
        /// starts the cut scene animation for the given scene number
        /// </summary>
        public void StartCutSceneAnimation(PlayerIndex playerindex, int scenenumber, bool skippable = false)
        {
            switch (scenenumber)
            {
                case 0:

                    AddScreen(new AnimationScreen(), null);

                    break;
                case 1:

                    AddScreen(new AnimationScreen2(), null);

                    break;
                case 2:

                    AddScreen(new AnimationScreen3(false), null);

                    break;
                case 3:

                    AddScreen(new AnimationScreen4(), null);
                    break;
                case 4:
                    AddScreen(new CutsceneGoToTheCity(false), null);

                    break;
                case 5:
                    AddScreen(new CutSceneOGradyJoins(), null);

                    break;
                case 6:
                    AddScreen(new CutSceneWantedPoster(playerindex, 1f), null);
                    break;
                case 7:
                    AddScreen(new CutSceneGigglesNote(playerindex, 1f), null);
                    break;
                case 8:
                    AddScreen(new CutsceneMayorsPressConference(playerindex, 1f), null);
                    break;
                case 9:
                    AddScreen(new CutSceneNewspaper(playerindex), null);
                    break;
                case 10:
                    AddScreen(new CutSceneEstablishBoardroom("DR KARATE INTRO"), null);
                    break;
                case 11:
                    AddScreen(new CutSceneIntro(true, false), null);
                    break;
                case 12:
                    AddScreen(new CutSceneBoardroomIntros("DR KARATE INTRO"), null);
                    break;
                case 13:
                    AddScreen(new CutSceneBoardroomIntros("STEROID JACKSON INTRO"), null);
                    break;
                case 14:
                    AddScreen(new CutSceneBoardroomIntros("HELLA FISTGERALD INTRO"), null);
                    break;
                case 15:
                    AddScreen(new CutSceneBoardroomIntros("BEEKEEPER INTRO"), null);
                    break;
                case 16:
                    AddScreen(new CutSceneBoardroomIntros("KID JUSTICE INTRO"), null);
                    break;
                case 17:
                    AddScreen(new CutSceneBoardroomIntros("OGRADY INTRO"), null);
                    break;
                case 18:
                    AddScreen(new CutSceneBoardroomIntros("PRESTON INTRO"), null);
                    break;
                case 19:
                    AddScreen(new CutSceneBoardroomIntros("DECAPITAN INTRO"), null);
                    break;
                case 20:
                    AddScreen(new CutSceneBoardroomIntros("ANARCHY INTRO"), null);
                    break;
                case 21:
                    AddScreen(new CutSceneEstablishBoardroom("DR KARATE INTRO"), null);
                    break;
                case 22:
                    AddScreen(new CutSceneEstablishBoardroom("STEROID JACKSON INTRO"), null);
                    break;
                case 23:
                    AddScreen(new CutSceneEstablishBoardroom("OGRADY INTRO"), null);
                    break;

                case 24:
                    AddScreen(new CutSceneBoardroomIntros("ZOT INTRO"), null);
                    break;

                case 25:
                    AddScreen(new CutSceneBoardroomIntros("STEVEN INTRO"), null);
                    break;
                case 26:
                    AddScreen(new CutSceneBoardroomIntros("ASH INTRO"), null);
                    break;
                case 27:
                    AddScreen(new CutSceneBoardroomIntros("KODOSHIN INTRO"), null);
                    break;
                case 28:
                    AddScreen(new CutSceneChopChopDefeated(skippable), null);
                    break;
                case 29:
                    AddScreen(new CutSceneMothershipOverCity(skippable), null);
                    break;
                case 30:
                    AddScreen(new CutSceneNewspaper4(playerindex, false), null);
                    break;
                case 31:
                    AddScreen(new CutSceneChopChopHint1(playerindex, 1f), null);
                    break;
                case 32:
                    AddScreen(new CutSceneChopChopHint2(playerindex, 1f), null);
                    break;
                case 33:
                    AddScreen(new CutSceneChopChopHint1(playerindex, 1f), null);
                    break;
                case 34:
                    AddScreen(new CutSceneMilkmanDies(), null);
                    break;
            }
        }


        /// <summary>
        /// Informs all screens that the level is starting up...
        /// </summary>
        public void TriggerFight()
        {
            foreach (GameScreen screen in screens)
            {
                screen.TriggerFight();
            }
        }

        /// <summary>
        /// Informs all screens that they are starting up...
        /// </summary>
        public void TriggerMap()
        {
            foreach (GameScreen screen in screens)
            {
                screen.TriggerMap();
            }
        }
        /// <summary>
        /// informs all screens to exit the game... should really find a way to do this
        /// in the pause screen where all vars are still accessible...
        /// </summary>
        public void QuitGame()
        {
            foreach (GameScreen screen in screens)
            {
                screen.QuitGame();
            }
        }

        #region Sound Related Code

        /// <summary>
        /// this plays the first simple sound effect for the launch menu
        /// </summary>
        public void PlayBlip1()
        {
            PlaySound(blip1, 1f * Global.SoundEffectsVolume, 0f, 0f);
        }

        /// <summary>
        /// this plays the ceiling crusher sound effect
        /// </summary>
        public void PlaySurge()
        {
            PlaySound(surge, 0.5f * Global.SoundEffectsVolume, 0f, 0f);
        }

        /// <summary>
        /// plays one of the exit sounds...
        /// </summary>
        /// <param name="exitnumber"></param>
        public void PlayExit(int exitnumber)
        {
            if (exitnumber == 1) PlaySound(exit1, 0.5f * Global.SoundEffectsVolume, 0f, 0f);
            if (exitnumber == 2) PlaySound(exit2, 0.5f * Global.SoundEffectsVolume, 0f, 0f);
        }

        /// <summary>
        /// plays a sound effect with the pan clamped to the valid range
        /// </summary>
        public void PlaySound(SoundEffect whichsound, float vol, float pitch = 0f, float pan = 0f, bool superfluous = false, bool hit = false, bool enemyhit = false, bool swoosh = false)
        {
            if (pan > 1f) pan = 1f;
            if (pan < -1f) pan = -1f;
            try
            {
                whichsound.Play(vol, pitch, pan);
            }
            catch (Exception exe) { };
        }
        #endregion

        #region screen fading and stuff

        /// <summary>
        /// this function basically fades to black, it is called as black on an fading alpha
        /// from the main game to all the others
        /// </summary>
        /// <param name="alpha"></param>
        public void FadeBackBufferToBlack(float alpha)
        {
            Viewport viewport = GraphicsDevice.Viewport;

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null);

            spriteBatch.Draw(blankTexture,
                             new Rectangle(0, 0, viewport.Width, viewport.Height),
                             new Rectangle(4, 1, 1, 1),
                             Color.Black * alpha);

            spriteBatch.End();
        }

        /// <summary>
        /// this function updates all the sound effects when we are fading in or out...
        /// 
        /// the game may or may not have a media player music being played by the user...
        /// if he does... it will fade that out rather than xact cue music...
        /// xact cue music is our own xact team mixes...
        /// 
        /// </summary>
        public void UpdateAudio()
        {
            try
            {
                if (MyAudioFadeState == AudioFadeState.NotFading)
                {
                    return;
                }
                if (MyAudioFadeState == AudioFadeState.FadingIn)
                {
                    return;
                }
                else if (MyAudioFadeState == AudioFadeState.FadingOut)
                {
                    // these variables keep track of so we know when to kill the faders off
                    if (!MediaPlayerFadeComplete)
                        FadeMediaPlayerVolume(MusicFadeAmount);
                    if (!XactFadeComplete)
                        FadeXactVolume(MusicFadeAmount);
                    if (!SoundEffectFadeComplete)
                        FadeSoundEffectVolume(AudioFadeAmount);
                    if (!SecondaryBackgroundSoundFadeComplete)
                        FadeSecondaryBackgroundSoundVolume(AudioFadeAmount);

                    // if all of these are complete... turn off the faders
                    if (MediaPlayerFadeComplete && XactFadeComplete && SoundEffectFadeComplete && SecondaryBackgroundSoundFadeComplete)
                        MyAudioFadeState = ScreenManager.AudioFadeState.NotFading;
                }
                else if (MyAudioFadeState == AudioFadeState.FadingOutJustMusic)
                {
                    if (!MediaPlayerFadeComplete)
                        FadeMediaPlayerVolume(MusicFadeAmount);
                    if (!XactFadeComplete)
                        FadeXactVolume(MusicFadeAmount);

                    if (MediaPlayerFadeComplete && XactFadeComplete)
                        MyAudioFadeState = ScreenManager.AudioFadeState.NotFading;
                }
            }
            catch (Exception exe) { };
        }

        #region Fader Functions
        /// <summary>
        /// this starts fade in
        /// </summary>
        /// <param name="amount"></param>
        public void StartAudioFadeIn(float amount)
        {
            try
            {
                AudioFadeAmount = amount;
                MusicFadeAmount = GetMusicFadeAmountBasedOnPercent(amount);
                MyAudioFadeState = ScreenManager.AudioFadeState.FadingIn;
            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this starts fade out
        /// </summary>
        /// <param name="amount"></param>
        public void StartAudioFadeOut(float amount)
        {
            try
            {
                AudioFadeAmount = amount;
                MusicFadeAmount = amount;
                MyAudioFadeState = ScreenManager.AudioFadeState.FadingOut;

                // set all bools to false...
                MediaPlayerFadeComplete = false;
                XactFadeComplete = false;
                SoundEffectFadeComplete = false;
                SecondaryBackgroundSoundFadeComplete = false;

            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this starts fade out for just the main music...
        /// </summary>
        /// <param name="amount"></param>
        public void StartMusicFadeOutOnly(float amount)
        {
            try
            {
                MusicFadeAmount = amount;
                MyAudioFadeState = ScreenManager.AudioFadeState.FadingOutJustMusic;

                // set all bools to false...
                MediaPlayerFadeComplete = false;
                XactFadeComplete = false;
             }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this turns all music to 0 and all levels back to 100
        /// </summary>
        public void StopAllAudioFades()
        {
            try
            {
                // set all bools to false...
                MyAudioFadeState = ScreenManager.AudioFadeState.NotFading;

                // get rid of the background sounds from levels
                if (backgroundSoundInstance != null)
                {
                    backgroundSoundInstance.Stop();
                }

                if (backgroundSoundInstance2 != null)
                {
                    backgroundSoundInstance2.Stop();
                }

                // get rid of any arming bomb foley
                if (armingbomb != null)
                {
                    armingbomb.Stop();
                }

                if (pulseinstance != null)
                {
                    pulseinstance.Stop();
                }

                if (windinstance != null)
                {
                    windinstance.Stop();
                }

                StopXactMusic();

                //reset music volume
                xactmusicVolume = Global.MusicVolume;
                musicCategory.SetVolume(xactmusicVolume);

                // reset sound effects local
                SetMasterSoundVolume(1);

                // reset media player to 0
                MediaPlayer.Volume = 0f;

                StopMediaPlayerMusic();

            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this is the fader for the secondary background sound in levels (media backback)
        /// </summary>
        /// <param name="fadeAmount"></param>
        public void FadeSecondaryBackgroundSoundVolume(float fadeAmount)
        {
            try
            {
                if (backgroundSoundInstance2 == null)
                {
                    SecondaryBackgroundSoundFadeComplete = true;
                    return;
                }
                if (backgroundSoundInstance2.Volume - fadeAmount < 0f)
                    backgroundSoundInstance2.Volume = 0f;
                else
                    backgroundSoundInstance2.Volume = backgroundSoundInstance2.Volume - fadeAmount;

                if (backgroundSoundInstance2.Volume <= 0f)
                {
                    SecondaryBackgroundSoundFadeComplete = true;
                    backgroundSoundInstance2.Stop();
                }

            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this is the fader for the xact sound
        /// </summary>
        /// <param name="fadeAmount"></param>
        public void FadeXactVolume(float fadeAmount)
        {
            try
            {
                // need to do this to keep the engine loaded off and on...?
                musicCategory = engine.GetCategory("Music");
                // subtract the fadeAmount from the current volume
                if (xactmusicVolume - fadeAmount < 0f)
                    xactmusicVolume = 0f;
                else
                    xactmusicVolume -= fadeAmount;

                // set the volume on music category
                musicCategory.SetVolume(xactmusicVolume);

                // check if we’ve faded out all the way
                if (xactmusicVolume <= 0f)
                {
                    // let the class know we are done fading...
                    XactFadeComplete = true;

                    // actually stop the cue
                    StopXactMusic();

                    //reset the volume
                    xactmusicVolume = Global.MusicVolume;
                    musicCategory.SetVolume(xactmusicVolume);
                }
            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this is the fader for sound effects
        /// </summary>
        /// <param name="fadeAmount"></param>
        public void FadeSoundEffectVolume(float fadeAmount)
        {
            try
            {
                // subtract the fadeAmount from the current volume
                if (SoundEffect.MasterVolume - fadeAmount < 0f)
                    SoundEffect.MasterVolume = 0f;
                else
                    SoundEffect.MasterVolume -= fadeAmount;

                // check if we’ve faded out all the way
                if (SoundEffect.MasterVolume <= 0f)
                {

                    // stop MyEnvironmentalSoundInstance too
                    if (backgroundSoundInstance != null)
                    {
                        backgroundSoundInstance.Stop();
                    }

                    // stop MySecondaryEnvironmentalSoundInstance too
                    if (backgroundSoundInstance2 != null)
                    {
                        backgroundSoundInstance2.Stop();
                    }

                    // get rid of any arming bomb foley
                    if (armingbomb != null)
                    {
                        armingbomb.Stop();
                    }

                    // get rid of any pulse foley
                    if (pulseinstance != null)
                    {
                        pulseinstance.Stop();
                    }

                    // get rid of any wind foley
                    if (windinstance != null)
                    {
                        windinstance.Stop();
                    }

                    // let the class know we are done fading...
                    SoundEffectFadeComplete = true;
                }

            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this is the media player fader
        /// </summary>
        /// <param name="fadeAmount"></param>
        public void FadeMediaPlayerVolume(float fadeAmount)
        {
            try
            {
                // subtract the fadeAmount from the current volume
                if (MediaPlayer.Volume > 0f) MediaPlayer.Volume -= fadeAmount;

                // check if we’ve faded out all the way
                else
                {
                    MediaPlayer.Volume = 0f;

                    // stop MediaPlayer
                    StopMediaPlayerMusic();

                    // let the class know we are done fadingg...
                    MediaPlayerFadeComplete = true;
                }
            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this will fade only the secondary background looping sound...
        /// </summary>
        /// <returns></returns>
        public bool FadeSecondaryBackgroundSoundAlone()
        {
            try
            {
                bool time = true;
                if (backgroundSoundInstance2.Volume - 0.1f < 0f)
                    backgroundSoundInstance2.Volume = 0f;
                else
                    backgroundSoundInstance2.Volume -= 0.1f;

                if (backgroundSoundInstance2.Volume <= 0f)
                {
                    time = false;
                    backgroundSoundInstance2.Stop();
                }
                return time;
            }
            catch (Exception exe)
            {
                return false;
            }
        }

        // code to update audio engine so it does not crash
        public void UpdateAudioEngine()
        {
            if (engine != null)
                engine.Update();
        }
        #endregion

        #endregion


        #region sound Effects and music functions

        /// <summary>
        /// restores music and sound level after fade outs
        /// </summary>
        public void RestoreMusicAndSoundLevels()
        {
            try
            {
                UpdateMusicLevelsToMatchGlobalMusicLevel();
                SetMasterSoundVolume(1f);
            }
            catch (Exception exe) { };

        }

        /// <summary>
        /// this sets the soundeffect vol
        /// </summary>
        /// <param name="val"></param>
        public void SetMasterSoundVolume(float val)
        {
            try
            {
                SoundEffect.MasterVolume = val;
            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this sets the soundeffect vol 
        /// </summary>
        /// <param name="val"></param>
        public void SetGlobalSoundVolume(float val)
        {
            try
            {
                Global.SoundEffectsVolume = val;

                UpdateBackGroundSoundLevelsToMatchGlobalSoundLevel();
            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this sets the music vol 
        /// </summary>
        /// <param name="val"></param>
        public void SetGlobalMusicVolume(float val)
        {
            try
            {
                Global.MusicVolume = val;

                UpdateMusicLevelsToMatchGlobalMusicLevel();
            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this updates levels which are not fading when the screens adjust them...
        /// ig if your in the settings screen when you adjust... etc
        /// </summary>
        public void UpdateMusicLevelsToMatchGlobalMusicLevel()
        {
            try
            {

                if (engine != null)
                    engine.Update();
                xactmusicVolume = Global.MusicVolume;
                musicCategory.SetVolume(xactmusicVolume);
                MediaPlayer.Volume = Global.MusicVolume * mediaplayercurrenttrackinitialvolume;
            }
            catch (Exception exe) { };
        }

        private float mediaplayercurrenttrackinitialvolume = .3f;

        /// <summary>
        /// this is the main music function, it will play a song from the playlist chosen to suit.
        /// each level has its own array for recognition of this song based on the section
        /// chosen later cut scenes fit into classic...
        /// 
        /// probably a better way to do it - feed in one meta parameter like a root music enum per level
        /// 
        /// </summary>
        public void PlayFightSceneMusic(bool isBossFight, int LevelNum)
        {
            try
            {
                MyAudioFadeState = ScreenManager.AudioFadeState.NotFading;
                int playlisttoplay = -1;
                if (isBossFight)
                {
                    if (LevelNum == 166 || LevelNum == 168 || LevelNum == 163 || LevelNum == 165 || LevelNum == 167 || LevelNum == 164)
                    {
                        #region USA v DMS
                        PlayFightSceneXactMusic(4); // usa v dms
                        #endregion
                    }
                    else if (LevelNum == 32)
                    {
                        #region Wrestler v Biker
                        PlayFightSceneMediaPlayerMusic(4); // loop 3 - wrestler v biker - this is mp3 for streaming
                        #endregion
                    }
                    else if (LevelNum == 10 || LevelNum == 109 || LevelNum == 107 || LevelNum == 108 || LevelNum == 103 || LevelNum == 102 || LevelNum == 99 || LevelNum == 106 || LevelNum == 110 || LevelNum == 144 || LevelNum == 111 || LevelNum == 140 || LevelNum == 141 || LevelNum == 142 || LevelNum == 143 || LevelNum == 100 || LevelNum == 105 || LevelNum == 101 || LevelNum == 104)
                    {
                        #region D v B
                        PlayFightSceneMediaPlayerMusic(5); // loop 3 - daughters rua - this is mp3 for streaming
                        #endregion
                    }
                    else if (LevelNum == 5 || LevelNum == 139 || LevelNum == 157 || LevelNum == 116)
                    {
                        #region Medics Violencia
                        PlayFightSceneMediaPlayerMusic(7); // loop 3 - Medics Violencia - this is mp3 for streaming
                        #endregion
                    }
                    else if (LevelNum == 161 || LevelNum == 160 || LevelNum == 146 || LevelNum == 159)
                    {
                        #region Zots Dungeon
                        PlayFightSceneMediaPlayerMusic(7); // reuse albatross rythmn
                        #endregion
                    }
                    else if (LevelNum == 11 || LevelNum == 37 || LevelNum == 8 || LevelNum == 7)
                    {
                        #region Streetchops
                        PlayFightSceneMediaPlayerMusic(3); // USED TO BE KNIGHTS1.WMA - NOW IS KEEP THE RHYTHM USED TO BE SUBWAY
                        #endregion
                    }
                    else if (LevelNum == 52 || LevelNum == 53 || LevelNum == 55 || LevelNum == 54)
                    {
                        PlayFightSceneMediaPlayerMusic(6); // this one was perfect but its just Medics i feel... subway.wmv
                    }
                    else if (LevelNum == 17 || LevelNum == 18)
                    {
                        #region Southgate Fight, Southgate Boss Fight
                        PlayFightSceneMediaPlayerMusic(9); // i need some grown ups in my life please
                        #endregion
                    }
                    else if (LevelNum == 57)
                    {
                        #region Dark Jungle
                        PlayFightSceneMediaPlayerMusic(8); // 12 wellbutrin.wma
                        #endregion
                    }
                    else if (LevelNum == 1 || LevelNum == 96 || LevelNum == 81 || LevelNum == 93 || LevelNum == 98)
                    {
                        #region Redneck Boss Fight
                        PlayFightSceneMediaPlayerMusic(0); // light2.wma
                        #endregion
                    }
                    else if (LevelNum == 48 || LevelNum == 3 || LevelNum == 70 || LevelNum == 26 || LevelNum == 46 || LevelNum == 42 || LevelNum == 30 || LevelNum == 138 || LevelNum == 149)
                    {
                        #region nazi boss fights
                        PlayFightSceneMediaPlayerMusic(1);
                        #endregion
                    }
                    else if (LevelNum == 82)
                    {
                        #region African Boss Fight
                        PlayFightSceneMediaPlayerMusic(14);
                        #endregion
                    }
                    else if (LevelNum == 41 || LevelNum == 2 || LevelNum == 77 || LevelNum == 33)
                    {
                        PlayFightSceneMediaPlayerMusic(2); // loop 2 - this is mp3 for streaming
                    }

                    else if (LevelNum == 4 || LevelNum == 20 || LevelNum == 49 || LevelNum == 97 || LevelNum == 56 || LevelNum == 156)
                    {
                        #region cops boss fight
                        PlayFightSceneXactMusic(4); //USED TO BE PARTY TUNE.MP3 - LOOP 1
                        #endregion
                    }
                    else if (LevelNum == 158 || LevelNum == 19)
                    {
                        #region southpark boss fight
                        PlayFightSceneXactMusic(3); // loop 4
                        #endregion
                    }
                    else if (LevelNum == 9 || LevelNum == 16 || LevelNum == 95 || LevelNum == 78)
                    {
                        #region Filthy Patriot & Skull Morgan
                        PlayFightSceneXactMusic(0); // loop 1
                        #endregion
                    }
                    else if (LevelNum == 23 || LevelNum == 31 || LevelNum == 145 || LevelNum == 120 || LevelNum == 92)
                    {
                        #region Beekeeper & Vince Dang + spies and monkey swordsmen
                        PlayFightSceneXactMusic(1); // loop 2
                        #endregion
                    }
                    else if (LevelNum == 36)
                    {
                        PlayFightSceneXactMusic(2); // loop 3
                    }
                    else if (LevelNum == 24 || LevelNum == 121)
                    {
                        #region China
                        PlayFightSceneMediaPlayerMusic(13); // loop 3 - this is mp3 for streaming
                        #endregion
                    }
                    else if (LevelNum == 72 || LevelNum == 73 || LevelNum == 69 || LevelNum == 75 || LevelNum == 21 || LevelNum == 76 || LevelNum == 68 || LevelNum == 63 || LevelNum == 64 || LevelNum == 65 || LevelNum == 66 || LevelNum == 74 || LevelNum == 22 || LevelNum == 67)
                    {
                        #region bio weapon boss fitghts
                        PlayFightSceneMediaPlayerMusic(17);
                        #endregion
                    }
                    else if (LevelNum == 117 || LevelNum == 44 || LevelNum == 45)
                    {
                        #region ogradys dungeon
                        PlayFightSceneMediaPlayerMusic(10); // lounge - funky african
                        #endregion
                    }
                    else if (LevelNum == 50 || LevelNum == 29)
                    {
                        #region Creepton itself (last boss hack)
                        PlayFightSceneMediaPlayerMusic(16);
                        #endregion
                    }

                    else
                    {
                        playlisttoplay = Global.LevelsBeat;
                        while (playlisttoplay > 3)
                            playlisttoplay -= 3;

                        if (playlisttoplay == 1)
                            PlayFightSceneMediaPlayerMusic(2); // loop 2 - this is mp3 for streaming
                        else if (playlisttoplay == 2)
                            PlayFightSceneMediaPlayerMusic(3); // loop 2 - this is mp3 for streaming
                        else
                            PlayFightSceneXactMusic(4); // sight not sound...
                    }
                }
                else
                {
                    if (LevelNum == 114)
                    {
                        PlayFightSceneXactMusic(4); // usa v dms - its the biggest fight in the game...
                    }
                    else if (LevelNum == 32)
                    {
                        PlayFightSceneMediaPlayerMusic(4); // loop 3 - wrestler v biker - this is mp3 for streaming
                    }
                    else if (LevelNum == 10 || LevelNum == 109 || LevelNum == 107 || LevelNum == 108 || LevelNum == 103 || LevelNum == 102 || LevelNum == 99 || LevelNum == 106 || LevelNum == 110 || LevelNum == 144 || LevelNum == 111 || LevelNum == 140 || LevelNum == 141 || LevelNum == 142 || LevelNum == 143 || LevelNum == 100 || LevelNum == 105 || LevelNum == 101 || LevelNum == 104)
                    {
                        PlayFightSceneMediaPlayerMusic(5); // loop 3 - daughters rua - this is mp3 for streaming
                    }
                    else if (LevelNum == 5 || LevelNum == 139 || LevelNum == 157 || LevelNum == 116)
                    {
                        PlayFightSceneMediaPlayerMusic(7); // USED TO BE albatross but ran out of juice
                    }
                    else if (LevelNum == 161 || LevelNum == 160 || LevelNum == 146 || LevelNum == 159)
                    {
                        PlayFightSceneMediaPlayerMusic(7); // reuse albatross rythmn
                    }
                    else if (LevelNum == 11 || LevelNum == 96 || LevelNum == 7 || LevelNum == 8 || LevelNum == 38)
                    {
                        PlayFightSceneMediaPlayerMusic(3); // USED TO BE KNIGHTS1.WMA - NOW IS KEEP THE RHYTHM USED TO BE SUBWAY
                    }
                    else if (LevelNum == 52 || LevelNum == 49 || LevelNum == 53 || LevelNum == 55 || LevelNum == 54)
                    {
                        PlayFightSceneMediaPlayerMusic(6); // this one was perfect but its just Medics i feel... subway.wmv
                    }
                    else if (LevelNum == 41 || LevelNum == 17 || LevelNum == 18)
                    {
                        PlayFightSceneMediaPlayerMusic(9); // i need some grown ups in my life please
                    }
                    else if (LevelNum == 24 || LevelNum == 121)
                    {
                        PlayFightSceneMediaPlayerMusic(13); // loop 3 - this is mp3 for streaming
                    }
                    else if (LevelNum == 57)
                    {
                        PlayFightSceneMediaPlayerMusic(8); // 12 wellbutrin.wma
                    }
                    else if (LevelNum == 1 || LevelNum == 81 || LevelNum == 93 || LevelNum == 98)
                    {
                        PlayFightSceneMediaPlayerMusic(0); // light2.wma
                    }
                    else if (LevelNum == 9 || LevelNum == 16 || LevelNum == 42 || LevelNum == 95 || LevelNum == 97 || LevelNum == 78)
                    {
                        PlayFightSceneXactMusic(0); // loop 1
                    }
                    else if (LevelNum == 23 || LevelNum == 2 || LevelNum == 31 || LevelNum == 145 || LevelNum == 77 || LevelNum == 120 || LevelNum == 92 || LevelNum == 33)
                    {
                        PlayFightSceneXactMusic(1); // loop 2
                    }
                    else if (LevelNum == 4 || LevelNum == 20 || LevelNum == 36 || LevelNum == 12 || LevelNum == 26)
                    {
                        PlayFightSceneXactMusic(2); // loop 3
                    }
                    else if (LevelNum == 72 || LevelNum == 73 || LevelNum == 69 || LevelNum == 75 || LevelNum == 21 || LevelNum == 76 || LevelNum == 68 || LevelNum == 63 || LevelNum == 64 || LevelNum == 65 || LevelNum == 66 || LevelNum == 74 || LevelNum == 22 || LevelNum == 67)
                    {
                        PlayFightSceneMediaPlayerMusic(17); // weapon factory lab
                    }
                    else if (LevelNum == 48 || LevelNum == 58 || LevelNum == 158 || LevelNum == 19 || LevelNum == 30)
                    {
                        PlayFightSceneXactMusic(3); // loop 4
                    }
                    else if (LevelNum == 90 || LevelNum == 84 || LevelNum == 83 || LevelNum == 85 || LevelNum == 87 || LevelNum == 91 || LevelNum == 86 || LevelNum == 88 || LevelNum == 89 || LevelNum == 82)
                    {
                        PlayFightSceneMediaPlayerMusic(11); // seixon lab
                    }
                    else if (LevelNum == 117 || LevelNum == 44 || LevelNum == 45 || LevelNum == 56)
                    {
                        PlayFightSceneMediaPlayerMusic(10); // lounge - funky african
                    }
                    else if (LevelNum == 50 || LevelNum == 29)
                    {
                        PlayFightSceneMediaPlayerMusic(16);
                    }

                    else
                    {
                        playlisttoplay = Global.LevelsBeat;
                        while (playlisttoplay > 5)
                            playlisttoplay -= 5;
                        if (playlisttoplay == 1)
                            PlayFightSceneMediaPlayerMusic(6); // subway - this is a mp3
                        else if (playlisttoplay == 2)
                            PlayFightSceneXactMusic(0); // loop 1
                        else if (playlisttoplay == 3)
                            PlayFightSceneXactMusic(1); // loop 2
                        else if (playlisttoplay == 4)
                            PlayFightSceneXactMusic(2); // loop 3
                        else
                            PlayFightSceneXactMusic(3); // sight not sound...
                    }
                }
            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this stops the xact music
        /// </summary>
        public void StopXactMusic()
        {
            if (musicCue != null)
                musicCue.Stop(AudioStopOptions.AsAuthored);
        }

        /// <summary>
        /// uses xact to play the music for the fights
        /// </summary>
        public void PlayFightSceneXactMusic(int songtoplay)
        {
            try
            {
                MyAudioFadeState = ScreenManager.AudioFadeState.NotFading;
                // we always stop the xact and start the mediaplayer no matter what...
                StopXactMusic();
                StopMediaPlayerMusic();

                xactmusicVolume = Global.MusicVolume;
                musicCategory.SetVolume(xactmusicVolume);

                // ok we should have a value passed in from the big if then tree that tells us what song to play...
                switch (songtoplay)
                {
                    case 0:
                        // get the cue to play from the sound bank...
                        musicCue = soundBank.GetCue("loop1");
                        // play it
                        musicCue.Play();
                        break;
                    case 1:
                        // get the cue to play from the sound bank...
                        musicCue = soundBank.GetCue("loop2");
                        // play it
                        musicCue.Play();
                        break;
                    case 2:
                        // get the cue to play from the sound bank...
                        musicCue = soundBank.GetCue("loop3");
                        // play it
                        musicCue.Play();
                        break;
                    case 3:
                        // get the cue to play from the sound bank...
                        musicCue = soundBank.GetCue("loop5");
                        // play it
                        musicCue.Play();
                        break;
                    case 4:
                        // get the cue to play from the sound bank...
                        musicCue = soundBank.GetCue("loop6");
                        // play it
                        musicCue.Play();
                        break;
                    default:
                        // get the cue to play from the sound bank...
                        musicCue = soundBank.GetCue("loop3");
                        // play it
                        musicCue.Play();
                        break;
                }
            }
            catch (Exception exe) { };
        }
        /// <summary>
        /// stop the media player song
        /// </summary>
        public void StopMediaPlayerMusic()
        {
            try
            {
                MediaPlayer.Stop();
            }
            catch (Exception exe) { };
        }
        /// <summary>
        /// plays our music for the fight scenes...
        /// </summary>
        public void PlayFightSceneMediaPlayerMusic(int songtoplay)
        {
            try
            {
                MyAudioFadeState = ScreenManager.AudioFadeState.NotFading;
                // we always stop the xact and start the mediaplayer no matter what...
                StopXactMusic();
                StopMediaPlayerMusic();

                mediaplayercurrenttrackinitialvolume = .2f;

                MediaPlayer.IsRepeating = true;

                // ok we should have a value passed in from the big if then tree that tells us what song to play...
                switch (songtoplay)
                {
                    case 0:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/light2"));
                        break;
                    case 1:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/ca"));
                        break;
                    case 2:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Yeah Uea Kony Theme"));
                        break;
                    case 3:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Grav Trac EDIT"));
                        break;
                    case 4:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/naniteuninhibited Rendered"));
                        break;
                    case 5:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/MicroKorg Crypt Theme"));
                        break;
                    case 6:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Subway Theme"));
                        break;
                    case 7:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/fastripoff EDIT"));
                        break;
                    case 8:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/12. Wellbutrin"));
                        break;
                    case 9:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/3. One Step Closer quiet"));
                        break;
                    case 10:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/106beat Rendered"));
                        break;
                    case 11:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Miss Fist Puncher Theme CW"));
                        break;
                    case 12:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/across the stars08 Rendered"));
                        break;
                    case 13:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Hey Say What"));
                        break;
                    case 14:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Short Quiet Drums Final Fight Theme"));
                        break;
                    case 15:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        break;
                    case 16:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/New Serge EDIT"));
                        break;
                    case 17:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/cult theme resample"));
                        break;
                    default:
                        mediaplayercurrenttrackinitialvolume = .2f;
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Grav Trac EDIT"));
                        break;
                }
                playingnow = songtoplay;
                MediaPlayer.Volume = Global.MusicVolume * mediaplayercurrenttrackinitialvolume;
            }
            catch (Exception exe) { };
        }


        /// <summary>
        /// this starts the continue song...
        /// </summary>
        public void PlayContinueScreenMusic()
        {
            try
            {
                // we always stop the xact and start the mediaplayer no matter what...
                StopXactMusic();
                StopMediaPlayerMusic();

                mediaplayercurrenttrackinitialvolume = .2f;

                MediaPlayer.IsRepeating = true;

                MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Last Force Funky Dead EDIT"));
                MediaPlayer.Volume = Global.MusicVolume * mediaplayercurrenttrackinitialvolume;
            }
            catch (Exception exe) { };
        }

        /// <summary>
        /// this is a little map music played from the mms
        /// </summary>
        public void PlayMapMediaPlayerMusic()
        {

            try
            {
                // we always stop the xact and start the mediaplayer no matter what...
                StopXactMusic();
                StopMediaPlayerMusic();
                int songtoplay = Global.LevelsBeat;
                while (songtoplay > 2)
                    songtoplay -= 3;

                mediaplayercurrenttrackinitialvolume = .2f;

                MediaPlayer.IsRepeating = true;

                // ok we should have a value passed in from the big if then tree that tells us what song to play...
                switch (songtoplay)
                {
                    case 0:
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Last Force Funky Dead EDIT"));
                        break;
                    case 1:
                        if (Global.DEMOMODE) MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Last Force Funky Dead EDIT"));
                        else MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Music4"));
                        break;
                    case 2:
                        if (Global.DEMOMODE) MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Last Force Funky Dead EDIT"));
                        else MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Urgent21 EDIT"));
                        break;
                    case 3:
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Treacherous Limb Edit"));
                        break;
                    default:
                        MediaPlayer.Play(contentmanager.Load<Song>("Sounds/Last Force Funky Dead EDIT"));
                        break;
                }
                MediaPlayer.Volume = Global.MusicVolume * mediaplayercurrenttrackinitialvolume;
            }
            catch (Exception exe) { };
        }
        /// <summary>
        /// this function gets where xact is a problem to play a mediaplayer song
        /// i had an issue with the MediaPlayer.Volume being broken after the transition
        /// the issue was that a media player song was not getting started yet because of
        /// this missed execution of the fight code... so it had broken a little fadeout....
        /// to avoid this, i currently make xact immediately stop on a map... 
        /// </summary>
        /// <param name="fadepercent"></param>
        /// <returns></returns>
        public float GetMusicFadeAmountBasedOnPercent(float fadepercent)
        {
            try
            {
                if (musicCue != null)
                {
                    if (musicCue.IsPlaying)
                        return xactmusicVolume * fadepercent;
                }
            }
            catch (Exception exe) { };

            return MediaPlayer.Volume * fadepercent;
        }

        public void StartBackgroundSounds(int firstsoundindex, int secondsoundindex)
        {
            try
            {
                if (firstsoundindex >= 0)
                {
                    // get rid of the old one
                    if (backgroundSoundInstance != null) backgroundSoundInstance.Dispose();

                    backgroundSoundInstance = backgroundSound[firstsoundindex].CreateInstance();
                    backgroundSoundInstance.Volume = Global.SoundEffectsVolume * .25f;
                    backgroundSoundInstance.IsLooped = true;
                    backgroundSoundInstance.Play();
                }

                backgroundsound2on = false;
                if (secondsoundindex >= 0)
                {
                    backgroundsound2on = true;

                    // get rid of the old one
                    if (backgroundSoundInstance2 != null)
                        backgroundSoundInstance2.Dispose();

                    backgroundSoundInstance2 = backgroundSound2[secondsoundindex].CreateInstance();
                    backgroundSoundInstance2.Volume = Global.SoundEffectsVolume * .15f;
                    backgroundSoundInstance2.IsLooped = true;
                    backgroundSoundInstance2.Play();
                }
            }
            catch (Exception exe) { };
        }

        public void PauseBackgroundSounds()
        {
            try
            {
                if (backgroundSoundInstance != null)
                {
                    backgroundSoundInstance.Stop();
                }
                if (backgroundsound2on)
                {
                    if (backgroundSoundInstance2 != null)
                    {
                        backgroundSoundInstance2.Stop();
                    }
                }
            }
            catch (Exception exe) { };
        }

        public void UpdateBackGroundSoundLevelsToMatchGlobalSoundLevel()
        {
            try
            {
                if (backgroundSoundInstance != null)
                {
                    backgroundSoundInstance.Volume = Global.SoundEffectsVolume * .25f;
                }
                if (backgroundsound2on)
                {
                    if (backgroundSoundInstance2 != null)
                    {
                        backgroundSoundInstance2.Volume = Global.SoundEffectsVolume * .15f;
                    }
                }
            }
            catch (Exception exe) { };
        }
        #endregion

        #region GamerServices
        /// <summary>
        /// get the gamer infos
        /// </summary>
        public void StartGamerServices()
        {
        }
        #endregion

        #region Load Save Options

        /// <summary>
        /// this reads in the options file...
        /// </summary>
        public void LoadUserOptionsAndKeyBindings()
        {
            int currentLanguage = 0;
            bool friendlyfire = false, debugmode = false, vibrationon = true, twopkeysandcontroller = false,
                    keyboard4p = false, fullscreen = true, simplekeys = false, wasloadsuccessful = true;
            SoundLevel
                currentMusicVolume = SoundLevel.Normal,
                currentSoundEffectsVolume = SoundLevel.Normal;
            Difficulty currentDifficulty = Difficulty.NORMAL;


            // Set your list of supported languages.
            EasyStorageSettings.SetSupportedLanguages(Language.English, Language.French, Language.Spanish);

            // Create the components.
            SharedSaveDevice sharedSaveDevice = new SharedSaveDevice();

            // Add components to the Game's Component list.
            Game.Components.Add(sharedSaveDevice);
            // Add to local vars for backup - may be unneccesary...
            saveDevice = sharedSaveDevice;

            // Set the save device event handlers.
            sharedSaveDevice.DeviceSelectorCanceled += (s, e) => e.Response = SaveDeviceEventResponse.Force;
            sharedSaveDevice.DeviceDisconnected += (s, e) => e.Response = SaveDeviceEventResponse.Force;
            // Prompt for a device on the next update.

            sharedSaveDevice.PromptForDevice();

            sharedSaveDevice.DeviceSelected += delegate(object s, EventArgs e)
            {
                if (s != null)
                {
                    Global.SaveDeviceSize = sharedSaveDevice.GetTotalSpace();

                    Global.SaveDevice = (SaveDevice)s;
                    #region read in key bindings Xversion
                    try
                    {
                        // load the world
                        if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_keybindings))
                        {

                            Global.SaveDevice.Load(Global.containerName, Global.fileName_keybindings, delegate(Stream stream)
                            {
                                using (StreamReader reader = new StreamReader(stream))
                                {

                                    Global.KeyBindings.SIMPLEPUNCH = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.SIMPLESPECIAL = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.SIMPLEGRAB = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.SIMPLEJUMP = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.MoveUp = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.MoveUp = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.MoveDown = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.MoveLeft = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.MoveRight = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.ROLL = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.SIMPLESPECIAL2 = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.SIMPLESPECIAL3 = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.HEAL = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.DEFEND = (Keys)int.Parse(reader.ReadLine());
                                    Global.KeyBindings.IconButton = (Keys)int.Parse(reader.ReadLine());
                                    if (!reader.EndOfStream)
                                    {
                                        Global.KeyBindings.SIMPLEKICK = (Keys)int.Parse(reader.ReadLine());
                                    }
                                    if (!reader.EndOfStream)
                                    {
                                        Global.KeyBindings.MoveUpP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveDownP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveLeftP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveRightP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.PunchP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.KickP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.JumpP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.GrabP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.ROLLLP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.ROLLRP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.RTP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.LTP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.LBP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.RBP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.STICKBUTTONP1FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveUpP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveDownP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveLeftP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveRightP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.PunchP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.KickP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.JumpP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.GrabP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.ROLLLP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.ROLLRP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.RTP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.LTP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.LBP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.RBP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.STICKBUTTONP2FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveUpP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveDownP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveLeftP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveRightP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.PunchP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.KickP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.JumpP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.GrabP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.ROLLLP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.ROLLRP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.RTP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.LTP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.LBP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.RBP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.STICKBUTTONP3FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveUpP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveDownP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveLeftP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.MoveRightP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.PunchP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.KickP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.JumpP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.GrabP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.ROLLLP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.ROLLRP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.RTP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.LTP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.LBP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.RBP4FULL = (Keys)int.Parse(reader.ReadLine());
                                        Global.KeyBindings.STICKBUTTONP4FULL = (Keys)int.Parse(reader.ReadLine());
                                    }
                                }
                            });
                        }
                    }
                    catch
                    {
                        Global.HoldSplashUntilSaveDeviceChosen = true;
                        Global.NoStorageDeviceSelected = true;
                        wasloadsuccessful = false;
                        SaveDeviceError();
                    }
                    #endregion


                    try
                    {
                        // load the world
                        if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
                        {
                            Global.SaveDevice.Load(Global.containerName, Global.fileName_options, delegate(Stream stream)
                            {
                                using (StreamReader reader = new StreamReader(stream))
                                {
                                    currentLanguage = int.Parse(reader.ReadLine());
                                    friendlyfire = bool.Parse(reader.ReadLine());
                                    debugmode = bool.Parse(reader.ReadLine());

                                    if (!Global.DEBUGALLOWED)
                                        debugmode = false;

                                    currentMusicVolume = (SoundLevel)int.Parse(reader.ReadLine());
                                    currentSoundEffectsVolume = (SoundLevel)int.Parse(reader.ReadLine());
                                    if (reader.EndOfStream) vibrationon = true;
                                    else vibrationon = bool.Parse(reader.ReadLine());
                                    if (reader.EndOfStream) fullscreen = true;
                                    else fullscreen = bool.Parse(reader.ReadLine());

                                    if (reader.EndOfStream) simplekeys = false;
                                    else simplekeys = bool.Parse(reader.ReadLine());

                                    if (reader.EndOfStream) currentDifficulty = Difficulty.NORMAL;
                                    else
                                    {
                                        currentDifficulty = (Difficulty)int.Parse(reader.ReadLine());
                                        if (currentDifficulty == Difficulty.DEBUG_EASY)
                                            currentDifficulty = Difficulty.NORMAL;
                                    }
                                    if (reader.EndOfStream) twopkeysandcontroller = false;
                                    else twopkeysandcontroller = bool.Parse(reader.ReadLine());

                                    if (reader.EndOfStream) keyboard4p = false;
                                    else keyboard4p = bool.Parse(reader.ReadLine());
                                }
                            });
                        }
                    }
                    catch
                    {
                        Global.HoldSplashUntilSaveDeviceChosen = true;
                        Global.NoStorageDeviceSelected = true;
                        wasloadsuccessful = false;
                        SaveDeviceError();
                    }
                }
                else
                    Global.NoStorageDeviceSelected = true;
                Global.NewStorageSelected = true;

                Global.DebugMode = debugmode;
                Global.VibrationOn = vibrationon;
                Global.friendlyfireon = friendlyfire;
                Global.UpdateFullScreenRequired = fullscreen != Global.FullScreenOn;
                Global.FullScreenOn = fullscreen;
                Global.SIMPLEKEYBOARD = true;

                Global.Difficulty = (int)currentDifficulty;
                if (currentDifficulty == Difficulty.BABY) Global.debughitmultiplier = 2;
                else if (currentDifficulty == Difficulty.NORMAL) Global.debughitmultiplier = 1;
                else if (currentDifficulty == Difficulty.HARDCORE) Global.debughitmultiplier = 1;
                else if (currentDifficulty == Difficulty.THEY_LIVE) Global.debughitmultiplier = 1;
                else if (currentDifficulty == Difficulty.DEBUG_EASY) Global.debughitmultiplier = 100;
                else Global.debughitmultiplier = 1;

                Global.KeyboardAndController1Unique = twopkeysandcontroller;
                Global.Keyboard4P = false;

                switch (currentMusicVolume)
                {
                    case SoundLevel.Off:
                        Global.ScreenManager.SetGlobalMusicVolume(0.0f);
                        break;
                    case SoundLevel.Quiet:
                        Global.ScreenManager.SetGlobalMusicVolume(.5f);
                        break;
                    case SoundLevel.Normal:
                        Global.ScreenManager.SetGlobalMusicVolume(1f);
                        break;
                }
                switch (currentSoundEffectsVolume)
                {
                    case SoundLevel.Off:
                        Global.ScreenManager.SetGlobalSoundVolume(0f);
                        break;
                    case SoundLevel.Quiet:
                        Global.ScreenManager.SetGlobalSoundVolume(.5f);
                        break;
                    case SoundLevel.Normal:
                        Global.ScreenManager.SetGlobalSoundVolume(1f);
                        break;
                }
            };
        }

        /// <summary>
        /// the state of the audio faders
        /// </summary>
        private enum AudioFadeState
        {
            NotFading,
            FadingIn,
            FadingOut,
            FadingOutJustMusic
        }

        private enum SoundLevel
        {
            Off,
            Quiet,
            Normal
        }
        /// <summary>
        /// the degree of difficulty - keep in mind these are used as bitfields, so any new choices after DEBUG_EASY will
        /// need to be added here also in score functions (down in playerindexextensions, also to menu items list)
        /// </summary>
        public enum Difficulty
        {
            BABY,
            NORMAL,
            HARDCORE,
            THEY_LIVE,
            DEBUG_EASY
        }
        #endregion


        #region Signin changed Event Listener Code
        /// <summary>
        /// this function flags the player index whose gamer has signed in again
        /// </summary>
        private void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {
            GetGamers();
            if (e.Gamer.Gamertag == Global.playergamertag[(int)PlayerIndex.One])
            {
                Global.signedinplayerchanged[(int)PlayerIndex.One] = true;
            }
            if (e.Gamer.Gamertag == Global.playergamertag[(int)PlayerIndex.Two])
            {
                Global.signedinplayerchanged[(int)PlayerIndex.Two] = true;
            }
            if (e.Gamer.Gamertag == Global.playergamertag[(int)PlayerIndex.Three])
            {
                Global.signedinplayerchanged[(int)PlayerIndex.Three] = true;
            }
            if (e.Gamer.Gamertag == Global.playergamertag[(int)PlayerIndex.Four])
            {
                Global.signedinplayerchanged[(int)PlayerIndex.Four] = true;
            }


        }
        private void SignedInGamer_SignedOut(object sender, SignedOutEventArgs e)
        {
            if (e.Gamer.Gamertag == Global.playergamertag[(int)PlayerIndex.One])
            {
                string message = "Signed in gamers have changed. Returning to main menu.";
                ForcedMessageBoxScreen forcedmessageBox = new ForcedMessageBoxScreen(message, 1, "OK", "OK");
                forcedmessageBox.Accepted += ReturnToStartMenuBoxAccepted;
                AddScreen(forcedmessageBox, null);
                Global.StopVideo = true;
            }
            else
            {
                string message = "Signed in gamers have changed. Returning to main menu.";
                ForcedMessageBoxScreen forcedmessageBox = new ForcedMessageBoxScreen(message, 1, "OK", "OK");
                forcedmessageBox.Accepted += ReturnToStartMenuBoxAccepted;
                AddScreen(forcedmessageBox, null);
                Global.StopVideo = true;


            }
        }

        /// <summary>
        /// used when changing user input
        /// </summary>
        public void ReturnToTitle()
        {
            Global.signedinplayerchanged[(int)LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)] = false;
            string message = "Player one has changed. Returning to title screen.";
            ForcedMessageBoxScreen forcedmessageBox = new ForcedMessageBoxScreen(message, 1, "OK", "OK");
            forcedmessageBox.Accepted += ReturnToStartMenuBoxAccepted;
            AddScreen(forcedmessageBox, null);
        }

        private void SaveDeviceChanged()
        {
            string message = "Save device changed. Returning to title screen.";
            Global.PauseLevelFade = true;
            ForcedMessageBoxScreen forcedmessageBox = new ForcedMessageBoxScreen(message, 1, "OK", "OK");
            forcedmessageBox.Accepted += ReturnToStartMenuBoxAccepted;
            AddScreen(forcedmessageBox, null);

        }
        private void SaveDeviceError()
        {
            string message = "Save device error. Stop messing around.";
            Global.PauseLevelFade = true;
            ForcedMessageBoxScreen forcedmessageBox = new ForcedMessageBoxScreen(message, 1, "OK", "OK");
            forcedmessageBox.Accepted += SaveErrorMenuBoxAccepted;
            AddScreen(forcedmessageBox, null);
        }
        private void ReturnToStartMenuBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            ReturnToStartScreen();
        }
        private void SaveErrorMenuBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            LoadUserOptionsAndKeyBindings();
            ReturnToStartScreen();
        }
        public void ReturnToStartScreen()
        {
            try
            {
                ExitScreens();
            }
            catch
            {
                TryExitScreens();
            }
            AddScreen(new BackgroundScreen(false), default(PlayerIndex?));
            Global.CloseCharacterSelect = true;
            Global.StartFightScene = false;
            Global.PauseLevelFade = false;
        }


        private bool FullScreenAllowed()
        {
            bool time = false;
            foreach (DisplayMode dm in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
            {
                if (dm.Width >= 1280 && dm.Height >= 720)
                {
                    time = true;
                    return time;
                }
            }
            return time;
        }
        #endregion
        #endregion
    }
}
