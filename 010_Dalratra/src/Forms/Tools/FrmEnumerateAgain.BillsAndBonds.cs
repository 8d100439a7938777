/*
 * Builds SQL WHERE fragments from checked list items, search boxes and a date range, and runs
 * maintenance statements against bills, bonds, inventory transactions and numbered tables. Text
 * typed or picked by the user is passed through EscapeSql before it goes inside quotes. Date
 * bounds handed to ProcessBills and ProcessBonds are pasted in unquoted, so they must already be
 * valid SQL values. The shared field selectedPriceIndex decides whether those two methods work
 * bill by bill or with one bulk delete. LoadConstants fills intStringRows, which GetConstantText
 * and HasConstant later search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using Microsoft.Office.Interop.Excel;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Control = System.Windows.Forms.Control;
using DialogResult = System.Windows.Forms.DialogResult;
using Font = System.Drawing.Font;
using ListViewItem = System.Windows.Forms.ListViewItem;
using ResourceManager = System.Resources.ResourceManager;
using Translator = Dalratra.Translator;

namespace Dalratra.Forms.Tools
{
    public partial class FrmEnumerateAgain : XtrForm
    {
        /// <summary>
        /// Returns "" when CostCenterCheckBoxes is hidden, when UserFld is neither 22 nor 27, or
        /// when nothing is checked. The visibility of the cost-center list gates both cases. For
        /// example, with value "T" and items A and B checked, the result is "T.SI = 'A' OR T.SI =
        /// 'B'".
        /// </summary>
        private string BuildCheckedItemsFilter(string value, int UserFld)
        {
            string returnValue = "";
            if (CostCenterCheckBoxes.Visible)
                switch (UserFld)
                {
                    case 22:
                        foreach (ListViewItem o in CostCenterCheckBoxes.CheckedItems)
                        {
                            if (returnValue.Length > 0)
                                returnValue = returnValue + " OR ";
                            returnValue = returnValue + value + ".SI = '" + EscapeSql(o.Text) + "'";
                        }
                        break;
                    case 27:
                        foreach (ListViewItem o in WarehouseCheckBoxes.CheckedItems)
                        {
                            if (returnValue.Length > 0)
                                returnValue = returnValue + " OR ";
                            returnValue = returnValue + value + ".SI = '" + EscapeSql(o.Text) + "'";
                        }
                        break;
                }
            return returnValue;
        }
        private string BuildSearchFilter(string value)
        {
            string returnValue = "";
            // Only modes 4 and 5 add conditions. Any other mode gives "".
            switch (CurrentMode)
            {
                case 4:
                case 5:
                    if (!AgentSearch.IsEmpty)
                    {
                        // For WAREHOUSEOUT the agent may match either SI2 or SI3. Every other
                        // table matches SI2 only, and that clause gets a leading space but no
                        // parentheses.
                        switch (value.ToUpper())
                        {
                            case "WAREHOUSEOUT":
                                returnValue = returnValue + "(" + value + ".SI2 = '" + EscapeSql(AgentSearch.Value) +
                                              "' OR " + value + ".SI3 = '" + EscapeSql(AgentSearch.Value) + "')";
                                break;
                            default:
                                returnValue = returnValue + " " + value + ".SI2 = '" + EscapeSql(AgentSearch.Value) + "'";
                                break;
                        }
                    }
                    if (!PrimarySearch.IsEmpty)
                    {
                        if (returnValue.Length > 0)
                            returnValue = returnValue + " AND ";
                        // Warehouse-out rows compare OP2. All other tables compare OP.
                        returnValue = returnValue + "(" + (value.ToLower() == "warehouseout" ? "OP2" : "OP") +
                                      " = '" + EscapeSql(PrimarySearch.Value) + "')";
                    }
                    if (!GroupSearch.IsEmpty)
                    {
                        if (returnValue.Length > 0)
                            returnValue = returnValue + " AND ";
                        returnValue = returnValue + "(" + DatabaseValues.GroupCondition(GroupSearch.Value, "OP3") + ")";
                    }
                    break;
            }
            return returnValue;
        }
        private string getChekedDates(string value)
        {
            string returnValue = "";
            // A DateValue of 0 or less means no bound is set. If neither date is set, the result
            // is empty.
            if (rangeStartDate.DateValue > 0)
                returnValue = value + ".VDate >= " + Functions.GetDateValue(rangeStartDate.Value.Date);
            if (rangeEndDate.DateValue > 0)
            {
                if (returnValue.Length > 1)
                    returnValue = returnValue + " AND ";
                // The end bound is the end date's value plus 1. For example, if GetDateValue gives
                // 100, the condition is VDate <= 101.
                returnValue = returnValue + value + ".VDate <= " + (Functions.GetDateValue(rangeEndDate.Value.Date) + 1);
            }
            return returnValue;
        }
        private void LoadBillEntries(ListViewItem rowItem)
        {
            // The row's Tag must hold a DataRow with a BillType column, or this cast fails.
            DataRow dr = (DataRow)rowItem.Tag;
            int BillType = Functions.CInt(dr["BillType"]);
            switch (BillType)
            {
                // Only BillType 6 does any work. For each SubBill whose Reference equals the row's
                // text, it rebuilds that sub-bill's entry.
                case 6:
                    TBReader myReader =
                        Functions.GetTBReader(
                            "SELECT SN FROM SubBill WHERE Reference = '" + EscapeSql(rowItem.Text) +
                            "'");
                    while (myReader.Read())
                    {
                        DatabaseValues.BuildBillEntry(myReader.GetString("SN"), true);
                    }
                    return;
                default:
                    return;
            }
        }
        private void ProcessBills(string fromDate, string toDate)
        {
            TBReader myReader2;
            // Below 10, each bill in the range is checked through CheckBill. Then that bill's
            // InventoryTrans rows for the current user are deleted. From 10 up, a single statement
            // deletes the whole range and is given 3600 as its second argument.
            if (selectedPriceIndex < 10)
            {
                myReader2 = Functions.GetTBReader("SELECT * FROM BillEntry WHERE Date >= " + fromDate + " And Date <= " + toDate);
                while (myReader2.Read())
                {
                    DatabaseValues.CheckBill(myReader2.GetString("SN"), false, false, 0);
                    Functions.ExcuteThis("DELETE FROM InventoryTrans WHERE BillSN = '" + EscapeSql(myReader2.GetString("SN")) + "' And UserName = '" + EscapeSql(Statics.CurrentUser) + "'");
                }
            }
            else
                Functions.ExcuteThis("DELETE FROM InventoryTrans WHERE Date > " +
                                        Translator.Term("AutoCorrect") + " And Date <=" + Translator.Term("AutoCorrect") + " And Date >= " + fromDate + " And Date <= " + toDate + ";", 3600);
        }

        private void ProcessBonds(string fromDate, string toDate)
        {
            string billSn;
            TBReader myReader2;
            if (selectedPriceIndex < 10)
            {
                // Takes the highest bond SN dated before fromDate. Later deletes only remove
                // transaction rows with an SN above it.
                billSn = Functions.GetString("SELECT TOP 1 SN FROM BillEntry WHERE BillType = 3 And Date < " + fromDate + " ORDER BY SN DESC");
                myReader2 = Functions.GetTBReader("SELECT * FROM BillEntry WHERE BillType = 3 And Date >= " + fromDate + " And Date <= " + toDate);
                while (myReader2.Read())
                {
                    DatabaseValues.CheckBondEntry(myReader2.GetString("SN"));
                    // If no earlier bond SN of two or more characters was found, CheckBondEntry
                    // still runs for each bond, but no transaction rows are deleted.
                    if (billSn.Length > 1)
                    {
                        Functions.ExcuteThis("DELETE FROM InventoryTrans WHERE BillSN = '" + EscapeSql(myReader2.GetString("SN")) + "' And UserName = '" + EscapeSql(Statics.CurrentUser) + "' And SN > " + billSn);
                    }
                }
            }
            else
            {
                // Deletes, in one statement, the current user's transaction rows that belong to
                // bonds dated inside the range.
                Functions.ExcuteThis("DELETE FROM InventoryTrans WHERE BillType = " +
                                        (selectedPriceIndex > 9 ? "3" : "0") + " And Date >= " + fromDate +
                                        " And BillSN IN (SELECT SN FROM BillEntry WHERE BillType = 3 And Date >= " + fromDate +
                                        " And Date <= " + toDate + ") And UserName = '" + EscapeSql(Statics.CurrentUser) + "'", 3600);
            }
        }

        private void RunOwnerCommand(string value)
        {
            // The match is case-insensitive, so "materials" becomes "REBUILD_MaterialsStatus". Any
            // other value is used as given, for example "Stock" gives "REBUILD_StockStatus", and
            // sourceCombo.Value is appended as the argument.
            if (value.ToUpper() == "MATERIALS")
                Functions.ExcuteThis("REBUILD_MaterialsStatus " + sourceCombo.Value, 600);
            else
                Functions.ExcuteThis("REBUILD_" + value + "Status " + sourceCombo.Value, 600);
        }
        private void RebuilIndexes(int Tbl, string OrderCol)
        {
            // Dropping and re-adding MIndex resets every row to the column default of 0 before the
            // flags are set again.
            Functions.CheckAndDeleteColumn("MIndex", Tbl);
            Functions.CheckAndAddColumn("MIndex", Tbl, "BIT Null Default 0");
            // The table number is padded to four digits, for example Tbl 7 gives "MTable0007".
            string TblName = "MTable" + Tbl.ToString("0000");
            // Numbers the rows 1, 2, 3 and so on in OrderCol order and writes that number into
            // SIndex. This must run before the next statement, which compares against SIndex.
            Functions.ExcuteThis("UPDATE " + TblName +
                " SET SIndex = R.RN FROM (SELECT ID, ROW_NUMBER() OVER (ORDER BY " + OrderCol +
                ") AS RN FROM " + TblName +
                ") R INNER JOIN " + TblName +
                " ON R.ID = " + TblName + ".ID", 6000);
            // Flags a row when its quantity reaches its rank. For example, SIndex 3 with Quantity1
            // 5 gets MIndex 1, while SIndex 6 with Quantity1 5 keeps 0.
            Functions.ExcuteThis("UPDATE " + TblName + " SET MIndex = 1 WHERE Quantity1 >= SIndex", 600);
            Functions.CheckAndDeleteColumn("MIndex1", Tbl);
            Functions.ExcuteThis("EXEC REBUILD_Indexes");
        }
        private void OnSectionCheckChanged(object sender, EventArgs e)
        {
            productsLabel.Visible = ProductCheckBoxes.Visible;
        }
        private void LoadConstants(object sender, EventArgs e)
        {
            // A null result keeps the previous list instead of clearing it.
            List<IntAndString> consts = new FrmPricingDetails().GetConsts();
            if (consts != null)
                intStringRows = consts;
        }
        private bool HasConstant(int index)
        {
            // True only when the stored text is exactly "1". A missing index gives "" and so
            // false.
            return GetConstantText(index) == "1";
        }
        private string GetConstantText(int index)
        {
            if (intStringRows == null || intStringRows.Count == 0)
                return "";
            // The first row with a matching IntValue wins, so later duplicates are ignored.
            foreach (IntAndString row in intStringRows)
            {
                if (row.IntValue == index)
                    return row.StringValue;
            }
            return "";
        }
        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil. Null becomes "".
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
