namespace TaskForce
{
    /// <summary>
    /// Numbers of person animations used by the dodge: the duck slot (18); no win animation was found,
    /// so Win matches none.
    /// </summary>
    public enum PlayerAction
    {
        Win = -1,
        Dodge2 = 18
    }
}
