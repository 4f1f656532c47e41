/*
 * Runs the fighter-selection overlay: it slides down over the screen, lets up to four players pick
 * and ready their fighters, and then either moves on to a gameplay screen or restores the earlier
 * picks. The constructor snapshots Global.playercharacter, LoadContent builds one
 * CharacterSelectIcon per player slot, and each Update slides the overlay, updates the icons and
 * scrolls the background strips. TestIfPlayersAreReady and OnCancel both clear viewmoveon, which
 * makes UpdateSlide move the overlay back up. Once it is off screen, a gameplay screen chosen by
 * game mode may be loaded, and then the screen exits. Draw goes through DrawHUDNew1, which adds
 * overlayycoordinate to every drawn y so the whole layout moves with the slide.
 */
#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
#endregion

namespace TaskForce
{
    /// <summary>
    /// Screen where each player chooses a fighter before the game starts.
    /// </summary>
    class CharacterSelectScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// Set by the constructor when none of the four logical gamers' pads reports a connection.
        /// The legend then shows keyboard wording instead of button prompts for select and cancel.
        /// </summary>
        private bool KeyBoardOnly = false;

        /// <summary>
        /// Passes an empty title to the base menu screen. The pad check below runs once, at
        /// construction, so a pad connected later does not change KeyBoardOnly while this screen is
        /// open.
        /// </summary>
        public CharacterSelectScreen() : base("")
        {
            // Each logical gamer slot is first mapped to its PlayerIndex and then polled, so the
            // check follows the logical slot order rather than physical controller numbers.
            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Keyboard-only mode needs all four pads disconnected; a single connected pad keeps
            // the gamepad button legend.
            if (!gamepadstate1.IsConnected && !gamepadstate2.IsConnected && !gamepadstate3.IsConnected && !gamepadstate4.IsConnected)
                KeyBoardOnly = true;

            // Runs before LoadContent builds the icons from Global.playercharacter.
            Global.CheckForDLC();

            // Keeps each slot's fighter as it was on entry. OnCancel writes these four values
            // back, so backing out undoes any change a player made on this screen.
            InitialPlayerType[0] = Global.playercharacter[0];
            InitialPlayerType[1] = Global.playercharacter[1];
            InitialPlayerType[2] = Global.playercharacter[2];
            InitialPlayerType[3] = Global.playercharacter[3];

            // The only menu entry this screen adds. Its handler just raises
            // Global.UpdateMapCharacterRequired and opens nothing itself.
            MenuEntry viewmovesMenuEntry = new MenuEntry("View Moves");
            viewmovesMenuEntry.Selected += ReturnToPauseGameMenuEntrySelected;
            MenuEntries.Add(viewmovesMenuEntry);

            // All four signed-in-changed flags start cleared for this screen.
            Global.signedinplayerchanged[0] = false;
            Global.signedinplayerchanged[1] = false;
            Global.signedinplayerchanged[2] = false;
            Global.signedinplayerchanged[3] = false;

            // Cleared here so that a close request left set from earlier does not make the first
            // Update call Quit.
            Global.CloseCharacterSelect = false;
        }

        /// <summary>
        /// Needs ScreenManager, so it runs after the screen has been added. The layout fields it
        /// fills are read by every draw method, and the icon list it fills is read by Update and
        /// TestIfPlayersAreReady.
        /// </summary>
        public override void LoadContent()
        {
            // The content manager is created only when missing, so a repeated call reuses the
            // existing one.
            if (content == null) content = new ContentManager(ScreenManager.Game.Services, "Content");

            // Cached here once; column widths, legend centring and bottom-bar positions in the
            // draw methods are all derived from this rectangle's Width and Height.
            titlesafearea = ScreenManager.GraphicsDevice.Viewport.TitleSafeArea;
            // With overlayxcoordinate equal to the safe-area width, the term titlesafearea.Width -
            // overlayxcoordinate that appears in almost every draw call becomes zero. The overlay
            // therefore has no horizontal offset and moves only vertically. Before this line runs,
            // the field holds 1280.
            overlayxcoordinate = titlesafearea.Width;

            // Whole-viewport bounds, used by DrawHUDNew2 and DrawHUD for the full-size panel
            // behind the columns.
            viewport = ScreenManager.GraphicsDevice.Viewport.Bounds;

            // Icons are added in slot order One to Four. TestIfPlayersAreReady relies on list
            // index i matching player slot i, and the draw loops place icon n in column n. Each
            // icon starts with its slot's gamertag and stored fighter and a (0,0) position,
            // because the draw methods pass the real position on every frame.
            CharacterSelectIcon player1 = new CharacterSelectIcon(this, new Vector2(0, 0), Global.playergamertag[0], (TaskForceMember)Global.playercharacter[0], LogicalGamerIndex.One);
            playericons.Add(player1);
            CharacterSelectIcon player2 = new CharacterSelectIcon(this, new Vector2(0, 0), Global.playergamertag[1], (TaskForceMember)Global.playercharacter[1], LogicalGamerIndex.Two);
            playericons.Add(player2);
            CharacterSelectIcon player3 = new CharacterSelectIcon(this, new Vector2(0, 0), Global.playergamertag[2], (TaskForceMember)Global.playercharacter[2], LogicalGamerIndex.Three);
            playericons.Add(player3);
            CharacterSelectIcon player4 = new CharacterSelectIcon(this, new Vector2(0, 0), Global.playergamertag[3], (TaskForceMember)Global.playercharacter[3], LogicalGamerIndex.Four);
            playericons.Add(player4);

            // Every icon starts with HoldingA set and both ready flags cleared before the first
            // Update runs.
            foreach (CharacterSelectIcon characterselecticon in PlayerIcons)
            {
                characterselecticon.HoldingA = true;
                characterselecticon.IsReady = false;
                characterselecticon.AllReady = false;
            }
        }
        
        /// <summary>
        /// Handler for the View Moves entry. It only sets a global flag for other code to act on.
        /// </summary>
        void ReturnToPauseGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.UpdateMapCharacterRequired = true;
        }

        #endregion

        #region Properties

        ContentManager content;

        /// <summary>
        /// Safe-area rectangle cached in LoadContent.
        /// </summary>
        Rectangle titlesafearea;

        /// <summary>
        /// Horizontal slide offset. LoadContent overwrites it with the safe-area width, and nothing
        /// in this screen changes it afterwards.
        /// </summary>
        int overlayxcoordinate = 1280;
        /// <summary>
        /// Vertical slide offset added to every drawn y. It starts at -720, one 720-pixel screen
        /// above its resting place, and UpdateSlide moves it down to 0 and later back up.
        /// </summary>
        int overlayycoordinate = -720;

        /// <summary>
        /// True while the overlay is entering or shown. It becomes false once the overlay is
        /// leaving, either because everyone is ready or because of a cancel.
        /// </summary>
        bool viewmoveon = true;
        public bool ViewMoveOn
        {
            get
            {
                return viewmoveon;
            }
        }

        /// <summary>
        /// True only when the overlay rests exactly at 0. It is false during the 36 frames of
        /// sliding in and from the first step of sliding out.
        /// </summary>
        public bool AcceptInput
        {
            get
            {
                return overlayycoordinate == 0;
            }
        }

        /// <summary>
        /// Set by TestIfPlayersAreReady. When the overlay has left, UpdateSlide reads it to decide
        /// whether to load a gameplay screen or simply exit.
        /// </summary>
        bool everyoneready = false;

        /// <summary>
        /// Holds one icon per player slot, in slot order. LoadContent is the only code that fills
        /// it.
        /// </summary>
        List<CharacterSelectIcon> playericons = new List<CharacterSelectIcon>();
        public List<CharacterSelectIcon> PlayerIcons
        {
            get
            {
                return playericons;
            }
        }

        /// <summary>
        /// Viewport bounds cached in LoadContent.
        /// </summary>
        Rectangle viewport;

        #endregion

        #region Handle update and draw

        /// <summary>
        /// Scroll speed of the background strips, in pixels per second.
        /// </summary>
        int bitstreamspeed = 10;
        /// <summary>
        /// Accumulated scroll distance in pixels. It only grows, and each draw method multiplies it
        /// per strip to give the strips different speeds.
        /// </summary>
        float bitstreamposition = 0;

        /// <summary>
        /// Updates the sliding overlay, the character icons and the scrolling background.
        /// </summary>
        /// <param name="gameTime">Time passed since the last call to Update</param>
        /// <param name="otherScreenHasFocus">Control focus passed in from the screen manager</param>
        /// <param name="coveredByOtherScreen">Used for transition handling, should always be false</param>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, 
                                                       bool coveredByOtherScreen)
        {
            // coveredByOtherScreen is always passed to the base as false, whatever the caller
            // sends, so the base logic treats this screen as uncovered.
            base.Update(gameTime, otherScreenHasFocus, false);

            // The slide is stepped once per Update call, not by elapsed time: 20 pixels per frame.
            UpdateSlide(gameTime);

            // Every icon updates every frame, whether or not the overlay has finished sliding.
            foreach (CharacterSelectIcon characterselecticon in PlayerIcons)
                characterselecticon.Update();

            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Time-based, unlike the slide. At 60 frames per second, elapsed is about 0.0167 s, so
            // the position grows by about 0.167 per frame, or 10 per second.
            bitstreamposition += bitstreamspeed * elapsed;

            // Polled every frame. The flag is not cleared here, so once it is set, Quit runs again
            // on each later Update until the screen exits.
            if (Global.CloseCharacterSelect)
                Quit();
        }

        /// <summary>
        /// Camera offsets added to every x and y in the draw methods. Nothing in this screen
        /// assigns them, so they stay 0.
        /// </summary>
        int cameraPosition = 0;
        int cameraPositionY = 0;

        /// <summary>
        /// Moves the overlay 20 pixels per call toward its target: down to 0 while viewmoveon is
        /// true, and up to -720 once it is false. From -720 it takes 720 / 20 = 36 calls to arrive.
        /// </summary>
        public void UpdateSlide(GameTime gameTime)
        {
            if (viewmoveon)
            {
                // Only steps while still above the resting place; at 0 the overlay stays put.
                if (overlayycoordinate < 0)
                {
                    overlayycoordinate += 20;
                    // The clamp keeps the resting value at exactly 0, which AcceptInput compares
                    // against. From -720 a step of 20 lands on 0 exactly, but the clamp holds for
                    // any start value.
                    if (overlayycoordinate > 0)
                    {
                        overlayycoordinate = 0;
                    }
                }
            }
            else
            {
                // Nothing happens here once the overlay is at or above -720, so the exit steps
                // below run only on the call that crosses that line.
                if (overlayycoordinate > -720)
                {
                    overlayycoordinate -= 20;
                    // Reached on the step where the overlay becomes fully hidden, so the next
                    // screen is loaded without the overlay in view.
                    if (overlayycoordinate <= -720)
                    {
                        // Only a completed ready-up loads gameplay. A cancel made before everyone
                        // was ready leaves everyoneready false, and the screen just exits.
                        if (everyoneready)
                        {
                            // The scene is chosen by mode: ARCADE and COOPERATIVE_SURVIVAL each
                            // have a fixed scene. Other modes load only when
                            // Global.StartingNewGame is set; otherwise no screen is loaded and
                            // this screen only exits. Every load is requested for logical gamer
                            // One's PlayerIndex.
                            if (Global.CurrentGameMode == GameMode.ARCADE)
                                LoadingScreen.Load(ScreenManager, true, LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), new GameplayScreen(true, FightSceneType.HizbolliaDesert));
                            else if (Global.CurrentGameMode == GameMode.COOPERATIVE_SURVIVAL)
                                LoadingScreen.Load(ScreenManager, true, LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), new GameplayScreen(true, FightSceneType.SurvivalGraveyard));
                            else if (Global.StartingNewGame)
                            {
                                // A new game started from a cut scene goes to the Meditation scene
                                // and also starts a cut-scene animation for player One. Any other
                                // new game goes to the WharfStreets scene.
                                if (Global.StartingNewGameFromCutScene)
                                {
                                    LoadingScreen.Load(ScreenManager, true, LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), new GameplayScreen(true, FightSceneType.Meditation));
                                    // Started right after the loading screen is queued, for the
                                    // same logical gamer.
                                    Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 11, false);
                                }
                                else
                                    LoadingScreen.Load(ScreenManager, true, LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), new GameplayScreen(true, FightSceneType.WharfStreets));
                            }

                            // Both new-game flags are cleared after every ready-up exit, whatever
                            // the mode. A later ready-up therefore takes the new-game path only if
                            // they are set again.
                            Global.StartingNewGame = false;
                            Global.StartingNewGameFromCutScene = false;
                        }

                        // Removes this screen once the slide out is complete, both after a
                        // ready-up and after a cancel.
                        ExitScreen();
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether every active player is ready and, if so, starts the slide out. Active
        /// slots come from Global.playerisactive and inactive slots are skipped, so with no active
        /// slot the check passes at once.
        /// </summary>
        public void TestIfPlayersAreReady()
        {
            // Once the overlay is leaving, the outcome is settled and later calls do nothing.
            if (!viewmoveon)
                return;

            // Starts true and is cleared by any active slot whose icon is not ready.
            everyoneready = true;
            // PlayerIcons[i] must be slot i's icon, which LoadContent's add order provides.
            // Example: slots 0 and 2 active, icon 0 ready and icon 2 not, gives false and nothing
            // else changes.
            for (int i = 0; i < 4; i++)
            {
                if (Global.playerisactive[i] && !PlayerIcons[i].IsReady) everyoneready = false;
            }
            if (everyoneready)
            {
                // Only CAMPAIGN marks the fight scene as starting here. OnCancel checks that flag
                // to refuse a cancel from this point on.
                if (Global.CurrentGameMode == GameMode.CAMPAIGN)
                    Global.StartFightScene = true;
                // Clearing viewmoveon makes UpdateSlide move the overlay up and then load the next
                // screen.
                viewmoveon = false;
                // Every icon, active or not, is told that all players are ready.
                foreach (CharacterSelectIcon characterselecticon in PlayerIcons)
                    characterselecticon.AllReady = true;
            }
        }

        /// <summary>
        /// The fighter each slot had when the screen was constructed.
        /// </summary>
        int[] InitialPlayerType = new int[4];
        
        /// <summary>
        /// Routes the global close request through the same restore path as a player cancel, always
        /// as PlayerIndex.One.
        /// </summary>
        public void Quit()
        {
            this.OnCancel(PlayerIndex.One);
        }

        /// <summary>
        /// Overrides the base cancel and does not call it. Instead of leaving at once, it restores
        /// the saved fighters and starts the slide out, and UpdateSlide exits the screen once the
        /// overlay is hidden.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Ignored once the overlay is leaving after a campaign ready-up has set
            // StartFightScene. In every other case, including a cancel while players are still
            // choosing, it goes ahead.
            if(!viewmoveon && Global.StartFightScene)
                return;

            // Starts the slide out. If everyoneready is still false, UpdateSlide then only exits.
            viewmoveon = false;

            // For each of the four slots, both the fighter and that player's tagNewChar game
            // condition are reset to the snapshot value.
            Global.playercharacter[0] = InitialPlayerType[0];

            Global.playerglobals[0].GameConditions[(int)GameCondition.tagNewChar] = InitialPlayerType[0];

            Global.playercharacter[1] = InitialPlayerType[1];

            Global.playerglobals[1].GameConditions[(int)GameCondition.tagNewChar] = InitialPlayerType[1];

            Global.playercharacter[2] = InitialPlayerType[2];

            Global.playerglobals[2].GameConditions[(int)GameCondition.tagNewChar] = InitialPlayerType[2];

            Global.playercharacter[3] = InitialPlayerType[3];

            Global.playerglobals[3].GameConditions[(int)GameCondition.tagNewChar] = InitialPlayerType[3];

            // Cleared last, so a repeated call passes the guard above and writes the same values
            // again. Quit makes such calls while CloseCharacterSelect stays set.
            Global.StartFightScene = false;
        }

        #endregion
        #region HUD drawing

        /// <summary>
        /// This overrides the Draw method in the base class, and draws the
        /// character select overlay.
        /// </summary>
        /// <param name="gameTime">Timing time.</param>
        public override void Draw(GameTime gameTime)
        {
            // Everything is drawn through DrawHUDNew1 inside one Begin/End pair.
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // A scale of (1,1,0) with zero translation leaves x and y unchanged and only flattens
            // z. Sprites therefore land at the pixel positions computed in the draw methods.
            Matrix scale = (
                        Matrix.CreateScale(new Vector3(1f,
                                                                 1f, 0f)) *
                        Matrix.CreateTranslation(0, 0, 0));

            // Immediate sort mode draws sprites in call order, so later calls paint over earlier
            // ones, and the layerDepth of 1 passed to several draws does not change that order.
            // PointClamp keeps the stretched 1-pixel sources and the scaled strips sharp.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, scale);
            // Draw the overlay.

            DrawHUDNew1(gameTime, spriteBatch);

            spriteBatch.End();
        }

        

        /// <summary>
        /// Draws a full-screen fill, two scrolling strips, four framed columns, the player icons
        /// and the control legend. Each layer is painted over the previous one in this order.
        /// </summary>
        public void DrawHUDNew1(GameTime gameTime, SpriteBatch spriteBatch)
        {
            Color playercolor = Color.Yellow;

            // A quarter of the safe-area width plus 5, per player. Worked example with a safe area
            // 1200 wide: charwidth is 305, charwidthfullaux is 1220, and each column is (1220 -
            // 80) / 4 = 285 wide.
            int charwidth = titlesafearea.Width/4 + 5;

            // Height of the first portrait piece. The second piece is drawn directly below it at
            // this offset.
            int secondtop = 296;

            // Stretches a single source pixel over the whole viewport as the backdrop, shifted by
            // the slide offset.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                               new Rectangle(0, overlayycoordinate, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                               new Rectangle(1, 1, 1, 1),
                               Color.White);

            // A 2000x87 source strip drawn at scale 10, so 20000 pixels wide, scrolling left at
            // the base speed at 90% opacity. It starts 150 pixels above the overlay top.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition, -150+overlayycoordinate) ,
                                                                                                     new Rectangle(0, 872, 2000, 87),
                                                                                                 Color.White * 0.9f, 0, new Vector2(0, 0), 10, SpriteEffects.None, 1);

            // A thinner strip at scale 20 that moves three times as fast as the first, giving a
            // parallax effect.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition*3, 100+overlayycoordinate) ,
                                                                                                     new Rectangle(0, 796, 2000, 31),
                                                                                                 Color.White, 0, new Vector2(0, 0), 20, SpriteEffects.None, 1);

            // Left offset shared by the columns and icons: the forced safe-area x less 10.
            int titleoffsetaux = Global.ForcedTitleSafeAreaX - 10;

            // Full width of four player slots. The columns subtract 80 from it for five 16-pixel
            // gaps: one before each column and one after the last.
            int charwidthfullaux = charwidth * 4;

            // Column frame height: 600, or the safe-area height less 60 when the safe area is
            // shorter. For example, a height of 576 gives 516, keeping the frames inside it.
            int dividedlinewidth = 600;
            if (titlesafearea.Height < dividedlinewidth)
                dividedlinewidth = titlesafearea.Height-60;

            int xposaux = 0, titleoffsetaux2 = 0;

            // Frames start 10 pixels below ForcedTitleSafeAreaY.
            titleoffsetaux2 = 10;

            // Extra 30 pixels of downward shift for the portraits, the name band and the icons.
            int labeldeviation = 30;

            // Runs for i = 1 to 4, one pass per column.
            for (int i = 1; i < 5; i++)
            {
                // Left edge of column i: 16 pixels of gap per column plus the widths of the
                // columns before it. With the 285 width above, this gives 16, 317, 618 and 919, so
                // column 4 ends at 1204.
                xposaux = 16 * i + ((charwidthfullaux - 80) / 4) * (i - 1);


                // The four gray 40% strips frame the column. They are a left edge, a right edge
                // one column width further on, and 4-pixel top and bottom bars between them. The
                // frame starts 5 pixels left of and above the column and is 10 pixels taller than
                // dividedlinewidth.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(xposaux - 5 + titlesafearea.Width + cameraPosition - overlayxcoordinate + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2-5 + overlayycoordinate, 4, dividedlinewidth + 10),
                   new Rectangle(1, 0, 1, 1),
                   Color.Gray * 0.4f);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(xposaux - 5 + titlesafearea.Width + cameraPosition - overlayxcoordinate + titleoffsetaux + (charwidthfullaux - 80) / 4, Global.ForcedTitleSafeAreaY + titleoffsetaux2 - 5 + overlayycoordinate, 4, dividedlinewidth + 10),
                   new Rectangle(1, 0, 1, 1),
                   Color.Gray * 0.4f);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(xposaux - 5 + titlesafearea.Width + cameraPosition - overlayxcoordinate + titleoffsetaux + 4, Global.ForcedTitleSafeAreaY + titleoffsetaux2 - 5 + overlayycoordinate, (charwidthfullaux - 80) / 4 - 4, 4),
                   new Rectangle(1, 0, 1, 1),
                   Color.Gray * 0.4f);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(xposaux - 5 + titlesafearea.Width + cameraPosition - overlayxcoordinate + titleoffsetaux + 4, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 1 + overlayycoordinate + dividedlinewidth, (charwidthfullaux - 80) / 4 - 4, 4),
                   new Rectangle(1, 0, 1, 1),
                   Color.Gray * 0.4f);

                // Portrait art from ObjectSheet[2], in two pieces. Each source rectangle is about
                // a quarter of the target in width and exactly a quarter in height (74 × 4 = 296,
                // 22 × 4 = 88), so the art is scaled up four times. The second piece starts
                // secondtop below the first, so the two join.
                if (Global.HIZBOLLIAMODE)
                {
                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                       new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, secondtop),
                       new Rectangle(560, 1060, ((charwidthfullaux - 80) / 4 - 20) / 4, 74),
                       Color.White);

                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                        new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + secondtop + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 88),
                        new Rectangle(560, 1136, ((charwidthfullaux - 80) / 4 - 20) / 4, 22),
                       Color.White);
                }

                // Name band, 60 pixels tall, at ForcedTitleSafeAreY + 320 plus the slide, since
                // the -30 and labeldeviation cancel. In HIZBOLLIAMODE it is filled from a
                // pixel-sheet column and inset 10 pixels; otherwise it is a black fill 6 pixels
                // narrower than the column.
                if (Global.HIZBOLLIAMODE)
                                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 - 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 60),
                                   new Rectangle(1 * 5, 0 * 1, 1 * 1, 1 * 6),
                                   Color.White);
                else
                    spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 - 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 6, 60),
                   new Rectangle(1 * 3, 0 * 1, 1 * 1, 1 * 6),
                   Color.Black);

                // Yellow 4-pixel lines along the top and the bottom of the name band.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 - 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 6, 4),
                    new Rectangle(1, 0, 1, 1),
                   playercolor);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 + 60 - 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 6, 4),
                    new Rectangle(1, 0, 1, 1),
                   playercolor);
            }

            // i2 numbers the icons 1 to 4, so the column formula above places each icon over its
            // own column.
            int i2 = 1;
            foreach (CharacterSelectIcon characterselecticon in PlayerIcons)
            {

                // Same column position as the frame loop, with titleoffsetaux folded into xposaux
                // here.
                xposaux = 16 * i2 + ((charwidthfullaux - 80) / 4) * (i2 - 1) + titleoffsetaux;

                // The icon colour is set on every frame before the icon is drawn.
                characterselecticon.Color = Color.Yellow;

                // Icons are placed 22 pixels above ForcedTitleSafeAreaY before the slide (-52 +
                // 30) and are given charwidth rather than the inner column width.
                characterselecticon.Draw(gameTime, spriteBatch, new Vector2(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux, Global.ForcedTitleSafeAreaY + cameraPositionY - 52 + overlayycoordinate + labeldeviation), charwidth);
                i2++;
            }

            // Raises the legend 50 pixels above the bottom of the safe area.
            float surviveralign = 50;

            // Legend backdrop, drawn only in HIZBOLLIAMODE: 40 pixels tall, with its top 94 pixels
            // above the safe-area bottom. The legend text drawn at -80 therefore starts 14 pixels
            // inside it.
            if (Global.HIZBOLLIAMODE)
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6, (int)(Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 44 - surviveralign) + overlayycoordinate, charwidth * 4 - 4, 40),
                   new Rectangle(5, 0, 1, 4),
                   Color.White);

            // Draw directions
            string keyname;
            float legendwidth, legendx;
            // The legend wording depends on the pad check made once in the constructor.
            if (KeyBoardOnly)
            {
                // Keyboard wording: the bound key name comes from Global.KeyBindings and is
                // prefixed to the select label, while cancel is named as ESC.
                keyname = Global.KeyBindings.AString();
                // Total legend width: all labels measured as one run, plus 240 for the offsets and
                // button sprites between them.
                legendwidth = Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCELCHANGE FIGHTERVIEW MOVES").X + 240;
                // Centres the legend in the safe area. Example: a safe area 1200 wide with
                // legendwidth 700 gives legendx = ForcedTitleSafeAreaX + 250.
                legendx = Global.ForcedTitleSafeAreaX + (titlesafearea.Width - legendwidth) / 2f;
                // Each label y is 30 pixels above the bottom of the raised legend area.
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, keyname + " TO SELECT", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + 25, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "ESC TO CANCEL", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECT").X + 65, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                // Button sprites use origin (10,20) at scale 2, so each is 40 pixels square,
                // centred on its x and with its bottom edge at its y. That y is 25 below the label
                // y, so the button sits beside the text line.
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCEL").X + 120, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(60, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                // Each label starts 25 pixels right of its button's centre. Each next button sits
                // 35 pixels past the end of the previous label, found by measuring the
                // concatenated label text before it.
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "CHANGE FIGHTER", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCEL").X + 145, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCELCHANGE FIGHTER").X + 180, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(80, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "VIEW MOVES", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCELCHANGE FIGHTER").X + 205, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
            }
            else
            {
                // Gamepad wording: four button-and-label pairs. The last label ends at the
                // measured width plus 205, leaving 35 of the 240 allowance after it.
                legendwidth = Global.ScreenManager.Font.MeasureString("SELECTCANCELCHANGE FIGHTERVIEW MOVES").X + 240;
                legendx = Global.ForcedTitleSafeAreaX + (titlesafearea.Width - legendwidth) / 2f;
                // The first button is centred on legendx itself. Every later offset is built from
                // MeasureString of the labels before it, so changing one label's text moves every
                // item after it.
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(0, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "SELECT", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + 25, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                // 60 is 35 past the end of the SELECT label, which starts at +25.
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECT").X + 60, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(20, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "CANCEL", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECT").X + 85, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCEL").X + 120, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(60, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "CHANGE FIGHTER", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCEL").X + 145, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCELCHANGE FIGHTER").X + 180, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(80, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "VIEW MOVES", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCELCHANGE FIGHTER").X + 205, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
            }
        }
        /// <summary>
        /// Draws a yellow panel, a backdrop that does not move with the slide, dimmer and faster
        /// strips, and columns with a faint dark fill instead of a frame. The column, portrait and
        /// legend arithmetic matches DrawHUDNew1, apart from the offsets noted below.
        /// </summary>
        public void DrawHUDNew2(GameTime gameTime, SpriteBatch spriteBatch)
        {

            Color playercolor = Color.Yellow;

            int charwidth = titlesafearea.Width / 4 + 5;

            int secondtop = 296;

            // Yellow panel sized from the viewport bounds and offset by the slide. The next call
            // draws over the whole viewport.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                               new Rectangle(titlesafearea.Width+cameraPosition - overlayxcoordinate, cameraPositionY + overlayycoordinate, viewport.Width, viewport.Height),
                               new Rectangle(1, 2, 1, 1),
                               Color.Yellow);

            // Not shifted by overlayycoordinate, so this backdrop stays in place while the rest
            // slides.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                               new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                               new Rectangle(1, 1, 1, 1),
                               Color.White);

            // Taller source strip than in DrawHUDNew1, drawn at half opacity.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition, -150 + overlayycoordinate),
                                                                                                     new Rectangle(0, 872, 2000, 110),
                                                                                                 Color.White * 0.5f, 0, new Vector2(0, 0), 10, SpriteEffects.None, 1);

            // Here the second strip moves five times as fast as the first, tinted gray.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition*5, 100+overlayycoordinate) ,
                                                                                                     new Rectangle(0, 796, 2000, 54),
                                                                                                 Color.Gray, 0, new Vector2(0, 0), 20, SpriteEffects.None, 1);

            int titleoffsetaux = Global.ForcedTitleSafeAreaX - 10;

            int charwidthfullaux = charwidth * 4;

            int dividedlinewidth = 600;
            // There is no -60 reduction here, unlike DrawHUDNew1, so on a short safe area the
            // columns take its full height.
            if (titlesafearea.Height < dividedlinewidth)
                dividedlinewidth = titlesafearea.Height;

            int xposaux = 0, titleoffsetaux2 = 0;

            titleoffsetaux2 = 10;

            int labeldeviation = 30;

            for (int i = 1; i < 5; i++)
            {
                xposaux = 16 * i + ((charwidthfullaux - 80) / 4) * (i - 1);


                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(xposaux + titlesafearea.Width + cameraPosition - overlayxcoordinate + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + overlayycoordinate, (charwidthfullaux - 80) / 4, dividedlinewidth),
                   new Rectangle(1, 0, 1, 1),
                   Color.Yellow * 0.0f);


                // A 10% black fill inset 5 pixels inside the column.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(xposaux + 5 + titlesafearea.Width + cameraPosition - overlayxcoordinate + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + overlayycoordinate, (charwidthfullaux - 80) / 4 - 10, dividedlinewidth - 10),
                   new Rectangle(1, 0, 1, 1),
                   Color.Black * 0.1f);

                if (Global.HIZBOLLIAMODE)
                {
                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                        new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, secondtop),
                        new Rectangle(560, 1060, ((charwidthfullaux - 80) / 4 - 20) / 4, 74),
                        Color.White);

                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                        new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + secondtop + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 88),
                        new Rectangle(560, 1136, ((charwidthfullaux - 80) / 4 - 20) / 4, 22),
                       Color.White);
                }

                // The name band here sits at ForcedTitleSafeAreaY + 380 plus the slide, 60 pixels
                // lower than in DrawHUDNew1, and is inset 10 pixels in both modes.
                if (Global.HIZBOLLIAMODE)
                    spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                       new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 + 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 60),
                        new Rectangle(1 * 5, 0 * 1, 1 * 1, 1 * 6),
                       Color.White);
                else
                    spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                       new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 + 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 60),
                        new Rectangle(1 * 3, 0 * 1, 1 * 1, 1 * 6),
                       Color.White);

                // Yellow lines along the top and bottom of the inset name band.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 + 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 4),
                    new Rectangle(1, 0, 1, 1),
                   playercolor);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 + 60 + 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 4),
                    new Rectangle(1, 0, 1, 1),
                   playercolor);
            }

            int i2 = 1;
            foreach (CharacterSelectIcon characterselecticon in PlayerIcons)
            {
                xposaux = 16 * i2 + ((charwidthfullaux - 80) / 4) * (i2 - 1) + titleoffsetaux;

                characterselecticon.Color = Color.Yellow;

                // Icons sit 38 pixels below ForcedTitleSafeAreaY before the slide (8 + 30), lower
                // than in DrawHUDNew1.
                characterselecticon.Draw(gameTime, spriteBatch, new Vector2(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 8 + overlayycoordinate + labeldeviation), charwidth);
                i2++;
            }

            float surviveralign = 50;

            if (Global.HIZBOLLIAMODE)
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6, (int)(Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 44 - surviveralign) + overlayycoordinate, charwidth * 4 - 4, 40),
                   new Rectangle(5, 0, 1, 4),
                   Color.White);

            // Yellow lines above and below the 40-pixel legend bar area, drawn in every mode. They
            // start at ForcedTitleSafeAreaX and are 20 pixels narrower than four slots.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
               new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + Global.ForcedTitleSafeAreaX, (int)(Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 44 - surviveralign) - 4 + overlayycoordinate, charwidth * 4 - 20, 4),
               new Rectangle(1, 0, 1, 1),
               playercolor);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
               new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + Global.ForcedTitleSafeAreaX, (int)(Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 44 - surviveralign) + 40 + overlayycoordinate, charwidth * 4 - 20, 4),
               new Rectangle(1, 0, 1, 1),
               playercolor);

            // Draw directions
            string keyname;
            float legendwidth, legendx;
            // The legend code is the same as in DrawHUDNew1.
            if (KeyBoardOnly)
            {
                keyname = Global.KeyBindings.AString();
                legendwidth = Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCELCHANGE FIGHTERVIEW MOVES").X + 240;
                legendx = Global.ForcedTitleSafeAreaX + (titlesafearea.Width - legendwidth) / 2f;
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, keyname + " TO SELECT", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + 25, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "ESC TO CANCEL", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECT").X + 65, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCEL").X + 120, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(60, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "CHANGE FIGHTER", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCEL").X + 145, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCELCHANGE FIGHTER").X + 180, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(80, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "VIEW MOVES", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCELCHANGE FIGHTER").X + 205, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
            }
            else
            {
                legendwidth = Global.ScreenManager.Font.MeasureString("SELECTCANCELCHANGE FIGHTERVIEW MOVES").X + 240;
                legendx = Global.ForcedTitleSafeAreaX + (titlesafearea.Width - legendwidth) / 2f;
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(0, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "SELECT", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + 25, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECT").X + 60, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(20, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "CANCEL", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECT").X + 85, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCEL").X + 120, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(60, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "CHANGE FIGHTER", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCEL").X + 145, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCELCHANGE FIGHTER").X + 180, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(80, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "VIEW MOVES", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCELCHANGE FIGHTER").X + 205, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
            }
        }

        /// <summary>
        /// Draws the character select overlay on a black panel.
        /// </summary>
        /// <param name="gameTime">Timing time.</param>
        public void DrawHUD(GameTime gameTime, SpriteBatch spriteBatch)
        {

            Color playercolor = Color.Yellow;

            int titleoffsetaux = Global.ForcedTitleSafeAreaX - 10;

            int charwidth = titlesafearea.Width/4 + 5;

            int secondtop = 296;

            // Yellow panel sized to the viewport, behind a black panel that covers the four slots
            // from titleoffsetaux down the full viewport height.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                               new Rectangle(titlesafearea.Width+cameraPosition - overlayxcoordinate, cameraPositionY + overlayycoordinate, viewport.Width, viewport.Height),
                               new Rectangle(1, 2, 1, 1),
                               Color.Yellow);

            // The black backing is charwidth * 4 wide, slightly wider than the columns and gaps:
            // 1220 against 1204 in the 1200 example.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                               new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + titleoffsetaux, overlayycoordinate, charwidth * 4, viewport.Height),
                               new Rectangle(1, 0, 1, 1),
                               Color.Black);

            int charwidthfullaux = charwidth * 4;

            int dividedlinewidth = 600;
            // As in DrawHUDNew2, a short safe area gives columns of its full height.
            if (titlesafearea.Height < dividedlinewidth)
                dividedlinewidth = titlesafearea.Height;

            int xposaux = 0, titleoffsetaux2 = 0;

            titleoffsetaux2 = 10;

            int labeldeviation = 30;

            for (int i = 1; i < 5; i++)
            {
                xposaux = 16 * i + ((charwidthfullaux - 80) / 4) * (i - 1);


                // Each column stacks four fills, each over the last. They are a gray 40% border 5
                // pixels larger on every side, a 60% black body, an opaque black inner panel inset
                // 5, and a blue block secondtop tall behind the portrait.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(xposaux - 5 + titlesafearea.Width + cameraPosition - overlayxcoordinate + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2-5 + overlayycoordinate, (charwidthfullaux - 80) / 4+10, dividedlinewidth+10),
                   new Rectangle(1, 0, 1, 1),
                   Color.Gray * 0.4f);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(xposaux + titlesafearea.Width + cameraPosition - overlayxcoordinate + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + overlayycoordinate, (charwidthfullaux - 80) / 4, dividedlinewidth),
                   new Rectangle(1, 0, 1, 1),
                   Color.Black * 0.6f);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                    new Rectangle(xposaux + 5 + titlesafearea.Width + cameraPosition - overlayxcoordinate + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + overlayycoordinate, (charwidthfullaux - 80) / 4 - 10, dividedlinewidth - 10),
                   new Rectangle(1, 0, 1, 1),
                   Color.Black * 1f);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                    new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + overlayycoordinate, (charwidthfullaux - 80) / 4 - 20, secondtop),
                   new Rectangle(1, 0, 1, 1),
                   Color.Blue);

                // The portrait source depends on the mode. Both sources use the same four-times
                // scaling and the same stacked pieces.
                if (Global.HIZBOLLIAMODE)
                {
                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                       new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, secondtop),
                       new Rectangle(560, 1060, ((charwidthfullaux - 80) / 4 - 20) / 4, 74),
                       Color.White);

                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                        new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + secondtop + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 88),
                        new Rectangle(560, 1136, ((charwidthfullaux - 80) / 4 - 20) / 4, 22),
                       Color.White);
                }
                else
                {
                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                        new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, secondtop),
                        new Rectangle(404, 917, ((charwidthfullaux - 80) / 4 - 20) / 4, 74),
                      Color.White);

                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                        new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + titleoffsetaux2 + 5 + secondtop + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 88),
                        new Rectangle(404, 993, ((charwidthfullaux - 80) / 4 - 20) / 4, 22),
                       Color.White);
                }

                // The name band is inset 10 pixels, with its pixel-sheet source chosen by mode.
                if (Global.HIZBOLLIAMODE)
                    spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                       new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 + 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 60),
                       new Rectangle(1 * 5, 0 * 1, 1 * 1, 1 * 6),
                       Color.White);
                else
                    spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                       new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 + 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 60),
                       new Rectangle(1 * 3, 0 * 1, 1 * 1, 1 * 6),
                       Color.White);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 + 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 4),
                    new Rectangle(1, 0, 1, 1),
                   playercolor);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux + 10 + titleoffsetaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 320 + 60 + 30 + overlayycoordinate + labeldeviation, (charwidthfullaux - 80) / 4 - 20, 4),
                    new Rectangle(1, 0, 1, 1),
                   playercolor);
            }

            int i2 = 1;
            foreach (CharacterSelectIcon characterselecticon in PlayerIcons)
            {
                
                // Same column position as the frame loop, including titleoffsetaux.
                xposaux = 16 * i2 + ((charwidthfullaux - 80) / 4) * (i2 - 1) + titleoffsetaux;

                characterselecticon.Color = Color.Yellow;

                // Icons sit 38 pixels below ForcedTitleSafeAreaY before the slide, as in
                // DrawHUDNew2.
                characterselecticon.Draw(gameTime, spriteBatch, new Vector2(titlesafearea.Width + cameraPosition - overlayxcoordinate + xposaux, Global.ForcedTitleSafeAreaY + cameraPositionY + 8 + overlayycoordinate + labeldeviation), charwidth);
                i2++;
            }

            float surviveralign = 50;

            // The legend bar's pixel-sheet source column is chosen by mode. Unlike DrawHUDNew1, a
            // bar is drawn in both modes.
            if (Global.HIZBOLLIAMODE)
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6, (int)(Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 44 - surviveralign) + overlayycoordinate, charwidth * 4 - 4, 40),
                   new Rectangle(5, 0, 1, 4),
                   Color.White);
            else
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6, (int)(Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 44 - surviveralign) + overlayycoordinate, charwidth * 4 - 4, 40),
                   new Rectangle(3, 0, 1, 4),
                   Color.White);

            // The yellow lines above and below the bar span the same width as the bar.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
               new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6, (int)(Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 44 - surviveralign) - 4 + overlayycoordinate, charwidth * 4 - 4, 4),
               new Rectangle(1, 0, 1, 1),
               playercolor);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
               new Rectangle(titlesafearea.Width + cameraPosition - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6, (int)(Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 44 - surviveralign) + 40 + overlayycoordinate, charwidth * 4 - 4, 4),
               new Rectangle(1, 0, 1, 1),
               playercolor);

            // Draw directions
            string keyname;
            float legendwidth, legendx;
            // The legend code is the same as in DrawHUDNew1.
            if (KeyBoardOnly)
            {
                keyname = Global.KeyBindings.AString();
                legendwidth = Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCELCHANGE FIGHTERVIEW MOVES").X + 240;
                legendx = Global.ForcedTitleSafeAreaX + (titlesafearea.Width - legendwidth) / 2f;
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, keyname + " TO SELECT", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + 25, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "ESC TO CANCEL", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECT").X + 65, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCEL").X + 120, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(60, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "CHANGE FIGHTER", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCEL").X + 145, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCELCHANGE FIGHTER").X + 180, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(80, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "VIEW MOVES", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString(keyname + " TO SELECTESC TO CANCELCHANGE FIGHTER").X + 205, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
            }
            else
            {
                legendwidth = Global.ScreenManager.Font.MeasureString("SELECTCANCELCHANGE FIGHTERVIEW MOVES").X + 240;
                legendx = Global.ForcedTitleSafeAreaX + (titlesafearea.Width - legendwidth) / 2f;
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(0, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "SELECT", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + 25, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECT").X + 60, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(20, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "CANCEL", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECT").X + 85, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCEL").X + 120, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(60, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "CHANGE FIGHTER", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCEL").X + 145, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCELCHANGE FIGHTER").X + 180, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 5 - surviveralign + overlayycoordinate), new Rectangle(80, 20, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1);
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "VIEW MOVES", new Vector2(titlesafearea.Width + legendx + cameraPosition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("SELECTCANCELCHANGE FIGHTER").X + 205, Global.ForcedTitleSafeAreaY + cameraPositionY + titlesafearea.Height - 30 - surviveralign + overlayycoordinate), Color.Yellow);
            }
        }

        /// <summary>
        /// Draws text with a one-pixel drop shadow.
        /// </summary>
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            // The black copy is drawn first at (+1,+1), so that in Immediate mode the coloured
            // text drawn next lands on top of it.
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }
        #endregion
    }
}
