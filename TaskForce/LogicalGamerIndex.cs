namespace TaskForce
{
    /// <summary>
    /// the four players of the game in the order they play (player one is the one who
    /// pressed start); LogicalGamer maps each to the PlayerIndex of its controller.
    /// </summary>
    public enum LogicalGamerIndex
    {
        /// <summary>
        /// Values 0 to 3 index LogicalGamer's table, so the order and count of these values matter.
        /// </summary>
        One,
        Two,
        Three,
        Four
    }
}
