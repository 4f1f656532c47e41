/*
 * Runs the screen shown after a lost fight, where the player chooses between retrying and
 * returning to the map while a hint from the dojo character and a taunt from the Milkman are
 * shown. The constructor copies the fight's scene type, entry point and two random values into
 * fields and uses them at once to fill the six text lines, so those lines stay fixed for the
 * screen's life. Each frame Update starts the music once, advances the flame sprites and
 * background scroll, then GetInput polls all four pads and the keyboard, opening character-select
 * or level-up screens on fresh X or Y presses and moving levelfailedoption with up and down. Draw
 * renders everything from these fields. Selecting the single menu entry runs HandleScreenExit,
 * which removes the screen and writes the chosen option into Global flags.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;

namespace TaskForce
{
    /// <summary>
    /// A MenuScreen with one menu entry whose text is empty; the two visible options are drawn by
    /// hand in Draw. The entry's Selected event is the only route to HandleScreenExit, and which
    /// option was chosen is held in levelfailedoption, not in which entry is selected.
    /// </summary>
    class ContinueScreen : MenuScreen
    {
        #region Constants

        /// <summary>
        /// Scales the left thumbstick so full deflection on X gives 2.0. The Y scale is negated
        /// because the stick reports up as positive while GetInput treats negative movement.Y as
        /// up, matching the D-pad branch that sets -1; a stick pushed fully up gives 1.0 * -2.0 =
        /// -2.0 and selects option 0.
        /// </summary>
        private const float MoveStickScale = 2.0f;
        private const float MoveStickScaleY = -2.0f;
        #endregion

        #region Fields
        /// <summary>
        /// Selected row: 0 is TRY AGAIN and 1 is BACK TO MAP, per the comment in HandleScreenExit
        /// and the row Draw highlights. GetInput changes it only while ReturnToMapAllowed is true,
        /// so when return is forbidden it stays 0. HandleScreenExit copies it to
        /// Global.ContinueScreenSelection.
        /// </summary>
        private int levelfailedoption = 0;
        /// <summary>
        /// The fight that was lost; its Type, EntryPoint and two GetRandom values are copied into
        /// fields in the constructor before this reference itself is stored.
        /// </summary>
        private FightScene fight;
        private ContentManager content;
        //Player input variables
        private bool KeyBoardOnly = false;
        /// <summary>
        /// Cleared in the constructor for two scene cases. When false, GetInput returns before the
        /// up/down handling, so levelfailedoption can never leave 0, and Draw leaves out the BACK
        /// TO MAP letters.
        /// </summary>
        private bool ReturnToMapAllowed = true;
        /// <summary>
        /// Guards Update so PlayContinueScreenMusic runs on the first Update only rather than on
        /// every frame.
        /// </summary>
        private bool MusicStarted = false;
        private PlayerIndex playerindex;
        /// <summary>
        /// Scene type and entry point copied from the fight; ChooseMMtext and ChooseDMtext branch
        /// on these fields, so they must be set before those calls in the constructor.
        /// </summary>
        private int FightSceneNum = 0;
        private int EntryPoint = 0;
        /// <summary>
        /// Two values drawn from fight.GetRandom in the constructor. random1 steers the dojo hint
        /// through the below-5 test and the per-scene thresholds at 20, 25, 33, 40 and so on;
        /// random2 steers the Milkman taunt through its below-50 test and feeds both modulo
        /// pickers.
        /// </summary>
        private int random1 = 0;
        private int random2 = 0;
        /// <summary>
        /// Three lines of the dojo hint, drawn one per row and each centred on its own width; an
        /// empty string simply leaves its row blank.
        /// </summary>
        private string dm1 = "";
        private string dm2 = "";
        private string dm3 = "";
        /// <summary>
        /// Three lines of the Milkman taunt, drawn on the right-hand side in the same way as the
        /// dojo lines.
        /// </summary>
        private string mm1 = "";
        private string mm2 = "";
        private string mm3 = "";
        /// <summary>
        /// Tints of the two scrolling background layers; the constructor swaps them to lime and
        /// green on BABY difficulty.
        /// </summary>
        private Color bitstreamColor1 = Color.White;
        private Color bitstreamColor2 = Color.Gray;
        private int ydrawoffsetforPC = 0;
        /// <summary>
        /// Set on the first frame B is pressed and never cleared afterwards. Once true, Draw and
        /// Draw2 multiply the background, option outlines and control hints by TransitionAlpha
        /// instead of drawing them at full alpha.
        /// </summary>
        private bool ShowTransition = false;
        //input
        public bool HoldingA
        {
            // Write-only access to holdinga; GetInput rewrites holdinga from the A button and
            // bound A key on every poll, so a value set here lasts only until the next Update.
            set { holdinga = value; }
        }

        public bool HoldingB
        {
            // Write-only access to holdingb. GetInput's B test reads the previous value to detect
            // a fresh press, so setting this true while B is already down keeps that press from
            // turning on ShowTransition.
            set { holdingb = value; }
        }

        public bool HoldingX
        {
            set { holdingx = value; }
        }

        /// <summary>
        /// Refreshed from pad one or the bound keys on every GetInput call; each is true exactly
        /// while its button or key is down.
        /// </summary>
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        /// <summary>
        /// Derived from movement on every poll: holdingright and holdingleft from the sign of
        /// movement.X, holdingup from movement.Y &gt; 0 and holdingdown from movement.Y &lt; 0.
        /// </summary>
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true, so A counts as held until the first GetInput poll replaces it with the real
        /// state.
        /// </summary>
        private bool holdinga = true;
        bool holdingx = false;
        /// <summary>
        /// One X flag per pad, holding the state from the previous poll. A character-select screen
        /// opens only when all four were false before this press, so holding X opens one screen
        /// rather than one per frame.
        /// </summary>
        bool P1holdingx = false;
        bool P2holdingx = false;
        bool P3holdingx = false;
        bool P4holdingx = false;
        /// <summary>
        /// Y flags used the same way as the X flags, guarding the level-up screen against repeats
        /// while Y is held.
        /// </summary>
        bool P1holdingy = false;
        bool P2holdingy = false;
        bool P3holdingy = false;
        bool P4holdingy = false;
        bool holdingb = false;

        //backgound scrolling vars
        private int bitstreamspeed = 10;
        /// <summary>
        /// Horizontal scroll offset in pixels, increased by bitstreamspeed (10) per second of game
        /// time and never reset; Draw subtracts it from the X position of both background layers.
        /// </summary>
        private float bitstreamposition = 0.0f;
        /// <summary>
        /// Flame sprites placed under the TRY AGAIN row and drawn only while option 0 is chosen.
        /// </summary>
        private List<Fire> fires = new List<Fire>();    
        /// <summary>
        /// Flame sprites placed under the BACK TO MAP row and drawn only while option 1 is chosen.
        /// </summary>
        private List<Fire> fires2 = new List<Fire>();    
        //Touch input
        Vector2 movement = new Vector2(0.0f, 0.0f);
        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public ContinueScreen(PlayerIndex playerindex, FightScene fight)
            : base("")
        {
            // Samples all four logical gamers' pads once; if none is connected the screen shows
            // keyboard hints. The choice is made only here, so a pad connected while the screen is
            // open does not change the hints Draw shows.
            GamePadState player1gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState player2gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState player3gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState player4gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!player1gamepadstate.IsConnected && !player2gamepadstate.IsConnected && !player3gamepadstate.IsConnected && !player4gamepadstate.IsConnected) KeyBoardOnly = true;

            // Restores the master sound volume to full before the continue music starts on the
            // first Update.
            Global.ScreenManager.SetMasterSoundVolume(1.0f);

            // Returning to the map is disabled for WharfStreets while the first player's
            // LevelsBeaten entry at index 4 is still zero.
            if (fight.Type == (int)FightSceneType.WharfStreets && Global.playerglobals[0].LevelsBeaten[4] == 0) ReturnToMapAllowed = false;
            // FinalBattleFistPuncher always disables returning to the map; in both cases only TRY
            // AGAIN can be chosen.
            if (fight.Type == (int)FightSceneType.FinalBattleFistPuncher) ReturnToMapAllowed = false;

            // Create our menu entries.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // These four fields must be filled before ChooseMMtext and ChooseDMtext run, because
            // both read the fields rather than the fight object, which is only stored a few lines
            // later.
            FightSceneNum = fight.Type;
            EntryPoint = fight.EntryPoint;
            // Two separate draws from the fight; swapping these two lines would swap which value
            // controls the hint and which controls the taunt.
            random1 = fight.GetRandom();
            random2 = fight.GetRandom();
            // The taunt and hint are chosen here and nowhere else in the class, so the same text
            // stays on screen for the screen's whole life.
            ChooseMMtext();
            ChooseDMtext();

            this.fight = fight;           
            // One entry with empty text; subscribing HandleScreenExit to its Selected event is
            // what lets the screen close.
            MenuEntry ContinueMenuEntry = new MenuEntry("");
            ContinueMenuEntry.Selected += HandleScreenExit;
            MenuEntries.Add(ContinueMenuEntry);

            // j stays 0, so both flame rows use a fixed Y and only X varies with i.
            int i = 0;
            int j = 0;
            Fire f;
            for (i = 0; i < 10; i++)
            {
                // Ten flames 36 px apart from x 480, so the last sits at 480 + 9 * 36 = 804.
                // Positions are absolute pixels, not taken from the viewport; at 1280 by 720 the
                // TRY AGAIN letters that Draw places span x 454 to 828 with their bottom at y 442,
                // so this row lines up beneath them.
                f = new Fire(new Vector2(480 + i * 36, 442 + j), 4.0f);
                fires.Add(f);
            }
            for (i = 0; i < 12; i++)
            {
                // Twelve flames from x 436 to 436 + 11 * 36 = 832 at y 522, a wider row for the
                // longer BACK TO MAP; at 1280 by 720 those letters span x 422 to 862 and end at y
                // 522.
                f = new Fire(new Vector2(436 + i * 36, 522 + j), 4.0f);
                fires2.Add(f);
            }

            // BABY difficulty recolours the background here; Draw switches the letter rows and
            // text colour for the same setting.
            if (Global.Difficulty == (int)ScreenManager.Difficulty.BABY)
            {
                bitstreamColor1 = Color.Lime;
                bitstreamColor2 = Color.Green;
            }

            // Moves the base menu's title start 250 px down.
            TitleStartY += 250;

            this.playerindex = playerindex;           
            ydrawoffsetforPC = 50;
        }

        /// <summary>
        /// Loads content for this screen.
        /// </summary>
        public override void LoadContent()
        {
            // The null check makes repeated LoadContent calls reuse the first ContentManager
            // instead of creating another.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }
        #endregion


        #region Handle Input

        /// <summary>
        /// Per-frame order: base update, one-time music start, flame animation, background scroll,
        /// then input, so the option GetInput picks is the one the following Draw shows.
        /// </summary>
        public override void Update(GameTime gameTime,
                                     bool otherScreenHasFocus,
                                     bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // The flag is set before the call, so the music is requested once even though Update
            // runs every frame.
            if (!MusicStarted)
            {
                MusicStarted = true;
                Global.ScreenManager.PlayContinueScreenMusic();
            }
            // Both flame rows animate every frame, including the row that is hidden, so switching
            // rows shows an animation already in progress.
            foreach (Fire f in fires) { f.Update(gameTime); }
            foreach (Fire f in fires2) { f.Update(gameTime); }
            // Using elapsed seconds makes the scroll independent of frame rate: at 60 frames per
            // second each frame adds about 10 * 0.0167 = 0.17 px, giving about 10 px per second at
            // any rate.
            float deltatime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            bitstreamposition += bitstreamspeed * deltatime;
            // Input is read last, after the animation state for this frame has been advanced.
            GetInput(gameTime);

        }

        /// <summary>
        /// Runs when the menu entry raises Selected. It plays the blip, removes the screen, then
        /// publishes the choice: ContinueScreenSelection receives levelfailedoption and
        /// ContinueScreenFinished is raised in the same call.
        /// </summary>
        void HandleScreenExit(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.PlayBlip1();           
            ScreenManager.RemoveScreen(this);
            Global.ContinueScreenSelection = levelfailedoption;
            Global.ContinueScreenFinished = true;

            // Only the return-to-map choice touches StartFightScene; choosing TRY AGAIN leaves it
            // as it was.
            if (levelfailedoption == 1) //return to map
            {
                Global.StartFightScene = false;
            }
        }
        #endregion

        #region Handle Cancel

        /// <summary>
        /// Event handler for when the Back/B button is pressed.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerindex)
        {

        }
        #endregion

        /// <summary>
        /// Polls the pads and keyboard once per Update. Triggers, bumpers, A and direction follow
        /// pad one or the key bindings; X and Y are read from all four pads, with pad one also
        /// accepting the F and S keys. Up and down then move levelfailedoption, unless
        /// ReturnToMapAllowed is false, in which case the method returns right after the held flags
        /// are refreshed.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            // Each pad state is read once per poll, so every test below sees one snapshot and a
            // button cannot change between two checks in the same frame.
            GamePadState player1gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState player2gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState player3gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState player4gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // The keyboard is likewise read once and shared by every key test in this poll.
            KeyboardState current_keyboard_state = Keyboard.GetState();

            // Each held flag is recomputed from scratch every poll, so it is true exactly while
            // the button or bound key is down.
            if (player1gamepadstate.IsButtonDown(Buttons.LeftTrigger) || current_keyboard_state.IsKeyDown(Global.KeyBindings.LT))
            {
                holdinglefttrigger = true;
            }
            else holdinglefttrigger = false;
            if (player1gamepadstate.IsButtonDown(Buttons.RightTrigger) || current_keyboard_state.IsKeyDown(Global.KeyBindings.RT))
            {
                holdingrighttrigger = true;
            }
            else holdingrighttrigger = false;

            if (player1gamepadstate.IsButtonDown(Buttons.LeftShoulder) || current_keyboard_state.IsKeyDown(Global.KeyBindings.LB))
            {
                holdingleftbumper = true;
            }
            else holdingleftbumper = false;
            if (player1gamepadstate.IsButtonDown(Buttons.RightShoulder) || current_keyboard_state.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else holdingrightbumper = false;

            // X on pad one or the F key, only while the screen is active. Pads are checked in
            // order one to four and each sets its flag at once, so if pads one and two press in
            // the same frame, pad one opens the screen and sets P1holdingx, and pad two's check
            // then sees that flag and opens nothing more.
            if ((player1gamepadstate.IsButtonDown(Buttons.X) || current_keyboard_state.IsKeyDown(Keys.F)) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx) Global.ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                P1holdingx = true;
            }
            else P1holdingx = false;
            // Pads two to four use the same all-four-clear test before opening a character-select
            // screen, which is added under logical gamer one as in pad one's branch.
            if (player2gamepadstate.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx) Global.ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                P2holdingx = true;
            }
            else P2holdingx = false;
            if (player3gamepadstate.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx) Global.ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                P3holdingx = true;
            }
            else P3holdingx = false;
            if (player4gamepadstate.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx) Global.ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                P4holdingx = true;
            }
            else P4holdingx = false;
            // Y or the S key opens a LevelUpScreen, again only on the first frame of a press
            // across all four pads; here the screen is built and added with the pressing pad's own
            // logical gamer index.
            if ((player1gamepadstate.IsButtonDown(Buttons.Y) || current_keyboard_state.IsKeyDown(Keys.S)) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy) Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), true,false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                P1holdingy = true;
            }
            else P1holdingy = false;
            if (player2gamepadstate.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy) Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two), true,false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
                P2holdingy = true;
            }
            else P2holdingy = false;
            if (player3gamepadstate.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy) Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three),true,false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
                P3holdingy = true;
            }
            else P3holdingy = false;
            if (player4gamepadstate.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy) Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four),true,false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
                P4holdingy = true;
            }
            else P4holdingy = false;
            // B does not leave the screen. On the first frame of a press, while holdingb is still
            // false from the last poll, it only turns on ShowTransition, which from then on fades
            // parts of Draw by TransitionAlpha.
            if ((player1gamepadstate.IsButtonDown(Buttons.B) || current_keyboard_state.IsKeyDown(Global.KeyBindings.B)) && IsActive)
            {
                if (!holdingb) ShowTransition = true;
                holdingb = true;
            }
            else holdingb = false;
            // A only updates holdinga here; the choice itself is confirmed through the menu
            // entry's Selected event.
            if ((player1gamepadstate.IsButtonDown(Buttons.A) || current_keyboard_state.IsKeyDown(Global.KeyBindings.A)) && IsActive)
            {
                holdinga = true;
            }
            else holdinga = false;

            // Stick values are set first and the D-pad or movement keys then overwrite them with
            // -1 or 1, so digital input wins over the stick on that axis. Left and right are read
            // even when the screen is inactive; up and down require IsActive.
            movement.X = player1gamepadstate.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = player1gamepadstate.ThumbSticks.Left.Y * MoveStickScaleY;
            if (player1gamepadstate.IsButtonDown(Buttons.DPadLeft) || current_keyboard_state.IsKeyDown(Global.KeyBindings.MoveLeft))
            {
                movement.X = -1;
            }
            else if (player1gamepadstate.IsButtonDown(Buttons.DPadRight) || current_keyboard_state.IsKeyDown(Global.KeyBindings.MoveRight))
            {
                movement.X = 1;
            }
            if ((player1gamepadstate.IsButtonDown(Buttons.DPadUp) || current_keyboard_state.IsKeyDown(Global.KeyBindings.MoveUp)) && IsActive)
            {
                movement.Y = -1;
            }
            else if ((player1gamepadstate.IsButtonDown(Buttons.DPadDown) || current_keyboard_state.IsKeyDown(Global.KeyBindings.MoveDown)) && IsActive)
            {
                movement.Y = 1;
            }
            // holdingright and holdingleft follow the sign of movement.X, and a zero value clears
            // both.
            if (movement.X > 0)
            {
                holdingright = true;
            }
            else holdingright = false;
            if (movement.X < 0)
            {
                holdingleft = true;
            }
            else holdingleft = false;

            // The inner checks only set a flag already known to be false, so each flag ends true
            // whenever its sign test passes and false otherwise.
            if (movement.Y > 0)
            {
                if (!holdingup)
                {
                    holdingup = true;
                }
            }
            else holdingup = false;
            if (movement.Y < 0)
            {
                if (!holdingdown)
                {
                    holdingdown = true;
                }
            }
            else holdingdown = false;
            // When returning to the map is forbidden the option stays 0; the held flags above are
            // still refreshed before this return.
            if (!ReturnToMapAllowed) return;
            // Negative Y (stick or input up) selects row 0 and positive Y selects row 1. The blip
            // plays only when the value actually changes, so holding a direction gives one sound:
            // with the stick held down, movement.Y is -1 * -2 = +2, the first frame sets option 1
            // and blips, and later frames find it already 1 and do nothing.
            if (movement.Y < 0 && IsActive)
            {
                if (levelfailedoption == 1)
                {
                    levelfailedoption = 0;
                    ScreenManager.PlayBlip1();
                }
            }
            else

                if (movement.Y > 0 && IsActive)
                {
                    if (levelfailedoption == 0)
                    {
                        levelfailedoption = 1;
                        ScreenManager.PlayBlip1();
                    }
                }         
        }
        /// <summary>
        /// Wraps text with newlines so that it fits the given box.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            //OK, this looks a little complicated. Basically, I pass in the text and I go through and 
            //add tons of newlines into the text so that it fits in the Rectangle. 
            string tempstring = string.Empty;
            // Finished lines collect in returnstring and the current line in tempstring. Splitting
            // on single spaces means two spaces in a row give an empty word, which still adds a
            // space.
            string returnstring = string.Empty;
            string[] words = text.Split(' ');

            foreach (string str in words)
            {
                // Measures the current line plus the next word, times scale. The test uses the
                // length of the measured size vector, which includes the line height as well as
                // the width, so a line breaks slightly before its width alone reaches
                // textBox.Width. If even the first word is too wide, an empty line is emitted
                // before it.
                if (font.MeasureString(tempstring + str).Length() * scale > textBox.Width)
                {
                    // The current line is closed with a newline and the word that did not fit
                    // starts the next line.
                    returnstring += tempstring + '\n';
                    tempstring = string.Empty;
                }

                // Every word keeps a trailing space, so the result always ends with one; empty
                // text splits into one empty word and comes back as a single space.
                tempstring += str + ' ';
            }
            return returnstring + tempstring;
        }
        /// <summary>
        /// Picks a random taunt for the milkman.
        /// </summary>
        private void ChooseRandomMilkmanText()
        {
            // max must equal the number of taunt branches below, 0 through 38, which is 39 in all;
            // a remainder with no matching branch gets no taunt.
            int max = 39; //must be same as whats below
            // Example: random2 = 80 gives 80 % 39 = 2 and the third taunt. A negative random2
            // gives a negative remainder, which matches no branch and leaves mm1 to mm3 as they
            // were.
            int random = random2 % max;

            if (random == 0)
            {
                // Every branch sets all three lines, so nothing from an earlier assignment
                // survives a match.
                mm1 = "GIVE UP NOW!";
                mm2 = "NO ONE DEFEATS ME ";
                mm3 = "AND MY MUSTACHE!";
            }
            else 
            if (random == 1)
            {
                mm1 = "MAYBE YOU SHOULD ";
                mm2 = "TRY A CASUAL ";
                mm3 = "GAME INSTEAD.";
            }
            else 
            if (random == 2)
            {
                mm1 = "I HEARD THE BEST ";
                mm2 = "STRATEGY IS TO STAND ";
                mm3 = "STILL AND GET PUNCHED.";
            }
            else 
            if (random == 3)
            {
                mm1 = "YOU HAVE NO CHANCE.";
                mm2 = "WE'RE JUST TOO MEAN ";
                mm3 = "AND TOO NASTY.";
            }
            else 
            if (random == 4)
            {
                mm1 = "MILKMAN IS THE ";
                mm2 = "MEASURING STICK ";
                mm3 = "FOR TOUGHNESS.";
            }
            else 
            if (random == 5)
            {
                mm1 = "AND YOU THINK ";
                mm2 = "YOU'LL HAVE A CHANCE ";
                mm3 = "IF YOU GET TO ME?";
            }
            else 
            if (random == 6)
            {
                mm1 = "TOO EASY!";
                mm2 = "MY GANG CANNOT ";
                mm3 = "BE STOPPED!";
            }
            else 
            if (random == 7)
            {
                mm1 = "QUIT NOW!";
                mm2 = "YOU'RE JUST NOT";
                mm3 = "GOOD ENOUGH.";
            }
            else 
            if (random == 8)
            {
                mm1 = "TRY AGAIN.";
                mm2 = "DOESN'T MATTER.";
                mm3 = "YOU'LL LOSE.";
            }
            else 
            if (random == 9)
            {
                mm1 = "TOO BIG.";
                mm2 = "TOO STRONG.";
                mm3 = "TOO GOOD.";
            }
            else
            if (random == 10)
            {
                // Some taunts use only two lines; the empty third string draws nothing and
                // measures zero wide when Draw sizes the block.
                mm1 = "NICE TRY,";
                mm2 = "BLOCKHEAD.";
                mm3 = "";
            }
            else
            if (random == 11)
            {
                mm1 = "THIS IS MY";
                mm2 = "CITY. YOU'RE";
                mm3 = "JUST A NOBODY.";
            }
            else
            if (random == 12)
            {
                mm1 = "I RULE SAN CRUCES.";
                mm2 = "GO HOME. STOP";
                mm3 = "WASTING MY TIME.";
            }
            else
            if (random == 13)
            {
                mm1 = "SAN CRUCES IS";
                mm2 = "AND ALWAYS WILL";
                mm3 = "BE MINE.";
            }
            else
            if (random == 14)
            {
                mm1 = "ANGRY YET?";
                mm2 = "THAT'S HOW";
                mm3 = "LOSING FEELS.";
            }
            else
            if (random == 15)
            {
                mm1 = "YOU WANNA TRY";
                mm2 = "ME? COME ON";
                mm3 = "DOWN.";
            }
            else
            if (random == 16)
            {
                mm1 = "THINK YOU'RE";
                mm2 = "GOOD ENOUGH?";
                mm3 = "HA HA HA HA!";
            }
            else
            if (random == 17)
            {
                mm1 = "YOU'RE SOFT.";
                mm2 = "MUST PLAY LOTSA";
                mm3 = "CASUAL GAMES.";
            }
            else
            if (random == 18)
            {
                mm1 = "ALL TALK.";
                mm2 = "COME ON AND";
                mm3 = "DO IT!";
            }
            else
            if (random == 19)
            {
                mm1 = "YOU PERFECTED";
                mm2 = "LOSING. HURRAH";
                mm3 = "FOR YOU.";
            }
            else
            if (random == 20)
            {
                mm1 = "SAN CRUCES";
                mm2 = "IS MY TURF!";
                mm3 = "HANDS OFF!";
            }
            else
            if (random == 21)
            {
                mm1 = "POWER DOWN.";
                mm2 = "YOU'RE NOT";
                mm3 = "GOING TO WIN.";
            }
            else
            if (random == 22)
            {
                mm1 = "YOU'RE JUST";
                mm2 = "A PUNK IN A";
                mm3 = "SILLY OUTFIT.";
            }
            else
            if (random == 23)
            {
                mm1 = "ZERO GAMING";
                mm2 = "SKILLS. BIG";
                mm3 = "FAT ZERO.";
            }
            else
            if (random == 24)
            {
                mm1 = "ARE THOSE";
                mm2 = "TEARS I SEE?";
                mm3 = "";
            }
            else
            if (random == 25)
            {
                mm1 = "TOO TOUGH?";
                mm2 = "GO BAKE A";
                mm3 = "CAKE.";
            }
            else
            if (random == 26)
            {
                mm1 = "SAN CRUCES";
                mm2 = "WILL ALWAYS";
                mm3 = "BE MY CITY.";
            }
            else
            if (random == 27)
            {
                mm1 = "TO BE THE MAN";
                mm2 = "YOU GOTTA";
                mm3 = "BEAT THE MAN.";
            }
            else
            if (random == 28)
            {
                mm1 = "WHAT'S YOUR";
                mm2 = "EXCUSE THIS";
                mm3 = "TIME?";
            }
            else
            if (random == 29)
            {
                mm1 = "I LOVE IT";
                mm2 = "WHEN YOU";
                mm3 = "GET BEAT.";
            }
            else
            if (random == 30)
            {
                mm1 = "LOOK AT YOU.";
                mm2 = "A HALF-WIT";
                mm3 = "MUTTONHEAD.";
            }
            else
            if (random == 31)
            {
                mm1 = "THIS GAME IS";
                mm2 = "MAKING YOU LOOK";
                mm3 = "LIKE A TOMFOOL.";
            }
            else
            if (random == 32)
            {
                mm1 = "YOU'RE SAT";
                mm2 = "SCORES ARE";
                mm3 = "A JOKE.";
            }
            else
            if (random == 33)
            {
                mm1 = "STOP NOW.";
                mm2 = "SAVE YOURSELF,";
                mm3 = "AND YOUR FAMILY.";
            }
            else
            if (random == 34)
            {
                mm1 = "WRONG TIME,";
                mm2 = "WRONG PLACE,";
                mm3 = "SCUTTLEBUTTS.";
            }
            else
            if (random == 35)
            {
                mm1 = "SMASHED LIKE";
                mm2 = "THE PORCELAIN";
                mm3 = "DOLL YOU ARE.";
            }
            else
            if (random == 36)
            {
                mm1 = "UGLY IS AS";
                mm2 = "UGLY DOES.";
                mm3 = "";
            }
            else
            if (random == 37)
            {
                mm1 = "BACK TO ";
                mm2 = "SCHOOL,";
                mm3 = "BABYCAKES.";
            }
            else
            if (random == 38)
            {
                mm1 = "WHAT'S YOUR";
                mm2 = "PRICE?";
                mm3 = "";
            }
                   
        }
        /// <summary>
        /// Same modulo pick over ten hints, also driven by random2, so hint and taunt come from the
        /// same value: random2 = 80 gives 80 % 10 = 0 here and 80 % 39 = 2 for the Milkman.
        /// </summary>
        private void ChooseRandomDojoText()
        {
            // max is the branch count here, ten, covering remainders 0 to 8 and the final else.
            int max = 10; //must be same as whats below
            int random = random2 % max;
            if (random == 0)
            {
                dm1 = "I BELIEVE IN YOU.";
                dm2 = "NOW EXCUSE ME ";
                dm3 = "WHILE I MEDITATE.";
            }
            else
            if (random == 1)
            {
                dm1 = "DON'T WORRY!";
                dm2 = "JUST CONTINUE ";
                dm3 = "AND TRY AGAIN.";
            }
            else
            if (random == 2)
            {
                dm1 = "YOU CAN ACCESS ";
                dm2 = "STATS TO LEVEL UP ";
                dm3 = "BEFORE CONTINUING.";
            }
            else
            if (random == 3)
            {
                dm1 = "I HAVE FAITH ";
                dm2 = "IN YOUR SKILLS.";
                dm3 = "TRY AGAIN.";
            }
            else
            if (random == 4)
            {
                dm1 = "I'M SURE YOU ";
                dm2 = "WILL SUCCEED ";
                dm3 = "THIS TIME.";
            }
            else
            if (random == 5)
            {
                dm1 = "BELIEVE IN YOURSELF.";
                dm2 = "NOW I MUST GO ";
                dm3 = "AND MEDITATE.";
            }
            else
            if (random == 6)
            {
                dm1 = "IT'S ONLY A GAME. ";
                dm2 = "STAY CALM AND ";
                dm3 = "FOCUSED TO WIN.";
            }
            else
            if (random == 7)
            {
                dm1 = "MILKMAN IS NO ";
                dm2 = "MATCH FOR YOUR ";
                dm3 = "POWER. TRY AGAIN.";
            }
            else
            if (random == 8)
            {
                dm1 = "THIS TIME YOU'LL ";
                dm2 = "MAKE IT. I HAVE ";
                dm3 = "A STRONG FEELING.";
            }
            else
            {
                // The final else catches remainder 9 and any value outside 0 to 8, so unlike the
                // taunt picker this one always assigns all three lines.
                dm1 = "TRY PRESSING UP, UP,";
                dm2 = "DOWN, DOWN, LEFT, RIGHT...";
                dm3 = "JUST KIDDING.";
            }
        }
        /// <summary>
        /// When random2 is below 50 a random taunt is always picked. Otherwise WharfStreets and
        /// WasteLine get scene-specific taunts and every other scene falls back to the random pick.
        /// Example: random2 = 63 at the WasteLine boss gives that scene's fixed boss taunt, while
        /// random2 = 12 there gives 12 % 39 = 12, the thirteenth random taunt.
        /// </summary>
        private void ChooseMMtext()
        {
            if (random2 < 50) //pick a random one
            {
                ChooseRandomMilkmanText();
            }
            else
           
            if (FightSceneNum == (int)FightSceneType.WharfStreets)
            {
                // WharfStreets has a fixed taunt only at the boss entry point; other entry points
                // fall back to the random pick, here with random2 of 50 or more.
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    mm1 = "IF YOU CAN'T BEAT ";
                    mm2 = "MY WEAKEST MINIONS,";
                    mm3 = "YOU HAVE NO HOPE.";
                }
                else
                {
                    ChooseRandomMilkmanText();
                }
            }
            else
            if (FightSceneNum == (int)FightSceneType.WasteLine)
            {
                // WasteLine always gets fixed text, one set for the boss entry point and another
                // for every other entry point.
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    mm1 = "DEFEATED BY A ";
                    mm2 = "LOWLIFE STREET THUG.";
                    mm3 = "PATHETIC!";
                }
                else
                {
                    mm1 = "JUST ISN'T YOUR DAY ";
                    mm2 = "FOR A LEISURELY RIDE ";
                    mm3 = "ON THE LOCAL SUBWAY.";
                }
            }
            else
            {
                ChooseRandomMilkmanText();
            }

        }
        /// <summary>
        /// Chooses the dojo hint. random1 below 5 forces a random hint; otherwise the first
        /// matching scene branch runs, most of them splitting on the boss entry point and then on
        /// random1 thresholds, and scenes with no branch get a random hint. Past the first test
        /// random1 is at least 5, so a below-25 branch covers 5 to 24.
        /// </summary>
        private void ChooseDMtext()
        {
            if (random1 < 5) //pick a random one
            {
                ChooseRandomDojoText();
            }
            else
            if (FightSceneNum == (int)FightSceneType.WharfStreets)
            {
                // WharfStreets gives a roll-escape hint at the boss entry point and a
                // special-attack hint at any other entry point.
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    dm1 = "USE ROLL ESCAPES TO ";
                    dm2 = "AVOID HIS POWERFUL ";
                    dm3 = "JUMPKICK ATTACK.";
                }
                else
                {
                    dm1 = "BE SURE TO USE YOUR ";
                    dm2 = "SPECIAL ATTACKS WHEN ";
                    dm3 = "FIGHTING TOUGH ENEMIES.";
                }
            }
            else
            if ( FightSceneNum == (int)FightSceneType.WasteLine)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    dm1 = "ATTACK QUICKLY ";
                    dm2 = "AND THEN RETREAT ";
                    dm3 = "WHEN FIGHTING BOSSES.";
                }
                else
                {
                    dm1 = "BE SURE TO USE YOUR ";
                    dm2 = "SPECIAL ATTACKS WHEN ";
                    dm3 = "FIGHTING TOUGH ENEMIES.";
                }
            }
            else
            if ( FightSceneNum == (int)FightSceneType.KingStreet)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    dm1 = "DASHING SPECIAL ATTACKS ";
                    dm2 = "ARE POWERFUL WEAPONS ";
                    dm3 = "WHEN FIGHTING BOSSES.";
                }
                else
                {
                    dm1 = "JUMP KICKS AND PROJECTILE ";
                    dm2 = "ATTACKS WORK WELL ";
                    dm3 = "AGAINST MOTORCYCLES.";
                }
            }
            else
            if (FightSceneNum == (int)FightSceneType.GolfCourse)
            {
                    // GolfCourse ignores the entry point and gives the same hint at every entry.
                    dm1 = "USE GRAB ATTACKS ";
                    dm2 = "TO THWART A NINJA'S ";
                    dm3 = "POWERFUL DEFENSE.";
            }
            else
            if ( FightSceneNum == (int)FightSceneType.CHIMPWOPENTBOSS)
            {
                // CHIMPWOPENTBOSS, and CATBOSS below, give a fixed hint at the boss entry point
                // and otherwise fall back to the random picker, which uses random2 rather than
                // random1.
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    dm1 = "LARGE BOSSES WILL GRAB";
                    dm2 = "YOU FROM THE AIR IF ";
                    dm3 = "YOU OVERUSE JUMP KICKS.";
                }
                else
                {
                    ChooseRandomDojoText();
                }
            }
            else
            if ( FightSceneNum == (int)FightSceneType.CATBOSS)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    dm1 = "KEEP YOUR DISTANCE ";
                    dm2 = "TO AVOID THE DEADLY ";
                    dm3 = "CAT ATTACKS.";
                }
                else
                {
                    ChooseRandomDojoText();
                }
            }
            else
                if (FightSceneNum == (int)FightSceneType.LostPier)
                {
                    if (EntryPoint == (int)EntryPoints.BOSS)
                    {
                        // Quarter thresholds on random1: random1 = 30 fails below 25, passes below
                        // 50 and gets the second set, and 75 or more gets the last set.
                        if (random1 < 25)
                        {
                            dm1 = "USE EVADE ";
                            dm2 = "TO STAY AWAY ";
                            dm3 = "FROM HIS CHARGE.";
                        }
                        else
                            if (random1 < 50)
                            {
                                dm1 = "THROW GARBAGE ";
                                dm2 = "YOU MUST. ";
                                dm3 = "";
                            }
                            else
                                if (random1 < 75)
                                {
                                    dm1 = "HE MUST HAVE ";
                                    dm2 = "A WEAKNESS!";
                                    dm3 = "";
                                }
                                else
                                {
                                    dm1 = "DID YOU TRY ";
                                    dm2 = "THROWING THINGS ";
                                    dm3 = "AT HIM?";
                                }
                    }
                    else
                    {
                        dm1 = "USE A STRATEGIC RETREAT ";
                        dm2 = "TO RECHARGE YOUR ENERGY ";
                        dm3 = "AND GET YOUR SEA LEGS.";
                    }
                }
                else
                    if ( FightSceneNum == (int)FightSceneType.LuxuryYacht)
                    {
                        if (EntryPoint == (int)EntryPoints.BOSS)
                        {
                            if (random1 < 25)
                            {
                                dm1 = "WATCH OUT ";
                                dm2 = "FOR HIS ";
                                dm3 = "POWERFUL STOMP.";
                            }
                            else
                                if (random1 < 50)
                                {
                                    dm1 = "USE EVADE ";
                                    dm2 = "TO AVOID ";
                                    dm3 = "THE WAVES.";
                                }
                                else
                                    if (random1 < 75)
                                    {
                                        dm1 = "HE GETS ";
                                        dm2 = "ANGRY WHEN ";
                                        dm3 = "HE'S CORNERED.";
                                    }
                                    else
                                    {
                                        dm1 = "LOOK AT ";
                                        dm2 = "THOSE BEADY ";
                                        dm3 = "EYES.";
                                    }
                        }
                        else
                        {
                            dm1 = "USE A STRATEGIC RETREAT ";
                            dm2 = "TO RECHARGE YOUR ENERGY ";
                            dm3 = "AND GET YOUR SEA LEGS.";
                        }
                    }
                    else
            if (FightSceneNum == (int)FightSceneType.CultCatacombFountainEntrance)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    // CultCatacombFountainEntrance boss: random1 from 5 to 39 gets the scene line,
                    // and 40 or more hands over to ChooseGenericLargeBossDMtext, which applies its
                    // own thresholds to the same random1.
                    if (random1 < 40)
                    {
                        dm1 = "COULD IT BE SO HARD ";
                        dm2 = "TO FIND A SHIRT IN ";
                        dm3 = "HIS SIZE?";
                    }
                    else ChooseGenericLargeBossDMtext();
                }
                else
                {
                    dm1 = "YOU NEED TO FIND ";
                    dm2 = "THE CULT KEY TO REACH ";
                    dm3 = "BROTHER ANTLERS.";
                }

            }
            else
            if (FightSceneNum == (int)FightSceneType.PollutionLine)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    dm1 = "YOU'RE SO CLOSE.";
                    dm2 = "BE AGGRESSIVE, DON'T ";
                    dm3 = "LISTEN TO HER CHATTER.";
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "USE SPECIAL ATTACKS ";
                        dm2 = "TO TAKE OUT LARGE ";
                        dm3 = "GROUPS ALL AT ONCE.";
                    }
                    else
                        if (random1 < 50)
                        {
                            dm1 = "SOME CHARACTERS ARE ";
                            dm2 = "BETTER SUITED FOR TIMED ";
                            dm3 = "LEVELS THAN OTHERS.";
                        }
                        else
                            if (random1 < 75)
                            {
                                dm1 = "BAIT YOUR ENEMIES AND ";
                                dm2 = "TIME YOUR RAGE MODE ";
                                dm3 = "FOR BEST RESULTS.";
                            }
                            else
                            {
                                dm1 = "AUM SHINRIKYO USED ";
                                dm2 = "SARIN GAS TO ATTACK ";
                                dm3 = "THE TOKYO METRO IN 1995.";
                            }
                }

            }
            else
            if (FightSceneNum == (int)FightSceneType.AccidentLine)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    dm1 = "YOU'RE SO CLOSE.";
                    dm2 = "BE PATIENT, WAIT ";
                    dm3 = "FOR AN OPENING.";
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "DEAL WITH TORT REFORM ";
                        dm2 = "LATER. TODAY WE NEED ";
                        dm3 = "TO SAVE THESE SUITS.";
                    }
                    else
                        if (random1 < 50)
                        {
                            dm1 = "AN OAK LEAF WAITS.";
                            dm2 = "WHY PONDER THE GROUND ";
                            dm3 = "ON THIS SUMMER NIGHT?";
                        }
                        else
                            if (random1 < 75)
                            {
                                dm1 = "WITH PATIENCE ";
                                dm2 = "A TRICKLING STREAM ";
                                dm3 = "ERODES MOUNTAINS.";
                            }
                            else
                            {
                                dm1 = "THE SLIGHTEST TOUCH ";
                                dm2 = "AND THESE AMBULANCE ";
                                dm3 = "CHASERS WILL SUE.";
                            }
                }

            }
            else
            if (FightSceneNum == (int)FightSceneType.Orchard)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    dm1 = "YOU'RE ALMOST THERE.";
                    dm2 = "STAY BETWEEN THE BOSS ";
                    dm3 = "AND THAT OLD WOMAN.";
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "DON'T LET HER OUT ";
                        dm2 = "OF YOUR SIGHT. SHE'LL ";
                        dm3 = "GET HERSELF IN TROUBLE.";
                    }
                    else
                        if (random1 < 50)
                        {
                            dm1 = "WOW, THAT OLD WOMAN ";
                            dm2 = "CAN REALLY FIGHT.";
                            dm3 = "FOR AN OLD WOMAN.";
                        }
                        else
                            if (random1 < 75)
                            {
                                dm1 = "DON'T WASTE A SECOND.";
                                dm2 = "IF IT MOVES, PUNCH IT.";
                                dm3 = "";
                            }
                            else
                            {
                                dm1 = "BEES FORM A STRONG ";
                                dm2 = "PROTECTIVE BARRIER IN ";
                                dm3 = "THESE SITUATIONS.";
                            }
                }


            }
            else
            if (FightSceneNum == (int)FightSceneType.GridLineOutageLine)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    dm1 = "REMEMBER WHAT I ";
                    dm2 = "TAUGHT YOU. LET YOUR ";
                    dm3 = "TRAINING TAKE OVER.";
                }
                else
                {
                    // GridLineOutageLine splits the non-boss hints into thirds at 33 and 66
                    // instead of quarters.
                    if (random1 < 33)
                    {
                        dm1 = "THE BIGGER THEY ARE,";
                        dm2 = "THE HARDER THEY ARE ";
                        dm3 = "TO LIFT.";
                    }
                    else
                        if (random1 < 66)
                        {
                            dm1 = "PICKED UP WEAPONS ";
                            dm2 = "HAVE LIMITED USES.";
                            dm3 = "USE THEM WISELY.";
                        }
                        else
                        {
                            dm1 = "BEAT ALL THE SUBWAYS,";
                            dm2 = "AND YOU'LL EARN  ";
                            dm3 = "A NEW CARD.";
                        }
                }

            }
            else
            if (FightSceneNum == (int)FightSceneType.SixthStreetOverpass)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    if (random1 < 25)
                    {
                        dm1 = "PICK UP THE ENEMIES ";
                        dm2 = "THAT COME OUT OF THE VAN,";
                        dm3 = "AND THROW THEM BACK AT IT.";
                    }
                    else
                        if (random1 < 50)
                        {
                            dm1 = "IN CASE I FORGOT TO ";
                            dm2 = "MENTION IT BEFORE, TRY ";
                            dm3 = "NOT TO GET RUN OVER.";
                        }
                        else
                            if (random1 < 75)
                            {
                                dm1 = "THE VAN IS VULNERABLE ";
                                dm2 = "WHEN IT STOPS.";
                                dm3 = "FIND A WEAK SPOT.";
                            }
                            else
                            {
                                dm1 = "MOST PROJECTILE ATTACKS ";
                                dm2 = "AREN'T VERY USEFUL ";
                                dm3 = "AGAINST THE VAN.";
                            }
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "USE SPECIAL ATTACKS ";
                        dm2 = "WISELY WHEN THE ODDS ";
                        dm3 = "ARE OVERWHELMING.";
                    }
                    else
                        if (random1 < 50)
                        {
                            dm1 = "THE RIOT COPS CAN ";
                            dm2 = "DO A LOT OF THE ";
                            dm3 = "FIGHTING FOR YOU.";
                        }
                        else
                            if (random1 < 75)
                            {
                                dm1 = "TRY NOT TO ";
                                dm2 = "GET RUN OVER ";
                                dm3 = "BY THAT VAN.";
                            }
                            else
                            {
                                dm1 = "TRY NOT TO LET THE";
                                dm2 = "RIOT COPS GET RUN";
                                dm3 = "OVER BY THAT VAN.";
                            }
                }


            }
            else
                
            if (FightSceneNum == (int)FightSceneType.WrestlingRing)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    ChooseRandomDojoText();
                }
                else
                {
                    // WrestlingRing: away from the boss entry, random1 below 75 gets the bell hint
                    // and the rest get the second; the boss entry uses the random picker.
                    if (random1 < 75)
                    {
                        dm1 = "LISTEN FOR THE BELL.";
                        dm2 = "WHEN IT RINGS ANOTHER ";
                        dm3 = "WAVE IS COMING.";
                    }
                    else
                    {
                        dm1 = "YOU SHOULD HAVE ";
                        dm2 = "HIRED A RING-SIDE ";
                        dm3 = "MANAGER.";
                    }
                }

            }
            else
            if (FightSceneNum == (int)FightSceneType.TrainRooftop)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    if (random1 < 25)
                    {
                        dm1 = "TRY TO LURE ";
                        dm2 = "HIM AWAY FROM ";
                        dm3 = "THE SKUNKS.";
                    }  
                    else
                    if (random1 < 50)
                    {
                        dm1 = "THIN OUT THE  ";
                        dm2 = "ENEMY RANKS FIRST.";
                        dm3 = "DIVIDE AND CONQUER.";
                    }
                    else
                    {
                        dm1 = "HOW DID HE TRAIN ";
                        dm2 = "THOSE SKUNKS?";
                        dm3 = "";
                    }
                }
                else
                {
                    ChooseRandomDojoText();
                }
            }
            else
            if (FightSceneNum == (int)FightSceneType.BurningBuildingRooftop)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    // BurningBuildingRooftop boss uses a two-way split at 50; other entry points
                    // use the random picker.
                    if (random1 < 50)
                    {
                        dm1 = "WORK FAST TO ";
                        dm2 = "AVOID THE ";
                        dm3 = "APPROACHING FIRE.";
                    }
                    else
                    {
                        dm1 = "TRY FINDING A  ";
                        dm2 = "SAFE SPOT BETWEEN ";
                        dm3 = "THE FIRE LINES.";
                    }
                }
                else
                {
                    ChooseRandomDojoText();
                }
            }
            else 
            if (FightSceneNum == (int)FightSceneType.SerpentBossLevel)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    if (random1 < 25)
                    {
                        dm1 = "YOU NEED TO FIND ";
                        dm2 = "A WAY TO TURN OFF ";
                        dm3 = "THOSE FLOOR VENTS.";
                    }
                    else
                        if (random1 < 50)
                        {
                            dm1 = "HIS GEAR GIVES HIM ";
                            dm2 = "AN ADVANTAGE, TRY ";
                            dm3 = "TO KNOCK IT OFF.";
                        }
                        else
                            if (random1 < 75)
                            {
                                dm1 = "WATCH OUT FOR HIS ";
                                dm2 = "DASH KICK!";
                                dm3 = "";
                            }
                            else
                            {
                                dm1 = "YOU MUST HURRY, YOU WON'T ";
                                dm2 = "SURVIVE LONG IF YOU KEEP ";
                                dm3 = "BREATHING THOSE CHEMICALS.";
                            }
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "AVOID THE FLOOR VENTS ";
                        dm2 = "AT ALL COSTS. YOU DON'T ";
                        dm3 = "HAVE PROPER PROTECTIVE GEAR.";
                    }
                    else
                        if (random1 < 50)
                        {
                            dm1 = "SOMETIMES VIOLENCE ";
                            dm2 = "IS NOT THE ANSWER.";
                            dm3 = "";
                        }
                        else
                        {
                            dm1 = "THE WORKERS LOOK SICK.";
                            dm2 = "I WONDER WHAT ";
                            dm3 = "HAPPENED TO THEM.";
                        }
                }
            }
            else
            if (FightSceneNum == (int)FightSceneType.Lab)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    ChooseRandomDojoText();
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "THERE MUST BE A WAY ";
                        dm2 = "TO TURN OFF THE SELF ";
                        dm3 = "DESTRUCT SEQUENCE.";
                    }
                    else
                        if (random1 < 50)
                        {
                            dm1 = "LOOK FOR CHANCES TO TAKE ";
                            dm2 = "OUT LARGE GROUPS OF ENEMIES ";
                            dm3 = "WITH SPECIAL ATTACKS.";
                        }
                        else
                        {
                            dm1 = "TIME YOUR RAGE MODE SO ";
                            dm2 = "YOU HAVE IT WHEN YOU ";
                            dm3 = "NEED IT MOST.";
                        }
                }
            }
            else
            if (FightSceneNum == (int)FightSceneType.ControlRoomLevelRobots)
            {
                // ControlRoomLevelRobots carries the same four hints with the same thresholds in
                // both the boss and non-boss branches, so the entry point makes no difference.
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    if (random1 < 25)
                    {
                        dm1 = "I HOPE YOU'RE USING EVADE ";
                        dm2 = "TO DODGE ATTACKS, THIS ";
                        dm3 = "ISN'T A ROCKY MOVIE.";
                    }
                    else 
                        if (random1 < 50)
                        {
                            dm1 = "THAT BATTERY DISPLAY ";
                            dm2 = "ON THE MAINFRAMES ";
                            dm3 = "MUST MEAN SOMETHING.";
                        }
                        else 
                            if (random1 < 75)
                            {
                                dm1 = "DODGE HIS PUNCH THEN ";
                                dm2 = "COUNTER-PUNCH!";
                                dm3 = "";
                            }
                            else
                            {
                                dm1 = "THE ROBOT SEEMS TO HAVE ";
                                dm2 = "MULTIPLE MODES. STAY AWAY ";
                                dm3 = "WHEN IT'S AT FULL POWER.";
                            }
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "I HOPE YOU'RE USING EVADE ";
                        dm2 = "TO DODGE ATTACKS, THIS ";
                        dm3 = "ISN'T A ROCKY MOVIE.";
                    }
                    else
                        if (random1 < 50)
                        {
                            dm1 = "THAT BATTERY DISPLAY ";
                            dm2 = "ON THE MAINFRAMES ";
                            dm3 = "MUST MEAN SOMETHING.";
                        }
                        else
                            if (random1 < 75)
                            {
                                dm1 = "DODGE HIS PUNCH THEN ";
                                dm2 = "COUNTER-PUNCH!";
                                dm3 = "";
                            }
                            else
                            {
                                dm1 = "THE ROBOT SEEMS TO HAVE ";
                                dm2 = "MULTIPLE MODES. STAY AWAY ";
                                dm3 = "WHEN IT'S AT FULL POWER.";
                            }
                }
            }
            else
            if (FightSceneNum == (int)FightSceneType.BOXING)
            {
                if (EntryPoint == (int)EntryPoints.BOSS)
                {
                    // BOXING splits into fifths at 20, 40, 60 and 80, with matching text in its
                    // boss and non-boss branches.
                    if (random1 < 20)
                    {
                        dm1 = "THERE IS A TIME ";
                        dm2 = "TO FIGHT AND A TIME ";
                        dm3 = "TO DEFEND YOURSELF.";
                    }
                    else
                        if (random1 < 40)
                        {
                            dm1 = "MAYBE THERE IS ";
                            dm2 = "A WAY TO INTERRUPT ";
                            dm3 = "HER MEDITATION.";
                        }
                        else
                            if (random1 < 60)
                            {
                                dm1 = "CLEAR OUT HER GOONS FIRST,";
                                dm2 = "STUDIES SHOW MULTITASKING ";
                                dm3 = "IS COUNTERPRODUCTIVE.";
                            }
                            else
                                if (random1 < 80)
                                {
                                    dm1 = "TRY A ROPE-A-DOPE UNTIL ";
                                    dm2 = "YOU SEE AN OPENING.";
                                    dm3 = "";
                                }
                                else
                                {
                                    dm1 = "WAIT FOR HER TO ";
                                    dm2 = "WEAR HERSELF OUT,";
                                    dm3 = "THEN GO IN FOR THE KILL.";
                                }
                }
                else
                    {
                        if (random1 < 20)
                        {
                            dm1 = "THERE IS A TIME ";
                            dm2 = "TO FIGHT AND A TIME ";
                            dm3 = "TO DEFEND YOURSELF.";
                        }
                        else
                            if (random1 < 40)
                            {
                                dm1 = "MAYBE THERE IS ";
                                dm2 = "A WAY TO INTERRUPT ";
                                dm3 = "HER MEDITATION.";
                            }
                            else
                                if (random1 < 60)
                                {
                                    dm1 = "CLEAR OUT HER GOONS FIRST,";
                                    dm2 = "STUDIES SHOW MULTITASKING ";
                                    dm3 = "IS COUNTERPRODUCTIVE.";
                                }
                                else
                                    if (random1 < 80)
                                    {
                                        dm1 = "TRY A ROPE-A-DOPE UNTIL ";
                                        dm2 = "YOU SEE AN OPENING.";
                                        dm3 = "";
                                    }
                                    else
                                    {
                                        dm1 = "WAIT FOR HER TO ";
                                        dm2 = "WEAR HERSELF OUT, ";
                                        dm3 = "THEN GO IN FOR THE KILL.";
                                    }
                    }
                }
                else
                if (FightSceneNum == (int)FightSceneType.RadarIsland)
                {
                    if (EntryPoint == (int)EntryPoints.BOSS)
                    {
                        // RadarIsland uses the same fifths layout, again with matching text for
                        // boss and non-boss entries.
                        if (random1 < 20)
                        {
                            dm1 = "USE SPECIAL ATTACKS ";
                            dm2 = "WISELY WHEN THE ODDS ";
                            dm3 = "ARE OVERWHELMING.";
                        }
                        else
                            if (random1 < 40)
                            {
                                dm1 = "DON'T TAKE YOUR FOOT ";
                                dm2 = "OFF THE GAS, ";
                                dm3 = "OR THEY'LL SWARM YOU.";
                            }
                            else
                                if (random1 < 60)
                                {
                                    dm1 = "TAKE OUT FLAMETHROWERS ";
                                    dm2 = "AND GUNS FIRST. CONFISCATE ";
                                    dm3 = "WEAPONS IF YOU CAN.";
                                }
                                else
                                    if (random1 < 80)
                                    {
                                        dm1 = "MAINTAIN A HIGH ";
                                        dm2 = "VIOLENCE OF ACTION. ";
                                        dm3 = "DON'T LOSE THE MOMENTUM.";
                                    }
                                    else
                                    {
                                        dm1 = "ONCE YOU GET THE CHANCE, ";
                                        dm2 = "JUMP UP AND GRAB ONE OF ";
                                        dm3 = "THE HELICOPTERS.";
                                    }
                    }
                    else
                    {
                        if (random1 < 20)
                        {
                            dm1 = "USE SPECIAL ATTACKS ";
                            dm2 = "WISELY WHEN THE ODDS ";
                            dm3 = "ARE OVERWHELMING.";
                        }
                        else
                            if (random1 < 40)
                            {
                                dm1 = "DON'T TAKE YOUR FOOT ";
                                dm2 = "OFF THE GAS, ";
                                dm3 = "OR THEY'LL SWARM YOU.";
                            }
                            else
                                if (random1 < 60)
                                {
                                    dm1 = "TAKE OUT FLAMETHROWERS ";
                                    dm2 = "AND GUNS FIRST. CONFISCATE ";
                                    dm3 = "WEAPONS IF YOU CAN.";
                                }
                                else
                                    if (random1 < 80)
                                    {
                                        dm1 = "MAINTAIN A HIGH ";
                                        dm2 = "VIOLENCE OF ACTION. ";
                                        dm3 = "DON'T LOSE THE MOMENTUM.";
                                    }
                                    else
                                    {
                                        dm1 = "ONCE YOU GET THE CHANCE, ";
                                        dm2 = "JUMP UP AND GRAB ONE OF ";
                                        dm3 = "THE HELICOPTERS.";
                                    }
                    }
                }
                else
                    if (FightSceneNum == (int)FightSceneType.MineFieldIntro)
                {
                    // MineFieldIntro uses the same fifths layout with matching text for both entry
                    // kinds.
                    if (EntryPoint == (int)EntryPoints.BOSS)
                    {
                        if (random1 < 20)
                        {
                            dm1 = "NOT SURE WHAT TO SAY,";
                            dm2 = "NEVER RIDDEN AN OSTRICH ";
                            dm3 = "THROUGH A MINEFIELD.";
                        }
                        else
                            if (random1 < 40)
                            {
                                dm1 = "JUMP OVER THE MINES, ";
                                dm2 = "I KNOW THAT PART ";
                                dm3 = "IS IMPORTANT.";
                            }
                            else
                                if (random1 < 60)
                                {
                                    dm1 = "STAY FOCUSED,";
                                    dm2 = "IT'S NOT VERY FAR ";
                                    dm3 = "TO THE END.";
                                }
                                else
                                    if (random1 < 80)
                                    {
                                        dm1 = "WAIT UNTIL YOUR ";
                                        dm2 = "MOM HEARS ";
                                        dm3 = "ABOUT THIS.";
                                    }
                                    else
                                    {
                                        dm1 = "THERE'S A SECRET ITEM ";
                                        dm2 = "HIDDEN SOMEWHERE ";
                                        dm3 = "IN THE MINEFIELD.";
                                    }
                    }
                    else
                    {
                        if (random1 < 20)
                        {
                            dm1 = "NOT SURE WHAT TO SAY,";
                            dm2 = "NEVER RIDDEN AN OSTRICH ";
                            dm3 = "THROUGH A MINEFIELD.";
                        }
                        else
                            if (random1 < 40)
                            {
                                dm1 = "JUMP OVER THE MINES, ";
                                dm2 = "I KNOW THAT PART ";
                                dm3 = "IS IMPORTANT.";
                            }
                            else
                                if (random1 < 60)
                                {
                                    dm1 = "STAY FOCUSED,";
                                    dm2 = "IT'S NOT VERY FAR ";
                                    dm3 = "TO THE END.";
                                }
                                else
                                    if (random1 < 80)
                                    {
                                        dm1 = "WAIT UNTIL YOUR ";
                                        dm2 = "MOM HEARS ";
                                        dm3 = "ABOUT THIS.";
                                    }
                                    else
                                    {
                                        dm1 = "THERE'S A SECRET ITEM ";
                                        dm2 = "HIDDEN SOMEWHERE ";
                                        dm3 = "IN THE MINEFIELD.";
                                    }
                    }
            }
            else
                    if (FightSceneNum == (int)FightSceneType.JAPAN)
                {
                    // JAPAN uses fifths at the boss entry point and a three-way split at 25 and 50
                    // elsewhere.
                    if (EntryPoint == (int)EntryPoints.BOSS)
                    {
                        if (random1 < 20)
                        {
                            dm1 = "SOMETIMES A STRATEGIC ";
                            dm2 = "RETREAT IS THE BEST OPTION,";
                            dm3 = "EVEN IF MAKES YOU A COWARD.";
                        }
                        else
                            if (random1 < 40)
                            {
                                dm1 = "YOU NEED TO ";
                                dm2 = "CONFISCATE THOSE ";
                                dm3 = "FLAMETHROWERS ASAP.";
                            }
                            else
                                if (random1 < 60)
                                {
                                    dm1 = "DON'T GET OVERLY ";
                                    dm2 = "AGGRESSIVE. GETTING ";
                                    dm3 = "SHOT REALLY HURTS.";
                                }
                                else
                                    if (random1 < 80)
                                    {
                                        dm1 = "HE'S NOT GOING TO DROP THE ";
                                        dm2 = "MINIGUN WILLINGLY. BET HE ";
                                        dm3 = "NEVER RUNS OUT OF BULLETS.";
                                    }
                                    else
                                    {
                                        dm1 = "STAY OUT OF HIS ";
                                        dm2 = "SIGHTLINE. DON'T ";
                                        dm3 = "GIVE HIM A CLEAN SHOT.";
                                    }
                    }
                    else
                        {
                            if (random1 < 25)
                            {
                                dm1 = "CONFISCATE WEAPONS AS ";
                                dm2 = "QUICKLY AS YOU CAN. DON'T ";
                                dm3 = "LET THEM PICK THEM BACK UP.";
                            }
                            else
                                if (random1 < 50)
                                {
                                    dm1 = "TAKE THE FIGHT TO THEM, ";
                                    dm2 = "THIS IS NO TIME ";
                                    dm3 = "FOR LOLLYGAGGING.";
                                }
                                else
                                {
                                    dm1 = "YOU MAY WANT TO SAVE ";
                                    dm2 = "THE ROCKS FOR WHEN ";
                                    dm3 = "YOU REALLY NEED THEM.";
                                }
                        }
            }
            else
            if (FightSceneNum == (int)FightSceneType.PopcornTruck || FightSceneNum == (int)FightSceneType.SodaPopTruck || FightSceneNum == (int)FightSceneType.DracogenKFCTruck || FightSceneNum == (int)FightSceneType.BurgerTruck)
            {
               // The four truck scene types share one set of hints with no entry-point check,
               // split at 25 and 50.
               if (random1 < 25)
                {
                    dm1 = "DON'T JUMP ";
                    dm2 = "ON THE CAB!";
                    dm3 = "";
                }
                else
                    if (random1 < 50)
                    {
                        dm1 = "I MAY HAVE FORGOT ";
                        dm2 = "TO MENTION YOU CAN ";
                        dm3 = "FALL OFF TRUCKS.";
                    }
                    else
                    {
                        dm1 = "ESCAPES AND DASH ATTACKS";
                        dm2 = "ARE DANGEROUS ON TRUCKS.";
                        dm3 = "TRY GRABBING ENEMIES.";
                    }
            }
            else
            {
                // Any scene type not matched above falls back to the random picker.
                ChooseRandomDojoText();
            }

        }
        /// <summary>
        /// Shared large-boss hints, called from the CultCatacombFountainEntrance boss branch once
        /// random1 is 40 or more. With that caller, random1 from 40 to 49 gets the second hint, 50
        /// to 74 the third, and 75 or more the fourth.
        /// </summary>
        private void ChooseGenericLargeBossDMtext()
        {
            if (random1 < 25)
            {
                dm1 = "LARGE BOSSES WILL GRAB ";
                dm2 = "YOU FROM THE AIR IF ";
                dm3 = "YOU OVERUSE JUMP KICKS.";
            }
            else
                if (random1 < 50)
                {
                    dm1 = "YOU NEED TO USE ";
                    dm2 = "THE ROLL ESCAPE TO ";
                    dm3 = "EVADE LARGE BOSSES.";
                }
                else
                    if (random1 < 75)
                    {
                        dm1 = "WATCH OUT FOR THE BIG STOMP.";
                        dm2 = "DON'T STAY CLOSE TO ";
                        dm3 = "HIM FOR TOO LONG. ";
                    }
                    else
                    {
                        dm1 = "THROW MINIONS AT LARGE ";
                        dm2 = "BOSSES TO ATTACK FROM ";
                        dm3 = "A SAFE RANGE. ";
                    }
        }
        #region Draw

        /// <summary>
        /// Draws the continue screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {


            // alpha stays 1 until B has been pressed once; after that the background, option
            // outlines and control hints are scaled by the base transition alpha, while the title
            // letters and text blocks keep fixed colours.
            float alpha = 1.0f;
            if (ShowTransition) alpha = TransitionAlpha;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Unit scale on X and Y, zero Z scale and zero translation, so sprites are placed in
            // plain screen pixels.
            Matrix matrix = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0.0f))
                                 * Matrix.CreateTranslation(0, 0, 0);

            // Immediate sort mode draws each sprite in call order, so later draws cover earlier
            // ones: background, scrolling layers, letters, text, outlines, then hints. PointClamp
            // keeps the enlarged letter sprites blocky rather than blurred.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);
            // Letter indices into the sprite alphabet, with a as 0 and z as 25 (c1 stands for c).
            // A letter's source column is 22 times its index, so g selects x 132.
            int a = 0;
            int b = 1;
            int c1 = 2;
            int d = 3;
            int e = 4;
            int f = 5;
            int g = 6;
            int h = 7;
            int i = 8;
            int j = 9;
            int k = 10;
            int l = 11;
            int m = 12;
            int n = 13;
            int o = 14;
            int p = 15;
            int q = 16;
            int r = 17;
            int s = 18;
            int t = 19;
            int u = 20;
            int v = 21;
            int w = 22;
            int x = 23;
            int y = 24;
            int z = 25;
            int xoffset = 0;
            int toffset = 0;
            Color textcolor = Color.Yellow;
            int textoffset = 0;
            int spacesize = 20;
            // Normal difficulty reads title letters from sheet row y 20 and option letters from
            // row y 0; BABY moves both to y 84 and turns the text lime.
            if (Global.Difficulty == (int)ScreenManager.Difficulty.BABY) { textoffset = 84; spacesize = 84; textcolor = Color.Lime; }
            

            // xoffset is the screen centre and toffset starts at one tenth of the height, for
            // example 640 and 72 on a 1280 by 720 viewport.
            xoffset = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            toffset = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);
            // One pixel from PixelSheet stretched over the whole viewport, drawn first so it
            // covers the previous frame.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * alpha);

            // Back layer: a 2000 by 110 strip scaled 10 times to 20000 by 1100 px, tinted at half
            // strength, moving left one pixel per unit of bitstreamposition, which is 10 px per
            // second.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition, -150), new Rectangle(0, 872, 2000, 110), bitstreamColor1 * 0.5f, 0.0f, new Vector2(0, 0), 10.0f, SpriteEffects.None, 1.0f);
            // Front layer: a 2000 by 54 strip scaled 20 times, moving five times as fast, 50 px
            // per second, so the two layers scroll at different speeds.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition * 5, 100), new Rectangle(0, 796, 2000, 54), bitstreamColor2, 0.0f, new Vector2(0, 0), 20.0f, SpriteEffects.None, 1.0f);


            int slidingtextx = 0;


            //GAME OVER
            slidingtextx = 0;
            // Each title letter is a 22 by 21 source cell drawn at 88 by 80, four times size.
            // Letters advance 88 px, with a 128 step between GAME and OVER for a 40 px gap; the
            // eight letters span 7 * 88 + 40 + 88 = 744 px, so starting at xoffset - 372, half of
            // 744, centres them.
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 372 + slidingtextx, toffset, 88, 80), new Rectangle(22 * g, spacesize, 22, 21), Color.White);
            slidingtextx += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 372 + slidingtextx, toffset, 88, 80), new Rectangle(22 * a, spacesize, 22, 21), Color.White);
            slidingtextx += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 372 + slidingtextx, toffset, 88, 80), new Rectangle(22 * m, spacesize, 22, 21), Color.White);
            slidingtextx += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 372 + slidingtextx, toffset, 88, 80), new Rectangle(22 * e, spacesize, 22, 21), Color.White);
            slidingtextx += 128;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 372 + slidingtextx, toffset, 88, 80), new Rectangle(22 * o, spacesize, 22, 21), Color.White);
            slidingtextx += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 372 + slidingtextx, toffset, 88, 80), new Rectangle(22 * v, spacesize, 22, 21), Color.White);
            slidingtextx += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 372 + slidingtextx, toffset, 88, 80), new Rectangle(22 * e, spacesize, 22, 21), Color.White);
            slidingtextx += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 372 + slidingtextx, toffset, 88, 80), new Rectangle(22 * r, spacesize, 22, 21), Color.White);
            // Moves down 120 px below the title for the two text blocks: toffset 72 becomes 192 at
            // 720 px high.
            toffset += 120;



            // The dojo block is laid out from a fixed left margin of 80 px rather than from the
            // centre.
            xoffset = 80;
                       

            // Each text block is 540 px wide, with 140 px of it set aside for the head icon and
            // the text centred in the remaining 400 px.
            int textboxwidth = 540;

            // measure becomes half the widest of the three dojo lines, truncated to int; widths
            // 300, 341 and 220 give 170, from 341 / 2 = 170.5. The head icon is placed from it so
            // it clears the widest line.
            int measure = (int)Global.ScreenManager.SmallFont.MeasureString(dm1).X / 2;
            if (Global.ScreenManager.SmallFont.MeasureString(dm2).X / 2 > measure) measure = (int)Global.ScreenManager.SmallFont.MeasureString(dm2).X / 2;
            if (Global.ScreenManager.SmallFont.MeasureString(dm3).X / 2 > measure) measure = (int)Global.ScreenManager.SmallFont.MeasureString(dm3).X / 2;
            // xcenter = 80 + 140 + (540 - 140) / 2 = 420, the same for every viewport size.
            int xcenter = xoffset + 140 + (textboxwidth - 140) / 2;
            // The head icon is a 46 by 44 cell scaled three times to 138 by 132; its right edge
            // lands 150 - 138 = 12 px left of the widest line's start, and its top sits 15 px
            // below toffset.
            spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, new Rectangle(xcenter - measure - 150, toffset + 65 - 50, 138, 132), new Rectangle(84, 146, 46, 44), Color.White);

            // The three lines sit 35 px apart at toffset + 40, + 75 and + 110, each centred on
            // xcenter by subtracting half its own width.
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, dm1, new Vector2(xcenter - Global.ScreenManager.SmallFont.MeasureString(dm1).X / 2, toffset + 40), textcolor);
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, dm2, new Vector2(xcenter - Global.ScreenManager.SmallFont.MeasureString(dm2).X / 2, toffset + 75), textcolor);
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, dm3, new Vector2(xcenter - Global.ScreenManager.SmallFont.MeasureString(dm3).X / 2, toffset + 110), textcolor);

            // Same widest-line measurement for the Milkman lines.
            measure = (int)Global.ScreenManager.SmallFont.MeasureString(mm1).X / 2;
            if (Global.ScreenManager.SmallFont.MeasureString(mm2).X / 2 > measure) measure = (int)Global.ScreenManager.SmallFont.MeasureString(mm2).X / 2;
            if (Global.ScreenManager.SmallFont.MeasureString(mm3).X / 2 > measure) measure = (int)Global.ScreenManager.SmallFont.MeasureString(mm3).X / 2;
            // The Milkman block is anchored to the right edge: at 1280 px wide, xoffset = 1280 -
            // 540 - 80 = 660.
            xoffset = spriteBatch.GraphicsDevice.Viewport.Width - textboxwidth - 80;
            // The 140 px icon area lies to the right here, so the centre leaves it out: 660 + 200
            // = 860 at 1280 px wide.
            xcenter = xoffset + (textboxwidth - 140) / 2;
            // The Milkman icon, a 38 by 44 cell scaled three times to 114 by 132, is placed with
            // its left edge at the right end of the widest line and 5 px higher than the dojo
            // icon.
            spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, new Rectangle(xcenter + measure, toffset + 60 - 50, 114, 132), new Rectangle(46, 146, 38, 44), Color.White); //Milkman
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, mm1, new Vector2(xcenter - Global.ScreenManager.SmallFont.MeasureString(mm1).X / 2, toffset + 40), textcolor);
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, mm2, new Vector2(xcenter - Global.ScreenManager.SmallFont.MeasureString(mm2).X / 2, toffset + 75), textcolor);
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, mm3, new Vector2(xcenter - Global.ScreenManager.SmallFont.MeasureString(mm3).X / 2, toffset + 110), textcolor);




            // Back to the screen centre and 190 px further down for the option rows: toffset 192
            // becomes 382 at 720 px high.
            xoffset = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            toffset = toffset + 190;

            Color boxcolor = new Color(255, 204, 00)*0.0f;
            // Only the chosen row gets its outline and flames. The option 0 outline is a 600 by 75
            // box centred on the screen at toffset; option 1 uses the same box 80 px lower,
            // matching the 80 px step between the two option rows.
            if (levelfailedoption == 0)
            {
                int top = toffset;
                int left = xoffset - 300;
                int width = 600;
                int height = 75;
                // Four strips 5 px thick: top, bottom at top + height so the box is 80 px tall
                // overall, left, and right inset by 5 so it stays within the width.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top, width, 5), new Rectangle(1, 0, 1, 1), boxcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top + height, width, 5), new Rectangle(1, 0, 1, 1), boxcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top, 5, height), new Rectangle(1, 0, 1, 1), boxcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left + width - 5, top, 5, height), new Rectangle(1, 0, 1, 1), boxcolor * alpha);
                // Row 0 flames are drawn after the outline, on top of it.
                foreach (Fire fire in fires) { fire.Draw(gameTime, spriteBatch); }
            }
            else
            {
                // 80 px below the option 0 box, the same step that separates the TRY AGAIN and
                // BACK TO MAP letters.
                int top = toffset + 80;
                int left = xoffset - 300;
                int width = 600;
                int height = 75;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top, width, 5), new Rectangle(1, 0, 1, 1), boxcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top + height, width, 5), new Rectangle(1, 0, 1, 1), boxcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top, 5, height), new Rectangle(1, 0, 1, 1), boxcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left + width - 5, top, 5, height), new Rectangle(1, 0, 1, 1), boxcolor * alpha);
                 
                // Row 1 uses the wider second flame row, matching the longer BACK TO MAP text.
                foreach (Fire fire in fires2) { fire.Draw(gameTime, spriteBatch); }
            }

            // The letters start 20 px into the box: at 720 px high, TRY AGAIN runs from y 402 to
            // 442.
            toffset = toffset + 20;
            //TRY AGAIN
            slidingtextx = 0;
            // Option letters are 22 by 20 source cells drawn double size at 44 by 40. TRY AGAIN
            // advances 44 per letter with a 66 step for the space, spanning 374 px, so xoffset -
            // 186 centres it to within one pixel.
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 186 + slidingtextx, toffset, 44, 40), new Rectangle(22 * t, textoffset, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 186 + slidingtextx, toffset, 44, 40), new Rectangle(22 * r, textoffset, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 186 + slidingtextx, toffset, 44, 40), new Rectangle(22 * y, textoffset, 22, 20), Color.White);
            slidingtextx += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 186 + slidingtextx, toffset, 44, 40), new Rectangle(22 * a, textoffset, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 186 + slidingtextx, toffset, 44, 40), new Rectangle(22 * g, textoffset, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 186 + slidingtextx, toffset, 44, 40), new Rectangle(22 * a, textoffset, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 186 + slidingtextx, toffset, 44, 40), new Rectangle(22 * i, textoffset, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 186 + slidingtextx, toffset, 44, 40), new Rectangle(22 * n, textoffset, 22, 20), Color.White);
            // BACK TO MAP sits 80 px lower, the same step the option 1 outline uses.
            toffset = toffset + 80;

            slidingtextx = 0;
            // Without return to map only TRY AGAIN is drawn, and since levelfailedoption then
            // stays 0 the outline and flames stay on that row. BACK TO MAP spans 440 px with its
            // two 66 px word gaps, so starting at xoffset - 218 centres it within two pixels.
            if (ReturnToMapAllowed)
            {
                //BACK TO MAP
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 218 + slidingtextx, toffset, 44, 40), new Rectangle(22 * b, textoffset, 22, 20), Color.White);
                slidingtextx += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 218 + slidingtextx, toffset, 44, 40), new Rectangle(22 * a, textoffset, 22, 20), Color.White);
                slidingtextx += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 218 + slidingtextx, toffset, 44, 40), new Rectangle(22 * c1, textoffset, 22, 20), Color.White);
                slidingtextx += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 218 + slidingtextx, toffset, 44, 40), new Rectangle(22 * k, textoffset, 22, 20), Color.White);
                slidingtextx += 66;

                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 218 + slidingtextx, toffset, 44, 40), new Rectangle(22 * t, textoffset, 22, 20), Color.White);
                slidingtextx += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 218 + slidingtextx, toffset, 44, 40), new Rectangle(22 * o, textoffset, 22, 20), Color.White);
                slidingtextx += 66;

                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 218 + slidingtextx, toffset, 44, 40), new Rectangle(22 * m, textoffset, 22, 20), Color.White);
                slidingtextx += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 218 + slidingtextx, toffset, 44, 40), new Rectangle(22 * a, textoffset, 22, 20), Color.White);
                slidingtextx += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(xoffset - 218 + slidingtextx, toffset, 44, 40), new Rectangle(22 * p, textoffset, 22, 20), Color.White);

            }

            // Control hints are centred near the bottom at height minus one tenth minus 50, which
            // is 598 at 720 px high.
            xoffset = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            toffset = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;
            if (KeyBoardOnly)
            {
                // Keyboard hints: the total width is the three key images plus three labels, with
                // 5 px between each key and its label and 15 px between groups; half of it is
                // taken off the centre so the row is centred. The labels measured here must match
                // the ones drawn below, or the row shifts off centre.
                int MaxWidth = (Global.KeyBindings.KeyboardKeyDisplayedLength("F") + Global.KeyBindings.KeyboardKeyDisplayedLength("S") + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE"));
                MaxWidth += 5 + (int)(this.ScreenManager.Font.MeasureString("CHANGE FIGHTER").X) + 15 + 5 + (int)(this.ScreenManager.Font.MeasureString("SELECT").X) + 15 + 5 + (int)(this.ScreenManager.Font.MeasureString("STATS").X);
                xoffset -= MaxWidth / 2;

                Vector2 keypos;
                keypos = new Vector2(xoffset, toffset + 10);
                // Each key image is drawn 10 px above the label line, then Y is restored before
                // the label is drawn.
                keypos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("F", spriteBatch, keypos, alpha);
                keypos.Y += 10;
                keypos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("F") + 5;
                spriteBatch.DrawString(this.ScreenManager.Font, "CHANGE FIGHTER", keypos, textcolor * alpha);

                keypos.X += (int)(this.ScreenManager.Font.MeasureString("CHANGE FIGHTER").X) + 15;
                keypos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("S", spriteBatch, keypos, alpha);
                keypos.Y += 10;
                keypos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("S") + 5;
                spriteBatch.DrawString(this.ScreenManager.Font, "STATS", keypos, textcolor * alpha);

                keypos.X += (int)(this.ScreenManager.Font.MeasureString("STATS").X) + 15;
                keypos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, keypos, alpha);
                keypos.Y += 10;
                keypos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5;
                spriteBatch.DrawString(this.ScreenManager.Font, "SELECT", keypos, textcolor * alpha);
            }
            else
            {

                // Pad hints use three columns 160 px apart centred on the screen, at centre - 160,
                // centre and centre + 160, each with a button icon above its centred label.
                xoffset -= 160;
                // The 20 by 20 button image is scaled twice to 40 by 40 with its origin at the
                // bottom-left, so it covers toffset - 30 to toffset + 10, above the labels that
                // start at toffset + 20; drawing at x - 20 centres it on the column.
                spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Vector2(xoffset - 20, toffset + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0.0f, new Vector2(0, 20), (float)2.0, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "CHANGE", new Vector2(xoffset - Global.ScreenManager.Font.MeasureString("CHANGE").X / 2, toffset + 20), textcolor * alpha);
                spriteBatch.DrawString(Global.ScreenManager.Font, "FIGHTER", new Vector2(xoffset - Global.ScreenManager.Font.MeasureString("FIGHTER").X / 2, toffset + 40), textcolor * alpha);

                xoffset += 160;
                spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Vector2(xoffset - 20, toffset + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0.0f, new Vector2(0, 20), (float)2.0, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "STATS", new Vector2(xoffset - Global.ScreenManager.Font.MeasureString("STATS").X / 2, toffset + 20), textcolor * alpha);

                xoffset += 160;
                spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Vector2(xoffset - 20, toffset + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0.0f, new Vector2(0, 20), (float)2.0, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "SELECT", new Vector2(xoffset - Global.ScreenManager.Font.MeasureString("SELECT").X / 2, toffset + 20), textcolor * alpha);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }
        /// <summary>
        /// A second layout: lime outline boxes of 700 by 150, the two option titles with a fixed
        /// line of text under each, and a select hint only. It reads levelfailedoption,
        /// ShowTransition and KeyBoardOnly like Draw but shows no hint or taunt text, flames or
        /// background layers.
        /// </summary>
        public void Draw2(GameTime gameTime)
        {
            // Same alpha rule as Draw: full strength until B has been pressed once.
            float alpha = 1.0f;
            if (ShowTransition) alpha = TransitionAlpha;

            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            Matrix matrix = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0.0f))
                                 * Matrix.CreateTranslation(0, 0, 0);

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);
            int y = Global.ForcedTitleSafeAreaY * 2; if (y == 0) y = 144;
            int left = 0;
            int wide = 0;

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * alpha);
            

            

            // wide is the screen centre; tall starts 50 px below the top tenth, 72 + 50 = 122 at
            // 720 px high.
            wide = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            int tall = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 50;
            // The option 0 box sits at tall and the option 1 box 190 px lower, 312 at 720 px high,
            // matching the 190 px between the TRY AGAIN and BACK TO MAP titles below.
            if (levelfailedoption == 0)
            {
                int top = tall;
                left = wide - 350;
                int width = 700;
                int height = 150;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top + height, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top, 5, height), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left + width - 5, top, 5, height), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            }
            else
            {
                int top = tall + 190;
                left = wide - 350;
                int width = 700;
                int height = 150;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top + height, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left, top, 5, height), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(left + width - 5, top, 5, height), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            }

            // The first title sits 40 px inside the box: y 162 at 720 px high.
            tall = tall + 40;
            // This alphabet table is shifted by one against Draw's: each variable holds its
            // letter's index minus one, so b is 0 and u is 19, and u here selects the same cell as
            // t does in Draw. Source row is always y 0, with no BABY variant.
            int b = 0;
            int c1 = 1;
            int d = 2;
            int e = 3;
            int f = 4;
            int g = 5;
            int h = 6;
            int i = 7;
            int j = 8;
            int k = 9;
            int l = 10;
            int m = 11;
            int n = 12;
            int o = 13;
            int p = 14;
            int q = 15;
            int r = 16;
            int s = 17;
            int t = 18;
            int u = 19;
            int v = 20;
            int w = 21;
            int x = 22;
            int y1 = 23;
            int z = 24;
            int aa = 25;
            //TRY AGAIN
            int slidingtextx = 0;

            // Same 44 by 40 cells, letter advances and centring offsets of -186 and -218 as Draw
            // uses.
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 186 + slidingtextx, tall, 44, 40), new Rectangle(22 * u, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 186 + slidingtextx, tall, 44, 40), new Rectangle(22 * s, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 186 + slidingtextx, tall, 44, 40), new Rectangle(22 * z, 0, 22, 20), Color.White);
            slidingtextx += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 186 + slidingtextx, tall, 44, 40), new Rectangle(22 * b, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 186 + slidingtextx, tall, 44, 40), new Rectangle(22 * h, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 186 + slidingtextx, tall, 44, 40), new Rectangle(22 * b, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 186 + slidingtextx, tall, 44, 40), new Rectangle(22 * j, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 186 + slidingtextx, tall, 44, 40), new Rectangle(22 * o, 0, 22, 20), Color.White);
            string words = "THATTA BOY! GIVE IT ANOTHER GO.";
            words.ToUpper();
            // The line of text sits 40 px below the title; its X is centred with Font's width
            // while its Y adds the SmallFont line height of the same string.
            tall = tall + 40;
            spriteBatch.DrawString(Global.ScreenManager.Font, words, new Vector2(wide - Global.ScreenManager.Font.MeasureString(words).X / 2, tall + Global.ScreenManager.SmallFont.MeasureString(words).Y), Color.White * alpha);
            // 150 px further down for the second title: 202 + 150 = 352 at 720 px high, inside the
            // option 1 box from 312 to 462.
            tall = tall + 150;
            slidingtextx = 0;
            //BACK TO MAP
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 218 + slidingtextx, tall, 44, 40), new Rectangle(22 * c1, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 218 + slidingtextx, tall, 44, 40), new Rectangle(22 * b, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 218 + slidingtextx, tall, 44, 40), new Rectangle(22 * d, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 218 + slidingtextx, tall, 44, 40), new Rectangle(22 * l, 0, 22, 20), Color.White);
            slidingtextx += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 218 + slidingtextx, tall, 44, 40), new Rectangle(22 * u, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 218 + slidingtextx, tall, 44, 40), new Rectangle(22 * p, 0, 22, 20), Color.White);
            slidingtextx += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 218 + slidingtextx, tall, 44, 40), new Rectangle(22 * n, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 218 + slidingtextx, tall, 44, 40), new Rectangle(22 * b, 0, 22, 20), Color.White);
            slidingtextx += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(wide - 218 + slidingtextx, tall, 44, 40), new Rectangle(22 * q, 0, 22, 20), Color.White);
            string rawr = "YOU'RE A QUITTER, BUT WE LOVE YOU.";
            rawr.ToUpper();
            tall = tall + 40;
            spriteBatch.DrawString(Global.ScreenManager.Font, rawr, new Vector2(wide - Global.ScreenManager.Font.MeasureString(rawr).X / 2, tall + Global.ScreenManager.SmallFont.MeasureString(rawr).Y), Color.White * alpha);






            // Same bottom-area position as Draw's control hints.
            wide = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            tall = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;
            if (KeyBoardOnly)
            {
                // Keyboard players see the bound A key's name followed by TO SELECT, centred; pad
                // players get the A button icon above SELECT.
                string msg = Global.KeyBindings.AString() + " TO SELECT";
                spriteBatch.DrawString(Global.ScreenManager.Font, msg, new Vector2(wide - Global.ScreenManager.Font.MeasureString(msg).X / 2, tall + 20), Color.Yellow * alpha);
            }
            else
            {
                // Placed like Draw's button icons: 40 by 40 after scaling, bottom-left origin,
                // centred on the column by the - 20.
                spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Vector2(wide - 20, tall + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0.0f, new Vector2(0, 20), (float)2.0, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "SELECT", new Vector2(wide - Global.ScreenManager.Font.MeasureString("SELECT").X / 2, tall + 20), Color.Yellow * alpha);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }

        #endregion
    }

}
