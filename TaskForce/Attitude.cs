namespace TaskForce
{
    /// <summary>
    /// How a person feels towards the players.
    /// </summary>
    public enum Attitude
    {
        /// <summary>
        /// Listed first, so a zero or default value means neutral.
        /// </summary>
        neutral,
        enraged
    }
}
