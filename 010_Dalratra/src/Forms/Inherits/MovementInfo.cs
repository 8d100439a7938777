namespace Dalratra.Forms.Inherits
{
    /// <summary>
    /// What a report detail row points at: the kind of document, its type key and its guide.
    /// Column 0 of the row holds it, and a double click opens that document.
    /// </summary>
    public class MovementInfo
    {
        public MvType MyType;
        public string MainType;
        public string MvGuide;

        public MovementInfo(MvType Tp, string MnType, string Guide)
        {
            MyType = Tp;
            MainType = MnType;
            MvGuide = Guide;
        }
    }
}
