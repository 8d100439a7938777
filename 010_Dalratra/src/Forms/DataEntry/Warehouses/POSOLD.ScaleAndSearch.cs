/*
 * Runs part of a point-of-sale entry form: it wires grid, textbox and context-menu events, sends
 * text to a serial device named by the CustomerInterfacePort setting, turns prefixed barcodes into
 * a part code plus a weight, and sets the payment buttons from the department's accounts and the
 * user's rights. InitializeScale must run before SendScaleLines, because it fills
 * customerInterfacePort and creates serialPort. HandleSearchStart leaves the parsed weight in the
 * shared scaleWeight field. Edits to the paid amount feed SetTotals. RefreshButtons also works out
 * the next bill number.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.DataEntry.Warehouses.POSItems;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	public partial class POSOLD : FormDataEntry
    {
        public POSOLD()
        {
            #region
            // Handlers are attached only after InitializeComponent, because the controls they hook
            // do not exist before it.
            InitializeComponent();
            #endregion
            #region
            this.ratioTextBox.Leave += new System.EventHandler(this.OnFormShown);
            this.ratioTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchKeyDown);
            this.itemGrid.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(this.OnEllipsisClick);
            this.TypeIsGuide = true;

            this.paidAmountText.Leave += new System.EventHandler(this.OnTotalsChanged);
            this.paidAmountText.TextChanged += new System.EventHandler(this.OnTotalsRecalc);

            // The captions come from resources. ShowCard opens an empty item card, CopyRow runs
            // the related-items command, FormLayout opens the current item's card, and
            // PriceSetting deletes the current row.
            this.itemGrid.AddMenuItem(Dalratra.Properties.Resources.ShowCard, "vC205_16ms").Click += new EventHandler(this.OnMenuNewEntry);
            this.itemGrid.AddMenuItem(Dalratra.Properties.Resources.CopyRow, "copy16").Click += new EventHandler(this.OnRunMenuCommand);
            this.itemGrid.AddMenuItem(Dalratra.Properties.Resources.FormLayout, "sD122_16fl").Click += new EventHandler(this.MnShowCard);
            this.itemGrid.AddMenuItem(Dalratra.Properties.Resources.PriceSetting, "sD118_sI16ps").Click += new EventHandler(this.OnMenuOpenRow);

            // SearchStart is assigned with '=', so it replaces any earlier handler.
            // SearshWillBeStart is added with '+=' alongside any existing ones.
            this.itemGrid.SearchStart = new System.Windows.Forms.DataGridViewCellEventHandler(this.HandleSearchStart);
            this.itemGrid.SearshWillBeStart += new System.ComponentModel.CancelEventHandler(OnGridSearchStarting);
            #endregion
        }

        private void InitializeScale()
        {
            #region
            // The name is trimmed first, so a setting of only spaces counts as empty, and then no
            // SerialPort is created.
            this.customerInterfacePort = DatabaseProperties.CustomerInterfacePort.Trim();

            if (this.customerInterfacePort.Length > 0)
            {
                // Create the serial port with basic settings
                this.serialPort = new SerialPort();

                this.serialPort.BaudRate = 9600;
                this.serialPort.DataBits = 8;
                this.serialPort.PortName = this.customerInterfacePort;
                this.serialPort.Parity = Parity.Even;
                this.serialPort.StopBits = StopBits.One;
                // With 1 ms timeouts, a write that cannot finish almost at once throws.
                // SendScaleLine catches that.
                this.serialPort.ReadTimeout = 1;
                this.serialPort.WriteTimeout = 1;
            }
            #endregion
        }

        private void SendScaleLines(string Input1, string Input2)
        {
            // Nothing is sent unless the port name is longer than one character. The lines go one
            // after another, and each opens and closes the port itself.
            if (this.customerInterfacePort.Length > 1)
            {
                this.SendScaleLine(Input1);
                this.SendScaleLine(Input2);
            }
        }
        
        private void SendScaleLine(string Input1)
        {
            // Builds a fixed 20-position string, one character per position. Short input is padded
            // with one Resources.WhiteSpace per missing position, so "MILK" gets 16 of them.
            // Characters past the 20th are dropped.
            string _Input1 = "";
            for (byte I = 0; I < 20; I++)
            {
                if (I < Input1.Length)
                {
                    _Input1 = _Input1 + Input1.Substring(I, 1);
                }
                else
                {
                    _Input1 = _Input1 + Dalratra.Properties.Resources.WhiteSpace;
                }
            }
            try
            {
                // The port is opened just for this write and closed again. The call waits 50 ms
                // between opening and writing.
                this.serialPort.Open();
                Thread.Sleep(50);
                this.serialPort.Write(_Input1);
                this.serialPort.Close();
            }
            catch (System.Exception)
            {
                // Any failure closes the port and is swallowed, so a device error does not stop
                // the sale.
                this.serialPort.Close();
            }
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example O'Brien becomes O''Brien. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private void OnGridSearchStarting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without a current row there is no cell to write a match into, so no query runs.
            if (this.itemGrid.CurRow == null)
                return;
            #region
            // The sender is turned into text and used as the search term. A blank term leaves the
            // grid's own search to run.
            string _MainRow = Dalratra.Classes.Functions.CString((object)sender).Trim();
            if (_MainRow.Length > 0)
            {
                string LanguageCommand = Dalratra.Classes.Functions.GetString("Select *From DPartsStocks WHERE PartCode = '" + SqlText(_MainRow) + "'", DataAccessingType.Normal);
                // A result longer than five characters counts as a hit. The grid search is then
                // cancelled, the result is written into the row's PartCode, and PendingQuantity
                // becomes 2.
                if (LanguageCommand.Length > 5)
                {
                    e.Cancel = true;
                    this.itemGrid.CancelAll = true;
                    this.PendingQuantity = 2;
                    this.itemGrid["PartCode", this.itemGrid.CurRow.Index] = LanguageCommand;
                }
                else
                {
                    // This branch runs the lookup again, and on a hit sets PendingQuantity to 3
                    // instead.
                    LanguageCommand = Dalratra.Classes.Functions.GetString("Select *From DPartsStocks WHERE PartCode = '" + SqlText(_MainRow) + "'", DataAccessingType.Normal);
                    if (LanguageCommand.Length > 5)
                    {
                        e.Cancel = true;
                        this.itemGrid.CancelAll = true;
                        this.PendingQuantity = 3;
                        this.itemGrid["PartCode", this.itemGrid.CurRow.Index] = LanguageCommand;
                    }
                }
            }
            #endregion
        }

        private void HandleSearchStart(object sender, DataGridViewCellEventArgs e)
        {
            #region
            string Str;
            string StrVar = Classes.Functions.CString(this.itemGrid.Cols[e.ColumnIndex].Key);
            if (StrVar != null)
            {
                // Only the PartCode column is handled; edits to other columns return here.
                if (!string.Equals(StrVar, "PartCode"))
                    return;
                if (this.BarcodeStartWith.Length > 0 && Dalratra.Classes.Functions.CString(this.itemGrid.Cells[e.RowIndex, "PartCode"].Value).StartsWith(this.BarcodeStartWith))
                {
                    Str = Dalratra.Classes.Functions.CString(this.itemGrid.Cells[e.RowIndex, "PartCode"].Value);
                    // The value must be longer than the prefix plus six characters. The last six
                    // are the weight in thousandths and the middle is the part code. For example,
                    // with prefix "21" the value "2112345001250" gives scaleWeight 1250/1000 =
                    // 1.25 and PartCode "12345". A value of exactly the prefix plus six is left as
                    // it is.
                    if (Str.Length > 6 + this.BarcodeStartWith.Length)
                    {
                        this.scaleWeight = Dalratra.Classes.EnCoding.Val(Str.Substring(Str.Length - 6)) / 1000d;
                        this.itemGrid.Cells[e.RowIndex, "PartCode"].Value = Str.Substring(this.BarcodeStartWith.Length, Str.Length - (this.BarcodeStartWith.Length + 6));
                    }
                }
            }
            #endregion
        }

        private void OnRunMenuCommand(object sender, EventArgs e)
        {
            if (this.itemGrid.CurRow != null)
            {
                string partCode = Functions.CString(this.itemGrid["PartCode", this.itemGrid.CurRow.Index]);
                // Rows with a blank part code are skipped.
                if (partCode.Length > 0)
                    DatabaseVoids.RunCommand("CmbPOSRelatedItems", 0, partCode, "");
            }
        }

        private void OnMenuOpenRow(object sender, EventArgs e)
        {
            if (this.itemGrid.CurRow != null)
                this.itemGrid.DeleteRow(this.itemGrid.CurRow.Index);
        }

        private void MnShowCard(object sender, EventArgs e)
        {
            if (this.itemGrid.CurRow == null)
                return;
            // NoText stops the card from opening when the row has no part code.
            if (Functions.NoText(this.itemGrid["PartCode", this.itemGrid.CurRow.Index])) return;
            DatabaseVoids.RunCommand("CmbItemCards", 0, this.itemGrid["PartCode", this.itemGrid.CurRow.Index].ToString(), "");
        }

        private void OnMenuNewEntry(object sender, EventArgs e)
        {
            // An empty code opens the item-card screen with no item loaded.
            DatabaseVoids.RunCommand("CmbItemCards", 0, "", "");
        }

        private void OnTotalsChanged(object sender, EventArgs e)
        {
            // Runs on Leave, and OnTotalsRecalc runs on TextChanged, so totals are worked out
            // again on each keystroke and once more when the field loses focus.
            this.SetTotals();
        }

        private void OnTotalsRecalc(object sender, EventArgs e)
        {
            this.SetTotals();
        }
        #region Payment

        private void RefreshButtons()
        {
            // When ShowCardBalance is false the balance is not read again, and the visibility test
            // below uses whatever number the box already holds.
            if (this.ShowCardBalance)
            {
                this.CardBalanceBox.Number = Dalratra.Classes.DatabaseValues.AccountBalance(Dalratra.Classes.DatabaseValues.BillCachAccount(this.Name), false);
            }

            if (this.CardBalanceBox.Number > 0d)
            {
                this.payButton.Visible = true;
            }
            else
            {
                this.payButton.Visible = false;
            }

            // Reads four account columns of the Departments row for the selected POS type, one
            // query per column.
            string strcash = Dalratra.Classes.Functions.GetString("Select Account From Departments WHERE DepartmentID = '" + SqlText(this.SrhPOSType.Value) + "'", DataAccessingType.Normal);
            string stracc = Dalratra.Classes.Functions.GetString("Select TransferAccount From Departments WHERE DepartmentID = '" + SqlText(this.SrhPOSType.Value) + "'", DataAccessingType.Normal);
            string strbank = Dalratra.Classes.Functions.GetString("Select MainBankAccount From Departments WHERE DepartmentID = '" + SqlText(this.SrhPOSType.Value) + "'", DataAccessingType.Normal);
            string straccexpense = Dalratra.Classes.Functions.GetString("Select DepartmentAccount From Departments WHERE DepartmentID = '" + SqlText(this.SrhPOSType.Value) + "'", DataAccessingType.Normal);

            // Admin users get both buttons enabled without any of the account checks below.
            if (Dalratra.Classes.DatabaseValues.IsAdminGroup)
            {
                this.payButton.Enabled = true;
                this.expenseButton.Enabled = true;
            }
            else
            {
                // Other users need a transfer account, an insert level above zero on the cash
                // account, and insert rights on the transfer account. Pay also needs rights on the
                // bank account and CanCloseCash. Expense needs a department account, rights on it,
                // and CanPayExpense.
                if (stracc.Length > 0
                    && Dalratra.Classes.DatabaseValues.SecurityInsertLevel(SearchControlType.EntriesPosted, strcash) > 0
                    && Dalratra.Classes.DatabaseValues.AllowInsertInAccount(stracc))
                {
                    this.payButton.Enabled = (Dalratra.Classes.DatabaseValues.AllowInsertInAccount(strbank) && Dalratra.Classes.DatabaseValues.CanCloseCash(this.SrhPOSType.Value));

                    if (straccexpense.Length > 0)
                        this.expenseButton.Enabled = (Dalratra.Classes.DatabaseValues.AllowInsertInAccount(straccexpense) && Dalratra.Classes.DatabaseValues.CanPayExpense(this.SrhPOSType.Value));
                    else
                        this.expenseButton.Enabled = false;
                }
                else
                {
                    this.payButton.Enabled = false;
                    this.expenseButton.Enabled = false;
                }
            }

            // The next bill number is the largest FInvoice plus one, so a maximum of 57 gives 58.
            // The same POS type value is matched against both AccState and DepartmentID.
            this.BillNumber.Number = Dalratra.Classes.Functions.GetNumber(string.Concat(new string[] { "SELECT Max(FInvoice) AS MaxOfFInvoice FROM DPartsStocks WHERE AccState = '", SqlText(this.SrhPOSType.Value), "' AND DepartmentID = '", SqlText(this.SrhPOSType.Value), "'" }), DataAccessingType.Normal) + 1d;
        }

        #endregion

        private void OnEllipsisClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            // The cell edit is committed first, so the related-items dialog and the tax
            // calculation work on the committed value.
            this.OnItemGridAfterCommitEdit(sender, new iGAfterCommitEditEventArgs(e.RowIndex, e.ColIndex));
            string columnKey = this.itemGrid.Cols[e.ColIndex].Key;
            if (columnKey != null && string.Equals(columnKey, "RelatedItem"))
            {
                this.ShowRelatedItems(e.RowIndex);
            }
            // Tax is worked out again for the row on every ellipsis click, not just for
            // RelatedItem.
            this.CalculateItemTax(e.RowIndex);
        }

        private void ShowRelatedItems(int rowIndex)
        {
            if (!Dalratra.Classes.Functions.NoText(this.itemGrid["PartCode", rowIndex]))
            {
                // The dialog starts from the cell's current value and AuxValue plus the part code.
                // The pair it returns overwrites both, without any further check.
                TowStringsValue selected = new FrmRelatedItems().ShowMe(
                    Dalratra.Classes.Functions.CString(this.itemGrid.Cells[rowIndex, "RelatedItem"].Value),
                    Dalratra.Classes.Functions.CString(this.itemGrid.Cells[rowIndex, "RelatedItem"].AuxValue),
                    Dalratra.Classes.Functions.CString(this.itemGrid["PartCode", rowIndex]));
                this.itemGrid.Cells[rowIndex, "RelatedItem"].Value = selected.Value1;
                this.itemGrid.Cells[rowIndex, "RelatedItem"].AuxValue = selected.Value2;
            }
        }

        private void RecalculateDiscount()
        {
            #region
            this.partInput.Number = 0;
            double ratio = Dalratra.Classes.EnCoding.Val(this.ratioTextBox.Text);
            // The part amount is amountView × ratio / 100. For example, an amount of 200 with
            // ratio "15" gives 30. isRatioChanged then records that the ratio path set it.
            this.partInput.Number = (this.amountView.Number * ratio / 100);
            this.isRatioChanged = true;
            #endregion
        }
    }
}
