
internal static class SlotHolderAD
{
    public static readonly CallSlot<global::System.Collections.IEnumerator> GetEnumerator = CallSlot<global::System.Collections.IEnumerator>.Call("GetEnumerator");
    public static readonly CallSlot<global::System.Collections.IEnumerator> GetEnumeratorCall = CallSlot<global::System.Collections.IEnumerator>.Call("GetEnumerator");
    public static R GetEnumerator2<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
