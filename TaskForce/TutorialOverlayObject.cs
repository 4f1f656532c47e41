/*
 * Builds, animates and draws one hint box that slides in from the left edge, stays up through one
 * or more numbered pages of three text rows, then slides back out. The constructor reads an
 * integer case number to pick the page count, the box size and whether the box is locked. It also
 * checks once whether any gamepad is connected. Update runs the coming, showing and going states
 * and the per-page timer each frame. UserMovesToNextPhase lets input turn pages and ForceOffscreen
 * starts the exit early. Draw reads the same case, page and input mode to place text, button
 * pictures or bound keyboard keys. Nothing moves or appears until the owner sets IsActive true.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace TaskForce
{
    //This class lets us create special action descriptions that pop up at specific
    //times in the game to teach the player how to play certain ways or gives him
    //hints who do not know the ropes
    internal class TutorialOverlayObject
    {
        /// <summary>
        /// Backing field for Destroy. Within this class only the constructor writes it, and it sets
        /// it false; any other change comes through the public property.
        /// </summary>
        private bool destroy;
        /// <summary>
        /// Gate for both Update and Draw, which return at once while it is false. It starts false,
        /// so the owner must set IsActive before the box slides in. Update clears it again once the
        /// exit slide has carried the box fully past the left edge.
        /// </summary>
        private bool isActive;
        private ContentManager content;
        /// <summary>
        /// Resting top-left corner where the slide-in stops. The caller supplies it, but for locked
        /// cases the constructor replaces X so the box is centred on x = 640. Y is kept as given in
        /// every case.
        /// </summary>
        private Vector2 UpperLeftPosition;
        /// <summary>
        /// Off-screen starting corner. X is minus the box width, so the right edge sits exactly at
        /// x = 0 and nothing shows on the first frame. Y copies the resting Y, so the slide is
        /// purely horizontal.
        /// </summary>
        private Vector2 StartUpperLeftPosition;
        /// <summary>
        /// Position the box is drawn at this frame. Update changes only its X, and Draw truncates
        /// both coordinates to int before laying anything out.
        /// </summary>
        private Vector2 CurrentUpperLeftPosition;
        private SoundEffect toosound;
        /// <summary>
        /// Three slide states. coming moves right until the resting X is reached. showing holds
        /// still, runs the page timer and allows page turns. going moves left until the box is
        /// off-screen.
        /// </summary>
        enum showstate { coming, showing, going};
        /// <summary>
        /// Current slide state. UserMovesToNextPhase and the flashing arrow both act only while
        /// this is showing, so input during either slide is ignored.
        /// </summary>
        private showstate ShowState;
        /// <summary>
        /// Chooses the constructor's layout values and the text Draw shows. A value with no
        /// matching case keeps the default 400 by 130 box and one page, and Draw then shows only
        /// the backing, the panel and the head icon.
        /// </summary>
        private int tutorialCase = 0;
        /// <summary>
        /// True when none of the four logical gamer slots reports a connected pad at construction.
        /// It is never re-read, so this box keeps its keyboard or gamepad wording even if a pad is
        /// connected or removed while it is up.
        /// </summary>
        bool KeyBoardOnly = false;
        /// <summary>
        /// Set by cases 0 to 4 and 24. A locked box is centred, gets a more opaque background and
        /// shows the flashing arrow. It also ignores the page countdown, so only
        /// UserMovesToNextPhase or ForceOffscreen moves it on.
        /// </summary>
        bool tutorialIsLocked = false;
        /// <summary>
        /// Milliseconds left in the current half of the arrow blink: 600 while visible, then 300
        /// while hidden, repeating.
        /// </summary>
        float flashingtutorialtimer = 600;
        /// <summary>
        /// Whether the arrow is in its visible half. It starts true, so the arrow appears as soon
        /// as a locked box settles.
        /// </summary>
        bool flashingtutorialshow = true;
        /// <summary>
        /// Seconds left on the current page. Update counts it down only for unlocked boxes. When it
        /// reaches zero or below, the page turns, or the exit starts if this is the last page.
        /// UserMovesToNextPhase writes it directly to skip ahead.
        /// </summary>
        float DisplayTimeInSeconds = 5.0f;
        /// <summary>
        /// Default box size. Every listed case replaces the width, but only locked cases change the
        /// height. The extra height leaves room for the arrow, which Draw places 30 pixels above
        /// the bottom edge.
        /// </summary>
        int BoxWidth = 400;
        int BoxHeight = 130;
        float toovol = 0;
        float toopitch = 0;
        float toopan = 0;
        bool soundhasplayed = true;
        bool destroythisinternally = true;

        /// <summary>
        /// One-based number of the page on show; Draw picks its text by this value. It never passes
        /// totalphases, because both places that increment it first check phase == totalphases.
        /// </summary>
        int phase = 1;
        /// <summary>
        /// Number of pages for this case, set by the constructor. On the last page a finished timer
        /// or a press starts the exit instead of turning the page.
        /// </summary>
        int totalphases = 1;
        /// <summary>
        /// Time given to every page after the first. It copies the constructor argument, and only
        /// case 0 overrides it, with 6 seconds. The first page uses DisplayTimeInSeconds exactly as
        /// passed in.
        /// </summary>
        float phaseDisplayTimeInSeconds = 5.0f;

        /// <summary>
        /// Plain read and write access to destroy for the owning code; nothing in this class acts
        /// on the value.
        /// </summary>
        public bool Destroy
        {
            get { return destroy; }
            set { destroy = value; }
        }

        /// <summary>
        /// The owner sets this true to start the slide-in. Update sets it false when the exit slide
        /// ends, and ForceOffscreen reads it to decide whether to act.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        /// <summary>
        /// Takes the resting corner, the case number and the seconds per page. Example: case 15
        /// with 5 seconds gives three unlocked 5-second pages in a 420 by 130 box, sliding from X =
        /// -420 to the caller's X. Case 2 with any time gives two locked pages in a 420 by 160 box
        /// centred at X = 430.
        /// </summary>
        public TutorialOverlayObject(Vector2 upperleftposition, int tutorialcase,
            float displaytimeinseconds)
        {
            //WHICH GAMEPAD ARE WE LOOKING AT?
            GamePadState PlayerOneGamepad = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            // Each state read goes through LogicalGamer.GetPlayerIndex, so it comes from whichever
            // controller is mapped to that logical slot rather than from a fixed port.
            GamePadState PlayerTwoGamepad = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState PlayerThreeGamepad = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState PlayerFourGamepad = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // Keyboard wording is chosen only when all four slots are disconnected. A single
            // connected pad in any slot is enough for the gamepad pictures.
            if (!PlayerOneGamepad.IsConnected && !PlayerTwoGamepad.IsConnected &&
                !PlayerThreeGamepad.IsConnected && !PlayerFourGamepad.IsConnected)
                KeyBoardOnly = true;

            // The arguments are copied before the switch because the switch reads tutorialCase and
            // KeyBoardOnly. DisplayTimeInSeconds here becomes the first page's time.
            tutorialCase = tutorialcase;
            destroy = false;
            isActive = false;
            soundhasplayed = false;
            UpperLeftPosition = upperleftposition;
            DisplayTimeInSeconds = displaytimeinseconds;
            // phaseDisplayTimeInSeconds starts equal to the first page's time, so unlocked cases
            // give every page the same length unless a case overrides it.
            phaseDisplayTimeInSeconds = displaytimeinseconds;

            // Each case sets the page count and width, and locked cases also add height. Height
            // starts at 130, so a locked case ends at 130 plus its increment unless it first
            // replaces the height.
            switch (tutorialCase)
            {
                //0 -> TUTORIAL FOR BASIC CONTROLS

                case 0:
                    // Two locked pages. Only the 150 assignment depends on KeyBoardOnly; the lines
                    // after it run for both modes. Keyboard height is 150 + 35 = 185 and gamepad
                    // height is 130 + 35 = 165. The box is centred at X = 640 - 200 = 440.
                    totalphases = 2;
                    // Case 0 is locked, so this 6-second value is never counted down. It only
                    // refills DisplayTimeInSeconds when UserMovesToNextPhase turns a page.
                    phaseDisplayTimeInSeconds = 6.0f;
                    BoxWidth = 400;
                    if (KeyBoardOnly)
                    BoxHeight = 150;
                    tutorialIsLocked = true;
                    BoxHeight += 35;
                    break;

                //1 -> TUTORIAL FOR SPECIAL MOVES AND KEY COMBOS
                case 1:
                    // Four locked pages. The keyboard box is 520 by 165 + 30 = 195 and the gamepad
                    // box is 520 by 130 + 30 = 160. Both are centred at X = 640 - 260 = 380.
                    totalphases = 4;
                    BoxWidth = 520;
                    if (KeyBoardOnly)
                    {
                        BoxHeight = 165;
                        BoxWidth = 520;
                    }
                    tutorialIsLocked = true;
                    BoxHeight += 30;
                    break;

                //2 -> TUTORIAL FOR COMBOS
                case 2:
                    // Two locked pages in a 420 by 160 box centred at X = 640 - 210 = 430. The
                    // height does not depend on input, so Draw uses the gamepad row spacing for
                    // both modes in this case.
                    totalphases = 2;
                    BoxWidth = 420;
                    tutorialIsLocked = true;
                    BoxHeight += 30;
                    break;

                //3 -> TUTORIAL FOR ROLLING AND CANCELING GRABS
                case 3:
                    // Four locked pages in a 480 by 160 box centred at X = 640 - 240 = 400.
                    totalphases = 4;
                    BoxWidth = 480;
                    tutorialIsLocked = true;
                    BoxHeight += 30;
                    break;

                //4 -> TUTORIAL FOR THROWING AND LIFTING OBJECTS
                case 4:
                    // Five locked pages in a 400 by 160 box centred at X = 440; this case has the
                    // most pages of any.
                    totalphases = 5;
                    BoxWidth = 400;
                    tutorialIsLocked = true;
                    BoxHeight += 30;
                    break;

                //5 -> TUTORIAL FOR JUMPING ACROSS OBSTACLES ON THE MOTORCYCLE
                case 5:
                    // From here on, cases except 24 are unlocked. The box keeps the caller's X,
                    // stays 130 high and turns pages on the timer. Case 5 has two timed pages in a
                    // 400-wide box.
                    totalphases = 2;
                    BoxWidth = 400;
                    break;

                //6 -> TUTORIAL FOR POISON GAS ATTACK (CITY ARENA)
                case 6:
                    // Single-page cases only set the width. With one page, the first timer expiry
                    // sends the box straight into the exit slide.
                    totalphases = 1;
                    BoxWidth = 425;
                    break;

                //7 -> TUTORIAL FOR HIGH PRIEST IN CULT (FIND THE KEY (CITY ARENA))
                case 7:
                    // One page, 440 wide; unlocked, so the caller's X is kept.
                    totalphases = 1;
                    BoxWidth = 440;
                    break;

                //8 -> TUTORIAL FOR HIGH PRIEST IN CULT (USE THE KEY (CITY ARENA))
                case 8:
                    // One page, 465 wide.
                    totalphases = 1;
                    BoxWidth = 465;
                    break;

                //9 -> TUTORIAL FOR HIGH PRIEST IN CULT (NOW GO TO TEMPLE (CITY ARENA))
                case 9:
                    // One page, 510 wide, the widest of the unlocked cases.
                    totalphases = 1;
                    BoxWidth = 510;
                    break;

                //10 -> THREAT OF TIMER: LET THE SPECIFIC AMOUNT OF CHARACTERS BE RESCUED
                case 10:
                    // One page, 475 wide. Case 11 uses the same layout, and Draw differs only in
                    // one row of text.
                    totalphases = 1;
                    BoxWidth = 475;
                    break;

                //11 -> EXAMPLE: let the specified amount of characters be rescued
                case 11:
                    totalphases = 1;
                    BoxWidth = 475;
                    break;

                //12 -> TUTORIAL for riot as friend
                case 12:
                    // One page, 450 wide.
                    totalphases = 1;
                    BoxWidth = 450;
                    break;

                //13 -> TUTORIAL for Mutant Evil
                case 13:
                    // One page, 480 wide.
                    totalphases = 1;
                    BoxWidth = 480;
                    break;

                //14 -> TUTORIAL for MUTANT EVIL (cont)
                case 14:
                    totalphases = 1;
                    BoxWidth = 475;
                    break;

                //15 -> Tutorial for hidden level bonus (FIRST ARCADE LEVEL)
                case 15:
                    // Three timed pages, 420 wide. With 5 seconds per page the box holds still for
                    // 15 seconds before leaving.
                    totalphases = 3;
                    BoxWidth = 420;
                    break;

                //16 -> Tutorial for LEVEL UP SCREEN
                case 16:
                    // Four timed pages, 475 wide. At 5 seconds each that is 20 seconds of showing
                    // time.
                    totalphases = 4;
                    BoxWidth = 475;
                    break;

                //17 -> Tutorial for going in doors
                case 17:
                    totalphases = 1;
                    BoxWidth = 450;
                    break;

                //18 -> Tutorial for KONY (CONGO ARENA BOSS LEVEL)
                case 18:
                    // Two timed pages, 400 wide; Draw treats every page other than 1 as the second
                    // page.
                    totalphases = 2;
                    BoxWidth = 400;
                    break;

                //19 -> Tutorial for MAD LAWYER (SHOPPING MALL)
                case 19:
                    totalphases = 1;
                    BoxWidth = 475;
                    break;

                //20 -> Tutorial for HOSPITAL ELEVATOR KEY
                case 20:
                    totalphases = 1;
                    BoxWidth = 475;
                    break;

                //21 -> Tutorial for Park Civilian
                case 21:
                    totalphases = 1;
                    BoxWidth = 460;
                    break;

                //22 -> Tutorial for Cemetery Crypt Keys
                case 22:
                    // Three timed pages, 410 wide.
                    totalphases = 3;
                    BoxWidth = 410;
                    break;

                //23 -> Tutorial for Paradise Academy
                case 23:
                    totalphases = 1;
                    BoxWidth = 410;
                    break;

                //24 -> Tutorial for Rage
                case 24:
                    // The only locked case outside 0 to 4. It has two pages in a 490 by 160 box
                    // centred at X = 640 - 245 = 395.
                    totalphases = 2;
                    BoxWidth = 490;
                    tutorialIsLocked = true;
                    BoxHeight += 30;
                    break;

                //25 -> Tutorial for Nuclear Plant
                case 25:
                    // One page, 490 wide.
                    totalphases = 1;
                    BoxWidth = 490;
                    break;

                //26 -> Tutorial for Tower Boss
                case 26:
                    totalphases = 1;
                    BoxWidth = 440;
                    break;

                //27 -> Tutorial for Car Dealership
                case 27:
                    totalphases = 1;
                    BoxWidth = 460;
                    break;

                //28 -> Tutorial for Dojo Burning
                case 28:
                    totalphases = 1;
                    BoxWidth = 460;
                    break;

                //29 -> Tutorial for Wild Tiger
                case 29:
                    totalphases = 1;
                    BoxWidth = 460;
                    break;
            }

            //IF IT IS LOCKED, THEN SHOW IT RIGHT IN THE MIDDLE!
            if (tutorialIsLocked)
                UpperLeftPosition.X = (640 - BoxWidth / 2);

            // Locked boxes had their resting X replaced just above by 640 - BoxWidth / 2. For
            // width 420 that is 430, and every width used is even, so the integer division is
            // exact. The start X is minus the width: with 400 the box begins at -400, entirely
            // left of x = 0.
            StartUpperLeftPosition.X = -1 * BoxWidth;
            // Same Y as the resting point, so only X changes during the slides.
            StartUpperLeftPosition.Y = UpperLeftPosition.Y;
            // The box is drawn from the off-screen corner until Update starts moving it, which
            // happens only after IsActive is set.
            CurrentUpperLeftPosition = StartUpperLeftPosition;
            // coming is the entry state, so the first active Update begins the slide-in.
            ShowState = showstate.coming;

            LoadContent();
        }

        public void LoadContent()
        {

        }

        /// <summary>
        /// Input-driven page turn, and the only way out of a locked box's pages other than
        /// ForceOffscreen. It is ignored unless the box is settled. On the last page it zeroes the
        /// timer so the next Update starts the exit. On any other page it advances and refills the
        /// timer. Both paths play the ready sound at a quarter of the sound-effects volume.
        /// </summary>
        public void UserMovesToNextPhase()
        {
            // Presses during the coming or going slide are dropped, so a page cannot change while
            // the box is moving.
            if (ShowState != showstate.showing)
                return;

            // Last page: nothing is left to advance to. Setting the time to 0 reuses Update's <= 0
            // test, which runs even when the countdown is skipped. So a locked box also moves to
            // going on the next frame.
            if (phase == totalphases)
            {
                if (ShowState == showstate.showing)
                    Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, 0.25f*Global.SoundEffectsVolume, 0, 0, false);
                DisplayTimeInSeconds = 0.0f;
            }
            else
            {
                // Example with 4 pages: a press on page 2 shows page 3 with a fresh
                // phaseDisplayTimeInSeconds. An unlocked box therefore does not carry over the
                // time left on page 2.
                phase++;
                Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, 0.25f * Global.SoundEffectsVolume, 0, 0, false);
                DisplayTimeInSeconds = phaseDisplayTimeInSeconds;
            }
        }

        /// <summary>
        /// Per-frame step. Exactly one of the three state branches runs, then the arrow blink
        /// advances. Movement and the page countdown both stop while the pause menu is showing, but
        /// the end-of-slide and end-of-page tests after them still run.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // An inactive box does no work at all, including the arrow blink timer.
            if (!isActive)
                return;

            // Slide-in at 2 pixels per millisecond of frame time. Example: a locked 400-wide box
            // moves from -400 to 440, which is 840 pixels, or 27 frames at 16 ms each (32 pixels a
            // frame).
            if (ShowState == showstate.coming)
            {
                // ElapsedGameTime.Milliseconds is the millisecond part of the TimeSpan, which
                // equals the whole frame time for frames shorter than a second.
                if (!Global.ScreenManager.PauseMenuShowing)
                CurrentUpperLeftPosition.X += (2 * gameTime.ElapsedGameTime.Milliseconds);
                // Clamp an overshoot so the box rests exactly at the target, then switch to
                // showing. The page countdown starts on the next frame.
                if (CurrentUpperLeftPosition.X >= UpperLeftPosition.X)
                {
                    CurrentUpperLeftPosition.X = UpperLeftPosition.X;
                    ShowState = showstate.showing;
                }
            }
            else if (ShowState == showstate.going)
            {
                // Exit slide at the same 2 pixels per millisecond, starting from wherever the box
                // is. This matters when ForceOffscreen interrupts a slide-in part way.
                if (!Global.ScreenManager.PauseMenuShowing)
                    CurrentUpperLeftPosition.X -= (2 * gameTime.ElapsedGameTime.Milliseconds);
                // Finished once the right edge is at or left of x = 0. The box is deactivated
                // where it stopped, and ShowState returns to showing.
                if (CurrentUpperLeftPosition.X <= -1 * BoxWidth)
                {
                    ShowState = showstate.showing;
                    IsActive = false;
                }
            }
            else
            {
                // Showing: only unlocked boxes count down, so a locked box stays on its page until
                // UserMovesToNextPhase or ForceOffscreen acts.
                if (!Global.ScreenManager.PauseMenuShowing)
                {
                    if (!tutorialIsLocked)
                        DisplayTimeInSeconds -= (gameTime.ElapsedGameTime.Milliseconds / 1000.0f);
                }

                // This test also runs for locked boxes, which is how UserMovesToNextPhase's zeroed
                // time on the last page takes effect. A page time of 0 or less passed to the
                // constructor ends an unlocked first page on its first showing frame.
                if (DisplayTimeInSeconds <= 0.0f)
                {
                    // On the last page the exit starts. phase stays at totalphases, so Draw keeps
                    // showing the last page's text while the box slides out.
                    if (phase == totalphases)
                    {
                        ShowState = showstate.going;
                    }
                    else
                    {
                        // Otherwise the page turns and the timer refills; any time below zero is
                        // discarded. Example: 3 pages of 5 seconds change at 5 and 10 seconds, and
                        // the exit begins at 15.
                        phase++;
                        DisplayTimeInSeconds = phaseDisplayTimeInSeconds;
                    }
                }
            }

            if (!soundhasplayed)
            {
                if (toosound != null)
                {
                    soundhasplayed = true;
                    Global.ScreenManager.PlaySound(toosound, toovol, toopitch, toopan, false);
                }
            }

            // The arrow blinks only for a settled locked box. The timer is reset to a full 300 or
            // 600 rather than added to, so overshoot past zero is dropped and each half lasts at
            // least its nominal time.
            if (tutorialIsLocked && ShowState == showstate.showing)
            {
                flashingtutorialtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (flashingtutorialtimer <= 0)
                {
                    // End of the visible half hides the arrow for 300 ms; end of the hidden half
                    // shows it for 600 ms, a 900 ms cycle.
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
        /// Renders the box at its current slide position inside an open SpriteBatch Begin/End pair.
        /// The backing, panel and head icon come first. The head icon is a 46 by 42 sprite drawn at
        /// double size, 4 pixels in and roughly centred vertically. The 13 by 7 arrow is also
        /// doubled, to 26 by 14, and sits 60 pixels in from the right and 30 up from the bottom. It
        /// shows only for a settled, locked box in its visible blink half. A switch on tutorialCase
        /// and phase then draws the text.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Nothing is drawn while inactive, including the frame after Update finishes the exit
            // slide.
            if (!isActive)
                return;
            

            // Whole-pixel origin; every rectangle and text position below is an offset from these
            // two values.
            int startx = (int)(CurrentUpperLeftPosition.X);
            int starty = (int)(CurrentUpperLeftPosition.Y);

            // topAlpha scales all text, icons and pictures. textAlpha is applied to the black
            // panel, not to text. Locked boxes raise the gray backing from 0.4 to 0.6 and the
            // panel from 0.6 to 0.8, so less of the scene shows through.
            float topAlpha = 0.75f;
            float backAlpha = 0.4f;
            float textAlpha = 0.6f;
            if (tutorialIsLocked)
            {
                backAlpha = 0.6f;
                textAlpha = 0.8f;
            }

            //Draw backing
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx - 4, starty - 4,
                               BoxWidth, BoxHeight),
                               new Rectangle(1, 0, 1, 1),
                               Color.Gray * backAlpha);
            // The black panel sits at the true position over the gray backing. The backing has the
            // same size but starts 4 pixels up and left, so a 4-pixel gray strip shows only along
            // the top and left edges. Both stretch the single texel at (1, 0) of PixelSheet to
            // fill their rectangles.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty,
                    BoxWidth, BoxHeight),
                    new Rectangle(1, 0, 1, 1),
                    Color.Black * textAlpha);

            //DRAW HEAD ICON AT LEFT SIDE OF THE BOX
            spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, new Rectangle(startx + 4, starty + BoxHeight/2 - 42 - 2, 92, 84),
    new Rectangle(84, 148, 46, 42), Color.White * topAlpha);






            //HANDLE THE ARROWS FLASHING FOR GOING TO THE NEXT POINT
            if (ShowState == showstate.showing)
                if (flashingtutorialshow)
                    if (tutorialIsLocked)
                        spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(startx + (BoxWidth - 100) + 40,
                            starty + BoxHeight - 30, 26, 14),
                            new Rectangle(416, 896, 13, 7), Color.Yellow * topAlpha);


            //FOR DISPLAYING BUTTONS DEPENDING ON IF THE PLAYER HAS A GAMEPAD OR DEPENDS ON KEYBOARD
            int startx2 = 0;
            // Scratch values reused by every case below. startx2 and startx3 hold the left x of
            // inline pieces within a row, and KeyVector holds where a keyboard key picture goes.
            int startx3 = 0;
            int starty2 = 0;
            // message1 to message3 are the three text rows. Where a row mixes words with a button
            // or key, its message string holds only the words run together. That string is
            // measured for centring, and the pieces are drawn separately.
            string message1 = "";
            string message2 = "";
            string message3 = "";
            string message4 = "";
            Vector2 KeyVector = new Vector2(0,0);

            //SHOULD WE DISPLAY KEYDOWN ARROWS FOR SPECIAL CASES MOVES?
            switch (tutorialCase)
            {
                //0 -> TUTORIAL FOR BASIC CONTROLS
                case 0:
                    // Shared centring rule: x = startx + 96 + (BoxWidth - 100) / 2 - width / 2
                    // centres a row in the area right of the head icon. For width 400 the centre
                    // is startx + 246. Gamepad rows sit 20, 55 and 90 below the top. The taller
                    // keyboard box in this case spaces them at 25, 65 and 105.
                    if (phase == 1)
                    {
                        message1 = "LEARN THE BASICS";
                        message2 = "OF FIST PUNCHER";
                        message3 = "TO FIGHT ENEMIES";
                        // The gamepad box here is 165 high, so the three rows use the tighter
                        // 35-pixel spacing.
                        if (!KeyBoardOnly)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth - 100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            // The keyboard box is 185 high, so the rows are 40 pixels apart and
                            // shifted 5 pixels lower.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 25),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 65),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 105),
                                Color.Yellow * topAlpha);
                        }
                    }
                    else if (phase == 2)
                    {
                        // Four label rows 35 pixels apart, at 20, 55, 90 and 125. Each key picture
                        // is placed 15 or 16 pixels above its label (at 4, 40, 75 and 110). The
                        // fourth row needs the 185-pixel keyboard height set in the constructor.
                        if (KeyBoardOnly)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PUNCH: ", new Vector2(startx + 100,
                                                        starty + 20),
                                                        Color.Yellow * topAlpha);

                            // Each key in this column starts at the width of "SPECIAL: ", the
                            // longest label, so all four keys line up vertically whatever their
                            // labels.
                            KeyVector.X = startx + 100 + Global.ScreenManager.SmallFont.MeasureString("SPECIAL: ").X;
                            KeyVector.Y = starty + 4;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), 
                                spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "SPECIAL: ", new Vector2(startx + 100,
                                                        starty + 55),
                                                        Color.Yellow * topAlpha);

                            KeyVector.X = startx + 100 + Global.ScreenManager.SmallFont.MeasureString("SPECIAL: ").X;
                            KeyVector.Y = starty + 40;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), 
                                spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "GRAB: ", new Vector2(startx + 100,
                                                        starty + 90),
                                                        Color.Yellow * topAlpha);

                            KeyVector.X = startx + 100 + Global.ScreenManager.SmallFont.MeasureString("SPECIAL: ").X;
                            KeyVector.Y = starty + 75;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), 
                                spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "JUMP: ", new Vector2(startx + 100,
                                                        starty + 125),
                                                        Color.Yellow * topAlpha);

                            KeyVector.X = startx + 100 + Global.ScreenManager.SmallFont.MeasureString("SPECIAL: ").X;
                            KeyVector.Y = starty + 110;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), 
                                spriteBatch, KeyVector, 1.0f);
                        }
                        else
                        {
                            // Gamepad page 2 lays the face buttons out as a diamond around (startx
                            // + 246, starty + 62); 246 is the text-area centre for width 400. Each
                            // 30 by 30 picture is drawn from a 20 by 20 source. Y sits 35 up, A 15
                            // down, and X and B sit 35 to either side and 10 up.
                            Vector2 buttonpadcenter = new Vector2(startx + 100 + 146, starty + 62);

                            spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Rectangle((int)(buttonpadcenter.X), (int)(buttonpadcenter.Y) - 35,
                                                        30, 30),
                                                        new Rectangle(0, 0, 20, 20), Color.White * topAlpha);

                            // Labels on the left are right-aligned to their picture by subtracting
                            // their measured width plus a 5-pixel gap. Labels on the right start 5
                            // pixels past the 30-pixel picture. KICK and PUNCH are left labels;
                            // JUMP and GRAB are right labels.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "KICK", new Vector2((int)(buttonpadcenter.X) - 5 - Global.ScreenManager.SmallFont.MeasureString("KICK").X,
                                                        (int)(buttonpadcenter.Y) - 35), Color.Yellow * topAlpha);

                            spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Rectangle((int)(buttonpadcenter.X), (int)(buttonpadcenter.Y) + 15,
                                                       30, 30), new Rectangle(0, 0, 20, 20), Color.White * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "JUMP", new Vector2((int)(buttonpadcenter.X) + 30 + 5, (int)(buttonpadcenter.Y) + 30),
                                Color.Yellow * topAlpha);

                            spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Rectangle((int)(buttonpadcenter.X) - 35, (int)(buttonpadcenter.Y) - 10,
                                                       30, 30), new Rectangle(0, 0, 20, 20), Color.White * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PUNCH", new Vector2((int)(buttonpadcenter.X) - 35 - 5
                                - Global.ScreenManager.SmallFont.MeasureString("PUNCH").X, (int)(buttonpadcenter.Y) - 0), Color.Yellow * topAlpha);

                            spriteBatch.Draw(Global.ScreenManager.BButtonImage, new Rectangle((int)(buttonpadcenter.X) + 35, (int)(buttonpadcenter.Y) - 10,
                                                       30, 30), new Rectangle(0, 0, 20, 20), Color.White * topAlpha);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "GRAB", new Vector2((int)(buttonpadcenter.X) + 35 + 30 + 5,
                                                        (int)(buttonpadcenter.Y) - 0),
                                                        Color.Yellow * topAlpha);
                        }
                    }
                    break;

                //1 -> TUTORIAL FOR SPECIAL MOVES AND KEY COMBOS
                case 1:
                    // Case 1 page 1 is the only page of this case with inline pictures. Its
                    // keyboard and gamepad forms differ in wording, row spacing and the number of
                    // pieces on each row.
                    if (phase == 1)
                    {
                        message1 = "PERFORM SPECIAL ATTACKS";
                        message2 = "BY PRESSING";
                        message3 = "OR";

                        if (KeyBoardOnly)
                        {
                            // Keyboard rows sit at 30, 70 and 110, matching the 195-pixel keyboard
                            // box.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 30),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 70),
                                Color.Yellow * topAlpha);

                            //WHERE SHOULD THE MESSAGE 3 BE?
                            startx2 = (int)(startx + 96 + (BoxWidth - 100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2
                                          - Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2
                                          - Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIAL2String()) / 2
                                          -Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIAL3String()) / 2 - 8);

                            // The row is key, key, "OR", key, with 5-pixel gaps. The start
                            // subtracts half of "OR", half of each key's displayed length and 8,
                            // which is just over half of the three gaps (7.5). This places the
                            // middle of the row at the text-area centre.
                            KeyVector.X = startx2;
                            KeyVector.Y = starty + 110;

                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch,
                                KeyVector, 1.0f);

                            // Each step moves right by the width of what was just drawn plus 5, so
                            // later pieces follow each bound key's actual displayed length.
                            KeyVector.X = KeyVector.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) + 5;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIAL2String(), spriteBatch,
                                KeyVector, 1.0f);

                            KeyVector.X = KeyVector.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIAL2String()) + 5;
                            // "OR" is drawn 5 pixels lower than the key pictures, at 115 against
                            // their 110.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "OR", new Vector2(KeyVector.X,starty + 115),
                                Color.Yellow * topAlpha);

                            KeyVector.X = KeyVector.X + Global.ScreenManager.SmallFont.MeasureString(message3).X + 5;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIAL3String(), spriteBatch,
                                KeyVector, 1.0f);
                        }
                        else
                        {
                            // The gamepad form replaces the keyboard strings. message2 and
                            // message3 are run-together words used only for width.
                            message1 = "PERFORM SPECIAL ATTACKS";
                            message2 = "BY HOLDINGAND";
                            message3 = "PRESSING EITHEROR";

                            //IF THEY HAVE A GAMEPAD, DISPLAY THE INSTRUCTIONS ACCORDINGLY
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            // -15-3 moves the start left by about half of the inserted 30-pixel
                            // trigger picture and its gaps, so "BY HOLDING", the trigger and "AND"
                            // centre as one row. startx3 is where the trigger goes, 5 pixels after
                            // the words.
                            startx2 = (int)(startx + 96 + (BoxWidth - 100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2-15-3);
                            startx3 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString("BY HOLDING").X + 5);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "BY HOLDING", new Vector2(startx2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            //RIGHT TRIGGER
                            spriteBatch.Draw(Global.ScreenManager.RTButtonImage, new Rectangle(startx3,
                                                        starty + 45, 30, 30), new Rectangle(0,0,20,20),
                                                        Color.White * topAlpha);

                            // "AND" starts after the 30-pixel trigger and a 5-pixel gap.
                            startx2 = startx3 + 35;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "AND", new Vector2(startx2,
                                starty + 55), Color.Yellow * topAlpha);

                            // The pictures and gaps add 5 + 30 + 5 + 30 + 5 + 5 + 30 = 110 pixels
                            // to the measured words, and -45-10 removes half of that. The row
                            // "PRESSING EITHER", X, Y, "OR", B therefore centres as a whole.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2-45-10);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESSING EITHER", new Vector2(startx2,
                                starty + 90),
                                Color.Yellow * topAlpha);

                            // X goes 5 pixels after the words and Y 35 after X. "OR" comes 35
                            // after Y, and B follows after OR's measured width plus 5.
                            startx2 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString("PRESSING EITHER").X + 5); 
                            spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Rectangle(startx2,
                                                        starty + 85, 30, 30), new Rectangle(0,0,20,20),                   
                                                       Color.White * topAlpha);

                            startx2 += 35;
                            spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Rectangle(startx2,
                                                       starty + 85, 30, 30), new Rectangle(0,0,20,20),                   
                                                     Color.White * topAlpha);

                            startx2 += 35;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "OR", new Vector2(startx2,
                                starty + 95), Color.Yellow * topAlpha);

                            startx2 += (int)Global.ScreenManager.SmallFont.MeasureString("OR").X;
                            startx2 += 5;
                            spriteBatch.Draw(Global.ScreenManager.BButtonImage, new Rectangle(startx2,starty + 85, 30, 30), 
new Rectangle(0,0,20,20),Color.White * topAlpha);
                        }
                    }
                    else if (phase == 2)
                    {
                            // Pages 2 to 4 of case 1 are plain text. Only the row spacing differs:
                            // keyboard rows sit at 30, 70 and 110, gamepad rows at 20, 55 and 90.
                            message1 = "SPECIAL ATTACKS DRAIN";
                            message2 = "ENERGY FROM THE";
                            message3 = "MIDDLE SPECIAL METER";
                            if (KeyBoardOnly)
                            {
                                spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                               96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                               starty + 30),
                               Color.Yellow * topAlpha);

                                spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                    96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                    starty + 70),
                                    Color.Yellow * topAlpha);

                                spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                    96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                    starty + 110),
                                    Color.Yellow * topAlpha);
                            }
                            else
                            {
                                spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                    96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                    starty + 20),
                                    Color.Yellow * topAlpha);

                                spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                    96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                    starty + 55),
                                    Color.Yellow * topAlpha);

                                spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                    96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                    starty + 90),
                                    Color.Yellow * topAlpha);
                            }
                    }
                    else if (phase == 3)
                    {
                        // Same three-row pattern; the page text is fixed and needs no key or
                        // button lookups.
                        message1 = "SPECIAL ENERGY RECOVERS";
                        message2 = "SLOWLY OVER TIME OR BY";
                        message3 = "COLLECTING CERTAIN ITEMS";
                        if (KeyBoardOnly)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 30),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 70),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 110),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    else if (phase == 4)
                    {
                        // Last of the four pages. A press here zeroes the timer, and the box then
                        // slides out still showing this text.
                        message1 = "SPEED UP SPECIAL ENERGY";
                        message2 = "RESTORATION WITH ATTACKS";
                        message3 = "AND HIT COMBOS";

                        if (KeyBoardOnly)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 30),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 70),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 110),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    break;

                //2 -> TUTORIAL FOR COMBOS
                case 2:
                    // Case 2's box is 420 wide, so its text centre is startx + 96 + 160 = startx +
                    // 256. Both pages use rows at 20, 55 and 90 in either mode.
                    if (phase == 1)
                    {
                        message1 = "SOME MOVES ARE";
                        message2 = "DONE BY PRESSING";
                        message3 = "BUTTONS IN SEQUENCE";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 2)
                    {
                        // Page 2 places a picture between PRESS and TWICE on row 2. In keyboard
                        // mode the picture is the key returned by AString().
                        message1 = "FOR EXAMPLE,";
                        message2 = "PRESSTWICE";
                        message3 = "TO JUMP KICK";

                       if (KeyBoardOnly)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            //DRAW THE FONT AND THE SHORTHAND FOR PRESS
                            startx2 = (int)(startx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2
- Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.AString()) / 2 - 6);

                            // The start subtracts half of the measured words, half of the key's
                            // displayed length and 6 for the two 5-pixel gaps. PRESS, key and
                            // TWICE then centre together.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(startx2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            // The key is drawn 5 pixels after PRESS and 15 pixels above the text
                            // row (40 against 55).
                            KeyVector.X = startx2 + Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5;
                            KeyVector.Y = starty + 40;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.AString(), spriteBatch, KeyVector, 1.0f);

                            // TWICE starts after the key's displayed length plus 5.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TWICE", new Vector2(KeyVector.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.AString()) + 5, starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            // -15-6 allows for about half of the 30-pixel A picture and the gaps
                            // either side. startx3 puts A 5 pixels after PRESS, and TWICE follows
                            // at 30 + 5 beyond it.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2-15-6);
                            startx3 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(startx2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Rectangle(startx3,
                                                        starty + 45, 30, 30), new Rectangle(0,0,20,20),                   
                                                        Color.White * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TWICE", new Vector2(startx3+30+5,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    break;

                //3 -> TUTORIAL FOR ROLLING AND CANCELING GRAB
                case 3:
                    // Case 3 page 1: keyboard mode puts the roll key inline on row 1, while
                    // gamepad mode names the stick in words.
                    if (phase == 1)
                    {
                        if (KeyBoardOnly)
                        {
                            message1 = "USE";
                            message2 = "TO PERFORM A";
                            message3 = "QUICK ROLL ESCAPE";

                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2
- Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.ROLLString()) / 2 - 3);

                            // The start is offset by half the roll key's displayed length and 3
                            // for half of the single gap, so USE and the key centre together.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            // The key goes 5 pixels past USE and 10 pixels above the text row.
                            KeyVector.X = startx2 + Global.ScreenManager.SmallFont.MeasureString(message1).X + 5;
                            KeyVector.Y = starty + 10;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.ROLLString(), spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            // The gamepad wording needs no picture, so all rows use the plain
                            // centring rule.
                            message1 = "USE THE RIGHT STICK";
                            message2 = "TO PERFORM A";
                            message3 = "QUICK ROLL ESCAPE";

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    else if (phase == 2)
                    {
                        // Page 2 is the same in both modes.
                        message1 = "THE ROLL ESCAPE IS";
                        message2 = "ESSENTIAL WHEN TRYING";
                        message3 = "TO AVOID STRONG ATTACKS";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 3)
                    {
                        // The same inline layout as page 1, with the punch key after TAP on row 1.
                        if (KeyBoardOnly)
                        {
                            message1 = "TAP";
                            message2 = "TO ESCAPE WHEN HELD";
                            message3 = "BY LARGE ENEMIES";

                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2
        - Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2 - 3);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            KeyVector.X = startx2 + Global.ScreenManager.SmallFont.MeasureString(message1).X + 5;
                            KeyVector.Y = starty + 10;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            // In the gamepad form the stick is named in words, so there is no
                            // picture.
                            message1 = "WIGGLE THE RIGHT STICK";
                            message2 = "TO ESCAPE WHEN HELD";
                            message3 = "BY LARGE ENEMIES";

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    else if (phase == 4)
                    {
                        // Page 4 puts the defend control after PRESS AND HOLD on row 1: a bound
                        // key for keyboard, the left-trigger picture for gamepad.
                        if (KeyBoardOnly)
                        {
                            message1 = "PRESS AND HOLD";
                            message2 = "TO DEFEND YOURSELF";
                            message3 = "IF YOU HAVE NO COURAGE";

                            // Centres PRESS AND HOLD plus the defend key: half the key length and
                            // 3 for half the gap.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2
                                - Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.DEFENDString()) / 2 - 3);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS AND HOLD", new Vector2
                                (startx2, starty + 20), Color.Yellow * topAlpha);

                            KeyVector.X = startx2 + Global.ScreenManager.SmallFont.MeasureString("PRESS AND HOLD").X + 5;
                            KeyVector.Y = starty + 10;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.DEFENDString(), spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            message1 = "PRESS AND HOLD";
                            message2 = "TO DEFEND YOURSELF";
                            message3 = "IF YOU HAVE NO COURAGE";

                            // Centres PRESS AND HOLD plus the 30-pixel trigger; -15-3 is half the
                            // picture and about half the gap. startx3 places the trigger 5 pixels
                            // after the words.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2-15-3);
                            startx3 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString("PRESS AND HOLD").X + 5);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS AND HOLD", new Vector2(startx2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            // The trigger is drawn 10 pixels above the row, like the other
                            // 30-pixel pictures on a row at 20.
                            spriteBatch.Draw(Global.ScreenManager.LTButtonImage, new Rectangle(startx3,
                                                        starty + 10, 30, 30), new Rectangle(0,0,20,20),                   
                                                        Color.White * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    break;

                //4 -> TUTORIAL FOR THROWING AND LIFTING OBJECTS
                case 4:
                    // Case 4 has five locked pages, 400 wide, so the text centre is startx + 246.
                    // Pages 1, 2 and 4 have inline controls; 3 and 5 are plain.
                    if (phase == 1)
                    {
                        if (KeyBoardOnly)
                        {
                            message1 = "USETO";
                            message2 = "PICK UP OBJECTS";
                            message3 = "OR GRAB ENEMIES";

                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2
- Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEGRABString()) / 2 - 6);

                            // Row 1 is USE, grab key, TO. message1 gives the width of the two
                            // words, and half the key length plus 6 for the two gaps is
                            // subtracted.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "USE", new Vector2(startx2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            // The key sits 5 pixels after USE and 10 above the row.
                            KeyVector.X = startx2 + Global.ScreenManager.SmallFont.MeasureString("USE").X + 5;
                            KeyVector.Y = starty + 10;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO", new Vector2(KeyVector.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.BString()) + 5, starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            // Row 1 is PRESS, B picture, TO. The -15-6 shift is about half the
                            // picture and its two gaps.
                            message1 = "PRESSTO";
                            message2 = "PICK UP OBJECTS";
                            message3 = "OR GRAB ENEMIES";

                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2-15-6);
                            startx3 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(startx2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            // B is drawn at startx3, 5 pixels after PRESS; TO follows at 30 + 5
                            // beyond it.
                            spriteBatch.Draw(Global.ScreenManager.BButtonImage, new Rectangle(startx3,
                                                        starty + 10, 30, 30), new Rectangle(0,0,20,20),                   
                                                        Color.White * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO", new Vector2(startx3 + 30 + 5,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    else if (phase == 2)
                    {   
                        // Page 2 repeats page 1's layout with the punch key or the X picture.
                        if (KeyBoardOnly)
                        {
                            message1 = "USETO";
                            message2 = "THROW AN OBJECT";
                            message3 = "OR SWING A WEAPON";
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2
- Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2 - 6);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "USE", new Vector2(startx2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            KeyVector.X = startx2 + Global.ScreenManager.SmallFont.MeasureString("USE").X + 5;
                            KeyVector.Y = starty + 10;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch,
                                KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO", new Vector2(KeyVector.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.XString()) + 5, 
                                starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            // Gamepad form: PRESS, X picture, TO, with the same -15-6 centring.
                            message1 = "PRESSTO";
                            message2 = "THROW AN OBJECT";
                            message3 = "OR SWING A WEAPON";

                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2-15-6);
                            startx3 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(startx2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Rectangle(startx3,
                                                        starty + 10, 30, 30), new Rectangle(0,0,20,20),                   
                                                        Color.White * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO", new Vector2(startx3 + 30 + 5,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    // This is a separate if rather than else-if, but the phase values are
                    // exclusive, so only one block draws per frame.
                    if (phase == 3)
                    {
                        // Plain page in both modes.
                        message1 = "ATTACKS CAN BE";
                        message2 = "PERFORMED AFTER";
                        message3 = "GRABBING AN ENEMY";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 4)
                    {
                        // Page 4 has two inline rows: PRESS key TO LIFT on row 2, and AND key TO
                        // THROW on row 3. Each row is centred on its own.
                        if (KeyBoardOnly)
                        {
                            message1 = "FOR EXAMPLE,";
                            message2 = "PRESSTO LIFT";
                            message3 = "ANDTO THROW";

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2
- Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2 - 6);

                            // Row 2 starts from a shift of half the special key's length plus 6
                            // for its two gaps.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(startx2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            // The key is 5 pixels after PRESS and 15 above the row.
                            KeyVector.X = startx2 + Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5;
                            KeyVector.Y = starty + 40;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO LIFT", new Vector2(KeyVector.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.YString()) + 5, starty + 55),
                                Color.Yellow * topAlpha);

                            // Row 3 is centred on its own: AND, punch key, TO THROW, offset by
                            // half the key length and 6.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2 - Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2 - 6);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "AND", new Vector2(startx2,
                                starty + 90),
                                Color.Yellow * topAlpha);

                            // Same placement rule as row 2: 5 pixels after the word and 15 above
                            // the row.
                            KeyVector.X = startx2 + Global.ScreenManager.SmallFont.MeasureString("AND").X + 5;
                            KeyVector.Y = starty + 75;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO THROW", new Vector2(KeyVector.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.XString()) + 5,
                                starty + 90),
                                Color.Yellow * topAlpha);

                        }
                        else
                        {
                            // Gamepad form of page 4, with the Y picture for lifting and the X
                            // picture for throwing.
                            message1 = "FOR EXAMPLE,";
                            message2 = "PRESSTO LIFT";
                            message3 = "ANDTO THROW";

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx + 
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            // Row 2: PRESS, Y, TO LIFT, with the -15-6 shift.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2-15-6);
                            startx3 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(startx2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Rectangle(startx3,
                                                        starty + 45, 30, 30), new Rectangle(0,0,20,20),
                                                        Color.White * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO LIFT", new Vector2(startx3 + 30 + 5,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            // Row 3 uses its own measured width but the same -15-6 shift for the X
                            // picture.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2-15-6);
                            startx3 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString("AND").X + 5);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "AND", new Vector2(startx2,
                                starty + 90),
                                Color.Yellow * topAlpha);

                            spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Rectangle(startx3,
                                                        starty + 80, 30, 30), new Rectangle(0,0,20,20),
                                                        Color.White * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO THROW", new Vector2(startx3 + 30 + 5,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    // The last page of case 4, plain text; it is also what shows during the exit
                    // slide.
                    if (phase == 5)
                    {
                        message1 = "STRONG OR LARGE";
                        message2 = "ENEMIES MAY BE";
                        message3 = "HARDER TO LIFT";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx + 
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    break;

                //5 -> TUTORIAL FOR JUMPING ACROSS OBSTACLES ON THE MOTORCYCLE
                case 5:
                    // Case 5 is unlocked and 400 wide, so its two pages turn on the timer. The
                    // control sits at the end of row 2 rather than between words.
                    if (phase == 1)
                    {
                        message1 = "AVOID OBSTACLES";
                        message2 = "AND PRESS";
                        message3 = "TO JUMP YOUR BIKE!";

                        if (KeyBoardOnly)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            // Only one gap precedes the jump key, so half the key length plus 3 is
                            // subtracted.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(
                                message2).X / 2 - Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEJUMPString()) / 2 - 3);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            // The key goes 5 pixels after the full "AND PRESS" width and 15 above
                            // the row.
                            KeyVector.X = startx2 + Global.ScreenManager.SmallFont.MeasureString(message2).X + 5;
                            KeyVector.Y = starty + 40;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            // The A picture follows the full AND PRESS width plus 5. The -15-3
                            // shift is half the 30-pixel picture plus about half the gap, since
                            // the row is 35 pixels wider than the words.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2-15-3);
                            startx3 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString(message2).X + 5);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Rectangle(startx3,
                                                        starty + 45, 30, 30), new Rectangle(0,0,20,20),                   
                                                        Color.White * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    else if (phase == 2)
                    {
                        if (KeyBoardOnly)
                        {
                            // Keyboard page 2 uses the special key at the end of row 2, with the
                            // same single-gap centring.
                            message1 = "YOU CAN ALSO";
                            message2 = "PRESS";
                            message3 = "TO DASH ATTACK";

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(
                                message2).X / 2 - Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2 - 3);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            KeyVector.X = startx2 + Global.ScreenManager.SmallFont.MeasureString(message2).X + 5;
                            KeyVector.Y = starty + 40;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, KeyVector, 1.0f);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                        else
                        {
                            // Gamepad page 2 has two inline rows, HOLD DOWN plus RT and AND PRESS
                            // plus Y. Each is centred with the same -15-3 shift.
                            message1 = "HOLD DOWN";
                            message2 = "AND PRESS";
                            message3 = "TO DASH ATTACK";

                            // startx3 is computed from the full message width, because the picture
                            // is the last thing on the row.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2-15-3);
                            startx3 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString(message1).X + 5);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx2,
                                starty + 20),
                                Color.Yellow * topAlpha);

                            spriteBatch.Draw(Global.ScreenManager.RTButtonImage, new Rectangle(startx3,
                                                        starty + 10, 30, 30), new Rectangle(0,0,20,20),                   
                                                        Color.White * topAlpha);

                            // Row 2 is recentred from scratch with its own measured width.
                            startx2 = (int)(startx + 96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2-15-3);
                            startx3 = (int)(startx2 + Global.ScreenManager.SmallFont.MeasureString(message2).X + 5);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx2,
                                starty + 55),
                                Color.Yellow * topAlpha);

                            spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Rectangle(startx3,
                                                        starty + 45, 30, 30), new Rectangle(0,0,20,20),                   
                                                        Color.White * topAlpha);

                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                                96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                                starty + 90),
                                Color.Yellow * topAlpha);
                        }
                    }
                    break;

                //TUTORIAL FOR POISON GAS ATTACK (CITY ARENA)
                case 6:
                    // Single-page cases from here on draw three fixed rows with the shared
                    // centring. For case 6's width of 425, (425 - 100) / 2 is 162 by integer
                    // division, so the centre is startx + 258.
                    message1 = "POISON GAS ATTACK!";
                    message2 = "YOU HAVE 90 SECONDS";
                    message3 = "TO ESCAPE. HURRY!";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //7 -> TUTORIAL FOR HIGH PRIEST IN CULT (FIND THE KEY (CITY ARENA))
                case 7:
                    // Width 440 gives a text centre of startx + 96 + 170 = startx + 266.
                    message1 = "THE HIGH PRIEST";
                    message2 = "HAS THE CULT KEY!";
                    message3 = "BEAT IT OUT OF HIM!";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //8 -> TUTORIAL FOR HIGH PRIEST IN CULT (USE THE KEY (CITY ARENA))
                case 8:
                    // Width 465: (465 - 100) / 2 = 182, so the centre is startx + 278.
                    message1 = "FIND THE HIGH PRIEST";
                    message2 = "TO GET THE CULT KEY";
                    message3 = "THAT OPENS THIS DOOR";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //9 -> TUTORIAL FOR HIGH PRIEST IN CULT (NOW GO TO TEMPLE (CITY ARENA))
                case 9:
                    // Width 510: the centre is startx + 96 + 205 = startx + 301.
                    message1 = "YOU HAVE THE CULT KEY.";
                    message2 = "FIND THE CULT DOOR THAT";
                    message3 = "LEADS TO BROTHER ANTLERS.";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //10 -> THREAT OF TIMER: LET THE SPECIFIC AMOUNT OF CHARACTERS BE RESCUED
                case 10:
                    // Width 475: (475 - 100) / 2 = 187, so the centre is startx + 283.
                    message1 = "YOU NEED TO RESCUE";
                    message2 = "4 MISS FIST PUNCHER";
                    message3 = "CONTESTANTS TO ADVANCE";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //11 -> THREAT OF TIMER: LET THE SPECIFIC AMOUNT OF CHARACTERS BE RESCUED
                case 11:
                    // The same 475 layout as case 10; only row 2's text differs.
                    message1 = "YOU NEED TO RESCUE";
                    message2 = "8 MISS FIST PUNCHER";
                    message3 = "CONTESTANTS TO ADVANCE";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //12 -> TUTORIAL for riot as friend
                case 12:
                    // Width 450: the centre is startx + 96 + 175 = startx + 271.
                    message1 = "THE RIOT POLICE";
                    message2 = "ARE ON OUR SIDE.";
                    message3 = "TRY NOT TO KILL THEM!";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //13 -> TUTORIAL for Mutant Evil
                case 13:
                    // Width 480: the centre is startx + 96 + 190 = startx + 286.
                    message1 = "HE'S TOO POWERFUL!";
                    message2 = "FORGET THE PROTESTERS.";
                    message3 = "FIND A WAY TO ESCAPE.";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //14 -> TUTORIAL FOR MUTANT EVIL (cont)
                case 14:
                    // Width 475 again, so the centre is startx + 283, the same as case 13's
                    // follow-up layout elsewhere.
                    message1 = "YOU'RE SUPPOSED TO";
                    message2 = "BE IN THE CITY SAVING";
                    message3 = "BEAUTIFUL WOMEN!";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth-100)/2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //15 -> Tutorial for hidden level bonus (FIRST ARCADE LEVEL)
                case 15:
                    // Three timed pages in a 420-wide box, centred at startx + 256. Each page
                    // swaps all three rows at once when its timer runs out.
                    if (phase == 1)
                    {
                        message1 = "CONGRATULATIONS!";
                        message2 = "YOU DISCOVERED A";
                        message3 = "HIDDEN LEVEL!";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 2)
                    {
                        message1 = "TEST YOUR BRAVERY.";
                        message2 = "HOW MANY MONSTERS";
                        message3 = "CAN YOU DEFEAT?";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 3)
                    {
                        message1 = "BEAT THEM ALL";
                        message2 = "AND YOU MIGHT";
                        message3 = "GET A REWARD";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    break;

                //16 -> Tutorial for LEVEL UP SCREEN
                case 16:
                    // Four timed pages, 475 wide, centred at startx + 283. Because the box is
                    // unlocked, the pages turn by themselves even without input.
                    if (phase == 1)
                    {
                        message1 = "AFTER LEVELLING UP,";
                        message2 = "A FIGHTER MAY OBTAIN";
                        message3 = "LEVEL AND PERK POINTS";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 2)
                    {
                        message1 = "USE LEVEL POINTS TO";
                        message2 = "SCULPT ATTRIBUTES LIKE";
                        message3 = "STRENGTH AND SPEED";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 3)
                    {
                        message1 = "USE PERK POINTS";
                        message2 = "TO PURCHASE NEW MOVES";
                        message3 = "AND NEW ABILITIES";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                           starty + 20),
                           Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 4)
                    {
                        message1 = "YOU CAN ONLY ASSIGN";
                        message2 = "LEVEL AND PERK POINTS";
                        message3 = "BETWEEN LEVELS";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    break;

                //17 -> Tutorial for going in doors
                case 17:
                    // Width 450: the centre is startx + 271.
                    message1 = "LOCKED DOORS REQUIRE";
                    message2 = "KEYS OR OTHER";
                    message3 = "MEANS OF ENTRANCE";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //18 -> Tutorial for KONY (CONGO ARENA BOSS LEVEL)
                case 18:
                    // Two timed pages in a 400-wide box, centred at startx + 246.
                    if (phase == 1)
                    {
                        message1 = "YOU BEAT KONY,";
                        message2 = "BUT THIS IS";
                        message3 = "HIS ENTIRE ARMY!";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else
                    {
                        // The else covers page 2, the only other page for this case.
                        message1 = "YOU'LL HAVE TO";
                        message2 = "DEFEAT 100 OF";
                        message3 = "HIS SOLDIERS";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    break;

                //19 -> Tutorial for MAD LAWYER (SHOPPING MALL)
                case 19:
                    // Width 475: the centre is startx + 283.
                    message1 = "DON'T HIT ANY LAWYERS!";
                    message2 = "THE DOJO CAN'T AFFORD";
                    message3 = "AN EXPENSIVE LAWSUIT!";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                // One page, 475 wide, with the same centring as case 19.
                case 20:
                    message1 = "YOU'LL NEED TO FIND";
                    message2 = "2 HOSPITAL KEYS BEFORE";
                    message3 = "GOING UP TO THE ROOF";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //21 -> Tutorial for Park Civilian
                case 21:
                    // Width 460: (460 - 100) / 2 = 180, so the centre is startx + 276.
                    message1 = "BE A GOOD SAMARITAN";
                    message2 = "AND DON'T LET THE OLD";
                    message3 = "LADY GET KNOCKED OUT";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //22 -> Tutorial for Cemetery Crypt Keys
                case 22:
                    // Three timed pages in a 410-wide box: (410 - 100) / 2 = 155, so the centre is
                    // startx + 251.
                    if (phase == 1)
                    {
                        message1 = "4 KEYS UNLOCK";
                        message2 = "THE SECRETS OF THE";
                        message3 = "CEMETERY CRYPT";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 2)
                    {
                        message1 = "THESE CRYPT KEYS";
                        message2 = "ARE HIDDEN";
                        message3 = "AROUND THE CITY";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 3)
                    {
                        message1 = "YOU CAN RETURN";
                        message2 = "AT ANY TIME AFTER";
                        message3 = "FINDING A KEY";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    break;

                //23 -> Tutorial for Paradise Academy
                case 23:
                    // Width 410, a single page, centred at startx + 251.
                    message1 = "JUMP UP AND GRAB";
                    message2 = "A HELICOPTER";
                    message3 = "TO ESCAPE!";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //24 -> Tutorial for Rage
                case 24:
                    // Locked, two pages, 490 wide: the centre is startx + 96 + 195 = startx + 291.
                    // Rows at 20, 55 and 90 in the 160-high box leave room for the arrow drawn at
                    // 130.
                    if (phase == 1)
                    {
                        message1 = "COLLECT LETTERS TO SPELL";
                        message2 = "'RAGE' AND ENTER A ";
                        message3 = "POWERFUL ATTACK MODE";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    else if (phase == 2)
                    {
                        message1 = "RAGE MODE LASTS FOR";
                        message2 = "A LIMITED TIME SO";
                        message3 = "COLLECT LETTERS WISELY";

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                            starty + 20),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                            starty + 55),
                            Color.Yellow * topAlpha);

                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                            96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                            starty + 90),
                            Color.Yellow * topAlpha);
                    }
                    break;

                //25 -> Tutorial for Nuclear Plant
                case 25:
                    // Width 490, unlocked: the centre is startx + 291.
                    message1 = "SELF-DESTRUCT COUNTDOWN!";
                    message2 = "YOU HAVE 75 SECONDS TO";
                    message3 = "DEACTIVATE THE TIMER";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;
                
                //26 -> Tutorial for Tower Boss
                case 26:
                    // Width 440: the centre is startx + 266.
                    message1 = "POPCORN HIJACKERS!";
                    message2 = "STOP THE NINJAS AND";
                    message3 = "DON'T FALL OFF!";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //27 -> Tutorial for Car Dealership
                case 27:
                    // Width 460: the centre is startx + 276. This text is drawn the same way
                    // whatever KeyBoardOnly is.
                    message1 = "HOLD B TO DEFUSE BOMBS.";
                    message2 = "HURRY, ONLY 60 SECONDS";
                    message3 = "TO DEFUSE THEM ALL.";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //28 -> Tutorial for Dojo Burning
                case 28:
                    // Width 460: the centre is startx + 276.
                    message1 = "THE FIRE IS SPREADING!";
                    message2 = "HURRY BEFORE THE";
                    message3 = "FLAMES ENGULF YOU!";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;

                //29 -> Tutorial for Wild Tiger
                case 29:
                    // Width 460, single page; with one page, the first timer expiry starts the
                    // exit.
                    message1 = "A TRUE TEST OF SKILL.";
                    message2 = "SEE IF YOU CAN DEFEAT";
                    message3 = "MORE ENEMIES THAN HER.";

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message1, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message1).X / 2,
                        starty + 20),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message2, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message2).X / 2,
                        starty + 55),
                        Color.Yellow * topAlpha);

                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, message3, new Vector2(startx +
                        96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(message3).X / 2,
                        starty + 90),
                        Color.Yellow * topAlpha);
                    break;
            }
        }

        /// <summary>
        /// Starts the exit slide at once while active, from any state and even mid slide-in,
        /// without waiting for pages or a locked box's input. Update then moves the box left from
        /// its current X and deactivates it once it is off-screen. It has no effect while the box
        /// is inactive.
        /// </summary>
        public void ForceOffscreen()
        {
            if (IsActive)
                ShowState = showstate.going;
        }
    }
}
