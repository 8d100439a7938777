/*
 * Validates grid rows and turns them into saved records, and sets up each row's bill state when it
 * loads. LoadRowState finds the row's bill in EntryTable and stores a BillSelection in the
 * colState cell's AuxValue. SaveRow later reads that selection, skips rows that are not dirty, and
 * checks the required cells of cash, check and credit-card rows. It then hands valid rows to
 * SaveData, which puts the built record in the row's Tag and clears the dirty flag, so later
 * SaveRow calls skip the row while the flag stays false.
 */
using System;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Forms;

namespace Dalratra.Forms
{
	public partial class FrmMainPage : ObdavoRibbonForm
	{

        #region Methods

        private void SaveRow(int c)
        {
            try
            {
                // The row's error text is first set to empty; each failed check below sets the
                // required-fields message instead.
                this.EntryGrid.ShowError("", c);
                BillSelection oneRow = (BillSelection)EntryGrid.Cells[c, "colState"].AuxValue;
                if (!oneRow.IsDirty) return;
                // Kinds other than cash, check and credit card match no case, so they are neither
                // checked nor saved and keep their dirty flag.
                switch (oneRow.Kind)
                {
                    case BillAction.Cash:
                    case BillAction.Check:
                    case BillAction.CreditCard:
                        // A row needs a number in debit or in credit, and always one in the
                        // foreign-currency amount. Empty debit, credit 50 and amount 50 passes; a
                        // missing amount fails whatever the debit and credit hold.
                        if ((Functions.NoNumber(EntryGrid.Cells[c, "colDebit"].Value) && Functions.NoNumber(EntryGrid.Cells[c, "colCredit"].Value)) || Functions.NoNumber(EntryGrid.Cells[c, "colFCAmount"].Value))
                        {
                            EntryGrid.ShowError("Please fill in the required fields of this row.", c);
                            return;
                        }
                        if (Functions.NoText(EntryGrid.Cells[c, "colAccount"].Value) || Functions.NoText(EntryGrid.Cells[c, "colProfCenter"].Value))
                        {
                            EntryGrid.ShowError("Please fill in the required fields of this row.", c);
                            return;
                        }
                        SaveData(c);
                        break;
                }
            }
            catch (Exception)
            {
                // Any exception, such as colState holding no selection, ends in the same
                // required-fields message.
                EntryGrid.ShowError("Please fill in the required fields of this row.", c);
            }
        }

        private void SaveData(int Rw)
        {
            BillSelection oneRow = (BillSelection)EntryGrid.Cells[Rw, "colState"].AuxValue;
            switch (oneRow.Kind)
            {
                case BillAction.Cash:
                    double Cash = EnCoding.Val(EntryGrid.Cells[Rw, "colDebit"].Value);
                    // A cash row keeps a single amount: debit when it is above zero, otherwise
                    // credit. For debit 0 and credit 150, Cash becomes 150, and the else branch
                    // passes the account before ForeignCurrency, the reverse order of the debit
                    // call.
                    if (Cash > 0)
                    {
                        // The first argument is the row's own index as text.
                        EntryGrid.Rows[Rw].Tag = DatabaseValues.BuildEntry(Functions.CString((object)EntryGrid.Rows[Rw].Index), "", Functions.CString(EntryGrid["colDocument", Rw]), Functions.CString(EntryGrid["colCurrency", Rw]), Functions.CString(EntryGrid["colSum", Rw]), Functions.GetDateValue(SelectedDate), ForeignCurrency, EntryGrid["colAccount", Rw].ToString(), Cash, EntryGrid["colProfCenter", Rw].ToString(), EnCoding.Val(EntryGrid["colFCAmount", Rw]), Functions.CString(EntryGrid.Cells[Rw, "colRate"].Value));
                    }
                    else
                    {
                        Cash = EnCoding.Val(EntryGrid.Cells[Rw, "colCredit"].Value);
                        EntryGrid.Rows[Rw].Tag = DatabaseValues.BuildEntry(Functions.CString((object)EntryGrid.Rows[Rw].Index), "", Functions.CString(EntryGrid["colDocument", Rw]), Functions.CString(EntryGrid["colCurrency", Rw]), Functions.CString(EntryGrid["colSum", Rw]), Functions.GetDateValue(SelectedDate), EntryGrid["colAccount", Rw].ToString(), ForeignCurrency, Cash, Functions.CString(EntryGrid["colProfCenter", Rw]), EnCoding.Val(EntryGrid["colFCAmount", Rw]), Functions.CString(EntryGrid.Cells[Rw, "colRate"].Value));
                    }
                    break;
                case BillAction.Check:
                case BillAction.CreditCard:
                    // A check or a credit card keeps both debit and credit, plus the selection
                    // text as its reference.
                    EntryGrid.Rows[Rw].Tag = DatabaseValues.BuildBond(Functions.CString((object)EntryGrid.Rows[Rw].Index), oneRow.Text, Functions.CString(EntryGrid["colDocument", Rw]), Functions.CString(EntryGrid["colCurrency", Rw]), Functions.CString(EntryGrid["colSum", Rw]), Functions.GetDateValue(SelectedDate), ForeignCurrency, EntryGrid["colAccount", Rw].ToString(), EnCoding.Val(EntryGrid.Cells[Rw, "colDebit"].Value), EnCoding.Val(EntryGrid.Cells[Rw, "colCredit"].Value), EntryGrid["colProfCenter", Rw].ToString(), EnCoding.Val(EntryGrid.Cells[Rw, "colFCAmount"].Value), Functions.CString(EntryGrid.Cells[Rw, "colRate"].Value));
                    break;
            }
            // The selection was unboxed from AuxValue, so the cleared flag only reaches the grid
            // when it is stored back on the next line.
            oneRow.IsDirty = false;
            EntryGrid.Cells[Rw, "colState"].AuxValue = oneRow;
        }

        private void LoadRowState(iGRow c)
        {
            BillSelection oneRow = default(BillSelection);
            DataView mv = new DataView(EntryTable);
            // Matches entries whose DscrpDebtor equals the row's colBill value and whose
            // DscrpCredit is "0"; only the first match is used.
            mv.RowFilter = string.Format("DscrpDebtor = '{0}' AND DscrpCredit = '{1}'", c.Cells["colBill"].Value, "0");
            if (mv.ToTable().Rows.Count > 0)
            {
                oneRow.Kind = (BillAction)(int)mv.ToTable().Rows[0]["Internal"];
                oneRow.Text = mv.ToTable().Rows[0]["StorageRef"].ToString();
                c.Cells["colBill"].Value = mv.ToTable().Rows[0]["BillName"];
            }
            else
            {
                // With no match the row falls back to cash with the text "None" and shows the
                // first EntryTable row's bill name, so EntryTable must hold at least one row here.
                oneRow.Kind = BillAction.Cash;
                oneRow.Text = "None";
                c.Cells["colBill"].Value = EntryTable.Rows[0]["BillName"];
            }

            c.Cells["colState"].AuxValue = oneRow;
            if (oneRow.Kind == BillAction.Bill)
            {
                if (DatabaseValues.BillIsQuickForMainPage(oneRow.Text))
                {
                    RunRowAction(c.Index);
                }
                // NotSet drops any read-only flag set on these cells, so bill rows follow the row
                // or column setting for debit and credit.
                c.Cells["colDebit"].ReadOnly = iGBool.NotSet;
                c.Cells["colCredit"].ReadOnly = iGBool.NotSet;
            }
        }

        #endregion

    }
}
