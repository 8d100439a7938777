public enum SpOptionType : byte
{
    Neither = 0,
    Option1 = 1,
    Option2 = 2,
    /// <summary>
    /// All is 255, distinct from Option1 plus Option2, which is 3.
    /// </summary>
    All = byte.MaxValue
}
