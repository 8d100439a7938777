
internal static class BooleanPropertySetter
{
    public static readonly CallSlot<object> Brand = CallSlot<object>.Set("DroppedDown");
    public static readonly CallSlot<object> Color = CallSlot<object>.Set("FormattingEnabled");
    public static readonly CallSlot<object> Image = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Size = CallSlot<object>.Set("Sorted");
    public static readonly CallSlot<object> Warranty = CallSlot<object>.Set("ShowControlsInAllCells");
    public static readonly CallSlot<object> Website = CallSlot<object>.Set("ReadOnly");
    public static readonly CallSlot<object> Weight = CallSlot<object>.Set("Editable");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
