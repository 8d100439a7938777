/*
 * Fills a report grid with the detail rows of one source record and builds a label from three
 * option check boxes. FillStatementRows2 loads the detail rows for the given source row, adds one
 * grid row per detail row, and keeps a running balance in the runningTotal field, which persists
 * between calls. Amounts are shown either as stored or divided by NmbRate.Number, depending on
 * whether the row's currency matches SrhCurrency.Value. GetOptionsLabel joins text for the checked
 * options.
 */
using System;
using Metadata.Classes;
using System.Data;
using Microsoft.Office.Interop.Excel;
using Dalratra.Classes;
using Dalratra.Classes.AccountActions;
using Dalratra.Controls.ViewData.ObdavoReportView;
using Dalratra.Controls.ViewData.ObdavoReportView.targets;
using Dalratra.Forms.Inherits;
using Xtra.Globale;
using Xtra.Globale.Permissions;
using Dalratra.Properties;
using Registration.Classes;
using Calsatra;
using Calsatra.Classes;
using Translate.Properties;
using TenTec.Windows.iGridLib;
using CheckBox = System.Windows.Forms.CheckBox;
using Localization = Dalratra.Forms.Inherits.Localization;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementNew : FrmMainReport
    {
        /// <summary>
        /// Filter added to the lookup text when non-empty. It must not be null, because its Length
        /// is read directly.
        /// </summary>
        string agentAccount;
        /// <summary>
        /// Running balance shared across every call of FillStatementRows2. Nothing here resets it,
        /// so it carries on from whatever value the previous rows or calls left.
        /// </summary>
        double runningTotal;
        /// <summary>
        /// Adds one grid row per detail row loaded for the source row. Values that belong to the
        /// source row (date and the paired labels) are repeated on each of its detail rows.
        /// </summary>
        void FillStatementRows2(System.Data.DataRow row, ReportGrid rg)
        {
            // Lookup text built from fixed string-table pieces around the source row's value. It
            // is passed to Functions.GetTable to fetch the detail rows.
            string demoParams = string.Concat(StringTable.StringTable.GetString2(1558788), Functions.CString(row[StringTable.StringTable.GetString2(236654)]), StringTable.StringTable.GetString2(1378));
            // With an account set, the lookup text gets the extra piece and the account value
            // before its closing piece.
            if (agentAccount.Length > 0)
            {
                demoParams = string.Concat(new string[] { StringTable.StringTable.GetString2(1558788), Functions.CString(row[StringTable.StringTable.GetString2(236654)]), StringTable.StringTable.GetString2(1558868), agentAccount, StringTable.StringTable.GetString2(1378) });
            }
            foreach (System.Data.DataRow dataRow in Functions.GetTable(demoParams, DataAccessingType.Default).Rows)
            {
                iGRow repRow = rg.Rows.Add();
                // The balance moves by the raw first amount minus the raw second amount, before
                // any currency conversion. For example, 100 and 40 add 60 to the balance, even if
                // the displayed cells are converted.
                runningTotal += Functions.CNumber(dataRow[StringTable.StringTable.GetString2(12478)]) - Functions.CNumber(dataRow[StringTable.StringTable.GetString2(12514)]);
                // Tagged on the first cell so later handling of the row can find its source,
                // account and source type. The tag is skipped when the grid has no columns,
                // because Cells[0] would not exist.
                MvInfo info = default(MvInfo);
                info.Type = SourceType.Bond;
                info.SourceGuide = Functions.CString(row[StringTable.StringTable.GetString2(236654)]);
                info.AccountGuide = Functions.CString(dataRow[StringTable.StringTable.GetString2(83526)]);
                info.SourceTypeGuide = Functions.CString(row[StringTable.StringTable.GetString2(1558912)]);
                if (rg.Cols.Count > 0)
                    repRow.Cells[0].Tag = info;
                double val;
                if (dataRow[StringTable.StringTable.GetString2(12478)] != null && rg.Cols.KeyExists(StringTable.StringTable.GetString2(12478)))
                {
                    // When the row's currency equals the selected currency, the value is read from
                    // a separate column and shown unchanged.
                    if (Functions.CString(dataRow[StringTable.StringTable.GetString2(11784)]) == SrhCurrency.Value)
                    {
                        iGCell cell = repRow.Cells[StringTable.StringTable.GetString2(12478)];
                        val = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(12492)]);
                        cell.Value = val.ToString(DatabaseProperties.ValuesFormat);
                    }
                    else
                    {
                        iGCell cell = repRow.Cells[StringTable.StringTable.GetString2(12478)];
                        // Other currencies divide the raw amount by the rate. For example, 500
                        // with a rate of 2 shows 250.
                        val = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(12478)]) / NmbRate.Number;
                        cell.Value = val.ToString(DatabaseProperties.ValuesFormat);
                    }
                }
                if (dataRow[StringTable.StringTable.GetString2(12514)] != null && rg.Cols.KeyExists(StringTable.StringTable.GetString2(12514)))
                {
                    // Uses the same currency rule as the first amount, with its own paired column.
                    if (Functions.CString(dataRow[StringTable.StringTable.GetString2(11784)]) == SrhCurrency.Value)
                    {
                        iGCell cell = repRow.Cells[StringTable.StringTable.GetString2(12514)];
                        val = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(12530)]);
                        cell.Value = val.ToString(DatabaseProperties.ValuesFormat);
                    }
                    else
                    {
                        iGCell cell = repRow.Cells[StringTable.StringTable.GetString2(12514)];
                        val = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(12514)]) / NmbRate.Number;
                        cell.Value = val.ToString(DatabaseProperties.ValuesFormat);
                    }
                }
                if (rg.Cols.KeyExists(StringTable.StringTable.GetString2(284340)))
                {
                    repRow.Cells[StringTable.StringTable.GetString2(284340)].Value = Functions.CString(dataRow[StringTable.StringTable.GetString2(13206)]);
                }
                if (rg.Cols.KeyExists(StringTable.StringTable.GetString2(31618)))
                {
                    iGCell cell = repRow.Cells[StringTable.StringTable.GetString2(31618)];
                    // The date comes from the source row, so every detail row of one source shows
                    // the same date.
                    DateTime date = Convert.ToDateTime(row[StringTable.StringTable.GetString2(31618)]);
                    cell.Value = date.ToString(DatabaseProperties.DateFormat);
                }
                if (rg.Cols.KeyExists(StringTable.StringTable.GetString2(33276)))
                {
                    // Shows the balance after this row has been added, so the last row of the grid
                    // holds the total so far.
                    repRow.Cells[StringTable.StringTable.GetString2(33276)].Value = runningTotal.ToString(DatabaseProperties.ValuesFormat);
                }
                if (rg.Cols.KeyExists(StringTable.StringTable.GetString2(36596)) && row[StringTable.StringTable.GetString2(302870)] != null)
                {
                    // Each of these label cells joins two fields of the source row around the same
                    // separator string.
                    repRow.Cells[StringTable.StringTable.GetString2(36596)].Value = string.Concat(Functions.CString(row[StringTable.StringTable.GetString2(302870)]), StringTable.StringTable.GetString2(11890), Functions.CString(row[StringTable.StringTable.GetString2(182958)]));
                }
                if (rg.Cols.KeyExists(StringTable.StringTable.GetString2(30210)) && row[StringTable.StringTable.GetString2(302734)] != null)
                {
                    repRow.Cells[StringTable.StringTable.GetString2(30210)].Value = string.Concat(Functions.CString(row[StringTable.StringTable.GetString2(302734)]), StringTable.StringTable.GetString2(11890), Functions.CString(row[StringTable.StringTable.GetString2(302802)]));
                }
                if (rg.Cols.KeyExists(StringTable.StringTable.GetString2(36484)) && row[StringTable.StringTable.GetString2(302924)] != null)
                {
                    repRow.Cells[StringTable.StringTable.GetString2(36484)].Value = string.Concat(Functions.CString(row[StringTable.StringTable.GetString2(302924)]), StringTable.StringTable.GetString2(11890), Functions.CString(row[StringTable.StringTable.GetString2(302974)]));
                }
                if (rg.Cols.KeyExists(StringTable.StringTable.GetString2(173422)))
                {
                    // Falls back to a translated default text when the source row's field is null.
                    if (row[StringTable.StringTable.GetString2(236250)] == null)
                        repRow.Cells[StringTable.StringTable.GetString2(173422)].Value = Translator.Term(StringTable.StringTable.GetString2(592436));
                    else
                        repRow.Cells[StringTable.StringTable.GetString2(173422)].Value = Functions.CString(row[StringTable.StringTable.GetString2(236250)]);
                }
            }
        }
        /// <summary>
        /// Returns an empty label when all three options are checked, since that means no
        /// restriction. Otherwise it returns the text for each checked option, in a fixed order,
        /// joined by a separator. For example, with the first and third checked the result is piece
        /// one, separator, piece three. With none checked it is also empty.
        /// </summary>
        string GetOptionsLabel()
        {
            string zRemark = "";
            if (ChkOptions[StringTable.StringTable.GetString2(131018)].Checked && ChkOptions[StringTable.StringTable.GetString2(131030)].Checked && ChkOptions[StringTable.StringTable.GetString2(131050)].Checked)
            {
                zRemark = "";
            }
            else
            {
                if (ChkOptions[StringTable.StringTable.GetString2(131018)].Checked)
                    zRemark = StringTable.StringTable.GetString2(1562180);
                if (ChkOptions[StringTable.StringTable.GetString2(131030)].Checked)
                {
                    // A separator is added only when earlier text exists, so the label never
                    // starts with one.
                    if (zRemark.Length > 0)
                        zRemark = string.Concat(zRemark, StringTable.StringTable.GetString2(130158));
                    zRemark += StringTable.StringTable.GetString2(1562206);
                }
                if (ChkOptions[StringTable.StringTable.GetString2(131050)].Checked)
                {
                    if (zRemark.Length > 0)
                        zRemark = string.Concat(zRemark, StringTable.StringTable.GetString2(130158));
                    zRemark += StringTable.StringTable.GetString2(1562232);
                }
            }
            return zRemark;
        }
    }
}
