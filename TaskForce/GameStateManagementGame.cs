/*
 * Opens a 1280x720 windowed XNA game, registers a screen manager component, loads user options and
 * picks the first screen from global flags. Program.Main builds the game, runs it, then disposes
 * it. Each Draw applies any pending full-screen toggle with a centred 1280x720 viewport, clears to
 * black, then lets components draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace TaskForce
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public class GameStateManagementGame : Game
    {
        GraphicsDeviceManager graphics;

        ScreenManager screenManager;

        public GameStateManagementGame()
        {
            Content.RootDirectory = "Content";

            graphics = new GraphicsDeviceManager(this);
            
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.IsFullScreen = false;

            // Simulate trial mode.
            Guide.SimulateTrialMode = false;

            // Create the screen manager component.
            screenManager = new ScreenManager(this);

            Components.Add(screenManager);
            screenManager.LoadUserOptionsAndKeyBindings();  // Load the user options as early as possible.

            // Skipping splash screens goes straight to a background screen, with the HIZBOLLIAMODE
            // flag choosing which one. Otherwise the controller screen comes first.
            if (Global.SKIPSPLASHSCREENS)
            {
                if (Global.HIZBOLLIAMODE) screenManager.AddScreen(new HizbolliaBackgroundScreen(false), null);
                else screenManager.AddScreen(new BackgroundScreen(false), null);
            }
            else
            {
                screenManager.AddScreen(new ControllerRecommendedScreen(), null);
            }
        }

        protected override void LoadContent()
        {
        }

        protected override void OnDeactivated(object sender, EventArgs args)
        {
            // Stops rumble on all four pads when the window loses focus, so vibration does not
            // keep running while the game is inactive.
            GamePad.SetVibration(PlayerIndex.One, 0, 0);
            GamePad.SetVibration(PlayerIndex.Two, 0, 0);
            GamePad.SetVibration(PlayerIndex.Three, 0, 0);
            GamePad.SetVibration(PlayerIndex.Four, 0, 0);
        }
        protected override void OnExiting(object sender, ExitingEventArgs args)
        {
        }

        protected override void Draw(GameTime gameTime)
        {

            if (Global.UpdateFullScreenRequired)
            {
                // The flag is reset before toggling, so one request causes exactly one toggle.
                Global.UpdateFullScreenRequired = false;
                graphics.ToggleFullScreen();
                int WIDTH = 1280;
                int HEIGHT = 720;
                // Centres a fixed 1280x720 area in the back buffer. For example, a 1920x1080
                // buffer gives X = 960 - 640 = 320 and Y = 540 - 360 = 180, while a 1280x720
                // buffer gives 0, 0.
                this.screenManager.GraphicsDevice.Viewport = new Viewport()
                {
                    X = this.screenManager.GraphicsDevice.PresentationParameters.BackBufferWidth / 2 - WIDTH / 2,
                    Y = this.screenManager.GraphicsDevice.PresentationParameters.BackBufferHeight / 2 - HEIGHT / 2,
                    Width = WIDTH,
                    Height = HEIGHT,
                    MinDepth = 0,
                    MaxDepth = 1
                };
            }

            // Clearing comes before base.Draw, so screens are drawn over black.
            graphics.GraphicsDevice.Clear(Color.Black);

            // The real drawing happens inside the screen manager component.
            base.Draw(gameTime);
        }
    }

    static class Program
    {
        static void Main()
        {
            // The using block disposes the game once Run returns.
            using (GameStateManagementGame game = new GameStateManagementGame())
            {
                game.Run();
            }
        }
    }
}
