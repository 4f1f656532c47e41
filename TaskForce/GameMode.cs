namespace TaskForce
{
    /// <summary>
    /// The mode of the game in progress.
    /// </summary>
    public enum GameMode
    {
        /// <summary>
        /// CAMPAIGN is 0, so an unset GameMode means campaign.
        /// </summary>
        CAMPAIGN,
        ARCADE,
        COOPERATIVE_SURVIVAL
    }
}
