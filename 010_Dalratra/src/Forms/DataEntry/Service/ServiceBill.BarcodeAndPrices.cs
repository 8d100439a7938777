/*
 * Turns entries in a service bill's grids into item codes, quantities and prices. ParseBarcodeEdit
 * handles edits of the code column. For text with the balance-barcode prefix, it cuts out item,
 * price and quantity parts by configured positions. It then finds a code through three ordered
 * queries, falls back to the whole text and writes the code and its lookup kind back to the grid.
 * OnRowValueChanged reacts per column to the result, and GetItemPrice uses up a price held from a
 * scanned barcode before asking the database. ValidateRowFields fills empty detail-row cells from
 * header values.
 */
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;
namespace Dalratra.Forms.DataEntry.Service
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterData;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Controls.EnterDataXtra.RelatedClasses;
    using Dalratra.Forms.InheritsXtra;
    using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;
    
    
    public partial class ServiceBill : FormDataEntryDalratra
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal built by
        /// concatenation, e.g. ab'c becomes ab''c; null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
        /// <summary>
        /// Fills defaults in a detail row: an empty account cell takes the header account and a
        /// missing rate takes the header exchange rate. Each of two amounts that is positive, with
        /// its paired cell empty, is then multiplied by the row's rate. For example, amount 50 with
        /// an empty rate and header rate 2 gives rate 2 and paired value 100.
        /// </summary>
        private void ValidateRowFields(XtrEnterDataGrid sender, RowEventArgs e)
        {
            if (Functions.NoText(DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(11784)].Value))
                DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(11784)].Value = AccountSearch.Value;
            // The rate is filled first so that the two products below read it rather than an empty
            // cell.
            if (Functions.NoNumber(DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value))
                DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value = ExchangeRate.Value;
            if (Functions.CNumber(DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(29788)].Value) > 0 && Functions.NoNumber(DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(168728)].Value))
                DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(168728)].Value = (Functions.CNumber(DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(29788)].Value) * Functions.CNumber(DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value));
            if (Functions.CNumber(DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(83554)].Value) > 0 && Functions.NoNumber(DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(168760)].Value))
                DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(168760)].Value = (Functions.CNumber(DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(83554)].Value) * Functions.CNumber(DetailGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value));
        }
        
        /// <summary>
        /// Keeps isDiscounted equal to one bill-grid column's visibility; OnRowValueChanged writes
        /// the looked-up name into that column only while this is true.
        /// </summary>
        private void UpdateCodeFlag(object sender, ColEventArgs e)
        {
            isDiscounted = BillGrid.Cols[StringTable.StringTable.GetString2(29954)].Visible;
        }
        
        /// <summary>
        /// Runs while an edit of a bill-grid cell is being committed; only edits in the code column
        /// are handled, all others return at once.
        /// </summary>
        private void ParseBarcodeEdit(XtrEditableGrid sender, CancelCellEventArgs e)
        {
            if (!(BillGrid.Cols[e.ColIndex].Key == StringTable.StringTable.GetString2(21854)))
                return;
            byte _CodeType = 0;
            string _Text = Functions.NetText(Functions.CString(BillGrid.Cells[e.RowIndex, e.ColIndex].Value));
            string _Part = "";
            string _Code = "";
            // A balance barcode needs a non-empty prefix and text longer than the prefix plus six
            // characters. Without a configured item position, the item part is what lies between
            // the prefix and the last six characters. For example, prefix "2" and 13-character
            // text "2123456789012" give Substring(1, 6) = "123456".
            if (balanceBarcodePrefix.Length > 0 && _Text.Length > (6 + balanceBarcodePrefix.Length))
            {
                if (_Text.StartsWith(balanceBarcodePrefix))
                {
                    // Configured Start values are 1-based, hence the minus one.
                    if (((balanceBarcodeProperties.Barcode.Start > 0) && (balanceBarcodeProperties.Barcode.Length > 0)))
                        _Part = _Text.Substring((balanceBarcodeProperties.Barcode.Start - 1), balanceBarcodeProperties.Barcode.Length);
                    else
                        _Part = _Text.Substring(balanceBarcodePrefix.Length, (_Text.Length - (balanceBarcodePrefix.Length + 6)));
                    // Three queries are tried in order and the first non-empty result wins;
                    // _CodeType records which one matched (1, 2 or 3) and stays 0 if none did.
                    _Code = Functions.GetString((StringTable.StringTable.GetString2(237122) + SqlText(_Part) + StringTable.StringTable.GetString2(237214) + SqlText(_Part) + StringTable.StringTable.GetString2(1378)), DataAccessingType.UserOnly);
                    if (_Code.Length > 0)
                        _CodeType = 1;
                    else
                    {
                        _Code = Functions.GetString((StringTable.StringTable.GetString2(237246) + SqlText(_Part) + StringTable.StringTable.GetString2(1378)), DataAccessingType.UserOnly);
                        if (_Code.Length > 0)
                            _CodeType = 2;
                        else
                        {
                            _Code = Functions.GetString((StringTable.StringTable.GetString2(237340) + SqlText(_Part) + StringTable.StringTable.GetString2(1378)), DataAccessingType.UserOnly);
                            if (_Code.Length > 0)
                                _CodeType = 3;
                        }
                    }
                    // A total price position takes priority over a unit price position, so at most
                    // one of them is read. A positive Decimal inserts the table string before that
                    // 1-based character, e.g. "01250" with Decimal 4 becomes "012" + string +
                    // "50".
                    if (((balanceBarcodeProperties.TotalPrice.Start > 0) && (balanceBarcodeProperties.TotalPrice.Length > 0)))
                    {
                        _Part = _Text.Substring((balanceBarcodeProperties.TotalPrice.Start - 1), balanceBarcodeProperties.TotalPrice.Length);
                        if (balanceBarcodeProperties.TotalPrice.Decimal > 0)
                            _Part = _Part.Substring(0, (balanceBarcodeProperties.TotalPrice.Decimal - 1)) + StringTable.StringTable.GetString2(8414) + _Part.Substring((balanceBarcodeProperties.TotalPrice.Decimal - 1));
                        discountRate = EnCoding.Val(_Part);
                    }
                    else if (((balanceBarcodeProperties.Price.Start > 0) && (balanceBarcodeProperties.Price.Length > 0)))
                    {
                        _Part = _Text.Substring((balanceBarcodeProperties.Price.Start - 1), balanceBarcodeProperties.Price.Length);
                        if (balanceBarcodeProperties.Price.Decimal > 0)
                            _Part = _Part.Substring(0, (balanceBarcodeProperties.Price.Decimal - 1)) + StringTable.StringTable.GetString2(8414) + _Part.Substring((balanceBarcodeProperties.Price.Decimal - 1));
                        // pendingPrice is held until GetItemPrice uses it for the next priced
                        // item.
                        pendingPrice = EnCoding.Val(_Part);
                    }
                    // parsedQuantity stops OnRowValueChanged from defaulting the quantity to 1.
                    if (((balanceBarcodeProperties.Quantity.Start > 0) && (balanceBarcodeProperties.Quantity.Length > 0)))
                    {
                        _Part = _Text.Substring((balanceBarcodeProperties.Quantity.Start - 1), balanceBarcodeProperties.Quantity.Length);
                        if (balanceBarcodeProperties.Quantity.Decimal > 0)
                            _Part = _Part.Substring(0, (balanceBarcodeProperties.Quantity.Decimal - 1)) + StringTable.StringTable.GetString2(8414) + _Part.Substring((balanceBarcodeProperties.Quantity.Decimal - 1));
                        parsedQuantity = EnCoding.Val(_Part);
                    }
                }
            }
            // Runs when the barcode path did not apply or found nothing; the whole typed text goes
            // through the same three queries.
            if (Functions.NoText(_Code))
            {
                _Code = Functions.GetString((StringTable.StringTable.GetString2(237122) + SqlText(_Text) + StringTable.StringTable.GetString2(1378)), DataAccessingType.UserOnly);
                if (_Code.Length > 0)
                    _CodeType = 1;
                else
                {
                    _Code = Functions.GetString((StringTable.StringTable.GetString2(237246) + SqlText(_Text) + StringTable.StringTable.GetString2(1378)), DataAccessingType.UserOnly);
                    if (_Code.Length > 0)
                        _CodeType = 2;
                    else
                    {
                        _Code = Functions.GetString((StringTable.StringTable.GetString2(237340) + SqlText(_Text) + StringTable.StringTable.GetString2(1378)), DataAccessingType.UserOnly);
                        if (_Code.Length > 0)
                            _CodeType = 3;
                    }
                }
            }
            // With isPrinted set and still no code, one more query supplies both the code and its
            // type. The scanned text is kept as a list in the row's Tag, with the list count in
            // another cell. CancelTempChange makes the next quantity change clear
            // TempForRowValueChanged instead of recording the row.
            if (isPrinted)
            {
                if (Functions.NoText(_Code))
                {
                    TBReader _Reader = Functions.GetTBReader((StringTable.StringTable.GetString2(1595816) + SqlText(_Text) + StringTable.StringTable.GetString2(2094)), DataAccessingType.UserOnly);
                    if (_Reader.Read())
                    {
                        BillGrid.CancelTempChange = true;
                        _Code = Functions.CString(_Reader[StringTable.StringTable.GetString2(21854)]);
                        _CodeType = ((byte)(Functions.CInt(_Reader[StringTable.StringTable.GetString2(26258)])));
                        List<string> _Barcodes = new List<string>();
                        _Barcodes.Add(_Text);
                        BillGrid.Rows[e.RowIndex].Tag = _Barcodes;
                        BillGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(62152)].Value = _Barcodes.Count;
                        BillGrid.CancelTempChange = true;
                        BillGrid.TempForRowValueChanged = -1;
                    }
                }
            }
            // Cancelling the edit and writing the cell directly replaces the typed text with the
            // resolved code. The code type is stored in the type column's tag as NumberParametr1,
            // read back, changed and reassigned. The cast throws if that tag holds another type.
            if (_Code.Length > 0)
            {
                e.Cancel = true;
                BillGrid[e.ColIndex, e.RowIndex] = _Code;
                if (_CodeType > 0)
                {
                    XtrColInformations _ColInfo = ((XtrColInformations)(BillGrid.Cols[StringTable.StringTable.GetString2(26258)].Tag));
                    _ColInfo.NumberParametr1 = _CodeType;
                    BillGrid.Cols[StringTable.StringTable.GetString2(26258)].Tag = _ColInfo;
                }
            }
        }
        
        /// <summary>
        /// While isRefreshing is set, calls arriving from the grid writes below return at once, so
        /// each change is handled by one pass.
        /// </summary>
        private void OnRowValueChanged(int rowIndex, int colIndex)
        {
            if (isRefreshing)
                return;
            isRefreshing = true;
            // A row with an empty code has three of its cells reset to zero.
            if (Functions.NoText(BillGrid[StringTable.StringTable.GetString2(21854), rowIndex]))
            {
                BillGrid[StringTable.StringTable.GetString2(27558), rowIndex] = 0;
                BillGrid[StringTable.StringTable.GetString2(22354), rowIndex] = 0;
                BillGrid[StringTable.StringTable.GetString2(22416), rowIndex] = 0;
            }
            else
            {
                string _Key = BillGrid.Cols[colIndex].Key;
                if (_Key == StringTable.StringTable.GetString2(21854))
                {
                    // The name is written only when the column is visible (isDiscounted) and the
                    // lookup found something. The quantity becomes 1 only when it is zero and no
                    // barcode quantity was parsed.
                    string _Name = Functions.GetString((StringTable.StringTable.GetString2(237806) + SqlText(BillGrid[StringTable.StringTable.GetString2(21854), rowIndex].ToString()) + StringTable.StringTable.GetString2(1378)), DataAccessingType.UserOnly);
                    if ((isDiscounted) && (_Name.Length > 0))
                        BillGrid[StringTable.StringTable.GetString2(29954), rowIndex] = _Name;
                    if (Functions.CNumber(BillGrid[StringTable.StringTable.GetString2(22378), rowIndex]) == 0 && parsedQuantity == 0)
                        BillGrid[StringTable.StringTable.GetString2(22378), rowIndex] = 1;
                }
                else if (_Key == StringTable.StringTable.GetString2(26258))
                {
                    // The row is recomputed before the totals so the totals include its new
                    // values.
                    UpdateServiceRow(rowIndex);
                    CalculateTotals();
                }
                else if (_Key == StringTable.StringTable.GetString2(22378))
                {
                    // Records this row in TempForRowValueChanged unless ParseBarcodeEdit set
                    // CancelTempChange. The flag is reset here, so it affects only one quantity
                    // change.
                    if (!BillGrid.CancelTempChange)
                        BillGrid.TempForRowValueChanged = rowIndex;
                    else
                        BillGrid.TempForRowValueChanged = -1;
                    BillGrid.CancelTempChange = false;
                }
            }
            isRefreshing = false;
        }
        
        /// <summary>
        /// A price from a scanned barcode is used once and reset to zero so the next item falls
        /// back to the database. A zero price is retried with the second price type when one is
        /// set. The result is divided by the exchange rate: for example, 300 at rate 3 gives 100,
        /// while a zero rate yields infinity or NaN under double division.
        /// </summary>
        private double GetItemPrice(string itemCode, int itemUnit)
        {
            double _Price = 0;
            if (pendingPrice > 0)
            {
                _Price = pendingPrice;
                pendingPrice = 0;
            }
            else
                _Price = DatabaseValues.ItemPrice(itemCode, ItemSearch.Value, itemUnit, myPriceType, AccountSearch.Value, ExchangeRate.Value);
            if ((_Price == 0) && (myPriceType2 != PriceType.None))
            {
                _Price = DatabaseValues.ItemPrice(itemCode, ItemSearch.Value, itemUnit, myPriceType2, AccountSearch.Value, ExchangeRate.Value);
            }
            return _Price / ExchangeRate.Value;
        }
    }
}
