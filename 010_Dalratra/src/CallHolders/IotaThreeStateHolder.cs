
internal static class IotaThreeStateHolder
{
    public static readonly CallSlot<string> Instance01 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Concat = CallSlot<string>.Of("String.Concat", a => string.Concat((object[])a[0]));
    public static R JoinValues<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
