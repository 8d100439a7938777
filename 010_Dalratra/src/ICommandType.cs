/// <summary>
/// Lists six command categories, with Other as the default zero value.
/// </summary>
public enum ICommandType {
    Other,
    Bill,
    Entry,
    Card,
    Administration,
    Command
}
