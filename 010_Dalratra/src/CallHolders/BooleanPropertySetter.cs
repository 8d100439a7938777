
internal static class BooleanPropertySetter
{
    public static readonly CallSlot<object> DroppedDown = CallSlot<object>.Set("DroppedDown");
    public static readonly CallSlot<object> FormattingEnabled = CallSlot<object>.Set("FormattingEnabled");
    public static readonly CallSlot<object> Image = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Sorted = CallSlot<object>.Set("Sorted");
    public static readonly CallSlot<object> ShowControlsInAllCells = CallSlot<object>.Set("ShowControlsInAllCells");
    public static readonly CallSlot<object> ReadOnly = CallSlot<object>.Set("ReadOnly");
    public static readonly CallSlot<object> Editable = CallSlot<object>.Set("Editable");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
