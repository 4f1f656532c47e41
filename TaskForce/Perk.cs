namespace TaskForce
{
    /// <summary>
    /// Indexes in PlayerGlobals.PerksUnlocked[character, perk] of the weapon perks.
    /// </summary>
    public enum Perk
    {
        /// <summary>
        /// Value 0; the only weapon perk index listed in this enum.
        /// </summary>
        SlingShotFireStonePerk
    }
}
