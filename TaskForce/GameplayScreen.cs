#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace TaskForce
{
    /// <summary>
    /// This screen is where the game is played: it hosts the city map (Level) and the
    /// current fight (FightScene), the texts that pop up during a fight and the tutorial
    /// overlays, and opens the pause menu when a player presses Start.
    /// </summary>
    public class GameplayScreen : GameScreen
    {
        #region Fields

        Level level;
        FightScene fightscene;

        bool newgame;
        FightSceneType fightscenetype;

        List<DynamicTextObject> dynamictextobjects = new List<DynamicTextObject>();
        List<TutorialOverlayObject> tutorialobjects = new List<TutorialOverlayObject>();

        float pauseAlpha;
        /// <summary>
        /// Starts true so a Start still held from the screen that opened this one does not open the
        /// pause menu at once. Only a fresh press counts.
        /// </summary>
        bool holdingstart = true;

        internal FightScene FightScene
        {
            get { return fightscene; }
        }

        internal List<TutorialOverlayObject> TutorialObjects
        {
            get { return tutorialobjects; }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor. A new game starts straight in the given fight, otherwise the city map is shown.
        /// </summary>
        public GameplayScreen(bool newgame, FightSceneType fightscenetype)
        {
            this.newgame = newgame;
            this.fightscenetype = fightscenetype;

            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Builds the city map, then starts the first fight or shows the map.
        /// </summary>
        public override void LoadContent()
        {
            // The city map is built only once, even if LoadContent runs again.
            if (level == null)
            {
                Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
                level = new Level(ScreenManager, this, ScreenManager.Game.Services, viewport.Bounds, viewport.TitleSafeArea, newgame);

                if (newgame)
                {
                    // The selected fight is set before the fight is built and started, so the map
                    // and the fight agree on the level.
                    level.SelectedFightIndex = (int)fightscenetype;
                    LoadBrawl((int)fightscenetype, -1, 0);
                    level.StartFight();
                }
                else level.TriggerMap();
            }
        }

        /// <summary>
        /// Frees the content of the last fight.
        /// </summary>
        public override void UnloadContent()
        {
            if (fightscene != null) fightscene.Dispose();
        }

        /// <summary>
        /// Builds a fight: the level chosen on the map, or the room to continue from when there is one.
        /// </summary>
        public void LoadBrawl(int fightindex, int continuefightindex, int entrypoint)
        {
            // A continue index of -1 or below means there is no room to continue from, and the
            // chosen level is used.
            if (continuefightindex >= 0) fightindex = continuefightindex;

            // The old fight is disposed and its texts and tutorials dropped before the new one is
            // built, because they were made for the old fight. Tutorial numbers count again from
            // zero.
            if (fightscene != null) fightscene.Dispose();
            tutorialobjects.Clear();
            dynamictextobjects.Clear();

            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            fightscene = new FightScene(ScreenManager, this, ScreenManager.Game.Services, level, viewport.Bounds, viewport.TitleSafeArea, fightindex, entrypoint);
        }

        #endregion

        #region Texts and tutorials

        /// <summary>
        /// Shows a rising text (NEW CARD!, YOU FOUND...) over the fight, reusing a finished one if there is.
        /// </summary>
        public void AddDynamicTextObject(int playerindex, Vector2 position, string maintext, string subtext, SoundEffect sound, float volume, float pitch, float pan = 0f)
        {
            DynamicTextObject text = null;
            // The last finished text found is reused. The list only grows when every text is still
            // showing.
            foreach (DynamicTextObject d in dynamictextobjects)
                if (!d.IsActive) text = d;

            if (text == null)
            {
                text = new DynamicTextObject(playerindex, level, fightscene, position, maintext, subtext);
                dynamictextobjects.Add(text);
            }

            text.ActivateDynamicTextObject(playerindex, level, fightscene, position, maintext, subtext, sound, volume, pitch, pan, true);
        }

        /// <summary>
        /// Adds the fight's next tutorial overlay, shown later by ActivateTutorialObject.
        /// </summary>
        public void AddTutorialObject(Vector2 position, int tutorialcase, float displaytime)
        {
            tutorialobjects.Add(new TutorialOverlayObject(position, tutorialcase, displaytime));
        }

        /// <summary>
        /// Slides in the tutorial overlay added in this place of the fight's list.
        /// </summary>
        public void ActivateTutorialObject(int tutorialnumber)
        {
            // The number must be a position in the current fight's list; anything else throws
            // ArgumentOutOfRangeException.
            tutorialobjects[tutorialnumber].IsActive = true;
        }

        #endregion

        #region Map and fight

        /// <summary>
        /// Shows the screen again without the dimming left by a screen that covered it.
        /// </summary>
        public void ResetTransitionAlpha()
        {
            pauseAlpha = 0;
        }

        /// <summary>
        /// Starts the fight that waited behind its intro cut scene.
        /// </summary>
        public override void TriggerFight()
        {
            level.TriggerFight();
        }

        /// <summary>
        /// Leaves the fight for the city map (pause menu: RETURN TO MAP).
        /// </summary>
        public override void TriggerMap()
        {
            StopFightSounds();
            level.TriggerMap();
        }

        /// <summary>
        /// The game is being left for the title screen.
        /// </summary>
        public override void QuitGame()
        {
            StopFightSounds();
        }

        private void StopFightSounds()
        {
            // With no fight built yet there are no fight sounds or vibration to stop.
            if (fightscene == null) return;

            Global.ScreenManager.PauseBackgroundSounds();
            fightscene.StopVibrationAllPlayers();
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Runs the fight while there is one, else the map, the load screen or the wait for a cut scene.
        /// Nothing runs while another screen (pause menu, continue screen, cut scene...) has the focus.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passes false so the base never treats this screen as covered. Being covered is shown
            // only through pauseAlpha.
            base.Update(gameTime, otherScreenHasFocus, false);

            // Gradually fade in or out depending on whether we are covered by the pause screen.
            if (coveredByOtherScreen) pauseAlpha = Math.Min(pauseAlpha + 1f / 32, 1);
            else pauseAlpha = Math.Max(pauseAlpha - 1f / 32, 0);

            // Audio is updated every frame, even while another screen has the focus.
            ScreenManager.UpdateAudio();

            if (IsActive)
            {
                // When the state is fight, a fight must already have been built by LoadBrawl.
                if (level.CurrentState == GameState.fight)
                {
                    fightscene.Update(gameTime);
                    bool tutorialshowing = false;
                    // There is no break, so every tutorial is updated even after one is found
                    // showing.
                    foreach (TutorialOverlayObject tutorial in tutorialobjects)
                    {
                        tutorial.Update(gameTime);
                        if (tutorial.IsActive) tutorialshowing = true;
                    }

                    // A locked tutorial holds the players until the last of its pages has slid away.
                    if (fightscene.LockedTutorialOn && !tutorialshowing) fightscene.EndTutorial();
                }
                else level.Update(gameTime);
            }
        }

        /// <summary>
        /// Opens the pause menu when a player presses Start (key P for player one), in a fight or on the map.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            bool start = false;

            // In a fight, Start comes from the players' own input. On the map the pads and
            // keyboard are read directly. In any other state Start stays false.
            if (level.CurrentState == GameState.fight)
            {
                foreach (Player player in fightscene.Players)
                    if (player.holdingStart) start = true;
            }
            else if (level.CurrentState == GameState.map)
            {
                LogicalGamerIndex[] gamerindexes = { LogicalGamerIndex.One, LogicalGamerIndex.Two, LogicalGamerIndex.Three, LogicalGamerIndex.Four };
                foreach (LogicalGamerIndex gamerindex in gamerindexes)
                    if (GamePad.GetState(LogicalGamer.GetPlayerIndex(gamerindex)).IsButtonDown(Buttons.Start)) start = true;
                if (Keyboard.GetState().IsKeyDown(Keys.P)) start = true;
            }

            // The menu opens only on the frame Start goes down. In a fight it does not open while
            // the fight cannot be continued.
            if (start && !holdingstart && (level.CurrentState == GameState.map || !fightscene.CantContinue))
            {
                // Set before the menu is created so the menu knows which options to offer.
                Global.mapModeOn = level.CurrentState == GameState.map;

                if (Global.mapModeOn) ScreenManager.AddScreen(new PauseMenuScreen(), ControllingPlayer);
                else ScreenManager.AddScreen(new PauseMenuScreen((FightSceneType)fightscene.Type), ControllingPlayer);
            }

            // Stored every call, so holding Start across several frames opens only one menu.
            holdingstart = start;
        }

        /// <summary>
        /// Draws the fight with its texts and tutorials, or the map / load screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            ScreenManager.GraphicsDevice.Clear(Color.Black);

            if (level.CurrentState == GameState.fight)
            {
                fightscene.Draw(gameTime, spriteBatch);

                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
                DrawFightHUD(spriteBatch);
                foreach (TutorialOverlayObject tutorial in tutorialobjects) tutorial.Draw(gameTime, spriteBatch);
                foreach (DynamicTextObject text in dynamictextobjects) text.Draw(gameTime, spriteBatch);
                spriteBatch.End();
            }
            else level.Draw(gameTime, spriteBatch);

            // If the game is transitioning on or off, or is paused, fade it out to black.
            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // With the screen fully on and fully covered, this is Lerp(0, 1, 0.5) = 0.5, so a
                // paused game is dimmed to half.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);
                ScreenManager.FadeBackBufferToBlack(alpha);
            }
        }

        /// <summary>
        /// What the fight shows over the level: the letterbox of its cut scenes, each active player's
        /// panel with health and special (the pieces HowToPlayGamePlay shows as the player HUD), the
        /// boss's health, the countdown, the kill counter and the message of a failed level.
        /// </summary>
        private void DrawFightHUD(SpriteBatch spriteBatch)
        {
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            SpriteFont font = ScreenManager.Font;
            Texture2D sheet = Global.ScreenManager.ObjectSheet[2];
            int top = Global.ForcedTitleSafeAreaY + 20;

            if (fightscene.LetterBoxOn)
            {
                int barheight = viewport.Height / 8;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, viewport.Width, barheight), new Rectangle(1, 0, 1, 1), Color.Black);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, viewport.Height - barheight, viewport.Width, barheight), new Rectangle(1, 0, 1, 1), Color.Black);
                // While the letterbox is on, only the bars are drawn; the HUD is hidden during cut
                // scenes.
                return;
            }

            for (int i = 0; i < fightscene.Players.Count; i++)
            {
                Player player = fightscene.Players[i];
                if (!player.IsActive) continue;

                // Each player's panel takes a quarter of the width. At 1280 wide, player 3 (i = 2)
                // starts 640 px right of player 1.
                Vector2 panel = new Vector2(Global.ForcedTitleSafeAreaX + 40 + i * viewport.Width / 4, top);
                spriteBatch.DrawString(font, "P" + (i + 1), panel, Color.Yellow);
                panel.X += 40;
                spriteBatch.Draw(sheet, new Rectangle((int)panel.X, (int)panel.Y, 106, 44), new Rectangle(712, 962, 106, 44), Color.White);
                // The bars are 0 to 100 px wide. The clamp keeps them inside the frame, and a zero
                // maximum draws an empty bar instead of dividing by zero.
                int health = player.MaxHealth > 0 ? (int)(100 * MathHelper.Clamp(player.Health / player.MaxHealth, 0, 1)) : 0;
                int special = player.MaxSpecial > 0 ? (int)(100 * MathHelper.Clamp(player.Special / player.MaxSpecial, 0, 1)) : 0;
                spriteBatch.Draw(sheet, new Rectangle((int)panel.X + 3, (int)panel.Y + 3, health, 10), new Rectangle(416, 884, 1, 10), Color.White);
                spriteBatch.Draw(sheet, new Rectangle((int)panel.X + 3, (int)panel.Y + 17, special, 10), new Rectangle(428, 884, 1, 10), Color.White);
            }

            if (fightscene.IsBossActive)
            {
                int bosswidth = viewport.Width / 2;
                int bossx = (viewport.Width - bosswidth) / 2;
                int bossy = viewport.Height - Global.ForcedTitleSafeAreaY - 50;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bossx, bossy, bosswidth, 12), new Rectangle(1, 0, 1, 1), Color.Black * 0.6f);
                // The fill scales with the boss's percentage. For example, 25 on a 640 px bar
                // fills 160 px.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bossx, bossy, (int)(bosswidth * MathHelper.Clamp(fightscene.BossHealthPercentage / 100f, 0, 1)), 12), new Rectangle(1, 0, 1, 1), Color.Red);
            }

            string counter = "";
            // The countdown shows as minutes and padded seconds; 125 shows as 2:05. The countdown
            // takes the place of the kill counter when both are on.
            if (fightscene.CountdownTimerOn) counter = (fightscene.CountdownTimer / 60) + ":" + (fightscene.CountdownTimer % 60).ToString("00");
            else if (fightscene.KillCounterOn) counter = fightscene.Kills + " / " + fightscene.KillsToComplete;
            if (counter != "")
                spriteBatch.DrawString(font, counter, new Vector2((viewport.Width - font.MeasureString(counter).X) / 2, top + 60), Color.Yellow);

            if (fightscene.IsFailed && fightscene.FailMessage > 0)
            {
                // FailMessage picks an entry by position: 0 means no message, and 1 to 3 choose
                // the text.
                string[] failmessages = { "", "MISSION FAILED", "LEVEL FAILED", "SURVIVAL OVER" };
                string message = failmessages[fightscene.FailMessage];
                spriteBatch.DrawString(font, message, (new Vector2(viewport.Width, viewport.Height) - font.MeasureString(message)) / 2, Color.Yellow);
            }
        }

        #endregion
    }
}
