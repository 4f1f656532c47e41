namespace TaskForce
{
    /// <summary>
    /// Who controls a player: the player, a cut scene, a tutorial, or nobody while hanging.
    /// </summary>
    public enum PlayerControlState
    {
        /// <summary>
        /// Value 0, so a field of this type starts as player by default.
        /// </summary>
        player,
        cutscene,
        tutorial,
        hang
    }
}
