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
			this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(1025452)].Visible = true;
			this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(1025452)].CellStyle.ReadOnly = iGBool.True;
			this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(385378)].Visible = false;
			this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(385378)].CellStyle.ReadOnly = iGBool.False;
			this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(1534622)].Visible = false;
			this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(47912)].Visible = false;
			this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(1534622)].CellStyle.ReadOnly = iGBool.False;
			this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(47912)].CellStyle.ReadOnly = iGBool.False;
			this.firstToggle.Checked = true;
			this.fourthToggle.Enabled = false;
			this.thirdToggle.Enabled = false;
			this.secondToggle.Enabled = false;
			this.numberOne.Enabled = false;
			this.numberTwo.Enabled = false;
			switch (Convert.ToInt32(this.offerCombo.SelectedIndex))
			{
				case 0:
					this.thirdToggle.Enabled = true;
					this.secondToggle.Enabled = true;
					this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(1534622)].Visible = true;
					this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(47912)].Visible = true;
					this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(1534622)].CellStyle.ReadOnly = iGBool.True;
					this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(47912)].CellStyle.ReadOnly = iGBool.True;
					break;
				case 1:
					this.secondToggle.Enabled = true;
					this.numberOne.Enabled = true;
					break;
				case 2:
					this.fourthToggle.Enabled = true;
					break;
				case 3:
					this.secondToggle.Enabled = true;
					this.numberTwo.Enabled = true;
					break;
				case 5:
					for (int i = 0; i < this.J9PXZuSgraB.Rows.Count; i++)
						this.J9PXZuSgraB[Localization.StringTable.GetString2(1025452), i] = null;
					this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(1025452)].Visible = false;
					this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(1025452)].CellStyle.ReadOnly = iGBool.False;
					this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(385378)].Visible = true;
					this.J9PXZuSgraB.Cols[Localization.StringTable.GetString2(385378)].CellStyle.ReadOnly = iGBool.True;
					this.secondToggle.Enabled = true;
					break;
			}
		}
		private void OnFormClosedClearProperties(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			DatabaseProperties.ClearProperties();
		}
	}
}
