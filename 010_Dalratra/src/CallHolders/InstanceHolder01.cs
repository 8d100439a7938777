
internal static class InstanceHolder01
{
    public static readonly CallSlot<object> ScriptOptionMode = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot09 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetScriptOption<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
