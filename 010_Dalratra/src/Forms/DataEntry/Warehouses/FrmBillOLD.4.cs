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
            if ( IsCompact )
            {
                SubtotalView.Width = SubtotalView.Left - TaxAmount.Left;
                TaxAmount.Left = 430;
                TaxAmount.Size = new Size(180 , 21);
                TaxAmount.Width = 300;
                TaxAmount.Top = 430;
                TaxAmount.Caption = Translator.Term("التحصيل:");
            }
            else
            {
                SubtotalView.Width = SubtotalView.Left - TaxAmount.Left;
                TaxAmount.Left = SubtotalView.Left + SubtotalView.Width;
            }
            TaxAmount.Visible = true;
            TaxAmount.MouseEnter += new EventHandler(ShowTotalTip);
        }
        private void ShowTotalTip(object sender, EventArgs e)
        {
            ShowTip(TaxAmount, Translator.Term("التحصيل:"));
        }
        private void LayoutControls()
        {
            splitContainer.IsSplitterFixed = true;
            splitContainer.SplitterDistance = 270;
            TaxLabel.Visible = true;
            ExtraLabel.Visible = true;
            DiscountAmount.Visible = true;
            TaxPercentBox.Visible = true;
            TaxPercentBox.Leave += new EventHandler(OnTaxLeave);
            TaxPercentBox.KeyDown += new System.Windows.Forms.KeyEventHandler(OnTaxKeyDown);
            AmountLabel.BringToFront();
            SoalFW7iZOr.BringToFront();
            SubtotalLabel.BringToFront();
            SubtotalView.BringToFront();
            DiscountLabel.Location = TitleLabel.Location;
            DiscountView.Location = NetTotal.Location;
            NetTotal.Size = new Size(0 , 0);
            if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                TitleLabel.Location = new System.Drawing.Point(SubtotalLabel.Location.X + 50 , AmountLabel.Location.Y + 15);
                NetTotal.Location = new System.Drawing.Point(SubtotalView.Location.X + 30 , SubtotalLabel.Location.Y);
            }
            else
            {
                TitleLabel.Location = new System.Drawing.Point(SubtotalLabel.Location.X + 50 , AmountLabel.Location.Y + 15);
                NetTotal.Location = new System.Drawing.Point(SubtotalView.Location.X + 30 , SubtotalLabel.Location.Y);
            }
            TitleLabel.Font = new System.Drawing.Font(TitleLabel.Font.Name , 14f);
            NetTotal.Font = new System.Drawing.Font(TitleLabel.Font.Name , 20f);
            NetTotal.Width = 200;
        }
        void CalculateTax()
        {
            SoalFW7iZOr.Number = 0;
            DiscountAmount.Number = 0;
            SetTotals();
            double Per = EnCoding.Val(TaxPercentBox.Text);
            DiscountAmount.Number = NetTotal.Number * Per / 100;
            TaxPercentBox.Text = "";
            SetTotals();
            TaxCalculated = true;
        }
        private void OnTaxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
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
            BillsMethods MyMethods = new BillsMethods(TblName, this);
            MyMethods.PrepareMethods(NetTotal, CmbPayTerm, OtslF0bc58k, SrhCurrency, NmbRate);
        }
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && this.xialFruXmDE.CurCell != null)
            {
                if (Functions.NoText(this.xialFruXmDE["ItemId", this.xialFruXmDE.CurCell.RowIndex]))
                {
                    foreach (iGCell Cell in this.xialFruXmDE.Rows[this.xialFruXmDE.CurCell.RowIndex].Cells)
                    {
                        if (Cell.ColIndex > 0) Cell.Value = null;
                    }
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                if (this.xialFruXmDE.CurCell != null )
                {
                    if (this.xialFruXmDE.CurCell.ColKey == "ExpireDate")
                        PickRowDate(this.xialFruXmDE.CurCell.RowIndex);
                    else
                        OnEllipsisButtonClick(sender, new iGEllipsisButtonClickEventArgs(this.xialFruXmDE.CurCell.RowIndex, this.xialFruXmDE.Cols["ExpireDate"].Index));
                }
            }
        }
        private void UpdatePayTermState()
        {
            PaymentsEditor.Visible = Convert.ToInt32(Functions.GetString("Select Count(AccountNumber) from POSPayments where AccountNumber is not null and AccountNumber <>'0' and BillType=" + TblName + " and BillGuide=", DataAccessingType.Scalar)) > 5 && CmbPayTerm.SelectedIndex == 1;
            AgentAmount.Visible = CmbPayTerm.SelectedIndex == 1 ;
        }
        private void OnTotalsChanged(object sender, EventArgs e)
        {
            SetTotals();
        }

        private void RunRowScripts (string c)
        {
            for (int Ry = 0 ; Ry < xialFruXmDE.Rows.Count; Ry++ )
            {
                if (!Functions.NoText(xialFruXmDE.Rows[Ry].Key))
                {
                    if (!Functions.NoText(xialFruXmDE.Rows[Ry].Tag))
                    {
                        List<string> Data = (List<string>)xialFruXmDE.Rows[Ry].Tag;
                        for (int I = 0 ; I < Data.Count ; I ++ )
                        {
                            if (!Functions.NoText(Data[I]))
                                Functions.ExcuteThis("Insert Into BillsWithImei (WarehouseId , TblName , ItemId , imei , PartitionId) values (" + xialFruXmDE.Rows[Ry].Key.ToString() + ",'" + Data[I].Replace("'", "''") + "','");
                        }
                    }
                }
            }
        }
        void OnAfterInsert(object c, EventArgs e)
        {
            DatabaseValues.CheckBill(CurrentGuide , false , true , InDate.DateValue );
            RunRowScripts(CurrentGuide);
            if (PrintAfterInsert )
                this.QuickPrint(DatabaseValues.FormDefaultPrintType(TblName));
            if ( PreviewAfterInsert )
                PrintThis();
        }
        private void OnAfterUpdate(object c, EventArgs e)
        {
            DatabaseValues.CheckBill(CurrentGuide , false , true , InDate.DateValue);
            faplFfdnp2j();
            RunRowScripts(CurrentGuide);
            if (PrintAfterUpdate)
                this.QuickPrint(DatabaseValues.FormDefaultPrintType(TblName));
            if (PreviewAfterUpdate)
                PrintThis();
        }
        public void SetItemsCost(int Rx)
        {
            double Price = DatabaseValues.ItemPrice(this.xialFruXmDE["ItemId", Rx].ToString(), OtslF0bc58k.Value, (int)EnCoding.Val(this.xialFruXmDE["Unit", Rx]), myPriceType, "", 0);
            if (Price == 0 && myPriceType2 != PriceType.None)
            {
                Price = DatabaseValues.ItemPrice(this.xialFruXmDE["ItemId", Rx].ToString(), OtslF0bc58k.Value, (int)EnCoding.Val(this.xialFruXmDE["Unit", Rx]), myPriceType2, "", 0);
            }
            this.xialFruXmDE["ItemPrice", Rx] = Price;
            this.xialFruXmDE["Total", Rx] = EnCoding.Val(this.xialFruXmDE["ItemPrice", Rx]) * EnCoding.Val(this.xialFruXmDE["Quantity", Rx]);
            if (G9PlcyI1AiW > 0)
            {
                this.xialFruXmDE["GrossPrice", Rx] = G9PlcyI1AiW;
                this.xialFruXmDE.RecalcAll("GrossPrice", Rx, false, false);
            }
        }
        private void PickRowDate(int Rx)
        {
            if (CanPickDate)
                this.xialFruXmDE["ExpireDate", Rx] = new Dalratra.Forms.DataEntry.Warehouses.POSItems.FrmXprDate(true, false).GetDate_Patch(this.xialFruXmDE["ItemId", Rx].ToString() , DateSearch.Value, false, 0, Functions.CNumber(this.xialFruXmDE["Quantity", Rx]) + Functions.CNumber(this.xialFruXmDE["FreeQuantity", Rx]), 0);
        }
    }
}
