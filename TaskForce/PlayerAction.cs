namespace TaskForce
{
    /// <summary>
    /// Numbers of person animations used by the dodge: the duck slot (18); Win (-1) matches no
    /// animation.
    /// </summary>
    public enum PlayerAction
    {
        Win = -1,
        /// <summary>
        /// Same value as PlayerAnimations.Duck, 18, so either name selects the duck slot.
        /// </summary>
        Dodge2 = 18
    }
}
