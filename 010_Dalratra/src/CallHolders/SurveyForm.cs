
internal static class SurveyForm
{
    public static readonly CallSlot<object> Primary = CallSlot<object>.Of("DataRow[column] = value", a => { ((global::System.Data.DataRow)a[0])[(string)a[1]] = a[2]; return null; });
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
