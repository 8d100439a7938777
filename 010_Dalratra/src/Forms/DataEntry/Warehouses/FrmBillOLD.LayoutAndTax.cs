/*
 * Arranges the bill form's totals area and wires the discount percentage box, the item grid keys
 * and the steps after saving a warehouse bill. LayoutControls and ApplyItemLayout move labels and
 * number boxes and hook TxtDiscountValue's Leave and KeyDown events to CalculateTax. CalculateTax
 * turns a typed percentage into a discount amount over two SetTotals passes and records this in
 * the shared TaxCalculated flag. After an insert or update the bill is checked, string lists held
 * in row tags are written to BillsWithImei, and then the bill is printed or previewed when those
 * options are on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib ;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Elegant.Ui ;
using System.Collections.Generic ;
using Dalratra.Forms.Inherits ;
using Dalratra.Controls;
using Dalratra.Controls.VSControls;
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBillOLD : FormDataEntry
    {
        private void ApplyItemLayout()
        {
            // The items total box's width becomes the gap between its left edge and the rounding
            // box's left edge: with lefts 500 and 200 it becomes 300 wide. In compact mode the
            // rounding box then ends at left 430, top 430, width 300, and gets a caption.
            if ( IsCompact )
            {
                NmvItemsTotal.Width = NmvItemsTotal.Left - NmbRounding.Left;
                NmbRounding.Left = 430;
                NmbRounding.Size = new Size(180 , 21);
                NmbRounding.Width = 300;
                NmbRounding.Top = 430;
                NmbRounding.Caption = Translator.Term("التحصيل:");
            }
            else
            {
                NmvItemsTotal.Width = NmvItemsTotal.Left - NmbRounding.Left;
                // The rounding box is placed right after the items total box ends.
                NmbRounding.Left = NmvItemsTotal.Left + NmvItemsTotal.Width;
            }
            NmbRounding.Visible = true;
            // A MouseEnter handler is attached on each call.
            NmbRounding.MouseEnter += new EventHandler(ShowTotalTip);
        }
        /// <summary>
        /// Shows the same text as the compact caption as a tip over the rounding box.
        /// </summary>
        private void ShowTotalTip(object sender, EventArgs e)
        {
            ShowTip(NmbRounding, Translator.Term("التحصيل:"));
        }
        private void LayoutControls()
        {
            // The splitter is locked at 270 pixels.
            SplitGrids.IsSplitterFixed = true;
            SplitGrids.SplitterDistance = 270;
            LblDiscount.Visible = true;
            LblDiscountValue.Visible = true;
            NmbDiscount.Visible = true;
            TxtDiscountValue.Visible = true;
            // Leaving the percentage box or pressing Enter in it applies the discount.
            TxtDiscountValue.Leave += new EventHandler(OnTaxLeave);
            TxtDiscountValue.KeyDown += new System.Windows.Forms.KeyEventHandler(OnTaxKeyDown);
            LblTotal.BringToFront();
            NmvNet.BringToFront();
            LblItemsTotal.BringToFront();
            NmvItemsTotal.BringToFront();
            // LblNet and NmvTax take the old places of LblTax and NmvTotal. LblTax and NmvTotal
            // then move next to the items total, with larger fonts.
            LblNet.Location = LblTax.Location;
            NmvTax.Location = NmvTotal.Location;
            NmvTotal.Size = new Size(0 , 0);
            if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                LblTax.Location = new System.Drawing.Point(LblItemsTotal.Location.X + 50 , LblTotal.Location.Y + 15);
                NmvTotal.Location = new System.Drawing.Point(NmvItemsTotal.Location.X + 30 , LblItemsTotal.Location.Y);
            }
            else
            {
                LblTax.Location = new System.Drawing.Point(LblItemsTotal.Location.X + 50 , LblTotal.Location.Y + 15);
                NmvTotal.Location = new System.Drawing.Point(NmvItemsTotal.Location.X + 30 , LblItemsTotal.Location.Y);
            }
            LblTax.Font = new System.Drawing.Font(LblTax.Font.Name , 14f);
            NmvTotal.Font = new System.Drawing.Font(LblTax.Font.Name , 20f);
            NmvTotal.Width = 200;
        }
        /// <summary>
        /// The discount and net are zeroed and totals recomputed first, so the percentage applies
        /// to the total before any discount. With a total of 1000 and "5" typed, the discount
        /// becomes 50.
        /// </summary>
        void CalculateTax()
        {
            NmvNet.Number = 0;
            NmbDiscount.Number = 0;
            SetTotals();
            double Per = EnCoding.Val(TxtDiscountValue.Text);
            NmbDiscount.Number = NmvTotal.Number * Per / 100;
            // The box is cleared and the flag set, so OnTaxLeave does not apply the same
            // percentage again.
            TxtDiscountValue.Text = "";
            SetTotals();
            TaxCalculated = true;
        }
        private void OnTaxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter always recalculates, while leaving the box recalculates only while
            // TaxCalculated is false.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                CalculateTax();
        }
        private void OnTaxLeave(object sender, EventArgs e)
        {
            if ( !TaxCalculated )
                CalculateTax();
        }
        private void SetCurrencies(object sender, EventArgs e)
        {
            BillsMethods MyMethods = new BillsMethods(Name, this);
            MyMethods.PrepareMethods(NmvTotal, CmbPayTerm, SrhAgent, SrhCurrency, NmbRate);
        }
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears every cell after the first column, but only on a row whose ItemId is
            // empty.
            if (e.KeyCode == Keys.Delete && this.GridItems.CurCell != null)
            {
                if (Functions.NoText(this.GridItems["ItemId", this.GridItems.CurCell.RowIndex]))
                {
                    foreach (iGCell Cell in this.GridItems.Rows[this.GridItems.CurCell.RowIndex].Cells)
                    {
                        if (Cell.ColIndex > 0) Cell.Value = null;
                    }
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                if (this.GridItems.CurCell != null )
                {
                    // F3 on the expiry column opens the date picker directly. On any other column
                    // it raises an ellipsis click for the expiry column of the same row.
                    if (this.GridItems.CurCell.ColKey == "ExpireDate")
                        PickRowDate(this.GridItems.CurCell.RowIndex);
                    else
                        OnEllipsisButtonClick(sender, new iGEllipsisButtonClickEventArgs(this.GridItems.CurCell.RowIndex, this.GridItems.Cols["ExpireDate"].Index));
                }
            }
        }
        private void UpdatePayTermState()
        {
            // Counts POSPayments rows for this bill type (the form's Name) and the current guide
            // that have an account number other than '0'. The payments editor shows only when
            // there are more than 5 such rows and the second pay term is selected.
            EditPayments.Visible = Convert.ToInt32(Functions.GetString("Select Count(AccountNumber) from POSPayments where AccountNumber is not null and AccountNumber <>'0' and BillType=" + Name + " and BillGuide=[@1]", CurrentGuide, null, DataAccessingType.Scalar)) > 5 && CmbPayTerm.SelectedIndex == 1;
            NmbFirstPay.Visible = CmbPayTerm.SelectedIndex == 1 ;
        }
        private void OnTotalsChanged(object sender, EventArgs e)
        {
            SetTotals();
        }

        /// <summary>
        /// Visits only rows that have both a key and a tag. The tag is cast to a list of strings,
        /// and each non-empty entry is sent to the database with the row key. Single quotes are
        /// doubled, so O'Neil becomes O''Neil.
        /// </summary>
        private void RunRowScripts (string c)
        {
            for (int Ry = 0 ; Ry < GridItems.Rows.Count; Ry++ )
            {
                if (!Functions.NoText(GridItems.Rows[Ry].Key))
                {
                    if (!Functions.NoText(GridItems.Rows[Ry].Tag))
                    {
                        List<string> Data = (List<string>)GridItems.Rows[Ry].Tag;
                        for (int I = 0 ; I < Data.Count ; I ++ )
                        {
                            if (!Functions.NoText(Data[I]))
                                Functions.ExcuteThis("Insert Into BillsWithImei (WarehouseId , TblName , ItemId , imei , PartitionId) values (" + GridItems.Rows[Ry].Key.ToString() + ",'" + Data[I].Replace("'", "''") + "','");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The bill check runs before the row entries are written. The quick print uses the form's
        /// default print type.
        /// </summary>
        void OnAfterInsert(object c, EventArgs e)
        {
            DatabaseValues.CheckBill(CurrentGuide , false , true , InDate.DateValue );
            RunRowScripts(CurrentGuide);
            if (PrintAfterInsert )
                this.QuickPrint(DatabaseValues.FormDefaultPrintType(Name));
            if ( PreviewAfterInsert )
                PrintThis();
        }
        private void OnAfterUpdate(object c, EventArgs e)
        {
            DatabaseValues.CheckBill(CurrentGuide , false , true , InDate.DateValue);
            // Follows the same steps as after an insert, with this extra call between the bill
            // check and writing the row entries.
            faplFfdnp2j();
            RunRowScripts(CurrentGuide);
            if (PrintAfterUpdate)
                this.QuickPrint(DatabaseValues.FormDefaultPrintType(Name));
            if (PreviewAfterUpdate)
                PrintThis();
        }
        public void SetItemsCost(int Rx)
        {
            // Prices the row with the first price type. If that gives 0 and a second type is set,
            // the second type is used. The row total is price times quantity, so 12.5 × 4 gives
            // 50.
            double Price = DatabaseValues.ItemPrice(this.GridItems["ItemId", Rx].ToString(), SrhAgent.Value, (int)EnCoding.Val(this.GridItems["Unit", Rx]), myPriceType, "", 0);
            if (Price == 0 && myPriceType2 != PriceType.None)
            {
                Price = DatabaseValues.ItemPrice(this.GridItems["ItemId", Rx].ToString(), SrhAgent.Value, (int)EnCoding.Val(this.GridItems["Unit", Rx]), myPriceType2, "", 0);
            }
            this.GridItems["ItemPrice", Rx] = Price;
            this.GridItems["Total", Rx] = EnCoding.Val(this.GridItems["ItemPrice", Rx]) * EnCoding.Val(this.GridItems["Quantity", Rx]);
            // A positive agent discount is written into GrossPrice, and the row is then
            // recalculated from that column.
            if (agentItemsDiscount > 0)
            {
                this.GridItems["GrossPrice", Rx] = agentItemsDiscount;
                this.GridItems.RecalcAll("GrossPrice", Rx, false, false);
            }
        }
        private void PickRowDate(int Rx)
        {
            // The picker receives the item, the store, and the quantity plus the free quantity, so
            // 10 + 2 gives 12. Nothing happens when CanPickDate is false.
            if (CanPickDate)
                this.GridItems["ExpireDate", Rx] = new Dalratra.Forms.DataEntry.Warehouses.POSItems.FrmXprDate(true, false).GetDate_Patch(this.GridItems["ItemId", Rx].ToString() , SrhStore.Value, false, 0, Functions.CNumber(this.GridItems["Quantity", Rx]) + Functions.CNumber(this.GridItems["FreeQuantity", Rx]), 0);
        }
    }
}
