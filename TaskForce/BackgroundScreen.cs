#region Using Directives

using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

#endregion

namespace TaskForce
{
    /// <summary>
    /// The Fist Puncher title background: the title and the punching fist fade in
    /// from black, then the press start screen (or, when coming back from a game,
    /// the main menu) is added over it. It sits behind all the menus of the title.
    /// </summary>
    public class BackgroundScreen : GameScreen
    {
        private ContentManager content;
        private Texture2D titlesprite;
        private Texture2D fistsprite;

        bool LoadMainMenuScreen = false;
        float FadeAlpha = 1;

        int state = 0;

        // the title animation: the fist grows, punches the title and shrinks again
        float[] frametimes = new float[] { 1.5f, .15f, .15f, .15f, .30f, .15f, .15f, .15f, 15f };
        /// <summary>
        /// Which 234 wide title frame to show and how big the fist is. All three arrays need nine
        /// entries to match the wrap after index 8.
        /// </summary>
        int[] titleframes = new int[] { 0, 0, 0, 0, 1, 1, 1, 1, 1 };
        int[] fistsizes = new int[] { 0, 1, 2, 3, 4, 3, 2, 1, 0 };
        int currentframe = 0;
        float frametime = 0f;

        public BackgroundScreen(bool showmainmenu)
        {
            LoadMainMenuScreen = showmainmenu;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            // Created once and reused if content is loaded again.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            titlesprite = content.Load<Texture2D>("Graphics/Titles/fistpuncher");
            fistsprite = content.Load<Texture2D>("Graphics/Titles/fist1");
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // the menus cover it but it stays on behind them
            base.Update(gameTime, otherScreenHasFocus, false);

            frametime += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // A long update can step past several frames. Every frame time must stay above zero or
            // this loop never ends. The 15 second last frame gives a long rest between punches.
            while (frametime > frametimes[currentframe])
            {
                frametime -= frametimes[currentframe];
                currentframe++;
                if (currentframe > 8)
                    currentframe = 0;
            }

            // State 0 fades in, state 1 adds the next screen, and state 2 does nothing more.
            if (state == 0)
            {
                if (FadeAlpha > 0)
                    FadeAlpha = FadeAlpha - gameTime.ElapsedGameTime.Milliseconds * 0.0002f;
                // Leaves state 0 only after alpha drops below zero, then clamps it to 0 so the
                // overlay is fully clear.
                if (FadeAlpha < 0)
                {
                    state = 1;
                    FadeAlpha = 0;
                }
            }
            else if (state == 1)
            {
                // Changed before adding, so the next screen is added only once.
                state = 2;

                if (LoadMainMenuScreen)
                    ScreenManager.AddScreen(new MainMenuScreen(), null);
                else
                    ScreenManager.AddScreen(new PressStartScreen(), null);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle titlesafearea = new Rectangle(0, 0, viewport.Width, viewport.Height);

            Vector2 titleposition = new Vector2(viewport.Width * .5f, 150);

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

            // the fist punches out of the title
            spriteBatch.Draw(titlesprite, titleposition, new Rectangle(titleframes[currentframe] * 234, 0, 234, 75), Color.White * TransitionAlpha, 0f, new Vector2(117, 37.5f), 3, SpriteEffects.None, 0);
            // A fist size of 0 draws the fist at zero scale, which hides it.
            spriteBatch.Draw(fistsprite, titleposition, new Rectangle(0, 0, 34, 26), Color.White * TransitionAlpha, 0f, new Vector2(17, 13), fistsizes[currentframe], SpriteEffects.None, 0);

            // The black overlay covers the whole viewport. It is drawn last with FadeAlpha so it
            // hides the title until the fade ends.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, titlesafearea, new Rectangle(1, 1, 1, 1), Color.Black * FadeAlpha);
            spriteBatch.End();
        }
    }
}
