/*
 * Builds an agent account statement in a report grid and lays out its print header. BuildReport
 * sets up the columns and clears the detail grid, then LoadStatementRows fills it. When closed
 * accounts are included, a from-date is set and an account is chosen, the first row is an opening
 * balance computed up to that date. Each data record is then written by one of three fill methods,
 * picked by which description column has text. Grid building and header printing are separate
 * event handlers that read the same filter controls.
 */
using System;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.ViewData;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementNew : Dalratra.Forms.Inherits.FrmMainReport
    {
        /// <summary>
        /// Adds a lavender opening-balance row only when the balance is nonzero; a zero balance
        /// adds no row.
        /// </summary>
        private void AddBalanceRows(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid g)
        {
            // Computes the balance in the chosen currency at the entered rate up to the from-date,
            // and stores it in the shared runningTotal field.
            runningTotal = Dalratra.Classes.DatabaseValues.AccountBalance(agentAccount, SrhCurrency.Value, NmbRate.Number, 0d, EDFDate.DateValue);
            if (runningTotal != 0d)
            {
                // The amount cells are filled once, on the first of Debit, Credit or Balance met,
                // even though the loop visits all three.
                bool HasNote = false;
                iGRow row = g.Rows.Add();
                row.BackColor = Color.Lavender;
                foreach (iGCol col in g.Cols)
                {
                    string Key = col.Key;
                    if (Key != null)
                    {
                        if (Key == "Debit" || Key == "Credit" || Key == "Balance")
                        {
                            if (!HasNote)
                            {
                                HasNote = true;
                                // For a balance of 250, Debit and Balance both show 250. For -250,
                                // Credit shows 250 and Balance shows -250. Each cell is written
                                // only if its column exists.
                                if (runningTotal > 0d && g.Cols.KeyExists("Debit"))
                                {
                                    row.Cells["Debit"].Value = runningTotal.ToString(DatabaseProperties.ValuesFormat);
                                }
                                if (runningTotal < 0d && g.Cols.KeyExists("Credit"))
                                {
                                    iGCell cell = row.Cells["Credit"];
                                    double num = -runningTotal;
                                    cell.Value = num.ToString(DatabaseProperties.ValuesFormat);
                                }
                                if (g.Cols.KeyExists("Balance"))
                                {
                                    row.Cells["Balance"].Value = runningTotal.ToString(DatabaseProperties.ValuesFormat);
                                }
                            }
                            continue;
                        }
                        if (Key == "Description")
                        {
                            iGCell cell = row.Cells[col.Key];
                            DateTime? eDFDate = EDFDate.DateValue;
                            // Value is read without a check; LoadStatementRows calls this method
                            // only when the from-date has a value.
                            DateTime dt = eDFDate.Value;
                            cell.Value = dt.ToString(DatabaseProperties.DateFormat);
                            continue;
                        }
                        if (Key == "Notes")
                        {
                            row.Cells[col.Key].Value = Translator.Term("Notes");
                        }
                    }
                }
            }
        }

        private void LoadStatementRows(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid g)
        {
            // Both includeClosedAccounts and a non-empty agentAccount are needed, as well as a
            // from-date, before the balance row is tried.
            if (includeClosedAccounts && EDFDate.DateValue.HasValue && agentAccount.Length > 0)
            {
                AddBalanceRows(g);
            }
            System.Data.DataTable StateData = GetReportData();
            // With no records the progress bar is never shown, but any balance row added above
            // stays in the grid.
            if (StateData.Rows.Count == 0)
            {
                return;
            }
            progressBar.Visible = true;
            progressBar.Value = 0;
            progressBar.Maximum = StateData.Rows.Count;
            foreach (System.Data.DataRow R in StateData.Rows)
            {
                iGRow row;
                // Once the grid holds any row, a short hidden spacer row in the highlight colour
                // goes before each record. The first record gets a spacer only if a balance row
                // was added.
                if (g.Rows.Count > 0)
                {
                    row = g.Rows.Add();
                    row.Visible = false;
                    row.Height = 10;
                    row.Visible = false;
                    row.BackColor = RowHighlightColor;
                    row.TreeButton = iGTreeButtonState.Hidden;
                }
                // DescLanguage1 text takes priority over DescLanguage2; records with neither go to
                // FillStatementRows.
                if (!Dalratra.Classes.Functions.NoText(R["DescLanguage1"]))
                {
                    PopulateStatementGrid(R, g);
                }
                else if (!Dalratra.Classes.Functions.NoText(R["DescLanguage2"]))
                {
                    FillStatementRows2(R, g);
                }
                else
                {
                    FillStatementRows(R, g);
                }
                // Maximum equals the record count, so after the last record the bar is full.
                progressBar.Value = progressBar.Value + 1;
                System.Threading.Thread.Sleep(10);
            }
            progressBar.Visible = false;
        }

        private void BuildReport()
        {
            BuildWhereClause();
            // RowHighlightColor must be set before LoadStatementRows, because the spacer rows use
            // it.
            RowHighlightColor = MyFn.GetObdavoPanel(obdavoPanel1).BackColor;
            LoadCols(reportGrid);
            if (reportGrid.Details.Cols.KeyExists("Notes"))
                reportGrid.Details.Cols["Notes"].Width = 200;
            reportGrid.Details.TreeLines.Visible = true;
            // Clearing the rows first means the spacer check in LoadStatementRows sees only rows
            // from this run.
            reportGrid.Details.Rows.Clear();
            LoadStatementRows(reportGrid.Details);
        }

        private void HandleReportLoad(object sender, EventArgs e)
        {
            BuildReport();
        }

        /// <summary>
        /// The title is centred. Each filter line goes on the near side only when its text is
        /// non-empty, and dates go on the far side only when set. Controls added earlier are
        /// cleared first, so repeated printing does not duplicate lines.
        /// </summary>
        private void HandlePrintHeaders(object sender, EventArgs e)
        {
            reportView.ClearMyControls();
            System.Drawing.Font font = new System.Drawing.Font(Font.Name, 12f, FontStyle.Bold);
            reportView.AddHeaderText(Text, SideControl.Middle, font, Color.Black);
            if (NFqXPaet9aE.Text.Length > 0)
            {
                reportView.AddHeaderText(NFqXPaet9aE.Caption + " : " + NFqXPaet9aE.Text, SideControl.Near, NFqXPaet9aE.Font, NFqXPaet9aE.ForeColor);
            }
            if (accountComboBox.Text.Length > 0)
            {
                reportView.AddHeaderText(GroupLabel.Text + " : " + accountComboBox.Text, SideControl.Near, accountComboBox.Font, accountComboBox.ForeColor);
            }
            if (SrhCurrency.Text.Length > 0)
            {
                reportView.AddHeaderText(SrhCurrency.Caption + " : " + SrhCurrency.Text, SideControl.Near, SrhCurrency.Font, SrhCurrency.ForeColor);
            }
            DateTime dt;
            if (EDFDate.DateValue.HasValue)
            {
                Dalratra.Controls.ViewData.ObdavoPrintReportView tv = reportView;
                string prefix = EDFDate.Caption;
                string str = " : ";
                dt = EDFDate.DateValue.Value;
                tv.AddHeaderText(prefix + str + dt.ToString(DatabaseProperties.DateFormat), SideControl.Far, EDFDate.Font, EDFDate.ForeColor);
            }
            if (EDToDate.DateValue.HasValue)
            {
                Dalratra.Controls.ViewData.ObdavoPrintReportView tv2 = reportView;
                string prefix2 = EDToDate.Caption;
                string str2 = " : ";
                dt = EDToDate.DateValue.Value;
                tv2.AddHeaderText(prefix2 + str2 + dt.ToString(DatabaseProperties.DateFormat), SideControl.Far, NFqXPaet9aE.Font, EDToDate.ForeColor);
            }
        }

        /// <summary>
        /// Frees the designer component container only on explicit disposal, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
