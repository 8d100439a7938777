
internal static class ProductFields
{
    public static readonly CallSlot<object> DroppedDown = CallSlot<object>.Set("DroppedDown");
    public static readonly CallSlot<object> FormattingEnabled = CallSlot<object>.Set("FormattingEnabled");
    public static readonly CallSlot<object> CostPrice = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Ean = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> MaximizeBox = CallSlot<object>.Set("MaximizeBox");
    public static readonly CallSlot<object> MinimizeBox = CallSlot<object>.Set("MinimizeBox");
    public static readonly CallSlot<object> Image = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Enabled = CallSlot<object>.Set("Enabled");
    public static readonly CallSlot<object> Model = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> SalePrice = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Sorted = CallSlot<object>.Set("Sorted");
    public static readonly CallSlot<object> ShowControlsInAllCells = CallSlot<object>.Set("ShowControlsInAllCells");
    public static readonly CallSlot<object> ReadOnly = CallSlot<object>.Set("ReadOnly");
    public static readonly CallSlot<object> Editable = CallSlot<object>.Set("Editable");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Assign<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetFlag<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetState<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
