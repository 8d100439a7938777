
internal static class ImageListAssigner
{
    public static readonly CallSlot<object> ImageStream = CallSlot<object>.Set("ImageStream");
    public static R Call<R>(object a0, object a1, CallSlot<R> slot) { return slot.Run(a0, a1); }
}
