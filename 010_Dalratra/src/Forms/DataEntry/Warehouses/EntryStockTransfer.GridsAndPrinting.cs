/*
 * Builds the stock-transfer form's bill tools and detail columns, keeps two account grids
 * (itemsGrid and relatedGrid) stocked with account rows, and recomputes the total boxes from those
 * grids. SetupBillControls creates billsTools, adds the EGDetails columns and hooks NeedToRecalc
 * to RecalculateTotals. The grid cell handlers and the details-totals handler also lead to
 * RecalculateTotals, which does nothing while isDirty is set. Once InitializePatchFlag subscribes
 * to productSearch, each value change runs ApplyAccountDefaults, which copies matching
 * billItemRecords into one of the two account grids. The print handlers check boolean settings in
 * DBCard before a quick print.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses {
    #region Stuff For Form Stand Alone

    /// <summary>
    /// Form For فاتورة تحويل مخازن بين فروع
    /// </summary>
    public partial class EntryStockTransfer : FormDataEntryDalratra {
        #region Form Initializing

        /// <summary>
        /// Order matters here: billsTools is built before its properties are set, and the four
        /// EGDetails columns are added before ColumnLookup reads column information back from the
        /// grid.
        /// </summary>
        private void SetupBillControls() {
            inputAccount = Translator.Term(Localization.StringTable.GetString2(25644));
            outputAccount = Translator.Term(Localization.StringTable.GetString2(22378));

            billsTools = new BillsTools(this, EGDetails, SrhFromStore, storeSearch, SrhCostCenter, SrhProject, SrhBranch,
                    DBCard, amountBox, null, currencySearch, Localization.StringTable.GetString2(1063516), false, SpBoolean.NotSet, true, null, true, GetExtraProperties(), false, -1);
            billsTools.SerachInVariableUnits = DBCard.GetBoolean(Localization.StringTable.GetString2(64596));
            billsTools.AffectCustomPrice = billsTools.ForceSetCustomPrice =
                DBCard.GetBoolean(Localization.StringTable.GetString2(64520));
            billsTools.BillOptionName = mainKeyValue;

            billsTools.LocalOptionPrepared = true;
            EGDetails.AddNumber(Localization.StringTable.GetString2(62106), Localization.StringTable.GetString2(62128),
              false, "%0.00", Localization.StringTable.GetString2(1063540), DatabaseProperties.QuantityFormat);
            EGDetails.AddNumberView(Localization.StringTable.GetString2(61708), Localization.StringTable.GetString2(61732), 125,
              Localization.StringTable.GetString2(1063586), Localization.StringTable.GetString2(1063540), DatabaseProperties.ValuesFormat, "", null, true);
            EGDetails.AddNumber(Localization.StringTable.GetString2(61760), Localization.StringTable.GetString2(61786), false, 125,
              Localization.StringTable.GetString2(1063630), Localization.StringTable.GetString2(1063672), (System.Windows.Forms.Control)null,
              DatabaseProperties.ValuesFormat, 0, "", false, true);
            EGDetails.AddNumberView(Localization.StringTable.GetString2(1063712), Localization.StringTable.GetString2(1063734),
              100, Localization.StringTable.GetString2(1063760), "", DatabaseProperties.ValuesFormat, "");

            // Reads one column's information object, appends a text to its RecalcCols, then writes
            // the same object back onto that column's tag through SetCellValue2.
            var ci = (XtrColInformations)ColumnInfoResolver.ReadCurrent(ColumnLookup.GetColumn(
              GridColumns.GetColumns(EGDetails, GridColumns.Cols), Localization.StringTable.GetString2(22378),
              ColumnLookup.Item), ColumnInfoResolver.Slot05);
            ci.RecalcCols = UploadLimiter.MergeText(ci.RecalcCols, Localization.StringTable.GetString2(1063854),
              UploadLimiter.Concat);
            ColumnTagSetter.SetCellValue2(ColumnLookup.GetColumn(GridColumns.GetColumns(EGDetails,
              GridColumns.Cols), Localization.StringTable.GetString2(22378), ColumnLookup.Item), ci, ColumnTagSetter.Tag);
            // Both account grids are tied to the same countBox box.
            billsTools.AddAccountsGrid(itemsGrid, countBox);
            billsTools.AddAccountsGrid(relatedGrid, countBox);

            // Every NeedToRecalc raised by billsTools now runs RecalculateTotals.
            billsTools.NeedToRecalc += OnNeedToRecalc;
            billsTools.AddItemsGeneralMenues();
            billsTools.PrepareValueBuilder();
            billsTools.LoadItemsStyle();
            billsTools.AgntLocker = AgentAccountLinkerSecond;
            billsTools.SearchInPatchCode = DBCard[Localization.StringTable.GetString2(26008)].CBoolean();
            EGDetails.SetExtraProperties(Localization.StringTable.GetString2(26086), DBCard.GetBoolean(Localization.StringTable.GetString2(63454)));
            billsTools.CheckForPatchCode = DBCard[Localization.StringTable.GetString2(64764)].CBoolean();
            // BillExpiryDateMenu is created only when the WorkbookHolder.MoveNext check with
            // Visible returns true for that column; the new object is not kept in a field.
            if (WorkbookHolder.MoveNext(ColumnLookup.GetColumn(GridColumns.GetColumns(EGDetails,
              GridColumns.Cols), Localization.StringTable.GetString2(30260), ColumnLookup.Item), WorkbookHolder.Visible))
                new BillExpiryDateMenu(this, EGDetails, SrhFromStore);
        }

        private void OnNeedToRecalc(object c, EventArgs e)
        {
            RecalculateTotals();

        }


        #endregion




        #region Grids Operations
        private void SetInDateToNow(object c, EventArgs e) {
            InDate.Value = Functions.Now();
        }
        /// <summary>
        /// isFormReady comes from the same kind of visibility check on a different column. Each
        /// call adds another ValueChanged subscription, so ApplyAccountDefaults then runs once per
        /// subscription.
        /// </summary>
        private void InitializePatchFlag(object c, EventArgs e) {
            isFormReady = WorkbookHolder.MoveNext(ColumnLookup.GetColumn(GridColumns.GetColumns(EGDetails, GridColumns.Cols),
              Localization.StringTable.GetString2(29954), ColumnLookup.Item), WorkbookHolder.Visible);
            productSearch.ValueChanged += OnGroupValueChanged;
        }

        private void OnGroupValueChanged(object c, EventArgs e)
        {
            ApplyAccountDefaults();
        }

        private void ApplyAccountDefaults()
        {
            // Nothing happens while InShowData is set or when there are no records.
            if (InShowData || billItemRecords.Count < 1) return;
            // A record is used only if both storeSearch and productSearch pass IsAgentMatch
            // against Value1 and Value2; Number1 above 1 sends it to itemsGrid, otherwise to
            // relatedGrid.
            foreach (var dr in billItemRecords)
                if (IsAgentMatch(storeSearch.Value, dr.Value1) && IsAgentMatch(productSearch.Value, dr.Value2))
                    if (dr.Number1 > 1) AddAccountRow(itemsGrid, dr);
                    else AddAccountRow(relatedGrid, dr);
        }

        /// <summary>
        /// Scans every row. If a row's uppercased value in the key column already equals
        /// cds.Value5, the method returns and nothing is added. Otherwise r holds the first empty
        /// row: with rows 0 and 1 filled and rows 2 and 3 empty, r is 2.
        /// </summary>
        private void AddAccountRow(XtrEnterDataGrid Gr, Strings6Int3 cds)
        {
            int r = -1;
            for (int i = 0; i < IntOperators.GetCount(GridMembers.GetRows(Gr, GridMembers.Rows), IntOperators.Count); i++)
            {
                if (
                  StringMatcher.MatchesText(TextCase.ToUpperText(Gr[Localization.StringTable.GetString2(147080), i].CString(), TextCase.ToUpper),
                         cds.Value5, StringMatcher.EqualsOperation)) return;
                if (!XtrGridTools.IsNotEmptyRow(i, Gr))
                    if (r < 0) r = i;
            }

            Gr[Localization.StringTable.GetString2(147080), r] = cds.Value5;
            // Stp is a number fetched by a query built from a fixed text joined with cds.Value3.
            var Stp = Functions.GetNumber(UploadLimiter.MergeText(Localization.StringTable.GetString2(1063902),
             cds.Value3, UploadLimiter.Concat), DataAccessingType.Query);
            // Number1 picks the value column and also the grid, so the value is summed as Value2
            // of itemsGrid or as Value1 of relatedGrid.
            if (cds.Number1 > 1) Gr[Localization.StringTable.GetString2(83554), r] = Stp;
            else Gr[Localization.StringTable.GetString2(29788), r] = Stp;
            // Value6 goes into a third column of the same row.
            Gr[Localization.StringTable.GetString2(169074), r] = cds.Value6;
        }

        /// <summary>
        /// When both values pass the Compare check (above 5), group membership is decided by the
        /// database. If only e passes, the result is false. If e does not pass, the result is true
        /// whatever c is.
        /// </summary>
        private bool IsAgentMatch(string c, string e)
        { if (ProductCategories.Compare(c, ProductCategories.Length) > 5 && ProductCategories.Compare(e, ProductCategories.Length) > 5) return DatabaseValues.AgentBelongsToGroup(c, e);
            else if (ProductCategories.Compare(e, ProductCategories.Length) > 5) return false;
            else return true;
        }

        /// <summary>
        /// agentDiscount is reset to 0 before anything else, so it stays 0 unless storeSearch
        /// passes the Compare check. The agent's accounts replace defaultAccounts only if that list
        /// is non-empty; the discount is set either way.
        /// </summary>
        private void LoadDefaultAccounts(XtrEnterDataGrid oGrd)
        {
            agentDiscount = 0;
            List<string> la = defaultAccounts;
            if (ProductCategories.Compare(storeSearch.Value, ProductCategories.Length) > 0)
            {
                var agentAccounts = DatabaseValues.GetAgentAccounts(storeSearch.Value);
                agentDiscount = DatabaseValues.AgentItemsDiscount(storeSearch.Value);
                if (agentAccounts.Count > 0) la = agentAccounts;
            }
            // An account already in the key column is skipped, so each account appears at most
            // once; new ones go to the first available row.
            foreach (string i in la)
                if (oGrd.IndexOfValue(Localization.StringTable.GetString2(147080), i) < 0)
                    oGrd[Localization.StringTable.GetString2(147080), XtrGridTools.FirstAvaiableRow(oGrd)] = i;
        }

        #endregion

        #region Forms Logs

        private void OnFormClosing(object c, System.ComponentModel.CancelEventArgs e) { }
        #endregion
        #region PB Operation

        /// <summary>
        /// Skipped entirely while isDirty is set. BAmnt is a second column total when showPosted is
        /// true, otherwise it equals Amnt.
        /// </summary>
        void RecalculateTotals()
        {
            if (isDirty) return;
            var Amnt = EGDetails.GetTotal(Localization.StringTable.GetString2(22416));
            double BAmnt = showPosted
            ? EGDetails.GetTotal(Localization.StringTable.GetString2(1063712)) : Amnt;
            countBox.Value = Amnt;

            var t2 = CalculateGridTotals(itemsGrid);
            quantityOne.Value = t2.Value1; quantityThree.Value = t2.Value2;
            t2 = CalculateGridTotals(relatedGrid);
            quantitySix.Value = t2.Value1; quantityFive.Value = t2.Value2;
            // For example, Amnt 1000 with itemsGrid totals of 50 and 200 gives quantityOne 50,
            // quantityThree 200 and quantityTwo 1000 + 200 - 50 = 1150. quantityFour is worked out
            // the same way from BAmnt and relatedGrid.
            quantityTwo.Value = Amnt + quantityThree.Value - quantityOne.Value;
            quantityFour.Value = BAmnt + quantityFive.Value - quantitySix.Value;
            UpdateTotals(true);
        }

        /// <summary>
        /// Returns two sums over all rows. A row whose currency column matches currencySearch.Value
        /// adds its two columns as they are. Any other row adds two other columns divided by
        /// amountBox.Value, so a value of 400 with amountBox at 4 adds 100.
        /// </summary>
        private TowDoubleValues CalculateGridTotals(XtrEnterDataGrid oGrd)
        {
            double ra = 0, rb = 0;
            for (int i = 0; i < IntOperators.GetCount(GridMembers.GetRows(oGrd, GridMembers.Rows), IntOperators.Count); i++)
                if (Functions.IsEqualString(oGrd[Localization.StringTable.GetString2(11784), i], currencySearch.Value))
                {
                    ra += oGrd[Localization.StringTable.GetString2(29788), i].CNumber();
                    rb += oGrd[Localization.StringTable.GetString2(83554), i].CNumber();
                }
                else
                {
                    ra += oGrd[Localization.StringTable.GetString2(168728), i].CNumber() / amountBox.Value;
                    rb += oGrd[Localization.StringTable.GetString2(168760), i].CNumber() / amountBox.Value;
                }
            return new TowDoubleValues(ra, rb);
        }
        private void OnDetailsTotalsRequested(object c, EventArgs e)
        {
            RecalculateTotals();
        }

        /// <summary>
        /// This handler and the one below skip recalculation while InShowData is set, so loading a
        /// record does not recompute totals for each cell.
        /// </summary>
        private void OnGridCellChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            if (!InShowData) RecalculateTotals();
        }

        private void OnGridCellEdited(XtrEnterDataGrid c, CellEventArgs e)
        {
            if (!InShowData) RecalculateTotals();
        }
        #endregion

        #region Prints
        /// <summary>
        /// Quick-prints with the report name stored in DBCard, but only when the print setting
        /// checked here is true.
        /// </summary>
        private void PrintIfRequested(object c, EventArgs e)
        {
            if (DBCard.GetBoolean(Localization.StringTable.GetString2(62868))) DataEntryMethods.BQuickPrint(this, DBCard.GetString(Localization.StringTable.GetString2(22688)));
        }

        /// <summary>
        /// Uses the same report name as PrintIfRequested, but is gated by a different DBCard
        /// setting.
        /// </summary>
        private void PrintIfRequestedAfterSave(object c, EventArgs e)
        {
            if (DBCard.GetBoolean(Localization.StringTable.GetString2(62944)))
                DataEntryMethods.BQuickPrint(this, DBCard.GetString(Localization.StringTable.GetString2(22688)));
        }

        /// <summary>
        /// Loads the bill using the report named by reportName.
        /// </summary>
        private void PrintReport(object c, EventArgs e)
        {
            LoadBill(reportName);
        }
        #endregion

        /// <summary>
        /// The components container is released only when disposing and not null; base.Dispose runs
        /// in every case.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && components != null) { ContainerDisposer.Apply(components, ContainerDisposer.DisposeAction); } base.Dispose(disposing); }
    }
    #endregion  //Stuff For Form Stand Alone
}
