
internal static class LambdaTwoStateHolder
{
    public static readonly CallSlot<int> ColumnName = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Getter = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> CountProperty = CallSlot<int>.Get("Count");
    public static readonly CallSlot<int> Instance10 = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> Instance11 = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> Instance12 = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> Instance15 = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> ColIndex = CallSlot<int>.Get("ColIndex");
    public static readonly CallSlot<int> Height = CallSlot<int>.Get("Height");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Count<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R CountRows<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetCount<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetIndex<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetInt<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ReadText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ReadValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R ToInt<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
