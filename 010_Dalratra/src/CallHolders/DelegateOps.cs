
internal static class DelegateOps
{
    public static readonly CallSlot<object> CombineOperation = CallSlot<object>.Of("Delegate.Combine", a => global::System.Delegate.Combine((global::System.Delegate)a[0], (global::System.Delegate)a[1]));
    public static readonly CallSlot<object> RemoveMode = CallSlot<object>.Of("Delegate.Remove", a => global::System.Delegate.Remove((global::System.Delegate)a[0], (global::System.Delegate)a[1]));
    public static readonly CallSlot<object> RemoveDelegate = CallSlot<object>.Of("Delegate.Remove", a => global::System.Delegate.Remove((global::System.Delegate)a[0], (global::System.Delegate)a[1]));
    public static readonly CallSlot<object> CombineDelegate = CallSlot<object>.Of("Delegate.Combine", a => global::System.Delegate.Combine((global::System.Delegate)a[0], (global::System.Delegate)a[1]));
    public static R Combine<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
