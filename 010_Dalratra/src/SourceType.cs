/// <summary>
/// Entry is 0 and is the default for an unset source.
/// </summary>
public enum SourceType
{
    Entry,
    Bill,
    Bond
}
