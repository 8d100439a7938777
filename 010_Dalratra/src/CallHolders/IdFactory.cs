// The call makes a new GUID.

internal static class IdFactory
{
    public static readonly CallSlot<object> NewGuid = CallSlot<object>.Of("NewGuid", a => System.Guid.NewGuid());
    public static R Create<R>(CallSlot<R> slot) { return slot.Run(); }
}
