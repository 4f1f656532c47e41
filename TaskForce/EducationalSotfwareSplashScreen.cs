/*
 * A timed intro screen that plays one sound, animates several sprites and then replaces itself
 * with a background screen. Each Update plays the sound once, advances a subtitle timer that ends
 * the screen, steps a frame-based animation, advances the box-outline state machine and moves the
 * shuttle. The animation works by changing source rectangles, colors and the shuttle velocity in
 * shared fields, and Draw only reads them. The frame animation moves the box state machine out of
 * drawnothing and starts the shuttle, so both stay idle until that frame. Input, cancel and
 * selection are all swallowed, so the screen cannot be skipped.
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
#endregion

namespace TaskForce
{
    /// <summary>
    /// Splash screen shown when the game starts up, before the title background.
    /// </summary>
    class EducationalSotfwareSplashScreen : MenuScreen
    {

        #region Fields

        /// <summary>
        /// Private content manager created on the first LoadContent call, so the splash textures
        /// and sound stay separate from the shared game content.
        /// </summary>
        ContentManager content;
        Texture2D educationalsotfwaretext;
        Texture2D educationalsotfwarebox1;
        Texture2D educationalsotfwarebox2;


        Texture2D pelvinex;
        Texture2D pyramid;
        Texture2D shuttle;
        float rotation = 0;


        /// <summary>
        /// Stays null if the sound fails to load. The Play call in Update is wrapped in its own
        /// try, so the screen then runs without sound.
        /// </summary>
        public SoundEffect t2b;


        #endregion



        #region Initialization


        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public EducationalSotfwareSplashScreen()
            : base("")
        {


            // The outline stays hidden until the animation reaches frame 12, which switches the
            // state to toplineexpands.
            boxstate = BoxState.drawnothing;

            // Growth rate of the box outline in texture pixels per second, before the draw scale
            // of 4 is applied.
            boxspeed = 250f;



            // Menu Entries


            MenuEntry entry = new MenuEntry("");
            // The single blank entry is wired to the empty OnCancel, so choosing it has no effect.
            entry.Selected += OnCancel;

            MenuEntries.Add(entry);


            // Shifts the inherited title start position up by 50 pixels compared with the base
            // default.
            TitleStartY -= 50f;


            // The subtitle index only acts as a countdown. Two blank steps come before LOADING,
            // and stepping past the last one ends the screen.
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("LOADING");
            subtitlenumber = 0;




        }


        /// <summary>
        /// Loads graphics content for this screen. The background texture is quite
        /// big, so we use our own local ContentManager to load it. This allows us
        /// to unload before going from the menus into the game itself, wheras if we
        /// used the shared ContentManager provided by the Game class, the content
        /// would remain loaded forever.
        /// </summary>
        public override void LoadContent()
        {
            // The null check keeps a second LoadContent call from creating another manager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");





            // Any load failure is swallowed, so a missing sound asset does not stop the splash
            // from showing.
            try
            {
                t2b = content.Load<SoundEffect>("Audio2/Misc/t2b");
            }
            catch (Exception)
            {
            }


            pelvinex = content.Load<Texture2D>("Graphics/Titles/pelvinex");
            pyramid = content.Load<Texture2D>("Graphics/Titles/pyramid");
            shuttle = content.Load<Texture2D>("Graphics/Titles/shuttle");


            educationalsotfwaretext = content.Load<Texture2D>("Graphics/Titles/educational sotfware text");
            educationalsotfwarebox1 = content.Load<Texture2D>("Graphics/Titles/educational sotfware box 1");
            educationalsotfwarebox2 = content.Load<Texture2D>("Graphics/Titles/educational sotfware box 2");

        }




        /// <summary>
        /// Convert a block of text into a bunch of lines that can be
        /// individually draw to the screen without wrapping.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');


            foreach (string word in wordArray)
            {
                // Greedy wrapping that splits on single spaces. It checks the current line plus
                // the next word, times scale, against the box width, and moves to a new line when
                // that would overflow.
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    // When the first word alone is too wide, this adds an empty line before it.
                    // Every line keeps a trailing space.
                    returnString = returnString + line + '\n';
                    line = string.Empty;
                }

                line = line + word + ' ';
            }

            return returnString + line;
        }


        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {


            // The flag makes the sound start on the first Update only.
            if (!startaudio)
            {
                startaudio = true;



                try
                {
                    // Arguments are volume, pitch and pan: half the global effects volume, normal
                    // pitch, centered.
                    t2b.Play(0.5f * Global.SoundEffectsVolume, 0.0f, 0.0f);

                }
                catch (Exception)
                {
                }
            }


            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);


            // The timer is clamped at zero and reset to readspeed, not carried over, so there is
            // at most one step per Update. It starts at 5, so the steps happen at about 5 s, 8.1 s
            // and 11.2 s.
            subtitletimer = Math.Max(0.0f, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                // On the third step the index would pass the last subtitle, so it is pulled back
                // to stay in range. The follow-up screen is then added and this one exits.
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber--;



                    // The global flag decides which background screen comes next. Both are created
                    // with false.
                    if (Global.HIZBOLLIAMODE)
                        ScreenManager.AddScreen(new HizbolliaBackgroundScreen(false), null);
                    else
                        ScreenManager.AddScreen(new BackgroundScreen(false), null);



                    ExitScreen();
                }
            }

            // The frame animation runs before the box update, so the frame-12 setup is used in the
            // same Update.
            UpdateAnimation(gameTime);
            UpdateBoxAnimation(gameTime);


            float delta2 = (float)gameTime.ElapsedGameTime.TotalSeconds;


            // Moves the shuttle by velocity times elapsed seconds. Velocity is zero until frame
            // 12, then 400 px/s to the right.
            shuttlePosition = shuttlePosition + shuttleDirection * delta2;
        }





        private void UpdateBoxAnimation(GameTime gameTime)
        {
            float delta2 = (float)gameTime.ElapsedGameTime.TotalSeconds;

            switch (boxstate)
            {
                case BoxState.drawnothing:
                    break;

                case BoxState.toplineexpands:
                    // The int cast drops fractions, so growth comes in whole pixels each update.
                    // For example, at 60 fps, 250 × 1/60 ≈ 4.17 gives 4 pixels.
                    esbox1Source.Width += (int)(boxspeed * delta2);

                    if (esbox1Source.Width > 200)
                    {
                        esbox1Source.Width = 200;
                        boxstate = BoxState.rightlineexpands;
                    }

                    break;

                case BoxState.rightlineexpands:
                    esbox1Source.Height += (int)(boxspeed * delta2);
                    if (esbox1Source.Height > 32)
                    {
                        esbox1Source.Height = 32;
                        boxstate = BoxState.bottomlineexpands;
                    }
                    break;

                case BoxState.bottomlineexpands:
                    // The second half of the outline grows in the same way as the first, and is
                    // clamped to the 200 by 32 texture.
                    esbox2Source.Width += (int)(boxspeed * delta2);

                    if (esbox2Source.Width > 200)
                    {
                        esbox2Source.Width = 200;
                        boxstate = BoxState.leftlinexpands;
                    }
                    // Moving X left as the width grows shows the right part of the texture. Draw
                    // anchors this sprite at its bottom-right corner, so the line appears to grow
                    // leftward.
                    esbox2Source.X = 200 - esbox2Source.Width;


                    break;

                case BoxState.leftlinexpands:
                    esbox2Source.Height += (int)(boxspeed * delta2);
                    if (esbox2Source.Height > 32)
                    {
                        esbox2Source.Height = 32;
                        boxstate = BoxState.drawall;
                    }
                    // Same as X, but vertical: the bottom rows are shown and anchored at the
                    // bottom, so the left line grows upward.
                    esbox2Source.Y = 32 - esbox2Source.Height;

                    break;

                case BoxState.drawall:

                    break;
            }


        }


        private void UpdateAnimation(GameTime gameTime)
        {
            // The first tick comes after 1.25 s and sets frame 1. Frames 1 to 11 then follow every
            // 0.2 s. From frame 12 on the interval is 0.2/3 s, so frame 12 lands near 3.45 s and
            // frame 45 about 2.2 s later.
            animationtimer = Math.Max(0.0f, animationtimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (animationtimer == 0)
            {
                animationtimer = animationspeed;
                animationframe++;
                // This checks the frame after the increment, so the faster interval starts from
                // frame 12.
                if (animationframe > 11)
                    animationtimer = animationspeed / 3.0f;


                switch (animationframe)
                {
                    case 0:
                        pelvinexSource = new Rectangle(0, 32, 200, 0);

                        pyramidSource = new Rectangle(0, 40, 80, 0);
                        break;

                    case 1:
                        pelvinexSource = new Rectangle(0, 32, 200, 0);
                        pyramidSource = new Rectangle(0, 40, 80, 0);
                        break;

                    case 2:
                        // Each frame lowers Y by 4 and raises height by 4, showing more of the
                        // texture's bottom rows. The sprite is drawn with its origin at the bottom
                        // center, so it seems to rise out of a fixed baseline. For pelvinex, frame
                        // 9 reaches the full 32 rows; the pyramid reaches its full 40 rows at
                        // frame 11.
                        pelvinexSource = new Rectangle(0, 28, 200, 4);
                        pyramidSource = new Rectangle(0, 36, 80, 4);
                        break;

                    case 3:
                        pelvinexSource = new Rectangle(0, 24, 200, 8);
                        pyramidSource = new Rectangle(0, 32, 80, 8);
                        break;

                    case 4:
                        pelvinexSource = new Rectangle(0, 20, 200, 12);
                        pyramidSource = new Rectangle(0, 28, 80, 12);
                        break;

                    case 5:
                        pelvinexSource = new Rectangle(0, 16, 200, 16);
                        pyramidSource = new Rectangle(0, 24, 80, 16);
                        break;

                    case 6:
                        pelvinexSource = new Rectangle(0, 12, 200, 20);
                        pyramidSource = new Rectangle(0, 20, 80, 20);
                        break;

                    case 7:
                        pelvinexSource = new Rectangle(0, 8, 200, 24);
                        pyramidSource = new Rectangle(0, 16, 80, 24);
                        break;

                    case 8:
                        pelvinexSource = new Rectangle(0, 4, 200, 28);
                        pyramidSource = new Rectangle(0, 12, 80, 28);
                        break;

                    case 9:
                        pelvinexSource = new Rectangle(0, 0, 200, 32);

                        pyramidSource = new Rectangle(0, 8, 80, 32);
                        break;

                    case 10:
                        pelvinexSource = new Rectangle(0, 0, 200, 32);

                        pyramidSource = new Rectangle(0, 4, 80, 36);
                        break;

                    case 11:
                        pelvinexSource = new Rectangle(0, 0, 200, 32);
                        pyramidSource = new Rectangle(0, 0, 80, 40);
                        break;

                    // Frame 12 starts the shuttle, seeds both outline halves with thin strips and
                    // starts the box state machine. It also makes the text and box visible by
                    // giving them opaque colors.
                    case 12:
                        shuttleDirection = new Vector2(400f, 0);

                        esbox1Source = new Rectangle(0, 0, 0, 5);
                        esbox2Source = new Rectangle(0, 30, 0, 2);

                        boxstate = BoxState.toplineexpands;

                        educationalsotfwaretextColor = Color.Turquoise;
                        educationalsotfwareboxColor = Color.White;

                        break;

                    // Frames after 45 match no case, so nothing else changes once "Presents"
                    // becomes visible.
                    case 45:
                        presentstextColor = Color.White;

                        break;



                }




            }






        }

        #endregion

        #region Handle Input


        /// <summary>
        /// Input is ignored while the splash screen plays.
        /// </summary>
        public override void HandleInput(InputState input)
        {
        }


        /// <summary>
        /// Cancelling does nothing on the splash screen.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
        }



        /// <summary>
        /// Selecting an entry does nothing on the splash screen.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
        }




        #endregion

        #region Update and Draw




        /// <summary>
        /// This is the main draw method for the splash screen
        /// </summary>
        /// <param name="gameTime">provides the game time information</param>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Create a camera view matrix based on the current screenZoom and cameraPosition.
            Matrix cameraMatrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0));
            cameraMatrix *= Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            // With FrontToBack sorting, lower depths are drawn first. The black backdrop at -99
            // goes under everything, the pyramid (9999.4) goes under pelvinex (9999.5), and the
            // shuttle (9999.6) goes on top.
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, cameraMatrix);


            // Shared anchor point for the scene: the viewport center, raised by 10 pixels.
            Vector2 origin = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, (spriteBatch.GraphicsDevice.Viewport.Height / 2) - 10f);





            // Bottom-center origins keep each revealing sprite fixed at its bottom edge while its
            // source height grows.
            Vector2 origin2 = new Vector2((float)pelvinexSource.Width / 2, (float)pelvinexSource.Height);
            Vector2 origin3 = new Vector2((float)pyramidSource.Width / 2, (float)pyramidSource.Height);
            Vector2 origin4 = new Vector2((float)(shuttleSource.Width / 2), (float)(shuttleSource.Height / 2));
            Vector2 origin5 = new Vector2((float)estextSource.Width / 2, (float)estextSource.Height);
            Vector2 nuetralorigin = new Vector2(0f, 0f);
            // Bottom-right origin, which goes with the X and Y changes in UpdateBoxAnimation.
            Vector2 origin6 = new Vector2((float)esbox2Source.Width, (float)esbox2Source.Height);



            // Stretches a 1×1 texel of the pixel sheet over the whole viewport to make a black
            // backdrop.
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(0, 0, 1, 1), Color.Black, 0.0f, new Vector2(0f, 0f), SpriteEffects.None, -99f);





            spriteBatch.Draw(pelvinex, origin + new Vector2(0, -20), pelvinexSource, pelvinexColor * TransitionAlpha,
                rotation, origin2, scale, SpriteEffects.None, 9999.5F);

            spriteBatch.Draw(pyramid, origin + new Vector2(0, -20), pyramidSource, pyramidColor * TransitionAlpha,
                rotation, origin3, scale, SpriteEffects.None, 9999.4F);

            spriteBatch.Draw(shuttle, shuttlePosition, shuttleSource, shuttleColor * TransitionAlpha,
                rotation, origin4, scale * 1.5f, SpriteEffects.None, 9999.6F);



            // Top-left origin, so this half grows right and down. At scale 4 the full 200×32
            // source covers 800×128 pixels, from x -400 to +400 and y -8 to 120 relative to the
            // anchor.
            spriteBatch.Draw(educationalsotfwarebox1, origin + new Vector2(-400, -8), esbox1Source, educationalsotfwareboxColor * TransitionAlpha,
                rotation, nuetralorigin, scale, SpriteEffects.None, 9999.5F);

            // Anchored at (+400, +120), the bottom-right corner of the span covered by the first
            // half. When complete, the two halves meet to close the outline.
            spriteBatch.Draw(educationalsotfwarebox2, origin + new Vector2(400, 120), esbox2Source, educationalsotfwareboxColor * TransitionAlpha,
                rotation, origin6, scale, SpriteEffects.None, 9999.5F);

            spriteBatch.Draw(educationalsotfwaretext, origin + new Vector2(0, 120), estextSource, educationalsotfwaretextColor * TransitionAlpha,
                rotation, origin5, scale, SpriteEffects.None, 9999.5F);



            // Centered by subtracting half the measured string width. Its color is multiplied by
            // TransitionAlpha like the sprites, so it fades with the screen.
            spriteBatch.DrawString(font, "Presents", origin + new Vector2(-1.0f * (font.MeasureString("Presents").X / 2.0f), 150.0f), presentstextColor * TransitionAlpha);



            spriteBatch.End();




            cameraMatrix = Matrix.CreateScale(new Vector3(1, 1, 0));
            cameraMatrix *= Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, cameraMatrix);



            spriteBatch.End();



            base.Draw(gameTime);




        }



        /// <summary>
        /// Order of the outline drawing: top edge, right edge, bottom edge growing leftward, left
        /// edge growing upward, then hold.
        /// </summary>
        private enum BoxState
        {
            drawnothing,
            toplineexpands,
            rightlineexpands,
            bottomlineexpands,
            leftlinexpands,
            drawall
        }
        /// <summary>
        /// Current outline state, advanced by UpdateBoxAnimation and started by frame 12 of
        /// UpdateAnimation.
        /// </summary>
        private BoxState boxstate;
        private float boxspeed;






        List<string> subtitles = new List<string>();
        int subtitlenumber = 0;
        /// <summary>
        /// First subtitle step after 5 s, then one every readspeed seconds.
        /// </summary>
        float subtitletimer = 5f;
        float readspeed = 3.1f;

        private float screenzoom = 1f;
        private Vector2 cameraPosition = new Vector2(0f, 0f);

        private Color pelvinexColor = new Color(255, 128, 0);
        private Color pyramidColor = new Color(66, 33, 0);
        private Color shuttleColor = Color.White;
        private Color educationalsotfwaretextColor = Color.Transparent;
        private Color educationalsotfwareboxColor = Color.Transparent;
        private Color presentstextColor = Color.Transparent;


        /// <summary>
        /// Screen coordinates, not relative to the centered anchor. The shuttle starts off-screen
        /// to the left.
        /// </summary>
        private Vector2 shuttlePosition = new Vector2(-200f, 280f);
        private Vector2 shuttleDirection = new Vector2(0f, 0f);




        /// <summary>
        /// Applied to every sprite, and multiplied by a further 1.5 for the shuttle.
        /// </summary>
        private float scale = 4f;

        private float animationspeed = 0.2f;
        /// <summary>
        /// Initial delay before the first animation frame. Afterwards the timer resets to
        /// animationspeed, or a third of it.
        /// </summary>
        private float animationtimer = 1.25f;
        private int animationframe = 0;


        private bool startaudio = false;


        /// <summary>
        /// Zero-height rectangles keep both sprites invisible until the animation frames give them
        /// height.
        /// </summary>
        Rectangle pelvinexSource = new Rectangle(0, 32, 0, 0);
        Rectangle pyramidSource = new Rectangle(0, 64, 80, 0);
        Rectangle shuttleSource = new Rectangle(0, 0, 41, 20);


        Rectangle estextSource = new Rectangle(0, 0, 200, 32);
        /// <summary>
        /// Empty until frame 12 sets the starting strips for the outline.
        /// </summary>
        Rectangle esbox1Source = new Rectangle(0, 0, 0, 0);
        Rectangle esbox2Source = new Rectangle(0, 0, 0, 0);
        #endregion
    }
}
