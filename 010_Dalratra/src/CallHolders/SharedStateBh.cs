
internal static class SharedStateBh
{
    public static readonly CallSlot<object> WfitmuETy = CallSlot<object>.Get("Items");
    public static R E5RaJq8Tr<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
