// Stand-in for Microsoft Word's interop assembly. There is no Word on this machine: an Application starts
// no program, and a Document only keeps its text, which SaveAs writes to the named file as plain text.
using System.IO;
using System.Reflection;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public bool Visible { get; set; }
        /// <summary>Ends this Word session; there is no program to close.</summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Document
    {
        public string Content { get; set; } = "";
        public string FullName { get; private set; } = "";
        public void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password, ref object addToRecentFiles,
            ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts, ref object saveNativePictureFormat, ref object saveFormsData,
            ref object saveAsAOCELetter, ref object encoding, ref object insertLineBreaks, ref object allowSubstitutions, ref object lineEnding, ref object addBiDiMarks)
        {
            SaveAs(fileName);
        }
        public void SaveAs(object fileName, object fileFormat = null, object lockComments = null, object password = null, object addToRecentFiles = null,
            object writePassword = null, object readOnlyRecommended = null, object embedTrueTypeFonts = null, object saveNativePictureFormat = null, object saveFormsData = null,
            object saveAsAOCELetter = null, object encoding = null, object insertLineBreaks = null, object allowSubstitutions = null, object lineEnding = null, object addBiDiMarks = null)
        {
            FullName = (string)fileName;
            File.WriteAllText(FullName, Content ?? "");
        }
    }
}
