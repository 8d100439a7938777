namespace Initializing
{
    /// <summary>
    /// The editions, numbered as 010's TypeProgram (Dalratra.exe) numbers them: the number is what
    /// dbo.Fun001 and the updater receive. None only means the edition is not told yet.
    /// </summary>
    public enum MyProgram : byte
    {
        GarlaTro = (byte)TypeProgram.GarlaTro,
        Xtra = (byte)TypeProgram.Xtra,
        MiniXtra = (byte)TypeProgram.Mini_Xtra,
        GarlaTroMini = (byte)TypeProgram.GarlaTro_Mini,
        Qawi = (byte)TypeProgram.Qawi,
        None = byte.MaxValue
    }
}
