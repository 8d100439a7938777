
internal static class TextAccessor
{
    public static readonly CallSlot<string> ToStringCall = CallSlot<string>.Call("ToString");
    public static readonly CallSlot<object> DesignerForm = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> EmptyValue = CallSlot<string>.Of("Key, upper-cased", a => global::System.Convert.ToString(CallMembers.GetValue(a[0], "Key", new object[0])).ToUpper());
    public static readonly CallSlot<string> ToUpper = CallSlot<string>.Call("ToUpper");
    public static readonly CallSlot<object> KeyValue = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> LabelText = CallSlot<string>.Get("Text");
    public static readonly CallSlot<string> Slot02 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Text = CallSlot<string>.Get("Text");
    public static readonly CallSlot<string> Slot11 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot13 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Database = CallSlot<string>.Get("Database"); // the connection's database name (POS.SaveAndGridEvents signs in on it, as BillsTools.PricePermissions hands FrmLogIn the connection)
    public static R ToUpperText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
