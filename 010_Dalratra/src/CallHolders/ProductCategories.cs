
internal static class ProductCategories
{
    public static readonly CallSlot<int> Left = CallSlot<int>.Get("Left");
    public static readonly CallSlot<int> WidthOperation = CallSlot<int>.Of("ClientSize.Width", a => ((global::System.Windows.Forms.Control)a[0]).ClientSize.Width);
    public static readonly CallSlot<int> Length = CallSlot<int>.Get("Length");
    public static readonly CallSlot<int> Count = CallSlot<int>.Get("Count");
    public static readonly CallSlot<double> Frozen = CallSlot<double>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> HeightProperty = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> SelectedIndex = CallSlot<int>.Get("SelectedIndex");
    public static readonly CallSlot<int> RowIndex = CallSlot<int>.Get("RowIndex");
    public static readonly CallSlot<int> Width = CallSlot<int>.Get("Width");
    public static readonly CallSlot<object> OwnerValue = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> Position = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> Top = CallSlot<int>.Get("Top");
    public static readonly CallSlot<int> Index = CallSlot<int>.Get("Index");
    public static R Compare<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
