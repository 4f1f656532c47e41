/*
 * Drives the title and its menus with keyboard presses on one running game shared through
 * GameFixture, checking which screen is on top after each step. Each test wraps its steps in
 * g.Run, picks menu entries by their labels and waits for a named screen before going on. The
 * tests that change options, key bindings or progress change a value in Global, reload it from the
 * save, and assert the saved value came back. Their finally blocks delete that save, so the change
 * does not reach later tests.
 */
using System.IO;
using Microsoft.Xna.Framework.Input;
using TaskForce;
using Xunit;

namespace TaskForce.Tests
{
    /// <summary>
    /// The jobs of the title and its menus, played with the keyboard on the running game.
    /// </summary>
    [Collection("Game")]
    public class FrontEndTests
    {
        /// <summary>
        /// Shared by every test in the "Game" collection, which xUnit runs one at a time, so Global
        /// state left by one test is seen by the next.
        /// </summary>
        readonly GameFixture g;

        public FrontEndTests(GameFixture fixture)
        {
            g = fixture;
        }

        [Fact]
        public void BootShowsSplashesThenTitleThenMainMenu()
        {
            g.Run(delegate
            {
                g.ToMainMenu();
                // BackgroundScreen is filtered out; the order of the other three boot screens must
                // match exactly.
                Assert.Equal(new[] { "ControllerRecommendedScreen", "EducationalSotfwareSplashScreen", "PressStartScreen" },
                    g.BootScreens.FindAll(s => s != "BackgroundScreen"));
            });
        }

        [Fact]
        public void QuitAsksFirstAndCancelStaysInMainMenu()
        {
            g.Run(delegate
            {
                g.ToMainMenu();
                g.Choose("QUIT");
                g.StepUntilTop("MessageBoxScreen");
                // Escape cancels the quit question; the game staying on MainMenuScreen shows
                // nothing quit.
                g.Press(Keys.Escape);
                g.StepUntilTop("MainMenuScreen");
            });
        }

        [Fact]
        public void OptionsChangePersists()
        {
            g.Run(delegate
            {
                g.ToMainMenu();
                g.Choose("MORE");
                g.StepUntilTop("MoreMenuScreen");
                g.Choose("OPTIONS");
                g.StepUntilTop("OptionsMenuScreen");
                g.Choose("DIFFICULTY");
                g.Choose("FRIENDLY FIRE");
                g.Press(Keys.Escape);
                g.StepUntilTop("MoreMenuScreen");
                try
                {
                    // These differ from what the test expects to be saved (difficulty 2, friendly
                    // fire on), so the asserts pass only if LoadSettings read the file.
                    Global.Difficulty = 1;
                    Global.friendlyfireon = false;
                    g.LoadSettings();
                    Assert.Equal(2, Global.Difficulty);
                    Assert.True(Global.friendlyfireon);
                }
                finally
                {
                    // Deleting the options save and reloading lets the next test start without
                    // this test's settings.
                    g.DeleteSave(Global.fileName_options);
                    g.LoadSettings();
                }
            });
        }

        [Fact]
        public void KeyboardSetupBindingPersists()
        {
            g.Run(delegate
            {
                g.ToMainMenu();
                g.Choose("MORE");
                g.StepUntilTop("MoreMenuScreen");
                g.Choose("KEYBOARD SETUP");
                g.StepUntilTop("KeyboardBindingsScreenSimple");
                g.Press(Keys.K);
                // The first key pressed on the bindings screen binds SIMPLEPUNCH at once, before
                // the screen is left.
                Assert.Equal(Keys.K, Global.KeyBindings.SIMPLEPUNCH);
                g.Press(Keys.Escape);
                g.StepUntilTop("MoreMenuScreen");
                try
                {
                    // Set to a key other than K, so a reload that restores K must come from the
                    // key-bindings save.
                    Global.KeyBindings.SIMPLEPUNCH = Keys.A;
                    g.LoadSettings();
                    Assert.Equal(Keys.K, Global.KeyBindings.SIMPLEPUNCH);
                }
                finally
                {
                    g.DeleteSave(Global.fileName_keybindings);
                    Global.KeyBindings.SIMPLEPUNCH = Keys.A;
                }
            });
        }

        [Fact]
        public void ResetProgressAsksFirstThenClearsTheMap()
        {
            g.Run(delegate
            {
                // Seeds a beaten level 11 for player 0 and saves it, so the main menu offers
                // CONTINUE CAMPAIGN.
                Global.playerglobals[0].LevelsBeaten[11] = 1;
                Global.SaveProgress();
                try
                {
                    g.ToMainMenu(true);
                    Assert.Contains("CONTINUE CAMPAIGN", g.Labels());
                    g.Choose("MORE");
                    g.StepUntilTop("MoreMenuScreen");
                    g.Choose("RESET GAME PROGRESS");
                    g.StepUntilTop("GameProgressMenuScreen");

                    g.Choose("RESET CURRENT GAME PROGRESS");
                    g.StepUntilTop("MessageBoxScreen");
                    g.Press(Keys.Escape);
                    g.StepUntilTop("GameProgressMenuScreen");
                    // After the cancel, the in-memory progress must be unchanged.
                    Assert.Equal(1, Global.playerglobals[0].LevelsBeaten[11]);

                    g.Choose("RESET CURRENT GAME PROGRESS");
                    g.StepUntilTop("MessageBoxScreen");
                    // The A binding confirms the message box, which resets the progress.
                    g.Press(Global.KeyBindings.A);
                    g.StepUntilTop("GameProgressMenuScreen");
                    // Put back to 1 in memory, so LoadProgress returning 0 proves the reset
                    // reached the save itself.
                    Global.playerglobals[0].LevelsBeaten[11] = 1;
                    Global.LoadProgress();
                    Assert.Equal(0, Global.playerglobals[0].LevelsBeaten[11]);

                    g.Press(Keys.Escape);
                    g.StepUntilTop("MoreMenuScreen");
                    g.Press(Keys.Escape);
                    g.StepUntilTop("MainMenuScreen");
                    // With progress cleared, the main menu offers a new campaign in place of
                    // CONTINUE CAMPAIGN.
                    Assert.Contains("START NEW CAMPAIGN", g.Labels());
                }
                finally
                {
                    // Removes the progress save even if an assert failed, so other tests start
                    // with no levels beaten.
                    g.DeleteProgress();
                }
            });
        }

        [Fact]
        public void HowToPlayPagesOpenAndReturn()
        {
            g.Run(delegate
            {
                g.ToMainMenu();
                g.Choose("MORE");
                g.StepUntilTop("MoreMenuScreen");
                g.Choose("HOW TO PLAY");
                g.StepUntilTop("HowToPlayMenuScreen");
                // Each row pairs a menu label with the screen it must open; there are seven rows.
                string[,] pages = { { "CONTROLS", "HowToPlayControls" }, { "GAMEPLAY", "HowToPlayGamePlay" }, { "ITEMS", "HowToPlayItemsScreen" },
                    { "LEVELUP", "HowToPlayLevelUp" }, { "CARDS", "HowToPlayCards" }, { "SCORES", "HowToPlayScores" }, { "MULTIPLAYER", "HowToPlayMultiPlayer" } };
                for (int i = 0; i < pages.GetLength(0); i++)
                {
                    g.Choose(pages[i, 0]);
                    g.StepUntilTop(pages[i, 1]);
                    // Lets each page run for a while before Escape, so its update and draw code is
                    // exercised.
                    g.Step(30);
                    g.Press(Keys.Escape);
                    g.StepUntilTop("HowToPlayMenuScreen");
                }
            });
        }

        [Fact]
        public void VigilanteDiaryPlaysAnEntryAndReturns()
        {
            g.Run(delegate
            {
                g.ToMainMenu();
                g.Choose("MORE");
                g.StepUntilTop("MoreMenuScreen");
                g.Choose("VIGILANTE DIARY");
                g.StepUntilTop("VigilanteDiaryMenuScreen");
                g.Choose("SAN CRUCES INTRO");
                g.StepUntilTop("AnimationScreen");
                // No key is pressed: the diary entry is expected to end by itself and hand back to
                // the diary menu.
                g.StepUntilTop("VigilanteDiaryMenuScreen", 20);
            });
        }

        [Fact]
        public void CardAlbumShowsAndReturns()
        {
            g.Run(delegate
            {
                g.ToMainMenu();
                g.Choose("MORE");
                g.StepUntilTop("MoreMenuScreen");
                g.Choose("ACHIEVEMENT CARD ALBUM");
                g.StepUntilTop("CardAlbumScreen");
                // Moves the album's selection right and down before it runs for 60 steps.
                g.Press(Global.KeyBindings.MoveRight, Global.KeyBindings.MoveDown);
                g.Step(60);
                g.Press(Keys.Escape);
                g.StepUntilTop("MoreMenuScreen");
            });
        }

        [Fact]
        public void CreditsShowAndReturn()
        {
            g.Run(delegate
            {
                g.ToMainMenu();
                g.Choose("MORE");
                g.StepUntilTop("MoreMenuScreen");
                g.Choose("CREDITS");
                g.StepUntilTop("CreditsScreen");
                // Lets the credits run for 120 steps before leaving them with Escape.
                g.Step(120);
                g.Press(Keys.Escape);
                g.StepUntilTop("MoreMenuScreen");
            });
        }
    }
}
