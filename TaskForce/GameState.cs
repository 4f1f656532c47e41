namespace TaskForce
{
    /// <summary>
    /// What the campaign level (the city map) is showing.
    /// </summary>
    public enum GameState
    {
        /// <summary>
        /// Only fight is run by FightScene; every other state is run by Level.
        /// </summary>
        map,
        story,
        fight,
        displayload
    }
}
