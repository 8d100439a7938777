
internal static class StateHolder97
{
    public static readonly CallSlot<object> DockMode = CallSlot<object>.Set("Dock");
    public static readonly CallSlot<object> DockModeFill = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Dock = CallSlot<object>.Set("Dock");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetDock<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
