
internal abstract class NumberFormatter2Calls
{
    public static R Format<T0, R>(ref T0 a0, object a1, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0, a1); a0 = (T0)b0; return r; }
    public static R Invoke<T0, R>(ref T0 a0, object a1, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0, a1); a0 = (T0)b0; return r; }
}

internal abstract class NumberFormatter2 : NumberFormatter2Calls
{
    public static readonly CallSlot<string> DefaultMode = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<string> Format = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<string> FormatField = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<string> Formatter = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<string> Instance = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> Slot01 = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<string> Target = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<string> Token = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<string> ToStringCall = CallSlot<string>.Call("ToString");
}
