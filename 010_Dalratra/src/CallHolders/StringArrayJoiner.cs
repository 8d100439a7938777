// Call holder of 010, written from its 11 call sites (see CallSlot.cs and README, "010 Dalratra").

namespace Dalratra.Classes
{
    internal static class StringArrayJoiner
    {
        public static readonly CallSlot<string> Separator2 = CallSlot<string>.Of("String.Concat", a => string.Concat((string[])a[0]));
        public static R Join<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    }
}
