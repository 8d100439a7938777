/// <summary>
/// Byte-backed replace choices; a default or zeroed value reads as Escape.
/// </summary>
public enum TypeReplace : byte
{
    Escape = 0,
    AskForReplace = 1,
    ForceReplace = 2,
}
