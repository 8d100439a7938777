/// <summary>
/// Selects a number format kind, with Custom as the default zero value.
/// </summary>
public enum IFormatetype {
    Custom,
    Ammount,
    Quantity,
    Rate
}
