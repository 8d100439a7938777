
internal static class SlotHolderAD
{
    public static readonly CallSlot<global::System.Collections.IEnumerator> EnumeratorKind = CallSlot<global::System.Collections.IEnumerator>.Call("GetEnumerator");
    public static readonly CallSlot<global::System.Collections.IEnumerator> GetEnumerator = CallSlot<global::System.Collections.IEnumerator>.Call("GetEnumerator");
    public static readonly CallSlot<global::System.Collections.IEnumerator> GetEnumeratorCall = CallSlot<global::System.Collections.IEnumerator>.Call("GetEnumerator");
    public static readonly CallSlot<global::System.Collections.IEnumerator> Slot04 = CallSlot<global::System.Collections.IEnumerator>.Call("GetEnumerator");
    public static readonly CallSlot<global::System.Collections.IEnumerator> Slot06 = CallSlot<global::System.Collections.IEnumerator>.Call("GetEnumerator");
    public static readonly CallSlot<global::System.Collections.IEnumerator> Slot09 = CallSlot<global::System.Collections.IEnumerator>.Call("GetEnumerator");
    public static readonly CallSlot<global::System.Collections.IEnumerator> Slot11 = CallSlot<global::System.Collections.IEnumerator>.Call("GetEnumerator");
    public static R GetEnumerator2<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
}
