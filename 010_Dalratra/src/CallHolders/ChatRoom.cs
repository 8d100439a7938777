
internal static class ChatRoom
{
    public static readonly CallSlot<object> Archived = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> DataSourceMode = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Group = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Muted = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Private = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetDataSource<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetImage<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
