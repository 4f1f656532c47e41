/*
 * Plays a scripted cutscene as a menu screen. Update moves an integer state through timed stages,
 * and Draw renders the scene from the fields those stages change. In order, two dialogue lines
 * appear and fade, the background scrolls one screen width, and a mothership zooms in. It then
 * lowers a tractor beam, lifts a figure off the top of the screen, retracts the beam and shrinks
 * away. Stage timers count down in milliseconds of elapsed game time, while several fades and
 * moves step by a fixed amount per update, so their speed follows the frame rate. After the last
 * stage the screen exits and starts the SpinnerStuck cutscene, passing on whether skipping is
 * allowed.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using EasyStorage;

namespace TaskForce
{
    /// <summary>
    /// Built on MenuScreen so the optional skip entry goes through the base menu input, while
    /// Update and Draw add the scripted scene.
    /// </summary>
    class CutSceneChopChopDefeated : MenuScreen
    {
        ContentManager content;

        CharacterAnimation animationCHOPCHOP;

        CutSceneAnimation chopchop;
        Vector2 chopchopPosition;

        bool LoadMainMenuScreen;
        bool StopMusic;

        bool playtransformsound;
        bool playshiparrivesound;

        /// <summary>
        /// Opacity multiplier for the two dialogue lines; Draw reads it only while state is below
        /// 5.
        /// </summary>
        float FadeAlpha;

        /// <summary>
        /// Opacity of the black overlay and the shaking sprite drawn over the lifted figure; state
        /// 6 raises it to 0.75.
        /// </summary>
        float TheyLiveAlpha;
        /// <summary>
        /// Opacity of the mothership's yellow light and of the tractor beam. It stays 0 until state
        /// 5, then moves by MotherShipAlphaDirection each update, reversing at the ends.
        /// </summary>
        float MotherShipAlpha;
        float MotherShipAlphaDirection;
        /// <summary>
        /// Horizontal scroll in pixels applied to the backgrounds and scene sprites; state 5 clamps
        /// it to the viewport width.
        /// </summary>
        int xscrolloffset;
        /// <summary>
        /// Scale for the 104 pixel wide beam sprite, so the beam is 1248 pixels wide on screen.
        /// </summary>
        int tractorbeamzoom;
        /// <summary>
        /// Visible beam height in source pixels, from 0 to 46. Draw uses it for both source and
        /// destination height, so increasing it reveals the beam from the top down.
        /// </summary>
        int tractorbeamheight;


        /// <summary>
        /// Frame 0 to 2 of the lifted figure; each frame is a 100 pixel wide column of the sheet.
        /// </summary>
        int MissFistPuncherFrameIndex;
        float MissFistPuncherAnimationSpeed;
        float MissFistPuncherAnimationTimer;
        /// <summary>
        /// Vertical offset of the figure, added to the building anchor; state 9 lowers it from -250
        /// to below -1000 to carry it off the top.
        /// </summary>
        int MissFistPuncherY;
        float MissFistPuncherShadowAlpha;


        float chopchopZoom;

        float bouncetimer;

        int bouncestate;

        /// <summary>
        /// Current stage, 0 to 13. Update handles one stage per call, and Draw reads it to decide
        /// which dialogue lines appear.
        /// </summary>
        int state;

        bool skippable;

        bool KeyBoardOnly;

        /// <summary>
        /// Milliseconds left in the current stage; each transition reloads it.
        /// </summary>
        float introtimer;

        /// <summary>
        /// Milliseconds until the next mothership zoom step.
        /// </summary>
        float titletimer;
        /// <summary>
        /// Mothership and top panel scale, from 0 to 2; at 0 both rectangles have no size.
        /// </summary>
        float titlezoom;

        public CutSceneChopChopDefeated(bool skippable)
            : base("")
        {
            LoadMainMenuScreen = false;
            StopMusic = false;

            playtransformsound = false;
            playshiparrivesound = false;

            FadeAlpha = 1f;

            TheyLiveAlpha = 0f;
            MotherShipAlpha = 0f;
            MotherShipAlphaDirection = 0.05f;
            xscrolloffset = 0;
            tractorbeamzoom = 12;
            tractorbeamheight = 0;


            MissFistPuncherFrameIndex = 0;
            MissFistPuncherAnimationSpeed = 500;
            MissFistPuncherAnimationTimer = 0;
            MissFistPuncherY = -250;
            MissFistPuncherShadowAlpha = 1;


            chopchopZoom = 8f;

            bouncetimer = 300;

            bouncestate = 0;

            state = 0;

            this.skippable = true;

            KeyBoardOnly = false;

            introtimer = 1000;
            titletimer = 0.1f;
            titlezoom = 0;

            // Keyboard mode is chosen only when none of the four logical gamers' pads reports
            // connected. It replaces the A button picture in Draw with a skip text naming the
            // keyboard binding.
            GamePadState gps1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gps2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gps3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gps4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!gps1.IsConnected && !gps2.IsConnected && !gps3.IsConnected && !gps4.IsConnected)
                KeyBoardOnly = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);

            TransitionOffTime = TimeSpan.FromSeconds(0.5);

            // This assigns the parameter, not the field, so in debug mode the assignment below
            // always makes the scene skippable.
            if (Global.DebugMode)
                skippable = true;

            this.skippable = skippable;
            string menuentry = "SKIP";
            if (KeyBoardOnly)
                menuentry = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";
            // Selecting the entry runs OnCancel, which only acts when skippable. The entry is
            // added only in that case, so a non-skippable scene shows no menu entry.
            MenuEntry SkipMenuEntry = new MenuEntry(menuentry);
            SkipMenuEntry.Selected += OnCancel;
            if(skippable)
                MenuEntries.Add(SkipMenuEntry);

            // Sets the AccessedVillageAfterShrink condition for the first player as soon as the
            // screen is built, whether or not the scene is later skipped.
            Global.playerglobals[0].GameConditions[(int)GameCondition.AccessedVillageAfterShrink] = 1;

            Global.FillRandom();

            // Derives TitleStartY from the title-safe height plus the forced offset, then moves it
            // 50 pixels up; Draw positions the A button image from it.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;
        }

        public override void LoadContent()
        {
            // The manager is created once and reused if LoadContent runs again; UnloadContent
            // releases what was loaded through it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            // This is the animation Draw renders beside the hideout sign.
            animationCHOPCHOP = new CharacterAnimation(content, 6.0f, 14, true, 17);

            chopchop = new CutSceneAnimation(0, 2, 1.0f);
            chopchopPosition = new Vector2(450, 280);
            chopchop.PlayAnimation(6);
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        /// <summary>
        /// Cancel input is ignored unless skippable, so a non-skippable scene can only end through
        /// state 12.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            if (skippable)
            {
                base.OnCancel(playerIndex);
            }
        }

        /// <summary>
        /// Menu selection is gated the same way as cancel.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (skippable)
            {
                base.OnSelectEntry(entryIndex, playerindex);
            }
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Flips bouncestate between 0 and 1 every 300 ms of game time.
            bouncetimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (bouncetimer <= 0)
            {
                if (bouncestate == 0)
                    bouncestate = 1;
                else
                    bouncestate = 0;
                bouncetimer = 300;
            }

            if (state < 5)
                chopchopZoom += 0.01f;
            
            if (state >= 5)
            {
                // Ping-pong fade: starting at 0 with step 0.05, the value climbs to about 1, then
                // one more step passes 1 and the direction becomes -0.05. The value can therefore
                // overshoot each end by up to one step before turning.
                MotherShipAlpha += MotherShipAlphaDirection;
                if (MotherShipAlphaDirection < 0)
                {
                    if (MotherShipAlpha < 0)
                        MotherShipAlphaDirection *= -1;
                }
                else if (MotherShipAlpha > 1)
                    MotherShipAlphaDirection *= -1;


                // Advances the figure's frame once more than 500 ms have built up. Resetting to 0
                // drops any leftover time, and frame 2 wraps to 0.
                MissFistPuncherAnimationTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (MissFistPuncherAnimationTimer > MissFistPuncherAnimationSpeed)
                {
                    MissFistPuncherAnimationTimer = 0;
                    MissFistPuncherFrameIndex++;
                    if (MissFistPuncherFrameIndex > 2)
                        MissFistPuncherFrameIndex = 0;
                }
            }

            // Stages 0 to 3 are plain waits of 1000, 300, 300 and 700 ms. Draw shows the first
            // dialogue line from stage 1 and the second from stage 2.
            if (state == 0)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    state = 1;
                    introtimer = 300;
                }
            }
            else if (state == 1)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    state = 2;
                    introtimer = 300;
                }
            }
            else if (state == 2)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    state = 3;
                    introtimer = 700;
                }
            }
            else if (state == 3)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    state = 4;
                    introtimer = 2000;
                    // Resets FadeAlpha so both lines start fully opaque when the stage 4 fade
                    // begins.
                    FadeAlpha = 1;
                }
            }
            else if (state == 4)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (FadeAlpha > 0)
                    FadeAlpha -= (gameTime.ElapsedGameTime.Milliseconds * .0005f);
                if (FadeAlpha < 0)
                    FadeAlpha = 0;
                if (introtimer <= 0)
                {
                    state = 5;
                    introtimer = 2000;
                    // FadeAlpha is set back to 1, but from stage 5 on Draw no longer shows the
                    // dialogue lines.
                    FadeAlpha = 1;
                }
            }
            else if (state == 5)
            {
                if (FadeAlpha > 0)
                    FadeAlpha -= (gameTime.ElapsedGameTime.Milliseconds * .0005f);
                if (FadeAlpha < 0)
                    FadeAlpha = 0;
                var viewport = ScreenManager.GraphicsDevice.Viewport;
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                // introtimer was just set to 2000 or 10, so this test passes on every update and
                // the scroll advances 20 pixels per frame. With a 1280 pixel wide viewport, that
                // takes 64 updates.
                if (introtimer <= 100000)
                {
                    xscrolloffset = Math.Min(xscrolloffset+20, viewport.Width);
                    // Math.Min clamps the last step, so the offset lands exactly on the width and
                    // this equality test can succeed.
                    if (xscrolloffset == viewport.Width)
                    {
                        state = 6;
                        introtimer = 2000;
                    }
                    else
                        introtimer = 10;
                }
            }
            else if (state == 6)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    // The flag makes the sound play once, even though this branch runs every
                    // update until the overlay reaches 0.75.
                    if (!playtransformsound)
                    {
                        playtransformsound = true;
                        Global.ScreenManager.PlaySound(Global.ScreenManager.alientransform, 0.5f * Global.SoundEffectsVolume * 1.0f, 0f, 0f, false, false, false, false);
                    }
                    // At 0.007 per update the overlay needs about 108 updates to pass 0.75.
                    if (TheyLiveAlpha < 0.75f)
                        TheyLiveAlpha += .007f;
                    else
                    {
                        state = 7;

                        introtimer = 10;
                        Global.ScreenManager.PlaySound(Global.ScreenManager.shiparrives, 0.5f * Global.SoundEffectsVolume * 1.0f, 0f, 0f, false, false, false, false);
                    }
                }
            }
            else if (state == 7)
            {
                if (TheyLiveAlpha < 0.75f)
                    TheyLiveAlpha += .01f;
                titletimer -= gameTime.ElapsedGameTime.Milliseconds;
                // titletimer starts at 0.1, so the first zoom step happens at once; later steps
                // are at least 20 ms apart. Steps of 0.03 need about 67 steps to reach 2.
                if (titletimer <= 0)
                {
                    titlezoom += 0.03f;
                    // Uses >= because repeatedly adding 0.03 as a float does not land exactly on
                    // 2.
                    if (titlezoom >= 2)
                    {
                        Global.ScreenManager.PlaySound(Global.ScreenManager.tractorbeamon, 0.25f * Global.SoundEffectsVolume * 1.0f, 0f, 0f, false, false, false, false);
                        state = 8;
                    }
                    else
                        titletimer = 20;
                }
            }
            else if (state == 8)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    introtimer = 100;
                    // Every 100 ms the beam grows by 2: heights 2 to 46 take 23 steps, and the
                    // 24th step gives 48, which is clamped back to 46.
                    tractorbeamheight+=2;
                    if (tractorbeamheight > 46)
                    {
                        tractorbeamheight = 46;
                        introtimer = 500;
                        state = 9;
                        Global.ScreenManager.PlaySound(Global.ScreenManager.tractorbeam, 0.5f * Global.SoundEffectsVolume * 1.0f, 0f, 0f, false, false, false, false);
                    }
                }
            }
            else if (state == 9)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                // introtimer is not reloaded here, so once the 500 ms wait ends the figure rises 4
                // pixels on every update. Going from -250 to below -1000 takes 189 updates, and
                // the shadow fades by 0.01 per update, reaching about 0 after 100.
                if (introtimer <= 0)
                {
                    MissFistPuncherY -= 4;
                    if (MissFistPuncherY < -1000)
                    {
                        state = 10;
                        introtimer = 100;
                    }
                    if (MissFistPuncherShadowAlpha > 0)
                        MissFistPuncherShadowAlpha -= .01f;
                }
            }
            else if (state == 10)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    introtimer = 100;
                    tractorbeamheight-=2;
                    // The equality test works because the height starts at 46, an even number, and
                    // drops by 2. It reaches exactly 0 after 23 steps of 100 ms.
                    if (tractorbeamheight == 0)
                    {
                        introtimer = 500;
                        state = 11;
                        Global.ScreenManager.PlaySound(Global.ScreenManager.shipdeparts, 0.5f * Global.SoundEffectsVolume * 1.0f, 0f, 0f, false, false, false, false);
                    }
                }
            }
            else if (state == 11)
            {
                // titletimer was left at or below 0 when stage 7 ended, so shrinking starts
                // immediately and steps by 0.03 at least 20 ms apart until the zoom is 0 or less.
                titletimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (titletimer <= 0)
                {
                    titlezoom -= 0.03f;
                    if (titlezoom <= 0)
                    {
                        state = 12;
                    }
                    else
                        titletimer = 20;
                }
            }
            else if (state == 12)
            {
                // No branch handles state 13, so the exit and the next cutscene start happen only
                // once while the screen transitions off.
                ExitScreen();
                Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), (int)CutSceneAnimationType.SpinnerStuck, skippable);
                state = 13;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // titlepos is used only for the A button image.
            float titlex = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float titley = 250;

            Vector2 titlepos = new Vector2(titlex, titley);

            // Animate the transition.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // During transitions the button slides left by up to 200 pixels. TransitionPosition is
            // squared, so the movement starts slowly.
            titlepos.X -= transitionOffset * 200;

            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;
            Viewport viewport = this.ScreenManager.GraphicsDevice.Viewport;
            int titlewidth = (int)(viewport.Width * 0.75f * titlezoom);
            int titleheight = (int)(viewport.Height * 0.5f * titlezoom);
            int toppaneldecorwidth = (int)(viewport.Width * 0.65f * titlezoom);
            int toppaneldecorheight = (int)(viewport.Height * 0.4f * titlezoom);
            // At titlezoom 2 the mothership is 1.5 viewport widths wide, centred, with its top at
            // 94 - 420 = -326. The panel's top works out to 94 + 100 × titlezoom.
            Rectangle mothership = new Rectangle((int)(viewport.Width * 0.5f - titlewidth * 0.5f), 94 - (int)(210 * titlezoom), titlewidth, titleheight);
            Rectangle toppaneldecor = new Rectangle((int)(viewport.Width * 0.5f - toppaneldecorwidth * 0.5f), 94 - (int)(100 * titlezoom) + (int)(200 * titlezoom), toppaneldecorwidth, toppaneldecorheight);
            // The beam is centred at a fixed top of 140: its left edge is half the viewport width
            // minus 624, and its height is tractorbeamheight × 12.
            Rectangle tractorbeam = new Rectangle((int)(viewport.Width * 0.5f - 104*tractorbeamzoom*0.5f), 140, 104 * tractorbeamzoom, tractorbeamheight*tractorbeamzoom);
            Matrix projection = Matrix.CreateScale(new Vector3(1f, 1f, 1f)) *
                Matrix.CreateTranslation(0f, 0f, 0f);

            // Immediate mode draws sprites in call order, so each later draw covers earlier ones
            // and the layer depth arguments do not reorder them; the projection is an identity
            // matrix.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, projection);

            // Fills the whole viewport with black by stretching a single texel tinted black.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1952, 0, 1, 1), Color.Black, 0f, new Vector2(0, 0), SpriteEffects.None, -1009); 

            // Two copies of the 1848 pixel background sit side by side, the second directly left
            // of the first. As xscrolloffset grows, the left copy slides into view.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(xscrolloffset, 0, 1848, viewport.Height), new Rectangle(401, 988, 462, 180), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(-1848 + xscrolloffset, 0, 1848, viewport.Height), new Rectangle(401, 988, 462, 180), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));

            int buildingspritesheetvalue = 120;
            // This anchor starts one viewport width to the left and reaches its final place when
            // xscrolloffset equals the width. The lifted figure, its shadow, its black overlay and
            // the shaking sprite are placed from it.
            Vector2 buildingspritesheetpos = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + (buildingspritesheetvalue / 2) + 50 - viewport.Width + xscrolloffset, ((int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.5) + (buildingspritesheetvalue) + 100));
            // This anchor starts on screen and moves right as the scroll grows, taking the
            // crouching sprites, hideout, text and animation off to the right.
            Vector2 buildingspritesheetpos2 = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + (buildingspritesheetvalue / 2) + 50 + xscrolloffset, ((int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.5) + (buildingspritesheetvalue) + 80));
            //chop chop hanging crouching
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], buildingspritesheetpos2 - new Vector2(40, 70), new Rectangle(473, 1388, 19, 27), Color.White, 0, new Vector2(9, 27), 4, SpriteEffects.None, 1f);
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], buildingspritesheetpos2 - new Vector2(40 + 80, 70), new Rectangle(473, 1388, 19, 27), Color.White, 0, new Vector2(9, 27), 4, SpriteEffects.None, 1f);
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], buildingspritesheetpos2 - new Vector2(40 + 160, 70), new Rectangle(473, 1388, 19, 27), Color.White, 0, new Vector2(9, 27), 4, SpriteEffects.None, 1f);
            //hideout
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, buildingspritesheetpos2 + new Vector2(650, -350), new Rectangle(1171, 983, 96, 23), Color.White, 0, new Vector2(48, 23), 4, SpriteEffects.None, 1f);
            //text
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)buildingspritesheetpos2.X + 480, (int)buildingspritesheetpos2.Y + 100-80, 148, 36), new Rectangle(1040, 656, 37, 9), Color.White*TransitionAlpha*0.5f);
            //chopchop
            animationCHOPCHOP.Draw(gameTime, spriteBatch, buildingspritesheetpos2 + new Vector2(480, 60));

            // The panel scales with titlezoom, so it appears and disappears together with the
            // mothership. After it come the figure's shadow at a fixed height and the figure
            // following MissFistPuncherY. Then the same frame is drawn again tinted black at twice
            // TheyLiveAlpha, followed by a sprite offset by a fresh random jitter each draw.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, toppaneldecor, new Rectangle(612, 750, 231, 45),
                new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));



            //pilot downward shadow 
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)buildingspritesheetpos.X + 125 - 50, (int)buildingspritesheetpos.Y + 130 - 380, 600, 330), new Rectangle(965, 1040, 100, 55),
                Color.White * MissFistPuncherShadowAlpha);

            //pilot dead
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)buildingspritesheetpos.X + 125 - 50, (int)buildingspritesheetpos.Y + MissFistPuncherY, 600, 330), new Rectangle(864+100*MissFistPuncherFrameIndex, 983, 100, 55),
                Color.White * TransitionAlpha);


            //2d black fill in the white empty spaces
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)buildingspritesheetpos.X + 125 - 50, (int)buildingspritesheetpos.Y + MissFistPuncherY, 600,330),  new Rectangle(864 + 100 * MissFistPuncherFrameIndex, 983, 100, 55),
                Color.Black*TheyLiveAlpha*2);

            //they live!!!  shaking
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2((int)buildingspritesheetpos.X + 125 - 50, (int)buildingspritesheetpos.Y + MissFistPuncherY) + new Vector2((50 - Global.GetRandom()) / 25f, (50 - Global.GetRandom()) / 25f), new Rectangle(864, 1040, 100, 55),
                Color.White * TheyLiveAlpha, 0, new Vector2(0, 0), 6, SpriteEffects.None, 1f);

            //mothership tractor beam
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, tractorbeam, new Rectangle(1066, 1040, 104, tractorbeamheight),
                new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha)*MotherShipAlpha*0.5f);

            //mothership red light UFO
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, mothership, new Rectangle(864, 1096, 283, 131),
                new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));

            //mothership yellow light UFO
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, mothership, new Rectangle(1146, 1096, 283, 131),
                new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha) * MotherShipAlpha);

            // The dialogue lines appear only in stages 1 to 4 and fade with FadeAlpha.
            if (state < 5)
            {
                if(state > 0)
                    spriteBatch.DrawString(Global.ScreenManager.Font, "You fool!", new Vector2(viewport.Width / 2 - 250, viewport.Height / 2 - 50), Color.White*FadeAlpha);
                if (state > 1)
                    spriteBatch.DrawString(Global.ScreenManager.Font, "THEY'll escape!", new Vector2(viewport.Width / 2 - 175, viewport.Height / 2), Color.White * FadeAlpha);
            }

            // The A button picture is drawn only when a pad is connected and the scene is
            // skippable; keyboard players instead see the key name in the skip entry.
            if (!KeyBoardOnly && skippable)
            {

                spriteBatch.Draw(this.ScreenManager.AButtonImage, titlepos + new Vector2(-70, TitleStartY-230), new Rectangle(0, 0, 20, 20), Color.White*TransitionAlpha, 0f,
                    new Vector2(10, 20), 2f, SpriteEffects.None, 0.0f);
            }

            spriteBatch.End();

            // The base menu drawing runs after the scene batch has ended, so it draws over the
            // scene.
            base.Draw(gameTime);
        }
    }
}
