
internal static class InventoryGrid
{
    public static readonly CallSlot<global::System.Drawing.Color> ItemQuantity = CallSlot<global::System.Drawing.Color>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<global::System.Drawing.Brush> ItemSize = CallSlot<global::System.Drawing.Brush>.None(); // nothing at its call sites identifies the member
    public static R Get<R>(CallSlot<R> slot) { return slot.Run(); }
}
