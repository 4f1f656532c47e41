namespace TaskForce
{
    /// <summary>
    /// How hard FightScene.Shake shakes the screen: a crash shakes it by 25, as the helicopter's crash does.
    /// </summary>
    public enum ShakeLength
    {
        /// <summary>
        /// The number itself is the shake amount, so changing it changes every crash shake.
        /// </summary>
        NORMALCRASH = 25
    }
}
