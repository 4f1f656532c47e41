namespace TaskForce
{
    /// <summary>
    /// What happens when a fight scene has faded out.
    /// </summary>
    public enum FadeOutCases
    {
        /// <summary>
        /// First member, so an unset field of this type reads as none.
        /// </summary>
        none,
        LevelComplete,
        LevelFail,
        LevelFailInNormalMode,
        NextLevel,
        NextArcadeLevel,
        EndSurvival
    }
}
