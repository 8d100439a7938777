using System.Data;
using System.Text;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.ViewData.ObdavoReportView;
using TenTec.Windows.iGridLib;
using Translator = Dalratra.Classes.ProgramLanguage;
namespace Dalratra.Forms.Reports
{
    public partial class ItemActivityReportXtra : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Sets the caller's dblItemBalance to Functions.Ratio of ItemBalance and
        /// dblWholeItemsValue. A zero result adds no row. Otherwise it adds one row: the sign picks
        /// the column, and the magnitude is stored there and in positiveRatio or negativeRatio. For
        /// example, -0.25 writes 0.25 to the second column and sets negativeRatio to 0.25.
        /// </summary>
        private void WriteRatioRow(string strItemUnq, ReportGrid grdOnTop, ref double dblItemBalance, double dblWholeItemsValue)
        {
            dblItemBalance = Functions.Ratio(ItemBalance(strItemUnq), dblWholeItemsValue);
            if (dblItemBalance == 0)
            {
                // The caller still receives the zero through the ref parameter, so it can tell
                // that no row was written.
                return;
            }
            iGRow row = grdOnTop.Rows.Add();
            row.Cells[StringTable.StringTable.GetString2(25644)].Value = Functions.GetString(string.Concat(StringTable.StringTable.GetString2(772220), strItemUnq, StringTable.StringTable.GetString2(1378)), DataAccessingType.StringValue);
            iGCell cellDebitValue = row.Cells[StringTable.StringTable.GetString2(31634)];
            iGCell cellCreditValue = row.Cells[StringTable.StringTable.GetString2(420694)];
            iGCell cellBalance = row.Cells[StringTable.StringTable.GetString2(12624)];
            // The same translated term fills all three value cells, so the row never shows stale
            // or empty amounts.
            string zero = Translator.Term(StringTable.StringTable.GetString2(312116));
            cellBalance.Value = zero;
            cellCreditValue.Value = zero;
            cellDebitValue.Value = zero;
            if (dblItemBalance > 0)
            {
                row.Cells[StringTable.StringTable.GetString2(381158)].Value = dblItemBalance;
                positiveRatio = dblItemBalance;
            }
            else
            {
                row.Cells[StringTable.StringTable.GetString2(381172)].Value = -dblItemBalance;
                negativeRatio = -dblItemBalance;
            }
            // This overwrites the balance cell set above, so the row ends with this second term in
            // its balance column.
            row.Cells[StringTable.StringTable.GetString2(12624)].Value = Translator.Term(StringTable.StringTable.GetString2(298468));
        }
        private string BuildTitle()
        {
            // BuildWhereClause(true) returns only the report period, so the title is empty
            // whenever no date condition is set.
            string ItemManuftrStatement = BuildWhereClause(true);
            if (ItemManuftrStatement.Length > 0)
            {
                return string.Concat(StringTable.StringTable.GetString2(8702), ItemManuftrStatement);
            }
            return "";
        }
        private void MltProdGrd_LvlChgd(ObdavoReportGrid sender)
        {
            // The detail grid is prepared before the footer totals are added, because the totals
            // are built on top of the prepared grid.
            PrepareGrid(sender.Details);
            AddFooterTotals();
        }
        private void OnResetClicked(object sender, System.EventArgs e)
        {
            // Only the warehouse filter is cleared. The item, customer and text searches keep
            // their values for the requirement check below.
            warehouseFilter.Value = "";
            UpdateSearchRequirement();
        }
        private void HandleNoActionOne(object sender, System.EventArgs e)
        {
        }
        private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any free-text filter forces this field and check box on and shows the matching
            // detail column, so the filtered value stays visible.
            if (textFilter.Text.Length > 0)
            {
                ChkFields[StringTable.StringTable.GetString2(381302)].Checked = true;
                CheckBoxes[StringTable.StringTable.GetString2(381342)].Checked = true;
                ReportGrid.Details.Cols[StringTable.StringTable.GetString2(381302)].Visible = true;
            }
            // The footer list is emptied first because MltProdGrd_LvlChgd adds the totals again at
            // the end of this handler.
            FooterItems.Clear();
            hasSelection = CheckBoxes[StringTable.StringTable.GetString2(24972)].Checked;
            Functions.ExcuteThis(StringTable.StringTable.GetString2(420082));
            hasExtraFields = ExtraFields.Length > 0;
            extraFieldsStatement = GetExtraFielsStatement(CreateDefaultItems());
            // The condition reduces to "first indexer false and second true". Only that
            // combination takes the first string; every other combination takes the second.
            Functions.ExcuteThis(string.Concat(StringTable.StringTable.GetString2(415066), !(this[StringTable.StringTable.GetString2(129650)] || !this[StringTable.StringTable.GetString2(415212)]) ? StringTable.StringTable.GetString2(415242) : StringTable.StringTable.GetString2(313854), StringTable.StringTable.GetString2(772346)));
            // The rebuild runs last, after the selection flag, the extra-field state and both
            // executed statements are in place.
            MltProdGrd_LvlChgd(ReportGrid);
        }
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            TabPanel.IsExpand = true;
            // A non-empty LoadCurrentGuide is placed in the customer search, and the report is
            // built at once without waiting for user input.
            if (LoadCurrentGuide.Length > 0)
            {
                CustomerSearch.Value = LoadCurrentGuide;
                MltProdGrd_LvlChgd(ReportGrid);
            }
            // The two search boxes are registered only after the optional initial build above.
            AddReloadControl(ItemSearch);
            AddReloadControl(CustomerSearch);
        }
        private void UpdateSearchRequirement()
        {
            // The customer search becomes mandatory only when both the item search and the text
            // filter are empty. Filling either one lifts the requirement.
            CustomerSearch.IsNeeded = ItemSearch.IsEmpty && Functions.NoText(textFilter.Text);
        }
        private void HandleNoActionTwo(object sender, System.EventArgs e)
        {
        }
        private void RegisterSearchCards(object sender, System.EventArgs e)
        {
            // Seven Category search fields are registered here, plus one AgentsCards search field
            // and one text field. Each of the nine keys is also replaced in BuildSearchText.
            AddFieldWithCardType(StringTable.StringTable.GetString2(772472), StringTable.StringTable.GetString2(60344), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(772506), StringTable.StringTable.GetString2(60188), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(772540), StringTable.StringTable.GetString2(60032), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(772574), StringTable.StringTable.GetString2(59876), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(772608), StringTable.StringTable.GetString2(59720), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(772642), StringTable.StringTable.GetString2(220770), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(772668), StringTable.StringTable.GetString2(220606), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(772694), StringTable.StringTable.GetString2(79876), ValueType.Search, 0, ICardType.AgentsCards);
            AddField2(StringTable.StringTable.GetString2(418472), StringTable.StringTable.GetString2(61952), ValueType.Text);
        }
        private string BuildSearchText()
        {
            // The condition text is only rewritten when it is non-empty. Each replacement swaps a
            // field key registered in RegisterSearchCards for another string-table text.
            string searchText = GetConditionText(0);
            if (searchText.Length > 0)
            {
                searchText = searchText.Replace(StringTable.StringTable.GetString2(772642), StringTable.StringTable.GetString2(562936));
                searchText = searchText.Replace(StringTable.StringTable.GetString2(772668), StringTable.StringTable.GetString2(562978));
                searchText = searchText.Replace(StringTable.StringTable.GetString2(772472), StringTable.StringTable.GetString2(11760));
                searchText = searchText.Replace(StringTable.StringTable.GetString2(772506), StringTable.StringTable.GetString2(30010));
                searchText = searchText.Replace(StringTable.StringTable.GetString2(772540), StringTable.StringTable.GetString2(30060));
                searchText = searchText.Replace(StringTable.StringTable.GetString2(772574), StringTable.StringTable.GetString2(30110));
                searchText = searchText.Replace(StringTable.StringTable.GetString2(772608), StringTable.StringTable.GetString2(30160));
                searchText = searchText.Replace(StringTable.StringTable.GetString2(418472), StringTable.StringTable.GetString2(61930));
                searchText = searchText.Replace(StringTable.StringTable.GetString2(772694), StringTable.StringTable.GetString2(79848));
            }
            return searchText;
        }
        protected override void Dispose(bool disposing)
        {
            // components may be null, so it is disposed only when present and only on an explicit
            // dispose. The base class is always disposed afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // The movement query's extra condition, read by BuildTitle (with the report period), ItemBalance (without it: it bounds
        // the dates itself) and the item list of ItemActivityReport.Dalratra.cs.
        private string BuildWhereClause(bool withPeriod)
        {
            // The period is FinalReport's date condition; the search boxes' columns are not shown anywhere, so they add nothing here.
            return withPeriod ? DateCondition : "";
        }
    }
}
