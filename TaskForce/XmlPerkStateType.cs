namespace TaskForce
{
    /// <summary>
    /// Indexes in PlayerGlobals.PerksUnlocked[character, perk] of the perks a player's state depends on.
    /// </summary>
    public enum XmlPerkStateType
    {
        /// <summary>
        /// Order fixes each index into PerksUnlocked; inserting or reordering members shifts every
        /// later perk.
        /// </summary>
        Phoenix,
        Phoenix2Extra,
        EvilRage2,
        Firstaid2,
        Combos,
        Combos2,
        ParamedicVs2Fairy1,
        ParamedicVs2Embrace,
        ParamedicVs2RevivePushes
    }
}
