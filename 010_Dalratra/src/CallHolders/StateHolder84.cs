
internal static class StateHolder84
{
    public static readonly CallSlot<global::System.Windows.Forms.TreeNode> Item = CallSlot<global::System.Windows.Forms.TreeNode>.Get("Item");
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
