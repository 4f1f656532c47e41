namespace TaskForce
{
    /// <summary>
    /// Where GameplayScreen.AddDynamicTextObject stamps a text: 2 is where "NEW CARD!" appears.
    /// </summary>
    public enum TextType
    {
        STAMPAT2 = 2
    }
}
