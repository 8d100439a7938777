
internal static class CheckoutStep
{
    public static readonly CallSlot<global::System.ComponentModel.IComponent> Component = CallSlot<global::System.ComponentModel.IComponent>.Get("Component");
    public static R Invoke<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
