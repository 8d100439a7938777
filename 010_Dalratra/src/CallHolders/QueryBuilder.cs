
namespace Dalratra.Classes
{
    internal static class QueryBuilder
    {
        public static readonly CallSlot<string> Concat = CallSlot<string>.Of("String.Concat", a => string.Concat(a));
        public static R Concatenate<R>(object a0, object a1, object a2, CallSlot<R> slot) { return slot.Run(a0, a1, a2); }
    }
}
