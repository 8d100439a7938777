
internal static class ProductCategories
{
    public static readonly CallSlot<int> Cleaning = CallSlot<int>.Get("Left");
    public static readonly CallSlot<int> ClientExtent = CallSlot<int>.Of("ClientSize.Width", a => ((global::System.Windows.Forms.Control)a[0]).ClientSize.Width);
    public static readonly CallSlot<int> Delimiter = CallSlot<int>.Get("Length");
    public static readonly CallSlot<int> Footwear = CallSlot<int>.Get("Count");
    public static readonly CallSlot<double> Frozen = CallSlot<double>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> Hardware = CallSlot<int>.Get("Count");
    public static readonly CallSlot<int> HeightProperty = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> IndexProperty = CallSlot<int>.Get("SelectedIndex");
    public static readonly CallSlot<int> Jewelry = CallSlot<int>.Get("RowIndex");
    public static readonly CallSlot<int> Width = CallSlot<int>.Get("Width");
    public static readonly CallSlot<int> Meat = CallSlot<int>.Get("Count");
    public static readonly CallSlot<int> One = CallSlot<int>.Get("Count");
    public static readonly CallSlot<int> Other = CallSlot<int>.Get("Count");
    public static readonly CallSlot<object> OwnerValue = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> Pharmacy = CallSlot<int>.Get("SelectedIndex");
    public static readonly CallSlot<int> Position = CallSlot<int>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<int> Produce = CallSlot<int>.Get("Length");
    public static readonly CallSlot<int> Snacks = CallSlot<int>.Get("Width");
    public static readonly CallSlot<int> Stationery = CallSlot<int>.Get("Top");
    public static readonly CallSlot<int> Toys = CallSlot<int>.Get("Count");
    public static readonly CallSlot<int> Two = CallSlot<int>.Get("Count");
    public static readonly CallSlot<int> Zero = CallSlot<int>.Get("Index");
    public static readonly CallSlot<int> ZeroValue = CallSlot<int>.Get("Count");
    public static R Compare<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
