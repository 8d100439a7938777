// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").
// FrmOptions gives a device row that has no identifier a new one: the call makes a new GUID.

internal static class IdFactory
{
    public static readonly CallSlot<object> Slot1 = CallSlot<object>.Of("NewGuid", a => System.Guid.NewGuid());
    public static R Create<R>(CallSlot<R> slot) { return slot.Run(); }
}
