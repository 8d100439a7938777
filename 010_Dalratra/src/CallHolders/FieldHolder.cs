
internal static class FieldHolder
{
    public static readonly CallSlot<object> Item = CallSlot<object>.Get("Item");
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGCol> ItemProperty = CallSlot<global::TenTec.Windows.iGridLib.iGCol>.Get("Item");
    public static readonly CallSlot<object> Default = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Concat = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<object> ItemByKey = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> KeyAccessor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> AddCall = CallSlot<object>.Call("Add");
    public static R Add<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Filter<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetByKey<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetColumn<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetField<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetItem<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
