
internal static class LjLyO6dURpkNxDs2wWD
{
    public static readonly CallSlot<string> GaIdHEZDlG = CallSlot<string>.Call("ToString");
    public static R E5RaJq8Tr<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
}
