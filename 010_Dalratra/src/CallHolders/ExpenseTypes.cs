
internal static class ExpenseTypes
{
    public static readonly CallSlot<global::System.DateTime> AddMonths = CallSlot<global::System.DateTime>.Call("AddMonths");
    public static R Invoke<T0, R>(ref T0 a0, object a1, CallSlot<R> slot)
    { object b0 = a0; R r = slot.Run(b0, a1); a0 = (T0)b0; return r; }
}
