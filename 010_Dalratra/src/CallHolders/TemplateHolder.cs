
internal static class TemplateHolder
{
    public static readonly CallSlot<object> ImageAlign = CallSlot<object>.Set("ImageAlign");
    public static readonly CallSlot<object> TextAlign = CallSlot<object>.Set("TextAlign");
    public static readonly CallSlot<object> Delta = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetAlignment<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetImageAlign<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetTextAlign<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
