/*
 * Wraps an editable grid for data-entry forms. Column builders, value access and saving are handed
 * on to XtrGridTools, while this class runs the edit-event pipeline around them. A user edit
 * arrives either as an ellipsis-button click or as a committed edit. Both handlers reset
 * ChangedRows to the edited row, raise BeforeCellValueChange, let XtrGridTools.SetCellValue store
 * the value, then raise CellValueChanged and AfterCellValueChanged and move to the next cell,
 * steered by the one-shot flags PauseEvents, NoValueChanged and NeedToSetChange. Editing and
 * InAfterChange keep the current-cell handler from overwriting OLDValue in the middle of a commit,
 * and BeforeCommitEdit writes OLDValue back for combo-flagged columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.EnterDataXtra
{
    /// <summary>
    /// Signature of DataLoaded; SetDataLoaded passes the grid itself together with the table it was
    /// given.
    /// </summary>
    public delegate void TableDataLoadedEventHandler(XtrEnterDataGrid sender, System.Data.DataTable Dt);
    public partial class XtrEnterDataGrid : XtrEditableGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object TextRTL { get; set; }
        public object ThisSumRows { get; set; }
        public System.Drawing.Color DataForeColor { get; set; }
        public object SkipNeedToSet { get; set; }
        public object SpecialSearch { get; set; }
        public object StatusProperties { get; set; }
        public object SysCurText { get; set; }
        public object TableName { get; set; }
        public object TableSource { get; set; }
        public object Tag2 { get; set; }
        public object TaskJson { get; set; }
        public object TheTable { get; set; }
        public object TheroundingChangesControl { get; set; }
        public object TitleDataField { get; set; }
        public object TitleLabel { get; set; }
        public object TitleText { get; set; }
        public object ToolTipCalculator { get; set; }
        public object ToolTipField { get; set; }
        public object TotalControl { get; set; }
        public object TotalsRow { get; set; }
        public object TypeinForm { get; set; }
        public object UnNeedColor { get; set; }
        public object UseColumnBKColor { get; set; }
        public object UseContextMenu { get; set; }
        /// <summary>
        /// No method of this class reads these auto-properties. For example, the read-only checks
        /// in the key and double-click handlers use the base ReadOnly, not Readonly.
        /// </summary>
        public bool NeedToFocusOnPage { get; set; }
        public bool NeedToSearchOnClosing { get; set; }
        public bool OtherByRowChange { get; set; }
        public bool RecalcNumbers { get; set; }
        public bool ShowAddButton { get; set; }
        public bool AllowUserToAddRows { get; set; }
        public bool AutoScrollMode { get; set; }
        public System.Drawing.Color BackColorLgv1 { get; set; }
        public System.Drawing.Color BackgroundColor { get; set; }
        public System.Drawing.Color BorderColor { get; set; }
        public bool CurrentRowReadOnly { get; set; }
        public System.Drawing.Color DisabledColor { get; set; }
        public bool DisplayImagesInStrip { get; set; }
        public int ExpandedMinSize { get; set; }
        public System.Drawing.Color FGColorLgv1 { get; set; }
        public System.Drawing.Color FillColor { get; set; }
        public int MaximumRecordsLoad { get; set; }
        public string MultipleLang { get; set; }
        public bool NeedToCheckUniqueValue { get; set; }
        public bool NeedToSetTotals { get; set; }
        public bool NeedToShowCurrency { get; set; }
        public bool NeedToShowNumber { get; set; }
        public bool NeedToSum { get; set; }
        public bool NeedToTranslate { get; set; }
        public bool NeedUniqueOnColumn { get; set; }
        public bool NewRowAddedEnabled { get; set; }
        public bool NewRowEvaluationEnabled { get; set; }
        public bool NewRowEvaluationLocked { get; set; }
        public bool NewRowOnEnter { get; set; }
        public bool NewTestButtonVisible { get; set; }
        public bool NextLine { get; set; }
        public bool NextTab { get; set; }
        public bool NoAskInRead { get; set; }
        public bool NoAutoEditKey { get; set; }
        public bool NoDelete { get; set; }
        public bool NoEdit { get; set; }
        public bool NormalInformats { get; set; }
        public bool NormalRowHeight { get; set; }
        public bool NotNextOnEnter { get; set; }
        public bool NotPrevOnTab { get; set; }
        public bool OddRows { get; set; }
        public bool Office2007Style { get; set; }
        public bool OnLine { get; set; }
        public bool OnlyGridModifications { get; set; }
        public bool OnlyOwenerModifications { get; set; }
        public bool OnlyView { get; set; }
        public bool OpenOnDoubleClick { get; set; }
        public bool OpenTransactionRow { get; set; }
        public bool Page1MainCols { get; set; }
        public bool Page2MainCols { get; set; }
        public bool PaintingTypeActivated { get; set; }
        public bool PassF2Key { get; set; }
        public bool PassF4Key { get; set; }
        public bool PasteEnabled { get; set; }
        public bool PreviewOnDoubleClick { get; set; }
        public bool PrintButtonVisible { get; set; }
        public bool PrintEnabled { get; set; }
        public bool PrintHeader { get; set; }
        public bool PrintOnlySelected { get; set; }
        public bool PrintTotals { get; set; }
        public bool Printable { get; set; }
        public bool ProcessCmdKeyForInputChars { get; set; }
        public bool ProgramButton { get; set; }
        public bool ProgramContext { get; set; }
        public bool ProgramStyle { get; set; }
        public bool ProgrammerManage { get; set; }
        public bool ProtectOnFailSaving { get; set; }
        public bool RaiseChangeForAllColumnsData { get; set; }
        public bool ReadOnlyCell { get; set; }
        public bool ReadOnlyOnUpdate { get; set; }
        public bool Readonly { get; set; }
        public bool RecalcOnEdit { get; set; }
        public bool RecalculateOnChange { get; set; }
        public bool RecalculateTotals { get; set; }
        public bool RecordChanges { get; set; }
        public bool RecordCurrentVersion { get; set; }
        public bool RecordDeletedRows { get; set; }
        public bool RecordGuideEnabled { get; set; }
        public bool Redo { get; set; }
        public bool RestrictAddCols { get; set; }
        public bool RestrictAddRows { get; set; }
        public int RowHeight { get; set; }
        public bool SOnRowChange { get; set; }
        public bool SaveInTransaction { get; set; }
        public bool SearchFormEnable { get; set; }
        public bool SearchInAllGrid { get; set; }
        public bool SetChangeField { get; set; }
        public bool SetDefaultGridOpenScreenSize { get; set; }
        public bool SetEditOnSelect { get; set; }
        public bool SetLabel { get; set; }
        public bool SetRowCaptionToRowsCount { get; set; }
        public bool ShowAddRowButton { get; set; }
        public bool ShowAllCommandsButtons { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowBandRow { get; set; }
        public bool ShowBooleansAsCheckBoxes { get; set; }
        public bool ShowButtonsHint { get; set; }
        public bool ShowCancelQuestion { get; set; }
        public bool ShowCellToolTips { get; set; }
        public bool ShowCheckBox { get; set; }
        public bool ShowControlOnHover { get; set; }
        public bool ShowCurrencyColumn { get; set; }
        public bool ShowCurrentRowIndex { get; set; }
        public bool ShowDeleteMessage { get; set; }
        public bool ShowDeletingConfirmation { get; set; }
        public bool ShowDisabledFocus { get; set; }
        public bool ShowEditSaveStatus { get; set; }
        public bool ShowExtraCols { get; set; }
        public bool ShowFilter { get; set; }
        public bool ShowFilterIcon { get; set; }
        public bool ShowFilteredLocationStatment { get; set; }
        public bool ShowFindMessage { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHLines { get; set; }
        public bool ShowHeaderCols { get; set; }
        public bool ShowHorzScrollBar { get; set; }
        public bool ShowInsertModify { get; set; }
        public bool ShowInsertingRow { get; set; }
        public bool ShowRowTreeButton { get; set; }
        public bool ShowRowsetDefaultMenuItems { get; set; }
        public bool ShowingAlerts { get; set; }
        public bool SortHistoryColumns { get; set; }
        public int Startcolumn { get; set; }
        public int StatusBarInfo { get; set; }
        public int SumChecker { get; set; }
        public bool SuppressHeaderMouseDown { get; set; }
        public bool UnDo { get; set; }
        // Rows, current cell and combo columns under the names the forms use.
        public iGCol AddComo(string ColKey, string ColText, int Wdth, List<TowStringsValue> Tb, bool DsplIsTerm) { return XtrGridTools.AddComo(this, ColKey, ColText, Wdth, Tb, DsplIsTerm); }
        public iGRow AddRow() { return Rows.Add(); }
        /// <summary>
        /// Clear and ClearAll both empty only the rows. Columns and their Tag information stay, so
        /// the grid can be refilled without rebuilding columns.
        /// </summary>
        public void Clear() { Rows.Clear(); }
        public void ClearAll() { Rows.Clear(); }
        public iGRowCollection GetRows() { return Rows; }
        /// <summary>
        /// SetCurrentCell finds the column by key and SetCurCell by index; both replace the base
        /// CurCell.
        /// </summary>
        public void SetCurrentCell(int row, string colKey) { CurCell = Cells[row, colKey]; }
        /// <summary>
        /// CurrentCellChanged has no storage of its own: adding or removing a handler adds it to or
        /// removes it from the base CurCellChanged event.
        /// </summary>
        public event EventHandler CurrentCellChanged { add { CurCellChanged += value; } remove { CurCellChanged -= value; } }
        public void SetCurCell(int row, int col) { CurCell = Cells[row, col]; }
        // The table the grid was last loaded from (XtrGridTools keeps it in CurrentDataTable).
        public object DataSource { get { return CurrentDataTable; } }

        /// <summary>
        /// IgnoreDataSavingRules, DirectlyCheckRules and the public switches down to
        /// BreakForInternalTasks are not read by any method of this class.
        /// </summary>
        public bool IgnoreDataSavingRules = false;
        public bool DirectlyCheckRules = false;
        /// <summary>
        /// When true, ShowError stores the message in the row's Tag and SetRowState copies the
        /// state into the row's Level. When false, only the status image in column 0 changes.
        /// </summary>
        public bool SaveMsgInTag = true;

        /// <summary>
        /// Cached access type. None means not yet worked out, and InDataType fills it in on first
        /// read.
        /// </summary>
        private DataAccessingType m_InType = DataAccessingType.None;

        public bool AllowExternalSetSerialCol = false;
        public bool AllowShowDataWithoutCondition = false;

        public string ExtraCondition = "";
        public string ExtraDataCondition = "";

        public bool BreakForExternalCheckingMethods = false;
        public string DefaultValue = "";
        public bool BreakForInternalTasks = false;

        /// <summary>
        /// Field names that the constructor's BeforeCellValueChange handler empties each time that
        /// event fires, so the list holds only names added since the latest edit began.
        /// </summary>
        public List<String> CalcedFields = new List<string>();

        #region Invoke functions
        /// <summary>
        /// Unlike DataLoaded and AfterNewRecord, most events here are raised without a null check.
        /// The constructor attaches a handler of its own to each of them, so they have a subscriber
        /// unless that handler is removed.
        /// </summary>
        public event CellEventHandler BeforeCellEdit;
        public event EventHandler DataWillBeLoad;
        public event TableDataLoadedEventHandler DataLoaded;

        /// <summary>
        /// Reset to false at the start of every ellipsis click, committed edit and key press;
        /// nothing in this class sets it to true.
        /// </summary>
        public bool InRecalcRow = false;

        public void SetDataLoaded(DataTable Dt)
        {
            // DataLoaded is the one event here that needs this null check, because the constructor
            // attaches no handler to it.
            if (DataLoaded != null) DataLoaded(this, Dt);
        }

        public void ShowError(string Msg, int Rw)
        {
            // The default state 2 becomes status image index 1 and row Level 2 through
            // SetRowState.
            ShowError(Msg, Rw, 2);
        }
        public void ShowError(string Msg, int Rw, int Stt)
        {
            SetRowState(Rw, Stt);
            if (SaveMsgInTag) this.Rows[Rw].Tag = Msg;
        }
        public void SetRowState(int Rw, int Tp)
        {
            // State Tp is shown as the image at index Tp - 1 in column 0, so states start at 1: Tp
            // 1 uses image 0 and Tp 3 uses image 2.
            this.Cells[Rw, 0].ImageIndex = Tp - 1;
            if (SaveMsgInTag) this.Rows[Rw].Level = Tp;
        }


        private Form m_EnMyForm = null;
        public Form MyForm
        {
            get
            {
                // Caches the hosting form from FindForm. While FindForm returns null nothing is
                // cached and the next read asks again. Once found, the form stays cached even if
                // the grid is later moved to another form.
                if (m_EnMyForm == null) m_EnMyForm = FindForm();
                return m_EnMyForm;
            }
        }

        /// <summary>
        /// Name/value pairs, created on the first SetExtraProperties call; until then
        /// GetExtraProperties returns null.
        /// </summary>
        private ValuesCollections ExtraProperties = null;

        /// <summary>
        /// ويژگي هاي اضافه تر
        /// </summary>
        public void SetExtraProperties(string ObName, object Vlu)
        {
            if (ExtraProperties == null) ExtraProperties = new ValuesCollections();
            // Adds or replaces by name. getValuePossition matches case-insensitively, so setting
            // "Total" after "TOTAL" overwrites the same entry, and the new SingleValue keeps the
            // newer spelling.
            int ChX = getValuePossition(ObName);
            if (ChX < 0) ExtraProperties.Items.Add(new SingleValue(ObName, ValueType.NotSet, Vlu));
            else ExtraProperties.Items[ChX] = new SingleValue(ObName, ValueType.NotSet, Vlu);
        }

        private int getValuePossition(string c)
        {
            // Linear, case-insensitive search that returns -1 when the collection does not exist
            // yet or when no name matches.
            if (ExtraProperties == null) return -1;
            c = c.ToUpper();
            for (int i = 0; i < ExtraProperties.Items.Count; i++)
            {
                if (ExtraProperties.Items[i].Name.ToUpper() == c) return i;
            }
            return -1;
        }

        /// <summary>
        /// خواندن ويژگي هاي اضافه
        /// </summary>
        public object GetExtraProperties(string ObName)
        {
            if (ExtraProperties == null) return null;
            // After the first set, the lookup goes through the collection's own string indexer,
            // not through getValuePossition.
            return ExtraProperties[ObName].Value;
        }

        public double GetNumber(int Rw, string CalcStmnt)
        {
            // Evaluates CalcStmnt for row Rw through XtrGridTools.GetGridCalculate; GetInt does
            // the same and only converts the double with Functions.CInt.
            return XtrGridTools.GetGridCalculate(Rw, this, CalcStmnt);
        }

        public int GetInt(int Rw, string CalcStmnt)
        {
            return Functions.CInt(XtrGridTools.GetGridCalculate(Rw, this, CalcStmnt));
        }

        public string GetString(int Rw, string ColName)
        {
            // GetString and GetBoolean read the raw cell through the column-key indexer, which
            // ends in XtrGridTools.ReadValue, and then convert it with Functions.
            return Dalratra.Classes.Functions.CString(this[ColName, Rw]);
        }

        public bool GetBoolean(int Rw, string ColName)
        {
            return Functions.CBoolean(this[ColName, Rw]);
        }

        public string GetValue(int Rw, string ColName)
        {
            // Shapes the text by the column type kept in the column's Tag. Columns without
            // XtrColInformations fall back to plain CString further down.
            if (this.Cols[ColName].Tag is XtrColInformations)
            {
                XtrColInformations Crn = (XtrColInformations)this.Cols[ColName].Tag;
                switch (Crn.ColType)
                {
                    case XtrColType.Como:
                        if (Functions.NoText(this[ColName, Rw])) return "";
                        return "" + Functions.CString(this[ColName, Rw]) + "" + "";
                    case XtrColType.TimeOnly:
                        // Time columns become decimal hours of the day: 13:30:00 is 48600 seconds,
                        // and 48600 / 3600 = 13.5, returned as "13.5" in the current culture. A
                        // value that is not a DateTime gives an empty result.
                        if (this[ColName, Rw] != null && this[ColName, Rw] is DateTime)
                        {
                            DateTime G = Functions.CDate(this[ColName, Rw]);
                            TimeSpan TiS = G.TimeOfDay;
                            double dTiS = TiS.TotalSeconds / 3600f;
                            return dTiS.ToString();
                        }
                        return "";
                    case XtrColType.Date:
                        // Date columns return as text the number that Functions.GetDateValue
                        // produces; any other value gives an empty result.
                        if (this[ColName, Rw] is DateTime)
                        {
                            double GDT = Functions.GetDateValue((DateTime)this[ColName, Rw]);
                            return GDT.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    case XtrColType.Number:
                    case XtrColType.ItemUnit:
                    case XtrColType.NumberView:
                    case XtrColType.CheckBox:
                        // Number, item-unit, number-view and check-box columns all go through
                        // Functions.CNumber, so whatever it makes of empty or non-numeric values
                        // is what comes back as text.
                        double X = Functions.CNumber(this[ColName, Rw]);
                        return X.ToString();
                    case XtrColType.SearshData:
                    case XtrColType.Function:
                    case XtrColType.ReadOnlyFunction:
                    default:
                        {
                            if (Functions.NoText(this[ColName, Rw])) return "";
                            else return "" + Functions.CString(this[ColName, Rw]) + "" + "";
                        }
                }
            }
            else
            {
                return Functions.CString(this[ColName, Rw]);
            }
        }

        public bool ForceInsert
        {
            get
            {
                // Read-once flag: reading returns forceInsertRequested and clears it. If it was
                // set, the first read gives true and a second read gives false until it is set
                // again.
                bool T = forceInsertRequested;
                forceInsertRequested = false;
                return T;
            }
        }

        #region ForceInsert

        internal bool forceInsertRequested = false;


        #endregion

        public DataAccessingType InDataType
        {
            get
            {
                // Decided once: ActivityData when the hosting form is a DataForm, Properties
                // otherwise. Because the result is cached, a first read made before the grid sits
                // on a form fixes Properties for good.
                if (m_InType == DataAccessingType.None)
                {
                    if (this.MyForm is Dalratra.Forms.InheritsDalratra.DataForm) m_InType = DataAccessingType.ActivityData;
                    else m_InType = DataAccessingType.Properties;
                }
                return m_InType;
            }
        }

        #region AfterDataPast
        /// <summary>
        /// BeforeDataPast and AfterDataPast are raised without null checks; the constructor
        /// subscribes handlers to both so the raisers do not fail.
        /// </summary>
        public event EventHandler BeforeDataPast;

        public void SetBeforeDataPast()
        {
            BeforeDataPast(this, null);
        }
        public event EventHandler AfterDataPast;

        public void SetAfterDataPast()
        {
            AfterDataPast(this, null);
        }
        #endregion


        #region Data Show

        private string m_CustomShowSource = "";

        public string ShowStatement = "";

        public bool CheckForUniqueField = false;

        #endregion
        #region BaseProperities
        private bool m_EnClearOnNew = true;


        /// <summary>
        /// When false, NewRecord still drops TempObjects but leaves the rows untouched and does not
        /// raise AfterNewRecord.
        /// </summary>
        public bool ClearOnNew
        {
            get { return m_EnClearOnNew; }
            set { m_EnClearOnNew = value; }
        }

        private bool m_EnAutoLoadData = true;

        public bool AutoLoadData
        {
            get { return m_EnAutoLoadData; }
            set { m_EnAutoLoadData = value; }
        }

        private string m_EnCurrencyField = "";

        public string CurrencyField
        {
            get { return m_EnCurrencyField; }
            set { m_EnCurrencyField = value; }
        }

        #endregion


        #region SaveData

        private bool m_EnAutoSaveData = true;

        public bool AutoSaveData
        {
            get { return m_EnAutoSaveData; }
            set { m_EnAutoSaveData = value; }
        }
        private bool m_EnIsNeeded = true;

        public bool IsNeeded
        {
            get { return m_EnIsNeeded; }
            set { m_EnIsNeeded = value; }
        }
        /// <summary>
        /// Internal, so code elsewhere in the assembly can reach it without the property.
        /// PrepareFoceEnFields and ResetExtraKeys use it as the table name.
        /// </summary>
        internal string saveinTable = "";

        public string SaveinTable
        {
            get { return saveinTable; }
            set { saveinTable = value; }
        }

        private string m_EnMainField = "";

        public string MainField
        {
            get { return m_EnMainField; }
            set { m_EnMainField = value; }
        }

        private bool m_EnAfectRowSaveEvent = false;

        public bool AfectRowSaveEvent
        {
            get { return m_EnAfectRowSaveEvent; }
            set { m_EnAfectRowSaveEvent = value; }
        }

        public event CellEventHandler BeforeCellValueChange;
        public event CancelCellEventHandler BeforeCellNotFoundSearch;

        public event CancelCellEventHandler SearchCellValueWillChange;

        public event CellEventHandler CellValueChanged;
        public event CellEventHandler AfterCellValueChanged;

        public event RowEventHandler RowSaved;
        public event RowEventHandler RowLoaded;
        public event RowEventHandler RowWillBeSaved;

        /// <summary>
        /// Lets handlers veto saving row Rw. The returned value is the Cancel flag that a
        /// RowWillBeSaved handler may set on the shared RowEventArgs.
        /// </summary>
        public bool SetRowWillBeSaved(int Rw, string RwKy)
        {
            RowEventArgs E1 = new RowEventArgs(Rw, RwKy);
            RowWillBeSaved(this, E1);
            return E1.Cancel;
        }

        public void SetSearchCellValueWillChange(CancelCellEventArgs e)
        {
            SearchCellValueWillChange(this, e);
        }
        public string CustomShowSource
        {
            get { return m_CustomShowSource; }
            set { m_CustomShowSource = value; }
        }

        #endregion
        #endregion

        public void PrepareMe()
        {
            // Runs at most once per grid while Prepared is set. XtrGridTools.PrepareDataMode runs
            // before the base preparation, and only then is the hosting XtrForm's AfterDataPast
            // relayed to this grid.
            if (Prepared) return;
            XtrGridTools.PrepareDataMode(this);
            base.PrepareMe();
            Form MN = FindForm();
            if (MN is Dalratra.Controls.Forms.XtrForm) ((Dalratra.Controls.Forms.XtrForm)MN).AfterDataPast += new EventHandler(XtrEnterDataGrid_AfterDataPast);
            // Field directions are set only when more than one column exists at this point, so
            // calling PrepareMe before the columns are added skips this step.
            if (this.Cols.Count > 1) PrepareFoceEnFields();
            // The HideNewRecord database setting lowers MinRowsCount to 0, so the grid may show no
            // rows at all.
            if (DatabaseProperties.GeneralProperties.GetBoolean("HideNewRecord")) this.MinRowsCount = 0;
        }

        public void PrepareFoceEnFields()
        {
            // Acts only for right-to-left program languages with a target table: each field that
            // DatabaseValues lists for SaveinTable is forced left-to-right.
            if (ProgramLanguage.IsRightToLeft && !Functions.NoText(SaveinTable))
            {
                List<String> TS = DatabaseValues.GetLangExeptionsFields(SaveinTable);
                foreach (String OV in TS) this.SetColForceLeftToRight(OV);
            }
        }
        void XtrEnterDataGrid_AfterDataPast(object sender, EventArgs e)
        {
            // Relays the form's AfterDataPast to this grid's own AfterDataPast, with the grid as
            // sender.
            AfterDataPast(this, e);
        }

    #region CSC
        /// <summary>
        /// Key name/value pairs that ResetExtraKeys turns into the where clause kept in
        /// ExtraOnShowStatement.
        /// </summary>
        public List<TowStringsValue> KeysToSave = new List<TowStringsValue>();
        public String ExtraOnShowStatement = "";

        public bool ReplaceRowID = true;
        public DataTable CurrentDataTable = null;
        public string ShowCardText = "";
        public bool SaveRecordID = true;
        public bool AddShowCardMenu = false;
        public bool AddShowGeneralLedgerMenu = false;

        public void ResetExtraKeys()
        {
            // With no keys, ExtraOnShowStatement keeps its previous value. Otherwise each pair
            // becomes Table.[Name]='Value', joined by and, with ] doubled in names and ' doubled
            // in values. For example, SaveinTable "Items" with pairs (Code, A'1) and (Unit, 2)
            // gives " where Items.[Code]='A''1' and Items.[Unit]='2' ".
            if (KeysToSave.Count > 0)
            {
                string TS = "";
                foreach (TowStringsValue E in KeysToSave)
                {
                    if (TS.Length > 0) TS += " and ";
                    string KeyName = E.Value1 == null ? null : E.Value1.Replace("]", "]]");
                    string KeyValue = E.Value2 == null ? null : E.Value2.Replace("'", "''");
                    TS += SaveinTable + ".[" + KeyName + "]='" + KeyValue + "'";
                }
                if (TS.Length > 0) ExtraOnShowStatement = " where " + TS + " ";
            }
        }
        public void SetRowLoaded(int Rw, string RwKey)
        {
            // The row is made visible before RowLoaded fires, so handlers already see it shown.
            this.Rows[Rw].Visible = true;
            RowLoaded(this, new RowEventArgs(Rw, RwKey));
        }
        public void SetRowSaved(int Rw, string RwKey)
        {
            RowEventArgs E = new RowEventArgs(Rw, RwKey);
            RowSaved(this, E);
        }

        public iGCol AddBoolean(string ColKey, string Coltext)
        {
            // Uses the grid's IsNeeded property as the default. In the three-argument overload,
            // the parameter of the same name hides that property.
            return AddBoolean(ColKey, Coltext, IsNeeded);
        }

        public iGCol AddBoolean(string ColKey, string Coltext, bool IsNeeded)
        {
            return XtrGridTools.AddBooleanCol((xGrid)this, ColKey, Coltext, IsNeeded);
        }

        public iGCol AddNumberView(string ColKey, string ColText, int Wdth, string CalcStatement, string RecalcFields, string ColFormat, string OrNeaderKey)
        {
            // Overload chain that fills in defaults: no empty-value setting, ForceRecalc false,
            // AllowNegative false, an empty NameInShowStatement and DontShowno 0. The last
            // overload hands everything to XtrGridTools.AddNumberView.
            return AddNumberView(ColKey, ColText, Wdth, CalcStatement, RecalcFields, ColFormat, OrNeaderKey, null, false);
        }

        public iGCol AddNumberView(string ColKey, string ColText, int Wdth, string CalcStatement, string RecalcFields, string ColFormat, string OrNeaderKey, XtrDataNumber CrEmptyValue, bool ForceRecalc)
        {
            return AddNumberView(ColKey, ColText, Wdth, CalcStatement, RecalcFields, ColFormat, OrNeaderKey, CrEmptyValue, ForceRecalc, false);
        }
        public iGCol AddNumberView(string ColKey, string ColText, int Wdth, string CalcStatement, string RecalcFields, string ColFormat, string OrNeaderKey, XtrDataNumber CrEmptyValue, bool ForceRecalc, bool AllowNegative)
        {
            return AddNumberView(ColKey, ColText, Wdth, CalcStatement, RecalcFields, ColFormat, OrNeaderKey, CrEmptyValue, ForceRecalc, AllowNegative, "");
        }

        public iGCol AddNumberView(string ColKey, string ColText, int Wdth, string CalcStatement, string RecalcFields, string ColFormat, string OrNeaderKey, XtrDataNumber CrEmptyValue, bool ForceRecalc, bool AllowNegative, string NameInShowStatement)
        {
            return AddNumberView(ColKey, ColText, Wdth, CalcStatement, RecalcFields, ColFormat, OrNeaderKey, CrEmptyValue, ForceRecalc, AllowNegative, NameInShowStatement, 0f);
        }

        public iGCol AddNumberView(string ColKey, string ColText, int Wdth, string CalcStatement, string RecalcFields, string ColFormat, string OrNeaderKey, XtrDataNumber CrEmptyValue, bool ForceRecalc, bool AllowNegative, string NameInShowStatement, float DontShowno)
        {
            return XtrGridTools.AddNumberView(this, ColKey, ColText, Wdth, CalcStatement, RecalcFields, ColFormat, OrNeaderKey, CrEmptyValue, ForceRecalc, AllowNegative, NameInShowStatement, DontShowno);
        }

        public iGCol AddDateColumn(string ColKey, string ColText, int Wdth, bool IsNeeded, string ColFormat)
        {
            return XtrGridTools.AddDate(this, ColKey, ColText, Wdth, IsNeeded, ColFormat);
        }

        public iGCol AddTextColumn(string ColName)
        {
            // The single-name form uses the key as caption, width 250 and not required; the
            // four-argument form then allows duplicates.
            return AddTextColumn(ColName, ColName, 250, false);
        }
        public iGCol AddTextColumn(string ColKey, string ColText, int Wdth, bool Needed)
        {
            return AddTextColumn(ColKey, ColText, Wdth, Needed, true);
        }

        public iGCol AddTextColumn(string ColKey, string ColText, int Wdth, bool Needed, bool AllowDuplicate)
        {
            return XtrGridTools.AddText(this, ColKey, ColText, Wdth, Needed, AllowDuplicate);
        }
        public iGCol AddItemUnitCol(string ColKey, string ColText, bool Needed, int Wdth, string ItemFld, string RecalcFlds)
        {
            return XtrGridTools.AddItemUnitCol(this, ColKey, ColText, Needed, Wdth, ItemFld, RecalcFlds);
        }

        public iGCol AddFunctionReadOnly(string ColKey, string ColText, string SourceName, string IdField, string RtFld, int Wdth, string MnFld)
        {
            return XtrGridTools.AddFunctionReadOnly(this, ColKey, ColText, SourceName, IdField, RtFld, Wdth, MnFld);

        }

        public iGCol AddSearchColumn(string ColKey, string Txt, bool Needed, ICardType CardTp)
        {
            // Search columns default to width 200, no recalculated columns, no default-value
            // control and an empty show name, source and condition.
            return AddSearchColumn(ColKey, Txt, Needed, CardTp, 200, "");
        }

        public iGCol AddSearchColumn(string ColKey, string Txt, bool Needed, ICardType CardTp, int Wdth, string RecalcCols)
        {
            return AddSearchColumn(ColKey, Txt, Needed, CardTp, Wdth, RecalcCols, null);
        }

        public iGCol AddSearchColumn(string ColKey, string Txt, bool Needed, ICardType CardTp, int Wdth, string RecalcCols, Control DefaultValueControl)
        {
            return AddSearchColumn(ColKey, Txt, Needed, CardTp, Wdth, RecalcCols, DefaultValueControl, "", "");
        }

        public iGCol AddSearchColumn(string ColKey, string Txt, bool Needed, ICardType CardTp, int Wdth, string RecalcCols, Control DefaultValueControl, string NameInShowStatement, string SearchSource)
        {
            return AddSearchColumn(ColKey, Txt, Needed, CardTp, Wdth, RecalcCols, DefaultValueControl, NameInShowStatement, SearchSource, "");
        }

        public iGCol AddSearchColumn(string ColKey, string Txt, bool Needed, ICardType CardTp, int Wdth, string RecalcCols, Control DefaultValueControl, string NameInShowStatement, string SearchSource, string SrhCndt)
        {
            return XtrGridTools.AddSearchCol(this, ColKey, Txt, Needed, CardTp, Wdth, RecalcCols, DefaultValueControl, NameInShowStatement, SearchSource, SrhCndt);
        }

        public iGCol AddSearchOnlyCol(string ColKey, string ColName, string ColText, string ValueFld, ICardType CardTp, int Wdth, string RecalcCols)
        {
            return AddSearchOnlyCol(ColKey, ColName, ColText, ValueFld, CardTp, Wdth, RecalcCols, "");
        }

        public iGCol AddSearchOnlyCol(string ColKey, string ColName, string ColText, string ValueFld, ICardType CardTp, int Wdth, string RecalcCols, string SrhCondition)
        {
            return XtrGridTools.AddSearchOnlyCol(this, ColKey, ColName, ColText, ValueFld, CardTp, Wdth, RecalcCols, SrhCondition);
        }

        public iGCol AddNumber(string ColKey, string ColText, bool Needed, string ClcStatement, string RecalcCols, string ColFormat)
        {
            // The short form uses width 150, no default control, default value 0, no OrNeededKey
            // and no negatives. Unlike the AddNumberView chain, this chain ends with forced
            // recalculation switched on.
            return AddNumber(ColKey, ColText, Needed, 150, ClcStatement, RecalcCols, null, ColFormat, 0f, "");
        }

        public iGCol AddNumber(string ColKey, string ColText, bool Needed, int Wdth, string ClcStatement, string RecalcCols, Control DefaultValueControl, string ColFormat, double DefaultValue, string OrNeededKey)
        {
            return AddNumber(ColKey, ColText, Needed, Wdth, ClcStatement, RecalcCols, DefaultValueControl, ColFormat, DefaultValue, OrNeededKey, false);
        }

        public iGCol AddNumber(string ColKey, string ColText, bool Needed, int Wdth, string ClcStatement, string RecalcCols, Control DefaultValueControl, string ColFormat, double DefaultValue, string OrNeededKey, bool AllowNegative)
        {
            return AddNumber(ColKey, ColText, Needed, Wdth, ClcStatement, RecalcCols, DefaultValueControl, ColFormat, DefaultValue, OrNeededKey, AllowNegative, true);
        }

        public iGCol AddNumber(string ColKey, string ColText, bool Needed, int Wdth, string ClcStatement, string RecalcCols, Control DefaultValueControl, string ColFormat, double DefaultValue, string OrNeededKey, bool AllowNegative, bool FrcRecalc)
        {
            return XtrGridTools.AddNumber(this, ColKey, ColText, Needed, Wdth, ClcStatement, RecalcCols, DefaultValueControl, ColFormat, DefaultValue, OrNeededKey, AllowNegative, FrcRecalc);
        }

        public int IndexOfValue(string InCol, object IValue)
        {
            return XtrGridTools.IndexOf(this, InCol, IValue);
        }

        public double GetTotal(string ForCol)
        {
            return XtrGridTools.GetTotal((xGrid)this, ForCol);
        }
        public double GetTotal(int ForCol)
        {
            return XtrGridTools.GetTotal(this, ForCol);
        }

        // Back to the user's own editing (after an edit that came from a cell's ellipsis button).
        public void ReturnToNormalEdit()
        {
            this.EditingMode = GridEditingMode.UserEditingMode;
        }

        public void SetCellValueChanged(int Rw, string Clu)
        {
            // Switches back to user editing before raising CellValueChanged through the index
            // overload, so handlers never see the ellipsis mode left over.
            this.ReturnToNormalEdit();
            SetCellValueChanged(Rw, this.Cols[Clu].Index);
        }

        public void SetAfterCellValueChanged(int Rw, string Clu)
        {
            // Raises AfterCellValueChanged directly, without the row-count check that
            // SetCellValueChanged(int, int) makes.
            this.ReturnToNormalEdit();
            AfterCellValueChanged(this, new CellEventArgs(Rw, this.Cols[Clu].Index));
        }

        public bool CheckBeforeCellNotFountSearch(int Rw, int Clw)
        {
            CancelCellEventArgs E = new CancelCellEventArgs(Rw, Clw);
            BeforeCellNotFoundSearch(this, E);
            // Returns true when a BeforeCellNotFoundSearch handler has set Cancel.
            return E.Cancel;
        }
        public void SetCellValueChanged(int Rw, int Clu)
        {
            // Row indexes past the end are ignored and nothing is raised. Otherwise the event
            // fires first and the row is made visible afterwards.
            if (Rw < this.Rows.Count)
            {
                CellValueChanged(this, new CellEventArgs(Rw, Clu));
                this.Rows[Rw].Visible = true;
            }
        }
        #region CellValueChanges
        /// <summary>
        /// One-shot: when set, the next ellipsis-click cycle skips AfterCellValueChanged and clears
        /// this flag.
        /// </summary>
        public bool NoValueChanged = false;
        public bool InEdit = false;
        /// <summary>
        /// Editing and InAfterChange bracket the phases of the commit handler; while either is
        /// true, the current-cell handler leaves OLDValue alone.
        /// </summary>
        public bool Editing = false;
        /// <summary>
        /// Value of the current cell, captured when that cell became current; BeforeCommitEdit
        /// writes it back for combo-flagged columns.
        /// </summary>
        public object OLDValue = null;
        public bool InAfterChange = false;

        private void XtrGridCellButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            // ChangedRows holds only the edited row while this handler runs, and at the end it is
            // replaced by a new empty list.
            if(ChangedRows != null) ChangedRows.Clear();
            else ChangedRows = new List<int>();
            ChangedRows.Add(e.RowIndex);
            InRecalcRow = false;
            // Marks the edit as button-driven; ReturnToNormalEdit switches it back to user
            // editing.
            this.EditingMode = GridEditingMode.EllipsisButtonClick;

            // Order matters: BeforeCellEdit, then BeforeCellValueChange, which empties
            // CalcedFields, then XtrGridTools.SetCellValue with true as its last argument.
            this.SetBeforeCellEdit(e.RowIndex, e.ColIndex);
            this.BeforeCellValueChange(this, new CellEventArgs(e.RowIndex, e.ColIndex));
            XtrGridTools.SetCellValue(this, e.RowIndex, e.ColIndex, true);
            // PauseEvents holds back CellValueChanged and the move to the next cell, except for
            // columns that list RecalcCols. For example, PauseEvents true with RecalcCols "Qty"
            // still raises CellValueChanged, while PauseEvents true with no RecalcCols skips it.
            bool ToThirdMode = this.PauseEvents;
            if (ToThirdMode)
            {
                if (this.Cols[e.ColIndex].Tag is XtrColInformations)
                {
                    if (!Functions.NoText(((XtrColInformations)this.Cols[e.ColIndex].Tag).RecalcCols)) ToThirdMode = false;
                }
            }
            if (!ToThirdMode)
            {
                this.SetCellValueChanged(e.RowIndex, e.ColIndex);
                XtrGridTools.SelectNextCell(this);
            }
            // Cleared on every click, so a pause covers only one cycle.
            PauseEvents = false;
            if (NoValueChanged) NoValueChanged = false;
            else this.AfterCellValueChanged(this, new CellEventArgs(e.RowIndex, e.ColIndex));
            ChangedRows = new List<int>();
        }

        public bool NeedToSetChange
        {
            get
            {
                // One-shot suppression: after the flag is set to false, the next read returns
                // false and restores true, and later reads return true again. The commit handler
                // reads it once per edit, so setting it to false beforehand skips exactly one
                // CellValueChanged.
                if (!m_EnNeedToSetChange)
                {
                    m_EnNeedToSetChange = true;
                    return false;
                }
                else return m_EnNeedToSetChange;
            }
            set { m_EnNeedToSetChange = value; }
        }

        private void XtrGridAfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // Same ChangedRows handling as the ellipsis path: only the edited row while this
            // handler runs.
            if (ChangedRows != null) ChangedRows.Clear();
            else ChangedRows = new List<int>();
            ChangedRows.Add(e.RowIndex);

            InRecalcRow = false;
            this.EditingMode = GridEditingMode.UserEditingMode;
            // Raised before the value is stored, so CalcedFields is already cleared when
            // SetCellValue runs.
            this.BeforeCellValueChange(this, new CellEventArgs(e.RowIndex, e.ColIndex));
            // Editing stays true while SetCellValue runs, so current-cell changes during the store
            // do not replace OLDValue.
            Editing = true;
            this.ReturnToNormalEdit();
            bool Chk = false;
            // Only a true result from SetCellValue raises CellValueChanged (subject to
            // NeedToSetChange) and later moves to the next cell; AfterCellValueChanged is raised
            // either way.
            if (XtrGridTools.SetCellValue(this, e.RowIndex, e.ColIndex, false))
            {
                if (NeedToSetChange)
                {
                    this.SetCellValueChanged(e.RowIndex, e.ColIndex);
                    NeedToSetChange = true;
                }
                Chk = true;
            }
            InEdit = false;
            Editing = false;
            // InAfterChange guards the AfterCellValueChanged phase in the same way Editing guards
            // the store.
            InAfterChange = true;
            // On a DataForm, calculation is paused around AfterCellValueChanged and the form is
            // then marked as having a pending change. On other forms only the event is raised.
            bool Frm = MyForm is Dalratra.Forms.InheritsDalratra.DataForm;
            if (Frm) ((Dalratra.Forms.InheritsDalratra.DataForm)MyForm).PauseCalculation = true;
            this.AfterCellValueChanged(this, new CellEventArgs(e.RowIndex, e.ColIndex));
            if (Frm)
            {
                ((Dalratra.Forms.InheritsDalratra.DataForm)MyForm).PauseCalculation = false;
                ((Dalratra.Forms.InheritsDalratra.DataForm)MyForm).SetPendingChange(true);
            }
            // The move to the next cell comes last, after every handler has run and the form has
            // been flagged.
            if (Chk) XtrGridTools.SelectNextCell(this);
            InAfterChange = false;
            // A fresh empty list, not null, is left behind after each committed edit.
            ChangedRows = new List<int>();
        }
        #endregion

        private bool m_EnNeedToSetChange = true;
        #endregion

        #region SaveData
        public bool Save(string ByGuide)
        {
            // Saves without clearing row keys; both overloads end in XtrGridTools.SaveDataGrid.
            return Save(ByGuide, false);
        }
        public bool Save(string ByGuide, bool ClearRowKey)
        {
            return XtrGridTools.SaveDataGrid(this, ByGuide, ClearRowKey);
        }


        #endregion

        #region Temp change

        public bool CancelTempChange = false;

        #endregion

        #region Changed rows
        /// <summary>
        /// Null until the first ellipsis click or committed edit. After that it is a list that is
        /// non-empty only while one of those handlers runs.
        /// </summary>
        public List<int> ChangedRows = null;
        #endregion
        #region Affect events
        public void AffectAfterValueChanged(int Rw, string Cx)
        {
            // Raises AfterCellValueChanged directly, without resetting EditingMode as
            // SetAfterCellValueChanged does.
            AfterCellValueChanged(this, new CellEventArgs(Rw, this.Cols[Cx].Index));
        }

        public void AffectAfterValueChanged(int Rw, int Cx)
        {
            AfterCellValueChanged(this, new CellEventArgs(Rw, Cx));
        }

        #region Key handling
        private void XtrEnterDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            InRecalcRow = false;
            switch (e.KeyCode)
            {
                // Enter moves to the next cell only when the grid is editable.
                case Keys.Enter:
                    if (!this.ReadOnly) XtrGridTools.SelectNextCell(this);
                    break;
                // Ctrl+V goes to XtrGridTools.PastData; V without Control does nothing here.
                case Keys.V:
                    if (e.Control) XtrGridTools.PastData(this);
                    break;
                // F3 acts on the current cell by column type. Search, search-only and item-unit
                // columns take the ellipsis-click path; Date gets today at midnight; TimeAndDate
                // gets the current date and time; Image opens the picture in a dialog. Other
                // types, and cells without XtrColInformations, are ignored.
                case Keys.F3:
                    {
                        if (this.CurCell != null)
                        {
                            if (this.CurCell.Col.Tag is XtrColInformations)
                            {

                                switch (((XtrColInformations)this.CurCell.Col.Tag).ColType)
                                {
                                    case XtrColType.SearchOnly:
                                    case XtrColType.SearshData:
                                    case XtrColType.ItemUnit:
                                        // Building click arguments from CurCell runs F3 through
                                        // the whole ellipsis pipeline: ChangedRows, the before and
                                        // after events, and the move to the next cell.
                                        XtrGridCellButtonClick(sender, new iGEllipsisButtonClickEventArgs(this.CurCell.RowIndex, this.CurCell.ColIndex));
                                        break;
                                    case XtrColType.Date:
                                        // Written through the grid indexer, so it ends in
                                        // XtrGridTools.WriteValue without passing through the
                                        // ellipsis or commit handlers.
                                        this[this.CurCell.ColIndex, this.CurCell.RowIndex] = DateTime.Now.Date;
                                        break;
                                    case XtrColType.TimeAndDate:
                                        this[this.CurCell.ColIndex, this.CurCell.RowIndex] = DateTime.Now;
                                        break;
                                    case XtrColType.Image:
                                        {
                                            new Dalratra.Controls.EnterData.ViewData.FrmShowPic(Functions.AsImage(this[this.CurCell.ColIndex, this.CurCell.RowIndex])).ShowMeAsDialog();
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    break;
                case Keys.Down:
                    // Alt+Down on a Text column opens the quick text list for the current cell.
                    if (e.Alt && this.CurCell != null)
                    {
                        if (this.Cols[this.CurCell.ColIndex].Tag is XtrColInformations)
                        {
                            XtrColInformations Xi = (XtrColInformations)this.Cols[this.CurCell.ColIndex].Tag;
                            if (Xi.ColType == XtrColType.Text)
                            {
                                ControlsLibraries.QuickTextList(this.CurCell, this);
                            }
                        }
                    }
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Created on the first TempObjects read, then cleared and set to null by NewRecord, so
        /// each record starts with an empty collection.
        /// </summary>
        private Dalratra.Classes.StringAndObjectCollection m_TempObjects = null;

        #region Temp objects
        public Dalratra.Classes.StringAndObjectCollection TempObjects
        {
            get
            {
                if (m_TempObjects == null) m_TempObjects = new Dalratra.Classes.StringAndObjectCollection();
                return m_TempObjects;
            }
        }
        #endregion
        public bool AllowPastData = true;

        
        #region States
        public bool InSave = false;
        public bool InShow = false;
        public bool MainISNumber = false;
        #endregion

        #region Balance
        public ThreeStringsValues? BalanceInfo = null;
        #endregion

        #region Events options
        /// <summary>
        /// Read and cleared only by the ellipsis-click handler, where a column with RecalcCols
        /// overrides it.
        /// </summary>
        public bool PauseEvents = false;
        public bool AutoDeleteForSave = true;
        /// <summary>
        /// The value a cell held just before a non-combo commit; BeforeCommitEdit records it before
        /// blanking the cell.
        /// </summary>
        public object LastCellValue = null;
        #endregion

        #region Extra values
        public List<ObjectValue> ExtraValuesToSave = new List<ObjectValue>();
        #endregion
        #region Row value changed
        public int TempForRowValueChanged = -1;
        #endregion
#endregion
        /// <summary>
        /// Raised by NewRecord only after the grid has actually been reset.
        /// </summary>
        public event EventHandler AfterNewRecord;

        public void NewRecord()
        {
            // TempObjects are dropped even when the reset below is skipped.
            if (m_TempObjects != null)
            {
                m_TempObjects.Clear();
                m_TempObjects = null;
            }
            // Nothing is reset until the program has finished loading, and nothing at all when
            // ClearOnNew is false; in both cases AfterNewRecord is not raised either.
            if (ProgramProperties.ProgramLoaded && m_EnClearOnNew)
            {
                XtrGridTools.PrepareGridForNewRecord(this);
                if (AfterNewRecord != null) AfterNewRecord(this, null);
            }
        }

        public XtrEnterDataGrid()
        {
            // Hooks the grid's handlers to base events (commit, ellipsis, keys, double-click,
            // current cell, enter) and subscribes handlers to its own events, which lets the
            // raisers call those events without null checks.
            ShowViewAll = true;
            CellValueChanged += new CellEventHandler(XtrEnterDataGrid_CellValueChanged);
            BeforeCellValueChange += new CellEventHandler(XtrEnterDataGrid_BeforeCellValueChange);
            this.KeyDown += new KeyEventHandler(XtrEnterDataGrid_KeyDown);
            RowSaved += new RowEventHandler(XtrEnterDataGrid_RowSaved);
            RowWillBeSaved += new RowEventHandler(XtrEnterDataGrid_RowWillBeSaved);
            // The two entry points for user edits: AfterCommitEdit for typed values and
            // EllipsisButtonClick for button-driven ones.
            this.AfterCommitEdit += new iGAfterCommitEditEventHandler(XtrGridAfterCommitEdit);
            this.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(XtrGridCellButtonClick);
            this.DoubleClick += new EventHandler(XtrEnterDataGrid_DoubleClick);
            this.CellDoubleClick += new iGCellDoubleClickEventHandler(XtrEnterDataGrid_CellDoubleClick);
            RowLoaded += new RowEventHandler(XtrEnterDataGrid_RowLoaded);
            BeforeCellNotFoundSearch += new CancelCellEventHandler(XtrEnterDataGrid_BeforeCellNotFoundSearch);
            this.BeforeCommitEdit += new iGBeforeCommitEditEventHandler(XtrEnterDataGrid_BeforeCommitEdit);
            SearchCellValueWillChange += new CancelCellEventHandler(XtrEnterDataGrid_SearchCellValueWillChange);
            BeforeDataPast += new EventHandler(XtrEnterDataGrid_BeforeDataPast);
            AfterDataPast += new EventHandler(XtrEnterDataGrid_OwnAfterDataPast);
            // CurCellChanged feeds OLDValue, which BeforeCommitEdit relies on.
            this.CurCellChanged += new EventHandler(XtrEnterDataGrid_CurCellChanged);
            AllowDeleteRows = true;
            DataWillBeLoad += new EventHandler(XtrEnterDataGrid_DataWillBeLoad);
            BeforeCellEdit += new CellEventHandler(XtrEnterDataGrid_BeforeCellEdit);
            AfterCellValueChanged += new CellEventHandler(XtrEnterDataGrid_AfterCellValueChanged);
            this.Enter += new EventHandler(XtrEnterDataGrid_Enter);
        }

        private void XtrEnterDataGrid_Enter(object sender, EventArgs e)
        {
            // On entering the grid, every null cell in a column with a drop-down control gets an
            // empty string, so those cells hold no null when editing starts after this entry.
            foreach (iGCol Col in this.Cols)
            {
                if (Col.CellStyle.DropDownControl != null)
                {
                    foreach (iGCell Cel in Col.Cells)
                    {
                        if (Cel.Value == null) Cel.Value = "";
                    }
                }
            }
        }

        private void XtrEnterDataGrid_BeforeCellEdit(XtrEnterDataGrid sender, CellEventArgs e)
        {
        }

        private void XtrEnterDataGrid_DoubleClick(object sender, EventArgs e)
        {
            // Only a read-only grid opens the popup; editable grids get only the CellDoubleClick
            // handling.
            if (!this.ReadOnly) return;
            XtrEnterDataGrid Grd = (XtrEnterDataGrid)sender;
            if (Grd.CurCell == null) return;
            if (!(Grd.CurCell.Col.Tag is XtrColInformations)) return;
            XtrColInformations Crn = (XtrColInformations)Grd.CurCell.Col.Tag;
            // Only XmlByPOPUP columns qualify, and the column information's StringParametr1 is the
            // popup source.
            if (Crn.ColType != XtrColType.XmlByPOPUP) return;
            string Src = Crn.StringParametr1;
            ObjectsTree Tree = null;
            // The tree is the cell value itself, or is parsed from XML when the text is longer
            // than 5 characters. Shorter text leaves it null.
            if (Grd.CurCell.Value is ObjectsTree) Tree = (ObjectsTree)Grd.CurCell.Value;
            else if (Functions.CString(Grd.CurCell.Value).Length > 5) Tree = Functions.ObjectsTreeFromXMLString("", Functions.CString(Grd.CurCell.Value));
            if (Src.ToUpper().StartsWith("")) Src = Functions.GetString(ControlsLibraries.ReplaceParams(Src, Grd), DataAccessingType.Auto);
            // Single quotes are stripped from the source before the popup opens, with the grid's
            // form cast to XtrForm.
            Functions.POPUPWindow(Src.Replace("'", ""), Tree, (Dalratra.Controls.Forms.XtrForm)Grd.FindForm());
        }

        private void XtrEnterDataGrid_CurCellChanged(object sender, EventArgs e)
        {
            // Ignored while the commit handler stores a value or runs AfterCellValueChanged, so
            // OLDValue keeps the value from before the edit.
            if (Editing || InAfterChange) return;
            if (this.CurCell != null)
            {
                // A cell whose type flags differ from its column's gets the column's flags back,
                // when the column's flags pass the Functions.EnumContainValue test.
                if (this.CurCell.TypeFlags != this.CurCell.Col.CellStyle.TypeFlags && Functions.EnumContainValue(typeof(iGCellTypeFlags), (int)this.CurCell.Col.CellStyle.TypeFlags, 4))
                {
                    this.CurCell.TypeFlags = this.CurCell.Col.CellStyle.TypeFlags;
                }
                // Snapshot that BeforeCommitEdit uses to restore combo-flagged cells.
                OLDValue = this.CurCell.Value;
            }
        }

        private void XtrEnterDataGrid_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            // Double-clicks on cells go to XtrGridTools.CheckClickedCell whether or not the grid
            // is read-only.
            XtrGridTools.CheckClickedCell(this, e.ColIndex, e.RowIndex);
        }

        private void XtrEnterDataGrid_AfterCellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
        }

        public void SetDataWillBeload()
        {
            // Raised with null arguments; the constructor's handler keeps this unchecked call from
            // failing.
            DataWillBeLoad(this, null);
        }

        private void XtrEnterDataGrid_DataWillBeLoad(object sender, EventArgs e)
        {
        }

        private void XtrEnterDataGrid_OwnAfterDataPast(object sender, EventArgs e)
        {
        }

        private void XtrEnterDataGrid_BeforeDataPast(object sender, EventArgs e)
        {
        }

        private void XtrEnterDataGrid_SearchCellValueWillChange(XtrEditableGrid sender, CancelCellEventArgs e)
        {
        }

        /// <summary>
        /// The two cell type-flag values that BeforeCommitEdit treats as combo columns. The switch
        /// compares them with the column style's flags by exact equality, so a column with any
        /// further flag set falls into the default branch.
        /// </summary>
        private const iGCellTypeFlags ComboCellTypeFlags = (iGCellTypeFlags)4;
        private const iGCellTypeFlags ComboTextCellTypeFlags = (iGCellTypeFlags)20;

        private void XtrEnterDataGrid_BeforeCommitEdit(object sender, iGBeforeCommitEditEventArgs e)
        {
            switch (this.Cols[e.ColIndex].CellStyle.TypeFlags)
            {
                case ComboCellTypeFlags:
                case ComboTextCellTypeFlags:
                    // For these columns the editing mode returns to user editing, and the current
                    // cell gets back the value it had when it became current.
                    this.ReturnToNormalEdit();
                    this.CurCell.Value = OLDValue;
                    break;
                default:
                    // Other columns: the old value goes to LastCellValue and BeforeCellEdit fires
                    // before the cell is emptied, so handlers can still read the old value from
                    // the cell.
                    LastCellValue = this.Cells[e.RowIndex, e.ColIndex].Value;
                    SetBeforeCellEdit(e.RowIndex, e.ColIndex);
                    this.Cells[e.RowIndex, e.ColIndex].Value = null;
                    break;
            }
        }

        public void SetBeforeCellEdit(int Rw, int Fw)
        {
            BeforeCellEdit(this, new CellEventArgs(Rw, Fw));
        }

        private void XtrEnterDataGrid_RowLoaded(XtrEditableGrid sender, RowEventArgs e)
        {
        }

        private void XtrEnterDataGrid_BeforeCellNotFoundSearch(XtrEditableGrid sender, CancelCellEventArgs e)
        {
        }

        private void XtrEnterDataGrid_RowWillBeSaved(XtrEditableGrid sender, RowEventArgs e)
        {
        }

        private void XtrEnterDataGrid_RowSaved(XtrEditableGrid sender, RowEventArgs e)
        {
        }

        private void XtrEnterDataGrid_BeforeCellValueChange(XtrEditableGrid sender, CellEventArgs e)
        {
            // Runs each time BeforeCellValueChange fires, which happens at the start of every
            // ellipsis click and every committed edit.
            CalcedFields.Clear();
        }

        private void XtrEnterDataGrid_CellValueChanged(XtrEditableGrid sender, CellEventArgs e)
        {
        }

        public object this[string Cl, int Rw]
        {
            // Column by key and row by index; the key resolves through Cols[Cl].Index and the
            // value goes through the int indexer.
            get { return this[this.Cols[Cl].Index, Rw]; }
            set { this[this.Cols[Cl].Index, Rw] = value; }
        }

        public object this[string Cl, string Rw]
        {
            // Both by key: the row key resolves through Rows[Rw].Index before reaching the int
            // indexer.
            get { return this[this.Cols[Cl].Index, this.Rows[Rw].Index]; }
            set { this[this.Cols[Cl].Index, this.Rows[Rw].Index] = value; }
        }

        public object this[int Cl, int Rw]
        {
            // Argument order is column then row, while XtrGridTools.ReadValue and WriteValue take
            // row then column. GetValue, GetString and GetBoolean all end here.
            get { return XtrGridTools.ReadValue(this, Rw, Cl); }
            set { XtrGridTools.WriteValue(this, Rw, Cl, value); }
        }
    }
}
