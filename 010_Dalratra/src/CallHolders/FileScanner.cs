
internal static class FileScanner
{
    public static readonly CallSlot<string> ToStringCall = CallSlot<string>.Call("ToString");
    public static R Convert<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
    public static R Format<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
    public static R IntToText<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
    public static R Invoke<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
    public static R Reference<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
    public static R Resolve<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
    public static R ToText<T0, R>(ref T0 a0, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
}
