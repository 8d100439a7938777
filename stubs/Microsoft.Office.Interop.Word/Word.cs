// Stand-in for Microsoft Word's interop assembly. There is no Word on this machine: an Application starts
// no program, and a Document only keeps its text, which SaveAs writes to the named file as plain text; Documents.Open
// reads a file's text, and Save/Close raise the application's DocumentBeforeSave/DocumentBeforeClose first.
using System.IO;
using System.Reflection;

namespace Microsoft.Office.Interop.Word
{
    public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);

    public class Application
    {
        public Application() { Documents = new Documents(this); }
        public Documents Documents { get; private set; }
        /// <summary>Raised by a document's Save and Close before they act; a handler that sets Cancel stops them.</summary>
        public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        internal bool RaiseBeforeSave(Document d) { bool ui = false, cancel = false; if (DocumentBeforeSave != null) DocumentBeforeSave(d, ref ui, ref cancel); return cancel; }
        internal bool RaiseBeforeClose(Document d) { bool cancel = false; if (DocumentBeforeClose != null) DocumentBeforeClose(d, ref cancel); return cancel; }
        public bool Visible { get; set; }
        /// <summary>Ends this Word session; there is no program to close.</summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Documents
    {
        readonly Application app;
        internal Documents(Application app) { this.app = app; }
        /// <summary>Opens a file as a document holding its text.</summary>
        public Document Open(object FileName)
        {
            string path = (string)FileName;
            return new Document { Application = app, Content = File.ReadAllText(path), FullName = path };
        }
    }

    public class Document
    {
        public Application Application { get; internal set; }
        /// <summary>Saves under its own name (after the application's DocumentBeforeSave, which may cancel it).</summary>
        public void Save() { if (Application != null && Application.RaiseBeforeSave(this)) return; if (FullName.Length > 0) SaveAs(FullName); }
        /// <summary>Closes the document (after the application's DocumentBeforeClose, which may cancel it).</summary>
        public void Close() { if (Application != null) Application.RaiseBeforeClose(this); }
        public string Content { get; set; } = "";
        public string FullName { get; internal set; } = "";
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
