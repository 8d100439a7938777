// Call holder of 010, written from its 6 call sites (see CallSlot.cs and README, "010 Dalratra").

internal static class StateHolder84
{
    public static readonly CallSlot<global::System.Windows.Forms.TreeNode> Value01 = CallSlot<global::System.Windows.Forms.TreeNode>.Get("Item");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
