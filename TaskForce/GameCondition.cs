namespace TaskForce
{
    /// <summary>
    /// Indexes of the game conditions (PlayerGlobals.GameConditions[] and Global.GameConditions[]):
    /// cut scenes seen, events that happened, the character last chosen.
    /// </summary>
    public enum GameCondition
    {
        /// <summary>
        /// These numbers are array indexes into the saved game conditions; changing a value or an
        /// order moves saved data.
        /// </summary>
        WantedPosterViewed = 8,
        AccessedVillageAfterShrink = 30,
        tagNewChar = 34,
        COMPLETEDTUTORIAL = 36,
        /// <summary>
        /// Implicitly 37; poster3viewed is 38 and farm_event 39.
        /// </summary>
        SuccubusIsHurt,
        poster3viewed,
        farm_event
    }
}
