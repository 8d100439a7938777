
internal static class CellTextReader
{
    public static readonly CallSlot<string> EmptyValue = CallSlot<string>.Of("Key, upper-cased", a => global::System.Convert.ToString(CallMembers.GetValue(a[0], "Key", new object[0])).ToUpper());
    public static readonly CallSlot<string> ToUpper = CallSlot<string>.Call("ToUpper");
    public static readonly CallSlot<object> ValueKey = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
