/*
 * Tests the rules behind saved progress, options and key binding files, level cards, items and
 * scores through Global and PlayerGlobals, sharing the one game of the "Game" collection. The
 * constructor swaps every player slot for a fresh PlayerGlobals and deletes the progress files,
 * and Dispose deletes them again and puts the original objects back, so tests neither see nor
 * leave progress. Progress, card, item and score tests call the game code directly. The settings
 * tests wrap their bodies in g.Run because LoadSettings steps frames, and the game may only tick
 * on its own thread.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using TaskForce;
using Xunit;

namespace TaskForce.Tests
{
    /// <summary>
    /// The rules the jobs rest on: saving and loading progress, options and key bindings,
    /// levels beaten and their cards, items found, scores. Each test starts from new progress
    /// and no save files, and puts back what it found.
    /// </summary>
    [Collection("Game")]
    public class RuleTests : IDisposable
    {
        readonly GameFixture g;
        readonly PlayerGlobals[] kept;

        public RuleTests(GameFixture fixture)
        {
            g = fixture;
            // Clone copies the array, not the objects, so the originals stay intact while the
            // slots are replaced below.
            kept = (PlayerGlobals[])Global.playerglobals.Clone();
            for (int i = 0; i < kept.Length; i++)
                Global.playerglobals[i] = new PlayerGlobals(i);
            g.DeleteProgress();
        }

        public void Dispose()
        {
            g.DeleteProgress();
            // Copies the references back into the same array Global holds instead of replacing the
            // array.
            Array.Copy(kept, Global.playerglobals, kept.Length);
        }

        #region Saving and loading progress

        [Fact]
        public void SavedProgressLoadsBackForEveryPlayer()
        {
            PlayerGlobals p1 = Global.playerglobals[0];
            // After the round trip the test expects NORMAL here and CharactersUnlocked[15] back at
            // 0, so these two values set here are not carried through the save.
            p1.CampaignMode = CampaignMode.CASUAL;
            p1.GameConditions[5] = 1;
            p1.LevelsBeaten[11] = 1;
            p1.CardsUnlocked[3] = 3;
            p1.CharactersUnlocked[4] = 1;
            p1.CharactersUnlocked[15] = 1;
            p1.CharacterAttributes[2, 0] = 7;
            p1.PerksUnlocked[4, 10] = 1;
            p1.TotalSecondsPlayed = 3600;
            p1.LevelBestTimesSP[52] = 1234;
            p1.LevelBestTimesMP[199] = 4321;
            // A value in player 4's slot checks that the other players' files are written and read
            // too.
            Global.playerglobals[3].LevelsBeaten[7] = 1;
            Global.SaveProgress();

            // Fresh objects make every value checked below come from the files.
            for (int i = 0; i < 4; i++)
                Global.playerglobals[i] = new PlayerGlobals(i);
            Global.LoadProgress();

            p1 = Global.playerglobals[0];
            Assert.Equal(CampaignMode.NORMAL, p1.CampaignMode);
            Assert.Equal(1, p1.GameConditions[5]);
            Assert.Equal(1, p1.LevelsBeaten[11]);
            Assert.Equal(3, p1.CardsUnlocked[3]);
            Assert.Equal(1, p1.CharactersUnlocked[4]);
            Assert.Equal(0, p1.CharactersUnlocked[15]);
            Assert.Equal(7, p1.CharacterAttributes[2, 0]);
            Assert.Equal(1, p1.PerksUnlocked[4, 10]);
            Assert.Equal(3600, p1.TotalSecondsPlayed);
            Assert.Equal(1234, p1.LevelBestTimesSP[52]);
            Assert.Equal(4321, p1.LevelBestTimesMP[199]);
            Assert.Equal(1, Global.playerglobals[3].LevelsBeaten[7]);
        }

        [Fact]
        public void SaveWithoutBestTimesLoadsWithTimesCleared()
        {
            Global.playerglobals[0].LevelsBeaten[11] = 1;
            Global.SaveProgress();
            string file = g.SaveFile(Global.fileName_player1save);
            string[] lines = File.ReadAllLines(file);
            // Cuts the last 400 lines off player 1's file; the test treats them as the best times
            // block, and the earlier lines must still load.
            File.WriteAllLines(file, lines.Take(lines.Length - 400));

            Global.playerglobals[0].LevelsBeaten[11] = 0;
            // Set to 99 before loading, so the 0 expected afterwards shows the loader cleared it
            // rather than left it.
            Global.playerglobals[0].LevelBestTimesSP[52] = 99;
            Global.LoadProgress();

            Assert.Equal(1, Global.playerglobals[0].LevelsBeaten[11]);
            Assert.Equal(0, Global.playerglobals[0].LevelBestTimesSP[52]);
        }

        #endregion

        #region Options and key bindings files

        /// <summary>
        /// The options file as older versions wrote it (fewer lines) or with values the loader
        /// refuses: what is missing takes its default, DEBUG_EASY and the debug switch are not kept.
        /// </summary>
        [Theory]
        [InlineData("0\nTrue\nFalse\n2\n2", 1, true, true)]
        [InlineData("0\nFalse\nTrue\n2\n2\nFalse\nFalse\nTrue\n4\nFalse\nFalse", 1, false, false)]
        public void OptionsFileLoads(string file, int difficulty, bool vibration, bool friendlyfire)
        {
            g.Run(delegate
            {
                try
                {
                    // Lines are rejoined with the platform's line ending and the file ends with
                    // one, as a written file would.
                    g.WriteSave(Global.fileName_options, file.Replace("\n", Environment.NewLine) + Environment.NewLine);
                    g.LoadSettings();
                    Assert.Equal(difficulty, Global.Difficulty);
                    Assert.Equal(vibration, Global.VibrationOn);
                    Assert.Equal(friendlyfire, Global.friendlyfireon);
                    Assert.False(Global.DebugMode);
                    Assert.False(Global.NoStorageDeviceSelected);
                }
                finally
                {
                    // Deleting the file and loading again puts every option back to its default
                    // for later tests.
                    g.DeleteSave(Global.fileName_options);
                    g.LoadSettings();
                }
            });
        }

        /// <summary>
        /// A key bindings file of the first 15 lines only: the keys it names are read, the kick keeps its default.
        /// </summary>
        [Fact]
        public void OldKeyBindingsFileLoads()
        {
            g.Run(delegate
            {
                // Fifteen key codes, one per line; nothing follows for the kick, so it must keep
                // its default F.
                int[] keys = { (int)Keys.J, (int)Keys.S, (int)Keys.D, (int)Keys.Space, (int)Keys.Up, (int)Keys.Up, (int)Keys.Down, (int)Keys.Left,
                    (int)Keys.Right, (int)Keys.W, (int)Keys.E, (int)Keys.R, (int)Keys.H, (int)Keys.G, (int)Keys.I };
                try
                {
                    g.WriteSave(Global.fileName_keybindings, string.Join(Environment.NewLine, keys) + Environment.NewLine);
                    g.LoadSettings();
                    Assert.Equal(Keys.J, Global.KeyBindings.SIMPLEPUNCH);
                    Assert.Equal(Keys.F, Global.KeyBindings.SIMPLEKICK);
                    Assert.False(Global.NoStorageDeviceSelected);
                }
                finally
                {
                    g.DeleteSave(Global.fileName_keybindings);
                    // The finally block does not reload settings, so the punch key is put back by
                    // hand.
                    Global.KeyBindings.SIMPLEPUNCH = Keys.A;
                }
            });
        }

        #endregion

        #region Levels beaten and cards

        [Theory]
        [InlineData(true, false, 1, true)]
        [InlineData(true, true, 2, true)]
        [InlineData(false, false, 0, false)]
        public void BeatingALevelStampsItsCardForTheLivingOnly(bool alive, bool coop, int stamp, bool newcard)
        {
            PlayerGlobals p = Global.playerglobals[0];
            TaskForceMember mate = coop ? TaskForceMember.beekeeper : TaskForceMember.none;

            // Level 52 is marked beaten in every case, even when the fighter did not survive.
            bool found = p.LevelBeaten(52, TaskForceMember.drkarate, mate, TaskForceMember.none, TaskForceMember.none, alive);

            Assert.Equal(1, p.LevelsBeaten[52]);
            // The test reads level 52's card at index 0: stamp 1 alone, 2 with a co-op mate, 0
            // when not alive.
            Assert.Equal(stamp, p.CardsUnlocked[0]);
            Assert.Equal(newcard, found);
        }

        [Fact]
        public void TenWinsWithAFighterGiveHisCardAndRepeatsGiveNothing()
        {
            PlayerGlobals p = Global.playerglobals[0];
            bool[] found = new bool[PlayerGlobals.LevelsForFighterCard];
            for (int i = 0; i < found.Length; i++)
                found[i] = p.LevelBeaten(52, TaskForceMember.kid, TaskForceMember.none, TaskForceMember.none, TaskForceMember.none, true);

            // Ten wins: the first gives the new level card, wins two to nine give nothing, the
            // tenth gives the fighter's card.
            Assert.Equal(new[] { true, false, false, false, false, false, false, false, false, true }, found);
            Assert.Equal(1, p.CardsUnlocked[PlayerGlobals.FighterCards + (int)TaskForceMember.kid]);
        }

        #endregion

        #region Items found

        [Fact]
        public void AnItemOfTheCardListStampsItsCardOnce()
        {
            PlayerGlobals p = Global.playerglobals[0];

            Assert.True(p.CollectItem((int)LootNames.Pocket_Knife));
            Assert.False(p.CollectItem((int)LootNames.Pocket_Knife));
            // Each pickup counts, giving 2, while the card at index 71 is stamped only by the
            // first.
            Assert.Equal(2, p.Items[(int)LootNames.Pocket_Knife]);
            Assert.Equal(1, p.CardsUnlocked[71]);
        }

        [Fact]
        public void RageModeNeedsAllFourLettersThenStartsOver()
        {
            PlayerGlobals p = Global.playerglobals[0];

            Assert.False(p.CollectRageModeItem((int)LootNames.RageR));
            Assert.False(p.CollectRageModeItem((int)LootNames.RageA));
            Assert.False(p.CollectRageModeItem((int)LootNames.RageG));
            // The fourth letter completes the set; the repeated E returns false because collecting
            // starts over.
            Assert.True(p.CollectRageModeItem((int)LootNames.RageE));
            Assert.False(p.CollectRageModeItem((int)LootNames.RageE));
        }

        #endregion

        #region Scores

        /// <summary>
        /// A level scores from its best single player time, else at half from its best co-op time,
        /// never under 1000 once it has a time, and nothing without one.
        /// </summary>
        [Theory]
        [InlineData(60000, 0, 9000)]
        [InlineData(0, 60000, 4500)]
        [InlineData(599000, 0, 1000)]
        [InlineData(0, 0, 0)]
        public void LevelScoreComesFromBestTimes(int sp, int mp, int score)
        {
            Global.playerglobals[0].LevelBestTimesSP[52] = sp;
            Global.playerglobals[0].LevelBestTimesMP[52] = mp;

            // For example, 60000 single player gives 9000, the same as the co-op time gives half,
            // 4500, and 599000 is lifted to the 1000 floor.
            Assert.Equal(score, Global.ComputeScoreFromLevel(52));
        }

        [Fact]
        public void TotalScoreCountsCardsAndLevels()
        {
            PlayerGlobals p = Global.playerglobals[0];
            p.CardsUnlocked[0] = 1;
            p.CardsUnlocked[1] = 2;
            p.CardsUnlocked[2] = 3;
            p.LevelBestTimesSP[52] = 60000;
            p.LevelBestTimesSP[114] = 60000;

            // Each of the three cards counts 10000 whatever its stamp value, and the two levels
            // with 60000 score 9000 each, 48000 in all.
            Assert.Equal(3 * 10000 + 2 * 9000, Global.ComputeTotalScore());
        }

        #endregion
    }
}
