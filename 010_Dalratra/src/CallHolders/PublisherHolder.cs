
internal static class PublisherHolder
{
    public static readonly CallSlot<string> FormatMethod = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> ReplaceCall = CallSlot<string>.Call("Replace");
    public static readonly CallSlot<string> ReplaceMethod = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> ReplaceMode = CallSlot<string>.Call("Replace");
    public static readonly CallSlot<string> Replacement = CallSlot<string>.Call("Replace");
    public static readonly CallSlot<string> Replacer = CallSlot<string>.Call("Replace");
    public static readonly CallSlot<string> StringReplace = CallSlot<string>.Call("Replace");
    public static R FormatText<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R Invoke<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R Replace<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    public static R ReplaceText<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
}
