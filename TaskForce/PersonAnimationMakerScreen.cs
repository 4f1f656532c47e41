/*
 * Provides an editor screen for choosing which head, body, flesh and leg sprite indices belong to
 * each person type, and for saving those choices to a storage file. On construction it fills a
 * per-slot size table and asks a shared save device for storage. When a device is selected,
 * Device_DeviceSelected reads four comma-separated lines per slot into the four nested lists and
 * sets LoadComplete. Each Update polls the gamepad and keyboard in GetInput, whose edge-triggered
 * holding flags change the person, the selected part or the sprite index, or add or remove that
 * index from the current person's list. Draw does nothing until loading completes; it then
 * previews the current sprites at the person's size and lists the stored indices for the selected
 * part, while Enter writes all slots back in the same four-line format.
 */
#region Using Statements
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using EasyStorage;
using System.Collections.Generic;
#endregion
namespace TaskForce
{
    /// <summary>
    /// The per-person lists are indexed by (int)PersonType, so any value held in currentPersonNum
    /// must be below the 500 slots they hold; each inner list stores sprite indices as decimal
    /// strings.
    /// </summary>
    internal class PersonAnimationMakerScreen : MenuScreen
    {
        /// <summary>
        /// Exclusive upper bound for cycling persons: RT wraps back to Thug when the value reaches
        /// it, and LT wraps to one below it.
        /// </summary>
        PersonType lastPersonNum = PersonType.Last;
        PersonType currentPersonNum = PersonType.Thug;
        /// <summary>
        /// Number of entries in PersonSizeList and number of person records written to and read
        /// from the save file; each slot is four lines of the file, so changing this changes the
        /// file layout.
        /// </summary>
        int totalnumberofPersonSaveSlots = 500;
        /// <summary>
        /// Counts slots read by Device_DeviceSelected, one per four-line record.
        /// </summary>
        int totalnumberofPersonsReadFromFile = 0;

        /// <summary>
        /// Size code per slot, cast to PersonSize in Draw; the codes 0, 1 and 3 each pick their own
        /// sprite sheets and frame dimensions.
        /// </summary>
        List<int> PersonSizeList = new List<int>();
        /// <summary>
        /// Outer index is the person slot and the inner list holds head indices as strings such as
        /// "12"; the body, flesh and leg lists have the same shape, and all four are filled only by
        /// Device_DeviceSelected.
        /// </summary>
        List<List<string>> PersonHeadList = new List<List<string>>();
        List<List<string>> PersonBodyList = new List<List<string>>();
        List<List<string>> PersonFleshList = new List<List<string>>();
        List<List<string>> PersonLegList = new List<List<string>>();

        /// <summary>
        /// Left stick X scale; with the 0.5 dead zone in GetInput, a stick deflection below 0.25 is
        /// ignored.
        /// </summary>
        const float MoveStickScale = 2f;
        /// <summary>
        /// Negative so that pushing the stick up gives a negative Y, matching the up arrow's -1;
        /// with the 1.5 dead zone, deflections below 0.75 are ignored.
        /// </summary>
        const float MoveStickScaleY = -2f;
        /// <summary>
        /// Sprite index being browsed for each part; left stops at 0, and right has no upper limit
        /// on this screen.
        /// </summary>
        int currentHeadNum = 0;
        int currentBodyNum = 0;
        int currentFleshNum = 0;
        int currentLegNum = 0;
        /// <summary>
        /// Numeric values match the codes stored in PersonSizeList, so a code of 3 prints as huge.
        /// </summary>
        enum PersonSize { small, big, unused , huge};
        /// <summary>
        /// Order matters: up and down step through these values and wrap between head (0) and legs
        /// (3).
        /// </summary>
        enum BodyPart { head, body, flesh , legs};
        BodyPart currentSelectedBodyPart = BodyPart.head;

        //this is data read in from the original storage device
        //it has information on every head, body, flesh, and leg assigned for a person

        // Save
         private IAsyncSaveDevice saveDevice;

        int ydrawoffsetforPC = 0;
        
        /// <summary>
        /// Set once the save file has been read; Draw returns immediately until then.
        /// </summary>
        bool LoadComplete = false;
        bool ShowTransition = false;
        float selectionFade;
        int selectedItem = 1;
        /// <summary>
        /// Each holding flag records that its input was down on the previous poll, so an action
        /// fires only on the frame the input goes down, not on every frame it is held.
        /// </summary>
        bool holdingdelete = false;
        bool holdingenter = false;
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true so that an A press still down when the screen opens adds nothing until A is
        /// released and pressed again.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;
        /// <summary>
        /// Write-only setters let the code that opens this screen preset the button-held flags.
        /// </summary>
        public Boolean HoldingA { set { holdinga = value; } }
        public Boolean HoldingB { set { holdingb = value; } }
        public Boolean HoldingX { set { holdingx = value; } }
        public Boolean HoldingY { set { holdingy = value; } }

        PlayerIndex playerindex;
        /// <summary>
        /// Combined stick and direction-pad movement for the current poll; only its sign is used to
        /// step indices and parts.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);

        /// <summary>
        /// Fills PersonSizeList with one entry per slot: slots 0 to 242 copy
        /// Global.AnimationManager.BodySizes and the rest get 0, so slot 300, for example, draws as
        /// small. It then starts the storage prompt that loads the lists.
        /// </summary>
        public PersonAnimationMakerScreen(PlayerIndex playerindex)
            : base("")
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            int size;
            for (int i = 0; i < totalnumberofPersonSaveSlots; i++)
            {
                if (i >= 243)
                    PersonSizeList.Add(0);
                else
                {
                    size = Global.AnimationManager.BodySizes[i];
                    PersonSizeList.Add(size);
                }
            }

            // Loading starts here but finishes later in Device_DeviceSelected, so the lists can
            // still be empty while the screen is already running.
            LoadCurrentPersonState();

            // A single empty entry is added to MenuEntries; the screen's own controls are handled
            // in GetInput.
            MenuEntry eventMenuEntry = new MenuEntry("");
            MenuEntries.Add(eventMenuEntry);

            TitleStartY += 250;

            this.playerindex = playerindex;            
            ydrawoffsetforPC = 50;
        }       

        public override void LoadContent()
        {  
        }
             
        #region Update and Handle Input
        /// <summary>
        /// Polls raw gamepad and keyboard state on every update after the base screen logic has
        /// run, separately from the InputState that HandleInput receives.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            GetInput(gameTime);
        }

        /// <summary>
        /// Only cancel has an effect here: it plays the exit sound and closes the screen, while
        /// select is detected but does nothing.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerindex;

            // We cancel the current menu screen if the user presses the back button
            if (input.IsMenuSelect(ControllingPlayer, out playerindex))
            {
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerindex))
            {
                this.ScreenManager.PlayExit(1);
                ExitScreen();
            }
        }

        /// <summary>
        /// Reads the gamepad for the stored playerindex and the keyboard, then applies each control
        /// in a fixed order: triggers change the person, A and X add or remove the current index,
        /// Enter saves, Delete resets the indices, and the stick or arrows browse indices and
        /// parts.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState currentGamePadState = GamePad.GetState(playerindex);
            KeyboardState keyboardstate = Keyboard.GetState();

            // Triggers are read from both the gamepad and the keyboard keys bound in
            // Global.KeyBindings.
            if (currentGamePadState.IsButtonDown(Buttons.LeftTrigger) || keyboardstate.IsKeyDown(Global.KeyBindings.LT))
            {
                if (!holdinglefttrigger)
                {
                    holdinglefttrigger = true;
                    // Stepping below 1 wraps to lastPersonNum - 1, so LT never selects the value
                    // 0.
                    currentPersonNum--;
                    if ((int)currentPersonNum < 1)
                        currentPersonNum = lastPersonNum - 1;
                }
                holdinglefttrigger = true;
            }
            else
                holdinglefttrigger = false;

            if (currentGamePadState.IsButtonDown(Buttons.RightTrigger) || keyboardstate.IsKeyDown(Global.KeyBindings.RT))
            {
                if (!holdingrighttrigger)
                {
                    // Reaching lastPersonNum wraps to Thug, which keeps the value in range before
                    // it is used to index the lists.
                    currentPersonNum++;
                    if ((int)currentPersonNum >= (int)lastPersonNum)
                        currentPersonNum = PersonType.Thug;
                }
                holdingrighttrigger = true;
            }
            else
                holdingrighttrigger = false;

            if (currentGamePadState.IsButtonDown(Buttons.A) || keyboardstate.IsKeyDown(Global.KeyBindings.A))
            {
                if (!holdinga)
                {
                    // The index is stored as its decimal string; the Contains check keeps each
                    // index at most once per person and part, so pressing A again on the same
                    // index changes nothing.
                    if (currentSelectedBodyPart == BodyPart.head)
                    {
                        if (PersonHeadList[(int)currentPersonNum].Contains(currentHeadNum.ToString()))
                        { }
                        else
                            PersonHeadList[(int)currentPersonNum].Add(currentHeadNum.ToString());
                    }
                    else if (currentSelectedBodyPart == BodyPart.body)
                    {
                        if (PersonBodyList[(int)currentPersonNum].Contains(currentBodyNum.ToString()))
                        { }
                        else
                            PersonBodyList[(int)currentPersonNum].Add(currentBodyNum.ToString());
                    }
                    else if (currentSelectedBodyPart == BodyPart.flesh)
                    {
                        if (PersonFleshList[(int)currentPersonNum].Contains(currentFleshNum.ToString()))
                        { }
                        else
                            PersonFleshList[(int)currentPersonNum].Add(currentFleshNum.ToString());
                    }
                    else if (currentSelectedBodyPart == BodyPart.legs)
                    {
                        if (PersonLegList[(int)currentPersonNum].Contains(currentLegNum.ToString()))
                        { }
                        else
                            PersonLegList[(int)currentPersonNum].Add(currentLegNum.ToString());
                    }                                      
                }
                holdinga = true;
            }
            else
                holdinga = false;

            if (currentGamePadState.IsButtonDown(Buttons.X) || keyboardstate.IsKeyDown(Global.KeyBindings.X))
            {
                if (!holdingx)
                {
                    // Remove takes only the first matching string, which is the only one because A
                    // never adds duplicates.
                    if (currentSelectedBodyPart == BodyPart.head)
                    {
                        if (PersonHeadList[(int)currentPersonNum].Contains(currentHeadNum.ToString()))
                            PersonHeadList[(int)currentPersonNum].Remove(currentHeadNum.ToString());                        
                    }
                    else if (currentSelectedBodyPart == BodyPart.body)
                    {
                        if (PersonBodyList[(int)currentPersonNum].Contains(currentBodyNum.ToString()))
                            PersonBodyList[(int)currentPersonNum].Remove(currentBodyNum.ToString());                        
                    }
                    else if (currentSelectedBodyPart == BodyPart.flesh)
                    {
                        if (PersonFleshList[(int)currentPersonNum].Contains(currentFleshNum.ToString()))
                            PersonFleshList[(int)currentPersonNum].Remove(currentFleshNum.ToString());
                    }
                    else if (currentSelectedBodyPart == BodyPart.legs)
                    {
                        if (PersonLegList[(int)currentPersonNum].Contains(currentLegNum.ToString()))
                            PersonLegList[(int)currentPersonNum].Remove(currentLegNum.ToString());
                    }
                }
                holdingx = true;
            }
            else
                holdingx = false;

            // Enter is keyboard only; the whole set of slots is written once on the press, not
            // again while it is held.
            if (keyboardstate.IsKeyDown(Keys.Enter))
            {
                if (!holdingenter)
                {
                    SaveCurrentPersonState();
                }
                holdingenter = true;

            }
            else
                holdingenter = false;

            if (keyboardstate.IsKeyDown(Keys.Delete))
            {
                if (!holdingdelete)
                {
                    // Resets only the browsed indices to 0; the person's stored lists are
                    // untouched.
                    currentHeadNum = 0;
                    currentBodyNum = 0;
                    currentFleshNum = 0;
                    currentLegNum = 0;
                }
                holdingdelete = true;
            }
            else
                holdingdelete = false;

            if (!holdingenter && ScreenState == ScreenState.Active)
            {
                Keys[] keysdown = keyboardstate.GetPressedKeys();
                if (keysdown.Length > 0)
                {
                }
            }

            // Stick input is scaled and dead-zoned first; the direction pad and arrow keys below
            // replace it with unit values when pressed.
            movement.X =   currentGamePadState.ThumbSticks.Left.X * MoveStickScale;
            if (Math.Abs(movement.X) < .5f)
                movement.X = 0.0f;

            movement.Y =  (currentGamePadState.ThumbSticks.Left.Y * MoveStickScaleY);
            if (Math.Abs(movement.Y) < 1.5f)
                movement.Y = 0.0f;

            // Left takes priority over right when both are down, and up takes priority over down
            // below.
            if (currentGamePadState.IsButtonDown(Buttons.DPadLeft) || keyboardstate.IsKeyDown(Keys.Left))
            {
                movement.X = -1;
            }
            else if (currentGamePadState.IsButtonDown(Buttons.DPadRight) || keyboardstate.IsKeyDown(Keys.Right))
            {
                movement.X = 1;
            }

            if (currentGamePadState.IsButtonDown(Buttons.DPadUp) || keyboardstate.IsKeyDown(Keys.Up))
            {
                movement.Y = -1;
            }
            else if (currentGamePadState.IsButtonDown(Buttons.DPadDown) || keyboardstate.IsKeyDown(Keys.Down))
            {
                movement.Y = 1;
            }

            // Right steps the selected part's index by one per press; holding does not repeat,
            // because holdingright stays true until movement.X is no longer positive.
            if (movement.X > 0.0f)
            {
                if (!holdingright)
                {
                    if (currentSelectedBodyPart == BodyPart.head)
                    {
                        currentHeadNum++;                        
                    }
                    else if (currentSelectedBodyPart == BodyPart.body)
                    {
                        currentBodyNum++;
                    }
                    else if (currentSelectedBodyPart == BodyPart.flesh)
                    {
                        currentFleshNum++;
                    }
                    else if (currentSelectedBodyPart == BodyPart.legs)
                    {
                        currentLegNum++;
                    }
                }       
                holdingright = true;
            }
            else
                holdingright = false;

            if (movement.X < 0.0f)
            {
                if (!holdingleft)
                {
                    // Each index is clamped at 0, so pressing left at index 0 leaves it at 0.
                    if (currentSelectedBodyPart == BodyPart.head)
                    {
                        currentHeadNum--;
                        if (currentHeadNum < 0)
                            currentHeadNum = 0;
                    }
                    else if (currentSelectedBodyPart == BodyPart.body)
                    {
                        currentBodyNum--;
                        if (currentBodyNum < 0)
                            currentBodyNum = 0;
                    }
                    else if (currentSelectedBodyPart == BodyPart.flesh)
                    {
                        currentFleshNum--;
                        if (currentFleshNum < 0)
                            currentFleshNum = 0;
                    }
                    else if (currentSelectedBodyPart == BodyPart.legs)
                    {
                        currentLegNum--;
                        if (currentLegNum < 0)
                            currentLegNum = 0;
                    }
                }
                holdingleft = true;
            }
            else
                holdingleft = false;

            
            // Up and down change the selected part, which also decides what A, X, left, right and
            // the right-hand list in Draw act on.
            if (movement.Y < 0.0f)
            {
                if (!holdingup)
                {
                    // Up moves toward head and wraps from there: head (0) minus one is -1, which
                    // becomes legs (3).
                    currentSelectedBodyPart--;
                    if ((int)currentSelectedBodyPart < 0)
                        currentSelectedBodyPart = BodyPart.legs;
                }                
                holdingup = true;
            }
            else
                holdingup = false;

            if (movement.Y > 0.0f)
            {
                if (!holdingdown)
                {
                    // Down moves toward legs and wraps from legs (3) back to head (0).
                    currentSelectedBodyPart++;
                    if ((int)currentSelectedBodyPart > 3)
                        currentSelectedBodyPart = BodyPart.head;
                }
                holdingdown = true;
            }
            else
                holdingdown = false;
        }
        #endregion

        /// <summary>
        /// Word-wraps text to the box width by measuring the current line plus the next word at the
        /// given scale and starting a new line when that would overflow. Each word is followed by a
        /// space, so the result ends with one; if the first word alone is wider than the box, the
        /// result starts with an empty line.
        /// </summary>
        private string ParseText(string text, Rectangle textBox,
                                       SpriteFont font, int scale)
        {
            string workingString = string.Empty;
            string outString = string.Empty;
            string[] strArray = text.Split(' ');
           
            foreach (string str in strArray)
            {
                // if adding the workingString to the next word is longer than
                // the textbox, add a newline and start back at beginning of the
                // textbox.
                if ((font.MeasureString(workingString + str).Length() * scale) > textBox.Width)
                {
                    outString = outString + workingString + '\n';
                    workingString = string.Empty;
                }
                workingString = workingString + str + ' ';
            }

            return (outString + workingString);
        }

        /// <summary>
        /// Draws a full-screen background, a left column with the person's number, name and size
        /// plus a preview of each part at its browsed index, a right column with every stored index
        /// for the selected part, and the control hints. Text fades with TransitionAlpha only when
        /// ShowTransition is set; sprites are always drawn with plain white.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            if (!LoadComplete)
                return;

            float alpha = 1f;
            if (ShowTransition)
                alpha = TransitionAlpha;

            GraphicsDevice graphicsDevice = this.ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;

            // A scale of 1 in X and Y with a zero translation leaves 2D sprite positions
            // unchanged.
            Matrix transformB = Matrix.CreateScale(
               1, 1, 0) *
                Matrix.CreateTranslation(0, 0, 0);


            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend,
                SamplerState.PointClamp, null, null, null, transformB);
            
            // Fills the viewport with one pixel of PixelSheet tinted by a Color built from a
            // Vector3; components above 1 are clamped, so 255, 0, 255 gives full magenta.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                new Rectangle(0, 0, graphicsDevice.Viewport.Width, graphicsDevice.Viewport.Height),
                new Rectangle(1, 0, 1, 1), new Color(new Vector3(255, 0, 255)) * alpha);

            int xpos = 0;
            int ypos = 0;

            // Information
            xpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);
                      
            #region Display current data menu
            string personnum = "Person Num: " + ((int)currentPersonNum).ToString();
            string persontype = "Person Name: " + currentPersonNum.ToString();
            // Casts the stored size code for display, so 3 prints as huge; this line and the size
            // branches below read the slot at (int)currentPersonNum.
            PersonSize size = (PersonSize)PersonSizeList[(int)currentPersonNum];
            string personsize = "Size: " + size.ToString();

            spriteBatch.DrawString(ScreenManager.SmallFont, personnum, new Vector2(xpos, ypos), Color.White * alpha);
            ypos += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, persontype, new Vector2(xpos, ypos), Color.White * alpha);
            ypos += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, personsize, new Vector2(xpos, ypos), Color.White * alpha);         

            
            // Part rows start 75 pixels below the size line and are 100 pixels apart; each row
            // shows the label, the browsed Num when that part is selected, and a preview 100
            // pixels to the right.
            ypos += 75;
            //head
            Microsoft.Xna.Framework.Color tempcolor2 = Color.White;
            string currentstring = "HEAD: ";
            // The selected part's label and Num are drawn in yellow.
            if(currentSelectedBodyPart == BodyPart.head)
                tempcolor2 = Microsoft.Xna.Framework.Color.Yellow;
            spriteBatch.DrawString(ScreenManager.SmallFont, currentstring, new Vector2(xpos, ypos), tempcolor2 * alpha);
            if(currentSelectedBodyPart == BodyPart.head)
                spriteBatch.DrawString(ScreenManager.SmallFont, "Num=" + currentHeadNum.ToString(), new Vector2(xpos, ypos + 30), tempcolor2 * alpha);

            // Head sheet and frame size depend on the size code: 0 uses sheet 0 with 22x22 frames
            // at 4x, 1 uses sheet 1 with 40x40 frames at 3x, and 3 uses sheet 2 with 40x40 frames
            // at 2x. A code with no branch leaves the sheet at 0 and the width and height at 0.
            int headsheet = 0;
            int headwidth = 0;
            int headheight = 0;
            int headzoom = 2;
            if(PersonSizeList[(int)currentPersonNum] == 0)
            {
                headsheet = 0;
                headwidth = 22;
                headheight = 22;
                headzoom = 4;
            }
            else if (PersonSizeList[(int)currentPersonNum] == 1)
            {
                headsheet = 1;
                headwidth = 40;
                headheight = 40;
                headzoom = 3;
            }
            else if (PersonSizeList[(int)currentPersonNum] == 3)
            {
                headsheet = 2;
                headwidth = 40;
                headheight = 40;
                headzoom = 2;
            }

            // GetHeadSource supplies only the frame origin; the source width and height come from
            // the size branch above.
            Rectangle headsource = Global.AnimationManager.GetHeadSource(headsheet, currentHeadNum);
            spriteBatch.Draw(Global.ScreenManager.HeadSheet[headsheet],
                new Rectangle(xpos + 100, ypos, headwidth * headzoom, headheight * headzoom),
                new Rectangle(headsource.X,headsource.Y, headwidth, headheight), Microsoft.Xna.Framework.Color.White);


            ypos += 100;
            //body
            tempcolor2 = Color.White;
            currentstring = "BODY: ";
            if (currentSelectedBodyPart == BodyPart.body)
                tempcolor2 = Microsoft.Xna.Framework.Color.Yellow;
            spriteBatch.DrawString(ScreenManager.SmallFont, currentstring, new Vector2(xpos, ypos), tempcolor2 * alpha);
            if (currentSelectedBodyPart == BodyPart.body)
                spriteBatch.DrawString(ScreenManager.SmallFont, "Num=" + currentBodyNum.ToString(), new Vector2(xpos, ypos + 30), tempcolor2 * alpha);

            Rectangle bodysource;
            int bodysheet = 0;
            int bodywidth = 0;
            int bodyheight = 0;
            int bodyzoom = 2;
            // Small and big bodies span two sheets: indices up to 50 are on sheet 0, and higher
            // ones are on sheet 1 shifted down by 51, so index 57 draws frame 6 of sheet 1. Huge
            // bodies use sheet 2 with the index unchanged.
            int cnum = currentBodyNum;
            if (PersonSizeList[(int)currentPersonNum] == 0)
            {
                if (currentBodyNum <= 50)
                    bodysheet = 0;
                else 
                {
                    bodysheet = 1;
                    cnum = currentBodyNum -51;
                }
                bodywidth = 125;
                bodyheight = 30;
                bodyzoom = 3;
            }
            else if (PersonSizeList[(int)currentPersonNum] == 1)
            {
                if (currentBodyNum <= 50)
                    bodysheet = 0;
                else
                {
                    bodysheet = 1;
                    cnum = currentBodyNum - 51;
                }
                bodywidth = 125;
                bodyheight = 30;
                bodyzoom = 3;
            }
            else if (PersonSizeList[(int)currentPersonNum] == 3)
            {
                bodysheet = 2;
                bodywidth = 150;
                bodyheight = 65;
                bodyzoom = 2;
            }
            bodysource = Global.AnimationManager.GetBodySource(bodysheet, cnum);
            spriteBatch.Draw(Global.ScreenManager.BodySheet[bodysheet],
                new Rectangle(xpos + 100, ypos-25, bodywidth * bodyzoom, bodyheight * bodyzoom),
                new Rectangle(bodysource.X, bodysource.Y, bodywidth, bodyheight), Microsoft.Xna.Framework.Color.White);


            ypos += 100;
            //flesh
            tempcolor2 = Color.White;
            currentstring = "FLESH: ";
            if (currentSelectedBodyPart == BodyPart.flesh)
                tempcolor2 = Microsoft.Xna.Framework.Color.Yellow;
            spriteBatch.DrawString(ScreenManager.SmallFont, currentstring, new Vector2(xpos, ypos), tempcolor2 * alpha);
            if (currentSelectedBodyPart == BodyPart.flesh)
                spriteBatch.DrawString(ScreenManager.SmallFont, "Num=" + currentFleshNum.ToString(), new Vector2(xpos, ypos + 30), tempcolor2 * alpha);

            int fleshsheet = 0;
            int fleshwidth = 0;
            int fleshheight = 0;
            int fleshzoom = 2;
            // Flesh frames come from the same body sheets through GetBodySource, with the same
            // 51-index split; flesh 60 on a small person, for example, draws frame 9 of body sheet
            // 1.
            cnum = currentFleshNum;
            if (PersonSizeList[(int)currentPersonNum] == 0)
            {
                if (currentFleshNum <= 50)
                    fleshsheet = 0;
                else
                {
                    fleshsheet = 1;
                    cnum = currentFleshNum - 51;
                }
                fleshwidth = 125;
                fleshheight = 30;
                fleshzoom = 3;
            }
            else if (PersonSizeList[(int)currentPersonNum] == 1)
            {
                if (currentFleshNum <= 50)
                    fleshsheet = 0;
                else
                {
                    fleshsheet = 1;
                    cnum = currentFleshNum - 51;
                }
                fleshwidth = 125;
                fleshheight = 30;
                fleshzoom = 3;
            }
            else if (PersonSizeList[(int)currentPersonNum] == 3)
            {
                fleshsheet = 2;
                fleshwidth = 150;
                fleshheight = 65;
                fleshzoom = 2;
            }
            bodysource = Global.AnimationManager.GetBodySource(fleshsheet, cnum);
            spriteBatch.Draw(Global.ScreenManager.BodySheet[fleshsheet],
                new Rectangle(xpos + 100, ypos - 25, fleshwidth * fleshzoom, fleshheight * fleshzoom),
                new Rectangle(bodysource.X, bodysource.Y, fleshwidth, fleshheight), Microsoft.Xna.Framework.Color.White);
                        
            ypos += 100;
            //legs
            tempcolor2 = Color.White;
            currentstring = "LEGS: ";
            if (currentSelectedBodyPart == BodyPart.legs)
                tempcolor2 = Microsoft.Xna.Framework.Color.Yellow;
            spriteBatch.DrawString(ScreenManager.SmallFont, currentstring, new Vector2(xpos, ypos), tempcolor2 * alpha);
            if (currentSelectedBodyPart == BodyPart.legs)
                spriteBatch.DrawString(ScreenManager.SmallFont, "Num=" + currentLegNum.ToString(), new Vector2(xpos, ypos + 30), tempcolor2 * alpha);

            int legsheet = 0;
            int legwidth = 0;
            int legheight = 0;
            int legzoom = 2;
            // Small and big persons share leg sheet 0 with 125x24 frames at 3x, while huge persons
            // use sheet 1 with 150x48 frames at 2x; leg indices are never split across sheets.
            if (PersonSizeList[(int)currentPersonNum] == 0)
            {
                legsheet = 0;
                legwidth = 125;
                legheight = 24;
                legzoom = 3;
            }
            else if (PersonSizeList[(int)currentPersonNum] == 1)
            {
                legsheet = 0;
                legwidth = 125;
                legheight = 24;
                legzoom = 3;
            }
            else if (PersonSizeList[(int)currentPersonNum] == 3)
            {
                legsheet = 1;
                legwidth = 150;
                legheight = 48;
                legzoom = 2;
            }

            Rectangle legsource = Global.AnimationManager.GetLegSource(legsheet, currentLegNum);
            spriteBatch.Draw(Global.ScreenManager.LegSheet[legsheet],
                new Rectangle(xpos + 100, ypos - 10, legwidth * legzoom, legheight * legzoom),
                new Rectangle(legsource.X, legsource.Y, legwidth, legheight), Microsoft.Xna.Framework.Color.White);
            ypos += 100;

            // The right column starts at the horizontal centre, at the same height as the left
            // column.
            xpos = spriteBatch.GraphicsDevice.Viewport.Width / 2;
            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);    
        
            string currentPart = "";
            if(currentSelectedBodyPart == BodyPart.head)
                currentPart = "Current Headlist";
            if(currentSelectedBodyPart == BodyPart.body)
                 currentPart = "Current Bodylist";
            if(currentSelectedBodyPart == BodyPart.flesh)
                currentPart = "Current Fleshlist";
            if(currentSelectedBodyPart == BodyPart.legs)
                currentPart = "Current Legslist";
            spriteBatch.DrawString(ScreenManager.SmallFont, currentPart, new Vector2(xpos, ypos), Color.White * alpha);
            ypos += 30;

            // Stored heads are drawn at zoom 3 instead of the preview zoom, using the sheet and
            // frame size chosen above for this person.
            if(currentSelectedBodyPart == BodyPart.head)
            {
                headzoom = 3;
                int headcount = 0;
                int headcolumnx = 0;
                foreach(string _s in PersonHeadList[(int)currentPersonNum])
                {
                    // Entries are parsed back from their strings; only non-negative indices are
                    // counted and drawn.
                    int tempint = Convert.ToInt32(_s);
                    
                    if(tempint >= 0)
                    {
                        headcount++;
                        // Columns wrap by count: entries 1 to 9 fill the first column, then each
                        // further ten entries start a new column 75 pixels to the right, back at
                        // the top, so the 25th head is in the column at +150. From the 60th entry
                        // on, the column stays at +450 and rows keep going down.
                        if (headcount == 10)
                        {
                            headcolumnx = 75;
                            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 30;
                        }
                        else if (headcount == 20)
                        {
                            headcolumnx = 150;
                            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 30;
                        }
                        else if (headcount == 30)
                        {
                            headcolumnx = 225;
                            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 30;
                        }
                        else if (headcount == 40)
                        {
                            headcolumnx = 300;
                            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 30;
                        }
                        else if (headcount == 50)
                        {
                            headcolumnx = 375;
                            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 30;
                        }
                        else if (headcount == 60)
                        {
                            headcolumnx = 450;
                            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 30;
                        }

                        Rectangle headsource2 = Global.AnimationManager.GetHeadSource(headsheet, tempint);

                        spriteBatch.Draw(Global.ScreenManager.HeadSheet[headsheet],
                            new Rectangle(xpos + headcolumnx, ypos, headwidth * headzoom, headheight * headzoom),
                            new Rectangle(headsource2.X, headsource2.Y, headwidth, headheight), Microsoft.Xna.Framework.Color.White);


                        // Each head row is 50 pixels tall, whatever the zoomed frame height.
                        ypos += 50;
                    }
                }
            }
            else if (currentSelectedBodyPart == BodyPart.body )
            {
                // Body entries reuse bodywidth, bodyheight and bodyzoom from the preview, and for
                // huge persons also bodysheet 2; for small and big persons each entry recomputes
                // its sheet and shifts indices above 50 down by 51.
                foreach (string _s in PersonBodyList[(int)currentPersonNum])
                {
                    int tempint = Convert.ToInt32(_s);

                    if (tempint >= 0)
                    {
                        if (PersonSizeList[(int)currentPersonNum] == 0)
                        {
                            if (tempint <= 50)
                                bodysheet = 0;
                            else
                            {
                                bodysheet = 1;
                                tempint = tempint - 51;
                            }
                        }
                        else if (PersonSizeList[(int)currentPersonNum] == 1)
                        {
                            if (tempint <= 50)
                                bodysheet = 0;
                            else
                            {
                                bodysheet = 1;
                                tempint = tempint - 51;
                            }
                        }
                        bodysource = Global.AnimationManager.GetBodySource(bodysheet, tempint);

                        spriteBatch.Draw(Global.ScreenManager.BodySheet[bodysheet],
                            new Rectangle(xpos, ypos- 25, bodywidth * bodyzoom, bodyheight * bodyzoom),
                            new Rectangle(bodysource.X, bodysource.Y, bodywidth, bodyheight), Microsoft.Xna.Framework.Color.White);
                        // Body rows are 60 pixels apart in a single column, with no wrapping.
                        ypos += 60;
                    }
                }
            }
            else if (currentSelectedBodyPart == BodyPart.flesh)
            {
                // Flesh entries follow the same sheet split as bodies and are drawn from the body
                // sheets with the flesh frame size.
                foreach (string _s in PersonFleshList[(int)currentPersonNum])
                {
                    int tempint = Convert.ToInt32(_s);

                    if (tempint >= 0)
                    {
                        if (PersonSizeList[(int)currentPersonNum] == 0)
                        {
                            if (tempint <= 50)
                                fleshsheet = 0;
                            else
                            {
                                fleshsheet = 1;
                                tempint = tempint - 51;
                            }
                        }
                        else if (PersonSizeList[(int)currentPersonNum] == 1)
                        {
                            if (tempint <= 50)
                                fleshsheet = 0;
                            else
                            {
                                fleshsheet = 1;
                                tempint = tempint - 51;
                            }
                        }
                        bodysource = Global.AnimationManager.GetBodySource(fleshsheet, tempint);

                        spriteBatch.Draw(Global.ScreenManager.BodySheet[fleshsheet],
                            new Rectangle(xpos, ypos - 25, fleshwidth * fleshzoom, fleshheight * fleshzoom),
                            new Rectangle(bodysource.X, bodysource.Y, fleshwidth, fleshheight), Microsoft.Xna.Framework.Color.White);
                        ypos += 60;
                    }
                }
            }
            else if (currentSelectedBodyPart == BodyPart.legs)
            {
                // Leg entries use the leg sheet and frame size chosen in the preview, with their
                // indices passed through unchanged.
                foreach (string _s in PersonLegList[(int)currentPersonNum])
                {
                    int tempint = Convert.ToInt32(_s);

                    if (tempint >= 0)
                    {                        
                        legsource = Global.AnimationManager.GetLegSource(legsheet, tempint);
                        
                        spriteBatch.Draw(Global.ScreenManager.LegSheet[legsheet],
                            new Rectangle(xpos, ypos-10, legwidth * legzoom, legheight * legzoom),
                            new Rectangle(legsource.X, legsource.Y, legwidth, legheight), Microsoft.Xna.Framework.Color.White);
                        ypos += 50;
                    }
                }
            }

            
            //controls
            xpos = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.9);            
            string _descrip = "U/D:BODY PART   LT/RT:PERSON   DEL:RESET BODY PARTS";
            string _descrip2 = "L/R:SPRITE   A:ADD   X:REMOVE   ENTER:SAVE   B:EXIT";

            spriteBatch.DrawString(ScreenManager.Font, _descrip, new Vector2(xpos, ypos),
                                        Color.Yellow * alpha);
            spriteBatch.DrawString(ScreenManager.Font, _descrip2, new Vector2(xpos, ypos+20),
                                        Color.Yellow * alpha);

            #endregion


            spriteBatch.End();
            
            base.Draw(gameTime);
        }     

        /// <summary>
        /// Writes every slot as four lines (head, body, flesh, legs), each a comma-joined list of
        /// the stored indices. A slot with an empty list writes an empty line, so 500 slots always
        /// give 2000 lines and line positions stay aligned with slot numbers when loading.
        /// </summary>
        private void SaveCurrentPersonState()
        {          
            // If we have no storage device, or it is not ready, then we exit
            if (Global.NoStorageDeviceSelected || !Global.SaveDevice.IsReady)
                return;
          
            // Call save on the SaveDevice, pass in the container, the file name and the FileAction delegate.
            Global.SaveDevice.SaveAsync(
                Global.containerName,
                Global.fileName_personbuilder,
                stream =>
                {
                    // in our Action delegate, wrap the Stream in a StreamWriter
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        // create an empty string
                        string writethis = "";

                        // Loops over all 500 slots, so each of the four lists must already hold an
                        // entry for every slot up to 499.
                        for(int index = 0;index < totalnumberofPersonSaveSlots;index++)                        
                        {

                            writethis = "";
                            foreach (string _s in PersonHeadList[index])
                            {
                                // Commas go only between entries, so a list holding 3 and 7 writes
                                // "3,7".
                                if (writethis.Length > 0)
                                    writethis += ",";
                                writethis += _s;
                            }                            
                            writer.WriteLine(writethis);

                            writethis = "";
                            foreach (string _s in PersonBodyList[index])
                            {
                                if (writethis.Length > 0)
                                    writethis += ",";
                                writethis += _s;
                            }
                            writer.WriteLine(writethis);

                            writethis = "";
                            foreach (string _s in PersonFleshList[index])
                            {
                                if (writethis.Length > 0)
                                    writethis += ",";
                                writethis += _s;
                            }
                            writer.WriteLine(writethis);

                            writethis = "";
                            foreach (string _s in PersonLegList[index])
                            {
                                if (writethis.Length > 0)
                                    writethis += ",";
                                writethis += _s;
                            }
                            writer.WriteLine(writethis);

                        }
                    }
                });
            // Plays at a third of the sound-effects volume after the save is handed to SaveAsync;
            // the early return above skips it.
            Global.ScreenManager.PlaySound(Global.ScreenManager.savecomplete, 0.33f*Global.SoundEffectsVolume, 0, 0);
        }

        /// <summary>
        /// Creates a SharedSaveDevice, registers it as a game component so that it receives
        /// updates, wires its events and asks for a device; the lists are read later, in
        /// Device_DeviceSelected.
        /// </summary>
        private void LoadCurrentPersonState()
        {            
            SharedSaveDevice device = new SharedSaveDevice();

            // We use the game's Components collection so this will be updated and drawn
            Global.ScreenManager.Game.Components.Add(device);
            
            // Store it in a field so we can easily access it later
            saveDevice = device;

            // Make sure to set this before you call PromptForDevice.
            // Re-prompt if the user cancels the selector, force a selection if the device is disconnected
            device.DeviceSelectorCanceled += (s, e) => e.Response = SaveDeviceEventResponse.Prompt;
            // A cancelled selector prompts again and a disconnect forces a new selection, so the
            // device keeps asking until one is chosen.
            device.DeviceDisconnected += (s, e) => e.Response = SaveDeviceEventResponse.Force;

            // Load the person lists once a device has been selected
            device.DeviceSelected += new System.EventHandler<EventArgs>(Device_DeviceSelected);

            // On the 360, this will show the StorageDevice selector
            // On Windows/WP7, this will instantly call your DeviceSelected event handler
            device.PromptForDevice();
        }

        /// <summary>
        /// Reads the person-builder file through Global.SaveDevice in the four-lines-per-slot
        /// layout that SaveCurrentPersonState writes, appending one inner list per slot to each of
        /// the four lists, then sets LoadComplete so that Draw starts rendering.
        /// </summary>
        void Device_DeviceSelected(object sender, EventArgs e)
        {            
            Global.SaveDevice.Load(Global.containerName, Global.fileName_personbuilder, stream =>
            {
                // wrap the loaded stream in a Streamreader
                using (StreamReader reader = new StreamReader(stream))
                {                   
                    string tempstr = "";

                    for (int i = 0; i < totalnumberofPersonSaveSlots; i++)                        
                    {
                        //head, body, flesh, legs

                        tempstr = reader.ReadLine();
                        // RemoveEmptyEntries turns an empty line into an empty list, so slots with
                        // nothing stored still get an entry and later slots keep their index; for
                        // example, "3,,7" becomes 3 and 7.
                        List<string> tempstringlist = new List<string>(tempstr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));                        
                        PersonHeadList.Add(tempstringlist);

                        tempstr = reader.ReadLine();
                        tempstringlist = new List<string>(tempstr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                        PersonBodyList.Add(tempstringlist);

                        tempstr = reader.ReadLine();
                        tempstringlist = new List<string>(tempstr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                        PersonFleshList.Add(tempstringlist);

                        tempstr = reader.ReadLine();
                        tempstringlist = new List<string>(tempstr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                        PersonLegList.Add(tempstringlist);
                        
                        totalnumberofPersonsReadFromFile++;
                    }
                    // Set only after all 500 slots are read, so Draw does not index the lists
                    // while they are partly filled.
                    LoadComplete = true;



                }
            });
        }
    }
}
