using System;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.DataEntry.Warehouses
{
 	public partial class OffersCards: Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void ConfigureGridDefaults(object sender, System.EventArgs e)
		{
			this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(1025452)].Visible = true;
			this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(1025452)].CellStyle.ReadOnly = iGBool.True;
			this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(385378)].Visible = false;
			this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(385378)].CellStyle.ReadOnly = iGBool.False;
			this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(1534622)].Visible = false;
			this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(47912)].Visible = false;
			this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(1534622)].CellStyle.ReadOnly = iGBool.False;
			this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(47912)].CellStyle.ReadOnly = iGBool.False;
			this.ObdavoToggleButton11.Checked = true;
			this.ObdavoToggleButton16.Enabled = false;
			this.ObdavoToggleButton7.Enabled = false;
			this.a8HomePage.Enabled = false;
			this.txtPurchaseTaxValue.Enabled = false;
			this.txtDiscountValue.Enabled = false;
			switch (Convert.ToInt32(this.txtTypePriceData.SelectedIndex))
			{
				case 0:
					this.ObdavoToggleButton7.Enabled = true;
					this.a8HomePage.Enabled = true;
					this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(1534622)].Visible = true;
					this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(47912)].Visible = true;
					this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(1534622)].CellStyle.ReadOnly = iGBool.True;
					this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(47912)].CellStyle.ReadOnly = iGBool.True;
					break;
				case 1:
					this.a8HomePage.Enabled = true;
					this.txtPurchaseTaxValue.Enabled = true;
					break;
				case 2:
					this.ObdavoToggleButton16.Enabled = true;
					break;
				case 3:
					this.a8HomePage.Enabled = true;
					this.txtDiscountValue.Enabled = true;
					break;
				case 5:
					for (int i = 0; i < this.XTRDataGridViewBar1.Rows.Count; i++)
						this.XTRDataGridViewBar1[Localization.StringTable.GetString2(1025452), i] = null;
					this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(1025452)].Visible = false;
					this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(1025452)].CellStyle.ReadOnly = iGBool.False;
					this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(385378)].Visible = true;
					this.XTRDataGridViewBar1.Cols[Localization.StringTable.GetString2(385378)].CellStyle.ReadOnly = iGBool.True;
					this.a8HomePage.Enabled = true;
					break;
			}
		}
		private void OnFormClosedClearProperties(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			DatabaseProperties.ClearProperties();
		}
	}
}
