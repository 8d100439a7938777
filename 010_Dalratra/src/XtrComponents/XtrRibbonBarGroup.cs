namespace Dalratra.XtrComponents
{
    /// <summary>
    /// Settings of the ribbon bar groups: ImageDir is the image state under which a button's
    /// images are added.
    /// </summary>
    public static class XtrRibbonBarGroup
    {
        public const string ImageDir = "Normal";
    }
}
