/*
 * Sets up the daily-entries form and connects its buttons, check box and grid to handlers. Edits
 * to a cell mark the form as changed and refresh the totals. A paste first switches auto-save off,
 * and after the paste each pasted row is checked. The auto-save check box decides whether the grid
 * saves by itself or waits for the Save button. A Ctrl+plus handler fills the current row: on the
 * rate column it adjusts the local amount by the entered amount, and on other columns it fills in
 * currency and rate defaults and sets the row's local and foreign amounts to offset the document's
 * other amounts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;
namespace Dalratra.Forms.DataEntry.Accounting
{
    public partial class FrmDailyEntries : Dalratra.Forms.InheritsDalratra.DataForm
    {
        public FrmDailyEntries()
        {
            InitializeControls();
            EntriesGrid.ActiveNewRowEvent = true;
            IsXtrDataEntry = false;
            SaveInTable = "RecDocCash";
            EntriesGrid.ActiveNewRowEvent = true;
            SaveButton.Image = ProgramResource.BtSave;
            RefreshButton.LargeImage = RefreshButton.Image = ProgramIcons.BtReafresh;
            // Grid rows are ordered by these three columns, in this order.
            EntriesGrid.ColumnsSort = new string[] { Functions.DbMonText, Functions.DbBillNo, Functions.DbLSort };
            SaveButton.Click += new EventHandler(OnSaveClicked);
            AutoSaveCheckBox.CheckedChanged += new EventHandler(OnAutoSaveChanged);
            EntriesGrid.BeforeDataPast += new EventHandler(OnBeforeDataPaste);
            EntriesGrid.AfterDataPast += new EventHandler(OnDataPasted);
            EntriesGrid.AfterCellValueChanged += new CellEventHandler(OnCellValueChanged);
            RefreshButton.Click += new EventHandler(RefreshClicked);
            OptionTypes = new SpOptionTypeCollection();
            // The collection is created new in the constructor, so every form instance gets its
            // own empty set of option types.
            CardSecurityType = CardSecurityType.Bond;
        }
        private void RefreshClicked(object sender, System.EventArgs e)
        {
            RefreshGridData();
        }
        private void OnCellValueChanged(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            Changed = true;
            // Totals are recomputed after every cell change, so the total fields follow each edit.
            SetTotals();
        }
        private void OnDataPasted(object sender, System.EventArgs e)
        {
            // The range runs from the top pasted row up to, but not including, the end row, and
            // both bounds are static values on XtrGridTools.
            for (int row = Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.LastTopPastRow; row < Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.LastEndPastRow; row++)
            {
                EntriesGrid.CheckDataReady(row);
            }
        }
        private void OnBeforeDataPaste(object sender, System.EventArgs e)
        {
            // Turning the box off raises CheckedChanged when it was on, which disables grid
            // auto-save and enables Save, so pasted rows wait for an explicit save.
            AutoSaveCheckBox.Checked = false;
        }
        private void OnAutoSaveChanged(object sender, System.EventArgs e)
        {
            // The assignment copies the check state into the grid's AutoSave and then negates it,
            // so Save is enabled only while auto-save is off.
            SaveButton.Enabled = !(EntriesGrid.AutoSave = AutoSaveCheckBox.Checked);
        }
        private void OnSaveClicked(object sender, System.EventArgs e)
        {
            // The flag is set before SaveAll and is not reset here.
            isUpdating = true;
            EntriesGrid.SaveAll();
        }
        private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys.Oemplus is the plus/equals key on the main keyboard, so this fires on Ctrl with
            // that key.
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.Oemplus)
                if (EntriesGrid.CurCell != null)
                {
                    SetTotals();
                    int row = EntriesGrid.CurCell.RowIndex;
                    if (EntriesGrid.CurCell.ColKey == Functions.DbRate)
                    {
                        string currency = Functions.CString(EntriesGrid[Functions.DbCurrency, row]);
                        // A currency text shorter than five characters is replaced by the form's
                        // currency before it is compared with the default currency.
                        if (currency.Length < 5)
                            currency = CurrencySearch.Value;
                        if (DatabaseProperties.DefaultCurrency.ToUpper() == currency.ToUpper())
                        {
                            double debit = Functions.CNumber(EntriesGrid[Functions.DbDebLocal, row]);
                            double credit = Functions.CNumber(EntriesGrid[Functions.DbCredLocal, row]);
                            // When a local column is zero, the matching foreign column is used
                            // instead. Debit is tested first, so a row with both sides positive
                            // only has its debit adjusted.
                            if (debit == 0)
                                debit = Functions.CNumber(EntriesGrid[Functions.DbDebit, row]);
                            if (credit == 0)
                                credit = Functions.CNumber(EntriesGrid[Functions.DbCredit, row]);
                            if (debit > 0)
                            {
                                EntriesGrid[Functions.DbDebLocal, row] = Functions.CNumber(EntriesGrid[Functions.DbDebLocal, row]) + AmountNumber.Value;
                                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RecalcRow(row, (XtrColInformations)EntriesGrid.Cols[Functions.DbDebLocal].Tag, EntriesGrid);
                            }
                            else if (credit > 0)
                            {
                                EntriesGrid[Functions.DbCredLocal, row] = Functions.CNumber(EntriesGrid[Functions.DbCredLocal, row]) - AmountNumber.Value;
                                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RecalcRow(row, (XtrColInformations)EntriesGrid.Cols[Functions.DbCredLocal].Tag, EntriesGrid);
                            }
                        }
                    }
                    else
                    {
                        double rate = Convert.ToDouble(EntriesGrid[Functions.DbRate, row]);
                        if (Functions.NoText(EntriesGrid[Functions.DbCurrency, row]))
                        {
                            if (CurrencySearch.Value.Length == 0)
                                CurrencySearch.Value = DatabaseValues.BillDefaultCurrency(SaveInTable);
                            EntriesGrid[Functions.DbCurrency, row] = CurrencySearch.Value;
                            // A row with no currency takes both the form's currency and the form's
                            // rate, replacing any rate already in the row.
                            rate = RateNumber.Value;
                        } /*Setting the default currency to document*/
                        if (rate == 0)
                        {
                            rate = DatabaseValues.CurrencyRate(Functions.CString(EntriesGrid[Functions.DbCurrency, row]));
                            EntriesGrid[Functions.DbRate, row] = rate.ToString(DatabaseProperties.ValuesFormat);
                        } /*setting the default Currency rate to document*/
                        // Subtracting this row's own local amounts leaves the other rows' credit
                        // minus debit. Example: credit 500, row credit 100, debit 300, row debit 0
                        // gives 500-100-(300-0)=100, so the row gets local debit 100 and local
                        // credit 0.
                        double balance = CreditNumber.Value - EnCoding.Val(EntriesGrid[Functions.DbCredLocal, row]) - (DebitNumber.Value - EnCoding.Val(EntriesGrid[Functions.DbDebLocal, row]));
                        if (balance > 0)
                        {
                            EntriesGrid[Functions.DbDebLocal, row] = balance.ToString(DatabaseProperties.ValuesFormat);
                            EntriesGrid[Functions.DbCredLocal, row] = 0.ToString(DatabaseProperties.ValuesFormat);
                        }
                        else
                        {
                            EntriesGrid[Functions.DbCredLocal, row] = (-balance).ToString(DatabaseProperties.ValuesFormat);
                            EntriesGrid[Functions.DbDebLocal, row] = 0.ToString(DatabaseProperties.ValuesFormat);
                        }
                        // Foreign amounts are local amounts divided by the rate, and they are
                        // skipped when the rate is not positive. Example: local debit 100 at rate
                        // 2 gives debit 50.
                        if (rate > 0)
                        {
                            EntriesGrid[Functions.DbCredit, row] = (EnCoding.Val(EntriesGrid[Functions.DbCredLocal, row]) / rate).ToString(DatabaseProperties.ValuesFormat);
                            EntriesGrid[Functions.DbDebit, row] = (EnCoding.Val(EntriesGrid[Functions.DbDebLocal, row]) / rate).ToString(DatabaseProperties.ValuesFormat);
                        }
                    }
                    SetTotals();
                }
        }
        public void ShowMe(DateTime? OnDate)
        {
            // Forwards to the parameterless ShowMe overload.
            this.ShowMe();
        }
    }
}
