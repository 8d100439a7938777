/// <summary>
/// Byte-backed program kinds from 0 to 5, skipping 2; default is GarlaTro.
/// </summary>
public enum TypeProgram : byte
{
    GarlaTro = 0,
    Xtra = 1,
    Mini_Xtra = 3,
    GarlaTro_Mini = 4,
    Qawi = 5,
}
