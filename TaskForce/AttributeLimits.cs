namespace TaskForce
{
    /// <summary>
    /// The limits of a character attribute: a level-up bar holds at most 20 points.
    /// </summary>
    public enum AttributeLimits
    {
        /// <summary>
        /// An enum member, so it needs an int cast for arithmetic.
        /// </summary>
        MAXIMUM = 20
    }
}
