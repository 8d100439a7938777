/// <summary>
/// Names the eight edges and corners a resize can act on, plus None, which is the default zero
/// value.
/// </summary>
public enum IResizeType {
    None,
    TopLeft,
    Top,
    TopRight,
    Left,
    Right,
    DownLeft,
    Down,
    DownRight
}
