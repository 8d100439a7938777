
namespace Dalratra.Classes
{
    internal static class NumberFormatter
    {
        public static readonly CallSlot<string> ToStringCall = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<string> Current = CallSlot<string>.None(); // nothing at its call sites identifies the member
        public static readonly CallSlot<object> Target = CallSlot<object>.None(); // nothing at its call sites identifies the member
        public static R Format<T0, R>(ref T0 a0, CallSlot<R> slot)
        { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
        public static R Format<T0, R>(ref T0 a0, object a1, CallSlot<R> slot)
        { object b0 = a0; R r = slot.Run(b0, a1); a0 = (T0)b0; return r; }
        public static R Invoke<T0, R>(ref T0 a0, object a1, CallSlot<R> slot)
        { object b0 = a0; R r = slot.Run(b0, a1); a0 = (T0)b0; return r; }
    }
}
