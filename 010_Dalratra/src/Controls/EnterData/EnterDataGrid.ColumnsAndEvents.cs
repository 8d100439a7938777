using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.ForProgram;

namespace Dalratra.Controls.EnterData
{
    /// <summary>
    /// This data grid makes the process of data entry much easier (throut extended information inserted into ColInfo)
    /// </summary>
    public partial class EnterDataGrid : EGridAutoNumber
    {
        #region multiple types of AddNumber

        /// <summary>
        /// Create a Formated Number Column
        /// </summary>
        /// <param name="SaveInField">The Relative DB Fields to Save in</param>
        /// <param name="Needed">Is This Field Required</param>
        /// <param name="NFormat">The Cell Format</param>
        /// <param name="OrNeeded">'or' field info, Use ClKey~ClTrm</param>
        /// <param name="CalculateStatement">Calculate string : MULT[o^q]* if this field is calculated</param>
        /// <param name="ReCalcFds">Re-calculate fields (FIELD1[p^q]IDField|FIELD2[h^j]IDName)</param>
        /// <returns>The grid column created for the field</returns>
        // ObdavoEditRent's short form (field and whether it is needed): the values format, no 'or' field, no calculation.
        public iGCol AddNumber(string SaveInField, bool Needed)
        {
            return AddNumber(SaveInField, Needed, DatabaseProperties.ValuesFormat, "", "", "");
        }

        public iGCol AddNumber(string SaveInField, bool Needed, string NFormat,
            string OrNeeded, string CalculateStatement, string ReCalcFds)
        {
            // The header is the translated field name, the width is fixed at 125, and the column
            // is editable.
            return (AddNumber(SaveInField, Translator.Term(SaveInField), Needed, 125, NFormat,
                OrNeeded, CalculateStatement, ReCalcFds));
        }

        /// <summary>
        /// Create a formated number column
        /// </summary>
        /// <param name="SaveInField">The Relative DB Fields to Save in</param>
        /// <param name="HeaderText">The column caption</param>
        /// <param name="Needed">Is This Field Required</param>
        /// <param name="wdth">Col width</param>
        /// <param name="NFormat">Cell content format</param>
        /// <param name="OrNeededKey">'or' field info, Use ClKey~ClTrm</param>
        /// <param name="CalculateStatement">Calculate string : MULT[o^q]* if this field is calculated</param>
        /// <param name="ReCalcFds">Re-calculate fields (FIELD1[p^q]IDField|FIELD2[h^j]IDName)</param>
        /// <returns>the grid column</returns>
        public iGCol AddNumber(string SaveInField, string HeaderText, bool Needed, int wdth, string NFormat,
            string OrNeededKey, string CalculateStatement, string ReCalcFds)
        {
            return AddNumber(SaveInField, HeaderText, Needed, wdth, NFormat,
                OrNeededKey, CalculateStatement, ReCalcFds, false);
        }

        /// <summary>
        /// Create a formated number column
        /// </summary>
        /// <param name="SaveInField">The Relative DB Fields to Save in</param>
        /// <param name="HeaderText">The column caption</param>
        /// <param name="Needed">Is This Field Required</param>
        /// <param name="wdth">Col width</param>
        /// <param name="NFormat">Cell content format</param>
        /// <param name="OrNeededKey">'or' field info, Use ClKey~ClTrm</param>
        /// <param name="CalculateStatement">Calculate string : MULT[o^q]* if this field is calculated</param>
        /// <param name="ReCalcFds">Re-calculate fields (FIELD1[p^q]IDField|FIELD2[h^j]IDName)</param>
        /// <param name="AsReadOnly">Only Display field</param>
        /// <returns>the grid column</returns>
        public iGCol AddNumber(string SaveInField, string HeaderText, bool Needed, int wdth, string NFormat,
            string OrNeededKey, string CalculateStatement, string ReCalcFds, bool AsReadOnly)
        {
            iGCol Col = Cols.Add(SaveInField, HeaderText, wdth);
            ColInfo FInfo = new ColInfo();
            // NFormat is wrapped between two table strings to build the cell format, so pass only
            // the inner part here.
            Col.CellStyle.FormatString = StringTable.StringTable.GetString2(313756) + NFormat + StringTable.StringTable.GetString2(486912);
            FInfo.Needed = Needed;
            FInfo.ReadOnly = AsReadOnly;
            FInfo.ReCalcFields = ReCalcFds;
            FInfo.CalculateString = CalculateStatement;
            FInfo.OrNeeded = OrNeededKey;
            FInfo.ColType = ColType.Number;
            // Every Add method stores a ColInfo in Tag. ShowSearchInfo casts Tag to ColInfo, so
            // any column given another Tag type would throw there.
            Col.Tag = FInfo;
            return Col;
        }

        private void StoreCellNumber(iGCell c)
        {
            // The cast needs the value to be a string or null. Any other type throws
            // InvalidCastException.
            c.Value = Dalratra.Classes.EnCoding.Val((string)(c.Value));
        }

        /// <summary>
        /// Add an AutoComlating column
        /// </summary>
        /// <param name="SaveInField">Save filed</param>
        /// <param name="HeaderText">Column caption</param>
        /// <param name="wdth">Column width</param>
        /// <param name="Needed">Is this field required</param>
        /// <param name="AutoComlateSource">The search source of the field</param>
        public void AddAutoComlated(string SaveInField, string HeaderText, int wdth, bool Needed, string AutoComlateSource)
        {
            iGCol Col = Cols.Add(SaveInField, HeaderText, wdth);
            ColInfo FInfo = new ColInfo();
            iGDropDownList ddl = new iGDropDownList();
            ddl.MaxVisibleRowCount = 20;
            Col.CellStyle.DropDownControl = ddl;

            Col.CellStyle.TypeFlags = iGCellTypeFlags.ComboPreferValue;
            // Values in this column are held as strings, and the search source is kept only in
            // ColInfo.
            Col.CellStyle.ValueType = typeof(string);

            FInfo.ColType = ColType.Text;
            FInfo.Needed = Needed;
            FInfo.SearchSource = AutoComlateSource;
            Col.Tag = FInfo;
        }

        /// <summary>
        /// add a column that contains check boxes
        /// </summary>
        /// <param name="SaveInField">Field</param>
        /// <param name="HeaderText">Capitain</param>
        public void AddCheckBox(string SaveInField, string HeaderText)
        {
            iGCol Col = Cols.Add(SaveInField, HeaderText, 100);
            Col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;

            ColInfo FInfo = new ColInfo();
            FInfo.ColType = ColType.CheckBoxes;
            // Needed is never set, so it keeps its ColInfo default.
            Col.CellStyle.Type = iGCellType.Check;
            Col.Tag = FInfo;
        }

        #endregion

        /// <summary>
        /// Add a basic text (none need) column
        /// </summary>
        /// <param name="SaveInField">The relative DB field</param>
        public void AddText(string SaveInField)
        {
            AddText(SaveInField, Dalratra.Translator.Term(SaveInField), 150, false);
        }

        /// <summary>
        /// Add a date/special editing column
        /// </summary>
        /// <param name="cKy">Field</param>
        /// <param name="cTrm">Grid Title</param>
        /// <param name="ndd">Needed?</param>
        public iGCol AddDate(string cKy, string cTrm, bool ndd)
        {
            // The header goes through Translator.Term, unlike the text overload whose HeaderText
            // is used as given.
            iGCol Col = Cols.Add(cKy, Dalratra.Translator.Term(cTrm), 125);
            Col.CellStyle.DropDownControl = new DropDownCalendar();
            // Text entry is blocked, so a date can only come from the dropdown calendar.
            Col.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit;
            ColInfo FInfo = new ColInfo();
            FInfo.Needed = ndd;
            FInfo.ColType = ColType.Date;
            Col.Tag = FInfo;
            return Col;
        }

        #region To enter text

        /// <summary>
        /// Add a text column that is relative to a caption
        /// </summary>
        /// <param name="SaveInField">The relative field in the DB</param>
        /// <param name="Needed">Needed?</param>
        /// <returns>The grid column</returns>
        public iGCol AddText(string SaveInField, bool Needed)
        {
            return AddText(SaveInField, Dalratra.Translator.Term(SaveInField), 150, Needed);
        }

        /// <summary>
        /// Add a text column
        /// </summary>
        /// <param name="SaveInField">The relative field in the DB</param>
        /// <param name="HeaderText">The caption to fill in the column</param>
        /// <param name="wdth">The width of the column</param>
        /// <param name="Needed">Needed?</param>
        /// <returns>The grid column</returns>
        public iGCol AddText(string SaveInField, string HeaderText, int wdth, bool Needed)
        {
            return AddText(SaveInField, HeaderText, wdth, Needed, false);
        }

        /// <summary>
        /// Add a text column
        /// </summary>
        /// <param name="SaveInField">The relative field in the DB</param>
        /// <param name="HeaderText">The caption to fill in the column</param>
        /// <param name="wdth">The width of the column</param>
        /// <param name="Needed">Needed?</param>
        /// <param name="IsUnique">Unique?</param>
        /// <returns>The grid column</returns>
        public iGCol AddText(string SaveInField, string HeaderText, int wdth, bool Needed, bool IsUnique)
        {
            return AddText(SaveInField, HeaderText, wdth, Needed, IsUnique, false);
        }

        /// <summary>
        /// Add a read-only text column
        /// </summary>
        /// <param name="ClKey">Field</param>
        /// <param name="ClTrm">Header text</param>
        public iGCol AddTextViewOnly(string ClKey, string ClTrm)
        {
            iGCol Col = Cols.Add(ClKey, Dalratra.Translator.Term(ClTrm), 150);
            ColInfo FInfo = new ColInfo();
            // ColType.None plus a read-only style and exclusion from selection make this column
            // display-only.
            FInfo.ColType = ColType.None;
            Col.Tag = FInfo;
            Col.CellStyle.ReadOnly = iGBool.True;
            Col.IncludeInSelect = false;
            return Col;
        }

        /// <summary>
        /// Add a text column
        /// </summary>
        /// <param name="SaveInField">The relative field in the DB</param>
        /// <param name="HeaderText">The caption to fill in the column</param>
        /// <param name="wdth">The width of the column</param>
        /// <param name="Needed">Needed?</param>
        /// <param name="IsUnique">Unique?</param>
        /// <param name="IsLeftToRight">Is this field a left to right constantly thing that when Hebrew/Arabic occurs may turn bad</param>
        /// <returns>The grid column</returns>
        public iGCol AddText(string SaveInField, string HeaderText, int wdth, bool Needed, bool IsUnique, bool IsLeftToRight)
        {
            iGCol Col = Cols.Add(SaveInField, HeaderText, wdth);
            ColInfo FInfo = new ColInfo();
            FInfo.UniqueText = IsUnique;
            // Right alignment applies only when both conditions hold. Otherwise the default
            // alignment stays.
            if (IsLeftToRight && Dalratra.Classes.ProgramLanguage.IsRightToLeft)
            {
                Col.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
            }
            FInfo.Needed = Needed;
            FInfo.ColType = ColType.Text;
            Col.Tag = FInfo;
            return Col;
        }
        private void StoreCellText(iGCell c)
        {
            // Same cast rule as StoreCellNumber: the value must be a string or null.
            c.Value = Dalratra.Classes.Functions.NetText((string)(c.Value));
        }

        #endregion

        /// <summary>
        /// Add a column that contains two values (tow columns in one column)
        /// </summary>
        /// <param name="SaveInField1">The relative field in the DB for the first value</param>
        /// <param name="SaveInField2">The relative field in the DB for the second value</param>
        /// <param name="Trm">caption to fill in the column</param>
        /// <returns>The grid column</returns>
        public iGCol AddTowValuesCol(string SaveInField1, string SaveInField2, string Trm)
        {
            // The first field is the column key. The second is kept only in IDField. This column
            // is never required.
            iGCol Col = Cols.Add(SaveInField1, Dalratra.Translator.Term(Trm), 200);
            ColInfo FInfo = new ColInfo();
            FInfo.Needed = false;
            FInfo.IDField = SaveInField2;
            FInfo.ColType = ColType.TowValues;
            Col.Tag = FInfo;
            return Col;
        }

        /// <summary>
        /// Shares its delegate with HandleAfterCommitEdit, which the constructor adds.
        /// </summary>
        // The declarations of these two were not in the tree: the event's delegate and the flag the constructor sets.
        private iGAfterCommitEditEventHandler cellCopied;
        private bool B6198MxPRAO;

        public event iGAfterCommitEditEventHandler CellCopied
        {
            add { cellCopied += value; }
            remove { cellCopied -= value; }
        }

        public
        EnterDataGrid()
            : base()
        {
            Loaded = false;
            InitializePremations = false;
            ignoreChanges = false;
            allowEditing = true;
            autoSaveWithForm = true;
            autoLoadFormData = true;
            entersColumns = new string[] { };
            RowTagName = "";
            currentTable = "";
            NameColumn = "";
            CancelAll = false;
            isRecalculating = false;
            pendingFlagMjh = false;
            KeyFieldName = "";
            acceptsInput = true;
            SourceName = "";
            autoRecalcEnabled = true;
            flagGsa = false;
            B6198MxPRAO = true;
            orderByColumnValue = "";
            SecurityLevel = -1;
            initialRowCount = 9999;
            fallbackText = "==";
            balanceValue = 0;
            DetailTableName = "";
            ErrorRows = new List<ErrorRow>();
            this.AutoFillColumnSize = false;
            this.RowMode = false;

            this.AfterCommitEdit += new iGAfterCommitEditEventHandler(EnterDataGrid_AfterCommitEdit);
            this.KeyDown += new KeyEventHandler(HandleGridKeyDown);
            dataLoadedHandler += new EventHandler(HandleGridLoaded);
            // These three handlers are assigned rather than added, so whatever the fields held
            // before is replaced, not chained.
            this.BeforeDeleteRow = new CancelRowEventHandler(HandleBeforeDeleteRow);
            this.RowDeleted = new RowEventHandler(HandleRowDeleted);
            this.RowDataChanged = new RowDateChangedEventHandler(HandleRowDateChanged);
            CellMouseEnter += new iGCellMouseEnterLeaveEventHandler(HandleCellMouseEnter);
            CellMouseLeave += new iGCellMouseEnterLeaveEventHandler(HandleCellMouseLeave);
            toolTip = new ToolTip();
            InitializeComponent();
            // Subscribed after InitializeComponent, unlike the handlers above.
            RecalcCompleted += new EventHandler(HandleRecalcNotified);
            this.ReadOnly = false;
            EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(HandleEllipsisClick);
            CurCellChanged += new EventHandler(ShowSearchInfo);
            rowHandler += new RowEventHandler(HandleRowAdded);
            SearchStart = new System.Windows.Forms.DataGridViewCellEventHandler(HandleSearchStart);
            cancelAllHandler += new System.ComponentModel.CancelEventHandler(HandleCancelAll);
            cellCopied += new iGAfterCommitEditEventHandler(HandleAfterCommitEdit);
        }

        #region Grid Events

        private void HandleAfterCommitEdit(object c, iGAfterCommitEditEventArgs e)
        {
        }

        private void HandleCancelAll(object c, System.ComponentModel.CancelEventArgs e)
        {
            // Mirrors the last raised Cancel value, so a later event overwrites an earlier one.
            CancelAll = e.Cancel;
        }

        private void HandleSearchStart(object c, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

        private void HandleRowAdded(object c, RowEventArgs e)
        {
        }

        private void ShowSearchInfo(object c, EventArgs e)
        {
            // No info is shown before the grid has loaded or when no cell is current.
            if (CurCell == null || !Loaded) return;
            object info = Cols[CurCell.ColIndex].Tag;
            // Columns whose Tag was never set are skipped.
            if (Dalratra.Classes.Functions.NoText(info)) return;
            ColInfo col = (ColInfo)info;
            // Only search-type columns show card info, and the column's CardTp selects the card.
            if (col.ColType == ColType.BySearch || col.ColType == ColType.SearchOnly)
            {
                Dalratra.Classes.DatabaseVoids.ShowInfo(Dalratra.Classes.Functions.CString(CurCell.Value), col.CardTp);
            }
        }

        private void HandleEllipsisClick(object c, iGEllipsisButtonClickEventArgs e)
        {
            // Guard against re-entry, since RecalcAll can raise grid events that land back here
            // while a recalc is running.
            if (isRecalculating) return;
            isRecalculating = true;
            RecalcAll(e.ColIndex, e.RowIndex, true, false);
            isRecalculating = false;
        }

        private void HandleRecalcNotified(object c, EventArgs e)
        {
        }

        private void HandleCellMouseLeave(object c, iGCellMouseEnterLeaveEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// The key field of the grid
        /// </summary>
        public string KeyField
        {
            get { return KeyFieldName; }
            set { KeyFieldName = value; }
        }

        #region tool tip for not valid fields

        private void HandleCellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
            // Row errors show only for cells in the first column. Once the flag is set, later
            // entries return here until something clears it.
            if (pendingFlagMjh || e.ColIndex > 0) return;

            string te = GetErrorStatement(e.RowIndex);

            if (te.Length > 0)
            {
                ShowErrorTooltip(te, e.RowIndex);
            }

            // Set even when the row has no error, so a single entry ends the check for that pass.
            pendingFlagMjh = true;
        }

        private void ShowErrorTooltip(string tt, int ri)
        {
            // The tip is anchored at the bottom-left corner of the row's first cell and disappears
            // after 1000 ms.
            toolTip.Show(tt, this, this.Cells[ri, 0].Bounds.X,
                 this.Cells[ri, 0].Bounds.Bottom, 1000);
        }

        private string GetErrorStatement(int ri)
        {
            // Linear scan. If a row index appears twice, only the first ErrorRow's text is shown.
            // A row with no entry gives an empty string, which shows no tooltip.
            foreach (ErrorRow er in ErrorRows)
            {
                if (er.RowIndex == ri) return er.ErrorStatement;
            }
            return "";
        }

        #endregion

        #region recalc triggers

        /// <summary>
        /// Occurs when fields need to be recalculated
        /// </summary>
        public event EventHandler NeedToRecalc
        {
            // This is the same delegate the constructor hooks HandleRecalcNotified onto, so that
            // handler always runs alongside outside subscribers.
            add { RecalcCompleted += value; }
            remove { RecalcCompleted -= value; }
        }

        private void HandleBeforeDeleteRow(object c, CancelRowEventArgs e)
        {
            // Subscribers to NeedToRecalc are called twice for one deletion: once here before the
            // row goes, with the cancel args passed as plain EventArgs, and once more after
            // removal.
            RecalcCompleted.Invoke(this, e);
        }

        private void HandleGridLoaded(object c, EventArgs e)
        {
        }

        private void HandleRowDeleted(object c, RowEventArgs e)
        {
            // Second notification, raised after the row is gone so totals can be rebuilt without
            // it.
            RecalcCompleted.Invoke(this, new EventArgs());
        }

        #endregion
    }
}
