
internal static class ValueSource
{
    public static readonly CallSlot<object> NewGuid = CallSlot<object>.Of("Guid.NewGuid", a => global::System.Guid.NewGuid());
    public static R Fetch<R>(CallSlot<R> slot) { return slot.Run(); }
}
