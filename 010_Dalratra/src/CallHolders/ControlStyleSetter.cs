
internal static class ControlStyleSetter
{
    public static readonly CallSlot<object> R70sEdsepB = CallSlot<object>.Call("SetStyle");
    public static R E5RaJq8Tr<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
