namespace TaskForce
{
    /// <summary>
    /// Indexes in PlayerGlobals.PerksUnlocked[character, perk] of the perks unique to one character.
    /// </summary>
    public enum PerkUniqueType
    {
        /// <summary>
        /// Values 21 and 22 repeat, so the character index in PerksUnlocked tells these perks
        /// apart.
        /// </summary>
        AdamantStomp = 21,
        AdamantSlam = 22,
        BeeBombardment = 21,
        FlybyBee = 22
    }
}
