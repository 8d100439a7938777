
internal static class SharedStateAw
{
    public static readonly CallSlot<object> Accessor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> DefaultColSlot = CallSlot<object>.Get("DefaultCol");
    public static readonly CallSlot<object> DefaultColumnGetter = CallSlot<object>.Get("DefaultCol");
    public static readonly CallSlot<object> DefaultStylesSlot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> HeaderField = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> DefaultCol = CallSlot<object>.Get("DefaultCol");
    public static readonly CallSlot<object> Slot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Value01 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetDefaultColumn<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Read<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
