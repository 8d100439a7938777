// DataEntryMethods.RecordNew (InheritsDalratra, DataEntryMethods.NewRecordAndButtons) clears a form's web box for a new record with SetHTML("",
// DataType.GetDataByValue).
namespace Dalratra.Web
{
    /// <summary>How SetHTML's text is taken: GetDataByValue, the text is the page itself.</summary>
    public enum DataType
    {
        GetDataByValue
    }

    /// <summary>A browser box that shows a record's HTML.</summary>
    public class ViewHtml : System.Windows.Forms.WebBrowser
    {
        /// <summary>Shows the given HTML (an empty text clears the page).</summary>
        public void SetHTML(string value, DataType type)
        {
            DocumentText = value ?? "";
        }
    }
}
