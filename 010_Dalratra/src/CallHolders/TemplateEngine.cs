
internal static class TemplateEngine
{
    public static readonly CallSlot<object> ClientSizeMode = CallSlot<object>.Set("ClientSize");
    public static readonly CallSlot<object> ClientSizeSlot = CallSlot<object>.Set("ClientSize");
    public static readonly CallSlot<object> ClientSlot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> FormSize = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> ClientSize = CallSlot<object>.Set("ClientSize");
    public static readonly CallSlot<object> FormSlot = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> SizeMode = CallSlot<object>.Set("Size");
    public static readonly CallSlot<object> Size = CallSlot<object>.Set("Size");
    public static readonly CallSlot<object> Slot14 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> MinimumSize = CallSlot<object>.Set("MinimumSize");
    public static readonly CallSlot<object> MaximumSize = CallSlot<object>.Set("MaximumSize");
    public static readonly CallSlot<object> Slot9 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetSize<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
