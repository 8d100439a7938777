
internal static class ColumnKeyReader
{
    public static readonly CallSlot<string> Key = CallSlot<string>.Get("Key");
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
