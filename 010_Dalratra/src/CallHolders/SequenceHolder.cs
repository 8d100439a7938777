
internal static class SequenceHolder
{
    public static readonly CallSlot<object> NewGuid = CallSlot<object>.Of("Guid.NewGuid", a => global::System.Guid.NewGuid());
    public static R Next2<R>(CallSlot<R> slot) { return slot.Run(); }
}
