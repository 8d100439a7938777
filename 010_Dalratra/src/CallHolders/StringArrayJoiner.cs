
namespace Dalratra.Classes
{
    internal static class StringArrayJoiner
    {
        public static readonly CallSlot<string> Concat = CallSlot<string>.Of("String.Concat", a => string.Concat((string[])a[0]));
        public static R Join<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    }
}
