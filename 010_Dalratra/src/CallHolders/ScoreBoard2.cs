
internal static class ScoreBoard2
{
    public static readonly CallSlot<global::System.Type> GetTypeFromHandle = CallSlot<global::System.Type>.Of("Type.GetTypeFromHandle", a => global::System.Type.GetTypeFromHandle((global::System.RuntimeTypeHandle)a[0]));
    public static R Call<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetTypeByHandle<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
