/*
 * Appends one statement grid row for each entry line that is posted to the agent account under the
 * given source document, has Type 0 and has bHide set to 0. Each added row adds to runningTotal, a
 * field that this method never resets, so the balance carries over from one call to the next in
 * the order sources are passed in. A column is filled only when the grid's Text contains that
 * column's key. Amounts in a currency other than the selected one are divided by NmbRate.Number.
 * Both values placed in the query go through EscapeSqlValue first.
 */
using System;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;
using Dalratra.Controls.ViewData;
using Dalratra.Controls;
using Dalratra.Classes;
using System.Data;
using FastReport;
using TenTec.Windows.iGridLib;
using StaticClasses;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementNew : FrmMainReport
    {
        private static string EscapeSqlValue(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal; for
            // example O'Brien becomes O''Brien, and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        private void FillStatementRows(DataRow source, ObdavoReportView.ReportGrid gr)
        {
            // An empty agentAccount skips the query entirely, so no rows are added and
            // runningTotal keeps its value.
            if (agentAccount.Length > 0)
            {
                // Select SOURCE Moves
                foreach (DataRow dr in Functions.GetTable(string.Concat(new string[] { "Select * From [:DbName].[dbo].Mv000 Where Type = 0 and [ParentGUID] = '", EscapeSqlValue(Functions.CString(source["GUID"])), "' and [AccountGUID] = '", EscapeSqlValue(agentAccount), "' and [bHide] = 0" }), DataAccessingType.LINQ).Rows)
                {
                    DataRow res = dr;
                    // The row is added before any cell is set, so each matching line gets a row
                    // even if none of its columns are present in the grid.
                    TenTec.Windows.iGridLib.iGRow row = gr.Rows.Add();

                    MvInfo info = new MvInfo();
                    info.Type = SourceType.Entry;
                    info.SourceGuide = Functions.CString(source["GUID"]);
                    info.AccountGuide = Functions.CString(res["AccountGUID"]);
                    info.SourceTypeGuide = Functions.CString(source["TypeGUID"]); ;

                    // Column 0 holds an MvInfo object rather than display text; it links the row
                    // back to its source document, type and account.
                    if (gr.Text.Length > 0)
                        row.Cells[0].Value = info;

                    // The balance uses the stored amounts before any currency division. For
                    // example, a total of 100 with Equation 50 and AddToDep 20 becomes 130.
                    runningTotal += Functions.CNumber(res["Equation"]) - Functions.CNumber(res["AddToDep"]);

                    if (res["Equation"] != null && gr.Text.Contains("Equation"))
                    {
                        // A line in the selected currency is shown as stored. Any other currency
                        // is divided by the rate, so 300 at a rate of 3 shows as 100.
                        if (Functions.CString(res["CurrencyGUID"]).IsEqualTo(SrhCurrency.Value))
                        {
                            TenTec.Windows.iGridLib.iGCell cell = row.Cells["Equation"];

                            double qTemp = Functions.CNumber(res["Equation"]);
                            cell.Value = qTemp.ToString(DatabaseProperties.ValuesFormat);
                        }
                        else
                        {
                            TenTec.Windows.iGridLib.iGCell cell = row.Cells["Equation"];

                            double qTemp = (Functions.CNumber(res["Equation"]) / NmbRate.Number);
                            cell.Value = qTemp.ToString(DatabaseProperties.ValuesFormat);
                        }
                    }

                    if (res["AddToDep"] != null && gr.Text.Contains("AddToDep"))
                    {
                        if (Functions.CString(res["CurrencyGUID"]).IsEqualTo(SrhCurrency.Value))
                        {
                            TenTec.Windows.iGridLib.iGCell cell = row.Cells["AddToDep"];

                            double qTemp = Functions.CNumber(res["AddToDep"]);
                            cell.Value = qTemp.ToString(DatabaseProperties.ValuesFormat);
                        }
                        else
                        {
                            TenTec.Windows.iGridLib.iGCell cell = row.Cells["AddToDep"];

                            double qTemp = (Functions.CNumber(res["AddToDep"]) / NmbRate.Number);
                            cell.Value = qTemp.ToString(DatabaseProperties.ValuesFormat);
                        }
                    }

                    if (gr.Text.Contains("NameForStatment"))
                        row.Cells["NameForStatment"].Value = Functions.CString(res["NameForStatment"]);


                    if (gr.Text.Contains("ValueDate"))
                    {
                        TenTec.Windows.iGridLib.iGCell cell = row.Cells["ValueDate"];

                        // The date comes from the source document, not from the line, so every row
                        // of one source shows the same date.
                        DateTime qTemp = Convert.ToDateTime(source["ValueDate"]);
                        cell.Value = qTemp.ToString(DatabaseProperties.DateFormat);
                    }


                    if (gr.Text.Contains("MoneyTotal"))
                    {
                        // Shows the balance after this line has been added, not before it.
                        row.Cells["MoneyTotal"].Value = runningTotal.ToString(DatabaseProperties.ValuesFormat);
                    }

                    // The UpdateUserData and PostUserData keys are removed first, because both
                    // contain "UserData" and would otherwise turn on this column by themselves.
                    if (gr.Text.Replace("UpdateUserData", "").Replace("PostUserData", "").Contains("UserData") && source["CreateUserGUID"] != null)
                    {
                        row.Cells["UserData"].Value = string.Concat(
                            Functions.CString(source["CreateUserGUID"]),
                            " - ",
                            Functions.CString(source["InsertTime"])
                            );

                    }

                    if (gr.Text.Contains("UpdateUserData") && source["UpdateUserGUID"] != null)
                    {
                        row.Cells["UpdateUserData"].Value = string.Concat(
                            Functions.CString(source["UpdateUserGUID"]),
                            " - ",
                            Functions.CString(source["UpdateTime"])
                            );
                    }

                    if (gr.Text.Contains("PostUserData") && source["PostUserGUID"] != null)
                    {
                        row.Cells["PostUserData"].Value = string.Concat(
                            Functions.CString(source["PostUserGUID"]),
                            " - ",
                            Functions.CString(source["PostTime"])
                            );
                    }

                    if (gr.Text.Contains("Notes"))
                    {
                        // A null note shows the translated "Empty" term instead of a blank cell.
                        if (source["Notes"] == null)
                            row.Cells["Notes"].Value = Translator.Term("Empty");
                        else
                            row.Cells["Notes"].Value = Functions.CString(source["Notes"]);
                    }


                }
            }
        }
    }
}
