
internal static class MonsterRoster
{
    public static readonly CallSlot<object> Goblin = CallSlot<object>.None(); // nothing at its call sites identifies the member
    public static readonly CallSlot<object> RemoveByKey = CallSlot<object>.Call("RemoveByKey");
    public static R Apply<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Invoke<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R Remove<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
