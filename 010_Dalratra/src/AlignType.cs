/// <summary>
/// Four edges numbered 0 to 3 in declaration order: Left, Right, Top, Bottom.
/// </summary>
public enum AlignType
{
    Left,
    Right,
    Top,
    Bottom
}
