/*
 * Drives the running game through a shared xUnit fixture, pressing keys and stepping frames, to
 * check the campaign from the main menu through the city map, fights, losing, pausing and the
 * player's pages. The helpers build on each other: ToMap writes a save and continues it, Walk and
 * FightHere move from the map into a fight, and InDojoFight reuses a dojo fight left running by an
 * earlier test. Because every test in the "Game" collection shares one fixture and runs one at a
 * time, a test finds the game in whatever state the last one left it. The fight-rule tests call
 * game methods directly on the live fight and check the saved progress in Global.playerglobals[0].
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using TaskForce;
using Xunit;

namespace TaskForce.Tests
{
    /// <summary>
    /// The jobs of the campaign: starting it, choosing fighters, the city map, fighting, losing,
    /// pausing, and the pages reached from them; played with the keyboard on the running game.
    /// </summary>
    [Collection("Game")]
    public class CampaignTests
    {
        /// <summary>
        /// The shared running game; every helper and test steps, presses and reads screens through
        /// it.
        /// </summary>
        readonly GameFixture g;

        public CampaignTests(GameFixture fixture)
        {
            g = fixture;
            // Returns a one-line status of the map and the current fight, or an empty string while
            // no gameplay screen exists, so the fields it reads are never touched without a game.
            g.Trace = delegate
            {
                if (Gameplay() == null) return "";
                // The map point is looked up by the cursor's index, and the fight part is skipped
                // when FightScene is null, as it is while only the map is up.
                return "; map " + Map().CurrentState + " at " + Map().MapPoints[Map().Cursor.CurrentMapPoint].Name + (Fight() == null ? "" : ", fight " + Fight().Type
                    + " persons " + string.Join(",", Fight().Persons.Select(p => p.Type + ":" + p.Health + ":" + p.IsAlive + ":" + p.IsBoss)) + " done " + Fight().PermanentlyCompleted + " failed " + Fight().PermanentlyFailed + " kills " + Fight().Kills);
            };
        }

        #region Helpers

        GameplayScreen Gameplay()
        {
            // Takes the first gameplay screen on the fixture's screen list, or null when none is
            // open.
            return g.Screens().OfType<GameplayScreen>().FirstOrDefault();
        }

        Level Map()
        {
            // The level is a private field, so it is read by reflection; renaming that field makes
            // GetField return null and this call throw, and so does calling it with no gameplay
            // screen.
            return (Level)typeof(GameplayScreen).GetField("level", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Gameplay());
        }

        FightScene Fight()
        {
            return Gameplay().FightScene;
        }

        /// <summary>
        /// A, once character select takes input.
        /// </summary>
        void ReadyAtCharacterSelect()
        {
            // The screen can be on top before it reads keys, so the press waits for AcceptInput or
            // the A would be lost.
            g.StepUntilTop("CharacterSelectScreen");
            g.StepUntil(delegate { return ((CharacterSelectScreen)g.Top()).AcceptInput; }, 5, "character select taking input");
            g.Press(Global.KeyBindings.A);
        }

        /// <summary>
        /// Continues a campaign whose dojo and wharf (and the given levels) are beaten,
        /// Dr. Karate's intro seen: the city map is shown.
        /// </summary>
        void ToMap(params FightSceneType[] beaten)
        {
            // Starts from cleared progress so that no earlier test's wins change which map points
            // are open.
            Global.ResetProgress();
            Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.Meditation] = 1;
            Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.WharfStreets] = 1;
            foreach (FightSceneType level in beaten)
                Global.playerglobals[0].LevelsBeaten[(int)level] = 1;
            // Index 13 of GameConditions is set to 1 as the helper's summary needs; the number is
            // kept as the game uses it.
            Global.playerglobals[0].GameConditions[13] = 1;
            // The save must be written before the menu, because CONTINUE CAMPAIGN loads progress
            // from it.
            Global.SaveProgress();
            g.ToMainMenu(true);
            g.Choose("CONTINUE CAMPAIGN");
            // Waits until the gameplay screen is on top and its level is in the map state, not
            // only created.
            g.StepUntil(delegate { return Gameplay() != null && g.Top() == Gameplay() && Map().CurrentState == GameState.map; }, 20, "the map");
        }

        /// <summary>
        /// Walks the map in one direction to the next point.
        /// </summary>
        void Walk(Keys key)
        {
            // A short hold starts one move; releasing before the cursor arrives keeps it from
            // going on past the next point.
            g.Hold(key);
            g.Step(5);
            g.Hold();
            // Leaves the cursor 180 steps to finish walking before anything reads its point.
            g.Step(180);
        }

        /// <summary>
        /// Picks the level the map's cursor is on and fights there.
        /// </summary>
        void FightHere(FightSceneType level)
        {
            // The first A picks the map point; the second one, inside ReadyAtCharacterSelect,
            // confirms the fighter.
            g.Press(Global.KeyBindings.A);
            ReadyAtCharacterSelect();
            // Done only when the fight is the expected level, so a fight of another type fails
            // here with the trace.
            g.StepUntil(delegate { return g.Top() == Gameplay() && Map().CurrentState == GameState.fight && Fight().Type == (int)level; }, 40, "the fight");
        }

        /// <summary>
        /// From the map, walks to the empty dojo and fights there.
        /// </summary>
        void ToDojoFight()
        {
            ToMap();
            Walk(Keys.Left);
            FightHere(FightSceneType.EmptyDojo);
        }

        /// <summary>
        /// The empty dojo's fight, the one of the last test if it is still on with its player standing.
        /// </summary>
        Player InDojoFight()
        {
            // Starts a new dojo fight unless one is on top with its first player alive, which
            // saves the walk from the map when tests run one after another.
            if (!(Gameplay() != null && g.Top() == Gameplay() && Map().CurrentState == GameState.fight && Fight().Type == (int)FightSceneType.EmptyDojo && Fight().Players[0].IsAlive))
                ToDojoFight();
            // A player knocked down by the last test gets up to five steps to stand before being
            // returned.
            g.StepUntil(delegate { return !Fight().Players[0].IsDown; }, 5, "the player standing");
            return Fight().Players[0];
        }

        /// <summary>
        /// Leaves the fight by a door to this level and entry, as a player walking into it does.
        /// </summary>
        void ThroughDoor(int level, int entrypoint)
        {
            // NextLevel and EntryPoint are set before the fade-out starts, since the fade reads
            // them to load the level.
            Fight().NextLevel = level;
            Fight().EntryPoint = entrypoint;
            Fight().StartFightSceneFadeOut(FadeOutCases.NextLevel);
            // If the door leads to the level already being fought, this returns at once without
            // waiting.
            g.StepUntil(delegate { return Fight().Type == level; }, 10, "the level behind the door");
        }

        #endregion

        [Fact]
        public void NewCampaignReachesTheDojoFight()
        {
            g.Run(delegate
            {
                // A reset save makes this a first campaign, which goes through the intro cut scene
                // into the Meditation fight.
                Global.ResetProgress();
                g.ToMainMenu(true);
                g.Choose("START NEW CAMPAIGN");
                ReadyAtCharacterSelect();
                g.StepUntilTop("CutSceneIntro");
                g.StepUntilTop("GameplayScreen", 40);
                Assert.Equal((int)FightSceneType.Meditation, Fight().Type);
                Assert.Equal(TaskForceMember.drkarate, Fight().Players[0].Type);
                Assert.True(Fight().Players[0].IsAlive);
            });
        }

        [Fact]
        public void CharacterSelectCyclesUnlockedFightersAndCancelRestores()
        {
            g.Run(delegate
            {
                Global.ResetProgress();
                g.ToMainMenu(true);
                g.Choose("START NEW CAMPAIGN");
                g.StepUntilTop("CharacterSelectScreen");
                // The same wait as ReadyAtCharacterSelect, without its A press, so the test can
                // move the choice itself.
                g.StepUntil(delegate { return ((CharacterSelectScreen)g.Top()).AcceptInput; }, 5, "character select taking input");
                g.Press(Global.KeyBindings.MoveRight);
                Assert.Equal((int)TaskForceMember.steroid, Global.playercharacter[0]);
                // Two steps left from steroid land on fighter 22, the value the choice is checked
                // against.
                g.Press(Global.KeyBindings.MoveLeft, Global.KeyBindings.MoveLeft);
                Assert.Equal(22, Global.playercharacter[0]);
                // B cancels back to the main menu, and the chosen fighter goes back to drkarate.
                g.Press(Global.KeyBindings.B);
                g.StepUntilTop("MainMenuScreen");
                Assert.Equal((int)TaskForceMember.drkarate, Global.playercharacter[0]);
            });
        }

        [Fact]
        public void MapMovesThroughBeatenPointsOnlyAndStartsTheChosenFight()
        {
            g.Run(delegate
            {
                ToMap();
                // ToMap leaves the cursor on the wharf, the last beaten point.
                Assert.Equal((int)FightSceneType.WharfStreets, Map().MapPoints[Map().Cursor.CurrentMapPoint].FightIndex);
                Walk(Keys.Right);
                Assert.Equal((int)FightSceneType.OGradyChild, Map().MapPoints[Map().Cursor.CurrentMapPoint].FightIndex);
                Walk(Keys.Right);
                // A second step right keeps the cursor on O'Grady's point, since the next point is
                // not open.
                Assert.Equal((int)FightSceneType.OGradyChild, Map().MapPoints[Map().Cursor.CurrentMapPoint].FightIndex);
                Walk(Keys.Left);
                // Two steps left go back past the wharf to the empty dojo.
                Walk(Keys.Left);
                Assert.Equal((int)FightSceneType.EmptyDojo, Map().MapPoints[Map().Cursor.CurrentMapPoint].FightIndex);
                FightHere(FightSceneType.EmptyDojo);
            });
        }

        [Fact]
        public void LosingShowsTheContinueScreen()
        {
            g.Run(delegate
            {
                ToDojoFight();
                // Kept in a local so that every step of the loop hits the player in this same
                // fight.
                FightScene fight = Fight();
                g.StepUntil(delegate
                {
                    // Hits only while the player is alive, then goes on stepping until the
                    // continue screen comes up.
                    if (fight.Players[0].IsAlive)
                        fight.Players[0].Hit(50, false, fight.Persons[0], null, 0, true, true, false);
                    return g.Top() != null && g.Top().GetType().Name == "ContinueScreen";
                }, 30, "the continue screen");
            });
        }

        /// <summary>
        /// O'Grady's playground is won when O'Grady falls: the point is beaten and saved, and the map comes back
        /// with the level up screen (a perk point to spend) under the cut scene of O'Grady and the kid joining.
        /// </summary>
        [Fact]
        public void WinningALevelMarksItBeatenSavesAndReturnsToTheMap()
        {
            g.Run(delegate
            {
                ToMap();
                // One perk point to spend, so the level up screen is opened on return to the map.
                Global.playerglobals[0].PerkPoints[(int)TaskForceMember.drkarate] = 1;
                Walk(Keys.Right);
                FightHere(FightSceneType.OGradyChild);
                FightScene fight = Fight();
                // The enemy to beat is the AI character of type ogrady; First throws if the level
                // has none.
                Player ogrady = fight.AICharacters.First(a => a.Type == TaskForceMember.ogrady);
                g.StepUntil(delegate
                {
                    // O'Grady is hit only while alive and up, so he is not hit again while down.
                    if (ogrady.IsAlive && !ogrady.IsDown)
                        ogrady.Hit(50, false, null, fight.Players[0], 0, true, false, false);
                    return fight.PermanentlyCompleted;
                }, 30, "O'Grady down");
                // The map and level up screen are checked once the joining cut scene is on top,
                // since they sit under it.
                g.StepUntilTop("CutSceneOGradyJoins", 30);
                Assert.Equal(GameState.map, Map().CurrentState);
                Assert.Contains(g.Screens(), s => s is LevelUpScreen);
                Assert.Equal(1, Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.OGradyChild]);
                string[] save = File.ReadAllLines(g.SaveFile(Global.fileName_player1save));
                Assert.Equal("1", save[1 + 200 + 200 + (int)FightSceneType.OGradyChild]);
            });
        }

        [Fact]
        public void PauseResumesThenQuitsToTitle()
        {
            g.Run(delegate
            {
                ToDojoFight();
                // P is sent as a raw key rather than a binding, so the pause key is fixed.
                g.Press(Keys.P);
                g.StepUntilTop("PauseMenuScreen");
                g.Choose("RESUME GAME");
                g.StepUntilTop("GameplayScreen");
                g.Step(30);
                g.Press(Keys.P);
                g.StepUntilTop("PauseMenuScreen");
                g.Choose("QUIT TO TITLE SCREEN");
                // Quitting asks first; A confirms in the message box before the menu comes back.
                g.StepUntilTop("MessageBoxScreen");
                g.Press(Global.KeyBindings.A);
                g.StepUntilTop("MainMenuScreen", 20);
                // After quitting, no gameplay screen is left on the list.
                Assert.Null(Gameplay());
            });
        }

        [Fact]
        public void MoveListOpensFromPause()
        {
            g.Run(delegate
            {
                ToDojoFight();
                g.Press(Keys.P);
                g.StepUntilTop("PauseMenuScreen");
                g.Choose("VIEW MOVES");
                g.StepUntilTop("ViewMoveScreen");
                g.Step(60);
                // Escape closes the move list and goes back to pause.
                g.Press(Keys.Escape);
                g.StepUntilTop("PauseMenuScreen");
            });
        }

        [Fact]
        public void PlayerInformationPagesTurnInACircle()
        {
            g.Run(delegate
            {
                ToMap();
                // S opens the pages on the level up screen, and each Tab turns one page.
                g.Press(Keys.S);
                g.StepUntilTop("LevelUpScreen");
                // The last page is the level up screen again, which proves the pages turn in a
                // circle.
                foreach (string page in new[] { "PerksScreen", "ItemsCollectedScreen", "StatsScreen", "ScoreScreen", "LevelUpScreen" })
                {
                    g.Press(Keys.Tab);
                    g.StepUntilTop(page);
                    g.Step(20);
                }
            });
        }

        #region Fight rules

        /// <summary>
        /// A hit takes its power from the player's health (no defence on new progress), none while invincible.
        /// </summary>
        [Theory]
        [InlineData(false, 70)]
        [InlineData(true, 100)]
        public void AHitHurtsThePlayerUnlessInvincible(bool invincible, int health)
        {
            // False takes a 30 hit off 100 health to 70; true keeps all 100.
            g.Run(delegate
            {
                Player player = InDojoFight();
                player.isInvincible = invincible;
                try
                {
                    player.Hit(30, false, Fight().Persons[0], null, 0, true, false, false);
                    Assert.Equal(health, (int)player.Health);
                }
                finally
                {
                    // Invincibility is turned off again even when the check fails, since the next
                    // test may reuse this fight.
                    player.isInvincible = false;
                }
            });
        }

        /// <summary>
        /// A level up heals fully, gives two lives, and a perk point on the odd levels up to 35.
        /// </summary>
        [Theory]
        [InlineData(0, 1)]
        [InlineData(1, 0)]
        [InlineData(36, 0)]
        public void LevelUpHealsGivesLivesAndPerkPointsOnOddLevels(int level, int perkpoints)
        {
            // Level 0 goes to 1, odd, and gives a point; level 1 goes to 2, even, and gives none;
            // level 36 goes to 37, past 35, and gives none.
            g.Run(delegate
            {
                Player player = InDojoFight();
                PlayerGlobals progress = Global.playerglobals[0];
                int fighter = (int)player.Type;
                progress.CharacterAttributes[fighter, (int)PlayerAttributeType.Level] = level;
                int lives = progress.CharacterAttributes[fighter, (int)PlayerAttributeType.AdditionalLives];
                int points = progress.PerkPoints[fighter];
                // The hit takes health below full so that the healing of the level up can be seen.
                player.Hit(30, false, Fight().Persons[0], null, 0, true, false, false);

                player.LevelUp();

                Assert.Equal(level + 1, progress.CharacterAttributes[fighter, (int)PlayerAttributeType.Level]);
                Assert.Equal(lives + 2, progress.CharacterAttributes[fighter, (int)PlayerAttributeType.AdditionalLives]);
                Assert.Equal(points + perkpoints, progress.PerkPoints[fighter]);
                Assert.Equal(player.MaxHealth, (int)player.Health);
            });
        }

        [Fact]
        public void ExperiencePastTheNextLevelLevelsUp()
        {
            g.Run(delegate
            {
                Player player = InDojoFight();
                int level = Global.playerglobals[0].CharacterAttributes[(int)player.Type, (int)PlayerAttributeType.Level];

                // The sum is far beyond the next level, yet one call raises the level by exactly
                // one.
                player.AddExperience(1000000);

                Assert.Equal(level + 1, Global.playerglobals[0].CharacterAttributes[(int)player.Type, (int)PlayerAttributeType.Level]);
            });
        }

        /// <summary>
        /// Food dropped at the player's feet is picked up: counted as found, worth experience, points and health.
        /// </summary>
        [Fact]
        public void LootAtThePlayersFeetIsCollected()
        {
            g.Run(delegate
            {
                Player player = InDojoFight();
                PlayerGlobals progress = Global.playerglobals[0];
                // The player is hurt first so the hotdog's healing shows in the health.
                player.Hit(30, false, Fight().Persons[0], null, 0, true, false, false);
                float health = player.Health;
                int experience = progress.CharacterAttributes[(int)player.Type, (int)PlayerAttributeType.Experience];
                int hotdogs = progress.Items[(int)LootNames.Hotdog];
                int score = Map().Score;

                // An inactive loot slot is reused: a hotdog is placed at the player's feet so that
                // the next frames pick it up.
                Fight().Loot.First(l => !l.IsAlive).Activate(player.Position, (int)LootNames.Hotdog, 0, 0, 10);
                // Collection is done when the count of hotdogs found grows.
                g.StepUntil(delegate { return progress.Items[(int)LootNames.Hotdog] > hotdogs; }, 5, "the hotdog collected");

                // A hotdog gives 25 experience and 200 points.
                Assert.Equal(experience + 25, progress.CharacterAttributes[(int)player.Type, (int)PlayerAttributeType.Experience]);
                Assert.Equal(score + 200, Map().Score);
                Assert.True(player.Health > health);
            });
        }

        /// <summary>
        /// Purging the dead takes those off the screen and leaves one fallen in its middle.
        /// </summary>
        [Fact]
        public void PurgingTheDeadLeavesThoseOnTheScreen()
        {
            g.Run(delegate
            {
                InDojoFight();
                // The hospital roof is used because its persons include someone alive who is not a
                // boss.
                ThroughDoor((int)FightSceneType.HospitalRoof, 0);
                Rectangle screen = Fight().VisibleScreen;
                Person fallen = Fight().Persons.First(p => p.IsAlive && !p.IsBoss);
                // Vaporizing kills the person without moving it, so its place can be set by the
                // test.
                fallen.Vaporize();

                // In the middle of the visible screen the dead person is kept.
                fallen.Position = new Vector2(screen.X + screen.Width / 2, fallen.Position.Y);
                Fight().PurgeDead();
                Assert.Contains(fallen, Fight().Persons);

                // Put 200 past the right edge of the screen, it is purged.
                fallen.Position = new Vector2(screen.X + screen.Width + 200, fallen.Position.Y);
                Fight().PurgeDead();
                Assert.DoesNotContain(fallen, Fight().Persons);
            });
        }

        /// <summary>
        /// The background drawn into one texture at the fight's start leaves the level's images where the level put them.
        /// </summary>
        [Fact]
        public void RenderingTheBackgroundLeavesItsImagesInPlace()
        {
            g.Run(delegate
            {
                InDojoFight();
                // Positions are taken before rendering so any move made while drawing the texture
                // is seen.
                Vector2[] positions = Fight().BackgroundImages.Select(b => b.Position).ToArray();

                Fight().RenderBackground();

                // A level with no background images would pass the comparison without checking
                // anything.
                Assert.NotEmpty(positions);
                Assert.Equal(positions, Fight().BackgroundImages.Select(b => b.Position).ToArray());
            });
        }

        /// <summary>
        /// A level entered by its door lists each person once (twice, he is updated and drawn twice a frame),
        /// and the crypt's boss speaks before he fights.
        /// </summary>
        [Fact]
        public void LevelsBehindDoorsListEachPersonOnceAndTheCryptBossSpeaks()
        {
            g.Run(delegate
            {
                InDojoFight();
                // Each row is a level and the entry point to come in by; they are taken in order,
                // each from the level before.
                int[,] doors = { { (int)FightSceneType.HospitalRoof, 0 }, { (int)FightSceneType.WestWingofTheHospital, 1 },
                    { (int)FightSceneType.BurningBuildingRooftop, 0 }, { (int)FightSceneType.South, 0 }, { (int)FightSceneType.CryptBossRoom2Shadow, 0 } };
                for (int i = 0; i < doors.GetLength(0); i++)
                {
                    ThroughDoor(doors[i, 0], doors[i, 1]);
                    // Distinct finds any person listed more than once, as a person updated and
                    // drawn twice a frame would be.
                    Assert.Equal(Fight().Persons.Count, Fight().Persons.Distinct().Count());
                }

                ThroughDoor((int)FightSceneType.CryptBossRoom1, 0);
                // The crypt boss's talk is a conversation event in the cut scene list whose other
                // person is the boss.
                Assert.Contains(Fight().CutSceneEvents, e => e.Type == CutSceneEventType.conversation && e.OtherPerson.IsBoss);
            });
        }

        #endregion
    }
}
