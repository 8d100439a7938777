// Call holder of 010, written from its 1 call site (see CallSlot.cs and README, "010 Dalratra").

namespace Dalratra.Classes
{
    internal static class IntToStringConverter
    {
        public static readonly CallSlot<string> Handler = CallSlot<string>.Call("ToString");
        public static R Format<T0, R>(ref T0 a0, object a1, CallSlot<R> slot)
        { object b0 = a0; R r = slot.Run(b0, a1); a0 = (T0)b0; return r; }
    }
}
