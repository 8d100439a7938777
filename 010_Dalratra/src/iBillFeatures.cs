public enum iBillFeatures : byte
{
    Normal = 0x0,
    /// <summary>
    /// Single-bit values 8, 16, 32, 64.
    /// </summary>
    Short = 0x1 << 3,
    Totals = 0x1 << 4,
    Order = 0x1 << 5,
    POS = 0x1 << 6,
    /// <summary>
    /// 0xff sets every bit, so it includes each other value.
    /// </summary>
    None = 0xff,
}
