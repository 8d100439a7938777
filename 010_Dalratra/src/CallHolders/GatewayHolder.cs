
internal static class GatewayHolder
{
    public static readonly CallSlot<int> X = CallSlot<int>.Get("X");
    public static readonly CallSlot<int> Height = CallSlot<int>.Get("Height");
    public static readonly CallSlot<int> Y = CallSlot<int>.Get("Y");
    public static readonly CallSlot<int> Iota = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> Index = CallSlot<int>.Get("Index");
    public static readonly CallSlot<int> Zeta = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static R Count<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Read<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
