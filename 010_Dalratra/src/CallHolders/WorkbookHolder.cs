
internal static class WorkbookHolder
{
    public static readonly CallSlot<bool> MoveNextCall = CallSlot<bool>.Call("MoveNext");
    public static readonly CallSlot<bool> Checked = CallSlot<bool>.Get("Checked");
    public static readonly CallSlot<bool> Cancel = CallSlot<bool>.Get("Cancel");
    public static readonly CallSlot<bool> Iota = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Kappa = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Lambda = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> MoveNextMethod = CallSlot<bool>.Call("MoveNext");
    public static readonly CallSlot<bool> Nu = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Omicron = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Visible2 = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<bool> Visible = CallSlot<bool>.Get("Visible");
    public static readonly CallSlot<bool> Zeta = CallSlot<bool>.None(); // nothing at its call sites identifies the member
    public static R MoveNext<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
