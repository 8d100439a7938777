
internal static class SlotHolderD
{
    public static readonly CallSlot<string> ConcatOperation = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
    public static R Append<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
    public static R AppendValue<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
    public static R Combine<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
    public static R Concat<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
    public static R Concatenate<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
    public static R Format<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
    public static R Invoke<R>(object a0, object a1, object a2, object a3, CallSlot<R> slot) { return slot.Run(a0, a1, a2, a3); }
}
