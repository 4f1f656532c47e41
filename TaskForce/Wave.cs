namespace TaskForce
{
    /// <summary>
    /// How long FightScene.LevelComplete waits before the fade-out, when a level ends itself.
    /// </summary>
    public enum Wave
    {
        /// <summary>
        /// The wait length is this member's value, so changing it changes the wait.
        /// </summary>
        LEVELBEATAUTO = 5
    }
}
