/*
 * Shows a full-screen choice between two campaign difficulties, CASUAL and NORMAL, and starts a
 * campaign in the chosen one. Each frame Update reads the gamepad of the player who opened the
 * screen plus the keyboard, and vertical input moves modeselected between the two modes. Draw
 * outlines the selected mode with a lime box and draws both headings, their blurbs and a select
 * prompt. The screen's one menu entry is wired to HandleScreenExit, which closes the screen and
 * calls StartNewGame. StartNewGame writes the chosen mode and the character slots into Global,
 * then queues the gameplay, cutscene and character-select screens.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

//lets the user select between the two campaign difficulties

namespace TaskForce
{
    /// <summary>
    /// A MenuScreen whose only entry is an empty-text item, so the base menu supplies selection and
    /// this class adds the difficulty toggle and the custom drawing.
    /// </summary>
    class CampaignSelectScreen : MenuScreen {

        ContentManager content;

        /// <summary>
        /// True when no pad is connected for any of the four logical gamers at construction; Draw
        /// then shows a key name instead of the A-button picture.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Turns on when B goes from released to pressed; from then on Draw fades the background
        /// and text by TransitionAlpha instead of drawing them fully opaque.
        /// </summary>
        bool ShowTransition = false;

        /// <summary>
        /// The difficulty passed to StartNewGame; GetInput changes it and Draw reads it to place
        /// the highlight box.
        /// </summary>
        CampaignMode modeselected = CampaignMode.CASUAL;

        /// <summary>
        /// Each flag is recomputed from the pad and the bound keys on every GetInput call, so
        /// values set through the public setters last only until the next frame.
        /// </summary>
        bool holdinglefttrigger = false, holdingrighttrigger = false, holdingleftbumper = false, holdingrightbumper = false, holdingleft = false, holdingright = false, holdingup = false, holdingdown = false, holdinga = true, holdingx = false, holdingy = false, holdingb = false;

        /// <summary>
        /// Combined direction input for this frame: stick values scaled by
        /// MoveStickScale/MoveStickScaleY, replaced by exact ±1 when a D-pad button or movement key
        /// is down.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);

        public bool HoldingA
        {
            set { holdinga = value; }
        }

        public bool HoldingB
        {
            set { holdingb = value; }
        }

        public bool HoldingX
        {
            set { holdingx = value; }
        }

        public bool HoldingY
        {
            set { holdingy = value; }
        }

        /// <summary>
        /// The pad GetInput reads, taken from the constructor argument rather than from whoever
        /// triggers the menu entry.
        /// </summary>
        PlayerIndex playerindex;

        const float MoveStickScale = 2f;
        /// <summary>
        /// Negative so that pushing the stick up gives a negative movement.Y, the same sign DPadUp
        /// and MoveUp produce.
        /// </summary>
        const float MoveStickScaleY = -2f;

        int ydrawoffsetforPC = 0;

        /// <summary>
        /// Any of the four logical gamers having a connected pad keeps the gamepad prompt; only
        /// when all four are disconnected does the screen fall back to keyboard text.
        /// </summary>
        public CampaignSelectScreen(PlayerIndex playerindex) : base("")
        {

            GamePadState P1State = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState P2State = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState P3State = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState P4State = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!P1State.IsConnected && !P2State.IsConnected && !P3State.IsConnected && !P4State.IsConnected)
                KeyBoardOnly = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // The entry has no text; its Selected event is what ends the screen and launches the
            // campaign.
            MenuEntry nullMenuEntry = new MenuEntry("");
            nullMenuEntry.Selected += HandleScreenExit;
            this.MenuEntries.Add(nullMenuEntry);
            
            //gap

            TitleStartY += 250;

            this.playerindex = playerindex;

            ydrawoffsetforPC = 50;

        }


        /// <summary>
        /// Creates the ContentManager once, rooted at "Content" with the game's services; no assets
        /// are loaded here, since drawing uses textures and fonts owned by ScreenManager.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        /// <summary>
        /// Runs the base menu update before GetInput, so a selection handled by the base sees the
        /// mode chosen on the previous frame.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            GetInput(gameTime);
        }

        /// <summary>
        /// The blip plays and this screen is removed before StartNewGame adds the next screens, so
        /// this screen is gone when they arrive.
        /// </summary>
        void HandleScreenExit(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.PlayBlip1();
            ScreenManager.RemoveScreen(this);
            StartNewGame(e.PlayerIndex);
        }

        /// <summary>
        /// Assigns character 0, 1, 3, 2 to slots 0 to 3 and copies modeselected into all four
        /// playerglobals entries, so every player shares one difficulty whoever confirmed.
        /// </summary>
        void StartNewGame(PlayerIndex pindex)
        {
            Global.playercharacter[0] = 0;
            Global.playercharacter[1] = 1;
            Global.playercharacter[2] = 3;
            Global.playercharacter[3] = 2;


            Global.playerglobals[0].CampaignMode = modeselected;
            Global.playerglobals[1].CampaignMode = modeselected;
            Global.playerglobals[2].CampaignMode = modeselected;
            Global.playerglobals[3].CampaignMode = modeselected;

            // In demo mode the same four LevelsBeaten entries are set to 1 for each of the four
            // players before the game mode is set.
            if (Global.DEMOMODE)
            {
                for (int i = 0; i < 4; i++)
                {
                    Global.playerglobals[i].LevelsBeaten[43] = 1;
                    Global.playerglobals[i].LevelsBeaten[04] = 1;
                    Global.playerglobals[i].LevelsBeaten[11] = 1;
                    Global.playerglobals[i].LevelsBeaten[10] = 1;
                }

            }

            Global.CurrentGameMode = GameMode.CAMPAIGN;
            // LoadingScreen receives the GameplayScreen, then cutscene animation 11 starts for
            // pindex, then CharacterSelectScreen is added; all three are keyed to the player who
            // confirmed.
            LoadingScreen.Load(ScreenManager, true, pindex, new GameplayScreen(true, FightSceneType.Meditation));
            Global.ScreenManager.StartCutSceneAnimation(pindex, 11, false);

    		ScreenManager.AddScreen(new CharacterSelectScreen(), pindex);

        }

    	/// <summary>
    	/// Polls the pad and keyboard once per frame and rebuilds every held flag, then moves the
    	/// selection from the sign of movement.Y.
    	/// </summary>
    	public void GetInput(GameTime gameTime)
    	{

            GamePadState gamepad = GamePad.GetState(playerindex);
            KeyboardState CurrentKeyBoardState = Keyboard.GetState();

            // Each held flag is true when the pad button or its bound key from Global.KeyBindings
            // is down, so keyboard and pad work side by side.
            if (gamepad.IsButtonDown(Buttons.LeftTrigger) || CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.LT))
		    {
			    holdinglefttrigger = true;
		    }
            else
                holdinglefttrigger = false;

            if (gamepad.IsButtonDown(Buttons.RightTrigger) || CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.RT))
            {
                holdingrighttrigger = true;
            }
            else
                holdingrighttrigger = false;

            if (gamepad.IsButtonDown(Buttons.LeftShoulder) || CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.LB))
		    {
			    holdingleftbumper = true;
		    }
            else
                holdingleftbumper = false;

            if (gamepad.IsButtonDown(Buttons.RightShoulder) || CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else
                holdingrightbumper = false;

            if (gamepad.IsButtonDown(Buttons.X) || CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.X))
            {
                holdingx = true;
            }
            else
                holdingx = false;

            if (gamepad.IsButtonDown(Buttons.Y) || CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.Y))
            {
                holdingy = true;
            }
            else
                holdingy = false;

            if (gamepad.IsButtonDown(Buttons.B) || CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.B))
            {
                // Only the first frame of a B press sets ShowTransition, because holdingb is still
                // false then; holding B sets it no further, and once set it is never cleared here.
                if (!holdingb)
                    ShowTransition = true;
                holdingb = true;
            }
            else
                holdingb = false;

            if (gamepad.IsButtonDown(Buttons.A) || CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.A))
            {
                holdinga = true;
            }
            else
                holdinga = false;

            // Stick values run from -1 to 1, so movement starts between -2 and 2; a stick pushed
            // fully up gives Y = 1 × -2 = -2.
            movement.X = gamepad.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = gamepad.ThumbSticks.Left.Y * MoveStickScaleY;

            // D-pad or keys overwrite the stick value on that axis, and left is checked before
            // right and up before down, so pressing both of a pair counts as left or up.
            if (gamepad.IsButtonDown(Buttons.DPadLeft)|| CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.MoveLeft))
            {
                movement.X = -1;
            }
            else if (gamepad.IsButtonDown(Buttons.DPadRight)|| CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.MoveRight))
            {
                movement.X = 1;
            }
            if (gamepad.IsButtonDown(Buttons.DPadUp) || CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.MoveUp))
            {
                movement.Y = -1;
            }
            else if (gamepad.IsButtonDown(Buttons.DPadDown)|| CurrentKeyBoardState.IsKeyDown(Global.KeyBindings.MoveDown))
            {
                movement.Y = 1;
            }


            // Any nonzero value counts, so even a small stick push sets these flags.
            if (movement.X > 0)
            {
                holdingright = true;
            }
            else
                holdingright = false;
            if (movement.X < 0)
            {
                holdingleft = true;
            }
            else
                holdingleft = false;
            if (movement.Y > 0)
            {
                if (!holdingup)
                {
                    holdingup = true;
                }

            }
            else
                holdingup = false;
            if (movement.Y < 0)
            {
                if (!holdingdown)
                {
                    holdingdown = true;
                }

            }
            else
                holdingdown = false;



            // Only two modes exist, so holding up keeps CASUAL and holding down keeps NORMAL; the
            // blip sounds just on the frame the mode actually changes, not every frame the input
            // is held.
            if (movement.Y < 0)  //if going up
            {
                if (modeselected == CampaignMode.NORMAL)
                {
                    modeselected = CampaignMode.CASUAL;
                    ScreenManager.PlayBlip1();
                }
            }
            else if (movement.Y > 0)
            {
                if (modeselected == CampaignMode.CASUAL)
                {
                    modeselected = CampaignMode.NORMAL;
                    ScreenManager.PlayBlip1();
                }
            }

    	}

        /// <summary>
        /// Greedy word wrap: words are split on single spaces and added to the current line, and
        /// when adding the next word would make the line, measured and multiplied by scale, wider
        /// than textBox.Width, the line is ended with '\n' first.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            // Updates text, formatted to fit within the textBox rectangle.
            string line = String.Empty;
            string returnString = String.Empty;
            string[] wordArray = text.Split(' ');



            foreach (string word in wordArray)
            {
                // The check runs before the word is added, so a single word wider than the box
                // still goes on a line by itself, and the first word never triggers an empty
                // break.
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = String.Empty;
                }



                line = line + word + ' ';

            }


            // Every line keeps a trailing space, and the last line is returned without a newline.
            return returnString + line;
        }


        public override void Draw(GameTime gameTime)
        {


            // Alpha stays 1 until ShowTransition is set; the glyph headings below are drawn with
            // plain Color.White and so do not fade.
            float alpha = 1;

            if (ShowTransition)
                alpha = TransitionAlpha;
 


            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;
            SpriteFont font = this.ScreenManager.Font;
            Matrix globalTransformation = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // Sorting by texture groups the PixelSheet, glyph, font and button draws; PointClamp
            // keeps the scaled-up glyphs sharp.
            spriteBatch.Begin(SpriteSortMode.Texture, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, globalTransformation);


            int textboxheight = Global.ForcedTitleSafeAreaY * 2;

            if (textboxheight == 0)
                textboxheight = 128 + 16;

            int x = 0;
            int y = 0;


            // Source pixel (1,1) of PixelSheet stretched over the whole viewport gives a solid
            // backdrop behind everything else.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * alpha);


             // Layout is relative to the viewport: for 1280×720, x = 640 and y = 72 + 50 = 122.
             x = (int)(graphics.Viewport.Width * 0.5);
             y = (int)(graphics.Viewport.Height * 0.1) + 50;

             // The box is 900 wide and 180 tall, from x-450 to x+450, built from four 5-pixel
             // strips of PixelSheet pixel (1,0) tinted lime; with y = 122 the CASUAL box runs from
             // 122 to 302.
             if (modeselected == CampaignMode.CASUAL)
             {


                 int ydrawstart = y;

                 int drawx = x - 450;
                 int width = 900;
                 int border = 5;
                 int height = 180;

                 spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(drawx, ydrawstart, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                 spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(drawx, ydrawstart + height, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

                 spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(drawx, ydrawstart, border, height), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                 spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(drawx + width - border, ydrawstart, border, height), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

             }
             else
             {

                 // The NORMAL box sits 215 lower, so for y = 122 it spans 337 to 517, around the
                 // second heading at 377.
                 int ydrawstart = y + 215;

                 int drawx = x - 450;
                 int width = 900;
                 int border = 5;
                 int height = 180;


                 spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(drawx, ydrawstart, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                 spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(drawx, ydrawstart + height, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

                 spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(drawx, ydrawstart, border, height), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                 spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(drawx + width - border, ydrawstart, border, height), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
             }



             // Moves from the box top to the first heading row, 162 in the 1280×720 example.
             y += 40;


             // Glyph indices into DynamicTextAlphabet, a single row of 22×20 cells; cell n starts
             // at source x = 22 × n, so H = 18 gives x = 396.
             int num0 = 0;
             int num1 = 1;
             int num2 = 2;
             int num3 = 3;
             int num4 = 4;
             int num5 = 5;
             int num6 = 6;
             int num7 = 7;
             int num8 = 8;
             int num9 = 9;
             int numspace = 10;

             int A = 11;
             int B = 12;
             int C = 13;
             int D = 14;
             int E = 15;
             int F = 16;
             int G = 17;
             int H = 18;
             int I = 19;
             int J = 20;
             int K = 21;
             int L = 22;
             int M = 23;
             int N = 24;
             int O = 25;


            int drawoffset = 0;

            // Each glyph is drawn at 44×40, twice its source size, advancing 44 pixels; one
            // 66-pixel step leaves a glyph-width gap, and the row spans from x-230 to x+232.
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * num2, 0, 22, 20), Color.White);drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * num0, 0, 22, 20), Color.White);drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * H, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * J, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * num0, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * A, 0, 22, 20), Color.White); drawoffset += 66;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * B, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * D, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * num3, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * num4, 0, 22, 20), Color.White);




            String text = "RELAX, GRAB A BAG OF CHIPS AND A";

            y+=40;

            // Lines are centered on x by subtracting half the Font width, and pushed down by the
            // SmallFont height of the same string.
            spriteBatch.DrawString(this.ScreenManager.Font, text, new Vector2(x - this.ScreenManager.Font.MeasureString(text).X / 2f, y + this.ScreenManager.SmallFont.MeasureString(text).Y), Color.White * alpha);

            text = "TUB OF BUTTER, AND HAVE SOME FUN.";
            y += 25;
            spriteBatch.DrawString(this.ScreenManager.Font, text, new Vector2(x - this.ScreenManager.Font.MeasureString(text).X / 2f, y + this.ScreenManager.SmallFont.MeasureString(text).Y), Color.White * alpha);

            // Jumps from the first blurb to the second heading row, 162 + 40 + 25 + 150 = 377 in
            // the 1280×720 example.
            y += 150;





            // Second heading uses the same 44-pixel spacing and 66-pixel gap as the first,
            // starting again at x-230.
            drawoffset = 0;
            
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * C, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * D, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * G, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * B, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * num0, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * A, 0, 22, 20), Color.White); drawoffset += 66;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * B, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * D, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * num3, 0, 22, 20), Color.White); drawoffset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 230 + drawoffset, y, 44, 40), new Rectangle(22 * num4, 0, 22, 20), Color.White);


            text = "NO CONTINUES. YOU WILL DIE. FREQUENTLY.";

            y += 40;
            
            spriteBatch.DrawString(this.ScreenManager.Font, text, new Vector2(x - this.ScreenManager.Font.MeasureString(text).X / 2f, y + this.ScreenManager.SmallFont.MeasureString(text).Y), Color.White * alpha);

            text = "NOT FOR THE FAINT OF HEART.";
            y += 25;
            spriteBatch.DrawString(this.ScreenManager.Font, text, new Vector2(x - this.ScreenManager.Font.MeasureString(text).X / 2f, y + this.ScreenManager.SmallFont.MeasureString(text).Y), Color.White * alpha);



            x = (int)(graphics.Viewport.Width * 0.5);
            // The prompt sits 10% of the height plus 50 pixels above the bottom, 720 − 72 − 50 =
            // 598 for a 720-high viewport.
            y = (graphics.Viewport.Height - (int)(graphics.Viewport.Height * 0.1)) - 50 ;

            if (KeyBoardOnly)
            {
                // With no pad connected the prompt names the key bound to A, taken from
                // Global.KeyBindings.AString().
                String bname = Global.KeyBindings.AString();
                text = bname + " TO SELECT";
                spriteBatch.DrawString(this.ScreenManager.Font, text, new Vector2(x - this.ScreenManager.Font.MeasureString(text).X / 2f, y + 20), Color.Yellow * alpha);
            }
            else
            {
                // The 20×20 A-button image is drawn at twice its size with its origin at its
                // bottom-left, so it sits just left of center beside the centered SELECT text.
                spriteBatch.Draw(this.ScreenManager.AButtonImage, new Vector2(x - 20, y + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0, new Vector2(0, 20), 2, 0, 2000);
                spriteBatch.DrawString(this.ScreenManager.Font, "SELECT", new Vector2(x - this.ScreenManager.Font.MeasureString("SELECT").X / 2f, y + 20), Color.Yellow * alpha);
            }


            // The batch is ended before base.Draw so the base menu can draw its entry with its own
            // batch.
            spriteBatch.End();

            base.Draw(gameTime);

        }
    }

}
