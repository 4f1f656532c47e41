namespace TaskForce
{
    /// <summary>
    /// The slope of a boundary: flat, or rising or falling at its top or bottom edge.
    /// </summary>
    public enum BoundarySlopeType
    {
        none,
        uptop,
        downtop,
        upbottom,
        downbottom
    }
}
