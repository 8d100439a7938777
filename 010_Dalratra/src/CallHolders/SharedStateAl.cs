
internal static class SharedStateAl
{
    public static readonly CallSlot<object> Vlpfa4Fyew = CallSlot<object>.Call("Add");
    public static R E5RaJq8Tr<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
