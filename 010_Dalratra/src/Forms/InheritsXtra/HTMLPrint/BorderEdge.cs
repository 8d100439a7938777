// The edges and the line style that SpWebBrowser.SetBorder/SetPadding write into a printed page's style. The edges are
// combined as flags (JsDesignPrint passes Left | Right); a style's name after its first letter is the CSS style ("Bsolid"
// gives "solid").
namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
    [System.Flags]
    public enum BorderEdge : byte
    {
        Left = 1,
        Right = 2,
        /// <summary>All four sides.</summary>
        All = 15,
    }

    public enum BorderStyle
    {
        Bsolid,
    }
}
