
internal static class SlotHolderV
{
    public static readonly CallSlot<object> Visible = CallSlot<object>.Set("Visible");
    public static readonly CallSlot<object> MaximizeBox = CallSlot<object>.Set("MaximizeBox");
    public static readonly CallSlot<object> ResumeLayout = CallSlot<object>.Call("ResumeLayout");
    public static readonly CallSlot<object> Cancel = CallSlot<object>.Set("Cancel");
    public static readonly CallSlot<object> Checked = CallSlot<object>.Set("Checked");
    public static readonly CallSlot<object> Slot10 = CallSlot<object>.None(); // base.Dispose(disposing) of the caller's own class: a call from outside would reach the override again, so it does nothing
    public static readonly CallSlot<object> CheckBoxes = CallSlot<object>.Set("CheckBoxes");
    public static readonly CallSlot<object> RightToLeftLayout = CallSlot<object>.Set("RightToLeftLayout");
    public static readonly CallSlot<object> UseCompatibleStateImageBehavior = CallSlot<object>.Set("UseCompatibleStateImageBehavior");
    public static readonly CallSlot<object> AutoSize = CallSlot<object>.Set("AutoSize");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
