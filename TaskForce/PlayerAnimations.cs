namespace TaskForce
{
    /// <summary>
    /// Numbers of the fighter animations a player plays (the animation slots every fighter starts with:
    /// walk 1, hurt 6 and 20, jump 14, guard 15, duck 18, run 19).
    /// </summary>
    public enum PlayerAnimations
    {
        Walk = 1,
        Hurt2 = 6,
        Jump = 14,
        Block = 15,
        Duck = 18,
        Run = 19,
        Hurt = 20,
        /// <summary>
        /// HurtObject equals Hurt (20), so a switch on this enum can list only one of the two.
        /// </summary>
        HurtObject = 20,
        ThrowFireballField = 174
    }
}
