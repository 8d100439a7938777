// Call holder of 010, written from its 5 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class DelegateOps
{
    public static readonly CallSlot<string> AddMode = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<string> RemoveMode = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static readonly CallSlot<object> XQxyP7L5Z = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> daDTKfhBk = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Combine<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R E5RaJq8Tr<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
