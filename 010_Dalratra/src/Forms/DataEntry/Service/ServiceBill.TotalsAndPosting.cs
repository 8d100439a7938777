/*
 * Totals a service bill from two grids and writes the results to the form's total fields, then
 * handles the form's save, post, new-record and validation events. CalculateTotals sums columns of
 * BillGrid and DetailGrid and passes two of its sums to PostJournal. When journal posting is on,
 * PostJournal rewrites two BillGrid column captions. CalculateTotals then sends a line built from
 * the current row, along with the net total, to DatabaseVoids.PrintToCus. OnValidating checks
 * those totals against AccessLevel ratios and other rules, and sets Reference from Balance.
 * OnSaveClicked and OnPostClicked call DatabaseValues.CheckBill with a post flag, then print as
 * configured.
 */
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Service
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Forms.InheritsXtra;
    using Dalratra.Forms.InheritsXtra.RelatedClasses;

    public partial class ServiceBill : FormDataEntryDalratra
    {
        /// <summary>
        /// Every accumulator starts at zero and column indexes are looked up by name on each call,
        /// so calling this again after any grid edit recomputes all totals from scratch.
        /// </summary>
        private void CalculateTotals()
        {
            double num = 0;
            double num2 = 0;
            double num3 = 0;
            double num4 = 0;
            double num5 = 0;
            double num6 = 0;
            int col = BillGrid.Cols[StringTable.StringTable.GetString2(22354)].Index;
            int num8 = BillGrid.Cols[StringTable.StringTable.GetString2(22044)].Index;
            int num9 = BillGrid.Cols[StringTable.StringTable.GetString2(22074)].Index;
            int num10 = BillGrid.Cols[StringTable.StringTable.GetString2(22098)].Index;
            int num11 = BillGrid.Cols[StringTable.StringTable.GetString2(22378)].Index;
            int num12 = BillGrid.Cols[StringTable.StringTable.GetString2(21854)].Index;
            int num13 = BillGrid.Cols[StringTable.StringTable.GetString2(22416)].Index;
            // num14 is a count rather than a sum: it goes up once for each row whose cell in
            // column num12 has text.
            int num14 = 0;
            for (int i = 0; i < BillGrid.Rows.Count; i++)
            {
                num += Functions.CNumber(BillGrid.Cells[i, col].Value);
                num2 += Functions.CNumber(BillGrid.Cells[i, num8].Value);
                num3 += Functions.CNumber(BillGrid.Cells[i, num9].Value);
                num4 += Functions.CNumber(BillGrid.Cells[i, num10].Value);
                num5 += Functions.CNumber(BillGrid.Cells[i, num13].Value);
                num6 += Functions.CNumber(BillGrid.Cells[i, num11].Value);
                if (!Functions.NoText(BillGrid.Cells[i, num12].Value))
                {
                    num14++;
                }
            }
            // num8 and num9 now point to DetailGrid columns, while num2 and num3 keep their
            // BillGrid sums. The discount and extra totals therefore combine both grids.
            num8 = DetailGrid.Cols[StringTable.StringTable.GetString2(29788)].Index;
            num9 = DetailGrid.Cols[StringTable.StringTable.GetString2(83554)].Index;
            int num16 = DetailGrid.Cols[StringTable.StringTable.GetString2(168728)].Index;
            int num17 = DetailGrid.Cols[StringTable.StringTable.GetString2(168760)].Index;
            int num18 = DetailGrid.Cols[StringTable.StringTable.GetString2(147080)].Index;
            int num19 = DetailGrid.Cols[StringTable.StringTable.GetString2(11784)].Index;
            double num20 = ExchangeRate.Value;
            string text = AccountSearch.Value;
            for (int j = 0; j < DetailGrid.Rows.Count; j++)
            {
                // Rows with no text in column num18 add nothing.
                if (!Functions.NoText(DetailGrid.Cells[j, num18].Value))
                {
                    // When column num19 is empty or equals AccountSearch.Value, the num8 and num9
                    // values are added as they are. Otherwise the num16 and num17 values are
                    // passed through Functions.Ratio with ExchangeRate.Value.
                    if (Functions.NoText(DetailGrid.Cells[j, num19].Value) || string.Equals(Functions.CString(DetailGrid.Cells[j, num19].Value), text))
                    {
                        num2 += Functions.CNumber(DetailGrid.Cells[j, num8].Value);
                        num3 += Functions.CNumber(DetailGrid.Cells[j, num9].Value);
                        continue;
                    }
                    num2 += Functions.Ratio(Functions.CNumber(DetailGrid.Cells[j, num16].Value), num20);
                    num3 += Functions.Ratio(Functions.CNumber(DetailGrid.Cells[j, num17].Value), num20);
                }
            }
            // UseSecondTotal chooses which BillGrid sum becomes GrossTotal: the sum of column
            // num13, or the sum of column col.
            if (UseSecondTotal)
            {
                GrossTotal.Value = num5;
            }
            else
            {
                GrossTotal.Value = num;
            }
            TotalDiscount.Value = num2;
            // The extra total from both grids is added to the sum of BillGrid column num10.
            TotalExtra.Value = num3 + num4;
            // PostJournal receives the sum of column num11 and the filled-row count of column
            // num12, the same two columns whose captions it rewrites.
            PostJournal(num6, (double)num14);
            // For example, gross 100, discount 15 and extra 5 give a net total of 90.
            NetTotal.Value = ((GrossTotal.Value - TotalDiscount.Value) + TotalExtra.Value);
            // Row 0 is used when the grid has no current row. The three cell values are joined
            // with two StringTable separators, and NetTotal.Text is passed alongside.
            if (BillGrid.Rows.Count > 0)
            {
                int num21 = 0;
                if (BillGrid.CurRow != null)
                {
                    num21 = BillGrid.CurRow.Index;
                }
                DatabaseVoids.PrintToCus(string.Concat(new string[] { Functions.CString(BillGrid[StringTable.StringTable.GetString2(22378), num21]), StringTable.StringTable.GetString2(168786), Functions.CString(BillGrid[StringTable.StringTable.GetString2(27558), num21]), StringTable.StringTable.GetString2(8420), Functions.CString(BillGrid[StringTable.StringTable.GetString2(22354), num21]) }), NetTotal.Text);
            }
        }

        /// <summary>
        /// Does nothing unless PostJournalEntries is set. Each caption is the bare account name
        /// when its value is zero or negative. When the value is positive, the name is followed by
        /// the value wrapped in two StringTable pieces, so three filled rows give e = 3 in the
        /// credit caption. Only c is formatted with a StringTable format string.
        /// </summary>
        private void PostJournal(double c, double e)
        {
            if (this.PostJournalEntries)
            {
                if (c > 0.0)
                {
                    this.BillGrid.Cols[StringTable.StringTable.GetString2(22378)].Text = string.Concat(this.DebitAccount, StringTable.StringTable.GetString2(22464), c.ToString(StringTable.StringTable.GetString2(10162)), StringTable.StringTable.GetString2(6358));
                }
                else
                {
                    this.BillGrid.Cols[StringTable.StringTable.GetString2(22378)].Text = this.DebitAccount;
                }
                if (e > 0.0)
                {
                    this.BillGrid.Cols[StringTable.StringTable.GetString2(21854)].Text = string.Concat(this.CreditAccount, StringTable.StringTable.GetString2(22464), e.ToString(), StringTable.StringTable.GetString2(6358));
                }
                else
                {
                    this.BillGrid.Cols[StringTable.StringTable.GetString2(21854)].Text = this.CreditAccount;
                }
            }
        }

        private void HandleEmptyEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes false as the third argument to CheckBill, where OnPostClicked passes true. When
        /// isLocked is set, the record print runs before any quick print, and both can run.
        /// </summary>
        private void OnSaveClicked(object sender, EventArgs e)
        {
            DatabaseValues.CheckBill(this.CurrentGuide, this.BillReader.GetBoolean(StringTable.StringTable.GetString2(25402)), false, 0.0);
            if (this.isLocked)
            {
                DataEntryMethods.RunFormCommand(this, FormCommand.RecordPrint);
            }
            if (this.QuickPrintAfterSave)
            {
                DataEntryMethods.QuickPrint(this, this.QuickPrintReport, "");
            }
        }

        /// <summary>
        /// Reads the same BillReader flag as OnSaveClicked. The record print and the quick print
        /// are separate settings and can both run.
        /// </summary>
        private void OnPostClicked(object sender, EventArgs e)
        {
            DatabaseValues.CheckBill(this.CurrentGuide, this.BillReader.GetBoolean(StringTable.StringTable.GetString2(25402)), true, 0.0);
            if (this.PrintRecordAfterPost)
            {
                DataEntryMethods.RunFormCommand(this, FormCommand.RecordPrint);
            }
            if (this.QuickPrintAfterPost)
            {
                DataEntryMethods.QuickPrint(this, this.QuickPrintReport, "");
            }
        }

        private void OnDataRecordNew(object sender, EventArgs e)
        {
            // The new record starts with one row, with the cursor at row 0, column 1.
            this.BillGrid.AddRow();
            this.BillGrid.CurCell = this.BillGrid.Cells[0, 1];
            // OnPayMethodChanged is called with null sender and arguments. The pending-change flag
            // is cleared after this setup.
            this.OnPayMethodChanged(null, null);
            this.SetPendingChange(false);
            if (this.SearchOnLoad)
            {
                this.ItemSearch.StartSearch(true);
            }
            // A positive TempNumber becomes the date and is then reset to zero, so it applies to
            // one new record only.
            if (DatabaseValues.TempNumber > 0.0)
            {
                this.InDate.Value = DatabaseValues.TempNumber.ToDateTime();
                DatabaseValues.TempNumber = 0.0;
            }
            if (this.PostJournalEntries)
            {
                // Passing zeros resets both captions to the bare account names.
                this.PostJournal((double)0, (double)0);
            }
        }

        /// <summary>
        /// Each check sets e.Cancel, and the early checks return on failure. The order is: ratio
        /// limits for non-admin users, negative net total, date confirmation, items, rows, then
        /// lock date.
        /// </summary>
        private void OnValidating(object c, CancelEventArgs e)
        {
            if (!Dalratra.Classes.Statics.IsAdminGroup)
            {
                // The limit is a percentage of GrossTotal taken from the posted or unposted ratio.
                // For example, gross 200 at a ratio of 10 allows extra up to 20, and 20.01
                // cancels.
                double d = IsPosted ? this.AccessLevel.TotalExtraRatio : this.AccessLevel.UnPostedTotalExtraRatio;
                if (TotalExtra.Value > (GrossTotal.Value * (d / 100d)))
                {
                    Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(27580));
                    e.Cancel = true;
                    return;
                }

                d = IsPosted ? this.AccessLevel.TotalDiscountRatio : this.AccessLevel.UnPostedTotalDiscountRatio;
                if (TotalDiscount.Value > (GrossTotal.Value * (d / 100d)))
                {
                    Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(27704));
                    e.Cancel = true;
                    return;
                }
            }
            if (NetTotal.Value < 0)
            {
                Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(168792));
                e.Cancel = true;
                return;
            }

            DateTime date = InDate.Value;
            // The user is asked only when the date is not today, and declining cancels.
            if (date.Date != DateTime.Now.Date)
            {
                e.Cancel = !Dalratra.Classes.Functions.BooleanMessege(StringTable.StringTable.GetString2(27834));
            }
            // Each later check runs only if nothing earlier cancelled.
            if (!e.Cancel)
            {
                e.Cancel = !this.ValidateItems();
            }
            if (!e.Cancel)
            {
                e.Cancel = !ValidateRows();
            }
            if (!e.Cancel)
            {
                e.Cancel = PublicMessages.LockDateNotValid(this.LockDate.Value);
            }
            // Reference gets ReferenceDefault only when validation passed and Balance is positive.
            // Otherwise it is cleared, even when validation cancelled.
            if ((!e.Cancel && (this.Balance.Value > 0.0)))
            {
                this.Reference.Value = this.ReferenceDefault;
                return;
            }
            this.Reference.Value = "";
        }
    }
}
