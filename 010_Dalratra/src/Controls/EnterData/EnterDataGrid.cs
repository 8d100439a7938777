/*
 * Extends the EGridAutoNumber grid with helpers that build columns and validate their data, driven
 * by a ColInfo descriptor stored in each column's Tag. The AddBalanceCol and AddNumberViewOnly
 * overloads create columns and fill in that descriptor. ReadyToSave checks required columns across
 * the whole grid, and RowIsOKWithData checks one row. The row check also queries the SaveInTable
 * table to reject duplicate values in unique text columns. Prepare must run after AllowPasteData
 * is set: it wires the paste menu, loads the data and resets the row count.
 */
using Dalratra.Classes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ForProgram;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing.Imaging;
namespace Dalratra.Controls.EnterData
{
	/// <summary>
	/// Summary description for EnterDataGrid.
	/// </summary>
	public partial class EnterDataGrid:EGridAutoNumber
	{
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool PercentCol { get; set; }
        public bool SortByClick { get; set; }
        public bool SumCol { get; set; }
        public object UseDefaultColumnstyle { get; set; }
        public bool NeedRecalc { get; set; }
        public bool ReadOnlyGrid { get; set; }
        public bool SearchAsPrefix { get; set; }
        public bool SeparatorColumnsIndix { get; set; }
        public bool ShowAccountsInfo { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowErrorMessage { get; set; }
        public bool ShowRowFocus { get; set; }
        public object TotalControl { get; set; }

        /// <summary>
        /// Backing delegate for SearshWillBeStart. The explicit add/remove store subscribers here,
        /// so raising the event means invoking this field.
        /// </summary>
        private CancelEventHandler cancelAllHandler;
        public event CancelEventHandler SearshWillBeStart
        {
            add { cancelAllHandler += value; }
            remove { cancelAllHandler -= value; }
        }
     
        public bool Loaded;
        public bool InitializePremations;
        /// <summary>
        /// Backing field of IsNeeded; when false, ReadyToSave passes without checking any column.
        /// </summary>
        private bool ignoreChanges;
        /// <summary>
        /// Backing field of AllowPasteData, read by Prepare to decide whether the paste handlers
        /// and menu item are added.
        /// </summary>
        private bool allowEditing;
        private bool autoSaveWithForm;
        private bool autoLoadFormData;
        private string[] entersColumns ;
        

        private string currentTable;


        
        /// <summary>
        /// Backing field of SaveInTable; it is put unquoted after FROM in the uniqueness queries of
        /// RowIsOKWithData.
        /// </summary>
        private string RowTagName;
        private ImageList gridImageList;
        private string SourceName;
        public RowDateChangedEventHandler RowDataChanged;
        private string NameColumn;
        public bool CancelAll;
        private iGAfterCommitEditEventHandler afterCommitEditHandler;
        private bool isRecalculating;
        private bool pendingFlagMjh;
        /// <summary>
        /// Key column name used by RowIsOKWithData to leave the row's own database record out of
        /// the duplicate count.
        /// </summary>
        private string KeyFieldName;
        private EventHandler RecalcCompleted;
        internal bool acceptsInput;
        private bool autoRecalcEnabled;
        public DataGridViewCellEventHandler SearchStart;
        private bool flagGsa;
        private RowEventHandler rowHandler;
        internal bool secondaryFlag;
        private string orderByColumnValue;
        public int SecurityLevel;
        private EventHandler dataLoadedHandler;
        /// <summary>
        /// Row count that Prepare applies after loading.
        /// </summary>
        private int initialRowCount;
        private string fallbackText;
        private double balanceValue;
        private string DetailTableName;
        public List<ErrorRow> ErrorRows;
        private ToolTip toolTip;
        private IContainer components;
        private CancelEventHandler beforePasteData;
        private EventHandler afterPasteData;
        void HandleRowDateChanged(object c, RowDateChangedEventArgs e)
        {
            
        }
     
        
      
        /// <summary>
        /// Creates a balance column 100 wide with a translated header. MinBalanceCol goes into the
        /// descriptor's Parameters and StatCol into ReCalcFields. Cells are disabled, so the user
        /// cannot type into them.
        /// </summary>
        public TenTec.Windows.iGridLib.iGCol AddBalanceCol(string ClKey, string MinBalanceCol, string StatCol, string Frmt)
        {
            iGCol _cc = Cols.Add(ClKey, Translator.Term("BalanceCol"), 100);
            _cc.CellStyle.FormatString = Frmt;
            ColInfo ccInf = new ColInfo();
            ccInf.Parameters = MinBalanceCol;
            ccInf.ColType = ColType.BalanceCol;
            ccInf.ReCalcFields = StatCol;
            _cc.Tag = ccInf;
            _cc.CellStyle.Enabled = iGBool.False;
            return _cc;
        }
        /// <summary>
        /// Shortest overload: header translated from the field name, width 150, and empty view
        /// statement and parameters.
        /// </summary>
        public TenTec.Windows.iGridLib.iGCol AddNumberViewOnly(string SaveInField, string NFormat, string CalculateStatement, string ReCalcFds)
        {
           return  AddNumberViewOnly(SaveInField, Translator.Term(SaveInField), 150, NFormat, CalculateStatement, ReCalcFds, "", "");
        }

        /// <summary>
        /// Delegates with no default-value control and IsRatio false.
        /// </summary>
        public TenTec.Windows.iGridLib.iGCol AddNumberViewOnly(string SaveInField,string HeaderText, int wdth,string NFormat,string CalculateStatement,string ReCalcFds,string ViewStatement,string Parameters)
        {
            return AddNumberViewOnly(SaveInField, HeaderText, wdth, NFormat, CalculateStatement, ReCalcFds, ViewStatement, Parameters, null, false); 
        }

        /// <summary>
        /// Same as the number overload above but passes IsRatio true.
        /// </summary>
        public TenTec.Windows.iGridLib.iGCol AddRatioViewOnly(string SaveInField, string HeaderText, int wdth, string NFormat, string CalculateStatement, string ReCalcFds, string ViewStatement, string Parameters)
        {
            return AddNumberViewOnly(SaveInField, HeaderText, wdth, NFormat, CalculateStatement, ReCalcFds, ViewStatement, Parameters, null, true);
        }

        /// <summary>
        /// Builds a number column whose descriptor carries the calculation string, the fields to
        /// recalculate, the view statement and the parameters. It is typed NumberViewOnly whatever
        /// IsRatio is.
        /// </summary>
        public TenTec.Windows.iGridLib.iGCol AddNumberViewOnly(string SaveInField, string HeaderText, int wdth, string NFormat, string CalculateStatement, string ReCalcFds, string ViewStatement, string Parameters,Control DefValue,bool IsRatio)
        {
            iGCol _cc = Cols.Add(SaveInField, HeaderText, wdth);
            ColInfo ccInf = new ColInfo();
            ccInf.Parameters = Parameters;
            ccInf.ViewStatement = ViewStatement;
            _cc.CellStyle.FormatString = NFormat;
            ccInf.ReCalcFields = ReCalcFds;
            if (DefValue != null)
            {
                // A control tagged "ExchangeRate" must be an XtrDataNumber. Any other tag,
                // including none (Convert.ToString gives ""), is cast to EnterNumberData, and a
                // control of another type throws InvalidCastException.
                switch (Convert.ToString(DefValue.Tag))
                {
                    case "ExchangeRate":
                        ccInf.DefaultNumberXtr = ((Dalratra.Controls.EnterDataXtra.XtrDataNumber)DefValue);
                        break;
                    default:
                        ccInf.DefaultNumber = (EnterNumberData)DefValue;
                        break;
                }
            }
            ccInf.CalculateString = CalculateStatement;
            ccInf.ColType = ColType.NumberViewOnly;
            _cc.Tag = ccInf;
            return _cc;
        }
     
       
       
        /// <summary>
        /// Exposes ignoreChanges; when false, ReadyToSave returns true at once.
        /// </summary>
        public bool IsNeeded
        {
            get { return ignoreChanges; }
            set { ignoreChanges = value; }
        }
        /// <summary>
        /// Prepare reads this, so setting it after Prepare has run adds no paste menu item.
        /// </summary>
        public bool AllowPasteData
        {
            get { return allowEditing; }
            set
            {
                allowEditing = value;
                


            }
        }
        /// <summary>
        /// Each call with paste enabled subscribes the handlers again and adds another "Load
        /// copiedData" menu item, so calling it twice doubles them.
        /// </summary>
        public void Prepare()
        {
            if (allowEditing)
            {
                beforePasteData += HandleCancelEntry;
                afterPasteData += HandleEntryEvent;
                AddMenuItem("Load copiedData",Translator.Term("Load copiedData")).Click+=HandlePasteMenuClick;
            }
            LoadThis();
            
            // Sets the default column sort type to None only when LoadThis left rows in the grid.
            if (RowsCount > 0) this.DefaultCol.SortType = iGSortType.None; 
            // The row count is then set to initialRowCount whatever LoadThis produced.
            this.SetRowsCount(initialRowCount);
            this.Refresh();
        }

        private void HandleEntryEvent(object c, EventArgs e)
        {
            
        }

        private void HandleCancelEntry(object c, CancelEventArgs e)
        {
            
        }

        private void HandlePasteMenuClick(object c, EventArgs e)
        {
            LoadCopiedData();
        }
      
        public bool AutoSaveWithForm
        {
            get { return autoSaveWithForm; }
            set { autoSaveWithForm = value; }
        }
        public bool AutoLoadFormData
        {
            get { return autoLoadFormData; }
            set { autoLoadFormData = value; }
        }
        /// <summary>
        /// Walks the columns in order and returns at the first decisive check. Every column except
        /// the one keyed "NotView" must carry a ColInfo in its Tag; a null Tag makes the ColType
        /// read throw.
        /// </summary>
        public bool ReadyToSave
        {
            get
            {
                if (IsNeeded == false) return true; 
                ColInfo ccInf;
                
                foreach (iGCol c in Cols)
                {
                    if (c.Key != "NotView")
                    {
                        ccInf = (ColInfo )c.Tag;
                        switch (ccInf.ColType)
                        {
                            case ColType.Number:
                                if (ccInf.Needed)
                                {
                                    if (c.Visible)
                                    {

                                        // Only visible, required number columns are checked, and a
                                        // Total of zero fails.
                                        if (this.Total(c.Index) == 0) return false;
                                    }
                                }
                                break;
                            case ColType.Text:
                                // The first required text column decides the whole result. If any
                                // row has text the property returns true, so later columns are not
                                // checked; if every cell is blank it returns false.
                                if (ccInf.Needed)
                                {
                                    for (int r = 0; r < this.Rows.Count; r++)
                                    {
                                        if (Functions.NoText(this.Cells[r, c.Index].Text)==false ) return true;
                                    }
                                    return false;
                                }
                                break;
                        }
                    }
                }
                return true;
            }
        }
        public string[] EntersColumns
        {
            get { return entersColumns; }
            set { entersColumns = value; }
        }
        /// <summary>
        /// Checks one row and returns false at the first failing column. Column index 0 is skipped,
        /// and every other column must carry a ColInfo.
        /// </summary>
        public bool RowIsOKWithData(int Rw)
        {
            ColInfo ccInf;
            foreach (iGCol c in Cols)
            {
                if (c.Index > 0)
                {
                    ccInf = (ColInfo)c.Tag;
                    switch (ccInf.ColType)
                    {
                        case ColType.ComboBox :
                            if (ccInf.Needed) { if (Functions.NoText(this.Cells[Rw, c.Index].Value)) return false; }
                            break;
                        case ColType .Number :
                            // OrNeeded is a comma list of other column keys used when this
                            // required number cell is empty. Each non-empty key is then checked,
                            // and any alternative without a number fails the row. For example,
                            // "A,,B" splits into "A", "" and "B"; the blank entry is skipped, so
                            // both A and B must hold numbers.
                            if (ccInf.Needed == true && ccInf.OrNeeded.Length>0)
                            {
                                if (Functions.NoNumber(this[c.Index, Rw]))
                                {
                                    String[] OrNeeds;
                                    OrNeeds =ccInf.OrNeeded.Split(',');
                                    foreach (string s in OrNeeds)
                                    {
                                        if (s.Length > 0)
                                        {
                                            if (Functions.NoNumber(this [s,Rw])) return false;
                                        }
                                    }
                                }
                            }
                           else if (ccInf.Needed) {
                   
                               // Required number column with no alternatives: an empty cell fails.
                               if (Functions.NoNumber(this[c.Index, Rw])) return false;
                            }
                              break;
                        case ColType.BySearch :
                            if (ccInf.Needed) { if (Functions.NoText(this[c.Index ,Rw])) return false; }
                            break;
                        case ColType.Text :
                            if (ccInf.Needed ) { if ( Functions.NoText(this[c.Index ,Rw])) return false; }

                            // Unique text values are checked against the database only when the
                            // cell has text. A row with a blank Key counts as new, so any stored
                            // match fails. A row with a Key excludes its own record through
                            // KeyFieldName, so re-saving an unchanged value passes.
                            if (ccInf.UniqueText && Functions.NoText(this[c.Index,Rw]) == false)
                            {
                                if (Functions.NoText(Rows[Rw].Key))
                                {
                                    // The value is escaped, but the column key and table name are
                                    // inserted as they stand. A count above zero shows a
                                    // translated error naming the column header.
                                    if (Functions.GetNumber ("SELECT COUNT(*) FROM " + RowTagName + " WHERE ((" + c.Key + ")='" + EscapeSqlText(Functions.CString ( this [c.Index ,Rw])) + "')" ,DataAccessingType .ExecuteScalar ) >0)
                                    {
                                        ShowError(Translator.Term ("This value is used before!") + ": " + c.Text, Rw);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Same count as above plus KeyFieldName <> the row key, which
                                    // is also quote-escaped.
                                    if (Functions.GetNumber("SELECT COUNT(*) FROM " + RowTagName + " WHERE ((" + c.Key + ")='" + EscapeSqlText(Functions.CString(this[c.Index, Rw])) + "') AND (" + KeyFieldName + "<>'" + EscapeSqlText(Functions.CString(Rows[Rw].Key)) + "')", DataAccessingType.ExecuteScalar) > 0)
                                    {
                                        ShowError(Translator.Term("This value is used before!") + ": " + c.Text, Rw);
                                        return false;
                                    }
                                }
                            }
                            break;

                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside the quoted SQL literal; for example,
        /// O'Neil becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Exposes currentTable; the setter only stores the name.
        /// </summary>
        public string LoadFromSource
        {
            get { return currentTable; }
            set
            {
                currentTable = value;
                               }
        }
        
        /// <summary>
        /// The table that the uniqueness queries count rows in.
        /// </summary>
        public string SaveInTable
        {
            get { return RowTagName; }
            set { RowTagName = value; }
        }
   
        /// <summary>
        /// Exposes NameColumn.
        /// </summary>
        public String MainField
        {
            get { return NameColumn; }
            set { NameColumn = value; }
        }
      
    }
}
