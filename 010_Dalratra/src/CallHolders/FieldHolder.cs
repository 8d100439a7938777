
internal static class FieldHolder
{
    public static readonly CallSlot<object> Accessor = CallSlot<object>.Get("Item");
    public static readonly CallSlot<global::TenTec.Windows.iGridLib.iGCol> ByKey = CallSlot<global::TenTec.Windows.iGridLib.iGCol>.Get("Item");
    public static readonly CallSlot<object> ColumnSlot = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> Default = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Getter = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> Handler = CallSlot<object>.Get("Item");
    public static readonly CallSlot<string> Instance = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<object> ItemByKey = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> KeyAccessor = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> KeyField = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> Secondary = CallSlot<object>.Call("Add");
    public static readonly CallSlot<object> Selector = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.Get("Item");
    public static readonly CallSlot<object> Token = CallSlot<object>.Get("Item");
    public static R Add<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Filter<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetByKey<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetColumn<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetField<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R GetItem<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
