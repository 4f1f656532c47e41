namespace TaskForce
{
    /// <summary>
    /// The ring a character wears (PlayerAttributeType.CharacterRingType); 0 is none.
    /// </summary>
    public enum TFRingName
    {
        RingOfPower = 1
    }
}
