
internal static class InstanceHolder20
{
    public static readonly CallSlot<string> Message = CallSlot<string>.Get("Message");
    public static readonly CallSlot<string> Slot06 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<string> Slot09 = CallSlot<string>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot11 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> Slot19 = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static R Format<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Get<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetColumnName<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetMessage<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetText<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R GetValue<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    public static R Read<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
