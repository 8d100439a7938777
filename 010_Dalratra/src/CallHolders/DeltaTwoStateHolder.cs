
internal static class DeltaTwoStateHolder
{
    public static readonly CallSlot<object> EventMode = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance04 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> VisibleChanged = CallSlot<object>.Event("VisibleChanged");
    public static readonly CallSlot<object> Instance06 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Instance09 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Leave = CallSlot<object>.Event("Leave");
    public static R AddValueChanged<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Attach<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Bind<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
