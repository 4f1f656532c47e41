namespace TaskForce
{
    /// <summary>
    /// The states a door goes through.
    /// </summary>
    public enum DoorState
    {
        /// <summary>
        /// Two resting states, each followed by its moving state.
        /// </summary>
        closed,
        opening,
        open,
        closing
    }
}
