
internal static class DropDownItemAdder
{
    public static readonly CallSlot<object> Slot01 = CallSlot<object>.Of("Items.Add(value, text)", a => CallMembers.Invoke(a[0], "Add", new[] { a[2], a[1] }));
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
