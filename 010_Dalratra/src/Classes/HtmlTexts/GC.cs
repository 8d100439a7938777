// SpHtmlDoc and SpHtmlElement put GC.Ent between the parts of the HTML they write). It stands in its own namespace so
// that it hides System.GC nowhere; the callers' file reaches it through `using GC = Dalratra.Classes.HtmlTexts.GC;`.
namespace Dalratra.Classes.HtmlTexts
{
    public static class GC
    {
        /// <summary>The line break between the written HTML parts.</summary>
        public const string Ent = "\r\n";
    }
}
