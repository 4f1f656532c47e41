namespace TaskForce
{
    /// <summary>
    /// Numbers of the cut scenes ScreenManager.StartCutSceneAnimation plays.
    /// </summary>
    public enum CutSceneAnimationType
    {
        /// <summary>
        /// The explicit values are not consecutive, so each member keeps its number wherever it
        /// sits in the list.
        /// </summary>
        DOJOMASTER_INTRO = 11,
        SpinnerStuck = 29
    }
}
