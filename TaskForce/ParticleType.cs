namespace TaskForce
{
    /// <summary>
    /// The kinds of particle.
    /// </summary>
    public enum ParticleType
    {
        smoke,
        confetti,
        dust1,
        dust2,
        dust3,
        /// <summary>
        /// No case in Particle.LoadContent handles this, so it takes the default look.
        /// </summary>
        collectburst1,
        splash,
        hitburst1,
        hitburstsmall
    }
}
