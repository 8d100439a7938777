
namespace Dalratra.Classes
{
    internal static class IntCompare
    {
        public static readonly CallSlot<int> Length = CallSlot<int>.Get("Length");
        public static R Compare<R>(object a0, CallSlot<R> slot) { return slot.Run(a0); }
    }
}
