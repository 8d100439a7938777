/*
 * Fills the pricing form's supplier and quantity fields from an open bill window and rounds prices
 * to a chosen step. It also releases the designer components when the form is disposed.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Warehouses;

namespace Dalratra.Forms.Tools
{
    public partial class FrmPricingManagementOLD : Dalratra.Controls.Forms.XtrForm
    {

        /// <summary>
        /// Only the first bill window with a positive CurrentGuide is used. If there is no such
        /// window, the form is left as it is.
        /// </summary>
        private void LoadFromOpenBill(object sender, EventArgs e)
        {
            foreach (Form frm in Launcher.ProgramEntry.MainForm.MdiChildren)
            {
                if (frm.GetType().Name == "FrmBill")
                {
                    FrmBill fr = (FrmBill)frm;
                    if (fr.CurrentGuide > 0)
                    {
                        this.UseGuideCheckBox.Checked = true;
                        this.PricingCombo.SelectedIndex = 9;
                        this.FirstCombo.SelectedValue = this.SecondCombo.SelectedValue = fr.ddlSuppliers.SelectedValue;
                        // Reads the Precision column from the BillSetting row for that guide,
                        // truncates it to an int, and assigns it to both the amount and quantity
                        // inputs.
                        this.AmountInput.Value = this.QuantityNumeric.Value = (int)Dalratra.Classes.Functions.GetNumber($@"select Precision from {BillSettingType.Bill.ToString()}Setting where {BillSettingType.Bill.ToString()}ID={fr.CurrentGuide}",DataAccessingType.Tran);
                        break;
                    }
                }
            }


        }
        /// <summary>
        /// Selected index 1 rounds to the nearest step, 2 rounds up and 3 rounds down. Index 0, any
        /// other index, or a step of zero or less returns the price unchanged.
        /// </summary>
        private double ApplyRounding(double price)
        {
            if (this.txtNearest.Value > 0)
                switch (RoundingModeComboBox.SelectedIndex)
                {
                    case 1:
                        return Dalratra.Classes.Functions.MathRoundNumber(price, this.txtNearest.Value);
                    case 2:
                        return Dalratra.Classes.Functions.MathRoundUpNumber(price, this.txtNearest.Value);
                    case 3:
                        return Dalratra.Classes.Functions.MathRoundDownNumber(price, this.txtNearest.Value);
                }
            return price;
        }
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
