/*
 * Holds a template's type and bytes and lets the user edit an Excel or Word template in the real
 * program. BeginEdit writes the bytes to a temporary file and opens it in a new, visible
 * application. It wires two helper objects to that application. SaveHandler turns each save into a
 * direct save, then reads the file back into Value, which raises ValueChanged. OfficeHooks
 * releases the application when the document closes and sets ExcelHooked or WordHooked, which
 * BeginEdit clears first, so a flag reads true once the edited document has closed.
 */
using System;


namespace Dalratra.Forms.DataEntry.Custumize
{
    public class TemplateFile
    {
        public ArchiveTemplatesTypes TmType;
        /// <summary>
        /// Each flag is reset to false when an edit of its kind starts and set true by OfficeHooks
        /// when that document closes.
        /// </summary>
        public bool ExcelHooked;
        public bool WordHooked;
        byte[] _value;
        object _tag;

        public event EventHandler ValueChanged;

        public byte[] Value
        {
            get { return _value; }
            // The new bytes are passed as sender with null arguments; raising without a null check
            // relies on the handler the constructor adds.
            set { _value = value; ValueChanged(_value, null); }
        }

        public TemplateFile()
        {
            TmType = ArchiveTemplatesTypes.Picture;
            _tag = 0;
            ExcelHooked = false;
            WordHooked = false;
            // Subscribing this empty handler keeps ValueChanged non-null, so the Value setter can
            // raise it even when no one else listens.
            this.ValueChanged += new System.EventHandler(this.TemplateFile_ValueChanged);
        }

        private void TemplateFile_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the template in its program (Excel or Word) from a temporary file; a save there hands the file's bytes
        /// back through Value and closing releases the program (SaveHandler, OfficeHooks). A picture template has no
        /// editor here (nothing shows one), so it opens nothing.
        /// </summary>
        public void BeginEdit()
        {
            if (TmType != ArchiveTemplatesTypes.Excel && TmType != ArchiveTemplatesTypes.Word) return;
            SaveHandler handler = new SaveHandler();
            handler.Template = this;
            handler.MissingValue = System.Reflection.Missing.Value;
            // A template with no bytes yet is passed as an empty array rather than null.
            handler.FilePath = (string)Dalratra.Classes.OfficeTools.BytesToTempDoc(TmType.ToString(), _value ?? new byte[0]);
            OfficeHooks hooks = new OfficeHooks();
            hooks.Handler = handler;
            if (TmType == ArchiveTemplatesTypes.Excel)
            {
                ExcelHooked = false;
                hooks.ExcelApp = new Microsoft.Office.Interop.Excel.Application();
                hooks.ExcelApp.WorkbookBeforeSave += handler.HandleExcelBeforeSave;
                // Closing, not saving, is what releases the COM objects and marks the edit as
                // finished.
                hooks.ExcelApp.WorkbookBeforeClose += hooks.HookExcelWorkbook;
                hooks.ExcelApp.Workbooks.Open(handler.FilePath);
                hooks.ExcelApp.Visible = true;
            }
            else
            {
                WordHooked = false;
                hooks.WordApp = new Microsoft.Office.Interop.Word.Application();
                hooks.WordApp.DocumentBeforeSave += handler.HandleWordBeforeSave;
                hooks.WordApp.DocumentBeforeClose += hooks.HookWordDocument;
                hooks.WordApp.Documents.Open(handler.FilePath);
                hooks.WordApp.Visible = true;
            }
        }

        private sealed class SaveHandler
        {
            public string FilePath;
            public object MissingValue;
            public TemplateFile Template;
            /// <summary>
            /// True only while this handler's own Save runs, since that Save raises the before-save
            /// event again.
            /// </summary>
            private bool _saving;

            public void HandleExcelBeforeSave(Microsoft.Office.Interop.Excel.Workbook Wb, bool SaveAsUI, ref bool Cancel)
            {
                if (_saving)
                    return;
                SaveAsUI = false;
                if (SaveAsUI == false)
                {
                    // The user's save is cancelled and replaced by a direct Save of the same
                    // workbook, then the file is read back so Value holds exactly what was
                    // written; finally clears the guard even if Save throws.
                    Cancel = true;
                    _saving = true;
                    try { Wb.Save(); } finally { _saving = false; }
                    Template.Value = Dalratra.Classes.OfficeTools.FileToBytes(FilePath);
                }
            }

            public void HandleWordBeforeSave(Microsoft.Office.Interop.Word.Document Doc, ref bool SaveAsUI, ref bool Cancel)
            {
                // Returning here lets the nested save started below go ahead instead of recursing.
                if (_saving)
                    return;
                // Word's own save is replaced by a direct save, so the captured bytes include the
                // current edits.
                Cancel = true;
                _saving = true;
                try { Doc.Save(); } finally { _saving = false; }
                Template.Value = Dalratra.Classes.OfficeTools.FileToBytes(FilePath);

            }
        }

        private sealed class OfficeHooks
        {
            public SaveHandler Handler;
            public Microsoft.Office.Interop.Excel.Application ExcelApp;
            public Microsoft.Office.Interop.Word.Application WordApp;

            /// <summary>
            /// Cancel is left unchanged, so the workbook still closes after both references are
            /// released.
            /// </summary>
            public void HookExcelWorkbook(Microsoft.Office.Interop.Excel.Workbook Doc, ref bool Cancel)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(Doc);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelApp);
                Handler.Template.ExcelHooked = true;
            }

            public void HookWordDocument(Microsoft.Office.Interop.Word.Document Doc, ref bool Cancel)
            {
                // Quitting with saveChanges false drops any edits not already captured by the
                // before-save handler; the missing value fills Word's two remaining optional
                // arguments.
                Object saveChanges = false;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(Doc);
                WordApp.Quit(ref saveChanges, ref Handler.MissingValue, ref Handler.MissingValue);
                Handler.Template.WordHooked = true;
            }
        }
    }

}
