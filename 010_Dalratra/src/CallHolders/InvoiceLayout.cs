
internal static class InvoiceLayout
{
    public static readonly CallSlot<global::System.Reflection.PropertyInfo[]> GetProperties = CallSlot<global::System.Reflection.PropertyInfo[]>.Call("GetProperties");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
