/// <summary>
/// Selects between the Miladi and Hijri date kinds, with Miladi as the default zero value.
/// </summary>
public enum IDateType {
    Miladi,
    Hijri
}
