// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

internal static class SharedStateBh
{
    public static readonly CallSlot<object> WfitmuETy = CallSlot<object>.Get("Items");
    public static R E5RaJq8Tr<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
