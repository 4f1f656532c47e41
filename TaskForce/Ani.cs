namespace TaskForce
{
    /// <summary>
    /// Numbers of person animations (the slots a person starts with: dead 7, fall 9, getting up 10,
    /// hurt 20, knocked out to death 34); being hit while holding a weapon plays the hurt animation.
    /// </summary>
    public enum Ani
    {
        /// <summary>
        /// Several names share one value, so ToString may return either name and a switch cannot
        /// list both.
        /// </summary>
        Dead1 = 7,
        PlatformPitFall = 9,
        DizzyStagger = 9,
        StandFromKnockdownFront = 10,
        WeakHitReaction = 20,
        HoldGun = 20,
        HoldKnife = 20,
        KnockoutToDeath1 = 34
    }
}
