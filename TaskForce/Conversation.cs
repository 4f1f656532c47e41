namespace TaskForce
{
    /// <summary>
    /// Numbers of the cut scene conversations that levels name.
    /// </summary>
    public enum Conversation
    {
        /// <summary>
        /// As the first and only member, this has underlying value zero.
        /// </summary>
        IsthmusCultIsle
    }
}
