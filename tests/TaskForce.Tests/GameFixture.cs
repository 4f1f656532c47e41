using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using TaskForce;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaskForce.Tests
{
    /// <summary>
    /// The one game of the test run (MonoGame allows one per process), on its own thread:
    /// the thread that made the window is the only one that may draw. Saves go to a
    /// temporary XDG_DATA_HOME. Tests drive it with keys and step it frame by frame.
    /// </summary>
    public sealed class GameFixture : IDisposable
    {
        /// <summary>
        /// Work for the game's thread; a test's body runs there, since only the thread that made
        /// the window may draw.
        /// </summary>
        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        readonly Thread thread;
        /// <summary>
        /// Keyboard.SetKeys is not public in MonoGame; if it is missing, setKeys is null and Hold
        /// throws.
        /// </summary>
        static readonly MethodInfo setKeys = typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static);

        public GameStateManagementGame Game;
        /// <summary>
        /// A new folder each run, so saves never mix with another run's.
        /// </summary>
        public readonly string DataHome = Path.Combine(Path.GetTempPath(), "fp-tests-" + Guid.NewGuid().ToString("N"));

        public GameFixture()
        {
            Directory.CreateDirectory(DataHome);
            // Set before the game is made, so its saves go under DataHome.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
            // OpenAL Soft's null driver, so sound needs no audio device.
            Environment.SetEnvironmentVariable("ALSOFT_DRIVERS", "null");
            // The loop ends when adding is completed in Dispose.
            thread = new Thread(delegate () { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.Start();
            Run(delegate
            {
                Game = new GameStateManagementGame();
                // Without this the game sleeps between frames whenever its window is not focused.
                Game.InactiveSleepTime = TimeSpan.Zero;
                // One frame so the game starts up before any test.
                Game.RunOneFrame();
            });
        }

        /// <summary>
        /// Runs a test's body on the game's thread, no key held at its start, and rethrows what it threw.
        /// </summary>
        public void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(delegate
                {
                    // Releasing every key first keeps a key held by the last test from leaking
                    // into this one.
                    try { Hold(); body(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    // Set after the catch, so a throwing body never leaves the test thread
                    // waiting.
                    done.Set();
                });
                done.Wait();
            }
            // Rethrown on the test thread with its original stack trace.
            if (error != null) error.Throw();
        }

        public void Dispose()
        {
            // The game is disposed on its own thread before that thread is ended.
            Run(delegate { Game.Dispose(); });
            work.CompleteAdding();
            thread.Join();
            // A folder that cannot be removed is left behind rather than failing the run.
            try { Directory.Delete(DataHome, true); } catch (IOException) { }
        }

        #region Driving

        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
                Game.Tick();
        }

        /// <summary>
        /// Steps until the condition holds; fails after the given seconds of game time.
        /// </summary>
        public void StepUntil(Func<bool> condition, double seconds, string what)
        {
            // 60 frames per second of game time: 5 s is 300 frames. The condition is checked
            // before each frame, so one already true steps nothing.
            for (int i = 0; i < seconds * 60; i++)
            {
                if (condition()) return;
                Game.Tick();
            }
            Assert.Fail("not reached in " + seconds + " s: " + what + "; screens: " + string.Join(", ", Screens().Select(s => s.GetType().Name)) + Trace());
        }

        /// <summary>
        /// What a test adds to the message of a step that did not arrive.
        /// </summary>
        public Func<string> Trace = delegate { return ""; };

        public GameScreen[] Screens()
        {
            return Global.ScreenManager.GetScreens();
        }

        public GameScreen Top()
        {
            // Screens still leaving stay in the list while they transition out; they are not the
            // top.
            GameScreen[] screens = Screens().Where(s => !s.IsExiting).ToArray();
            return screens.Length == 0 ? null : screens[screens.Length - 1];
        }

        public void StepUntilTop(string screenName, double seconds = 10)
        {
            // Active only once its transition on is over.
            StepUntil(delegate { GameScreen t = Top(); return t != null && t.GetType().Name == screenName && t.ScreenState == ScreenState.Active; }, seconds, screenName + " on top");
        }

        public void Hold(params Keys[] keys)
        {
            // Replaces the whole set of held keys; no keys releases them all.
            setKeys.Invoke(null, new object[] { new List<Keys>(keys) });
        }

        /// <summary>
        /// Presses and releases keys: down for a frame, up for a frame.
        /// </summary>
        public void Press(params Keys[] keys)
        {
            // Up for a frame between keys, so each is seen as a new press.
            foreach (Keys k in keys)
            {
                Hold(k);
                Step();
                Hold();
                Step();
            }
        }

        /// <summary>
        /// Picks the entry of the menu on top whose text starts with the label: down until it is selected, then A.
        /// </summary>
        public void Choose(string label)
        {
            MenuScreen menu = (MenuScreen)Top();
            IList<MenuEntry> entries = Entries(menu);
            FieldInfo selected = typeof(MenuScreen).GetField("selectedEntry", BindingFlags.NonPublic | BindingFlags.Instance);
            // StartsWith, so entries that show a value after the label are found by the label
            // alone.
            int target = entries.ToList().FindIndex(e => e.Text.StartsWith(label));
            Assert.True(target >= 0, label + " not in " + menu.GetType().Name + ": " + string.Join(" | ", entries.Select(e => e.Text)));
            // At most one press per entry, so a menu that skips or wraps cannot loop forever; the
            // assert below catches a miss.
            for (int i = 0; i < entries.Count && (int)selected.GetValue(menu) != target; i++)
                Press(Global.KeyBindings.MoveDown);
            Assert.Equal(target, (int)selected.GetValue(menu));
            Press(Global.KeyBindings.A);
        }

        public IList<MenuEntry> Entries(MenuScreen menu)
        {
            return (IList<MenuEntry>)typeof(MenuScreen).GetProperty("MenuEntries", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
        }

        /// <summary>
        /// The texts of the entries of the menu on top.
        /// </summary>
        public List<string> Labels()
        {
            return Entries((MenuScreen)Top()).Select(e => e.Text).ToList();
        }

        /// <summary>
        /// Boots the game the first time (recording the screens it shows), else goes back to the
        /// title the game's own way (always when asked to start over); then presses start: the main menu is on top.
        /// </summary>
        public void ToMainMenu(bool startOver = false)
        {
            GameScreen top = Top();
            // Already there: no start over and no key pressed.
            if (!startOver && top != null && top.GetType().Name == "MainMenuScreen" && top.ScreenState == ScreenState.Active)
                return;
            if (BootScreens == null)
            {
                BootScreens = new List<string>();
                StepUntil(delegate
                {
                    GameScreen t = Top();
                    // A name is added only when the top changes, so a screen shown for many frames
                    // is listed once.
                    if (t != null && (BootScreens.Count == 0 || BootScreens[BootScreens.Count - 1] != t.GetType().Name))
                        BootScreens.Add(t.GetType().Name);
                    return t != null && t.GetType().Name == "PressStartScreen" && t.ScreenState == ScreenState.Active;
                }, 40, "title");
            }
            else
            {
                Global.ScreenManager.ReturnToStartScreen();
                StepUntilTop("PressStartScreen", 15);
            }
            Press(Global.KeyBindings.A);
            StepUntilTop("MainMenuScreen");
        }

        /// <summary>
        /// The top screens shown from the start until the title, in order.
        /// </summary>
        public List<string> BootScreens;

        public string SaveFile(string name)
        {
            // The game saves under DataHome, in FistPuncher and then the container's folder.
            return Path.Combine(DataHome, "FistPuncher", Global.containerName, name);
        }

        public void WriteSave(string name, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SaveFile(name)));
            File.WriteAllText(SaveFile(name), text);
        }

        public void DeleteSave(string name)
        {
            if (File.Exists(SaveFile(name)))
                File.Delete(SaveFile(name));
        }

        /// <summary>
        /// Reads the options and key bindings files again, as the game does at its start.
        /// </summary>
        public void LoadSettings()
        {
            Global.ScreenManager.LoadUserOptionsAndKeyBindings();
            Step(2);
        }

        /// <summary>
        /// Deletes the four players' progress files.
        /// </summary>
        public void DeleteProgress()
        {
            foreach (string name in new[] { Global.fileName_player1save, Global.fileName_player2save, Global.fileName_player3save, Global.fileName_player4save })
                DeleteSave(name);
        }

        #endregion
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
