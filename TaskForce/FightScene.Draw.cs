#region File Description
//-----------------------------------------------------------------------------
// Fight Scene that represents a fight screen in the arena
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

using System.IO;
#endregion

namespace TaskForce
{
    partial class FightScene
    {
        #region Rendering
        /// <summary>
        /// Render the whole background image and store it in a Texture and display this texture instead
        /// of drawing the background every time
        /// </summary>
        public void RenderBackground()
        {
            

            // The background is baked once into an offscreen 2048×400 target, so anything beyond
            // 2048 pixels wide or 400 high is cut off; the 400 matches the source-rectangle height
            // used by both background draw paths below.
            RenderTarget2D renderTarget = new RenderTarget2D(screenmanager.GraphicsDevice, 2048, 400);

            screenmanager.GraphicsDevice.SetRenderTarget(renderTarget);
            // Clearing to transparent keeps uncovered pixels see-through, so the Layers drawn in
            // front of the baked texture still show where no background image was painted.
            screenmanager.GraphicsDevice.Clear(Color.Transparent);


            // The scale of 1 and the zero translation put no camera or zoom into the bake, so the
            // texture holds the background at native pixel size with its left edge at level x = 0.
            Matrix scalematriz = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // BackToFront sorting makes the bake honour the layer depths that the background and
            // BackgroundImages give their sprites.
            screenmanager.SpriteBatchRenderer.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, scalematriz);

            // draw all to buffer
            if (background_name != "none")
            {
                // A background name of "none" skips the main picture and bakes only the
                // BackgroundImages; the tint BackgroundColor is baked into the pixels here.
                background = Global.ScreenManager.FightSceneContentManager.Load<Texture2D>(background_name);  
                screenmanager.SpriteBatchRenderer.Draw(background, new Vector2(0f, 0f), BackgroundColor);
            }

            // The images are drawn with false here, while the per-frame DrawBackground path draws
            // the same images with true.
            foreach (BackgroundImage b in BackgroundImages)
                b.Draw(screenmanager.SpriteBatchRenderer, false);
                


            // End flushes the batched sprites into the render target, and resetting the target to
            // null restores the back buffer before the pixels are read back.
            screenmanager.SpriteBatchRenderer.End();
            screenmanager.GraphicsDevice.SetRenderTarget(null);

            Texture2D img = new Texture2D(screenmanager.GraphicsDevice, renderTarget.Width, renderTarget.Height);
            
            
            // The buffer holds one Color per pixel, 2048 × 400 = 819,200 entries, copied from the
            // render target into an ordinary texture.
            Color[] colors = new Color[renderTarget.Height * renderTarget.Width];
            renderTarget.GetData(colors);
            img.SetData(colors);
            // DrawRenderedBackground draws backgroundimage1, so RenderBackground must run before
            // the first Draw, and changes to BackgroundImages only show after another bake.
            backgroundimage1 = img;
        }

        /// <summary>
        /// Draws every background piece each frame straight from the content manager instead of the
        /// baked texture; Draw below uses DrawRenderedBackground instead.
        /// </summary>
        void DrawBackground(GameTime gameTime, SpriteBatch spriteBatch)
        {
            
            foreach (Layer layer in Layers)
                layer.Draw(gameTime, spriteBatch, level, cameraPosition, Color.White, backgroundzoom, 0.0f);

            // The source window starts at the camera's level x divided by backgroundzoom and is
            // one viewport wide in level units divided by backgroundzoom; with cameraPosition 600,
            // backgroundzoom 2, FreeZoom 1.5 and a 1280 viewport it starts at 200 and is 426 wide,
            // and drawn at scale 2 it spans about 853 level units, one full view.
            Rectangle source = new Rectangle((int)((cameraPosition / backgroundzoom) / level.FreeZoom), 0,
                (int)((spriteBatch.GraphicsDevice.Viewport.Width / level.FreeZoom) / backgroundzoom), 400);
            Vector2 origin = new Vector2(0, 0);
            // Dividing cameraPosition by FreeZoom turns it back into level units, so under Draw's
            // camera matrix this position lands on the left screen edge (400 × 1.5 − 600 = 0 in
            // the example above).
            Vector2 position = new Vector2((cameraPosition / level.FreeZoom), 0);
            if (background_name != "none")
            {
                background = Global.ScreenManager.FightSceneContentManager.Load<Texture2D>(background_name);
                // Depth 0.98 puts the background near the back of the BackToFront batch, behind
                // sprites with smaller depths.
                spriteBatch.Draw(background, position, source, backgroundcolor, 0, origin, backgroundzoom, SpriteEffects.None, 0.98f); //origin
            }

            foreach (BackgroundImage b in BackgroundImages)
                b.Draw(spriteBatch, true);


            // Draw Background Objects
            foreach (BackgroundObject backgroundobject in backgroundobjects)
            {
                // Background objects are drawn after the background image, but their own layer
                // depths decide where they end up in the sorted batch.
                backgroundobject.Draw(gameTime, spriteBatch);
            }
        }

        /// <summary>
        /// Rendered Background contains all Layers and Backrgound Images in one texture that is displayed
        /// </summary>
        void DrawRenderedBackground(GameTime gameTime, SpriteBatch spriteBatch)
        {

            // Same as DrawBackground, except that the main picture and all BackgroundImages come
            // from the single baked texture, which saves a draw per image each frame.
            foreach (Layer layer in Layers)
                layer.Draw(gameTime, spriteBatch, level, cameraPosition, Color.White, backgroundzoom, 0.0f);

            Rectangle source = new Rectangle((int)((cameraPosition / backgroundzoom) / level.FreeZoom), 0,
                (int)((spriteBatch.GraphicsDevice.Viewport.Width / level.FreeZoom) / backgroundzoom), 400);
            Vector2 origin = new Vector2(0, 0);
            Vector2 position = new Vector2((cameraPosition / level.FreeZoom), 0);
            
            // The tint is Color.White because BackgroundColor was already applied to the pixels
            // during the bake.
            spriteBatch.Draw(backgroundimage1, position, source, Color.White, 0, origin, backgroundzoom, SpriteEffects.None, 0.98f);
           
            // Draw Background Objects
            foreach (BackgroundObject backgroundobject in backgroundobjects)
            {
                backgroundobject.Draw(gameTime, spriteBatch);
            }
        }

        /// <summary>
        /// Draws the hand and the foreground objects; nothing here starts a batch, so it relies on
        /// the caller's open SpriteBatch.
        /// </summary>
        void DrawForeground(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (hand.IsActive == true)
            {
                // The hand is switched off only when its display time has run out and it is no
                // longer visible; while either still holds, it keeps drawing.
                if ((showhandtime <= 0) && (!hand.IsVisible))
                {
                    hand.IsActive = false;
                }
                else
                {
                    // The countdown only decreases while the hand is drawn and may go below zero;
                    // it is the visibility check above that finally ends the display.
                    showhandtime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                    hand.Draw(gameTime, spriteBatch);
                }
            }
            

            // Draw Foreground Objects
            foreach (ForegroundObject foregroundobject in foregroundobjects)
            {
                foregroundobject.Draw(gameTime, spriteBatch);
                
            }
        }
        
        #endregion

        #region SoccerBaseball
        /// <summary>
        /// Draws a small scoreboard panel with the batted-ball counts of four players and the
        /// batting time; BattedBalls must hold at least four entries.
        /// </summary>
        private void DrawScoreboard(SpriteBatch spriteBatch)
        {
            Color mycolor = Color.White;
            Vector2 v = new Vector2(90, 35);
            string p1 = "P1:" + BattedBalls[0].ToString();
            string p2 = "P2:" + BattedBalls[1].ToString();
            string p3 = "P3:" + BattedBalls[2].ToString();
            string p4 = "P4:" + BattedBalls[3].ToString();
            string t = "TIME:" + BattingTimer.ToString();
            // The black panel is an 80×30 rectangle starting 5 units up and left of the text
            // anchor, at (85, 30), cut from a single pixel of PixelSheet.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)v.X - 5, (int)v.Y - 5, 80, 30), new Rectangle(1, 1, 1, 1), Color.Black, 0.0f, new Vector2(0, 0), SpriteEffects.None, 9998);
            // Every string is scaled to a quarter size, and its origin is the measured text
            // height, so each string sits above its anchor point: the title is offset 10 to the
            // right, P1 and P2 are at +8 and +16 down, P3 and P4 are 50 to the right, and the time
            // is at +24.
            spriteBatch.DrawString(Global.ScreenManager.Font, "SCOREBOARD", v + new Vector2(10, 0), mycolor, 0f, new Vector2(0, Global.ScreenManager.Font.MeasureString(p1).Y), 0.25f, SpriteEffects.None, 9999);
            spriteBatch.DrawString(Global.ScreenManager.Font, p1, v + new Vector2(0, 8), mycolor, 0f, new Vector2(0, Global.ScreenManager.Font.MeasureString(p1).Y), 0.25f, SpriteEffects.None, 9999);
            spriteBatch.DrawString(Global.ScreenManager.Font, p2, v + new Vector2(0, 16), mycolor, 0f, new Vector2(0, Global.ScreenManager.Font.MeasureString(p2).Y), 0.25f, SpriteEffects.None, 9999);
            spriteBatch.DrawString(Global.ScreenManager.Font, p3, v + new Vector2(50, 8), mycolor, 0f, new Vector2(0, Global.ScreenManager.Font.MeasureString(p3).Y), 0.25f, SpriteEffects.None, 9999);
            spriteBatch.DrawString(Global.ScreenManager.Font, p4, v + new Vector2(50, 16), mycolor, 0f, new Vector2(0, Global.ScreenManager.Font.MeasureString(p4).Y), 0.25f, SpriteEffects.None, 9999);
            spriteBatch.DrawString(Global.ScreenManager.Font, t, v + new Vector2(10, 24), mycolor, 0f, new Vector2(0, Global.ScreenManager.Font.MeasureString(t).Y), 0.25f, SpriteEffects.None, 9999);
        }
        #endregion
        /// <summary>
        /// Draws the frame in three SpriteBatch passes that all use the same camera matrix; only
        /// the first pass applies the effect.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The camera is updated first so that the matrix and every position derived from
            // cameraPosition use this frame's values.
            ScrollCamera(spriteBatch.GraphicsDevice.Viewport);

            // The scale of FreeZoom followed by a translation of −cameraPosition means that
            // cameraPosition is in zoomed screen pixels; that is why the other draw code divides
            // it by FreeZoom to get level units.
            Matrix matriz = Matrix.CreateScale(new Vector3(level.FreeZoom, level.FreeZoom, 0)) * Matrix.CreateTranslation(-cameraPosition, -cameraPositionY, 0);//resolution
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, effect, matriz);

            DrawRenderedBackground(gameTime, spriteBatch);

            // Only fight type 59 draws the scoreboard, and it goes through the same camera
            // transform and effect as the background.
            if(this.type==59)
                this.DrawScoreboard(spriteBatch);

            spriteBatch.End();


            // The gameplay sprites share one BackToFront batch, so their layer depths rather than
            // the order of the loops below mainly decide what overlaps what.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matriz);
            foreach (Player player in players)
            {
                player.Draw(gameTime, spriteBatch);
            }

            // Draw AICharacters 

            foreach (AICharacter aicharacter in aicharacters)
            {
                aicharacter.Draw(gameTime, spriteBatch);
            }

            // Draw People
            if (this.TheyLiveVisionOn)
            {
                foreach (Person person in persons)
                {
                    // While TheyLiveVisionOn is set, persons of type 180, 179 or 115 keep their
                    // normal Draw and every other person is drawn with Draw2.
                    if (person.Type == 180 || person.Type == 179 || person.Type == 115)
                        person.Draw(gameTime, spriteBatch);
                    else
                        person.Draw2(gameTime, spriteBatch);
                }
            }
            else
            {
                // Without that vision mode, every person uses the normal Draw.
                foreach (Person person in persons)
                {
                    person.Draw(gameTime, spriteBatch);
                }
            }

            // Draw Normal Objects
            foreach (Object obj in objects)
            {
                obj.Draw(gameTime, spriteBatch);
            }

            // Draw Drones
            foreach (Drone d in drones)
            {
                d.Draw(gameTime, spriteBatch);
            }

            // Draw Traps
            foreach (Trap trap in traps)
            {
                trap.Draw(gameTime, spriteBatch);
            }
            

            // Draw Projectiles
            foreach (Projectile projectile in projectiles)
            {
                projectile.Draw(gameTime, spriteBatch);
            }
            // Draw the particle effects
            foreach (Particle p in particles)
            {
                p.Draw(gameTime, spriteBatch);
            }
            
            // Draw Loot
            foreach (Loot lootitem in loot)
            {
                lootitem.Draw(gameTime, spriteBatch);
            }
            
            // Draw DamagePoints
            foreach (DamagePoints damagepoint in damagepoints)
            {
                damagepoint.Draw(gameTime, spriteBatch);
            }
            // Draw Foreground
            DrawForeground(gameTime, spriteBatch);

            // numOfFrames counts calls to Draw, one per rendered frame.
            numOfFrames++;

           
           
            // Fade picture in
            if (isfading == true)
            {
                // The overlay covers the view from the camera's level position, 10 units taller
                // than ViewportBounds; AlphaBlend uses premultiplied colour, so four equal
                // channels lay white over the scene at opacity myAlpha/255 (128 gives about half
                // white), and the byte casts expect myAlpha within 0–255.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                    new Rectangle((int)(cameraPosition / level.FreeZoom), (int)(cameraPositionY / level.FreeZoom), ViewportBounds.Width,ViewportBounds.Height+10),
                    new Rectangle(1, 1, 1, 1),
                    new Color((byte)myAlpha, (byte)myAlpha, (byte)myAlpha, (byte)myAlpha),
                    0.0f, new Vector2(0, 0), SpriteEffects.None, 9999);
            }
            
            
            spriteBatch.End();

            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matriz); //resolution

            foreach (Object obj in objects) { }
            foreach (Person pers in persons) { }

            spriteBatch.End();
        }




        void ScrollCamera(Viewport viewport)
        {
            // Converts the viewport to level units by dividing by FreeZoom, for example 1280 / 2 =
            // 640 wide, and then moves the camera horizontally toward the average position of the
            // live players.
            float screenwidth = viewport.Width / level.FreeZoom;
            float screenheight = viewport.Height / level.FreeZoom;

            //viewport is the full screen resolution
            //ViewportBounds is the render area in which we want to draw stuff for this screen

            //This is the TitleSafeArea in the actual render pixel space of this screen
            Rectangle titlesafearea1 = new Rectangle(
                    (int)((Global.ForcedTitleSafeAreaX + cameraPosition) / level.FreeZoom), (int)((Global.ForcedTitleSafeAreaY + cameraPositionY) / level.FreeZoom),
                    (int)(titlesafearea.Width / level.FreeZoom), (int)(titlesafearea.Height / level.FreeZoom));

            //This are the camera boundary lines => ~35% from the screen borders
            float cameraMarginY = screenheight * 0.35f;

            //This is the border that triggers the camera movement from the LEFT
            float cameraMoveBorderX = titlesafearea1.X + (titlesafearea1.Width * 0.25f); //25% into titlesafe area from the left border


            //This is the border that triggers the camera movement from the RIGHT
            float cameraMoveBorderX2 = titlesafearea1.X + (titlesafearea1.Width) -
                    (titlesafearea1.Width * (0.25f+(letterboxdepth*2f))); //25%+lboxdepth*2 into titlesafe area from the RIGHT border 

            //These are the borders that the camera can move up and down
            float cameraMoveBorderY1 = (cameraPositionY + cameraMarginY);
            float cameraMoveBorderY2 = (cameraPositionY + screenheight - cameraMarginY);

            //How much is scrolled?
            float scrollAmountX = 0;
            float scrollAmountY = 0;

            // A locked camera only rebuilds visiblescreen from the current position and returns
            // before any player data is read.
            if (cameralocked == true)
            {
                visiblescreen = new Rectangle((int)(cameraPosition / level.FreeZoom), (int)(cameraPositionY / level.FreeZoom),
                (int)(viewport.Width / level.FreeZoom), (int)(viewport.Height / level.FreeZoom));
                return;
            }

            // Calculate the average position of the still living players and make this the pivot of the camera movement
            float averagealivepos = 0;
            // liveplayers holds indices into players and must contain at least one index, because
            // the code below divides by its count and reads liveplayers[0].
            for (int i = 0; i < liveplayers.Count; i++)
            {
                averagealivepos += players[liveplayers[i]].Position.X;
            }
            averagealivepos /= liveplayers.Count;

            // The left trigger is 25% into the title-safe area, for example 100 + 400 × 0.25 = 200
            // for a safe area at x 100 that is 400 wide.
            if (averagealivepos < cameraMoveBorderX)
            {
                if (liveplayers.Count > 1)
                {
                    
                    // With several players, the camera moves left only as far as the rightmost
                    // player allows, so that player stays inside the safe area's right edge.
                    float maxx = players[liveplayers[0]].Position.X;
                    foreach (int i in liveplayers)
                    {
                        if (players[i].Position.X > maxx)
                            maxx = players[i].Position.X;
                    }
                    // If the rightmost player is already past the right edge, no scrolling
                    // happens; otherwise Max takes the smaller of the two negative steps, so an
                    // average 50 past the border (−50) and a rightmost player 20 from the edge
                    // (−20) give −20.
                    if ((titlesafearea1.X + titlesafearea1.Width < maxx))
                        scrollAmountX = 0;
                    else
                        scrollAmountX = MathHelper.Max(averagealivepos - cameraMoveBorderX, maxx - (titlesafearea1.X + titlesafearea1.Width));

                }
                else
                    scrollAmountX = players[liveplayers[0]].Position.X - cameraMoveBorderX;
            }
            else if (averagealivepos > cameraMoveBorderX2)
            {
                // The right trigger sits 25% plus twice letterboxdepth in from the right edge; for
                // letterboxdepth 0.05 and the safe area above, it is 100 + 400 − 400 × 0.35 = 360.
                if (liveplayers.Count > 1)
                {
                    float minx = players[liveplayers[0]].Position.X;
                    foreach (int i in liveplayers)
                    {
                        if (players[i].Position.X < minx)
                            minx = players[i].Position.X;
                    }
                    if (titlesafearea1.X > minx)
                        scrollAmountX = 0;
                    else
                    {
                        // Min takes the smaller rightward step, so an average of 400 against the
                        // border at 360 (40), with the leftmost player 30 inside the left edge,
                        // scrolls by 30.
                        scrollAmountX = MathHelper.Min(averagealivepos - cameraMoveBorderX2, minx - titlesafearea1.X);
                        if (scrollAmountX < 0)
                            scrollAmountX = 0;
                    }

                }
                else
                    scrollAmountX = players[liveplayers[0]].Position.X - cameraMoveBorderX2;

                
            }

            // Outside a fade, the step per frame is capped at 4 level units with several players
            // and at 6 with one, so a 25-unit gap closes over several frames; during a fade the
            // full step is applied at once.
            if (!isfading)
            {
                if (liveplayers.Count > 1)
                {
                    if (scrollAmountX > 4f)
                        scrollAmountX = 4f;
                    if (scrollAmountX < -4f)
                        scrollAmountX = -4f;
                }
                else
                {
                    if (scrollAmountX > 6f)
                        scrollAmountX = 6f;
                    if (scrollAmountX < -6f)
                        scrollAmountX = -6f;
                }
            }



            scrollAmountY = 0;
            //For camera moving downwards
            if (players[liveplayers[0]].Position.Y * level.FreeZoom < cameraMoveBorderY1)
                scrollAmountY = players[liveplayers[0]].Position.Y - cameraMoveBorderY1;
            //For camera moving upwards
            else if (players[liveplayers[0]].Position.Y * level.FreeZoom > cameraMoveBorderY2)
                scrollAmountY = players[liveplayers[0]].Position.Y - cameraMoveBorderY2;
            
            //Determine maximum and minimum positions in width until wich the camera can move
            float maxCameraPosition = (PlayerProgressLine - screenwidth)*level.FreeZoom;
            // The maximum keeps the view's right edge at PlayerProgressLine: with the line at
            // 1000, a width of 640 and FreeZoom 2, the maximum is (1000 − 640) × 2 = 720, and 720
            // / 2 + 640 = 1000.
            float minCameraPosition = 0;
            // When CameraBoundMovesRight is set, the left limit follows boundaries[2].x, so the
            // camera cannot scroll back left past it.
            if (this.CameraBoundMovesRight)
            {
                minCameraPosition = boundaries[2].x * level.FreeZoom;
            }

            // The step is in level units, so it is scaled by FreeZoom into the pixel units of
            // cameraPosition before the clamp.
            cameraPosition = MathHelper.Clamp(cameraPosition + scrollAmountX * level.FreeZoom, minCameraPosition, maxCameraPosition);

            // The vertical camera position comes only from CameraOffsetY plus the current shake
            // value.
            cameraPositionY = this.CameraOffsetY + shake;
            //Determine the visible rectangle in the level
            visiblescreen = new Rectangle((int)(cameraPosition / level.FreeZoom), (int)(cameraPositionY / level.FreeZoom),
                                          (int)(viewport.Width / level.FreeZoom), (int)(viewport.Height / level.FreeZoom));
        }
    }


    /// <summary>
    /// Display the animations of the characters during the introduction of the fight
    /// </summary>
    class CutSceneAnimation
    {
        ContentManager content;
        float speed = 0.1f;
        float time;
        Texture2D spritesheet;
        Vector2 position;
        int framesizex = 80;
        int framesizey = 80;
        float zoom = 1;

        int frameCount;
        int frameIndex = 0;
        int characternumber;
        int animationnumber = 0;
        /// <summary>
        /// Each entry encodes a cell of the sheet: for values of 10 or more, the tens digit is the
        /// row and the rest is the column, and single digits are in row 0; 12 gives row 1, column
        /// 2, a source of (160, 80, 80, 80), and 5 gives (400, 0).
        /// </summary>
        int[][] AnimationFrameArray = new int[7][]{        
            new int[25]{1,1,1,2,1,3,2,1,2,1,3,4,2,3,1,3,1,2,3,2,1,4,2,3,1},    //Standing
            new int[22]{10,10,10,10,11,10,10,10,10,10,10,10,10,10,11,10,10,10,10,10,10,10}, //Running
            new int[37]{5,6,5,7,5,6,7,5,7,6,5,5,6,5,7,5,6,7,5,5,5,6,7,5,7,5,6,5,7,6,5,5,7,5,6,5,6}, //walk
            new int[25]{12,12,12,12,13,12,12,12,12,12,13,12,12,12,12,12,12,12,12,12,12,12,12,12,12}, //walkscared
            new int[39]{9,9,9,6,5,7,5,6,7,5,7,6,5,5,6,5,7,5,6,7,5,5,5,6,7,5,7,5,6,5,7,6,5,5,5,5,5,5,6 }, //walkgun
            new int[40]{8,8,8,5,6,5,7,5,6,7,5,7,6,5,5,6,5,7,5,6,7,5,5,5,6,7,5,7,5,6,5,7,6,5,5,5,5,5,5,6 }, //walkgunscared
            new int[34]{14,14,14,14,14,15,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16,17,17,17,17,17,17,17,17,15,14,14,14,14}    //death
        };
        /// <summary>
        /// The seconds per frame for each of the seven sequences: 0.2 is five frames a second, and
        /// the death sequence uses 0.25.
        /// </summary>
        float[] AnimationSpeed = new float[7] { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.25f };

        /// <summary>
        /// animationnumber must be 0–6 to index both tables; the speed is chosen here once and
        /// PlayAnimation does not change it.
        /// </summary>
        public CutSceneAnimation(int Spritesheet, int animationnumber,float zoom)
        {
            this.zoom = zoom;
            this.animationnumber = animationnumber;
            speed = AnimationSpeed[animationnumber];
            spritesheet = Global.ScreenManager.CutSceneCharacterSheet;
            this.LoadContent();
            // frameCount is one less than the sequence length, so the modulo in Draw cycles the
            // index through 0 to Length−2; for the 25-entry standing sequence that is 0–23.
            frameCount = AnimationFrameArray[animationnumber].Length - 1;
        }
        private void LoadContent()
        {
        }

        /// <summary>
        /// Play an animation from the beginning and then come back to the standing animation
        /// </summary>
        public void PlayAnimation(int animationnumber)
        {
            // This restarts the chosen sequence at its first entry, and Draw then keeps looping
            // it.
            this.animationnumber = animationnumber;
            frameCount = AnimationFrameArray[animationnumber].Length - 1;
            frameIndex = 0;
        }
        /// <summary>
        /// Draw Method
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position)
        {
            // Each call adds the elapsed time, so drawing the same instance twice in one frame
            // advances it twice as fast.
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The while loop can skip several frames after a long frame: 0.45 s at a speed of 0.2
            // advances two frames and keeps 0.05 s for the next call.
            while (time > speed)
            {
                time -= speed;

                // Play the next frame in the Animation
                frameIndex = (frameIndex + 1) % frameCount;
            }

            // Calculate the source rectangle of the current frame and draw
            int y = AnimationFrameArray[animationnumber][frameIndex];
            // The row is reduced to the leading digit, and the column is what remains after
            // subtracting row × 10; this decoding holds for the two-digit values in the table.
            if (y < 10) y = 0;
            while (y >= 10)
                y /= 10;
            int x = AnimationFrameArray[animationnumber][frameIndex] - y * 10;
            Rectangle sourcerec = new Rectangle(x * framesizex, y * framesizex, framesizex, framesizex);
            // The origin (20, 40) is in source pixels and is scaled with zoom, so the position
            // marks that point of the 80×80 frame; the depth is fixed at 1.
            spriteBatch.Draw(spritesheet, position, sourcerec, Color.White, 0, new Vector2(20, 40), zoom, SpriteEffects.None, 1);
        }
        /// <summary>
        /// Uses the stored zoom, no mirroring and depth 1, so it differs from the first overload
        /// only in the tint.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, Color color)
        {
            Draw(gameTime, spriteBatch, position, color, SpriteEffects.None, 1, zoom);
        }
        /// <summary>
        /// zoom1 replaces the stored zoom for this call only, and the spriteeffects value allows
        /// the character to be mirrored.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, Color color, SpriteEffects spriteeffects, float depth,float zoom1)
        {
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            while (time > speed)
            {
                time -= speed;

                // Play the next frame in the Animation
                frameIndex = (frameIndex + 1) % frameCount;
            }

            // Calculate the source rectangle of the current frame and draw
            int y = AnimationFrameArray[animationnumber][frameIndex];
            if (y < 10) y = 0;
            while (y >= 10)
                y /= 10;
            int x = AnimationFrameArray[animationnumber][frameIndex] - y * 10;
            Rectangle sourcerec = new Rectangle(x * framesizex, y * framesizey, framesizex, framesizey);
            spriteBatch.Draw(spritesheet, position, sourcerec, color, 0, new Vector2(20, 40), zoom1, spriteeffects, depth);
        }
    }
}
