/*
 * Builds an agent statement report by loading the agent's movements from the database into a
 * report grid. LoadReportData and LoadReportGrid both read the report options, resolve the agent
 * account and load the account and history lookup tables. They then write header lines and may add
 * an opening-balance row through WriteAmountRow before any movement row is added. LoadReportData
 * keeps its reader in a field and has OnReadTick drain it in timer-driven batches, building the
 * footer at the end. LoadReportGrid reads every row at once into the grid it is given and builds
 * no footer.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Microsoft.VisualBasic.CompilerServices;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementXtra : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Puts the opening balance from GetOpeningBalance into RunningDifference and into slot 3
        /// of Totals. It adds a row only when that balance is not zero; a zero balance still resets
        /// both to 0.
        /// </summary>
        private void WriteAmountRow(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid Grid)
        {
            RunningDifference = GetOpeningBalance();
            Totals[3] = RunningDifference;
            if (RunningDifference != 0)
            {
                bool isfirst = false;
                iGRow Row = Grid.Rows.Add();
                // Styles the new row through SlotHolderAC using the hover theme slot.
                SlotHolderAC.Invoke(Row, ThemeSlotRegistry.Invoke(ThemeSlotRegistry.Hover), SlotHolderAC.Slot03);
                iGCell Cell = Row.Cells[StringTable.StringTable.GetString2(31618)];
                // The row is dated with the report's start date, formatted with
                // DatabaseProperties.DateFormat.
                DateTime startDate = FromDate2.Value;
                Cell.Value = startDate.ToString(DatabaseProperties.DateFormat);

                if (!isfirst)
                {
                    isfirst = true;
                    // The sign picks the column. For example, a balance of 250 goes to the
                    // GetString2(12478) column as "250", and -250 goes to the GetString2(12514)
                    // column. Each column is written only if the grid defines its key.
                    if (RunningDifference > 0 && Grid.Cols.KeyExists(StringTable.StringTable.GetString2(12478)))
                    {
                        Row.Cells[StringTable.StringTable.GetString2(12478)].Value = RunningDifference.ToString(DatabaseProperties.ValuesFormat);
                    }
                    if (RunningDifference < 0 && Grid.Cols.KeyExists(StringTable.StringTable.GetString2(12514)))
                    {
                        Cell = Row.Cells[StringTable.StringTable.GetString2(12514)];
                        // Negated so this column shows the size of the amount, e.g. -250 is shown
                        // as 250.
                        Cell.Value = (-RunningDifference).ToString(DatabaseProperties.ValuesFormat);
                    }
                    // Unlike the two columns above, this column receives the signed balance.
                    if (Grid.Cols.KeyExists(StringTable.StringTable.GetString2(33276)))
                    {
                        Row.Cells[StringTable.StringTable.GetString2(33276)].Value = RunningDifference.ToString(DatabaseProperties.ValuesFormat);
                    }
                }
                // Both cells get the same translated label.
                Cell = Row.Cells[StringTable.StringTable.GetString2(29954)];
                iGCell NoteCell = Row.Cells[StringTable.StringTable.GetString2(284340)];
                string term = Translator.Term(StringTable.StringTable.GetString2(298468));
                NoteCell.Value = term;
                Cell.Value = term;
            }
        }
        private void LoadReportData()
        {
            // Reset before WriteAmountRow may seed it with the opening balance.
            RunningDifference = 0;
            useExtraOption = CheckBoxes["UseStartDate"].Checked;
            includeCarryOver = CheckBoxes["BalanceInLine"].Checked;
            agentAccount = accountSearch.Value;
            // When the account selection is below 5 and an agent above 5 is chosen, the account
            // comes from the agent instead. For example, account 0 with agent 12 uses
            // DatabaseValues.AgentAccount for 12.
            if (Conversions.ToInteger(agentAccount) < 5 && Conversions.ToInteger(accountSearch2.Value) > 5)
                agentAccount = DatabaseValues.AgentAccount(accountSearch2.Value);
            UseAlternateLayout = !ProgramLanguage.IsSecondLang;
            accountTable = Functions.GetTable(BuildMainQuery(), DataAccessingType.SqlQuery);
            accountView = new DataView(accountTable);
            string strquery;
            // With the default currency, or when rates are not taken by date, the amount from
            // GetAmount is put into the parameters. Otherwise the currency value is passed a
            // second time.
            if (IsDefaultCurrency() || !RateByDate)
            {
                // A null currency becomes empty, and single quotes are doubled so the value stays
                // inside its SQL string literal.
                strquery = ">,<=,>,<=, '" + (CurrencySearch2.Value ?? "").Replace("'", "''") + StringTable.StringTable.GetString2(298504) + GetAmount().ToString() + StringTable.StringTable.GetString2(15814);
            }
            else
            {
                strquery = ">,<=,>,<=, '" + (CurrencySearch2.Value ?? "").Replace("'", "''") + StringTable.StringTable.GetString2(298542) + (CurrencySearch2.Value ?? "").Replace("'", "''") + StringTable.StringTable.GetString2(292542);
            }
            entryTable = Functions.GetTable("sp_AgentHistory " + strquery + StringTable.StringTable.GetString2(298816), DataAccessingType.SqlQuery);
            entryView = new DataView(entryTable);
            // Header lines are written only for positive selections; currency text always goes to
            // header group 1.
            if (Conversions.ToInteger(accountSearch.Value) > 0)
                AddHeaderText2(0, accountLabel.Text + StringTable.StringTable.GetString2(236232) + accountSearch.Text);
            if (Conversions.ToInteger(accountSearch2.Value) > 0)
                AddHeaderText2(0, agentLabel.Text + StringTable.StringTable.GetString2(236232) + accountSearch2.Text);
            if (Conversions.ToInteger(branchSearch.Value) > 0)
                AddHeaderText2(0, branchLabel.Text + StringTable.StringTable.GetString2(236232) + branchSearch.Text);
            AddHeaderText2(1, CurrencySearch2.Caption + StringTable.StringTable.GetString2(236232) + CurrencySearch2.Text);
            // Rows with zero values are hidden when the flag returned by the form's indexer is
            // false.
            hideZeroRows = !this[StringTable.StringTable.GetString2(286056)];
            // The opening row needs the option checked, a non-zero start date and a positive
            // resolved account.
            if (useExtraOption && FromDate2.DateValue > 0 && Conversions.ToInteger(agentAccount) > 0)
                WriteAmountRow(ReportGrid.Details);
            // Kept in a field because OnReadTick reads from it after this method returns.
            reader = Functions.GetTBReader(BuildStatementQuery(0), DataAccessingType.SqlQuery);
            // With no rows there is nothing to stream, so the footer is built at once and the
            // progress bar stays hidden.
            if (Conversions.ToInteger(reader.Rows) == 0)
            {
                BuildFooter();
            }
            else
            {
                LoadingProgressBar.Visible = true;
                LoadingProgressBar.Value = 0;
                LoadingProgressBar.Maximum = Conversions.ToInteger(reader.Rows);
                StartReadTimer();
            }
        }
        /// <summary>
        /// Creates the timer and attaches its handler only on the first call, so repeated loads
        /// never add a second handler. Stop followed by Start restarts the interval.
        /// </summary>
        private void StartReadTimer()
        {
            if (loadTimer == null)
            {
                loadTimer = new System.Windows.Forms.Timer();
                loadTimer.Interval = 50;
                loadTimer.Tick += new EventHandler(OnReadTick);
            }
            loadTimer.Stop();
            loadTimer.Start();
        }
        /// <summary>
        /// Reads up to 10 rows per tick and lets the form handle other messages between ticks. For
        /// example, 95 rows need 10 ticks: nine full ticks, then a tick that reads 5 rows and
        /// reaches the end. 100 rows need 11 ticks, because the end is found only on the next
        /// tick's first Read. On reaching the end, the timer stops, the bar is hidden and the
        /// footer is built exactly once.
        /// </summary>
        private void OnReadTick(object sender, EventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                if (reader.Read())
                {
                    // SourceType 3 adds a bill row, 2 fills a statement row, 1 adds a bond row,
                    // and any other value adds an entry row.
                    switch (reader.GetInt("SourceType"))
                    {
                        case 3:
                            AddMovementRow(reader, ReportGrid.Details, SourceType.Bill);
                            break;
                        case 2:
                            FillStatementRow(reader, ReportGrid.Details);
                            break;
                        case 1:
                            AddMovementRow(reader, ReportGrid.Details, SourceType.Bond);
                            break;
                        default:
                            AddMovementRow(reader, ReportGrid.Details, SourceType.Entry);
                            break;
                    }
                    
                    Elegant.Ui.ProgressBar lBar = LoadingProgressBar;
                    // One step per row read, so the bar reaches the Maximum set from the reader's
                    // row count.
                    lBar.Value = (lBar.Value + 1);
                }
                else
                {
                    loadTimer.Stop();
                    LoadingProgressBar.Visible = false;
                    BuildFooter();
                    return;
                }
            }
        }
        /// <summary>
        /// Same setup as LoadReportData, but it writes into the grid passed in and reads every row
        /// synchronously. It leaves the reader field, the timer and the footer alone.
        /// </summary>
        private void LoadReportGrid(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid Grid)
        {
            RunningDifference = 0;
            useExtraOption = CheckBoxes["UseStartDate"].Checked;
            includeCarryOver = CheckBoxes["BalanceInLine"].Checked;
            agentAccount = accountSearch.Value;
            if (Conversions.ToInteger(agentAccount) < 5 && Conversions.ToInteger(accountSearch2.Value) > 5)
                agentAccount = DatabaseValues.AgentAccount(accountSearch2.Value);
            UseAlternateLayout = !ProgramLanguage.IsSecondLang;
            accountTable = Functions.GetTable(BuildMainQuery(), DataAccessingType.SqlQuery);
            accountView = new DataView(accountTable);
            string strquery;
            if (IsDefaultCurrency() || !RateByDate)
            {
                strquery = ">,<=,>,<=, '" + (CurrencySearch2.Value ?? "").Replace("'", "''") + StringTable.StringTable.GetString2(298504) + GetAmount().ToString() + StringTable.StringTable.GetString2(15814);
            }
            else
            {
                strquery = ">,<=,>,<=, '" + (CurrencySearch2.Value ?? "").Replace("'", "''") + StringTable.StringTable.GetString2(298542) + (CurrencySearch2.Value ?? "").Replace("'", "''") + StringTable.StringTable.GetString2(292542);
            }
            entryTable = Functions.GetTable("sp_AgentHistory " + strquery + StringTable.StringTable.GetString2(298816), DataAccessingType.SqlQuery);
            entryView = new DataView(entryTable);
            if (Conversions.ToInteger(accountSearch.Value) > 0)
                AddHeaderText2(0, accountLabel.Text + StringTable.StringTable.GetString2(236232) + accountSearch.Text);
            if (Conversions.ToInteger(accountSearch2.Value) > 0)
                AddHeaderText2(0, agentLabel.Text + StringTable.StringTable.GetString2(236232) + accountSearch2.Text);
            if (Conversions.ToInteger(branchSearch.Value) > 0)
                AddHeaderText2(0, branchLabel.Text + StringTable.StringTable.GetString2(236232) + branchSearch.Text);
            AddHeaderText2(1, CurrencySearch2.Caption + StringTable.StringTable.GetString2(236232) + CurrencySearch2.Text);
            hideZeroRows = !this[StringTable.StringTable.GetString2(286056)];
            if (useExtraOption && FromDate2.DateValue > 0 && Conversions.ToInteger(agentAccount) > 0)
                WriteAmountRow(Grid);
            // A local reader, so an earlier timer-driven load sharing the reader field is not
            // disturbed.
            TBReader gridReader = Functions.GetTBReader(BuildStatementQuery(0), DataAccessingType.SqlQuery);
            if (Conversions.ToInteger(gridReader.Rows) == 0)
                return;
            LoadingProgressBar.Visible = true;
            LoadingProgressBar.Value = 0;
            LoadingProgressBar.Maximum = Conversions.ToInteger(gridReader.Rows);
            while (gridReader.Read())
            {
                switch (gridReader.GetInt("SourceType"))
                {
                    case 3:
                        AddMovementRow(gridReader, Grid, SourceType.Bill);
                        break;
                    case 2:
                        FillStatementRow(gridReader, Grid);
                        break;
                    case 1:
                        AddMovementRow(gridReader, Grid, SourceType.Bond);
                        break;
                    default:
                        AddMovementRow(gridReader, Grid, SourceType.Entry);
                        break;
                }

                Elegant.Ui.ProgressBar lBar = LoadingProgressBar;
                lBar.Value = (lBar.Value + 1);
                // Lets the window repaint and process input between rows, so other event handlers
                // can run while the loop is still filling the grid.
                System.Windows.Forms.Application.DoEvents();
            }
            // Only the bar is hidden here; no footer is built on this path.
            LoadingProgressBar.Visible = false;
        }
    }
}
