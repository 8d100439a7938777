public enum SecurityType
{
    /// <summary>
    /// None is -1, so zero maps to ByAllow, not None.
    /// </summary>
    None = -1,
    ByAllow,
    ByLevel
}
