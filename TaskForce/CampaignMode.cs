namespace TaskForce
{
    /// <summary>
    /// The campaign's difficulty mode, stored in each player's save file.
    /// </summary>
    public enum CampaignMode
    {
        NORMAL,
        CASUAL
    }
}
