
internal static class NameReader
{
    // FrmOptions reads a tree node's key: a card kind's node is keyed by its number, a field's node by the field's name.
    public static readonly CallSlot<string> Name = CallSlot<string>.Get("Name");
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
