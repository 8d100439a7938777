/// <summary>
/// Byte-coded operation kinds; None is 0xff, so zero means Insert.
/// </summary>
public enum OperationType : byte
{
    None = 0xff ,
    Insert = 0 ,
    Update = 1 ,
    Delete = 2 ,
    Browse = 3 ,
    ViewBalance = 101 ,
}
