/// <summary>
/// Two int-backed choices; a default value is zero, which is Near.
/// </summary>
public enum TxAlType : int
{
    Near = 0,
    Far = 1,
}
