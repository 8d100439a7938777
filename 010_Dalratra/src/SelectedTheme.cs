/// <summary>
/// Office2007Blue is 0 and therefore the default theme value.
/// </summary>
public enum SelectedTheme
{
    Office2007Blue,
    Office2007Black,
    Office2007Silver,
    Office2010TP,
    Office2010Blue,
    Office2010Black,
    Office2010Silver,
    Windows7,
    System
}
