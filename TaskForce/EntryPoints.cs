namespace TaskForce
{
    /// <summary>
    /// Where players enter a fight scene: -1 at the boss (a continue), 0 at the beginning, or at one of the
    /// level's doors.
    /// </summary>
    public enum EntryPoints
    {
        /// <summary>
        /// Negative so that a continue stays apart from zero, the beginning, and from the positive
        /// door numbers.
        /// </summary>
        BOSS = -1,
        BeginningOfLevel = 0,
        ElevatorShaft = 1,
        AnarchyMallEntry = 2,
        AnarchyMallA = 3
    }
}
