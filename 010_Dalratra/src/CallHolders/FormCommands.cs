
internal static class FormCommands
{
    public static readonly CallSlot<object> ClosePrice = CallSlot<object>.Call("Close");
    public static R Apply<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
