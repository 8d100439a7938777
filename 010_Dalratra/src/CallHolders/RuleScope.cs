
internal static class RuleScope
{
    public static readonly CallSlot<object> CellsField = CallSlot<object>.Get("Cells");
    public static readonly CallSlot<object> Cells = CallSlot<object>.Get("Cells");
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
