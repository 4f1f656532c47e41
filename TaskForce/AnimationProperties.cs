namespace TaskForce
{
    /// <summary>
    /// The rows of an animation's qualities: the frame time, the rotation.
    /// </summary>
    public enum AnimationProperties
    {
        /// <summary>
        /// Value 0, the only row AnimationManager builds in AnimationQualities.
        /// </summary>
        Speed,
        Rotate
    }
}
