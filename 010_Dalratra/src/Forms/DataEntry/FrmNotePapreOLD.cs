/*
 * Runs a voucher-entry form with two linked iGrid tables: gridEntries holds the voucher's lines,
 * and CostcenterGrid edits a breakdown of whichever line is current. Each entry row keeps its
 * breakdown as a DataTable in its Tag. RowLoaded fills that Tag from GuideRelations, ReCalCost
 * rebuilds it from CostcenterGrid after each committed edit, and CurRowChanged copies it back into
 * CostcenterGrid. After an insert or update succeeds, UpdatCostTables writes those tables to
 * GuideRelations. PrepareGrid runs at FormLoaded and must come first, because it builds the
 * columns of both grids from the EntryTypes row chosen by AccessibleName. Totals come from
 * FormReCalced, and CheckForm blocks inserts and deletes when the remaining amount is zero.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

#endregion

namespace Dalratra.Forms.DataEntry
{
    /// <summary>
    /// Uses members inherited from FormDataEntry, such as addButton, obdavoPanel1, MySec, Errp,
    /// ShowTip, ReCalcForm, AddCalc and CurrentGuide. AccessibleName serves as the entry-type key
    /// that PrepareGrid, the title and txtCommonAccount all read.
    /// </summary>
    public class FrmNotePapreOLD : FormDataEntry
    {
        /// <summary>
        /// Created in InitializeControls and disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Hidden field (Visible = false) that saves into ValuationType. FrmNotePapreOLD_FormLoaded
        /// sets its value to AccessibleName, so each saved voucher carries its entry type.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterBySearch txtCommonAccount;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblRemaining;
        /// <summary>
        /// Written only in OldMainForm_FormReCalced as total1 + total2 - Sum. CheckForm cancels
        /// insert and delete while it reads zero.
        /// </summary>
        private Dalratra.Controls.EnterData.NumberView numRemaining;
        /// <summary>
        /// Tied to the ValuesNotReal1 column of gridEntries through MyField. gridEntries_KeyUp and
        /// FormReCalced read its Number.
        /// </summary>
        private Dalratra.Controls.EnterData.NumberView numTotal1;
        /// <summary>
        /// Main line grid, saved to PaperComposition. Each row's Tag holds that line's breakdown
        /// DataTable, or null.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterDataGrid gridEntries;
        /// <summary>
        /// Supplies the rate when Ctrl+Plus fills in a blank currency. The CurrencyRate columns of
        /// both grids are also linked to it.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterNumberData numCurrencyRate;
        /// <summary>
        /// Tied to the ValuesNotReal2 column of gridEntries through MyField; it is the counterpart
        /// of numTotal1.
        /// </summary>
        private Dalratra.Controls.EnterData.NumberView numTotal2;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel3;
        private Dalratra.Controls.EnterData.EnterDateData dateReal;
        private Dalratra.Controls.EnterData.EnterBySearch txtCurrency;
        private Dalratra.Controls.EnterData.EnterTextData txtDetails;
        private Dalratra.Controls.EnterData.EnterDateData dateEntry;
        private Dalratra.Controls.EnterData.EnterBySearch txtCommonAccountEx;
        private Dalratra.Controls.EnterData.EnterNumberData numEntryNumber;
        private Dalratra.Controls.Ribbon.ObdavoButton btnBrowseImage;
        private Dalratra.Controls.EnterData.EnterImageData imgAttachment;
        private Dalratra.Controls.Ribbon.ObdavoButton btnGetChecks;
        /// <summary>
        /// Its DateValue is the last value of every row Loadchequé inserts into GuideRelations.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterDateData dateRecorded;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer splitContainer;
        /// <summary>
        /// Editor for the breakdown of the current gridEntries row. Its contents are copied into
        /// that row's Tag by ReCalCost and loaded back from it by LoadBillCostCenter.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterDataGrid CostcenterGrid;
        private iGCellStyle gridCellStyle;
        private iGColHdrStyle gridHeaderStyle;
        private iGCellStyle gridRowTextStyle;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblSum;
        /// <summary>
        /// Shows the Sum computed in OldMainForm_FormReCalced, which overwrites whatever its
        /// MyField binding would give.
        /// </summary>
        private Dalratra.Controls.EnterData.NumberView numSum;
        #region  Constructor
        /// <summary>
        /// InitializeControls has to run first, because every later line uses controls it creates.
        /// </summary>
        public FrmNotePapreOLD()
        {
            InitializeControls();
            // Attaches account menus to the Account column key before PrepareGrid adds that column
            // at FormLoaded.
            gridEntries.AddAccountMenus("Account");
            // Turns the inherited addButton into a print-image button at (408, 465), just under
            // btnBrowseImage, which spans y 429 to 462 at the same x.
            addButton.Image = Dalratra.Classes.ProgramResource.BTPrint1;
            addButton.ImageAlign = ContentAlignment.MiddleLeft;
            addButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            addButton.Size = new System.Drawing.Size(168, 23);
            addButton.Visible = true;
            addButton.Location = new System.Drawing.Point(408, 465);
        }
        #endregion 
        #region  Events
        /// <summary>
        /// Shared by the before-insert and before-delete handlers. When numRemaining is exactly
        /// zero it shows a tip on gridEntries and sets Cancel, so any non-zero remainder lets the
        /// action go ahead.
        /// </summary>
        private void CheckForm(CancelEventArgs c)
        {
            if (numRemaining.Number == 0)
            {
                ShowTip(gridEntries, Translator.Term("ValueSupplied"));
                c.Cancel = true;
            }
        }

        /// <summary>
        /// Builds the entry-grid columns from the EntryTypes row whose ID equals AccessibleName,
        /// then sets up CostcenterGrid. It must run before rows are loaded or edited, since every
        /// handler looks up cells by these column keys.
        /// </summary>
        public void PrepareGrid()
        {
            // Needs a matching EntryTypes row: Rows[0] on an empty result throws
            // IndexOutOfRangeException. SqlText doubles any quote in AccessibleName before it goes
            // into the SQL.
            DataRow evaluatTable = Functions.GetTable("Select * From EntryTypes Where ID = '" + SqlText(AccessibleName) + "'", DataAccessingType.DisplayData).Rows[0];
            // The amount columns come in pairs. CaseSetValues sets ValuesNotReal1 to CurValue
            // times CurrencyRate and ValuesNotReal2 to Value times CurrencyRate, and Ctrl+Plus
            // divides the other way.
            gridEntries.AddNumber("CurValue", Translator.Term("ValuesNotReal1"), false, 125, DatabaseProperties.ValuesFormat, "LBError_Theamountcannotbezero", "Value", "Execute_Yes");
            gridEntries.AddNumber("Value", Translator.Term("ValuesNotReal2"), false, 125, DatabaseProperties.ValuesFormat, "ThereAreRecordsModifiedBeforePressDontSave", "Value", "DoYouWantToNumberWords");
            gridEntries.AddDate("AddDate", "recorded Date", false);
            // The account search is filtered by the type's AccountType1, and the Depend column
            // below uses the same filter.
            gridEntries.AddSearchColumn("Account", Translator.Term("AccountsList"), "Accounts1", evaluatTable["AccountType1"].ToString(), "None", true, "ID", null, 200, SearchControlType.Accounts);
            gridEntries.AddText("Details");
            // Passing txtCurrency links this column to the header currency control;
            // CostcenterGrid's currency column does the same.
            gridEntries.AddSearchColumn("CurrencyName", Translator.Term("Currency"), "Currency", "Symbol,", "Symbol,", true, "ID", txtCurrency, null, 150, SearchControlType.Currencies);
            gridEntries.AddNumberViewOnly("CurrencyRate", Translator.Term("CurrencyRate"), 125, DatabaseProperties.RateFormat, "Basic_Description", "CurrencyRate", "BillFormulaCurrencyRate", "BillLocalValue", numCurrencyRate, false);
            gridEntries.AddNumber("ValuesNotReal1", Translator.Term("Value"), false, 125, DatabaseProperties.ValuesFormat, "BillForcurrency", "Value", "BillLocalValue");
            gridEntries.AddNumber("ValuesNotReal2", Translator.Term("CurValue"), false, 125, DatabaseProperties.ValuesFormat, "BillLocalValue", "CurValue", "BillLocalValue");
            gridEntries.AddDate("AccDateExchange", "AccDateExchange", true);
            gridEntries.AddCheckBox("NoAccount", Translator.Term("NoAccount"));
            gridEntries.AddDate("FromDate", "GetFromDate", false);
            gridEntries.AddSearchColumn("Depend", Translator.Term("SubAccounts"), "Accounts1", evaluatTable["AccountType1"].ToString(), "None", false, "ID", null, 200, SearchControlType.Accounts);
            // AccVariable is split on commas, so "Account,Details," yields "Account", "Details"
            // and a trailing empty string.
            string[] DepatLIst = evaluatTable["AccVariable"].ToString().Split(new char[] { ',' });
            // Column 0 and the Locked column keep their visibility. Every other column is shown or
            // hidden by Functions.InRange of its key against the AccVariable list.
            foreach (iGCol AccCol in gridEntries.Cols) if (AccCol.Index > 0 && AccCol.Key != "Locked")
                    AccCol.Visible = Functions.InRange(AccCol.Key, DepatLIst);
            // Default keys for the header account and currency come from the type's Accounts1 and
            // Accounts2 fields.
            txtCommonAccountEx.DefaultKey = evaluatTable["Accounts1"].ToString();
            txtCurrency.DefaultKey = evaluatTable["Accounts2"].ToString();
            // A non-blank ClassDefault1 or ClassDefault2 replaces the caption of CurValue or
            // Value; a blank one keeps the translated caption.
            if (!Functions.NoText(evaluatTable["ClassDefault1"])) gridEntries.Cols["CurValue"].Text = evaluatTable["ClassDefault1"].ToString();
            if (!Functions.NoText(evaluatTable["ClassDefault2"])) gridEntries.Cols["Value"].Text = evaluatTable["ClassDefault2"].ToString();
            // The totals are registered once all columns exist. LoadStyle then applies grid
            // styling, and the breakdown grid is built last.
            AddCalc(numTotal2);
            AddCalc(numTotal1);
            gridEntries.LoadStyle();
            PrepareCostGrid();
        }
        private void FrmNotePapreOLD_Load(object c, EventArgs e) { }
        /// <summary>
        /// Deleting goes through the same zero-remainder check as inserting.
        /// </summary>
        private void OldMainForm_BeforeDataDelete(object c, CancelEventArgs e) { CheckForm(e); }
        private void OldMainForm_BeforeDataInsert(object c, CancelEventArgs e) { CheckForm(e); }
        /// <summary>
        /// The breakdown rows are written to GuideRelations before CheckBondEntry runs for the
        /// saved voucher. Inserts and updates take the same path.
        /// </summary>
        private void OldMainForm_DataInsertSuccessfuly(object c, EventArgs e) { UpdatCostTables(); DatabaseValues.CheckBondEntry(CurrentGuide); }
        private void OldMainForm_DataUpdatedSuccessfuly(object c, EventArgs e) { UpdatCostTables(); DatabaseValues.CheckBondEntry(CurrentGuide); }
        private void gridEntries_NeedToRecalc(object c, EventArgs e)
        {
        }
        /// <summary>
        /// Ctrl+Plus fills the current row with the amount that balances the voucher. The form is
        /// recalculated before this so the totals are current, and again after so they include the
        /// new values.
        /// </summary>
        private void gridEntries_KeyUp(object c, KeyEventArgs e)
        {
            ReCalcForm();
            if (e.Control && e.KeyCode == Keys.Oemplus) if (gridEntries.CurCell != null)
                {
                    // The row's own rate is read first; a blank rate is expected to convert to
                    // zero here, which triggers the lookup below.
                    double Aratio = Convert.ToDouble(gridEntries["CurrencyRate", gridEntries.CurCell.RowIndex]);
                    // A row with no currency takes the header currency. If that is blank too, it
                    // falls back to BillDefaultCurrency for the entry type, and the rate then
                    // comes from numCurrencyRate instead of the row.
                    if (Functions.NoText(gridEntries["CurrencyName", gridEntries.CurCell.RowIndex]))
                    {
                        if (txtCurrency.Value.Length == 0)
                        {
                            txtCurrency.Value = DatabaseValues.BillDefaultCurrency(AccessibleName);
                        }
                        gridEntries["CurrencyName", gridEntries.CurCell.RowIndex] = txtCurrency.Value;
                        Aratio = numCurrencyRate.Number;
                    }
                    // A zero rate is looked up from the row's currency and written back to the
                    // cell in RateFormat, so later edits see it.
                    if (Aratio == 0) 
                    {
                        Aratio = DatabaseValues.CurrencyRate(Functions.CString(gridEntries["CurrencyName", gridEntries.CurCell.RowIndex]));
                        gridEntries["CurrencyRate", gridEntries.CurCell.RowIndex] = Aratio.ToString(DatabaseProperties.RateFormat);
                    }
                    // Gives the imbalance of all other rows by taking this row's own amounts out
                    // of each total. Example: total1 = 1000 with this row at 0 and total2 = 600
                    // with this row at 0 gives difRate = 400.
                    double difRate = numTotal1.Number - Classes.EnCoding.Val(gridEntries["ValuesNotReal1", gridEntries.CurCell.RowIndex]) - (numTotal2.Number - Classes.EnCoding.Val(gridEntries["ValuesNotReal2", gridEntries.CurCell.RowIndex]));
                    // A positive difference goes into ValuesNotReal2 and a negative or zero one,
                    // sign flipped, into ValuesNotReal1. The other column is zeroed, so the row
                    // carries its amount on one side only.
                    if (difRate > 0)
                    {
                        gridEntries["ValuesNotReal2", gridEntries.CurCell.RowIndex] = difRate.ToString(DatabaseProperties.ValuesFormat);
                        gridEntries["ValuesNotReal1", gridEntries.CurCell.RowIndex] = (0).ToString(DatabaseProperties.ValuesFormat);
                    }
                    else
                    {
                        gridEntries["ValuesNotReal1", gridEntries.CurCell.RowIndex] = (-difRate).ToString(DatabaseProperties.ValuesFormat);
                        gridEntries["ValuesNotReal2", gridEntries.CurCell.RowIndex] = (0).ToString(DatabaseProperties.ValuesFormat);
                    }
                    // Guards the division. With the 400 example and a rate of 4, Value becomes 100
                    // and CurValue 0. With a rate of zero or below, CurValue and Value are left
                    // unchanged.
                    if (Aratio > 0)
                    {
                        gridEntries["CurValue", gridEntries.CurCell.RowIndex] = (Classes.EnCoding.Val(gridEntries["ValuesNotReal1", gridEntries.CurCell.RowIndex]) / Aratio).ToString(DatabaseProperties.ValuesFormat);
                        gridEntries["Value", gridEntries.CurCell.RowIndex] = (Classes.EnCoding.Val(gridEntries["ValuesNotReal2", gridEntries.CurCell.RowIndex]) / Aratio).ToString(DatabaseProperties.ValuesFormat);
                    }
                }
            ReCalcForm();
        }
        /// <summary>
        /// Called when a row's currency changes. If e is true and the row's currency is not blank,
        /// it looks up and writes that currency's rate. It then sets ValuesNotReal1 = CurValue ×
        /// rate and ValuesNotReal2 = Value × rate on the current cell's row; for example, CurValue
        /// 10 at rate 3.75 gives 37.50.
        /// </summary>
        private void CaseSetValues(int c, bool e)
        {
            if (e)
            {
                string CurVal = Functions.CString(gridEntries["CurrencyName", c]);
                if (CurVal.Length > 0) gridEntries["CurrencyRate", c] = DatabaseValues.CurrencyRate(CurVal).ToString(DatabaseProperties.RateFormat);
            }
            // The rate and the products use gridEntries.CurCell's row, while the lookup above used
            // row c.
            double Rate = Convert.ToDouble(gridEntries["CurrencyRate", gridEntries.CurCell.RowIndex]);
            gridEntries["ValuesNotReal1", gridEntries.CurCell.RowIndex] = (Classes.EnCoding.Val(gridEntries["CurValue", gridEntries.CurCell.RowIndex]) * Rate).ToString(DatabaseProperties.ValuesFormat);
            gridEntries["ValuesNotReal2", gridEntries.CurCell.RowIndex] = (Classes.EnCoding.Val(gridEntries["Value", gridEntries.CurCell.RowIndex]) * Rate).ToString(DatabaseProperties.ValuesFormat);
        }
        /// <summary>
        /// Reacts only to commits in the CurrencyName column; edits to every other column return at
        /// once.
        /// </summary>
        private void gridEntries_AfterCommitEdit(object c, iGAfterCommitEditEventArgs e)
        {
            string PrevCol = gridEntries.Cols[e.ColIndex].Key;
            if (PrevCol != null)
            {
                if (PrevCol != "CurrencyName")  return;
                CaseSetValues(e.RowIndex, true);
            }
        }
        /// <summary>
        /// Runs once AccessibleName is set. It builds the grids, sets the title from the entry
        /// name, and stores the type in the hidden account field.
        /// </summary>
        private void FrmNotePapreOLD_FormLoaded(object c, EventArgs e)
        {
            PrepareGrid();
            Text = DatabaseValues.EntryName(AccessibleName);
            // DefaultKey and Value are both set, so the type key stays in place after the form is
            // cleared for a new record.
            txtCommonAccount.DefaultKey = AccessibleName;
            txtCommonAccount.Value = AccessibleName;
        }
        /// <summary>
        /// A new record starts with an empty breakdown grid of 10 rows.
        /// </summary>
        private void OldMainForm_DataRecordNew(object c, CancelEventArgs e)
        {
            ClearCostCenter();
        }
        private void OldMainForm_RecordShown(object c, EventArgs e)
        {
        }
        /// <summary>
        /// Every committed breakdown edit calls ReCalCost, so the current entry row's Tag always
        /// matches what the breakdown grid shows. A currency edit first refreshes the rate and the
        /// derived amounts.
        /// </summary>
        private void CostcenterGrid_AfterCommitEdit(object c, iGAfterCommitEditEventArgs e)
        {
            string PrevCol = CostcenterGrid.Cols[e.ColIndex].Key;
            if (PrevCol != null)
            {
                if (PrevCol == "CurrencyName") CaseRelatedValues(e.RowIndex, true);
            }
            ReCalCost();
        }
        /// <summary>
        /// Same steps as CaseSetValues, run on CostcenterGrid: an optional rate lookup for row c,
        /// then both multiplied amounts written on the current cell's row.
        /// </summary>
        private void CaseRelatedValues(int c, bool calcNotAllowed)
        {
            if (calcNotAllowed)
            {
                string CurVal = Functions.CString(CostcenterGrid["CurrencyName", c]);
                if (CurVal.Length > 0) CostcenterGrid["CurrencyRate", c] = DatabaseValues.CurrencyRate(CurVal).ToString(DatabaseProperties.RateFormat);
            }
            double Rate = Convert.ToDouble(CostcenterGrid["CurrencyRate", CostcenterGrid.CurCell.RowIndex]);
            CostcenterGrid["ValuesNotReal1", CostcenterGrid.CurCell.RowIndex] = (Classes.EnCoding.Val(CostcenterGrid["CurValue", CostcenterGrid.CurCell.RowIndex]) * Rate).ToString(DatabaseProperties.ValuesFormat);
            CostcenterGrid["ValuesNotReal2", CostcenterGrid.CurCell.RowIndex] = (Classes.EnCoding.Val(CostcenterGrid["Value", CostcenterGrid.CurCell.RowIndex]) * Rate).ToString(DatabaseProperties.ValuesFormat);
        }
        /// <summary>
        /// Picking a value through the ellipsis button does not pass through AfterCommitEdit, so it
        /// repeats the same currency refresh and Tag rebuild.
        /// </summary>
        private void CostcenterGrid_EllipsisButtonClick(object c,iGEllipsisButtonClickEventArgs e)
        {
            string PrevCol = CostcenterGrid.Cols[e.ColIndex].Key;
            if (PrevCol != null)
            {
                if (PrevCol == "CurrencyName") CaseRelatedValues(e.RowIndex, true);
            }
            ReCalCost();
        }
        /// <summary>
        /// Moving to another entry line shows that line's stored breakdown. The grid is reset even
        /// when the Tag is null.
        /// </summary>
        private void gridEntries_CurRowChanged(object c, EventArgs e)
        {
            if (gridEntries.CurCell != null) LoadBillCostCenter(gridEntries.CurCell.Row);
        }
        /// <summary>
        /// Saves the breakdown grid's contents into the current entry row's Tag, where
        /// UpdatCostTables and LoadBillCostCenter read it.
        /// </summary>
        private void ReCalCost()
        {
            // With no current cell, row 0, column 1 is selected, so an edit made before any line
            // was chosen goes to the first line.
            if (gridEntries.CurCell == null) gridEntries.CurCell = gridEntries.Cells[0, 1];
            System.Data.DataTable CurrTablef = CheckTable();
            // The whole table is replaced, so rows removed from the breakdown grid drop out as
            // well.
            gridEntries.CurCell.Row.Tag = CurrTablef;
        }
        /// <summary>
        /// Builds a fresh table from the breakdown rows that RowIsOKWithData accepts. While doing
        /// so it fills any blank amount or date back into the grid cells themselves.
        /// </summary>
        private System.Data.DataTable CheckTable()
        {
            System.Data.DataTable CheckTable = ReCalcTable();
            for (int index = 0; index < CostcenterGrid.Rows.Count; index++)
                if (CostcenterGrid.RowIsOKWithData(index))
                    {
                    // A row is created for every accepted grid row but is added to the table only
                    // after all its fields are set.
                    DataRow NewRow = CheckTable.NewRow();
                    // Blank local amounts are the foreign amount times the rate, as in the voucher's
                    // grid; blank foreign amounts are the local amount over the rate.
                    if (Functions.NoText(CostcenterGrid["ValuesNotReal1", index])) CostcenterGrid["ValuesNotReal1", index] = (Functions.CNumber(CostcenterGrid["CurValue", index]) * Functions.CNumber(CostcenterGrid["CurrencyRate", index]));
                    if (Functions.NoText(CostcenterGrid["ValuesNotReal2", index])) CostcenterGrid["ValuesNotReal2", index] = (Functions.CNumber(CostcenterGrid["Value", index]) * Functions.CNumber(CostcenterGrid["CurrencyRate", index]));
                    // These run after the two products above, so a row that has only CurValue gets
                    // ValuesNotReal1 first and its CurValue is not recomputed.
                    if (Functions.NoText(CostcenterGrid["CurValue", index])) CostcenterGrid["CurValue", index] = Functions.Ratio(CostcenterGrid["ValuesNotReal1", index], CostcenterGrid["CurrencyRate", index]);
                    if (Functions.NoText(CostcenterGrid["Value", index])) CostcenterGrid["Value", index] = Functions.Ratio(CostcenterGrid["ValuesNotReal2", index], CostcenterGrid["CurrencyRate", index]);
                    // A blank job date takes the voucher's entry date, so the DateTime cast in
                    // Loadchequé always has a value for rows built here.
                    if (Functions.NoText(CostcenterGrid["JobDate", index])) 
                        CostcenterGrid["JobDate", index] = dateEntry.Value.Value;
                    // Each value is converted with CString, CNumber or CDate so it fits the typed
                    // columns of ReCalcTable.
                    NewRow["Account"] = Functions.CString(CostcenterGrid["Account", index]);
                    NewRow["CurValue"] = Functions.CNumber(CostcenterGrid["CurValue", index]);
                    NewRow["Value"] = Functions.CNumber(CostcenterGrid["Value", index]);
                    NewRow["ValuesNotReal1"] = Functions.CNumber(CostcenterGrid["ValuesNotReal1", index]);
                    NewRow["ValuesNotReal2"] = Functions.CNumber(CostcenterGrid["ValuesNotReal2", index]);
                    NewRow["CurrencyName"] = Functions.CString(CostcenterGrid["CurrencyName", index]);
                    NewRow["Details"] = Functions.CString(CostcenterGrid["Details", index]);
                    NewRow["JobDate"] = Functions.CDate(CostcenterGrid["JobDate", index]);
                    CheckTable.Rows.Add(NewRow);
                }
            return CheckTable;
        }
        /// <summary>
        /// Empty schema for a breakdown table: four double amounts, four strings and a DateTime.
        /// CheckTable never fills ValuationType, so that column stays DBNull.
        /// </summary>
        private System.Data.DataTable ReCalcTable()
        {
            System.Data.DataTable _Table = new System.Data.DataTable();
            _Table.Columns.Add("CurValue", typeof(double));
            _Table.Columns.Add("Value", typeof(double));
            _Table.Columns.Add("ValuesNotReal1", typeof(double));
            _Table.Columns.Add("ValuesNotReal2", typeof(double));
            _Table.Columns.Add("Account", typeof(string));
            _Table.Columns.Add("CurrencyName", typeof(string));
            _Table.Columns.Add("ValuationType", typeof(string));
            _Table.Columns.Add("Details", typeof(string));
            _Table.Columns.Add("JobDate", typeof(DateTime));
            return _Table;
        }
        /// <summary>
        /// Writes each entry line's breakdown after the voucher has saved. A line is written only
        /// when all three hold: it has a key, it carries a table in its Tag, and GuideRelations
        /// holds no row with that key yet. Every other line is skipped.
        /// </summary>
        private void UpdatCostTables()
        {
            // A line whose key already has GuideRelations rows is skipped. A breakdown edited
            // after its line was first written is therefore not rewritten by this method.
            for (int ix = 0; ix < gridEntries.Rows.Count; ix++)
                if (!Functions.NoText(gridEntries.Rows[ix].Key))
                    if (gridEntries.Rows[ix].Tag != null)
                        if (Functions.GetNumber("Select Count(*) From GuideRelations Where ID = '" + SqlText(Functions.CString(gridEntries.Rows[ix].Key)) + "'", DataAccessingType.DisplayData) == 0)
                            Loadchequé((DataTable)gridEntries.Rows[ix].Tag, Functions.CString(gridEntries.Rows[ix].Key));
        }
        /// <summary>
        /// Inserts one GuideRelations row for each table row. The key comes first, then Account,
        /// CurrencyName, ValuesNotReal1, ValuesNotReal2, CurValue, Value, Details, JobDate and the
        /// recorded date.
        /// </summary>
        private void Loadchequé(DataTable _Table, string UpdateTable)
        {
            // Text values are quoted after SqlText escaping, while numbers and dates are added
            // unquoted through ToString. An empty table inserts nothing.
            foreach (DataRow Row in _Table.Rows)
                Functions.InsertValues(68, "GuideRelations", "'" + SqlText(UpdateTable) + "', '" + SqlText(Row["Account"].ToString()) + "', '" + SqlText(Row["CurrencyName"].ToString()) + "', " + Row["ValuesNotReal1"].ToString() + ", " + Row["ValuesNotReal2"].ToString() + ", " + Row["CurValue"].ToString() + ", " + Row["Value"].ToString() + ", '" + SqlText(Row["Details"].ToString()) + "', " + Functions.GetDateValue((DateTime)Row["JobDate"]).ToString() + ", " + dateRecorded.DateValue.ToString(), true);
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, it's becomes it''s. Null is returned unchanged.
        /// </summary>
        private static string SqlText(string Value)
        {
            return Value == null ? null : Value.Replace("'", "''");
        }
        /// <summary>
        /// Each loaded entry line gets its stored breakdown as a DataTable in its Tag, whose
        /// columns are those of GuideRelations. ReloadCheck then reads the eight named columns from
        /// it.
        /// </summary>
        private void gridEntries_RowLoaded(object c, Dalratra.Controls.EnterData.RowEventArgs e)
        {
            gridEntries.Rows[e.RowIndex].Tag = Functions.GetTable("Select * From GuideRelations Where ID = '" + SqlText(e.Key) + "'", DataAccessingType.DisplayData);
        }
        /// <summary>
        /// Breakdown columns use the same keys and formats as the entry grid, so CaseRelatedValues,
        /// CheckTable and ReloadCheck can address both grids alike. The account search here passes
        /// "None" where the entry grid uses the type's AccountType1 filter.
        /// </summary>
        private void PrepareCostGrid()
        {
            CostcenterGrid.AddNumber("CurValue", Translator.Term("ValuesNotReal1"), false, 125, DatabaseProperties.ValuesFormat, "LBError_Theamountcannotbezero", "Value", "Execute_Yes");
            CostcenterGrid.AddNumber("Value", Translator.Term("ValuesNotReal2"), false, 125, DatabaseProperties.ValuesFormat, "ThereAreRecordsModifiedBeforePressDontSave", "Value", "DoYouWantToNumberWords");
            CostcenterGrid.AddSearchColumn("Account", Translator.Term("AccountsList"), "Accounts1", "None", "None", true, "ID", null, 200, SearchControlType.Accounts);
            CostcenterGrid.AddDate("JobDate", "JobDate", true);
            CostcenterGrid.AddSearchColumn("CurrencyName", Translator.Term("Currency"), "Currency", "Symbol,", "Symbol,", true, "ID", txtCurrency, null, 150, SearchControlType.Currencies);
            CostcenterGrid.AddNumberViewOnly("CurrencyRate", Translator.Term("CurrencyRate"), 125, DatabaseProperties.RateFormat, "Basic_Description", "CurrencyRate", "BillFormulaCurrencyRate", "BillLocalValue", numCurrencyRate, false);
            CostcenterGrid.AddNumber("ValuesNotReal1", Translator.Term("Value"), false, 125, DatabaseProperties.ValuesFormat, "BillForcurrency", "Value", "BillLocalValue");
            CostcenterGrid.AddNumber("ValuesNotReal2", Translator.Term("CurValue"), false, 125, DatabaseProperties.ValuesFormat, "BillLocalValue", "CurValue", "BillLocalValue");
            CostcenterGrid.AddText("Details");
            // Styling is applied once every column exists.
            CostcenterGrid.LoadStyle();
        }
        /// <summary>
        /// Recomputes the flagged sum and the remainder after each form recalculation. Example:
        /// totals of 500 and 300, and one flagged row with CurValue 100 and Value 50, give Sum =
        /// 150 and remaining = 650.
        /// </summary>
        private void OldMainForm_FormReCalced(object c, EventArgs e)
        {
            double Sum = 0;
            for (int i = 0; i < gridEntries.Rows.Count; i++)
            {
                // A row counts only when its NoAccount cell converts to a number above zero. Other
                // rows add nothing, and an empty grid gives 0.
                if (Functions.CNumber(gridEntries["NoAccount", i]) > 0)
                {
                    Sum += Functions.CNumber(gridEntries["CurValue", i]) + Functions.CNumber(gridEntries["Value", i]);
                }
            }
            numSum.Number = Sum;
            // The remainder is measured against both totals combined, not against their
            // difference.
            numRemaining.Number = numTotal2.Number + numTotal1.Number - Sum;
        }
        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion   
        #region Contols

        /// <summary>
        /// Creates and lays out every control and wires the grid and form events this class
        /// handles.
        /// </summary>
        private void InitializeControls()
        {
            this.components = new System.ComponentModel.Container();
            this.txtCommonAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.lblRemaining = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.numRemaining = new Dalratra.Controls.EnterData.NumberView();
            this.numTotal1 = new Dalratra.Controls.EnterData.NumberView();
            this.gridEntries = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.numCurrencyRate = new Dalratra.Controls.EnterData.EnterNumberData();
            this.numTotal2 = new Dalratra.Controls.EnterData.NumberView();
            this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoLabel3 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.dateReal = new Dalratra.Controls.EnterData.EnterDateData();
            this.txtCurrency = new Dalratra.Controls.EnterData.EnterBySearch();
            this.txtDetails = new Dalratra.Controls.EnterData.EnterTextData();
            this.dateEntry = new Dalratra.Controls.EnterData.EnterDateData();
            this.txtCommonAccountEx = new Dalratra.Controls.EnterData.EnterBySearch();
            this.numEntryNumber = new Dalratra.Controls.EnterData.EnterNumberData();
            this.btnBrowseImage = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.imgAttachment = new Dalratra.Controls.EnterData.EnterImageData();
            this.btnGetChecks = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.dateRecorded = new Dalratra.Controls.EnterData.EnterDateData();
            this.splitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.CostcenterGrid = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.gridCellStyle = new iGCellStyle(true);
            this.gridHeaderStyle = new iGColHdrStyle(true);
            this.gridRowTextStyle = new iGCellStyle(true);
            this.lblSum = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.numSum = new Dalratra.Controls.EnterData.NumberView();
            // Each layout suspension and BeginInit here is paired with a ResumeLayout or EndInit
            // at the end of this method; both lists have to stay in step when a control is added
            // or removed.
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAttachment)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CostcenterGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // MySec
            // 
            this.MySec.Location = new System.Drawing.Point(254, 10);
            this.MySec.Size = new System.Drawing.Size(188, 21);
            this.MySec.TextBoxWidth = 100;
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.lblSum);
            // Everything except the two grids is placed directly on the inherited panel. The grids
            // sit inside splitContainer, which is added here.
            this.obdavoPanel1.Controls.Add(this.numSum);
            this.obdavoPanel1.Controls.Add(this.splitContainer);
            this.obdavoPanel1.Controls.Add(this.btnGetChecks);
            this.obdavoPanel1.Controls.Add(this.btnBrowseImage);
            this.obdavoPanel1.Controls.Add(this.imgAttachment);
            this.obdavoPanel1.Controls.Add(this.numEntryNumber);
            this.obdavoPanel1.Controls.Add(this.txtCommonAccount);
            this.obdavoPanel1.Controls.Add(this.lblRemaining);
            this.obdavoPanel1.Controls.Add(this.numRemaining);
            this.obdavoPanel1.Controls.Add(this.obdavoLabel1);
            this.obdavoPanel1.Controls.Add(this.numTotal2);
            this.obdavoPanel1.Controls.Add(this.obdavoLabel3);
            this.obdavoPanel1.Controls.Add(this.numTotal1);
            this.obdavoPanel1.Controls.Add(this.dateReal);
            this.obdavoPanel1.Controls.Add(this.numCurrencyRate);
            this.obdavoPanel1.Controls.Add(this.txtCurrency);
            this.obdavoPanel1.Controls.Add(this.txtDetails);
            this.obdavoPanel1.Controls.Add(this.dateRecorded);
            this.obdavoPanel1.Controls.Add(this.dateEntry);
            this.obdavoPanel1.Controls.Add(this.txtCommonAccountEx);
            this.obdavoPanel1.Size = new System.Drawing.Size(780, 520);
            // Each SetChildIndex(…, 0) moves that control to the front of the z-order, so lblSum,
            // set last, ends up frontmost.
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtCommonAccountEx, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.dateEntry, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.dateRecorded, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtDetails, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtCurrency, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.numCurrencyRate, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.dateReal, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.numTotal1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.obdavoLabel3, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.numTotal2, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.obdavoLabel1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.numRemaining, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.lblRemaining, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtCommonAccount, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.numEntryNumber, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.imgAttachment, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.btnBrowseImage, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.btnGetChecks, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.splitContainer, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.numSum, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.lblSum, 0);
            // 
            // txtCommonAccount
            // 
            this.txtCommonAccount.AlwaysSearch = false;
            this.txtCommonAccount.AutoSave = true;
            this.txtCommonAccount.ClearOnNew = false;
            this.txtCommonAccount.DefaultKey = "";
            this.txtCommonAccount.Eng = "Account";
            this.txtCommonAccount.IsNeeded = true;
            this.txtCommonAccount.Location = new System.Drawing.Point(531, 43);
            this.txtCommonAccount.Name = "txtCommonAccount";
            this.txtCommonAccount.OrderByColumn = "";
            this.txtCommonAccount.RelatedLabel = null;
            this.txtCommonAccount.ReturnFields = "Depend,";
            this.txtCommonAccount.SaveInField = "ValuationType";
            this.txtCommonAccount.SearchFor = SearchControlType.None;
            this.txtCommonAccount.SearchIDField = "ID";
            this.txtCommonAccount.SearchinFields = "Depend,";
            this.txtCommonAccount.SearchSource = "AccountPlan";
            this.txtCommonAccount.Size = new System.Drawing.Size(204, 21);
            this.txtCommonAccount.TabIndex = 43;
            this.txtCommonAccount.TextBoxWidth = 87;
            this.txtCommonAccount.Value = "";
            this.txtCommonAccount.Visible = false;
            this.txtCommonAccount.Word = "Account List";
            // 
            // lblRemaining
            // 
            this.lblRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemaining.Eng = "Dul";
            this.lblRemaining.Location = new System.Drawing.Point(14, 466);
            this.lblRemaining.Name = "lblRemaining";
            this.lblRemaining.Size = new System.Drawing.Size(165, 17);
            this.lblRemaining.TabIndex = 48;
            this.lblRemaining.Text = "Dul";
            this.lblRemaining.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRemaining.Word = "Dul";
            // 
            // numRemaining
            // 
            this.numRemaining.AllowPart = true;
            this.numRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numRemaining.Formatetype = IFormatetype.Ammount;
            this.numRemaining.Eng = "LblSum";
            this.numRemaining.Location = new System.Drawing.Point(14, 486);
            this.numRemaining.MaximumSize = new System.Drawing.Size(165, 21);
            this.numRemaining.MinimumSize = new System.Drawing.Size(165, 21);
            this.numRemaining.MyControl1 = null;
            this.numRemaining.MyControl2 = null;
            this.numRemaining.MyField = "";
            this.numRemaining.Name = "numRemaining";
            this.numRemaining.Number = 0;
            this.numRemaining.NumberCustomFormat = "#,##0.00";
            this.numRemaining.RatedControl = null;
            this.numRemaining.ReadOnly = true;
            this.numRemaining.RelatedLabel = null;
            this.numRemaining.ReserveWord = "Dul";
            this.numRemaining.Size = new System.Drawing.Size(165, 21);
            this.numRemaining.TabIndex = 47;
            this.numRemaining.Text = "0";
            this.numRemaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRemaining.TextBoxWidth = 159;
            // 
            // numTotal1
            // 
            this.numTotal1.AllowPart = true;
            this.numTotal1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numTotal1.Formatetype = IFormatetype.Ammount;
            this.numTotal1.Eng = "LblCostClaims";
            this.numTotal1.Location = new System.Drawing.Point(14, 441);
            this.numTotal1.MaximumSize = new System.Drawing.Size(165, 21);
            this.numTotal1.MinimumSize = new System.Drawing.Size(165, 21);
            this.numTotal1.MyControl1 = this.gridEntries;
            this.numTotal1.MyControl2 = this.numCurrencyRate;
            // Ties this total to the ValuesNotReal1 column of gridEntries, with numCurrencyRate as
            // its second control and numRemaining as its RatedControl.
            this.numTotal1.MyField = "ValuesNotReal1";
            this.numTotal1.Name = "numTotal1";
            this.numTotal1.Number = 0;
            this.numTotal1.NumberCustomFormat = "#,##0.00";
            this.numTotal1.RatedControl = this.numRemaining;
            this.numTotal1.ReadOnly = true;
            this.numTotal1.RelatedLabel = null;
            this.numTotal1.ReserveWord = "ValuesNotReal1";
            this.numTotal1.Size = new System.Drawing.Size(165, 21);
            this.numTotal1.TabIndex = 42;
            this.numTotal1.Text = "0";
            this.numTotal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTotal1.TextBoxWidth = 159;
            // 
            // gridEntries
            // 
            this.gridEntries.AllowAddRows = true;
            this.gridEntries.AllowDeleteRow = true;
            this.gridEntries.AllowPasteData = true;
            this.gridEntries.AutoFillColumnSize = false;
            this.gridEntries.AutoLoadFormData = true;
            this.gridEntries.AutoRecalc = true;
            this.gridEntries.AutoSaveWithForm = true;
            this.gridEntries.CurrentID = "";
            this.gridEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            // Lists the column keys AccDate, Account and Details, which the grid takes for
            // EntersColumns.
            this.gridEntries.EntersColumns = new string[] {
        "AccDate",
        "Account",
        "Details"};
            this.gridEntries.FieldsToFill = "";
            this.gridEntries.FieldToReturn = "ClassReadOnly";
            this.gridEntries.Font = new System.Drawing.Font("Times New Roman", 8.5F);
            this.gridEntries.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridEntries.Header.Height = 20;
            this.gridEntries.IDField = "EntryNumber";
            this.gridEntries.IsNeeded = true;
            this.gridEntries.KeyField = "";
            this.gridEntries.LoadFromSource = "";
            this.gridEntries.Location = new System.Drawing.Point(0, 0);
            this.gridEntries.MainField = "ValuationType";
            this.gridEntries.Name = "gridEntries";
            this.gridEntries.OrderByColumn = "";
            this.gridEntries.ReadOnly = false;
            this.gridEntries.RecalcCol1 = false;
            this.gridEntries.ReCalcMyForm = true;
            this.gridEntries.RowHieght = 16;
            this.gridEntries.RowsCount = 9999;
            this.gridEntries.SaveInTable = "PaperComposition";
            this.gridEntries.ShowCaption = false;
            this.gridEntries.Size = new System.Drawing.Size(764, 176);
            this.gridEntries.StaySorted = true;
            this.gridEntries.TabIndex = 38;
            this.gridEntries.TreeCol = null;
            this.gridEntries.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.gridEntries.UseProgramStyle = true;
            this.gridEntries.UseUltraColors = true;
            this.gridEntries.Word = "";
            // Wires the grid events: KeyUp handles Ctrl+Plus, AfterCommitEdit handles currency
            // changes, CurRowChanged switches the breakdown, and RowLoaded loads each line's Tag.
            this.gridEntries.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridEntries_KeyUp);
            this.gridEntries.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.gridEntries_AfterCommitEdit);
            this.gridEntries.CurRowChanged += new System.EventHandler(this.gridEntries_CurRowChanged);
            this.gridEntries.NeedToRecalc += new System.EventHandler(this.gridEntries_NeedToRecalc);
            this.gridEntries.RowLoaded += new Dalratra.Controls.EnterData.RowEventHandler(this.gridEntries_RowLoaded);
            // 
            // numCurrencyRate
            // 
            this.numCurrencyRate.AllowPart = true;
            this.numCurrencyRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numCurrencyRate.AutoNumber = false;
            this.numCurrencyRate.CaptionLenght = 18;
            this.numCurrencyRate.CaptionWidth = 125;
            this.numCurrencyRate.ClearOnNew = false;
            this.numCurrencyRate.Eng = "Admission order";
            // Uses the rate format, not the amount format used by the totals.
            this.numCurrencyRate.Formatetype = IFormatetype.Rate;
            this.numCurrencyRate.IsNeeded = true;
            this.numCurrencyRate.IsUnique = false;
            this.numCurrencyRate.Location = new System.Drawing.Point(531, 102);
            this.numCurrencyRate.MaximumSize = new System.Drawing.Size(206, 21);
            this.numCurrencyRate.MinimumSize = new System.Drawing.Size(100, 21);
            this.numCurrencyRate.Name = "numCurrencyRate";
            this.numCurrencyRate.Number = 0;
            this.numCurrencyRate.NumberCustomFormat = "#,##0.00";
            this.numCurrencyRate.PassChar = '\0';
            this.numCurrencyRate.RelatedLabel = null;
            this.numCurrencyRate.ReserveWord = "";
            this.numCurrencyRate.SaveInField = "CurrencyRate";
            this.numCurrencyRate.Size = new System.Drawing.Size(206, 21);
            this.numCurrencyRate.TabIndex = 40;
            this.numCurrencyRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numCurrencyRate.TextBoxWidth = 89;
            this.numCurrencyRate.Value = "";
            this.numCurrencyRate.Word = "CurrencyRate";
            // 
            // numTotal2
            // 
            this.numTotal2.AllowPart = true;
            this.numTotal2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numTotal2.Eng = "LblCostClaims";
            this.numTotal2.Formatetype = IFormatetype.Ammount;
            this.numTotal2.Location = new System.Drawing.Point(194, 441);
            this.numTotal2.MaximumSize = new System.Drawing.Size(165, 21);
            this.numTotal2.MinimumSize = new System.Drawing.Size(165, 21);
            this.numTotal2.MyControl1 = this.gridEntries;
            this.numTotal2.MyControl2 = this.numCurrencyRate;
            this.numTotal2.MyField = "ValuesNotReal2";
            this.numTotal2.Name = "numTotal2";
            this.numTotal2.Number = 0;
            this.numTotal2.NumberCustomFormat = "#,##0.00";
            this.numTotal2.RatedControl = this.numRemaining;
            this.numTotal2.ReadOnly = true;
            this.numTotal2.RelatedLabel = null;
            this.numTotal2.ReserveWord = "ValuesNotReal2";
            this.numTotal2.Size = new System.Drawing.Size(165, 21);
            this.numTotal2.TabIndex = 45;
            this.numTotal2.Text = "0";
            this.numTotal2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTotal2.TextBoxWidth = 159;
            // 
            // obdavoLabel1
            // 
            this.obdavoLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.obdavoLabel1.Eng = "Before still";
            this.obdavoLabel1.Location = new System.Drawing.Point(194, 421);
            this.obdavoLabel1.Name = "obdavoLabel1";
            this.obdavoLabel1.Size = new System.Drawing.Size(165, 17);
            this.obdavoLabel1.TabIndex = 46;
            this.obdavoLabel1.Text = "ValuesNotReal2";
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel1.Word = "ValuesNotReal2";
            // 
            // obdavoLabel3
            // 
            this.obdavoLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.obdavoLabel3.Eng = "costs Claims";
            this.obdavoLabel3.Location = new System.Drawing.Point(14, 421);
            this.obdavoLabel3.Name = "obdavoLabel3";
            this.obdavoLabel3.Size = new System.Drawing.Size(165, 17);
            this.obdavoLabel3.TabIndex = 44;
            this.obdavoLabel3.Text = "ValuesNotReal1";
            this.obdavoLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel3.Word = "ValuesNotReal1";
            // 
            // dateReal
            // 
            this.dateReal.ClearOnNew = false;
            this.dateReal.DateValue = 40614;
            this.dateReal.DefaultDate = new System.DateTime(2011, 11, 15, 23, 58, 0, 423);
            this.dateReal.Enabled = false;
            this.dateReal.DefaultDateFormat = Elegant.Ui.DateTimePickerFormat.LongDate;
            this.dateReal.Eng = "True date";
            this.dateReal.Location = new System.Drawing.Point(454, 10);
            this.dateReal.Name = "dateReal";
            this.dateReal.ReadOnly = false;
            this.dateReal.SaveInField = "RealDate";
            this.dateReal.SaveLoadTime = false;
            this.dateReal.Size = new System.Drawing.Size(132, 21);
            this.dateReal.TabIndex = 41;
            this.dateReal.Tag = "Date";
            this.dateReal.TextBoxWidth = 113;
            this.dateReal.UseDefaultDate = false;
            this.dateReal.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            this.dateReal.Word = "True date";
            // 
            // txtCurrency
            // 
            this.txtCurrency.AlwaysSearch = false;
            this.txtCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrency.AutoSave = true;
            // The header currency is cleared for each new record, so the Ctrl+Plus fallback to
            // BillDefaultCurrency can apply again.
            this.txtCurrency.ClearOnNew = true;
            this.txtCurrency.DefaultKey = "";
            this.txtCurrency.Eng = "Currency Exchange";
            this.txtCurrency.IsNeeded = true;
            this.txtCurrency.Location = new System.Drawing.Point(525, 73);
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.OrderByColumn = "";
            this.txtCurrency.RelatedLabel = null;
            this.txtCurrency.ReturnFields = "Symbol,";
            this.txtCurrency.SaveInField = "CurrencyName";
            this.txtCurrency.SearchFor = SearchControlType.Currencies;
            this.txtCurrency.SearchIDField = "ID";
            this.txtCurrency.SearchinFields = "Symbol,";
            this.txtCurrency.SearchSource = "Currency";
            this.txtCurrency.Size = new System.Drawing.Size(212, 21);
            this.txtCurrency.TabIndex = 39;
            this.txtCurrency.TextBoxWidth = 137;
            this.txtCurrency.Value = "";
            this.txtCurrency.Word = "Currency";
            // 
            // txtDetails
            // 
            this.txtDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDetails.CaptionLenght = 18;
            this.txtDetails.CaptionWidth = 125;
            this.txtDetails.Eng = "Tax removeals";
            this.txtDetails.IsNeeded = false;
            this.txtDetails.IsUnique = false;
            this.txtDetails.Location = new System.Drawing.Point(28, 102);
            this.txtDetails.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.PassChar = '\0';
            this.txtDetails.RelatedLabel = null;
            this.txtDetails.SaveInField = "Details";
            this.txtDetails.Size = new System.Drawing.Size(475, 21);
            this.txtDetails.TabIndex = 37;
            this.txtDetails.TextBoxWidth = 370;
            this.txtDetails.Value = "";
            this.txtDetails.Word = "Details";
            // 
            // dateEntry
            // 
            this.dateEntry.ClearOnNew = false;
            this.dateEntry.DateValue = 40614;
            this.dateEntry.DefaultDate = new System.DateTime(2011, 11, 15, 23, 58, 0, 495);
            this.dateEntry.DefaultDateFormat = Elegant.Ui.DateTimePickerFormat.LongDate;
            this.dateEntry.Location = new System.Drawing.Point(28, 73);
            this.dateEntry.Name = "dateEntry";
            this.dateEntry.ReadOnly = false;
            this.dateEntry.SaveInField = "EntryDate";
            this.dateEntry.SaveLoadTime = false;
            this.dateEntry.Size = new System.Drawing.Size(233, 21);
            this.dateEntry.TabIndex = 36;
            this.dateEntry.Tag = "Date";
            this.dateEntry.TextBoxWidth = 115;
            this.dateEntry.UseDefaultDate = false;
            this.dateEntry.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            this.dateEntry.Word = "Entry Date";
            // 
            // txtCommonAccountEx
            // 
            this.txtCommonAccountEx.AlwaysSearch = false;
            this.txtCommonAccountEx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCommonAccountEx.AutoSave = true;
            this.txtCommonAccountEx.ClearOnNew = true;
            this.txtCommonAccountEx.DefaultKey = "";
            this.txtCommonAccountEx.IsNeeded = true;
            this.txtCommonAccountEx.Location = new System.Drawing.Point(28, 43);
            this.txtCommonAccountEx.Name = "txtCommonAccountEx";
            this.txtCommonAccountEx.OrderByColumn = "";
            this.txtCommonAccountEx.RelatedLabel = null;
            this.txtCommonAccountEx.ReturnFields = "None";
            this.txtCommonAccountEx.SaveInField = "Account";
            this.txtCommonAccountEx.SearchFor = SearchControlType.Accounts;
            this.txtCommonAccountEx.SearchIDField = "ID";
            this.txtCommonAccountEx.SearchinFields = "None";
            this.txtCommonAccountEx.SearchSource = "Accounts1";
            this.txtCommonAccountEx.Size = new System.Drawing.Size(329, 21);
            this.txtCommonAccountEx.TabIndex = 49;
            this.txtCommonAccountEx.TextBoxWidth = 160;
            this.txtCommonAccountEx.Value = "";
            this.txtCommonAccountEx.Word = "AccountsList";
            // 
            // numEntryNumber
            // 
            this.numEntryNumber.AllowPart = true;
            this.numEntryNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // The voucher number is filled automatically and kept across new records because
            // ClearOnNew is false.
            this.numEntryNumber.AutoNumber = true;
            this.numEntryNumber.CaptionLenght = 13;
            this.numEntryNumber.CaptionWidth = 100;
            this.numEntryNumber.ClearOnNew = false;
            this.numEntryNumber.Formatetype = IFormatetype.Custom;
            this.numEntryNumber.IsNeeded = false;
            this.numEntryNumber.IsUnique = false;
            this.numEntryNumber.Location = new System.Drawing.Point(46, 10);
            this.numEntryNumber.MaximumSize = new System.Drawing.Size(182, 21);
            this.numEntryNumber.MinimumSize = new System.Drawing.Size(100, 21);
            this.numEntryNumber.Name = "numEntryNumber";
            this.numEntryNumber.Number = 0;
            this.numEntryNumber.NumberCustomFormat = "0";
            this.numEntryNumber.PassChar = '\0';
            this.numEntryNumber.RelatedLabel = null;
            this.numEntryNumber.ReserveWord = "";
            this.numEntryNumber.SaveInField = "Number";
            this.numEntryNumber.Size = new System.Drawing.Size(182, 21);
            this.numEntryNumber.TabIndex = 50;
            this.numEntryNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numEntryNumber.TextBoxWidth = 95;
            this.numEntryNumber.Value = "";
            this.numEntryNumber.Word = "Number";
            // 
            // btnBrowseImage
            // 
            this.btnBrowseImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnBrowseImage.Location = new System.Drawing.Point(408, 429);
            this.btnBrowseImage.MyCommand = "";
            this.btnBrowseImage.Name = "btnBrowseImage";
            this.btnBrowseImage.Size = new System.Drawing.Size(168, 33);
            this.btnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
            this.btnBrowseImage.TabIndex = 52;
            this.btnBrowseImage.Text = "Browse";
            this.btnBrowseImage.Word = "Browse";
            // 
            // imgAttachment
            // 
            this.imgAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.imgAttachment.BackColor = System.Drawing.Color.Transparent;
            this.imgAttachment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Links the image box to btnBrowseImage, which sits just to its right on the same row.
            this.imgAttachment.BrowseButton = this.btnBrowseImage;
            this.imgAttachment.Location = new System.Drawing.Point(363, 429);
            this.imgAttachment.Name = "imgAttachment";
            this.imgAttachment.SaveInField = "Image";
            this.imgAttachment.Size = new System.Drawing.Size(37, 33);
            this.imgAttachment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgAttachment.TabIndex = 51;
            this.imgAttachment.TabStop = false;
            this.imgAttachment.Word = "Browse";
            // 
            // btnGetChecks
            // 
            this.btnGetChecks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetChecks.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnGetChecks.Enabled = false;
            this.btnGetChecks.Location = new System.Drawing.Point(592, 429);
            this.btnGetChecks.MyCommand = "";
            this.btnGetChecks.Name = "btnGetChecks";
            this.btnGetChecks.Size = new System.Drawing.Size(175, 33);
            this.btnGetChecks.StartLocation = new System.Drawing.Point(0, 0);
            this.btnGetChecks.TabIndex = 53;
            this.btnGetChecks.Text = "Get Checks";
            this.btnGetChecks.Word = "Get Checks";
            // 
            // dateRecorded
            // 
            this.dateRecorded.AutoSize = true;
            // Cleared on each new record. Its DateValue ends every GuideRelations row that
            // Loadchequé writes.
            this.dateRecorded.ClearOnNew = true;
            this.dateRecorded.DateValue = -2;
            this.dateRecorded.DefaultDate = new System.DateTime(2011, 11, 15, 23, 58, 0, 495);
            this.dateRecorded.DefaultDateFormat = Elegant.Ui.DateTimePickerFormat.LongDate;
            this.dateRecorded.Eng = "recorded Date";
            this.dateRecorded.Location = new System.Drawing.Point(303, 73);
            this.dateRecorded.Name = "dateRecorded";
            this.dateRecorded.ReadOnly = false;
            this.dateRecorded.SaveInField = "AddDate";
            this.dateRecorded.SaveLoadTime = false;
            this.dateRecorded.Size = new System.Drawing.Size(200, 21);
            this.dateRecorded.TabIndex = 36;
            this.dateRecorded.Tag = "Date";
            this.dateRecorded.TextBoxWidth = 112;
            this.dateRecorded.UseDefaultDate = false;
            this.dateRecorded.Value = new System.DateTime(1899, 12, 30, 0, 0, 0, 0);
            this.dateRecorded.Word = "recorded Date";
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.Location = new System.Drawing.Point(7, 129);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.gridEntries);
            this.splitContainer.Panel1Word = "";
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.CostcenterGrid);
            this.splitContainer.Panel2Word = "";
            this.splitContainer.Size = new System.Drawing.Size(764, 289);
            this.splitContainer.SplitterDistance = 176;
            this.splitContainer.TabIndex = 54;
            // 
            // CostcenterGrid
            // 
            this.CostcenterGrid.AllowAddRows = true;
            this.CostcenterGrid.AllowDeleteRow = true;
            this.CostcenterGrid.AllowPasteData = true;
            this.CostcenterGrid.AutoFillColumnSize = false;
            this.CostcenterGrid.AutoLoadFormData = true;
            this.CostcenterGrid.AutoRecalc = true;
            // The breakdown grid is not saved with the form. Its data reaches the database through
            // the row Tags and UpdatCostTables.
            this.CostcenterGrid.AutoSaveWithForm = false;
            this.CostcenterGrid.CurrentID = "";
            this.CostcenterGrid.DefaultCol.CellStyle = this.gridCellStyle;
            this.CostcenterGrid.DefaultCol.ColHdrStyle = this.gridHeaderStyle;
            this.CostcenterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CostcenterGrid.EntersColumns = new string[0];
            this.CostcenterGrid.FieldsToFill = "";
            this.CostcenterGrid.FieldToReturn = "";
            this.CostcenterGrid.Font = new System.Drawing.Font("Times New Roman", 8.5F);
            this.CostcenterGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CostcenterGrid.Header.Height = 20;
            this.CostcenterGrid.IDField = "EntryNumber";
            this.CostcenterGrid.IsNeeded = false;
            this.CostcenterGrid.KeyField = "";
            this.CostcenterGrid.LoadFromSource = "";
            this.CostcenterGrid.Location = new System.Drawing.Point(0, 0);
            this.CostcenterGrid.MainField = "";
            this.CostcenterGrid.Name = "CostcenterGrid";
            this.CostcenterGrid.OrderByColumn = "";
            this.CostcenterGrid.ReadOnly = false;
            this.CostcenterGrid.RecalcCol1 = false;
            this.CostcenterGrid.ReCalcMyForm = false;
            this.CostcenterGrid.RowHieght = 16;
            // Starts with 10 rows, the same count ClearCostCenter and LoadBillCostCenter restore.
            this.CostcenterGrid.RowsCount = 10;
            this.CostcenterGrid.RowTextCol.CellStyle = this.gridRowTextStyle;
            this.CostcenterGrid.SaveInTable = "";
            this.CostcenterGrid.ShowCaption = false;
            this.CostcenterGrid.Size = new System.Drawing.Size(764, 109);
            this.CostcenterGrid.StaySorted = true;
            this.CostcenterGrid.TabIndex = 0;
            this.CostcenterGrid.TreeCol = null;
            this.CostcenterGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.CostcenterGrid.UseProgramStyle = true;
            this.CostcenterGrid.UseUltraColors = true;
            this.CostcenterGrid.Word = "";
            // Both edit paths lead to ReCalCost, which keeps the current entry row's Tag up to
            // date.
            this.CostcenterGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.CostcenterGrid_AfterCommitEdit);
            this.CostcenterGrid.EllipsisButtonClick += new TenTec.Windows.iGridLib.iGEllipsisButtonClickEventHandler(this.CostcenterGrid_EllipsisButtonClick);
            // 
            // lblSum
            // 
            this.lblSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSum.Eng = "Total suppliedAmount";
            this.lblSum.Location = new System.Drawing.Point(194, 466);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(165, 17);
            this.lblSum.TabIndex = 56;
            this.lblSum.Text = "NoAccount";
            this.lblSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSum.Word = "NoAccount";
            // 
            // numSum
            // 
            this.numSum.AllowPart = true;
            this.numSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numSum.Eng = "LblCostClaims";
            this.numSum.Formatetype = IFormatetype.Ammount;
            this.numSum.Location = new System.Drawing.Point(194, 486);
            this.numSum.MaximumSize = new System.Drawing.Size(165, 21);
            this.numSum.MinimumSize = new System.Drawing.Size(165, 21);
            // Has the same MyField binding as numTotal2, but OldMainForm_FormReCalced sets its
            // Number directly.
            this.numSum.MyControl1 = this.gridEntries;
            this.numSum.MyControl2 = this.numCurrencyRate;
            this.numSum.MyField = "ValuesNotReal2";
            this.numSum.Name = "numSum";
            this.numSum.Number = 0;
            this.numSum.NumberCustomFormat = "#,##0.00";
            this.numSum.RatedControl = this.numRemaining;
            this.numSum.ReadOnly = true;
            this.numSum.RelatedLabel = null;
            this.numSum.ReserveWord = "NoAccount";
            this.numSum.Size = new System.Drawing.Size(165, 21);
            this.numSum.TabIndex = 55;
            this.numSum.Text = "0";
            this.numSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSum.TextBoxWidth = 159;
            // 
            // FrmNotePapreOLD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The header currency and rate controls are handed to the base form, and TypeField
            // names the same ValuationType field the hidden account control saves into.
            this.Card_SecurityType = CardSecurityType.Bond;
            this.CardCurrency = this.txtCurrency;
            this.CardCurrencyRate = this.numCurrencyRate;
            this.ClientSize = new System.Drawing.Size(780, 520);
            this.MyDataSource = "GetPaperComposition";
            this.MySecurityType = SecurityType.ByLevel;
            this.Name = "FrmNotePapreOLD";
            this.Text = "FrmNotePapreOLD";
            this.TypeField = "ValuationType";
            // Wires the form events: the zero-remainder check before insert and delete, breakdown
            // writing after insert and update, grid reset on a new record, the sum after
            // recalculation, and grid setup on FormLoaded.
            this.BeforeDataDelete += new System.ComponentModel.CancelEventHandler(this.OldMainForm_BeforeDataDelete);
            this.Load += new System.EventHandler(this.FrmNotePapreOLD_Load);
            this.DataInsertSuccessfuly += new System.EventHandler(this.OldMainForm_DataInsertSuccessfuly);
            this.RecordShown += new System.EventHandler(this.OldMainForm_RecordShown);
            this.DataUpdatedSuccessfuly += new System.EventHandler(this.OldMainForm_DataUpdatedSuccessfuly);
            this.FormReCalced += new System.EventHandler(this.OldMainForm_FormReCalced);
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.OldMainForm_DataRecordNew);
            this.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(this.OldMainForm_BeforeDataInsert);
            this.FormLoaded += new System.EventHandler(this.FrmNotePapreOLD_FormLoaded);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            // Resumes layout in the reverse order of the suspension at the top of this method.
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAttachment)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CostcenterGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region Privates
        /// <summary>
        /// Empties the breakdown grid and restores its 10 blank rows without touching any entry
        /// row's Tag.
        /// </summary>
        private void ClearCostCenter()
        {
            CostcenterGrid.Rows.Clear();
            CostcenterGrid.SetRowsCount(10);
        }
        /// <summary>
        /// Resets the breakdown grid to 10 blank rows, then copies in the row's stored table when
        /// the row has one.
        /// </summary>
        private void LoadBillCostCenter(iGRow Row)
        {
            CostcenterGrid.Rows.Clear();
            CostcenterGrid.SetRowsCount(10);
            if (Row.Tag != null)
            {
                ReloadCheck((DataTable)Row.Tag);
            }
        }
        /// <summary>
        /// Copies the eight breakdown columns row by row into CostcenterGrid, starting at row 0;
        /// extra columns in the table are ignored.
        /// </summary>
        private void ReloadCheck(DataTable _Table)
        {
            for (int i = 0; i < _Table.Rows.Count; i++)
            {
                // Rows past the existing ones are added one at a time. A 12-row table fills rows 0
                // to 9 and adds rows 10 and 11.
                if (i > CostcenterGrid.Rows.Count - 1) CostcenterGrid.Rows.Add();
                CostcenterGrid["CurValue", i] = _Table.Rows[i]["CurValue"];
                CostcenterGrid["Value", i] = _Table.Rows[i]["Value"];
                CostcenterGrid["ValuesNotReal1", i] = _Table.Rows[i]["ValuesNotReal1"];
                CostcenterGrid["ValuesNotReal2", i] = _Table.Rows[i]["ValuesNotReal2"];
                CostcenterGrid["Account", i] = _Table.Rows[i]["Account"];
                CostcenterGrid["CurrencyName", i] = _Table.Rows[i]["CurrencyName"];
                CostcenterGrid["JobDate", i] = _Table.Rows[i]["JobDate"];
                CostcenterGrid["Details", i] = _Table.Rows[i]["Details"];
            }
        }
        #endregion
    }
}
