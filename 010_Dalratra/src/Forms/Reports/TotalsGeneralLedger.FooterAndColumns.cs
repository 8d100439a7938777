/*
 * Turns the form's search options into report state, header lines and a grouped detail grid, then
 * copies detail values into footer rows. LoadReport reads currency, rate and checkbox options,
 * adds one header line per filled search, and calls BuildColumns. BuildColumns clears the detail
 * rows, sets grouping, and adds rows either for one account or for each account a balance query
 * returns. BuildTotals reads the detail rows, so it has values to copy only after BuildColumns has
 * filled them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports
{
    public partial class TotalsGeneralLedger : FinalReport
    {
        private void BuildTotals()
        {
            // Each detail row passes its two text cells and four numeric cells to AddValues, with
            // the last two numbers always zero.
            var ns = new Classes.String2Double6Collection();
            foreach (iGRow row in ReportGrid.Details.Rows)
            {
                ns.AddValues(row.Cells[StringTable.StringTable.GetString2(777784)].Value, row.Cells[StringTable.StringTable.GetString2(12672)].Value,
                    row.Cells[StringTable.StringTable.GetString2(12478)].Value, row.Cells[StringTable.StringTable.GetString2(12514)].Value,
                    row.Cells[StringTable.StringTable.GetString2(12492)].Value, row.Cells[StringTable.StringTable.GetString2(12530)].Value, 0, 0);
            }

            // Six footer columns: two text columns without a format, then four numeric columns
            // using the database values format. The third and fourth take their captions from
            // different string keys than their own keys.
            ReportGrid.Footer.AddColumn(StringTable.StringTable.GetString2(502740), StringTable.StringTable.GetString2(502740), 120);
            ReportGrid.Footer.AddColumn(StringTable.StringTable.GetString2(30860), StringTable.StringTable.GetString2(30860), 120);
            ReportGrid.Footer.AddColumn(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(176228), 120, DatabaseProperties.ValuesFormat);
            ReportGrid.Footer.AddColumn(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(176284), 120, DatabaseProperties.ValuesFormat);
            ReportGrid.Footer.AddColumn(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(12478), 120, DatabaseProperties.ValuesFormat);
            ReportGrid.Footer.AddColumn(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(12514), 120, DatabaseProperties.ValuesFormat);

            // The first footer row is a heading row holding the translated terms. Its third and
            // fourth value columns use the caption keys, so the heading matches the column
            // captions.
            TenTec.Windows.iGridLib.iGRow footer = ReportGrid.Footer.Rows.Add();

            footer.Cells[StringTable.StringTable.GetString2(502740)].Value = Term(StringTable.StringTable.GetString2(502740));
            footer.Cells[StringTable.StringTable.GetString2(30860)].Value = Term(StringTable.StringTable.GetString2(30860));
            footer.Cells[StringTable.StringTable.GetString2(12478)].Value = Term(StringTable.StringTable.GetString2(12478));
            footer.Cells[StringTable.StringTable.GetString2(12514)].Value = Term(StringTable.StringTable.GetString2(12514));
            footer.Cells[StringTable.StringTable.GetString2(12492)].Value = Term(StringTable.StringTable.GetString2(176228));
            footer.Cells[StringTable.StringTable.GetString2(12530)].Value = Term(StringTable.StringTable.GetString2(176284));
            
            // Each collection entry adds one footer row. Number1 to Number4 go back into the same
            // column keys they were read from, so column order stays consistent with AddValues.
            foreach (String2Double6 s in ns)
            {
                footer = ReportGrid.Footer.Rows.Add();
                footer.Cells[StringTable.StringTable.GetString2(502740)].Value = s.Text1;
                footer.Cells[StringTable.StringTable.GetString2(30860)].Value = s.Text2;
                footer.Cells[StringTable.StringTable.GetString2(12478)].Value = s.Number1;
                footer.Cells[StringTable.StringTable.GetString2(12514)].Value = s.Number2;
                footer.Cells[StringTable.StringTable.GetString2(12492)].Value = s.Number3;
                footer.Cells[StringTable.StringTable.GetString2(12530)].Value = s.Number4;
            }
        }
        private void AddFilterConditions()
        {   // الشروط
            // Date headers come first. Each filled search then adds one line, formed as its label,
            // a separator string and its displayed text, in the order checked here.
            AddDateHeaders(true);
            if (LevelSearch.Value.Length > 0) AddHeaderText2(0, accountLabel.Text + StringTable.StringTable.GetString2(236232) + LevelSearch.Text);
            if (AccountSearch.Value.Length > 0) AddHeaderText2(0, costCenterLabel.Text + StringTable.StringTable.GetString2(236232) + AccountSearch.Text);
            if (ProjectSearch.Value.Length > 0) AddHeaderText2(0, ProjectSearch.Caption + StringTable.StringTable.GetString2(236232) + ProjectSearch.Text);
            if (BranchSearch.Value.Length > 0) AddHeaderText2(0, BranchSearch.Caption + StringTable.StringTable.GetString2(236232) + BranchSearch.Text);
            if (IW997DaargY.Value.Length > 0) AddHeaderText2(0, IW997DaargY.Caption + StringTable.StringTable.GetString2(236232) + IW997DaargY.Text);
        }
        private string Title {
          // The title is translated only while it is empty and is then kept in the field, so later
          // reads reuse it.
          get { if (title.Length == 0) title = Translator.Term(StringTable.StringTable.GetString2(592436)); return title; } }
        private string CostCenterFilter {
          // Gives an empty string when no account search value is set. Otherwise it gives the
          // condition that DatabaseValues.CostCenterCondition builds for that value.
          get { string result = ""; if (AccountSearch.Value.Length > 0) { result = Classes.DatabaseValues.CostCenterCondition(AccountSearch.Value, StringTable.StringTable.GetString2(30210)); } return result; } }
        private List<TowStringsValue> ExtraValues {
          // Each read returns a new, empty list.
          get { List<TowStringsValue> rec = new List<TowStringsValue>(); return rec; } }
        private void LoadReport(ObdavoReportGrid report)
        {
            // Opening balances are included only when the chosen currency equals the default
            // currency, ignoring letter case.
            IncludeOpenBalances = CurrencySearch2.Value.ToUpper() == DatabaseProperties.DefaultCurrency.ToUpper();
            ratesByDate = CheckBoxes[StringTable.StringTable.GetString2(129522)].Checked;
            AddFilterConditions();
            // ExchangeRate is parsed from the amount field's text, while BuildColumns reads the
            // field's Value for the grid rate.
            ExchangeRate = Classes.EnCoding.Val(AmountField.Text);
            BuildColumns(report);
        }
        private void BuildColumns(ObdavoReportGrid report)
        {
            report.Details.Rows.Clear();
            IsSummaryOnly = CheckBoxes[StringTable.StringTable.GetString2(631904)].Checked;

            // The KeyExists guard stops a repeated load from adding this hidden column a second
            // time.
            if (!report.Details.Cols.KeyExists(StringTable.StringTable.GetString2(180074)))
            {
                report.Details.Cols.Add(StringTable.StringTable.GetString2(180074), "");
                report.Details.Cols[StringTable.StringTable.GetString2(180074)].Visible = false;
            }

            // && binds tighter than ||. Grouping is added when the balance value is longer than
            // five characters, or when a level is chosen and that account has child accounts. It
            // applies only if the group column exists.
            if (balanceSearch.Value.Length > 5 ||
              LevelSearch.Value.Length > 0 && Classes.DatabaseValues.AccountSonsCount(LevelSearch.Value) > 0) { if (report.Details.Cols.KeyExists(StringTable.StringTable.GetString2(12554))) report.Details.GroupObject.Add(StringTable.StringTable.GetString2(12554)); }
            else
            {
                // In the other case the group box is shown, but not in summary mode.
                if (!IsSummaryOnly) report.Details.GroupBox.Visible = true;
            }

            // Summary mode makes sure the 200-wide column exists and groups the rows by it.
            if (IsSummaryOnly) { if (!report.Details.Cols.KeyExists(StringTable.StringTable.GetString2(12672))) report.AddCol(StringTable.StringTable.GetString2(12672), Translator.Term(StringTable.StringTable.GetString2(251490)), 200); report.Details.GroupObject.Add(StringTable.StringTable.GetString2(12672)); }
            if (balanceSearch.Value.Length > 5)
            {
                // Single quotes in the value are doubled before it is joined into the SQL text.
                // Each row read then adds the rows for one account.
                string sql = StringTable.StringTable.GetString2(778530) + balanceSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(1378);
                TBReader reader = Functions.GetTBReader(sql, DataAccessingType.Sql);
                while (reader.Read()) AddAccountRows(reader.GetString(StringTable.StringTable.GetString2(83526)), report, "", "");
            }
            else AddAccountRows(Functions.NoText(LevelSearch.Value) ? AccountSearch.Value : LevelSearch.Value, report, "", "");

            // The recalculation rate is zero in summary mode, otherwise the amount field's value.
            // Grouping runs last, after all rows and widths are in place.
            report.Details.SetColsWidth(); report.Details.RecalcCol.Rate = CheckBoxes[StringTable.StringTable.GetString2(631904)].Checked ? 0d : AmountField.Value; report.Group();
        }
        private string GetTitle(bool value) {
          // Delegates to BuildFilter, always passing true as its second argument.
          return BuildFilter(value, true); }

        // The one search the header and the condition read that the designer does not create; not on the form, it stays empty.
        private Dalratra.Controls.EnterDataXtra.XtrSearchData IW997DaargY = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
    }
}
