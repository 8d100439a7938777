/*
 * Links a report's detail grid to an Excel workbook: the user attaches a workbook, maps report
 * columns and query scripts to sheets and start cells, and "Send" writes the data into a copy of
 * that workbook. The mapping grids, the Send button and the progress controls are only built
 * inside MainCr the first time the ribbon page rPage becomes current, and later visits just
 * rebuild the mapping rows. A mapping is stored as one header record holding the workbook bytes,
 * plus detail records and optional control records. A mapping can also be exported to an XML data
 * set and imported again, with a fresh key if that key is already stored. The cSelectMail combo
 * lists the stored mappings for the current form, and choosing one reloads its workbook and grid
 * values.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Dalratra.Classes;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra.HTMLPrint;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Elegant.Ui;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// Holds no data of its own beyond the controls it is given and builds, so each instance serves
    /// one report form. All work starts from the button, ribbon and combo events wired in the
    /// constructor.
    /// </summary>
    public class ReportExcelExportTools
    {
        ObdavoGroupBox MainCr;
        XtrEnterDataGrid InputValues;
        XtrEnterDataGrid OutputValues;
        /// <summary>
        /// Header, detail and footer grids of the report passed to the constructor; DetailsValues
        /// supplies both the column list for the mapping rows and the cell values written by Send.
        /// </summary>
        iGrid DetailsHeaders;
        iGrid DetailsValues;
        iGrid DetailsFooters;
        /// <summary>
        /// Resolved lazily from DetailsValues and then cached. Its Tag identifies the form in XML
        /// exports and template downloads, and its Name builds the key under which mappings are
        /// stored.
        /// </summary>
        System.Windows.Forms.Form ExcelLoader
        {
            get
            {
                if (_ExcelLoader == null) _ExcelLoader = DetailsValues.FindForm();
                return _ExcelLoader;
            }
        }
        System.Windows.Forms.Form _ExcelLoader;
        Elegant.Ui.ComboBox cSelectMail;
        /// <summary>
        /// The ribbon page whose activation triggers building and refreshing the mapping UI.
        /// </summary>
        RibbonTabPage rPage;
        Elegant.Ui.Ribbon rbnMain;
        /// <summary>
        /// Send button. It stays null until MakeWidthAndAddNewRow runs, and it is enabled only
        /// while ExportedFilePath is set.
        /// </summary>
        XtrButton srchbtn;
        Elegant.Ui.ProgressBar pgBr;
        Elegant.Ui.Label pgTx;
        Elegant.Ui.Button BtSave;
        Elegant.Ui.Button BtDelete;
        /// <summary>
        /// Path of the attached or temporarily extracted workbook. GetExcelSaveValue treats any
        /// non-empty value as "a workbook is available".
        /// </summary>
        string ExportedFilePath = "";
        /// <summary>
        /// Becomes true after the first activation of rPage, so the controls are added to MainCr
        /// only once.
        /// </summary>
        bool Firsttime = false;
        /// <summary>
        /// Only wires events and keeps references. InputValues, OutputValues, srchbtn and the
        /// progress controls stay null until rPage is first shown, so handlers that use them depend
        /// on that page having been opened.
        /// </summary>
        public ReportExcelExportTools(Elegant.Ui.Button BtAttach, Elegant.Ui.Button BtSaveAs, Elegant.Ui.Button KBtSave, Elegant.Ui.Button KBtDelete, Elegant.Ui.Button BtImport, Elegant.Ui.Button BtExport, Elegant.Ui.Button BtImportTemplate, Elegant.Ui.ComboBox ECmb, RibbonTabPage eTb, Elegant.Ui.Ribbon Rbn, ObdavoGroupBox MainCr, ObdavoReportGrid nTv)
        {
            DetailsHeaders = null;
            DetailsValues = null;
            DetailsFooters = null;
            InputValues = null;
            OutputValues = null;
            _ExcelLoader = null;
            srchbtn = null;
            pgBr = null;
            pgTx = null;
            BtSave = null;
            BtDelete = null;
            ExportedFilePath = "";
            Firsttime = false;
            // The three report grids come from nTv; only DetailsValues is read later in this
            // class.
            DetailsHeaders = nTv.Header;
            DetailsValues = nTv.Details;
            DetailsFooters = nTv.Footer;
            this.MainCr = MainCr;
            rbnMain = Rbn;
            cSelectMail = ECmb;
            rPage = eTb;
            // Deferred building of the UI hangs on this event; see RibbonNeedShowData.
            rbnMain.CurrentTabPageChanged += new EventHandler(RibbonNeedShowData);
            BtSave = KBtSave;
            BtDelete = KBtDelete;
            BtAttach.Click += new EventHandler(LoadExcelFile);
            BtSaveAs.Click += new EventHandler(SaveExcelAsByAnotherName);
            BtSave.Click += new EventHandler(BtSaveClick);
            // Save and Delete act on a stored mapping, so they stay off until cSelectMailChanged
            // loads one with a real key.
            KBtSave.Enabled = KBtDelete.Enabled = false;
            BtDelete.Click += new EventHandler(BtDeleteClick);
            BtImport.Click += new EventHandler(BtImportClick);
            BtExport.Click += new EventHandler(BtExportClick);
            BtImportTemplate.Click += new EventHandler(BtImportTemplateClick);
        }
        void LoadExcelFile(object sen, EventArgs e)
        {
            LoadFile();
        }
        void LoadFile()
        {
            ExportedFilePath = Functions.GetOpenLocation(FileNames.ExcelFiles, FileNames.ExcelFilter);
            // Runs even when the dialog was cancelled; CloseExcelFile returns at once when the
            // path is empty.
            CloseExcelFile();
        }
        /// <summary>
        /// Opens the workbook at ExportedFilePath only to read its sheet names into the "Files"
        /// drop-down of both grids, then closes it and refreshes the Send button state. An empty
        /// path or a workbook that fails to load leaves the grids unchanged.
        /// </summary>
        void CloseExcelFile()
        {
            if (Functions.NoText(ExportedFilePath)) return;
            ExcelFileLoader Mine = new ExcelFileLoader(ExportedFilePath);
            if (!Mine.FileLoaded) return;
            iGDropDownList iGDropL = new iGDropDownList();
            int i = 0;
            // Any exception here is swallowed, including one from InputValues or OutputValues
            // still being null before rPage was first shown; in that case the drop-downs and Send
            // button are not updated.
            try
            {
                // Sheets are keyed by their position. For sheets "A" and "B" the items are 0 → "A"
                // and 1 → "B", and the stored index is what FillExportedFile later uses as J in
                // MyB.Sheets[J].
                foreach (string s in Mine.MySheetsNames)
                {
                    iGDropL.Items.Add(i, s);
                    i++;
                }
                // The same list instance is given to both grids, so they always offer identical
                // sheet choices.
                InputValues.Cols[Symbols.Files].CellStyle.DropDownControl = iGDropL;
                OutputValues.Cols[Symbols.Files].CellStyle.DropDownControl = iGDropL;
                Mine.CloseBook();
                CheckExportedFile();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Gets a mapping file through ImportDesignFromWeb in download-only mode, naming it after
        /// the form Tag with the template prefix. A non-empty returned path is imported exactly
        /// like a saved values file.
        /// </summary>
        void BtImportTemplateClick(object sen, EventArgs e)
        {
            ImportDesignFromWeb Gownt = new ImportDesignFromWeb();
            Gownt.OnlyDownload = true;
            string xFile = Gownt.ShowMe(ExcelLoader.Tag.ToString(), "", FileNames.ExcelTemplatePrefix + ExcelLoader.Tag.ToString());
            if (!Functions.NoText(xFile)) LoadFileAndSyncWT(xFile);
        }
        void BtExportClick(object sen, EventArgs e)
        {
            ExportValues();
        }
        /// <summary>
        /// Exports the selected mapping to XML. It returns when the placeholder row (empty key) is
        /// selected, and it first saves the current grid contents under that key, so the export
        /// reflects what is on screen.
        /// </summary>
        void ExportValues()
        {
            string K = GetSelectedFileLocation();
            if (Functions.NoText(K)) return;
            SaveValuesAs(K);
            DataSet ds = new DataSet();
            // Header, details and controls are read by the same key. The tables get the names that
            // LoadFileAndSyncWT looks up when importing.
            DataTable Headers = Functions.GetTable(Mqry.SelectExportHeader + SqlText(K) + Symbols.Symbol1, DataAccessingType.OLEDB);
            DataTable Details = Functions.GetTable(Mqry.SelectExportDetails + SqlText(K) + Mqry.ExportDetailsTail, DataAccessingType.OLEDB);
            DataTable ControlsInfos = Functions.GetTBReader(Mqry.SelectExportControls + SqlText(K) + Mqry.ExportControlsTail, DataAccessingType.Reader).Data;
            Headers.TableName = MainTestApp._AllFile;
            Details.TableName = MainTestApp._AllFileDetails;
            ControlsInfos.TableName = MainTestApp._AllFileControls;
            ds.Tables.Add(Headers);
            ds.Tables.Add(Details);
            ds.Tables.Add(ControlsInfos);
            string File = Functions.GetString(Mqry.SelectExportName + SqlText(K) + Symbols.Symbol1, DataAccessingType.OLEDB);
            // The type FileNames.ValuesCopy and the form Tag passed here are the same two values
            // LoadFileAndSyncWT requires in a file's extended properties. The stored mapping name
            // is used for the file.
            Functions.ExportThisToXML(ds, FileNames.ValuesCopy, ExcelLoader.Tag.ToString(), File, true, false);
        }
        void ImportSavedValues()
        {
            string mF = Functions.GetOpenLocation(FileNames.FormValues, FileNames.FormValues2);
            if (Functions.NoText(mF)) return;
            LoadFileAndSyncWT(mF);
        }
        /// <summary>
        /// Imports a values file into the database. It rejects files whose extended properties do
        /// not name FileNames.ValuesCopy and this form's Tag, and it needs exactly one header row.
        /// It then inserts the header, each detail and each detail's controls, and reloads the
        /// combo. A header row count of zero or several makes it return silently.
        /// </summary>
        void LoadFileAndSyncWT(string FileDest)
        {
            DataSet LoadIt = Functions.ReadXMLFile(FileDest, true);
            if (Functions.CString(LoadIt.ExtendedProperties[FileNames.ExportTypeKey]) != FileNames.ValuesCopy || Functions.CString(LoadIt.ExtendedProperties[FileNames.ExportFormKey]) != ExcelLoader.Tag.ToString())
            {
                Functions.MsgBox(Terms.VersionCMPFIX);
                return;
            }
            if (LoadIt.Tables.IndexOf(MainTestApp._AllFile) < 0) return;
            if (LoadIt.Tables[MainTestApp._AllFile].Rows.Count != 1) return;
            string ObjectKey = Functions.CString(LoadIt.Tables[MainTestApp._AllFile].Rows[0][FileNames.UniqueKey]);
            // A key that already exists is replaced by a new GUID, so importing the same file
            // twice creates a second mapping instead of clashing. Every detail row's ObjectName is
            // rewritten too, so the details follow the new key.
            if (Functions.GetNumber(Mqry.CountExportKey + SqlText(ObjectKey) + Symbols.Symbol1, DataAccessingType.OLEDB) > 0d)
            {
                ObjectKey = Guid.NewGuid().ToString();
                LoadIt.Tables[MainTestApp._AllFile].Rows[0][FileNames.UniqueKey] = ObjectKey;
                if (LoadIt.Tables.IndexOf(MainTestApp._AllFileDetails) >= 0)
                    for (int g = 0; g < LoadIt.Tables[MainTestApp._AllFileDetails].Rows.Count; g++) LoadIt.Tables[MainTestApp._AllFileDetails].Rows[g][FileNames.ObjectName] = ObjectKey;
            }
            DataRow HRow = LoadIt.Tables[MainTestApp._AllFile].Rows[0];
            // The header's workbook bytes are turned back into text with ConvertBytesToString
            // before insertion, the same encoding SaveValuesAs uses.
            Functions.InsertValues(33, Mqry.InsertImportedHeader, string.Concat(new string[] { Symbols.Symbol1, SqlText(ObjectKey), Symbols.Separator1, GetNumber(HRow, FileNames.HeaderType), Symbols.Separator2, SqlText(Functions.CString(HRow[FileNames.HeaderControl])), Symbols.Separator1, GetNumber(HRow, FileNames.HeaderIndex), Symbols.Separator3, SqlText(Functions.CString(HRow[FileNames.ReportName])), Symbols.Separator1, SqlText(Functions.ConvertBytesToString((byte[])HRow[FileNames.HeaderData])) }), true);
            bool HaveControls = LoadIt.Tables.IndexOf(MainTestApp._AllFileControls) >= 0;
            DataView ControlsView = null;
            if (HaveControls)
            {
                // An empty controls table is treated the same as a missing one, so no per-detail
                // control lookups are made.
                if (LoadIt.Tables[MainTestApp._AllFileControls].Rows.Count == 0) HaveControls = false; else ControlsView = new DataView(LoadIt.Tables[MainTestApp._AllFileControls]);
            }
            int DetailId = 0;
            if (LoadIt.Tables.IndexOf(MainTestApp._AllFileDetails) >= 0)
            {
                foreach (DataRow AppRow in LoadIt.Tables[MainTestApp._AllFileDetails].Rows)
                {
                    // Details are inserted one at a time so that each one's newly assigned id can
                    // be fetched before its controls are inserted.
                    Functions.InsertValues(34, Mqry.InsertImportedDetail, string.Concat(new string[] { Symbols.Symbol1, SqlText(ObjectKey), Symbols.Separator6, SqlText(Functions.CString(AppRow[FileNames.CommandData])), Symbols.Separator1, GetNumber(AppRow, "ControlType"), Symbols.Separator4, GetNumber(AppRow, FileNames.NeedReplace), Symbols.Separator2, SqlText(Functions.CString(AppRow[FileNames.ControlText])), Symbols.Separator5, SqlText(Functions.CString(AppRow[FileNames.Values])), Symbols.Symbol1 }), true);
                    if (HaveControls)
                    {
                        // Queried right after each detail insert; the controls that follow attach
                        // to the id this query returns for ObjectKey.
                        DetailId = (int)Functions.GetNumber(Mqry.SelectImportedDetailId + SqlText(ObjectKey) + Symbols.Symbol1, DataAccessingType.OLEDB);
                        // Controls are matched to their detail through the ObjectID value in the
                        // file, not the new database id.
                        ControlsView.RowFilter = Mqry.ObjectIdFilter + SqlText(Functions.CString(AppRow[FileNames.ObjectID])) + Symbols.Symbol1;
                        foreach (DataRow PRow in ControlsView.ToTable().Rows)
                            Functions.InsertValues(35, Mqry.InsertImportedControl, string.Concat(new string[] { DetailId.ToString(), Symbols.Separator4, GetExtValue(PRow[FileNames.PropertyName]), Symbols.Separator4, GetExtValue(PRow["PropertyValue"]), Symbols.Separator4, GetExtValue(PRow[FileNames.PropertyType]), Symbols.Separator4, GetExtValue(PRow[FileNames.PropertyExtra]), Symbols.Separator4, GetNumber(PRow, FileNames.PropertyIndex) }), true);
                    }
                }
            }
            // Runs after all the row-by-row inserts above, on the whole loaded data set.
            Dalratra.Classes.DatabaseVoids.InsertIntoDataBase(LoadIt);
            FillFilesValues();
        }
        void BtImportClick(object sen, EventArgs e)
        {
            ImportSavedValues();
        }
        /// <summary>
        /// Formats an optional text value for a query: empty or null gives Symbols.EmptyValue;
        /// otherwise the value gets TextPrefix, has each Symbol1 replaced by Symbol2, and is closed
        /// with Symbol1.
        /// </summary>
        string GetExtValue(object v)
        {
            if (Functions.NoText(v)) return Symbols.EmptyValue;
            return Symbols.TextPrefix + Functions.CString(v).Replace(Symbols.Symbol1, Symbols.Symbol2) + Symbols.Symbol1;
        }
        /// <summary>
        /// Replaces each Symbols.Symbol1 in a value that is concatenated into query text, where
        /// Symbol1 also delimits the value. Null becomes an empty string.
        /// </summary>
        string SqlText(string Value)
        {
            if (Value == null) return "";
            return Value.Replace(Symbols.Symbol1, Symbols.Symbol2);
        }
        /// <summary>
        /// Converts a row field with Functions.CNumber and returns the double's default ToString,
        /// for direct concatenation into an insert.
        /// </summary>
        string GetNumber(DataRow ds, string RowName)
        {
            double s = Functions.CNumber(ds[RowName]);
            return s.ToString();
        }
        void BtDeleteClick(object sen, EventArgs e)
        {
            DeleteExportedFile();
        }
        /// <summary>
        /// Deletes the selected mapping. The placeholder row gives an empty key and does nothing,
        /// and the combo is reloaded only when DeleteThis reports more than zero affected rows.
        /// </summary>
        void DeleteExportedFile()
        {
            string K = GetSelectedFileLocation();
            if (Functions.NoText(K)) return;
            if (Functions.DeleteThis(33, K) > 0)
                FillFilesValues();
        }
        /// <summary>
        /// With the placeholder selected the key is empty, so SaveValuesAs asks for a name and
        /// creates a new mapping instead of overwriting.
        /// </summary>
        void BtSaveClick(object sen, EventArgs e)
        {
            SaveValuesAs(GetSelectedFileLocation());
            FillFilesValues();
        }
        string GetSelectedFileLocation()
        {
            return Functions.CString(cSelectMail.SelectedValue);
        }
        /// <summary>
        /// Always passes an empty key, so a new name is asked for and a new GUID key is created,
        /// even when a stored mapping is selected.
        /// </summary>
        void SaveExcelAsByAnotherName(object sen, EventArgs e)
        {
            SaveValuesAs("");
            FillFilesValues();
        }
        /// <summary>
        /// Reloads the combo with the mappings stored under GetObjectName. A placeholder row
        /// showing the "new file" term and holding no key is put at index 0, which is why
        /// cSelectMailChanged ignores index 0 and why an empty selected value means "not saved
        /// yet".
        /// </summary>
        void FillFilesValues()
        {
            DataTable Files = Functions.GetTable(Mqry.SelectExportsOfForm + GetObjectName() + Symbols.Symbol1, DataAccessingType.OLEDB);
            DataRow NewRow = Files.NewRow();
            NewRow[FileNames.ReportName] = ProgramLanguage.Term(Terms.NewFile);
            Files.Rows.InsertAt(NewRow, 0);
            cSelectMail.ValueMember = FileNames.UniqueKey;
            cSelectMail.DisplayMember = FileNames.ReportName;
            cSelectMail.DataSource = Files;
        }
        /// <summary>
        /// Saves the current mapping and returns its key, or "" when nothing was saved. It needs an
        /// attached workbook, whose bytes go into the header record. A non-empty FileKey reuses the
        /// stored name without asking; otherwise the user is asked for a name, and cancelling ends
        /// the save.
        /// </summary>
        string SaveValuesAs(string FileKey)
        {
            byte[] FileData = null;
            if (GetExcelSaveValue() == 1) FileData = Dalratra.Classes.Database.ExternalValues.FileTools.FileToByteArrey(ExportedFilePath);
            if (FileData == null) return "";
            StringAndBool NewName = new StringAndBool("", false);
            if (!Functions.NoText(FileKey))
            {
                NewName.StringValue = Functions.GetString(Mqry.SelectExportName + SqlText(FileKey) + Symbols.Symbol1, DataAccessingType.OLEDB);
                // An unknown FileKey gives an empty name, so BoolValue stays false and the name
                // prompt below is shown instead.
                NewName.BoolValue = !Functions.NoText(NewName.StringValue);
            }
            if (Functions.NoText(NewName.StringValue)) NewName = Functions.InpuBox(Terms.FileName, "", ProgramLanguage.Term(Terms.SaveAs));
            if (!NewName.BoolValue) return "";
            if (Functions.NoText(FileKey)) FileKey = Guid.NewGuid().ToString();
            // The old record for this key is deleted first, so saving under an existing key
            // replaces the mapping instead of adding to it.
            Functions.DeleteThis(33, FileKey, false);
            Functions.InsertValues(33, Mqry.InsertExportHeader, string.Concat(new string[] { Symbols.Symbol1, SqlText(FileKey), Symbols.Separator6, GetObjectName(), Symbols.Separator5, SqlText(NewName.StringValue), Symbols.Separator1, SqlText(Functions.ConvertBytesToString(FileData)) }), true);
            int DetailId = 0;
            // Only input rows with both a sheet and a start cell are stored, keyed by the report
            // column key held in the row Key.
            for (int i = 0; i < InputValues.Rows.Count; i++)
            {
                if (!Functions.NoText(InputValues[Symbols.Files, i]) && !Functions.NoText(InputValues[Symbols.MethodName, i]))
                {
                    Functions.InsertValues(34, Mqry.InsertInputDetail, string.Concat(new string[] { Symbols.Symbol1, SqlText(FileKey), Symbols.Separator6, SqlText(Functions.CString(InputValues.Rows[i].Key)), Symbols.Separator1, Functions.CInt(InputValues[Symbols.Files, i]).ToString(), Symbols.Separator3, SqlText(Functions.CString(InputValues[Symbols.MethodName, i])), Symbols.Symbol1 }));
                    if (!Functions.NoText(InputValues[Symbols.CustumExcel, i]))
                    {
                        // The detail id is looked up right after the detail insert so the script
                        // row attaches to it. The CommandData number saved here is the row offset
                        // used by FillExportedFile.
                        DetailId = (int)Functions.GetNumber(Mqry.SelectSavedDetailId + SqlText(FileKey) + Symbols.Symbol1, DataAccessingType.OLEDB);
                        Functions.InsertValues(35, Mqry.InsertInputControl, string.Concat(new object[] { DetailId.ToString(), Symbols.Separator7, Functions.CString(InputValues[Symbols.CustumExcel, i]).Replace(Symbols.Symbol1, Symbols.Symbol2), Symbols.Separator1, Functions.CInt(InputValues[Symbols.CommandData, i]) }), true);
                    }
                }
            }
            // Output rows are stored only when sheet, start cell and script are all present, since
            // a script is their only data source.
            for (int i = 0; i < OutputValues.Rows.Count; i++)
            {
                if (!Functions.NoText(OutputValues[Symbols.Files, i]) && !Functions.NoText(OutputValues[Symbols.MethodName, i]) && !Functions.NoText(OutputValues[Symbols.CustumExcel, i]))
                    Functions.InsertValues(34, Mqry.InsertOutputDetail, string.Concat(new string[] { Symbols.Symbol1, SqlText(FileKey), Symbols.Separator6, SqlText(Functions.CString(OutputValues[Symbols.MethodName, i])), Symbols.Separator1, Functions.CInt(OutputValues[Symbols.Files, i]).ToString(), Symbols.Separator8, SqlText(Functions.CString(OutputValues[Symbols.CustumExcel, i])), Symbols.Symbol1 }));
            }
            return FileKey;
        }
        /// <summary>
        /// Key under which all mappings of this form are stored and listed: the form's Name plus a
        /// fixed suffix.
        /// </summary>
        string GetObjectName()
        {
            return ExcelLoader.Name + FileNames.ExcelExportSuffix;
        }
        /// <summary>
        /// Rebuilds the InputValues rows from DetailsValues so there is one row per report column.
        /// The first column is skipped when its key is empty, so row index is column index minus
        /// that skip. Each row shows a caption, keeps the column key in the Value cell's Tag and
        /// keeps the upper-cased key as the row Key, which GetDataRowIndex matches when a stored
        /// mapping loads.
        /// </summary>
        void FillRowIfNotAvail()
        {
            int i = 0;
            if (Functions.NoText(DetailsValues.Cols[0].Key)) i++;
            InputValues.NewRecord();
            string D1 = ""; string D2 = "";
            // Rows are created for every remaining column, but rows of later columns with an empty
            // key are left blank.
            XtrGridTools.SetRowsCount(DetailsValues.Cols.Count - i, InputValues);
            for (int ix = i; ix < DetailsValues.Cols.Count; ix++)
            {
                if (!Functions.NoText(DetailsValues.Cols[ix].Key))
                {
                    // Multi-row headers produce a caption of the bottom header text followed by
                    // the upper rows from bottom to top. For rows 0 "Sales", 1 "North", 2 "Qty"
                    // the result is "Qty", Symbol, "North", Symbol, "Sales". When the bottom cell
                    // is empty, D1 keeps the previous column's bottom text.
                    if (DetailsValues.Header.Rows.Count > 1 && DetailsValues.Header.Cells[0, ix].SpanRows < DetailsValues.Header.Rows.Count)
                    {
                        if (DetailsValues.Header.Cells[DetailsValues.Header.Rows.Count - 1, ix].SpanCols >= 1 && !Functions.NoText(DetailsValues.Header.Cells[DetailsValues.Header.Rows.Count - 1, ix].Value))
                            D1 = Functions.CString(DetailsValues.Header.Cells[DetailsValues.Header.Rows.Count - 1, ix].Value);
                        D2 = "";
                        for (int j = DetailsValues.Header.Rows.Count - 2; j >= 0; j--)
                        {
                            if (!Functions.NoText(D2)) D2 += Symbols.Symbol;
                            D2 = D2 + DetailsValues.Header.Cells[j, ix].Value;
                        }
                        InputValues.Cells[ix - i, Symbols.Value].Value = D1 + Symbols.Symbol + D2;
                    }
                    else
                        InputValues.Cells[ix - i, Symbols.Value].Value = DetailsValues.Cols[ix].Text;
                    InputValues.Cells[ix - i, Symbols.Value].Tag = DetailsValues.Cols[ix].Key;
                    InputValues.Rows[ix - i].Key = Functions.CString(DetailsValues.Cols[ix].Key).ToUpper();
                }
            }
            CheckExportedFile();
        }
        /// <summary>
        /// Reacts only when rPage becomes current. The first time it builds the controls, fills the
        /// rows and loads the combo. Later times it only rebuilds the rows, so new report columns
        /// show up.
        /// </summary>
        void RibbonNeedShowData(object sender, EventArgs e)
        {
            if (rbnMain.CurrentTabPage.Name != rPage.Name) return;
            if (Firsttime)
            {
                FillRowIfNotAvail();
            }
            else
            {
                MakeWidthAndAddNewRow();
                FillRowIfNotAvail();
                FillFilesValues();
                Firsttime = true;
            }
        }
        /// <summary>
        /// Adds the mapping UI to MainCr once and grows the box by 100 pixels for it. InputValues
        /// has one fixed row per report column, so adding and deleting rows is turned off.
        /// OutputValues holds free script rows with at least 100 rows.
        /// </summary>
        void MakeWidthAndAddNewRow()
        {
            ObdavoGroupBox Mine = MainCr;
            Mine.Height = Mine.Height + 100;
            ObdavoLabel lbd = new ObdavoLabel();
            lbd.Word = Terms.SelectAFileToAttach;
            #region Excel File
            Mine.Controls.Add(lbd);
            lbd.Location = new System.Drawing.Point(10, 20);
            lbd.Size = new System.Drawing.Size(300, 20);
            Classes.Voids.PrepareForLanguage(lbd);
            InputValues = new XtrEnterDataGrid();
            Mine.Controls.Add(InputValues);
            InputValues.Location = new System.Drawing.Point(10, 40);
            InputValues.Size = new System.Drawing.Size(MainCr.Width - 20, 180);
            InputValues.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Columns in InputValues: caption, sheet (Files), start cell (MethodName), row offset
            // (CommandData) and an optional script (CustumExcel).
            InputValues.AddTextColumn(Symbols.Value, Symbols.Value, 150, true).CellStyle.ReadOnly = iGBool.False;
            XtrGridTools.AddComo(InputValues, Symbols.Files, Symbols.Files, 100, null, false);
            InputValues.AddTextColumn(Symbols.MethodName, Terms.MethodName, 100, true);
            InputValues.AddNumber(Symbols.CommandData, Terms.Parameters, false, "", "", Symbols.NumberControl);
            XtrGridTools.AddScriptCol(InputValues, Symbols.CustumExcel, Symbols.CustumExcel, "", 150, true, null);
            InputValues.AllowAddRows = InputValues.AllowDeleteRows = false;
            Classes.Voids.PrepareForLanguage(InputValues);
            InputValues.NewRecord();
            ObdavoLabel xLabel = new ObdavoLabel();
            xLabel.Word = Terms.SelectFileToExport;
            Mine.Controls.Add(xLabel);
            xLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            xLabel.Location = new System.Drawing.Point(10, InputValues.Top + InputValues.Height + 10);
            xLabel.Size = new System.Drawing.Size(300, 20);
            Classes.Voids.PrepareForLanguage(xLabel);
            OutputValues = new XtrEnterDataGrid();
            Mine.Controls.Add(OutputValues);
            OutputValues.Location = new System.Drawing.Point(10, xLabel.Top + xLabel.Height);
            OutputValues.Size = new System.Drawing.Size(MainCr.Width - 20, 180);
            OutputValues.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            XtrGridTools.AddScriptCol(OutputValues, Symbols.CustumExcel, Symbols.CustumExcel, "", 150, true, null);
            XtrGridTools.AddComo(OutputValues, Symbols.Files, Symbols.Files, 100, null, false);
            OutputValues.AddTextColumn(Symbols.MethodName, Terms.MethodName, 100, true);
            OutputValues.AllowAddRows = OutputValues.AllowDeleteRows = false;
            OutputValues.MinRowsCount = 100;
            OutputValues.AutoLoadStyle = false;
            Classes.Voids.PrepareForLanguage(OutputValues);
            OutputValues.NewRecord();
            #endregion
            srchbtn = new XtrButton();
            srchbtn.Word = Terms.Send;
            #region XtrButton
            Mine.Controls.Add(srchbtn);
            srchbtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            srchbtn.Location = new System.Drawing.Point(200, OutputValues.Top + OutputValues.Height + 10);
            srchbtn.Size = new System.Drawing.Size(300, 25);
            // Send is the only entry point to FillExportedFile.
            srchbtn.Click += new EventHandler(SendClick);
            Dalratra.Classes.Voids.PrepareForLanguage(srchbtn);
            #endregion
            #region Label
            pgTx = new Elegant.Ui.Label();
            pgTx.Text = Classes.ProgramLanguage.Term(Terms.Completed);
            Mine.Controls.Add(pgTx);
            pgTx.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pgTx.Location = new System.Drawing.Point(10, srchbtn.Top + srchbtn.Height + 10);
            pgTx.Size = new System.Drawing.Size(150, 20);
            pgTx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            #endregion
            #region ProgressBar
            pgBr = new Elegant.Ui.ProgressBar();
            Mine.Controls.Add(pgBr);
            pgBr.Location = new System.Drawing.Point(pgTx.Left + pgTx.Width, pgTx.Top);
            pgBr.Size = new System.Drawing.Size(MainCr.Width - (pgTx.Width + 20), 20);
            pgBr.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The progress label and bar are hidden until InvokeProgressBar is given a non-zero
            // maximum.
            pgTx.Visible = pgBr.Visible = false;
            #endregion
            // Subscribed here and not in the constructor, because the handler writes into grids
            // that exist only from this point on.
            cSelectMail.SelectedIndexChanged += new EventHandler(cSelectMailChanged);
            if (Classes.ProgramLanguage.IsRightToLeft) MainCr.ResitRightToLeft();
        }
        void cSelectMailChanged(object sen, EventArgs e)
        {
            BtDelete.Enabled = BtSave.Enabled = false;
            // Index 0 is the keyless placeholder and -1 means no selection; neither loads
            // anything, so Save and Delete stay disabled.
            if (cSelectMail.SelectedIndex < 1) return;
            RefreshSelectedFile(Functions.CString(cSelectMail.SelectedValue));
        }
        /// <summary>
        /// Clears OutputValues and the mapping cells of each input row, keeping the captions and
        /// keys that come from the report columns.
        /// </summary>
        void ResetLastValues()
        {
            OutputValues.NewRecord();
            for (int i = 0; i < InputValues.Rows.Count; i++) InputValues[Symbols.Files, i] = InputValues[Symbols.MethodName, i] = InputValues[Symbols.CommandData, i] = InputValues[Symbols.CustumExcel, i] = null;
        }
        /// <summary>
        /// Loads a stored mapping. It extracts the stored workbook bytes to a temporary file that
        /// becomes ExportedFilePath, refreshes the sheet lists, then refills the grids from the
        /// detail and control records. It returns early, leaving the grids untouched, when the
        /// stored file is not a byte array or cannot be extracted.
        /// </summary>
        void RefreshSelectedFile(string KeyToLoad)
        {
            int i = 0;
            object oRet = Functions.GetObject(Mqry.SelectExportFile + SqlText(KeyToLoad) + Symbols.Symbol1, DataAccessingType.OLEDB);
            // Only a byte[] result is accepted; any other stored value ends loading.
            if (oRet is byte[])
            {
                ExportedFilePath = Dalratra.Classes.Database.ExternalValues.FileTools.OpenInTemp((byte[])oRet, FileNames.ExcelExtension);
                if (Functions.NoText(ExportedFilePath)) return;
            }
            else
                return;
            ResetLastValues();
            CloseExcelFile();
            TBReader Dest = Functions.GetTBReader(Mqry.SelectExportDetails + SqlText(KeyToLoad) + Mqry.ExportDetailsTail, DataAccessingType.Reader);
            TBReader SubD = Functions.GetTBReader(Mqry.SelectExportControls + SqlText(KeyToLoad) + Mqry.ExportControlsTail, DataAccessingType.Reader);
            bool HaveSubData = (SubD.Count > 0);
            while (Dest.Read())
            {
                int ControlType = Dest.GetInt("ControlType");
                switch (ControlType)
                {
                    // Type 1 records are output rows, filled in stored order. The same record
                    // fields hold different grid columns than for input rows: Values holds the
                    // script, NeedReplace the sheet and CommandData the start cell.
                    case 1:
                        {
                            OutputValues[Symbols.CustumExcel, i] = Dest[FileNames.Values];
                            OutputValues[Symbols.Files, i] = Dest[FileNames.NeedReplace];
                            OutputValues[Symbols.MethodName, i] = Dest[FileNames.CommandData];
                            i++;
                            // Keeps one spare row ahead, so loading more records than the grid has
                            // rows keeps working.
                            if (i >= OutputValues.Rows.Count)
                            {
                                OutputValues.Rows.Add();
                                OutputValues.RefreshGrid();
                            }
                            break;
                        }
                    default:
                        {
                            // Input records find their row by report column key. A key whose
                            // column no longer exists in the report gives -1, and that record is
                            // skipped.
                            int f = GetDataRowIndex(Dest.GetString(FileNames.CommandData));
                            if (f >= 0)
                            {
                                InputValues[Symbols.Files, f] = Dest[FileNames.NeedReplace];
                                InputValues[Symbols.MethodName, f] = Dest[FileNames.Values];
                                if (HaveSubData)
                                {
                                    System.Data.DataTable EditTable = SubD.GetTable(Mqry.ObjectIdFilter + SqlText(Dest.GetString(FileNames.ObjectID)) + Symbols.Symbol1);
                                    foreach (System.Data.DataRow ds in EditTable.Rows)
                                    {
                                        string rName = Functions.CString(ds[FileNames.PropertyName]).ToUpper();
                                        // Only the property named FileNames.CommandProperty is
                                        // used; it supplies the script and its row offset.
                                        if (rName == FileNames.CommandProperty)
                                        {
                                            InputValues[Symbols.CustumExcel, f] = ds["PropertyValue"];
                                            InputValues[Symbols.CommandData, f] = ds[FileNames.PropertyIndex];
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            BtDelete.Enabled = BtSave.Enabled = true;
        }
        /// <summary>
        /// Linear search on the upper-cased key, the same form FillRowIfNotAvail stores in
        /// Rows[i].Key.
        /// </summary>
        int GetDataRowIndex(string fName)
        {
            fName = fName.ToUpper();
            for (int i = 0; i < InputValues.Rows.Count; i++)
                if (InputValues.Rows[i].Key == fName) return i;
            return -1;
        }
        void SendClick(object sen, EventArgs e)
        {
            FillExportedFile();
        }
        /// <summary>
        /// Resets the bar and, for a non-zero maximum, sets it, optionally updates the caption and
        /// shows both controls. A zero maximum leaves the visibility and maximum as they were.
        /// </summary>
        void InvokeProgressBar(int Value, string Commant)
        {
            pgBr.Value = 0;
            if (Value == 0)
                return;
            if (!Functions.NoText(Commant))
                pgTx.Text = Commant;
            pgBr.Maximum = Value;
            pgTx.Visible = pgBr.Visible = true;
        }
        void InvokeProgressValueChanged(int Value)
        {
            pgBr.Value = Value;
        }
        /// <summary>
        /// Copies the attached workbook to a chosen location and fills it. For each mapped input
        /// row, the report column's values are written one per step along the first Cells index,
        /// then the optional script results are written after them. Each output row then writes its
        /// script results from its own start cell. The workbook is saved and shown at the end.
        /// </summary>
        void FillExportedFile()
        {
            string K = CreateExcelFile();
            if (Functions.NoText(K)) return;
            ExcelFileLoader MyB = new ExcelFileLoader(K);
            int SheetIndex = 0;
            int ColIndex = 0;
            string VVals = "";
            int J = 0;
            string TVal = "";
            bool FirstExport = false;
            // A row is used only when it has both a sheet and a start cell.
            for (int i = 0; i < InputValues.Rows.Count; i++)
            {
                FirstExport = false;
                if (!Functions.NoText(InputValues[Symbols.Files, i]) && !Functions.NoText(InputValues[Symbols.MethodName, i]))
                {
                    J = Functions.CInt(InputValues[Symbols.Files, i]);
                    // A sheet index past the workbook's sheets, or a start cell that
                    // GetExcelCellPosetion reports with a zero part, ends the whole loop, so later
                    // rows are not written either.
                    if (J >= MyB.Sheets.Count) break;
                    IntAndInt IT = Functions.GetExcelCellPosetion(Functions.CString(InputValues[Symbols.MethodName, i]));
                    if (IT.IntKey == 0 || IT.IntValue == 0) break;
                    if (!FirstExport)
                    {
                        FirstExport = true;
                        // FirstExport is reset for each row, so the progress bar restarts for each
                        // mapped report column, with the report row count as its maximum.
                        InvokeProgressBar(DetailsValues.Rows.Count, Functions.CString(InputValues.Cells[i, Symbols.Value].Value));
                    }
                    SheetIndex = IT.IntKey;
                    ColIndex = IT.IntValue;
                    VVals = Functions.CString(InputValues.Cells[i, Symbols.Value].Tag);
                    // The key comes from the Value cell's Tag. A report column that is no longer
                    // present writes nothing but still lets the script run.
                    if (DetailsValues.Cols.KeyExists(VVals))
                    {
                        for (int k = 0; k < DetailsValues.Rows.Count; k++)
                        {
                            // ColIndex is the first Cells index and grows by one per report row,
                            // while SheetIndex stays fixed.
                            MyB.Sheets[J].Cells[ColIndex, SheetIndex] = DetailsValues.Cells[k, VVals].Value;
                            ColIndex++;
                            InvokeProgressValueChanged(k + 1);
                        }
                    }
                    if (!Functions.NoText(InputValues[Symbols.CustumExcel, i]))
                    {
                        // Script results start after the column data plus the CommandData offset.
                        // With a start ColIndex of 2, 10 report rows and offset 3, the column data
                        // ends with ColIndex 12 and the script results start at 16.
                        FillValuesFrom(Functions.CString(InputValues[Symbols.CustumExcel, i]), J, SheetIndex, ColIndex + 1 + Functions.CInt(InputValues[Symbols.CommandData, i]), FirstExport, MyB, -1);
                    }
                }
            }
            FirstExport = false;
            for (int i = 0; i < OutputValues.Rows.Count; i++)
            {
                if (!Functions.NoText(OutputValues[Symbols.Files, i]) && !Functions.NoText(OutputValues[Symbols.MethodName, i]) && !Functions.NoText(OutputValues[Symbols.CustumExcel, i]))
                {
                    J = Functions.CInt(OutputValues[Symbols.Files, i]);
                    if (J >= MyB.Sheets.Count) break;
                    IntAndInt IT = Functions.GetExcelCellPosetion(Functions.CString(OutputValues[Symbols.MethodName, i]));
                    if (IT.IntKey == 0 || IT.IntValue == 0) break;
                    SheetIndex = IT.IntKey;
                    ColIndex = IT.IntValue;
                    TVal = Functions.CString(OutputValues[Symbols.CustumExcel, i]);
                    // Passing the row index turns on per-row progress inside FillValuesFrom; input
                    // rows pass -1 and show none.
                    FillValuesFrom(TVal, J, SheetIndex, ColIndex, FirstExport, MyB, i);
                }
            }
            MyB.SaveBooks();
            MyB.Show();
        }
        /// <summary>
        /// Runs the script, after GetCommand has processed it against the form, and writes each
        /// result record at ColIndex, with result column j at SheetIndex + j and ColIndex growing
        /// per record. Guid and byte[] values are turned into text first. On failure it shows the
        /// error, saves and closes the workbook, and returns false.
        /// </summary>
        bool FillValuesFrom(string TVal, int J, int SheetIndex, int ColIndex, bool FirstExport, ExcelFileLoader MyB, int Myi)
        {
            TVal = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(TVal, this.ExcelLoader);
            try
            {
                TBReader BB = Functions.GetTBReader(TVal, DataAccessingType.Reader);
                while (BB.Read())
                {
                    // FirstExport is a by-value copy here, so the progress bar is set once per
                    // call on the first record and the caller's flag is unchanged.
                    if (Myi >= 0 && !FirstExport)
                    {
                        FirstExport = true;
                        InvokeProgressBar(BB.Count, Classes.ProgramLanguage.Term(Terms.SelectFileToExport) + Symbols.RowPrefix + (Myi + 1) + Symbols.RowSuffix);
                    }
                    for (int j = 0; j < BB.ColumnsCount; j++)
                    {
                        if (BB[j] is Guid)
                            MyB.Sheets[J].Cells[ColIndex, SheetIndex + j] = Functions.CString(BB[j]);
                        else if (BB[j] is byte[])
                            MyB.Sheets[J].Cells[ColIndex, SheetIndex + j] = Functions.ConvertBytesToString((byte[])BB[j]);
                        else
                            MyB.Sheets[J].Cells[ColIndex, SheetIndex + j] = BB[j];
                    }
                    ColIndex++;
                    if (Myi >= 0)
                    {
                        InvokeProgressValueChanged(BB.CurrentRowIndex + 1);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // The processed script text is passed along with the error.
                Dalratra.Classes.DatabaseVoids.ShowError(ex, TVal);
                MyB.SaveBooks();
                MyB.CloseBook();
                return false;
            }
        }
        /// <summary>
        /// Returns the target path, or "" when no workbook is attached, the save dialog gives no
        /// path, or the copy is refused or fails. With a workbook attached, the target starts as a
        /// copy of ExportedFilePath, and the user is asked before an existing file is replaced.
        /// </summary>
        string CreateExcelFile()
        {
            if (GetExcelSaveValue() == 0) return ("");
            string xFile = Functions.GetSaveLocation(FileNames.ExcelFiles, FileNames.FormValues4);
            if (Functions.NoText(xFile)) return ("");
            // GetExcelSaveValue only returns 0 or 1, and 0 already returned above, so the copy
            // always runs here.
            switch (GetExcelSaveValue())
            {
                case (1):
                    {
                        if (!Functions.CopyFile(ExportedFilePath, xFile, TypeReplace.AskForReplace)) return ("");
                        break;
                    }
            }
            return (xFile);
        }
        void CheckExportedFile()
        {
            srchbtn.Enabled = GetExcelSaveValue() > 0;
        }
        /// <summary>
        /// Returns 1 when a workbook path is known and 0 otherwise; this value decides whether
        /// Send, Save and file creation can do anything.
        /// </summary>
        int GetExcelSaveValue()
        {
            if (!Functions.NoText(ExportedFilePath)) return 1;
            return 0;
        }
    }
}
