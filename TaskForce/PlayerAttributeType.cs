namespace TaskForce
{
    /// <summary>
    /// The columns of PlayerGlobals.CharacterAttributes[character, column]: level, experience, the points
    /// left to assign, then the five bars of the level-up screen (LevelUpBars: columns 3 to 7).
    /// </summary>
    public enum PlayerAttributeType
    {
        Level = 0,
        Experience = 1,
        /// <summary>
        /// AdditionalLives below has this same value 2, so both names read and write column 2.
        /// </summary>
        Points = 2,
        Strength = 3,
        Speed = 4,
        Defense = 5,
        Special = 6,
        Unique = 7,
        /// <summary>
        /// Column 8, the first of the equipment columns 8-11 in CharacterAttributes.
        /// </summary>
        CharacterRingType = 8,
        /// <summary>
        /// what Player.LevelUp adds 2 to at each level: the level points of column 2 ("at each level, a
        /// fighter gets 2 level points", HowToPlayLevelUp)
        /// </summary>
        AdditionalLives = 2
    }
}
