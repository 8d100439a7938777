
internal static class FormLinker
{
    public static readonly CallSlot<object> ShowFormMethod = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R ShowForm<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
