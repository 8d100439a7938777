
namespace Dalratra.Classes
{
    internal static class NumberFormatter
    {
        public static readonly CallSlot<string> Culture = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<string> Current = CallSlot<string>.None(); // nothing at its call sites identifies the member
        public static readonly CallSlot<string> DecimalPattern = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<string> DefaultStyle = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<string> FormatField = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<string> FormatHandler = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<string> FormatSlot = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<string> Handler = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<string> Invariant = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<string> Shared = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<string> Slot01 = CallSlot<string>.Call("ToString");
        public static readonly CallSlot<object> Target = CallSlot<object>.None(); // nothing at its call sites identifies the member
        public static R Format<T0, R>(ref T0 a0, CallSlot<R> slot)
        { object b0 = a0; R r = slot.Run(b0); a0 = (T0)b0; return r; }
        public static R Format<T0, R>(ref T0 a0, object a1, CallSlot<R> slot)
        { object b0 = a0; R r = slot.Run(b0, a1); a0 = (T0)b0; return r; }
        public static R Invoke<T0, R>(ref T0 a0, object a1, CallSlot<R> slot)
        { object b0 = a0; R r = slot.Run(b0, a1); a0 = (T0)b0; return r; }
    }
}
