/*
 * Holds the game's process-wide state in static fields: mode and input flags, storage handles and
 * save-file names, per-player arrays, text tables and hint strings, all filled in at type
 * initialization or set by other code. The few methods work on that shared state. One swaps
 * bracketed button tokens in hint text for keyboard keys or plain button names. One shifts the
 * stored save-device size. One builds name strings from the gamertags. SaveProgress writes the
 * progress of players 0 to 3 as line-per-value text files through SaveDevice, so SaveDevice must
 * be assigned before any save is attempted.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using EasyStorage;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.GamerServices;
namespace TaskForce
{
    public partial class Global
    {

        #region Declarations
        public static int FrameCount;

        public static bool HIZBOLLIAMODE;
        public static bool DEBUGALLOWED;
        public static bool EXHIBITIONMODE;
        public static bool DEMOMODE;
        public static bool SKIPSPLASHSCREENS;
        public static bool SHOWFRAMERATE;

        public static bool SIMPLEKEYBOARD;
        public static bool GERMANVERSION;
        public static bool KEYBOARDONLY;  // tie keyboard and 360 controller exclusively as either/or

        public static bool KeyboardAndController1Unique;    // If KEYBOARDONLY is false and one of the keyboard keys is pressed, this is true
        public static bool Keyboard4P;   // Using 4 different keysets for the keyboard

        public static PlayerIndex SavedLogicalGamer1ControllerIndex;
        public static PlayerIndex SavedLogicalGamer2ControllerIndex;
        public static PlayerIndex SavedLogicalGamer3ControllerIndex;
        public static PlayerIndex SavedLogicalGamer4ControllerIndex;

        public static bool DISPLAY_HITBURST;
        public static bool DISPLAY_ENEMYHEALTH; 
        public static bool DISPLAY_ADDSPECIAL;

        public static GameMode CurrentGameMode;

        public static bool StartingNewGame;
        public static bool StartingNewGameFromCutScene;
        public static bool ProgressWasReset;
        public static long NumberOfTimeShowingLoadingScreen;

        /// <summary>
        /// SaveProgress reads IsReady on this without a null check, so it has to be assigned before
        /// SaveProgress is first called.
        /// </summary>
        public static IAsyncSaveDevice SaveDevice;

        public static string fileName_options = "FistPuncher_Options.txt";
        public static string fileName_keybindings = "FistPuncher_KeyBindings.txt";
        public static string fileName_gamestate = "FistPuncher_GameState.txt";
        public static string fileName_personbuilder = "FistPuncher_PersonBuilder.txt";  // need to dynamically change this if needed. we wont know the name of gamer
        /// <summary>
        /// fileName_player1save to fileName_player4save are the targets of SaveProgress, matched in
        /// order to playerglobals indices 0 to 3, all inside containerName.
        /// </summary>
        public static string fileName_player1save = "FistPuncher_Save_Player1.txt";  // need to dynamically change this if needed. we wont know the name of gamer
        public static string fileName_player2save = "FistPuncher_Save_Player2.txt";  // need to dynamically change this if needed. we wont know the name of gamer
        public static string fileName_player3save = "FistPuncher_Save_Player3.txt";  // need to dynamically change this if needed. we wont know the name of gamer
        public static string fileName_player4save = "FistPuncher_Save_Player4.txt";  // need to dynamically change this if needed. we wont know the name of gamer

        /// <summary>
        /// These stay null until GetXboxSaveFileNames runs, and keep the value built then even if
        /// the gamertags change later.
        /// </summary>
        public static string fileName_xbox_player1save;  // xbox version still need these
        public static string fileName_xbox_player2save;  // xbox version still need these
        public static string fileName_xbox_player3save;  // xbox version still need these
        public static string fileName_xbox_player4save;  // xbox version still need these

        /// <summary>
        /// Passed as the container argument to every SaveAsync call in SaveProgress.
        /// </summary>
        public static string containerName = "FistPuncher";

        public static bool NewStorageSelected;
        public static bool NoStorageDeviceSelected;
        public static bool HoldSplashUntilSaveDeviceChosen;
        public static bool FirstLoad;
        public static bool StoragePending;
        /// <summary>
        /// SaveDeviceSize and LastSaveDeviceSize are only moved together by UpdateSaveDeviceID,
        /// which keeps the previous size one step behind the current one.
        /// </summary>
        public static long SaveDeviceSize;
        public static long LastSaveDeviceSize;

        public static ScreenManager ScreenManager;
        public static AnimationManager AnimationManager;

        public static int ForcedTitleSafeAreaX;
        public static int ForcedTitleSafeAreaY;

        public static bool FullScreenOn;
        public static bool UpdateFullScreenRequired;
        public static bool UpdateMapCharacterRequired;
        public static bool StopVideo;
        public static bool CloseCharacterSelect;

        public static bool PauseLevelFade;

        /// <summary>
        /// Created during type initialization, so it exists before any method here runs.
        /// ReplaceStringComponentsWithKeyboardOrControllerValues reads its key strings on every
        /// call, so a rebinding shows up in the next hint text built.
        /// </summary>
        public static KeyboardBindings KeyBindings = new KeyboardBindings();

        public static bool DebugMode;
        public static bool DemoMode;
        public static bool friendlyfireon;
        public static int debughitmultiplier;
        public static float MusicVolume;
        public static float SoundEffectsVolume;
        public static bool VibrationOn;
        public static int Difficulty;
        public static int LevelsBeat;
        public static bool mapModeOn;
        public static bool ShowEnemyLifeBars;

        public static bool ContinueScreenFinished;
        public static int ContinueScreenSelection;
        public static int ContinueEntryPoint;
        public static int ContinueFightIndex;

        public static bool ArcadeLevelCompleteScreenFinished;

        public static int TotalLevelTime;
        public static int LastWholeSecondLevelTime;

        public static bool CleanFight;
        public static bool EntireFightWasSinglePlayer;
        public static int AttemptsToBeatBoss;

        static List<int> randomnumbers = new List<int>();
        static int whichrandom;

        public static bool StartFightScene;

        /// <summary>
        /// These per-player arrays have five slots, indices 0 to 4. GetXboxSaveFileNames and
        /// SaveProgress only use indices 0 to 3.
        /// </summary>
        public static string[] playergamertag = { "", "", "", "", "" };
        public static string[] playergamertagshort = { "", "", "", "", "" };
        public static bool[] playerissignedin = { false, false, false, false, false };  // is this player signed into a profile at all
        public static bool[] signedinplayerchanged = { false, false, false, false, false };  // changed signed in profiles
        public static bool[] playerisactive = { false, false, false, false, false };   // is this player actually pressing a button to join the game
        public static int[] playercharacter = { 0, 0, 0, 0, 0 };

        /// <summary>
        /// Each PlayerGlobals is built with its own slot index 0 to 4. SaveProgress writes only
        /// slots 0 to 3, so whatever slot 4 holds is not put into any save file.
        /// </summary>
        public static PlayerGlobals[] playerglobals = { new PlayerGlobals(0), new PlayerGlobals(1), new PlayerGlobals(2), new PlayerGlobals(3), new PlayerGlobals(4) };

        /// <summary>
        /// Forty-eight entries, indices 0 to 47, some of them empty.
        /// </summary>
        public static string[] characternames = { "Dr.", "Karate", "Steroid", "Jackson", "The", "Beekeeper", "Hella", "Fistgerald",
            "O'Grady", "", "Kid", "Justice", "Preston", "Endicott", "De", "Capitan", "Steven", "", "Ash", "", "Zotmeister", "", "Chairman", "Kodoshin",
            "Quentin", "", "The", "Milkman", "Lady", "Chop Chop", "Robot", "Unicorn", "Farooq", "", "Omar", "the Red", "Golden", "Falcon", "Al", "Hazardous",
            "Bath Salt", "Zombie", "Murdering", "Clown", "Samhain", "", "Dojo", "Master" };
        /// <summary>
        /// Holds the value 225. movelist itself stays null until other code assigns it.
        /// </summary>
        public static int numberofmovesinmovelist = 225;
        public static string[, ,] movelist;
        /// <summary>
        /// These initializers run once, in declaration order, when Global is first touched. The
        /// same builder is called with false and then true to fill two parallel arrays.
        /// </summary>
        public static string[] LootNamesAsStrings = LootTexts(false);
        public static string[] LootNameDescriptionsAsStrings = LootTexts(true);
        /// <summary>
        /// Fifty rows of forty ints, all zero until filled.
        /// </summary>
        public static int[,] PerkOrder = new int[50, 40];
        /// <summary>
        /// PerkTexts receives the leading text as its argument, so the two tables differ in the
        /// prefix passed in.
        /// </summary>
        public static string[,] PerkNames = PerkTexts("Perk ");
        public static string[,] PerkDescriptions = PerkTexts("Use a perk point to purchase this new move or ability: perk "); 

        /// <summary>
        /// Three hundred ints, all starting at zero. This array is separate from each
        /// PlayerGlobals.GameConditions, which is the one SaveProgress writes, with 200 entries per
        /// player.
        /// </summary>
        public static int[] GameConditions = new int[300];
        //GameConditions array
        //    index 0-59    players 1  - hints - on or off
        //    index 60-119  players 2
        //    index 120-179 players 3
        //    index 180-239 players 4
        //    index 240-299 players 5
        //Hint On Or Off
        //    index 0-9     hints about movement
        //    index 10-19      hints about combat
        //    index 20-29      hints about special things
        //    index 30-39      hints about items
        //    index 40-59      hints about enemies
        //    index 60-69      hints about weapons
        public static int ShowHintNumber;
        /// <summary>
        /// Eight hint lines whose bracketed tokens are meant to go through
        /// ReplaceStringComponentsWithKeyboardOrControllerValues before display. For example, with
        /// a controller, "HOLD [LT] TO DEFEND" becomes "HOLD LT TO DEFEND".
        /// </summary>
        public static string[] hinttext = { "PRESS [X] TO PUNCH AND [Y] TO KICK", "PRESS [A] TO JUMP", "PRESS [B] TO GRAB AN ENEMY OR PICK UP A WEAPON",
            "HOLD [LT] TO DEFEND", "PRESS [RT] AND [X] TOGETHER FOR A SPECIAL ATTACK", "SPECIAL ATTACKS DRAIN SPECIAL ENERGY",
            "USE LEVEL POINTS TO MAKE YOUR FIGHTER STRONGER", "USE PERK POINTS TO PURCHASE NEW MOVES AND ABILITIES" };
        #endregion



        /// <summary>
        /// All members are static, so an instance made here carries no state of its own.
        /// </summary>
        public Global()
        {
        }
        /// <summary>
        /// Each call replaces the static reference with a fresh manager. Code that kept the earlier
        /// instance still holds that old object.
        /// </summary>
        public static void CreateAnimationManager()
        {
            AnimationManager = new AnimationManager();
        }
        /// <summary>
        /// Copies gamertag slots 0 to 3 into the four names at call time. It must run after
        /// playergamertag is filled, and again after a tag changes, for the names to follow.
        /// </summary>
        public static void GetXboxSaveFileNames()
        {
            fileName_xbox_player1save = "FistPuncher_Save_" + playergamertag[0];  // xbox version still need these
            fileName_xbox_player2save = "FistPuncher_Save_" + playergamertag[1];  // xbox version still need these
            fileName_xbox_player3save = "FistPuncher_Save_" + playergamertag[2];  // xbox version still need these
            fileName_xbox_player4save = "FistPuncher_Save_" + playergamertag[3];  // xbox version still need these
        }
        /// <summary>
        /// puts the buttons named in a hint or perk text in the player's terms: each controller
        /// button written in brackets ([A], [B], [X], [Y], [RT], [LT]) becomes, when playing on the
        /// keyboard, the key of Global.KeyBindings that does the same (as the move list shows it:
        /// A jump, B grab, X punch, Y kick, RT special, LT defend), else the button's own name.
        /// </summary>
        public static string ReplaceStringComponentsWithKeyboardOrControllerValues(string text, bool keyboardonly)
        {
            // Replace is ordinal and case-sensitive, so only the exact upper-case tokens change
            // and "[a]" is left as it is. A null text throws a NullReferenceException at the first
            // Replace. With keyboardonly false, "PRESS [RT] AND [X] TOGETHER FOR A SPECIAL ATTACK"
            // becomes "PRESS RT AND X TOGETHER FOR A SPECIAL ATTACK".
            string result = text;
            // The caller decides keyboard or controller through the argument; the KEYBOARDONLY
            // field is not read here.
            if (keyboardonly)
            {
                result = result.Replace("[A]", KeyBindings.SIMPLEJUMPString());
                result = result.Replace("[B]", KeyBindings.SIMPLEGRABString());
                result = result.Replace("[X]", KeyBindings.SIMPLEPUNCHString());
                result = result.Replace("[Y]", KeyBindings.SIMPLEKICKString());
                result = result.Replace("[RT]", KeyBindings.SIMPLESPECIALString());
                result = result.Replace("[LT]", KeyBindings.DEFENDString());
            }
            else
            {
                result = result.Replace("[A]", "A");
                result = result.Replace("[B]", "B");
                result = result.Replace("[X]", "X");
                result = result.Replace("[Y]", "Y");
                result = result.Replace("[RT]", "RT");
                result = result.Replace("[LT]", "LT");
            }
            return result;
        }
        /// <summary>
        /// Shifts the current size into the previous slot before storing the new one. For example,
        /// calls with 500 and then 800 leave LastSaveDeviceSize 500 and SaveDeviceSize 800. A
        /// single call leaves the previous slot with whatever SaveDeviceSize held before.
        /// </summary>
        public static void UpdateSaveDeviceID(long size)
        {
            LastSaveDeviceSize = SaveDeviceSize;
            SaveDeviceSize = size;
        }
        /// <summary>
        /// Writes one text file per player slot 0 to 3, each with one value per line in a fixed
        /// order. Any code reading these files back must take the same counts in the same order, or
        /// every later value shifts. Each file is 9311 lines: the campaign mode, then the arrays
        /// and counters as listed.
        /// </summary>
        public static void SaveProgress()
        {
            // Runs before the readiness check, so it runs even when no file ends up being written.
            ClearProhibitedCharacters();
            // Readiness is checked again before each of the four files. If the device stops being
            // ready part way, the later files are skipped while the earlier ones are already
            // queued.
            if (SaveDevice.IsReady)
            {
                // The lambda reads playerglobals when SaveDevice invokes it, not when SaveAsync is
                // called. The values written are the ones the fields hold at that moment.
                SaveDevice.SaveAsync(containerName, fileName_player1save, stream =>
                {
                    // Disposing the StreamWriter flushes the buffered lines and also closes the
                    // stream it wraps.
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        // The enum is written as its integer value, so the file holds a number
                        // rather than a name.
                        writer.WriteLine((int)playerglobals[0].CampaignMode);
                        // This is the player's own 200-entry GameConditions, not the 300-entry
                        // static array on Global.
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[0].GameConditions[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[0].LevelsUnlocked[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[0].LevelsBeaten[j]);
                        // Card arrays are written with 198 entries each, where the level arrays
                        // use 200.
                        for (int j = 0; j < 198; j++) writer.WriteLine(playerglobals[0].CardsUnlocked[j]);
                        for (int j = 0; j < 198; j++) writer.WriteLine(playerglobals[0].CardsHidden[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[0].CharactersUnlocked[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[0].CharacterMaxHealth[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[0].CharacterMaxSpecial[j]);
                        // Two-dimensional arrays go out row by row, all 12 attributes of character
                        // 0 first. Entry [j, k] lands 12 * j + k lines after the first attribute
                        // line.
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 12; k++) writer.WriteLine(playerglobals[0].CharacterAttributes[j, k]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[0].Items[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[0].CharacterKills[j]);
                        for (int j = 0; j < 300; j++) writer.WriteLine(playerglobals[0].EnemyTypeKilled[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[0].EnemyKillMethod[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[0].PerkPoints[j]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 60; k++) writer.WriteLine(playerglobals[0].PerksUnlocked[j, k]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 60; k++) writer.WriteLine(playerglobals[0].PerksHidden[j, k]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[0].MissFistPunchersFreed[j]);
                        // Single counters like these take one line each, between the array blocks.
                        writer.WriteLine(playerglobals[0].GunsConfiscated);
                        writer.WriteLine(playerglobals[0].EnemiesConverted);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[0].PlayerDeathsByCharacter[j]);
                        writer.WriteLine(playerglobals[0].PlayerContinues);
                        // TotalSecondsPlayed is the 8771st line of the file.
                        writer.WriteLine(playerglobals[0].TotalSecondsPlayed);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[0].BestComboByCharacter[j]);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[0].ExtraCardCounters[j]);
                        for (int j = 0; j < 100; j++) writer.WriteLine(playerglobals[0].StuffWeForgot[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[0].LevelBestTimesSP[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[0].LevelBestTimesMP[j]);
                    }
                });
            }
            // Same layout as slot 0, written from playerglobals[1] into fileName_player2save.
            if (SaveDevice.IsReady)
            {
                SaveDevice.SaveAsync(containerName, fileName_player2save, stream =>
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        // Slot 1 uses the same counts and order as slot 0, so every file has
                        // identical line positions.
                        writer.WriteLine((int)playerglobals[1].CampaignMode);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[1].GameConditions[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[1].LevelsUnlocked[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[1].LevelsBeaten[j]);
                        for (int j = 0; j < 198; j++) writer.WriteLine(playerglobals[1].CardsUnlocked[j]);
                        for (int j = 0; j < 198; j++) writer.WriteLine(playerglobals[1].CardsHidden[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[1].CharactersUnlocked[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[1].CharacterMaxHealth[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[1].CharacterMaxSpecial[j]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 12; k++) writer.WriteLine(playerglobals[1].CharacterAttributes[j, k]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[1].Items[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[1].CharacterKills[j]);
                        for (int j = 0; j < 300; j++) writer.WriteLine(playerglobals[1].EnemyTypeKilled[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[1].EnemyKillMethod[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[1].PerkPoints[j]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 60; k++) writer.WriteLine(playerglobals[1].PerksUnlocked[j, k]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 60; k++) writer.WriteLine(playerglobals[1].PerksHidden[j, k]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[1].MissFistPunchersFreed[j]);
                        writer.WriteLine(playerglobals[1].GunsConfiscated);
                        writer.WriteLine(playerglobals[1].EnemiesConverted);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[1].PlayerDeathsByCharacter[j]);
                        writer.WriteLine(playerglobals[1].PlayerContinues);
                        writer.WriteLine(playerglobals[1].TotalSecondsPlayed);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[1].BestComboByCharacter[j]);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[1].ExtraCardCounters[j]);
                        for (int j = 0; j < 100; j++) writer.WriteLine(playerglobals[1].StuffWeForgot[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[1].LevelBestTimesSP[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[1].LevelBestTimesMP[j]);
                    }
                });
            }
            // Same layout again, from playerglobals[2] into fileName_player3save.
            if (SaveDevice.IsReady)
            {
                SaveDevice.SaveAsync(containerName, fileName_player3save, stream =>
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine((int)playerglobals[2].CampaignMode);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[2].GameConditions[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[2].LevelsUnlocked[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[2].LevelsBeaten[j]);
                        for (int j = 0; j < 198; j++) writer.WriteLine(playerglobals[2].CardsUnlocked[j]);
                        for (int j = 0; j < 198; j++) writer.WriteLine(playerglobals[2].CardsHidden[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[2].CharactersUnlocked[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[2].CharacterMaxHealth[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[2].CharacterMaxSpecial[j]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 12; k++) writer.WriteLine(playerglobals[2].CharacterAttributes[j, k]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[2].Items[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[2].CharacterKills[j]);
                        for (int j = 0; j < 300; j++) writer.WriteLine(playerglobals[2].EnemyTypeKilled[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[2].EnemyKillMethod[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[2].PerkPoints[j]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 60; k++) writer.WriteLine(playerglobals[2].PerksUnlocked[j, k]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 60; k++) writer.WriteLine(playerglobals[2].PerksHidden[j, k]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[2].MissFistPunchersFreed[j]);
                        writer.WriteLine(playerglobals[2].GunsConfiscated);
                        writer.WriteLine(playerglobals[2].EnemiesConverted);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[2].PlayerDeathsByCharacter[j]);
                        writer.WriteLine(playerglobals[2].PlayerContinues);
                        writer.WriteLine(playerglobals[2].TotalSecondsPlayed);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[2].BestComboByCharacter[j]);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[2].ExtraCardCounters[j]);
                        for (int j = 0; j < 100; j++) writer.WriteLine(playerglobals[2].StuffWeForgot[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[2].LevelBestTimesSP[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[2].LevelBestTimesMP[j]);
                    }
                });
            }
            // Last file, from playerglobals[3] into fileName_player4save. Nothing after this
            // writes slot 4.
            if (SaveDevice.IsReady)
            {
                SaveDevice.SaveAsync(containerName, fileName_player4save, stream =>
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine((int)playerglobals[3].CampaignMode);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[3].GameConditions[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[3].LevelsUnlocked[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[3].LevelsBeaten[j]);
                        for (int j = 0; j < 198; j++) writer.WriteLine(playerglobals[3].CardsUnlocked[j]);
                        for (int j = 0; j < 198; j++) writer.WriteLine(playerglobals[3].CardsHidden[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[3].CharactersUnlocked[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[3].CharacterMaxHealth[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[3].CharacterMaxSpecial[j]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 12; k++) writer.WriteLine(playerglobals[3].CharacterAttributes[j, k]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[3].Items[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[3].CharacterKills[j]);
                        for (int j = 0; j < 300; j++) writer.WriteLine(playerglobals[3].EnemyTypeKilled[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[3].EnemyKillMethod[j]);
                        for (int j = 0; j < 50; j++) writer.WriteLine(playerglobals[3].PerkPoints[j]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 60; k++) writer.WriteLine(playerglobals[3].PerksUnlocked[j, k]);
                        for (int j = 0; j < 50; j++) for (int k = 0; k < 60; k++) writer.WriteLine(playerglobals[3].PerksHidden[j, k]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[3].MissFistPunchersFreed[j]);
                        writer.WriteLine(playerglobals[3].GunsConfiscated);
                        writer.WriteLine(playerglobals[3].EnemiesConverted);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[3].PlayerDeathsByCharacter[j]);
                        writer.WriteLine(playerglobals[3].PlayerContinues);
                        writer.WriteLine(playerglobals[3].TotalSecondsPlayed);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[3].BestComboByCharacter[j]);
                        for (int j = 0; j < 20; j++) writer.WriteLine(playerglobals[3].ExtraCardCounters[j]);
                        for (int j = 0; j < 100; j++) writer.WriteLine(playerglobals[3].StuffWeForgot[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[3].LevelBestTimesSP[j]);
                        for (int j = 0; j < 200; j++) writer.WriteLine(playerglobals[3].LevelBestTimesMP[j]);
                    }
                });
            }
        }
    }
}
