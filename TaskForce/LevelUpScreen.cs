/*
 * Lets one local player spend stored level points on five attributes (Strength, Speed, Defense,
 * Special and one character-specific stat) for each unlocked fighter, then writes the results back
 * to that player's global attributes and saves. The constructor takes a snapshot of every
 * fighter's points and levels into a start-level array and a working array. Each Update calls
 * GetInput, unless another screen covers this one or a popup is showing; GetInput edits the
 * working array, cycles fighters or moves between screens. Exiting or switching screens first
 * calls AnythingToSave and offers a confirmation box whose accept path runs SaveRPGLevels. An
 * optional eight-phase tutorial overlay slides in, blocks most input while it is up, and slides
 * out after its last phase.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TaskForce
{
	/// <summary>
	/// A menu screen with one blank entry. Input is read in two places: HandleInput deals with menu
	/// select and cancel through the base class, and GetInput reads raw pad and keyboard state on
	/// every frame the screen is neither covered nor under a popup.
	/// </summary>
	class LevelUpScreen : MenuScreen
	{
		/// <summary>
		/// Scales the left stick's -1..1 range before the dead zones in GetInput are applied. The Y
		/// scale is negative, so pushing the stick up gives a negative movement.Y, the same sign
		/// the D-pad up and the Up arrow key produce.
		/// </summary>
		const float MoveStickScale = 2.0f;
		const float MoveStickScaleY = -2.0f;

		/// <summary>
		/// Set only from the constructor's showtutorial argument. It stays true for the screen's
		/// whole life and turns on the tutorial flash timer in Update.
		/// </summary>
		bool SHOWoverlayonthisscreen = false;
		/// <summary>
		/// True while the overlay is visible. It blocks the triggers, bumpers and point editing in
		/// GetInput and all of HandleInput. DrawTutorialOverlayObject clears it once the box has
		/// slid fully off screen.
		/// </summary>
		bool SHOWINGoverlaycurrently = false;

		/// <summary>
		/// Slide state of the tutorial box: moving in from the left, held at its target position,
		/// or moving back out to the left.
		/// </summary>
		enum showstate
		{
			coming,
			showing,
			going
		}
		showstate ShowState = showstate.coming;

		/// <summary>
		/// Current tutorial page, running from 1 to totalphases. DrawTutorialOverlayObject only has
		/// text for pages 1 through 8, so totalphases must stay 8 unless text is added for new
		/// pages.
		/// </summary>
		int phase = 1;
		int totalphases = 8;
		/// <summary>
		/// The value DisplayTimeInSeconds is reset to whenever the page advances.
		/// </summary>
		float phaseDisplayTimeInSeconds = 8.0f;
		/// <summary>
		/// The resting position of the tutorial box, set in the constructor.
		/// </summary>
		public Vector2 UpperLeftPosition = new Vector2();
		/// <summary>
		/// The off-screen starting point of the tutorial box, one box width to the left of x = 0.
		/// </summary>
		public Vector2 StartUpperLeftPosition = new Vector2();
		/// <summary>
		/// The animated position of the tutorial box. DrawTutorialOverlayObject moves it between
		/// StartUpperLeftPosition and UpperLeftPosition.
		/// </summary>
		public Vector2 CurrentUpperLeftPosition = new Vector2();

		/// <summary>
		/// In the showing state, a value of zero or less tells DrawTutorialOverlayObject to advance
		/// the page, or to slide out on the last page. UserMovesToNextPhase sets it to 0 on the
		/// last page.
		/// </summary>
		float DisplayTimeInSeconds = 8.0f;
		/// <summary>
		/// Size in pixels of the tutorial box. The width also sets how far off screen the box
		/// starts and where the slide-out ends.
		/// </summary>
		int BoxWidth = 600;
		int BoxHeight = 150;

		/// <summary>
		/// True when none of the four logical gamers has a connected pad. Draw then shows keyboard
		/// key hints instead of controller button icons.
		/// </summary>
		bool KeyBoardOnly = false;

		/// <summary>
		/// Timer in milliseconds for the "!" tab labels and the points counter. Update keeps them
		/// visible for 1000 ms and hidden for 500 ms.
		/// </summary>
		float flashingtimer = 1000;
		bool flashingshow = true;

		/// <summary>
		/// Flash timer for the prompt icon in the tutorial box: 600 ms visible, then 300 ms hidden.
		/// Update advances it only when the tutorial is enabled.
		/// </summary>
		float flashingtutorialtimer = 600;
		bool flashingtutorialshow = true;

		/// <summary>
		/// Copied from ScreenManager.popupshowing each Update, so raw input is ignored while a
		/// message box is up.
		/// </summary>
		bool showingMessageBox = false;

		/// <summary>
		/// Stored in Update so that Draw can skip the whole frame while another screen sits on top.
		/// </summary>
		bool CoveredByOtherScreen = false;

		ContentManager content;
		/// <summary>
		/// Tab labels for the header row. Draw centres them at x offsets 213, 383, 553, 723 and 893
		/// from the frame's left edge, and outlines the first one as the current screen.
		/// </summary>
		string mainText1 = " LEVELUP";
		string mainText2 = " PERKS";
		string mainText3 = " LOOT";
		string mainText4 = " STATS";
		string mainText5 = " SCORES";
		CharacterAnimation animation;
		/// <summary>
		/// Number of fighters this screen handles. It bounds every loop over the per-character
		/// arrays and the wrap-around when cycling fighters. The description, category and marker
		/// tables below each have exactly this many rows.
		/// </summary>
		int numberOfActiveCharacters = 23;
		/// <summary>
		/// Working count of unspent level points per fighter. It starts as a copy of the stored
		/// Points attribute and goes down or up as points are added or removed.
		/// </summary>
		int[] RPGPointsToAssign = new int[50];
		/// <summary>
		/// Floor for each fighter's five attribute levels, in column order Strength, Speed,
		/// Defense, Special, Unique. CategorySubtractPoints will not drop below it, so only points
		/// added since the last snapshot can be refunded.
		/// </summary>
		public int[,] RPGStartLevels = new int[50, 12];
		/// <summary>
		/// The working attribute levels that Draw shows as bars and SaveRPGLevels writes back. They
		/// equal RPGStartLevels until the player adds points.
		/// </summary>
		public int[,] RPGAdjustedLevels = new int[50, 12];		//how many levels have been adjusted
		/// <summary>
		/// The fighter being shown and edited. LoadContent replaces this default with the player's
		/// current global selection, and the bumpers change it afterwards.
		/// </summary>
		private TaskForceMember characternum = TaskForceMember.drkarate;
		Rectangle titlesafearea;
		Rectangle viewport;

		int overlayxcoordinate = -250;

		int ydrawoffsetforPC = 0;

		public TaskForceMember CharacterNum
		{
			get { return characternum; }
			set { characternum = value; }
		}
		/// <summary>
		/// When false, Draw uses full opacity instead of the base class TransitionAlpha.
		/// </summary>
		bool ShowTransition = true;                                      //to prevent screens from ignoring a negation state when in transition
		/// <summary>
		/// Sets where a screen change goes: true (right trigger or Tab) opens PerksScreen, false
		/// (left trigger or Back) opens ScoreScreen.
		/// </summary>
		bool goright = true;

		/// <summary>
		/// Edge-detection flags. Each one records that its input was down on the previous GetInput
		/// call, so an action fires once per press rather than every frame it is held.
		/// </summary>
		bool holdinglefttrigger = false;
		bool holdingrighttrigger = false;
		bool holdingleftbumper = false;
		bool holdingrightbumper = false;
		bool holdingleft = false;
		bool holdingright = false;
		bool holdingup = false;
		bool holdingdown = false;
		/// <summary>
		/// Starts true, so an A press still held from the screen that opened this one has to be
		/// released before it can advance the tutorial.
		/// </summary>
		bool holdinga = true;
		bool holdingx = false;
		bool holdingy = false;
		bool holdingb = false;
		private Vector2 position;
		public Vector2 Position
		{
			get { return position; }
			set { position = value; }
		}
		Vector2 movement;

		/// <summary>
		/// Set to white in the constructor. Draw reads it through the Color property as the tint
		/// for category titles and their +/- markers.
		/// </summary>
		Color color;
		public Color Color
		{
			get { return color; }
			set { color = value; }
		}
		/// <summary>
		/// The physical controller polled in GetInput and passed to every screen and dialog this
		/// screen adds.
		/// </summary>
		PlayerIndex playerIndex;
		/// <summary>
		/// Logical slot derived from playerIndex. It indexes Global.playerglobals,
		/// Global.playercharacter and the gamertag table.
		/// </summary>
		LogicalGamerIndex logicalGamerIndex;
		/// <summary>
		/// Which of the five attribute rows is selected, from 0 to 4. CategoryAdvance and
		/// CategoryBack wrap it, and Draw places the highlight box at activecategory * 50 pixels.
		/// </summary>
		int activecategory = 0;
		/// <summary>
		/// Three colours per fighter, indexed by character number: bar fill, bar edges and tick
		/// marks, and the highlight and description frames. It has more rows than
		/// numberOfActiveCharacters, so any character index in range has an entry.
		/// </summary>
		readonly Color[,] characterColors = 
		{
			{Color.Aquamarine,Color.Teal,Color.Blue},
			{Color.Red,Color.SaddleBrown,Color.Crimson},
			{Color.Yellow,Color.Gray,Color.Orange},
			{Color.Magenta,Color.Purple,Color.CadetBlue},
			{Color.LightGoldenrodYellow,Color.Olive,Color.Yellow},
			{Color.DarkOrange,Color.DarkGreen,Color.Orange},
			{Color.SkyBlue,Color.Blue,Color.DodgerBlue},
            {Color.Green,Color.DarkGreen,Color.Lime},
			{Color.White,Color.DimGray,Color.LightPink},
            {Color.DarkRed,Color.DimGray,Color.BlueViolet},
            {Color.Red,Color.White,Color.Blue},
            {Color.DarkGoldenrod,Color.DimGray,Color.DarkBlue},
            {Color.Brown,Color.Red,Color.Pink},
            {Color.CornflowerBlue,Color.DarkBlue,Color.OldLace},
            {Color.Pink,Color.Crimson,Color.Silver},
            {Color.Red,Color.Blue,Color.Silver},
            {Color.Green,Color.SandyBrown,Color.LightBlue},
            {Color.Red,Color.SandyBrown,Color.LightSalmon},
            {Color.Gold,Color.SandyBrown,Color.White},
            {Color.SkyBlue,Color.SandyBrown,Color.Blue},
            {Color.Orange,Color.Green,Color.DarkOrange},
            {Color.Orange,Color.Green,Color.DarkOrange},
            {Color.Orange,Color.Green,Color.DarkOrange},
            {Color.Red,Color.White,Color.Blue},
            {Color.Red,Color.White,Color.Blue},
            {Color.Red,Color.White,Color.Blue},
            {Color.Red,Color.White,Color.Blue},
            {Color.Red,Color.White,Color.Blue},
            {Color.Red,Color.White,Color.Blue},
            {Color.Red,Color.White,Color.Blue},
            {Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
            {Color.Red,Color.White,Color.Blue},
            {Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
            {Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue},
			{Color.Red,Color.White,Color.Blue}
		};
		/// <summary>
		/// Row labels per fighter, in the same column order as RPGAdjustedLevels. The fifth label
		/// names the character-specific stat stored under PlayerAttributeType.Unique.
		/// </summary>
		readonly string[,] characterCategory = 
		{
			{"Strength","Speed","Defense","Special","Medicine"},
    		{"Strength","Speed","Defense","Special","Bench Press"},
			{"Strength","Speed","Defense","Special","Honey"},
			{"Strength","Speed","Defense","Special","Hotness"},
			{"Strength","Speed","Defense","Special","Beard"},
			{"Strength","Speed","Defense","Special","Mischief"},
			{"Strength","Speed","Defense","Special","Classiness"},
			{"Strength","Speed","Defense","Special","Revenge"},
			{"Strength","Speed","Defense","Special","Wealth"},
			{"Strength","Speed","Defense","Special","Wits"},
			{"Strength","Speed","Defense","Special","Cunning"},
			{"Strength","Speed","Defense","Special","Sloth"},
			{"Strength","Speed","Defense","Special","Claws"},
			{"Strength","Speed","Defense","Special","Mustache"},
			{"Strength","Speed","Defense","Special","Slice"},
			{"Strength","Speed","Defense","Special","Wishes"},
			{"Strength","Speed","Defense","Special","Wisdom"},
			{"Strength","Speed","Defense","Special","Steel"},
			{"Strength","Speed","Defense","Special","Hydraulics"},
			{"Strength","Speed","Defense","Special","Honor"},
			{"Strength","Speed","Defense","Special","Mayhem"},
			{"Strength","Speed","Defense","Special","Dark Humor"},
			{"Strength","Speed","Defense","Special","Pie"}

		};
		/// <summary>
		/// A short marker per fighter and category. Draw right-aligns it just left of the row
		/// label; empty strings draw nothing visible.
		/// </summary>
		readonly string[,] characterCategoryPlusMinus = 
		{
			{"","","","+",""},
    		{"+","","","-",""},
			{"-","","","",""},
			{"","","+","",""},
			{"","","","",""},
			{"-","+","","",""},
			{"","","","+",""},
			{"+","","","",""},
			{"","","","",""},
			{"","","+","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""},
			{"","","","",""}

		};

		/// <summary>
		/// Help text per fighter and category. Draw wraps the entry for the active category with
		/// ParseText inside the description box.
		/// </summary>
		readonly string[,] characterCategoryDescription = 
		{
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Dr. Karate has above average Special.",
                "Adding points to the Medicine gauge increases Dr. Karate's healing and projectile attack skills."},
    		{"Adding points to the Strength gauge increases attack and lift power. Steroid has above average Strength.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Steroid has below average Special.",
                "Adding points to the Bench Press gauge increases damage done when Steroid throws an object at an enemy."},
			{"Adding points to the Strength gauge increases attack and lift power. The Beekeeper has below average Strength.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Honey gauge increases the power of The Beekeeper's Bee attacks."},
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Hotness gauge makes it easier for Hella to convert enemies using her Flirtatious Kiss attack."},
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Beard gauge increases the power of O'Grady's taser."},
			{"Adding points to the Strength gauge increases attack and lift power. The Kid has below average Strength.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Mischief gauge increases the power of the Kid's Slingshot attacks."},
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Classiness gauge increases the strength of Preston's Gun attack."},
			{"Adding points to the Strength gauge increases attack and lift power. De Capitan has above average Strength.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Revenge gauge increases the strength of De Capitan's Bomb attacks."},
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Wealth gauge increases the strength of Steven's Lucite Gun attack."},
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Wit gauge increases the stength of Ash's Psychic attack."},
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Cunning gauge increases the strength of Zotmeister's Ball Lightning attack."},
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Sloth gauge won't help Kodoshin get out of that chair, but it will increase the strength of his Chair Lunge attack."},
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Claw gauge increases the strength of Quentin's Claw Lunge attack."},
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Mustache gauge increases the strength of The Milkman's Gun attack."},
			{"Adding points to the Strength gauge increases attack and lift power.","Adding points to the Speed gauge increases run and escape speed.",
				"Adding points to the Defense gauge decreases damage when attacked.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Slice gauge increases the strength of Lady Chop Chop's Slash Dash attack."},
			{"Adding points to the Strength gauge increases attack and lift power. Robot Unicorn has average Strength.","Adding points to the Speed gauge increases run and escape speed. Robot Unicorn has average Speed.",
				"Adding points to the Defense gauge decreases damage when attacked. Robot Unicorn has average Defense.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Robot Unicorn has average Special.",
                "Adding points to the Wishes gauge increases the number of magical pixies Robot Unicorn can control."},
			{"Adding points to the Strength gauge increases attack and lift power. Farooq has average Strength.","Adding points to the Speed gauge increases run and escape speed. Farooq has average Speed.",
				"Adding points to the Defense gauge decreases damage when attacked. Farooq has average Defense.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Farooq has average Special.",
                "Adding points to the Wisdom gauge increases Farooq's healing skills."},
			{"Adding points to the Strength gauge increases attack and lift power. Omar the Red has average Strength.","Adding points to the Speed gauge increases run and escape speed. Omar the Red has average Speed.",
				"Adding points to the Defense gauge decreases damage when attacked. Omar the Red has average Defense.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Omar the Red has average Special.",
                "Adding points to the Steel gauge increases damage done when Omar the Red throws an object at an enemy."},
			{"Adding points to the Strength gauge increases attack and lift power. Golden Falcon has average Strength.","Adding points to the Speed gauge increases run and escape speed. Golden Falcon has average Speed.",
				"Adding points to the Defense gauge decreases damage when attacked. Golden Falcon has average Defense.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Golden Falcon has average Special.",
                "Adding points to the Hydraulics gauge increases damage done when Golden Falcon throws an object at an enemy."},
			{"Adding points to the Strength gauge increases attack and lift power. Al Hazardous has average Strength.","Adding points to the Speed gauge increases run and escape speed. Al Hazardous has average Speed.",
				"Adding points to the Defense gauge decreases damage when attacked. Al Hazardous has average Defense.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Al Hazardous has average Special.",
                "Adding points to the Honor gauge increases Al Hazardous's healing skills."},
			{"Adding points to the Strength gauge increases attack and lift power. Bath Salt Zombie has average Strength.","Adding points to the Speed gauge increases run and escape speed. Bath Salt Zombie has average Speed.",
				"Adding points to the Defense gauge decreases damage when attacked. Bath Salt Zombie has average Defense.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Bath Salt Zombie has average Special.",
                "Adding points to the Mayhem gauge increases damage done when Bath Salt Zombie throws an object at an enemy."},
			{"Adding points to the Strength gauge increases attack and lift power. Murdering Clown has average Strength.","Adding points to the Speed gauge increases run and escape speed. Murdering Clown has average Speed.",
				"Adding points to the Defense gauge decreases damage when attacked. Murdering Clown has average Defense.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Murdering Clown has average Special.",
                "Adding points to the Dark Humor gauge increases Murdering Clown's healing skills."},
			{"Adding points to the Strength gauge increases attack and lift power. Samhain has average Strength.","Adding points to the Speed gauge increases run and escape speed. Samhain has average Speed.",
				"Adding points to the Defense gauge decreases damage when attacked. Samhain has average Defense.", "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Samhain has average Special.",
                "Adding points to the Pie gauge increases damage done when Samhain throws an object at an enemy."}


		};
		/// <summary>
		/// The screen belongs to playerindex. showtransition chooses whether the base class fade is
		/// used, and showtutorial turns on the overlay for this instance.
		/// </summary>
		public LevelUpScreen(PlayerIndex playerindex, bool showtransition, bool showtutorial)
			: base("")
		{
			// Checks the pads of all four logical gamers, not just this player's, so KeyBoardOnly
			// is set only when no pad at all is connected.
			GamePadState gp0 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
			GamePadState gp1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
			GamePadState gp2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
			GamePadState gp3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
			if (!gp0.IsConnected && !gp1.IsConnected && !gp2.IsConnected && !gp3.IsConnected)
				KeyBoardOnly = true;

			Global.CheckForDLC();

			// Without a transition, the fade-in is shortened to a quarter second.
			ShowTransition = showtransition;
			if (!showtransition)
			{
				TransitionOnTime = TimeSpan.FromSeconds(0.25);
			}

			// The single blank entry sits at index 0. HandleInput's OnSelectEntry(0, ...) reaches
			// HandleScreenExit through it.
			MenuEntry exitGameMenuEntry = new MenuEntry("");           //needed blank entries 
			exitGameMenuEntry.Selected += HandleScreenExit;
			color = Color.White;
			MenuEntries.Add(exitGameMenuEntry);

			TitleStartY = TitleStartY + 250;

			playerIndex = playerindex;
			// Must come before SetRPGStartLevels, which reads Global.playerglobals at this logical
			// index.
			logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);
			// Fills the snapshot before any input can run, so the working arrays start equal to
			// the stored attributes.
			SetRPGStartLevels();

			ydrawoffsetforPC = 50;

			if (showtutorial)
				SHOWoverlayonthisscreen = true;

			// Horizontally centres the box on a 1280-pixel-wide layout: 640 - 600 / 2 = 340.
			UpperLeftPosition.Y = 250;
			UpperLeftPosition.X = 640 - BoxWidth / 2;
			// Starts exactly one box width left of the screen edge, -600, so the box is fully
			// hidden before it slides in.
			StartUpperLeftPosition.X = -1 * BoxWidth;
			StartUpperLeftPosition.Y = 250;
			CurrentUpperLeftPosition = StartUpperLeftPosition;
			ShowState = showstate.coming;

			// A tutorial screen opens with the overlay already up, so input is blocked from the
			// first frame.
			if (SHOWoverlayonthisscreen)
				SHOWINGoverlaycurrently = true;


		}
		/// <summary>
		/// Runs after the screen is added to the manager, because it needs ScreenManager for the
		/// game services and the graphics device.
		/// </summary>
		public override void LoadContent()
		{
			// Creates the content manager only once, so calling LoadContent again reuses it.
			if (content == null)
				content = new ContentManager(ScreenManager.Game.Services, "Content");
			// Takes the player's current global fighter choice, overriding the field default. The
			// snapshot already covers every fighter, so changing characternum here does not touch
			// the working arrays.
			characternum = (TaskForceMember)Global.playercharacter[(int)logicalGamerIndex];
			// The bumper handlers later switch the drawn fighter by setting CharacterNumber on
			// this same instance.
			animation = new CharacterAnimation(content, 4f, (int)CharacterNum, true, 0);
			titlesafearea = this.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea;
			viewport = this.ScreenManager.GraphicsDevice.Viewport.Bounds;

		}
		/// <summary>
		/// Copies, for each of the 23 fighters, the stored Points into RPGPointsToAssign and the
		/// five stored attribute levels into both RPGStartLevels and RPGAdjustedLevels. For
		/// example, a stored Strength of 6 puts 6 in both arrays; adding two points raises only the
		/// working value to 8, and removing points can bring it back to 6 but not to 5.
		/// </summary>
		private void SetRPGStartLevels()
		{
			// Every fighter is copied, not just the selected one, so switching fighters keeps any
			// pending changes.
			for (int k = 0; k < numberOfActiveCharacters; k++)
			{
				RPGPointsToAssign[k] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Points];
				RPGAdjustedLevels[k, 0] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Strength];
				RPGStartLevels[k, 0] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Strength];
				RPGAdjustedLevels[k, 1] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Speed];
				RPGStartLevels[k, 1] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Speed];
				RPGAdjustedLevels[k, 2] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Defense];
				RPGStartLevels[k, 2] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Defense];
				RPGAdjustedLevels[k, 3] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Special];
				RPGStartLevels[k, 3] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Special];
				RPGAdjustedLevels[k, 4] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Unique];
				RPGStartLevels[k, 4] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Unique];
			}
		}
		/// <summary>
		/// Per-frame logic. Raw input is polled first, then the base class update runs, then both
		/// flash timers advance by the frame's elapsed milliseconds.
		/// </summary>
		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{

			// The value is refreshed before the input check below, so a message box opened on the
			// previous frame already suppresses GetInput.
			showingMessageBox = ScreenManager.popupshowing;        //set by the screenmanager.cs whenever a message box  comes up

			CoveredByOtherScreen = coveredByOtherScreen;

			// Skipping GetInput while covered also stops the edge-detection flags from updating. A
			// button still held when this screen becomes active again is then read as a new press.
			if (!coveredByOtherScreen && !showingMessageBox)
				GetInput();

			// GetInput rebuilds movement from scratch and uses it within the same call, so zeroing
			// it here only clears it between frames.
			movement.Y = 0;
			movement.X = 0;

			base.Update(gameTime, otherScreenHasFocus, false);        //need to be false so can get input at all times!!!!!!!!!!!!!!!!

			// Reloads with a fixed value instead of carrying over the overshoot. At about 16 ms
			// per frame, the visible phase lasts roughly 63 frames and the hidden phase about 32.
			flashingtimer -= gameTime.ElapsedGameTime.Milliseconds;
			if (flashingtimer <= 0)
			{
				if (flashingshow)
				{
					flashingshow = false;
					flashingtimer = 500;
				}
				else
				{
					flashingshow = true;
					flashingtimer = 1000;
				}
			}

			// Advances only when the tutorial was requested. The timer keeps running after the
			// overlay slides away, but nothing draws with it then.
			if (SHOWoverlayonthisscreen)
			{
				flashingtutorialtimer -= gameTime.ElapsedGameTime.Milliseconds;
				if (flashingtutorialtimer <= 0)
				{
					if (flashingtutorialshow)
					{
						flashingtutorialshow = false;
						flashingtutorialtimer = 300;
					}
					else
					{
						flashingtutorialshow = true;
						flashingtutorialtimer = 600;
					}
				}
			}

		}
		/// <summary>
		/// Handles menu select and cancel only. Every other button is read in GetInput.
		/// </summary>
		public override void HandleInput(InputState input)
		{
			// While the tutorial box is visible, select and cancel do nothing. The face buttons
			// only turn pages then, and that is handled in GetInput.
			if (SHOWoverlayonthisscreen && SHOWINGoverlaycurrently)
				return;

			PlayerIndex playerindex;
			// Select plays an exit sound and fires entry 0, which runs HandleScreenExit. That
			// method only opens a save prompt when AnythingToSave is true, and does nothing
			// otherwise.
			if (input.IsMenuSelect(ControllingPlayer, out playerindex))
			{
				ScreenManager.PlayExit(2);
				OnSelectEntry(0, playerindex);         //need 2 to kick off the OnSelectEntry, which does the handlescreenexit....
			}
			else if (input.IsMenuCancel(ControllingPlayer, out playerindex))
			{
				// Cancel closes the screen at once without calling AnythingToSave. Working changes
				// that were never saved are not written to Global.playerglobals.
				ScreenManager.PlayExit(1);
				ExitScreen();
			}
		}
		/// <summary>
		/// Adds one level to the active category of the shown fighter, paid for with one unspent
		/// point.
		/// </summary>
		public void CategoryAddPoints()
		{
			// Refuses when no points are left or the level is already above 19, so levels stop at
			// 20. For example, level 19 with 3 points becomes 20 with 2 points, and the next press
			// is refused. The 20 cap matches the 21 tick marks Draw places 23 pixels apart.
			if (RPGPointsToAssign[(int)characternum] <= 0 || RPGAdjustedLevels[(int)characternum, activecategory] > 19)
				return;

			RPGAdjustedLevels[(int)characternum, activecategory]++;
			RPGPointsToAssign[(int)characternum]--;
			Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, (float)(.25) * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
		}
		/// <summary>
		/// Refunds one point from the active category.
		/// </summary>
		public void CategorySubtractPoints()
		{
			// Stops at the snapshot value, so a level never goes below what was stored when the
			// screen opened or was last saved. The zero check also keeps it from going negative.
			if (RPGAdjustedLevels[(int)characternum, activecategory] == RPGStartLevels[(int)characternum, activecategory]
				|| RPGAdjustedLevels[(int)characternum, activecategory] <= 0)
				return;

			RPGAdjustedLevels[(int)characternum, activecategory]--;
			RPGPointsToAssign[(int)characternum]++;
			Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, (float)(.25) * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
		}
		/// <summary>
		/// Moves the highlight one row down, wrapping from row 4 back to row 0.
		/// </summary>
		public void CategoryAdvance()
		{
			activecategory++;
			if (activecategory > 4)
				activecategory = 0;

			ScreenManager.PlayBlip1();
		}
		/// <summary>
		/// Moves the highlight one row up, wrapping from row 0 to row 4.
		/// </summary>
		public void CategoryBack()
		{
			activecategory--;
			if (activecategory < 0)
				activecategory = 4;

			ScreenManager.PlayBlip1();

		}
		/// <summary>
		/// Polls this player's pad and the full keyboard, then turns presses into actions. Triggers
		/// change screens, bumpers cycle fighters, face buttons turn tutorial pages or exit, and
		/// directional input edits points or moves between categories.
		/// </summary>
		public void GetInput()
		{
			// Reads the pad by physical index, while the keyboard state is shared by all players.
			GamePadState current = GamePad.GetState(playerIndex);
			KeyboardState currentKeyboardState = Keyboard.GetState();

			bool UserKeyMoveUp = false;
			bool UserKeyMoveDown = false;
			bool UserKeyMoveLeft = false;
			bool UserKeyMoveRight = false;
			bool UserKeyPunch = false;
			bool UserKeyKick = false;
			bool UserKeyJump = false;
			bool UserKeyGrab = false;

			//KEYBOARD
			if (Global.Keyboard4P)            //need ability to pass unusual keys to local players all over the game
			{
				// Each player index checks only its own binding for the action, so at most one of
				// the four checks in a group can match.
				if (playerIndex == PlayerIndex.One)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveUpP1FULL))
						UserKeyMoveUp = true;
				}
				if (playerIndex == PlayerIndex.Two)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveUpP2FULL))
						UserKeyMoveUp = true;
				}
				if (playerIndex == PlayerIndex.Three)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveUpP3FULL))
						UserKeyMoveUp = true;
				}
				if (playerIndex == PlayerIndex.Four)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveUpP4FULL))
						UserKeyMoveUp = true;
				}

				//usermovedown
				if (playerIndex == PlayerIndex.One)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveDownP1FULL))
						UserKeyMoveDown = true;
				}
				if (playerIndex == PlayerIndex.Two)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveDownP2FULL))
						UserKeyMoveDown = true;
				}
				if (playerIndex == PlayerIndex.Three)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveDownP3FULL))
						UserKeyMoveDown = true;
				}
				if (playerIndex == PlayerIndex.Four)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveDownP4FULL))
						UserKeyMoveDown = true;
				}

				//userkeyleft
				if (playerIndex == PlayerIndex.One)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveLeftP1FULL))
						UserKeyMoveLeft = true;
				}
				if (playerIndex == PlayerIndex.Two)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveLeftP2FULL))
						UserKeyMoveLeft = true;
				}
				if (playerIndex == PlayerIndex.Three)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveLeftP3FULL))
						UserKeyMoveLeft = true;
				}
				if (playerIndex == PlayerIndex.Four)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveLeftP4FULL))
						UserKeyMoveLeft = true;
				}

				//userkeyright
				if (playerIndex == PlayerIndex.One)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveRightP1FULL))
						UserKeyMoveRight = true;
				}
				if (playerIndex == PlayerIndex.Two)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveRightP2FULL))
						UserKeyMoveRight = true;
				}
				if (playerIndex == PlayerIndex.Three)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveRightP3FULL))
						UserKeyMoveRight = true;
				}
				if (playerIndex == PlayerIndex.Four)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveRightP4FULL))
						UserKeyMoveRight = true;
				}

				//userpunch
				if (playerIndex == PlayerIndex.One)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.PunchP1FULL))
						UserKeyPunch = true;
				}
				if (playerIndex == PlayerIndex.Two)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.PunchP2FULL))
						UserKeyPunch = true;
				}
				if (playerIndex == PlayerIndex.Three)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.PunchP3FULL))
						UserKeyPunch = true;
				}
				if (playerIndex == PlayerIndex.Four)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.PunchP4FULL))
						UserKeyPunch = true;
				}

				//userkick
				if (playerIndex == PlayerIndex.One)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.KickP1FULL))
						UserKeyKick = true;
				}
				if (playerIndex == PlayerIndex.Two)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.KickP2FULL))
						UserKeyKick = true;
				}
				if (playerIndex == PlayerIndex.Three)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.KickP3FULL))
						UserKeyKick = true;
				}
				if (playerIndex == PlayerIndex.Four)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.KickP4FULL))
						UserKeyKick = true;
				}

				//userjump
				if (playerIndex == PlayerIndex.One)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.JumpP1FULL))
						UserKeyJump = true;
				}
				if (playerIndex == PlayerIndex.Two)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.JumpP2FULL))
						UserKeyJump = true;
				}
				if (playerIndex == PlayerIndex.Three)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.JumpP3FULL))
						UserKeyJump = true;
				}
				if (playerIndex == PlayerIndex.Four)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.JumpP4FULL))
						UserKeyJump = true;
				}

				//usergrab
				if (playerIndex == PlayerIndex.One)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.GrabP1FULL))
						UserKeyGrab = true;
				}
				if (playerIndex == PlayerIndex.Two)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.GrabP2FULL))
						UserKeyGrab = true;
				}
				if (playerIndex == PlayerIndex.Three)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.GrabP3FULL))
						UserKeyGrab = true;
				}
				if (playerIndex == PlayerIndex.Four)
				{
					if (currentKeyboardState.IsKeyDown(Global.KeyBindings.GrabP4FULL))
						UserKeyGrab = true;
				}
			}



			//============================================================ TRIGGERS

			//left trigger
			if ((current.IsButtonDown(Buttons.LeftTrigger) || currentKeyboardState.IsKeyDown(Keys.Back))
				&& !SHOWINGoverlaycurrently)
			{
				// Fires only on the press edge and only when the screen is fully Active, not
				// mid-transition. Holding the trigger therefore cannot skip across several
				// screens.
				if (!holdinglefttrigger)
					if (this.ScreenState == ScreenState.Active)
					{
						// Records the direction before HandleScreenChange reads it, either
						// directly or later from a dialog callback.
						goright = false;
						HandleScreenChange();
					}
				holdinglefttrigger = true;
			}
			else
				holdinglefttrigger = false;

			//right trigger
			if ((current.IsButtonDown(Buttons.RightTrigger) || currentKeyboardState.IsKeyDown(Keys.Tab))
				&& !SHOWINGoverlaycurrently)
			{
				// Same edge and state checks as the left trigger, but heading for PerksScreen.
				if (!holdingrighttrigger)
					if (this.ScreenState == ScreenState.Active)
					{
						goright = true;
						HandleScreenChange();
					}
				holdingrighttrigger = true;
			}
			else
				holdingrighttrigger = false;

			//================================================================BUMPERS
			//left
			if ((current.IsButtonDown(Buttons.LeftShoulder) || currentKeyboardState.IsKeyDown(Keys.Z))
				&& !SHOWINGoverlaycurrently)
			{
				// Steps to the previous fighter once per press, wrapping from 0 to 22. It keeps
				// stepping while the landed entry has CharactersUnlocked equal to 0. For example,
				// from 0 with 22 locked and 21 unlocked, it ends on 21.
				if (!holdingleftbumper)
				{
					// The loop ends only when it lands on an unlocked entry. If the current
					// fighter is the only unlocked one, it comes back to that fighter.
					do
					{
						CharacterNum = CharacterNum - 1;
						if ((int)CharacterNum < 0)
							CharacterNum = (TaskForceMember)numberOfActiveCharacters - 1;
					}
					while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)CharacterNum] == 0);

					// Keeps three things in step with the new choice: the on-screen animation, the
					// global selection used elsewhere, and the tagNewChar game condition.
					animation.CharacterNumber = (int)CharacterNum;
					Global.playercharacter[(int)logicalGamerIndex] = (int)CharacterNum;
					Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)CharacterNum;	//save the character to gameconditions for this instance
				}
				holdingleftbumper = true;
			}
			else
				holdingleftbumper = false;
			//right
			if ((current.IsButtonDown(Buttons.RightShoulder) || currentKeyboardState.IsKeyDown(Keys.X))
				&& !SHOWINGoverlaycurrently)
			{
				// Steps to the next fighter, wrapping from 22 to 0, and skips locked fighters in
				// the same way as the left bumper.
				if (!holdingrightbumper)
				{
					do
					{
						CharacterNum = CharacterNum + 1;
						if ((int)CharacterNum > numberOfActiveCharacters - 1)
							CharacterNum = (TaskForceMember)0;
					}
					while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)CharacterNum] == 0);
					animation.CharacterNumber = (int)CharacterNum;
					Global.playercharacter[(int)logicalGamerIndex] = (int)CharacterNum;
					Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)GameCondition.tagNewChar] = (int)CharacterNum;       //save the character to gameconditions for this instance

				}

				holdingrightbumper = true;
			}
			else
				holdingrightbumper = false;
			//X
			if (current.IsButtonDown(Buttons.X) || currentKeyboardState.IsKeyDown(Global.KeyBindings.X))
			{
				// X only turns tutorial pages. It has no effect once the overlay is gone.
				if (!holdingx)
					if (SHOWINGoverlaycurrently)
					{
						UserMovesToNextPhase();
					}
				holdingx = true;
			}
			else
				holdingx = false;
			//Y
			if (current.IsButtonDown(Buttons.Y) || currentKeyboardState.IsKeyDown(Global.KeyBindings.Y))
			{
				if (!holdingy)
					if (SHOWINGoverlaycurrently)
					{
						UserMovesToNextPhase();
					}
				holdingy = true;
			}
			else
				holdingy = false;
			//b
			if (current.IsButtonDown(Buttons.B) || currentKeyboardState.IsKeyDown(Global.KeyBindings.B))
			{
				// B turns a page while the tutorial is up. Otherwise it opens the save prompt
				// through ScreenExit, and only if something changed.
				if (!holdingb)
					if (SHOWINGoverlaycurrently)
					{
						UserMovesToNextPhase();
					}
					else
					{
						// Restores the faded look for this screen before a possible dialog is
						// shown.
						ShowTransition = true;
						ScreenExit();
					}
				holdingb = true;
			}
			else
				holdingb = false;

			//a
			if (current.IsButtonDown(Buttons.A) || currentKeyboardState.IsKeyDown(Keys.Space))
			{
				// A or Space only turns tutorial pages. Assigning points is done with left and
				// right, not A.
				if (!holdinga)
					if (SHOWINGoverlaycurrently)
					{
						UserMovesToNextPhase();
					}
				holdinga = true;
			}
			else
				holdinga = false;

			// The X dead zone is 0.5 on the scaled value, which means 0.25 of raw stick travel.
			movement.X = current.ThumbSticks.Left.X * MoveStickScale;
			if (Math.Abs(movement.X) < 0.5f)
				movement.X = 0.0f;
			// The Y dead zone is 1.5 on the scaled value, which means 0.75 of raw travel. Vertical
			// stick input needs a much firmer push before it moves the category highlight.
			movement.Y = current.ThumbSticks.Left.Y * MoveStickScaleY;
			if (Math.Abs(movement.Y) < 1.5f)
				movement.Y = 0.0f;

			// D-pad and arrow keys override the stick with unit values. Left is checked before
			// right, so holding both counts as left.
			if (current.IsButtonDown(Buttons.DPadLeft) || currentKeyboardState.IsKeyDown(Keys.Left))
			{
				movement.X = -1.0f;
			}
			else if (current.IsButtonDown(Buttons.DPadRight) || currentKeyboardState.IsKeyDown(Keys.Right))
			{
				movement.X = 1.0f;
			}
			// Up gives -1 and down gives +1, the same sign convention as the negated stick Y.
			if (current.IsButtonDown(Buttons.DPadUp) || currentKeyboardState.IsKeyDown(Keys.Up))
			{
				movement.Y = -1.0f;
			}
			else if (current.IsButtonDown(Buttons.DPadDown) || currentKeyboardState.IsKeyDown(Keys.Down))
			{
				movement.Y = 1.0f;
			}

			//anological
			//right
			if (movement.X > 0 && !SHOWINGoverlaycurrently)
			{
				// Right or positive X adds one point per press edge, so holding right adds only a
				// single point.
				if (!holdingright)
					CategoryAddPoints();
				holdingright = true;
			}
			else
				holdingright = false;
			//left
			if (movement.X < 0 && !SHOWINGoverlaycurrently)
			{
				// Left removes one point per press edge, within the limits set in
				// CategorySubtractPoints.
				if (!holdingleft)
					CategorySubtractPoints();
				holdingleft = true;
			}
			else
				holdingleft = false;

			//up
			if (movement.Y > 0 && !SHOWINGoverlaycurrently)
			{
				// Positive Y means down, so the highlight moves to the next row.
				if (!holdingup)
					CategoryAdvance();
				holdingup = true;
			}
			else
				holdingup = false;
			//down
			if (movement.Y < 0 && !SHOWINGoverlaycurrently)
			{
				// Negative Y means up, so the highlight moves to the previous row.
				if (!holdingdown)
					CategoryBack();
				holdingdown = true;
			}
			else
				holdingdown = false;

		}
		/// <summary>
		/// Called by any face button while the overlay is up.
		/// </summary>
		private void UserMovesToNextPhase()
		{
			// On the last page, setting the timer to 0 makes the showing branch of
			// DrawTutorialOverlayObject start the slide-out. The sound plays only if the box has
			// finished sliding in.
			if (phase == totalphases)
			{
				if (ShowState == showstate.showing)
					Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, (float)(.25) * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
				DisplayTimeInSeconds = 0.0f;
			}
			else
			{
				// Earlier pages advance at once, even while the box is still sliding in, and the
				// page timer restarts.
				phase++;
				Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, (float)(.25) * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
				DisplayTimeInSeconds = phaseDisplayTimeInSeconds;
			}

		}
		/// <summary>
		/// Opened by B when there are pending changes. The two-button box handles only Accepted,
		/// which saves. Neither path closes this screen.
		/// </summary>
		private void ScreenExit()
		{
			// With nothing changed, B does nothing in this method.
			if (AnythingToSave())
			{
				const string message = "Assign Experience Points and Save Game?";
				MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(message, 2, "Accept", "No");
				confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;
				Global.ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
			}
		}
		/// <summary>
		/// Runs from the blank menu entry. It uses the default message box and handles both
		/// outcomes.
		/// </summary>
		private void HandleScreenExit(object sender, PlayerIndexEventArgs e)
		{
			if (AnythingToSave())
			{
				const string message = "Assign Experience Points and Save Game?";
				MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(message);
				confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;
				// Declining sets holdingb, so the B press that closed the dialog does not reopen
				// it through ScreenExit on the next frame.
				confirmExitMessageBox.Cancelled += ConfirmExitMessageBoxRejected;
				Global.ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
			}
		}
		/// <summary>
		/// Switches to the neighbouring screen chosen by goright. With pending changes, the player
		/// is asked first, and both answers still switch, with or without saving.
		/// </summary>
		private void HandleScreenChange()
		{
			// With no pending changes, the switch happens immediately below.
			if (AnythingToSave())
			{
				const string message = "Assign Experience Points and Save Game?";
				MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(message, 2, "Accept", "No");
				confirmExitMessageBox.Accepted += ConfirmChangeScreenAndSaveMessageBoxAccepted;
				confirmExitMessageBox.Cancelled += ConfirmChangeScreenAndSaveMessageBoxRejected;
				Global.ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
			}
			else
			{
				// Removes this screen before adding the next one, so at most one of the two is on
				// the stack, with a quarter-second transition out.
				TransitionOffTime = TimeSpan.FromSeconds(0.25);
				ScreenManager.PlayBlip1();
				ScreenManager.RemoveScreen(this);
				if (goright)
					ScreenManager.AddScreen(new PerksScreen(playerIndex), playerIndex);
				else
					ScreenManager.AddScreen(new ScoreScreen(playerIndex), playerIndex);
			}
		}
		/// <summary>
		/// Returns true as soon as any fighter's working point count differs from its stored
		/// Points. For example, stored 4 and two points added gives 2 ≠ 4, so true. Adding a point
		/// and then removing it leaves the counts equal again, so false.
		/// </summary>
		private bool AnythingToSave()
		{
			bool save = false;
			for (int k = 0; k < numberOfActiveCharacters; k++)
			{
				// Comparing points is enough because levels change only together with a matching
				// change in points.
				if (RPGPointsToAssign[k] != Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Points])
				{
					save = true;
					break;
				}
			}
			return save;
		}
		/// <summary>
		/// Saves but stays on this screen, and the fresh snapshot makes AnythingToSave false
		/// afterwards.
		/// </summary>
		private void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
		{
			SaveRPGLevels();
		}
		/// <summary>
		/// Handles Cancelled on the HandleScreenExit dialog.
		/// </summary>
		private void ConfirmExitMessageBoxRejected(object sender, PlayerIndexEventArgs e)
		{
			// Marks B as already held, so GetInput needs a release before the next B counts.
			holdingb = true;
		}
		/// <summary>
		/// Saves first, then switches screens the same way as the no-changes branch of
		/// HandleScreenChange.
		/// </summary>
		private void ConfirmChangeScreenAndSaveMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
		{
			SaveRPGLevels();

			TransitionOffTime = TimeSpan.FromSeconds(0.25);
			ScreenManager.PlayBlip1();
			ScreenManager.RemoveScreen(this);
			if (goright)
				ScreenManager.AddScreen(new PerksScreen(playerIndex), playerIndex);
			else
				ScreenManager.AddScreen(new ScoreScreen(playerIndex), playerIndex);
		}
		/// <summary>
		/// Switches without saving. The working arrays are dropped together with this screen, and
		/// Global.playerglobals keeps its previous values.
		/// </summary>
		private void ConfirmChangeScreenAndSaveMessageBoxRejected(object sender, PlayerIndexEventArgs e)
		{
			TransitionOffTime = TimeSpan.FromSeconds(0.25);
			// Draws without the fade during the transition off.
			ShowTransition = false;
			ScreenManager.PlayBlip1();
			ScreenManager.RemoveScreen(this);
			if (goright)
				ScreenManager.AddScreen(new PerksScreen(playerIndex), playerIndex);
			else
				ScreenManager.AddScreen(new ScoreScreen(playerIndex), playerIndex);
		}
		/// <summary>
		/// Writes every fighter's working points and five levels back to Global.playerglobals, not
		/// just the shown fighter, and then saves progress.
		/// </summary>
		private void SaveRPGLevels()
		{
			//save new character attributes
			for (int k = 0; k < numberOfActiveCharacters; k++)
			{
				Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Points] = RPGPointsToAssign[k];
				Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Strength] = RPGAdjustedLevels[k, 0];
				Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Speed] = RPGAdjustedLevels[k, 1];
				Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Defense] = RPGAdjustedLevels[k, 2];
				Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Special] = RPGAdjustedLevels[k, 3];
				Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[k, (int)PlayerAttributeType.Unique] = RPGAdjustedLevels[k, 4];
			}

			// The global arrays must be updated before this call, so the save includes the new
			// values.
			Global.SaveProgress();
			Global.ScreenManager.PlaySound(Global.ScreenManager.savecomplete, (float).33 * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);

			//reset rpg start levels to new levels
			SetRPGStartLevels();
		}
		/// <summary>
		/// Greedy word wrap. It splits on single spaces and appends each word plus a trailing space
		/// to the current line. When adding the next word would make the line wider than
		/// textBox.Width, the current line is flushed with a newline first. Only textBox.Width is
		/// used; the height and position are ignored.
		/// </summary>
		private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
		{
			string reformatedText = string.Empty;
			string nextLine = string.Empty;

			string[] words = text.Split(' ');

			foreach (string word in words)
			{
				// The size measured is the length of the MeasureString vector, which combines
				// width and line height. Lines therefore break a little before the text alone
				// reaches the box width. scale multiplies that length.
				if (font.MeasureString(nextLine + word).Length() * scale > textBox.Width)
				{
					reformatedText = reformatedText + nextLine + '\n';
					nextLine = string.Empty;
				}
				// The word is added after any flush, so a word that starts a new line is never
				// lost.
				nextLine = nextLine + word + ' ';
			}

			return reformatedText + nextLine;
		}
		/// <summary>
		/// Draws text with a one-pixel drop shadow.
		/// </summary>
		private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
		{
			// The black copy is drawn first, offset by (1, 1), so the coloured text lands on top
			// of it in the Immediate batch.
			spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
			spriteBatch.DrawString(font, value, position, color);
		}
		/// <summary>
		/// Draws the tutorial box and also runs its state machine each frame. Draw calls it only
		/// while the overlay is visible, so the slide and page logic advance only on frames that
		/// are drawn.
		/// </summary>
		private void DrawTutorialOverlayObject(SpriteBatch spriteBatch, GameTime gameTime)
		{
			// Stretches one texel of PixelSheet over the whole viewport at 75% opacity, behind the
			// box.
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1),
			  Color.White * 0.75f);


			// Slides in at 2 pixels per elapsed millisecond. Going from -600 to 340 is 940 pixels,
			// about 470 ms, or roughly 30 frames at 16 ms each.
			if (ShowState == showstate.coming)
			{
				// The slide stops while the pause menu is up, but the box is still drawn.
				if (!Global.ScreenManager.PauseMenuShowing)
					CurrentUpperLeftPosition.X += gameTime.ElapsedGameTime.Milliseconds * 2;

				// Snaps to the target so an overshoot on the last frame does not leave the box
				// off-centre.
				if (CurrentUpperLeftPosition.X >= UpperLeftPosition.X)
				{
					CurrentUpperLeftPosition.X = UpperLeftPosition.X;
					ShowState = showstate.showing;
				}

			}
			else if (ShowState == showstate.going)
			{
				if (!Global.ScreenManager.PauseMenuShowing)
					CurrentUpperLeftPosition.X -= gameTime.ElapsedGameTime.Milliseconds * 2;


				// Once the box is fully off screen, the state is set back to showing and the
				// visible flag is cleared. Draw then stops calling this method and input is no
				// longer blocked.
				if (CurrentUpperLeftPosition.X <= -1 * BoxWidth)
				{
					ShowState = showstate.showing;
					SHOWINGoverlaycurrently = false;
				}
			}
			else
			{
				// Advances when DisplayTimeInSeconds is zero or less. On the last page it starts
				// the slide-out instead.
				if (DisplayTimeInSeconds <= 0.0f)
				{
					//is this the last phase?
					if (phase == totalphases)
					{
						ShowState = showstate.going;
					}
					else
					{
						phase++;
						Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, (float)(.25) * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
						DisplayTimeInSeconds = phaseDisplayTimeInSeconds;
					}
				}

			}

			// Positions are cut to whole pixels for the Rectangle drawing below.
			int adjustX = (int)CurrentUpperLeftPosition.X;
			int adjustY = (int)CurrentUpperLeftPosition.Y;

			// A grey frame offset 4 pixels up and left, followed by the black panel drawn over it,
			// gives the box a border on those two sides.
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(adjustX - 4, adjustY - 4, BoxWidth, BoxHeight), new Rectangle(1, 0, 1, 1), //background
 			Color.Gray * 0.6f);

			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(adjustX, adjustY, BoxWidth, BoxHeight), new Rectangle(1, 0, 1, 1), //background
		   Color.Black * 0.8f);

			float alfa = 0.75f;

			// A head icon from HUDHeadIcons drawn at twice size (92x84) and vertically centred:
			// 150 / 2 - 42 - 2 = 31 pixels from the top.
			spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, new Rectangle(adjustX + 4, adjustY + BoxHeight / 2 - 42 - 2, 46 * 2, 42 * 2),
				  new Rectangle(84, 148, 46, 42), Color.White * alfa);




			//draw x 
			if (ShowState == showstate.showing && flashingtutorialshow)
			{
				// The flashing prompt icon appears only once the box has stopped moving, near the
				// bottom-right corner at BoxWidth - 60 across.
				spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(adjustX + (BoxWidth - 100) + 40, adjustY + BoxHeight - 30, 13 * 2, 7 * 2),
					new Rectangle(416, 896, 13, 7), Color.Yellow * alfa);
			}




			string text1 = "";
			string text2 = "";
			string text3 = "";

			//Phase 1
			if (phase == 1)
			{
				// Each page shows three lines. Only pages 1 to 8 have text, so any other value of
				// phase shows an empty box.
				text1 = "AFTER LEVELLING UP, A";
				text2 = "FIGHTER GETS 2 LEVEL POINTS";
				text3 = "AND (SOMETIMES) 1 PERK POINT";

				// Each line is centred on adjustX + 96 + (600 - 100) / 2 = adjustX + 346, to the
				// right of the icon, at y offsets 20, 55 and 90.
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text1,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text1).X / 2, adjustY + 20),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text2).X / 2, adjustY + 55),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text3).X / 2, adjustY + 90),
					Color.Yellow * alfa);

			}
			//phase 2
			else if (phase == 2)
			{
				text1 = "USE LEVEL POINTS TO";
				text2 = "SCULPT ATTRIBUTES LIKE";
				text3 = "STRENGTH, SPEED, AND DEFENSE";

				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text1,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text1).X / 2, adjustY + 20),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text2).X / 2, adjustY + 55),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text3).X / 2, adjustY + 90),
					Color.Yellow * alfa);


			}
			//phase 3
			else if (phase == 3)
			{
				text1 = "USE UP, DOWN, LEFT, RIGHT";
				text2 = "TO CHANGE CATEGORIES AND";
				text3 = "ADD OR REMOVE LEVEL POINTS";

				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text1,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text1).X / 2, adjustY + 20),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text2).X / 2, adjustY + 55),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text3).X / 2, adjustY + 90),
					Color.Yellow * alfa);
			}
			//phase 4
			else if (phase == 4)
			{
				text1 = "USE PERK POINTS TO";
				text2 = "PURCHASE NEW MOVES AND NEW";
				text3 = "ABILITIES FOR EACH FIGHTER";

				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text1,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text1).X / 2, adjustY + 20),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text2).X / 2, adjustY + 55),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text3).X / 2, adjustY + 90),
					Color.Yellow * alfa);

			}
			//phase 5
			else if (phase == 5)
			{
				text1 = "EACH PERK POINT CAN BE USED";
				text2 = "TO PURCHASE 1 PERK AND";
				text3 = "CAN ONLY BE USED ONE TIME";

				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text1,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text1).X / 2, adjustY + 20),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text2).X / 2, adjustY + 55),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text3).X / 2, adjustY + 90),
					Color.Yellow * alfa);
			}
			//phase 6
			else if (phase == 6)
			{
				text1 = "LEVEL AND PERK POINTS ARE ONLY";
				text2 = "OBTAINED BY THE FIGHTER YOU";
				text3 = "ARE USING WHEN YOU LEVEL UP";

				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text1,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text1).X / 2, adjustY + 20),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text2).X / 2, adjustY + 55),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text3).X / 2, adjustY + 90),
					Color.Yellow * alfa);
			}
			//phase 7
			else if (phase == 7)
			{
				text1 = "YOU CAN ONLY ASSIGN POINTS";
				text2 = "AFTER A LEVEL, FROM THE MAP,";
				text3 = "OR AT THE CONTINUE SCREEN";

				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text1,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text1).X / 2, adjustY + 20),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text2).X / 2, adjustY + 55),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text3).X / 2, adjustY + 90),
					Color.Yellow * alfa);
			}
			//phase 8
			else if (phase == 8)
			{
				text1 = "YOU CAN ALSO USE THIS SCREEN";
				text2 = "TO VIEW ITEMS COLLECTED,";
				text3 = "GAME STATISTICS, AND SCORES";

				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text1,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text1).X / 2, adjustY + 20),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text2).X / 2, adjustY + 55),
					Color.Yellow * alfa);
				spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3,
					new Vector2(adjustX + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(text3).X / 2, adjustY + 90),
					Color.Yellow * alfa);
			}
		}
		/// <summary>
		/// Draws the header tabs, the grid background and frame, the control hints, the fighter
		/// panel, the five attribute bars with the selection highlight, the description box and,
		/// last, the tutorial overlay. Everything goes into one sprite batch.
		/// </summary>
		public override void Draw(GameTime gameTime)
		{
			// Nothing is drawn while another screen covers this one, matching the input skip in
			// Update.
			if (CoveredByOtherScreen)
				return;

			float transitionalpha = 1.0f;
			// Uses the base class fade only when transitions are on; otherwise everything draws
			// fully opaque.
			if (ShowTransition)
				transitionalpha = TransitionAlpha;

			GraphicsDevice graphics = ScreenManager.GraphicsDevice;
			SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
			SpriteFont font = ScreenManager.Font;

			Matrix projectionMatrix = Matrix.CreateScale(1.0f, 1.0f, 0.0f) * Matrix.CreateTranslation(0, 0, 0);
			// Immediate mode draws in call order, so later calls in this method paint over earlier
			// ones and the overlay ends up on top. The z scale of 0 flattens depth, and x and y
			// are unchanged.
			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, projectionMatrix);

			int startX = 0;
			int startY = 0;
			int sizeX = 0;
			int sizeY = 0;
			int sizeX2 = 0;
			int sizeY2 = 0;
			int ygap = 4;

			//draw background black box
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, graphics.Viewport.Width, graphics.Viewport.Height),
				new Rectangle(1, 1, 1, 1), Color.White * transitionalpha); //background


			// The header frame is inset 10% from the left and top and spans 80% of the width at a
			// fixed height of 60.
			startX = (int)(graphics.Viewport.Width * .10);
			startY = (int)(graphics.Viewport.Height * .10);
			sizeX = (int)(graphics.Viewport.Width * .8);
			sizeY = 60;

			//draw title frame                              
			spriteBatch.Draw(Global.ScreenManager.titleFrameTexture, new Rectangle(startX, startY, sizeX, sizeY), Color.White * (.7f * transitionalpha));
			// Gamertag text for this logical slot, drawn at the left of the header.
			String playernumbers = Global.playergamertagshort[(int)logicalGamerIndex];

			spriteBatch.DrawString(Global.ScreenManager.SmallFont, playernumbers, new Vector2
				(startX + 35, startY + 20 + 3), Color.White * transitionalpha);

			// Both flags read the stored globals, not the working array. The LEVELUP tab therefore
			// keeps flashing until unspent points are saved as zero.
			bool perkpointsavailable = Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)characternum] > 0;
			bool levelpointsavailable = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)PlayerAttributeType.Points] > 0;
			// While points are available, the tab shows in yellow with a "!" during the visible
			// half of the flash and is not drawn at all during the hidden half.
			if (levelpointsavailable)
			{
				if (flashingshow)
					spriteBatch.DrawString(Global.ScreenManager.Font, mainText1 + '!', new Vector2(startX + 213 - font.MeasureString(mainText1).X / 2, startY + 20 + 2), Color.Yellow * transitionalpha);
			}
			else
				spriteBatch.DrawString(Global.ScreenManager.Font, mainText1, new Vector2(startX + 213 - font.MeasureString(mainText1).X / 2, startY + 20 + 2), Color.White * transitionalpha);
			if (perkpointsavailable)
			{
				if (flashingshow)
					spriteBatch.DrawString(Global.ScreenManager.Font, mainText2 + '!', new Vector2(startX + 383 - font.MeasureString(mainText2).X / 2, startY + 20 + 2), Color.Yellow * transitionalpha);
			}
			else
				spriteBatch.DrawString(Global.ScreenManager.Font, mainText2, new Vector2(startX + 383 - font.MeasureString(mainText2).X / 2, startY + 20 + 2), Color.White * transitionalpha);
			spriteBatch.DrawString(Global.ScreenManager.Font, mainText3, new Vector2(startX + 553 - font.MeasureString(mainText3).X / 2, startY + 20 + 2), Color.White * transitionalpha);
			spriteBatch.DrawString(Global.ScreenManager.Font, mainText4, new Vector2(startX + 723 - font.MeasureString(mainText4).X / 2, startY + 20 + 2), Color.White * transitionalpha);
			spriteBatch.DrawString(Global.ScreenManager.Font, mainText5, new Vector2(startX + 893 - font.MeasureString(mainText5).X / 2, startY + 20 + 2), Color.White * transitionalpha);

			//draw a wee box around the active text
			int rectangley = startY + 10 + 2;
			// Outlines the first tab: 213 - 70 = 143 pixels in from the frame edge, 170 wide, with
			// 5-pixel lines forming the box.
			int rectanglex = startX + 213 - 70;
			int rectanglewidth = 170;
			int rectangleheight = 30;
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectanglex, rectangley, rectanglewidth, 5), new Rectangle(1, 0, 1, 1), //top
			Color.Lime * transitionalpha);
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectanglex, rectangley + rectangleheight, rectanglewidth, 5), new Rectangle(1, 0, 1, 1), //bottom
			Color.Lime * transitionalpha);
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectanglex, rectangley, 5, rectangleheight), new Rectangle(1, 0, 1, 1), //left
			Color.Lime * transitionalpha);
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectanglex + rectanglewidth - 5, rectangley, 5, rectangleheight), new Rectangle(1, 0, 1, 1), //right
			Color.Lime * transitionalpha);
			//End wee box around active text


			startY += sizeY + ygap;
			// The main frame is 80% of the width and 80% of the height minus 64, placed just below
			// the header.
			sizeX2 = (int)(graphics.Viewport.Width * .8);
			sizeY2 = (int)(graphics.Viewport.Height * .8) - 64;

			// Number of grid lines at a 25-pixel pitch after a 20-pixel margin. For a 1280x720
			// viewport, the frame is 1024x512, giving 492 / 25 = 19 horizontal lines and 1004 / 25
			// = 40 vertical ones.
			int checkers = (sizeY2 - 20) / 25;
			int checkersx = (sizeX2 - 20) / 25;

			// The remainder plus 10 offsets the first line. For 1280x720 that is 492 % 25 + 10 =
			// 27 pixels down and 1004 % 25 + 10 = 14 pixels across.
			int remy = ((sizeY2 - 20) % 25) + 10;
			int remx = ((sizeX2 - 20) % 25) + 10;
			for (int i = 0; i < checkers; i++)
			{
				spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startX, startY + remy + i * 25, sizeX2, 3),
				new Rectangle(1, 0, 1, 1), Color.Lime * .40f * transitionalpha); //checkers on a grid
			}

			for (int j = 0; j < checkersx; j++)
			{
				spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startX + remx + j * 25, startY, 3, sizeY2),
				new Rectangle(1, 0, 1, 1), Color.Lime * .40f * transitionalpha); //checkers on a grid
			}

			//draw main frame
			spriteBatch.Draw(Global.ScreenManager.mainFrameTexture, new Rectangle(startX, startY, sizeX2, sizeY2),
				Color.White * (.7f * transitionalpha)); //main frame


			//bottom icons
			startY = graphics.Viewport.Height - (int)(graphics.Viewport.Height * .10) - 50;
			startX = 140 + (int)(graphics.Viewport.Width * .10);
			// The keyboard hints use two rows, each centred on the screen by adding up key widths,
			// labels and fixed gaps, then starting half that total left of the middle.
			if (KeyBoardOnly)
			{
				startX = (int)(graphics.Viewport.Width * .5);

				// These widths must match the drawing calls below piece for piece, or the row will
				// not be centred.
				int totalwidth = 0;
				totalwidth += Global.KeyBindings.KeyboardKeyDisplayedLength("Z");
				totalwidth += Global.KeyBindings.KeyboardKeyDisplayedLength("X");
				totalwidth += Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");
				totalwidth += 5;
				totalwidth += 5;
				totalwidth += (int)(ScreenManager.Font.MeasureString("CHANGE FIGHTER").X);
				totalwidth += 15;
				totalwidth += 5;
				totalwidth += (int)(ScreenManager.Font.MeasureString("ASSIGN POINTS").X);

				startX -= totalwidth / 2;

				//CHANGE FIGHTER
				Vector2 adjustvector = new Vector2(startX, startY - 30);
				// Key images sit 10 pixels above the baseline of their labels, so Y is moved up
				// for each key and back down for each label.
				adjustvector.Y -= 10;
				Global.KeyBindings.DisplayAsKeyboardKey("Z", spriteBatch, adjustvector, transitionalpha);
				adjustvector.X += Global.KeyBindings.KeyboardKeyDisplayedLength("Z") + 5;
				Global.KeyBindings.DisplayAsKeyboardKey("X", spriteBatch, adjustvector, transitionalpha);
				adjustvector.X += Global.KeyBindings.KeyboardKeyDisplayedLength("X") + 5;
				adjustvector.Y += 10;
				spriteBatch.DrawString(Global.ScreenManager.Font, "CHANGE FIGHTER", adjustvector, Color.Yellow * transitionalpha);
				//ASSIGN
				adjustvector.X += (int)(ScreenManager.Font.MeasureString("CHANGE FIGHTER").X) + 15;
				adjustvector.Y -= 10;
				Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, adjustvector, transitionalpha);
				adjustvector.Y += 10;
				adjustvector.X += Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5;
				spriteBatch.DrawString(Global.ScreenManager.Font, "ASSIGN POINTS", adjustvector, Color.Yellow * transitionalpha);

				//next line

				startX = (int)(graphics.Viewport.Width * .5);

				// Second row: prev, next and exit, measured the same way as the first row.
				totalwidth = 0;
				totalwidth += Global.KeyBindings.KeyboardKeyDisplayedLength("BACK");
				totalwidth += Global.KeyBindings.KeyboardKeyDisplayedLength("TAB");
				totalwidth += Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
				totalwidth += 5;
				totalwidth += (int)(ScreenManager.Font.MeasureString("PREV").X);
				totalwidth += 15;
				totalwidth += 5;
				totalwidth += (int)(ScreenManager.Font.MeasureString("NEXT").X);
				totalwidth += 15;
				totalwidth += 5;
				totalwidth += (int)(ScreenManager.Font.MeasureString("EXIT").X);

				startX -= totalwidth / 2;

				adjustvector = new Vector2(startX, startY + 10);
				//PREV
				adjustvector.Y -= 10;
				Global.KeyBindings.DisplayAsKeyboardKey("BACK", spriteBatch, adjustvector, transitionalpha);
				adjustvector.Y += 10;
				adjustvector.X += Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + 5;
				spriteBatch.DrawString(Global.ScreenManager.Font, "PREV", adjustvector, Color.Yellow * transitionalpha);
				//NEXT
				adjustvector.X += (int)(ScreenManager.Font.MeasureString("PREV").X) + 15;
				adjustvector.Y -= 10;
				Global.KeyBindings.DisplayAsKeyboardKey("TAB", spriteBatch, adjustvector, transitionalpha);
				adjustvector.Y += 10;
				adjustvector.X += Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + 5;
				spriteBatch.DrawString(Global.ScreenManager.Font, "NEXT", adjustvector, Color.Yellow * transitionalpha);
				//BACK
				adjustvector.X += (int)(ScreenManager.Font.MeasureString("NEXT").X) + 15;
				adjustvector.Y -= 10;
				Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, adjustvector, transitionalpha);
				adjustvector.Y += 10;
				adjustvector.X += Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
				spriteBatch.DrawString(Global.ScreenManager.Font, "EXIT", adjustvector, Color.Yellow * transitionalpha);

			}
			else
			{
				// Pad layout with fixed positions: bumper icons for changing fighter, triggers for
				// previous and next, A and B icons. The sprites are drawn at twice size from a
				// bottom-left origin.
				spriteBatch.Draw(Global.ScreenManager.LBButtonImage, new Vector2(startX - 50, startY + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0, new Vector2(0, 20), 2, 0, 2000);
				spriteBatch.Draw(Global.ScreenManager.RBButtonImage, new Vector2(startX + 20, startY + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0, new Vector2(0, 20), 2, 0, 2000);
				startX = (int)(graphics.Viewport.Width * .10) + 30;
				spriteBatch.DrawString(Global.ScreenManager.Font, "CHANGE FIGHTER", new Vector2(startX, startY + 20), Color.Yellow * transitionalpha);

				startX = (int)(graphics.Viewport.Width * .50) - 20;
				spriteBatch.Draw(Global.ScreenManager.LTButtonImage, new Vector2(startX - 100, startY + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0, new Vector2(0, 20), 2, 0, 2000);
				spriteBatch.DrawString(Global.ScreenManager.Font, "PREV", new Vector2(startX - 100, startY + 20), Color.Yellow * transitionalpha);
				spriteBatch.Draw(Global.ScreenManager.RTButtonImage, new Vector2(startX, startY + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0, new Vector2(0, 20), 2, 0, 2000);
				spriteBatch.DrawString(Global.ScreenManager.Font, "NEXT", new Vector2(startX, startY + 20), Color.Yellow * transitionalpha);
				spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Vector2(startX + 100, startY + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0, new Vector2(0, 20), 2, 0, 2000);
				spriteBatch.DrawString(Global.ScreenManager.Font, "ASSIGN", new Vector2(startX + 100, startY + 20), Color.Yellow * transitionalpha);
				spriteBatch.Draw(Global.ScreenManager.BButtonImage, new Vector2(startX + 225, startY + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0, new Vector2(0, 20), 2, 0, 2000);
				spriteBatch.DrawString(Global.ScreenManager.Font, "EXIT", new Vector2(startX + 225, startY + 20), Color.Yellow * transitionalpha);
			}


			//display the main character body

			int button1scale = 160;
			// Shows the working unspent points for the shown fighter, centred above the character.
			// It flashes in yellow while any remain and is drawn steady in white at zero.
			string temp2 = "POINTS:" + RPGPointsToAssign[(int)characternum].ToString();
			Vector2 boxoriginouter = new Vector2((int)(graphics.Viewport.Width * .10) + button1scale / 2 + 50 - font.MeasureString(temp2).X / 2,
				(int)(graphics.Viewport.Height * .10) + sizeY + ygap + 30 + 10);

			// This counter reads the working array, so it updates right away, unlike the header
			// tab, which waits for a save.
			if (RPGPointsToAssign[(int)characternum] > 0)
			{
				if (flashingshow)
					spriteBatch.DrawString(Global.ScreenManager.Font, temp2, boxoriginouter, Color.Yellow * transitionalpha);
			}
			else
				spriteBatch.DrawString(Global.ScreenManager.Font, temp2, boxoriginouter, Color.White * transitionalpha);


			//Draw character
			boxoriginouter = new Vector2((int)(graphics.Viewport.Width * .10) + button1scale / 2 + 50, boxoriginouter.Y + button1scale + (30));
			// The animation fades in and out together with the rest of the screen.
			animation.transparency = transitionalpha;
			animation.Draw(gameTime, spriteBatch, boxoriginouter);


			// characternames holds two strings per fighter, at 2k and 2k + 1, drawn as two centred
			// lines below the animation.
			string temp3 = Global.characternames[(int)CharacterNum * 2];
			temp3 = temp3.ToUpper();
			Vector2 boxoriginouter2 = new Vector2((int)(graphics.Viewport.Width * .10) + button1scale / 2 - font.MeasureString(temp3).X / 2 + 50,
				boxoriginouter.Y + 10);
			spriteBatch.DrawString(Global.ScreenManager.Font, temp3, boxoriginouter2, Color.White * transitionalpha);

			string temp4 = Global.characternames[(int)CharacterNum * 2 + 1];
			temp4 = temp4.ToUpper();
			Vector2 boxoriginouter3 = new Vector2((int)(graphics.Viewport.Width * .10) + button1scale / 2 - font.MeasureString(temp4).X / 2 + 50,
				boxoriginouter2.Y + 25);
			spriteBatch.DrawString(Global.ScreenManager.Font, temp4, boxoriginouter3, Color.White * transitionalpha);


			// Level, experience, max HP and max SP come straight from the stored globals. The
			// measuring uses the regular font while the drawing uses SmallFont.
			string temp5 = "LEVEL:" + Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)PlayerAttributeType.Level].ToString();
			Vector2 boxoriginouter4 = new Vector2((int)(graphics.Viewport.Width * .10) + button1scale / 2 + 15 - font.MeasureString(temp5).X / 2 + 50,
				boxoriginouter3.Y + 40);
			spriteBatch.DrawString(Global.ScreenManager.SmallFont, temp5, boxoriginouter4, Color.White * transitionalpha);

			string temp6 = "EXP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)PlayerAttributeType.Experience].ToString();
			Vector2 boxoriginouter5 = new Vector2((int)(graphics.Viewport.Width * .10) + button1scale / 2 + 15 - font.MeasureString(temp6).X / 2 + 50,
				boxoriginouter4.Y + 25);
			spriteBatch.DrawString(Global.ScreenManager.SmallFont, temp6, boxoriginouter5, Color.White * transitionalpha);

			string temp7 = "MAX HP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterMaxHealth[(int)characternum].ToString();
			Vector2 boxoriginouter6 = new Vector2((int)(graphics.Viewport.Width * .10) + button1scale / 2 + 15 - font.MeasureString(temp7).X / 2 + 50,
				boxoriginouter5.Y + 25);
			spriteBatch.DrawString(Global.ScreenManager.SmallFont, temp7, boxoriginouter6, Color.White * transitionalpha);

			string temp8 = "MAX SP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterMaxSpecial[(int)characternum].ToString();
			Vector2 boxoriginouter7 = new Vector2((int)(graphics.Viewport.Width * .10) + button1scale / 2 + 15 - font.MeasureString(temp8).X / 2 + 50,
				boxoriginouter6.Y + 25);
			spriteBatch.DrawString(Global.ScreenManager.SmallFont, temp8, boxoriginouter7, Color.White * transitionalpha);

			// The attribute area starts 390 pixels right of the 10% margin, level with the top of
			// the character panel.
			startX = (int)(graphics.Viewport.Width * .10 + 250 + 140);
			startY = (int)(graphics.Viewport.Height * .10) + sizeY + ygap + 30;

			// Picks the shown fighter's fill, edge and highlight colours from characterColors.
			Color color1categories = characterColors[(int)characternum, 0];
			Color color2attributes = characterColors[(int)characternum, 1];
			Color color3title = characterColors[(int)characternum, 2];

			int levelCount = 0;
			int levelCountInner = 0;
			// The bars start at originCategoriesMain + 40. Labels and markers are placed at fixed
			// negative offsets from the same origin.
			float originCategoriesMain = startX + 50;
			float originHeadShotMain = startY;

			// One row per attribute, 50 pixels apart. Each row gets a marker, a label, a filled
			// bar 23 pixels per level with 5-pixel top and bottom edges, and 21 tick marks.
			while (levelCount < 5)
			{	//draw category plus/minus markers

				// Right-aligns the marker so it ends 165 pixels left of the origin, just before
				// the label that starts at -160.
				DrawShadowedString(spriteBatch, ScreenManager.SmallFont,
					(characterCategoryPlusMinus[(int)characternum, levelCount]).ToUpper(),
					new Vector2(originCategoriesMain - 165 - font.MeasureString(characterCategoryPlusMinus[(int)characternum, levelCount]).X, (int)originHeadShotMain + levelCount * 50 + 10),
					Color * transitionalpha);

				//draw category titles

				DrawShadowedString(spriteBatch, ScreenManager.SmallFont,
					(characterCategory[(int)characternum, levelCount]).ToUpper(),
					new Vector2(originCategoriesMain + -160, (int)originHeadShotMain + levelCount * 50 + 10),
					Color * transitionalpha);


				///draw category attributes
				spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)originCategoriesMain + 40, (int)originHeadShotMain + levelCount * 50, RPGAdjustedLevels[(int)characternum, levelCount] * 23, 40), new Rectangle(1, 0, 1, 1),
					color1categories * transitionalpha);
				// The bar width is level * 23. For example, level 7 gives 161 pixels, and the
				// 20-level cap gives 460 pixels, ending at the last tick mark.
				spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)originCategoriesMain + 40, (int)originHeadShotMain + levelCount * 50, RPGAdjustedLevels[(int)characternum, levelCount] * 23, 5), new Rectangle(1, 0, 1, 1),
					color2attributes * transitionalpha);
				// Bottom edge of the bar, 35 pixels below the row top, so the 40-pixel bar is
				// framed top and bottom.
				spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)originCategoriesMain + 40, (int)originHeadShotMain + levelCount * 50 + 35, RPGAdjustedLevels[(int)characternum, levelCount] * 23, 5), new Rectangle(1, 0, 1, 1),
					color2attributes * transitionalpha);                                        //20 max attributes for now as won't look great on all resolutions past 20
				// Tick marks at 23-pixel steps for levels 0 to 20, drawn on every row whatever the
				// level. The counter is reset after each row.
				while (levelCountInner < 21)
				{
					spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)originCategoriesMain + 40 + levelCountInner * 23, (int)originHeadShotMain + levelCount * 50, 5, 40), new Rectangle(1, 0, 1, 1),
						color2attributes * transitionalpha);
					levelCountInner++;
				}

				levelCount++;
				levelCountInner = 0;
			}

			// Highlight frame around the active row: 710 wide, from 5 pixels above the row top to
			// 5 pixels below its 40-pixel bar.
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(((int)originCategoriesMain - 170), (int)originHeadShotMain + activecategory * 50 - 5, 710, 5), new Rectangle(1, 0, 1, 1), //top
			color3title * transitionalpha);
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(((int)originCategoriesMain - 170), (int)originHeadShotMain + activecategory * 50 + 40, 710, 5), new Rectangle(1, 0, 1, 1), //bottom
			color3title * transitionalpha);
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(((int)originCategoriesMain - 170), (int)originHeadShotMain + activecategory * 50 - 5, 5, 50), new Rectangle(1, 0, 1, 1), //left
			color3title * transitionalpha);
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(((int)originCategoriesMain - 170 + 705), (int)originHeadShotMain + activecategory * 50 - 5, 5, 50), new Rectangle(1, 0, 1, 1), //right
			color3title * transitionalpha);

			//box for descriptions
			rectangley = (int)(originHeadShotMain) + 250 + 10;
			rectanglex = ((int)originCategoriesMain - 170);            //starts under dr karate's head
			// The description box sits 250 + 10 pixels below the first row, just under the five
			// 50-pixel rows, at 710x120. The help text inside is wrapped by ParseText to the box
			// width minus 20 and is not clipped to its height.
			rectanglewidth = 710;
			rectangleheight = 120;
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectanglex, rectangley, rectanglewidth, 5), new Rectangle(1, 0, 1, 1), //top
			color3title * transitionalpha);
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectanglex, rectangley + rectangleheight, rectanglewidth, 5), new Rectangle(1, 0, 1, 1), //bottom
			color3title * transitionalpha);
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectanglex, rectangley, 5, rectangleheight), new Rectangle(1, 0, 1, 1), //left
			color3title * transitionalpha);
			spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(rectanglex + rectanglewidth - 5, rectangley, 5, rectangleheight), new Rectangle(1, 0, 1, 1), //right
			color3title * transitionalpha);
			//End wee box around active text


			//descriptionx
			spriteBatch.DrawString(Global.ScreenManager.Font, ParseText(characterCategoryDescription[(int)characternum, activecategory], new Rectangle(rectanglex + 10,
				rectangley + 10, rectanglewidth - 20, rectangleheight - 20), Global.ScreenManager.Font, 1), new Vector2(rectanglex + 10,
				rectangley + 10), Color.White * transitionalpha);

			// Drawn last in the same batch, so the dimming and the box cover everything above.
			if (SHOWoverlayonthisscreen && SHOWINGoverlaycurrently)
				DrawTutorialOverlayObject(spriteBatch, gameTime);

			// The batch is closed before base.Draw, which may start its own drawing.
			spriteBatch.End();

			// Lets the menu base class draw its own layer. The single menu entry is blank, so it
			// adds no visible text.
			base.Draw(gameTime);

		}

	}
}
