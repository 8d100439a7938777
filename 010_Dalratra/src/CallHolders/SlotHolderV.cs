
internal static class SlotHolderV
{
    public static readonly CallSlot<object> CheckedProperty = CallSlot<object>.Set("Visible");
    public static readonly CallSlot<object> FormFlagSlot = CallSlot<object>.Set("MaximizeBox");
    public static readonly CallSlot<object> ShowInTaskbarProperty = CallSlot<object>.Call("ResumeLayout");
    public static readonly CallSlot<object> Slot05 = CallSlot<object>.Call("ResumeLayout");
    public static readonly CallSlot<object> Slot06 = CallSlot<object>.Call("ResumeLayout");
    public static readonly CallSlot<object> Slot08 = CallSlot<object>.Set("Cancel");
    public static readonly CallSlot<object> Slot09 = CallSlot<object>.Set("Checked");
    public static readonly CallSlot<object> Slot10 = CallSlot<object>.None(); // base.Dispose(disposing) of the caller's own class: a call from outside would reach the override again, so it does nothing
    public static readonly CallSlot<object> Slot11 = CallSlot<object>.Set("CheckBoxes");
    public static readonly CallSlot<object> Slot12 = CallSlot<object>.Set("RightToLeftLayout");
    public static readonly CallSlot<object> Slot13 = CallSlot<object>.Set("UseCompatibleStateImageBehavior");
    public static readonly CallSlot<object> Slot14 = CallSlot<object>.Set("AutoSize");
    public static readonly CallSlot<object> Slot18 = CallSlot<object>.Set("Visible");
    public static readonly CallSlot<object> VisibleFlag = CallSlot<object>.Call("ResumeLayout");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
