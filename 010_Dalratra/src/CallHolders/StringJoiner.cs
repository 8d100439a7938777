
namespace Dalratra.Classes
{
    internal static class StringJoiner
    {
        public static readonly CallSlot<string> Concat = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
        public static R MergeText<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    }
}
