using System;

namespace TaskForce
{
    /// <summary>
    /// The progress of one local player: fighters, levels, cards, items, perks and stats.
    /// Global.LoadProgress and Global.SaveProgress read and write it, one file per player,
    /// one value per line, in the order of the saved fields below.
    /// </summary>
    public class PlayerGlobals
    {
        #region Saved progress

        /// <summary>
        /// Adding, removing or reordering a field in this region shifts every later line of a save
        /// file.
        /// </summary>
        public CampaignMode CampaignMode;
        public int[] GameConditions = new int[200];
        public int[] LevelsUnlocked = new int[200];
        public int[] LevelsBeaten = new int[200];
        /// <summary>
        /// 0 not found, 1 found in single player, 2 found in co-op, 3 both (the 4 states of the card sheet).
        /// </summary>
        public int[] CardsUnlocked = new int[198];
        public int[] CardsHidden = new int[198];
        public int[] CharactersUnlocked = new int[50];
        public int[] CharacterMaxHealth = new int[50];
        public int[] CharacterMaxSpecial = new int[50];
        /// <summary>
        /// Per fighter: 0 level, 1 experience, 2 points to assign, 3-7 the five attributes, 8-11 equipment.
        /// </summary>
        public int[,] CharacterAttributes = new int[50, 12];
        /// <summary>
        /// How many of each LootNames item were collected.
        /// </summary>
        public int[] Items = new int[200];
        public int[] CharacterKills = new int[50];
        public int[] EnemyTypeKilled = new int[300];
        public int[] EnemyKillMethod = new int[200];
        public int[] PerkPoints = new int[50];
        public int[,] PerksUnlocked = new int[50, 60];
        public int[,] PerksHidden = new int[50, 60];
        public int[] MissFistPunchersFreed = new int[200];
        public int GunsConfiscated;
        public int EnemiesConverted;
        /// <summary>
        /// These per-fighter arrays hold only 20 fighters; CharacterDied, ComboOver and LevelBeaten
        /// ignore fighter 20 and up.
        /// </summary>
        public int[] PlayerDeathsByCharacter = new int[20];
        public int PlayerContinues;
        public int TotalSecondsPlayed;
        public int[] BestComboByCharacter = new int[20];
        /// <summary>
        /// Per fighter: the levels beaten with him, counted toward his card.
        /// </summary>
        public int[] ExtraCardCounters = new int[20];
        public int[] StuffWeForgot = new int[100];
        public int[] LevelBestTimesSP = new int[200];
        public int[] LevelBestTimesMP = new int[200];

        #endregion

        #region State kept while the game runs

        /// <summary>
        /// What a fighter had when he fell, to bring him back on a continue.
        /// </summary>
        public FightSceneType LevelKilledOn;
        public float LastHealth;
        public float LastSpecial;
        public bool LastUsedPhoenix;
        public int LastPhoenixNumUsed;
        public bool UsedOnlyLife;

        public int GameLanguage;
        public int HudNumber;

        /// <summary>
        /// The rage letters R, A, G, E collected so far.
        /// </summary>
        public bool[] RageLetters = new bool[4];

        /// <summary>
        /// 1 where a move of Global.movelist is shown in the move lists (set by InitMoveListVisibility).
        /// </summary>
        public int[,] movesvisible;

        #endregion

        #region Cards

        // 0-50: beat each level that counts toward the total score (Global.ComputeTotalScore)
        static readonly int[] LevelCards = { 52, 55, 54, 49, 53, 29, 58, 16, 96, 18, 161, 31, 95, 149, 56, 57, 22, 77, 32, 160, 19, 82, 156,
            50, 38, 42, 12, 23, 43, 117, 41, 17, 2, 7, 11, 146, 33, 20, 44, 159, 30, 24, 9, 36, 4, 48, 5, 116, 139, 10, 114 };
        // 51-70: beat 10 levels with fighter 0-19
        public const int FighterCards = 51;
        /// <summary>
        /// Fighter f's card is FighterCards + f, so fighter 5 gets card 56, and 20 fighters fill
        /// cards 51-70.
        /// </summary>
        public const int LevelsForFighterCard = 10;
        // 71-78: find each of these items (pocket knife, garlic, coffee, cheesecake, flowers, flag, baseball card, alien book)
        static readonly int[] ItemCards = { (int)LootNames.Pocket_Knife, (int)LootNames.Garlic, (int)LootNames.Coffee, (int)LootNames.Cheesecake, (int)LootNames.Flowers, (int)LootNames.American_Flag, (int)LootNames.Baseball_Card, (int)LootNames.Alien_Book };
        /// <summary>
        /// An item card is 71 plus the item's index in ItemCards: Garlic, at index 1, is card 72.
        /// </summary>
        const int FirstItemCard = 71;
        // 79: find 50 different items
        const int ManyItemsCard = 79;
        // 80: defeat a teammate; 81: defeat an enemy in the graveyard with the shovel; 82: confiscate 25 guns
        const int TeammateCard = 80;
        const int ShovelCard = 81;
        const int GunsCard = 82;
        // 83: 100 kills; 84: 1000 kills
        const int KillsCard = 83;
        // 85-98: 25 kills with each of these strike methods
        static readonly StrikeMethod[] KillMethodCards = { StrikeMethod.curbstomp, StrikeMethod.jumpkick, StrikeMethod.cranekick, StrikeMethod.bees,
            StrikeMethod.hearts, StrikeMethod.stungun, StrikeMethod.slingshot, StrikeMethod.bomb, StrikeMethod.liftandpummel, StrikeMethod.lucitebullet,
            StrikeMethod.chopchopsword, StrikeMethod.psychicpush, StrikeMethod.playerballlightning, StrikeMethod.kodoshinprojectile };
        /// <summary>
        /// A kill method card is 85 plus the index in KillMethodCards: bees, at index 3, is card
        /// 88, and the last, at index 13, is card 98.
        /// </summary>
        const int FirstKillMethodCard = 85;

        #endregion

        // the base health and special of each fighter, as Global.SetMidGameProgress restores them
        static readonly int[] BaseHealth = { 100, 100, 80, 90, 100, 80, 90, 100, 90, 90, 90, 90 };
        static readonly int[] BaseSpecial = { 100, 80, 80, 90, 90, 80, 100, 90, 90, 90, 90, 90 };

        // the map levels where a Miss Fist Puncher is held (MapPoint)
        static readonly int[] MissFistPuncherLevels = { 48, 58, 22, 31, 12, 42, 30, 44, 57 };

        #region Initialization

        /// <summary>
        /// A new progress for local player 0-3; his first fighter is the one of his number, as MainMenuScreen falls back to.
        /// </summary>
        public PlayerGlobals(int player)
        {
            CampaignMode = CampaignMode.NORMAL;
            LevelKilledOn = FightSceneType.None;

            for (int i = 0; i < 50; i++)
            {
                // The tables cover fighters 0-11 only; fighter 12 and up fall back to 100.
                CharacterMaxHealth[i] = i < BaseHealth.Length ? BaseHealth[i] : 100;
                CharacterMaxSpecial[i] = i < BaseSpecial.Length ? BaseSpecial[i] : 100;
                // Every perk starts hidden for every fighter.
                for (int j = 0; j < 60; j++)
                    PerksHidden[i, j] = 1;
            }

            // always allowed, as Global.SetAlwaysAllowedCharacters
            int[] allowed = { 0, 1, 2, 3, 20, 21, 22 };
            // Every fighter not listed here starts locked (0).
            foreach (int c in allowed)
                CharactersUnlocked[c] = 1;

            // The player's number doubles as his starting fighter, so player 2 starts on fighter
            // 2. PlayerIcon overwrites this with the fighter picked.
            GameConditions[(int)GameCondition.tagNewChar] = player;
            LevelsBeaten[1] = 1;
        }

        #endregion

        #region Levels and fighters

        /// <summary>
        /// Records a level beaten by this player with fighter "character" and the teammates (none when absent),
        /// and stamps its cards. Returns true when a card was found or got a new stamp.
        /// </summary>
        public bool LevelBeaten(int level, TaskForceMember character, TaskForceMember teammate1, TaskForceMember teammate2, TaskForceMember teammate3, bool alive)
        {
            // The level is marked beaten even when the player fell; the cards and the fighter
            // counter need alive.
            LevelsBeaten[level] = 1;
            if (!alive)
                return false;

            // Co-op here means any teammate was given, unlike IsCoop, which counts active local
            // players.
            bool coop = teammate1 != TaskForceMember.none || teammate2 != TaskForceMember.none || teammate3 != TaskForceMember.none;
            bool newcard = false;

            // this level, and any level the team beat on the map for which this player has no card yet
            for (int i = 0; i < LevelCards.Length; i++)
            {
                // Card i belongs to level LevelCards[i]. The catch-up half reads player 0's
                // LevelsBeaten, so every player gets cards for levels player 0 has beaten.
                if (LevelCards[i] == level || (CardsUnlocked[i] == 0 && Global.playerglobals[0].LevelsBeaten[LevelCards[i]] == 1))
                {
                    if (UnlockCard(i, coop))
                        newcard = true;
                }
            }

            int fighter = (int)character;
            if (fighter < ExtraCardCounters.Length)
            {
                ExtraCardCounters[fighter]++;
                // The counter keeps growing past 10. Each later level retries the card, so a co-op
                // stamp can still be added after the single-player one.
                if (ExtraCardCounters[fighter] >= LevelsForFighterCard && UnlockCard(FighterCards + fighter, coop))
                    newcard = true;
            }
            return newcard;
        }

        public void LevelUnlocked(int level)
        {
            LevelsUnlocked[level] = 1;
        }

        /// <summary>
        /// The fighters met in a level join once it is beaten.
        /// </summary>
        public void UnlockCharacterAfterLevelDefeated(FightSceneType level)
        {
            // Levels not listed unlock nobody; beating a level again only sets 1 again.
            switch (level)
            {
                case FightSceneType.OGradyChild:
                    CharactersUnlocked[(int)TaskForceMember.ogrady] = 1;
                    CharactersUnlocked[(int)TaskForceMember.kid] = 1;
                    break;
                case FightSceneType.BrianAndMayorRoom:
                    CharactersUnlocked[(int)TaskForceMember.steve] = 1;
                    CharactersUnlocked[(int)TaskForceMember.ash] = 1;
                    break;
                case FightSceneType.HerobrineKodoshinHouse:
                    CharactersUnlocked[(int)TaskForceMember.kodoshin] = 1;
                    break;
                case FightSceneType.Zotmeister:
                    CharactersUnlocked[(int)TaskForceMember.zotmeister] = 1;
                    break;
                case FightSceneType.WrestlingTemple:
                    CharactersUnlocked[(int)TaskForceMember.decapitan] = 1;
                    break;
                case FightSceneType.CryptBossRoom3Giants:
                    CharactersUnlocked[(int)TaskForceMember.wolfman] = 1;
                    break;
                case FightSceneType.ControlRoomLevelRobots:
                    CharactersUnlocked[(int)TaskForceMember.milkman] = 1;
                    break;
                case FightSceneType.FinalBattleFistPuncher:
                    CharactersUnlocked[(int)TaskForceMember.lastboss] = 1;
                    break;
                case FightSceneType.HizbolliaCity:
                    CharactersUnlocked[(int)TaskForceMember.greenmohamed] = 1;
                    CharactersUnlocked[(int)TaskForceMember.redmohamed] = 1;
                    CharactersUnlocked[(int)TaskForceMember.goldmohamed] = 1;
                    CharactersUnlocked[(int)TaskForceMember.alhazardous] = 1;
                    break;
            }
        }

        /// <summary>
        /// True when at least eight of the Miss Fist Puncher levels are beaten.
        /// </summary>
        public bool CheckIfFirstEightMissFistPunchersFreed()
        {
            int freed = 0;
            foreach (int level in MissFistPuncherLevels)
            {
                if (LevelsBeaten[level] > 0)
                    freed++;
            }
            // Nine levels are listed; any eight of them beaten return true.
            return freed >= 8;
        }

        #endregion

        #region Fights and loot

        /// <summary>
        /// Counts a kill by "character" of an enemy of type "enemy" with "method". Returns true on a new card.
        /// </summary>
        public bool EnemyKilled(TaskForceMember character, PersonType enemy, StrikeMethod method)
        {
            // character must be below 50, enemy below 300 and method below 200, or these indexes
            // throw.
            CharacterKills[(int)character]++;
            EnemyTypeKilled[(int)enemy]++;
            EnemyKillMethod[(int)method]++;

            // The 100 and 1000 thresholds use the kills of every fighter summed, recomputed on
            // each kill.
            int total = 0;
            foreach (int kills in CharacterKills)
                total += kills;

            bool newcard = false;
            // The card is retried on every later kill too. UnlockCard returns false once this
            // mode's stamp is set, so the card is reported once per mode.
            if (total >= 100 && UnlockCard(KillsCard, IsCoop()))
                newcard = true;
            if (total >= 1000 && UnlockCard(KillsCard + 1, IsCoop()))
                newcard = true;

            // IndexOf gives -1 for a method without a card, which skips the check.
            int card = Array.IndexOf(KillMethodCards, method);
            if (card >= 0 && EnemyKillMethod[(int)method] >= 25 && UnlockCard(FirstKillMethodCard + card, IsCoop()))
                newcard = true;
            return newcard;
        }

        public void CharacterDied(TaskForceMember character)
        {
            if ((int)character < PlayerDeathsByCharacter.Length)
                PlayerDeathsByCharacter[(int)character]++;
        }

        public void ComboOver(int hitchain, TaskForceMember character)
        {
            if ((int)character < BestComboByCharacter.Length && hitchain > BestComboByCharacter[(int)character])
                BestComboByCharacter[(int)character] = hitchain;
        }

        public bool DefeatTeammate()
        {
            return UnlockCard(TeammateCard, IsCoop());
        }

        public bool DefeatEnemyInGraveyardWithShovel()
        {
            return UnlockCard(ShovelCard, IsCoop());
        }

        public bool ConfiscateGun()
        {
            GunsConfiscated++;
            // Guns are counted even after the card. From the 25th gun on, each confiscation
            // retries the card.
            return GunsConfiscated >= 25 && UnlockCard(GunsCard, IsCoop());
        }

        /// <summary>
        /// Records an item (a LootNames value) found. Returns true on a new card.
        /// </summary>
        public bool CollectItem(int type)
        {
            // type must be below 200.
            Items[type]++;

            bool newcard = false;
            int card = Array.IndexOf(ItemCards, type);
            if (card >= 0 && UnlockCard(FirstItemCard + card, IsCoop()))
                newcard = true;

            int found = 0;
            for (int i = 0; i < Items.Length; i++)
            {
                // Rage letters do not count toward the 50 different items.
                if (Items[i] > 0 && i != (int)LootNames.RageR && i != (int)LootNames.RageA && i != (int)LootNames.RageG && i != (int)LootNames.RageE)
                    found++;
            }
            if (found >= 50 && UnlockCard(ManyItemsCard, IsCoop()))
                newcard = true;
            return newcard;
        }

        /// <summary>
        /// Records a rage letter; returns true, and starts over, once R, A, G and E are all collected.
        /// </summary>
        public bool CollectRageModeItem(int type)
        {
            if (type == (int)LootNames.RageR) RageLetters[0] = true;
            if (type == (int)LootNames.RageA) RageLetters[1] = true;
            if (type == (int)LootNames.RageG) RageLetters[2] = true;
            if (type == (int)LootNames.RageE) RageLetters[3] = true;

            // Until all four are set, the letters collected so far stay and the result is false.
            if (!RageLetters[0] || !RageLetters[1] || !RageLetters[2] || !RageLetters[3])
                return false;
            // A fresh array clears all four, so the next set has to be collected again from none.
            RageLetters = new bool[4];
            return true;
        }

        /// <summary>
        /// Stamps a card for single player or co-op. Returns true when its stamp is new.
        /// </summary>
        bool UnlockCard(int card, bool coop)
        {
            // Single player is bit 1 and co-op is bit 2; a card found in both modes ends at 3.
            int stamp = coop ? 2 : 1;
            if ((CardsUnlocked[card] & stamp) != 0)
                return false;
            // Example: a value of 1 with coop becomes 3 and returns true. A second co-op call then
            // returns false.
            CardsUnlocked[card] |= stamp;
            return true;
        }

        static bool IsCoop()
        {
            int active = 0;
            for (int i = 0; i < 4; i++)
            {
                if (Global.playerisactive[i])
                    active++;
            }
            // More than one of the four local players active counts as co-op.
            return active > 1;
        }

        #endregion

        #region Move list

        /// <summary>
        /// Shows every move that Global.movelist names.
        /// </summary>
        public void InitMoveListVisibility()
        {
            // Rebuilt on each call, so earlier visibility is discarded. Its size follows the first
            // two dimensions of Global.movelist.
            movesvisible = new int[Global.movelist.GetLength(0), Global.movelist.GetLength(1)];
            for (int c = 0; c < movesvisible.GetLength(0); c++)
            {
                for (int m = 0; m < movesvisible.GetLength(1); m++)
                {
                    if (Global.movelist[c, m, 0] != "")
                        movesvisible[c, m] = 1;
                }
            }
        }

        #endregion
    }
}
