
internal static class TextImageRelationSetter
{
    public static readonly CallSlot<object> TextImageRelation = CallSlot<object>.Set("TextImageRelation");
    public static readonly CallSlot<object> TextImageRelationProperty = CallSlot<object>.Set("TextImageRelation");
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
    public static R SetTextImageRelation<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
