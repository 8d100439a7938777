/*
 * Asset bill form built on FrmBill. Before load, it points the item column's search at asset
 * items, adds a grid menu item that runs a command for the selected row, and adds a date column.
 * The command runs only when the selected row has a non-empty key that passes a boolean query.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Controls.XtraControls.XtrPopup;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Assets
{
	public class FrmAssetsBill : FrmBill
	{
		private System.ComponentModel.IContainer components = null;
		private XtrPopupItem menuItemRunCommand;

		#region Construction ...
		public FrmAssetsBill()
		{
			StringTable.StringTable.InitializeStrings();
			this.InitializeComponent();
			
			// The menu item is created later, in FrmAssetsBill_FormWillBeLoad, so it stays null
			// until the form loads.
			this.menuItemRunCommand = null;
		}
		#endregion
		
		#region Dispose ...
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so this branch is skipped unless
			// components is set elsewhere.
			if (disposing && (this.components == null == false)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		
		#region InitializeComponent ...
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			base.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(882, 528);
			this.Name = StringTable.StringTable.GetString2(169516);
			this.Text = StringTable.StringTable.GetString2(169516);
			this.FormWillBeLoad += new System.EventHandler(this.FrmAssetsBill_FormWillBeLoad);
			
			this.Controls.SetChildIndex(this.InDate, 0);
			this.Controls.SetChildIndex(this.BtnClose, 0);
			this.Controls.SetChildIndex(this.BtnPrint, 0);
			this.Controls.SetChildIndex(this.BtnDelete, 0);
			this.Controls.SetChildIndex(this.BtnUpdate, 0);
			this.Controls.SetChildIndex(this.BtnNew, 0);
			this.Controls.SetChildIndex(this.BtnInsert, 0);
			this.Controls.SetChildIndex(this.CmbPayMethod, 0);
			this.Controls.SetChildIndex(this.SrhAgAccount, 0);
			this.Controls.SetChildIndex(this.SrhProductAc, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();

		}
		#endregion
		
		#region Form events ...
		void FrmAssetsBill_FormWillBeLoad(object sender, System.EventArgs e)
		{
			// The column info is changed and then assigned back to the same column's Tag.
			XtrColInformations columnInfo = (XtrColInformations)this.GridItems.Cols[StringTable.StringTable.GetString2(21854)].Tag;

			columnInfo.CardType = ICardType.AssetsItems;
			
			ThreeStringsValues searchInfo = Functions.GetSearchInformation(columnInfo.CardType);
			// The order is reversed: Value3 goes to StringParametr1 and Value1 goes to
			// StringParametr3.
			columnInfo.StringParametr1 = searchInfo.Value3;
			columnInfo.StringParametr2 = searchInfo.Value2;
			columnInfo.StringParametr3 = searchInfo.Value1;
			
			this.GridItems.Cols[StringTable.StringTable.GetString2(21854)].Tag = columnInfo;
			
			// The menu item's click handler works on whatever row is current when the menu is
			// clicked.
			this.menuItemRunCommand = this.GridItems.AddMenuItem(StringTable.StringTable.GetString2(169546), StringTable.StringTable.GetString2(169570), true);
			this.menuItemRunCommand.Click += new EventHandler(this.MenuItemRunCommand_Click);
			this.GridItems.MenuOpening += new EventHandler(this.GridItems_MenuOpening);
			this.GridItems.AddDateColumn(StringTable.StringTable.GetString2(169594), StringTable.StringTable.GetString2(169622), 100, false, DatabaseProperties.ShortDateFormat);

		}

		private void GridItems_MenuOpening(System.Object sender, System.EventArgs e)
		{
		}
		
		private void MenuItemRunCommand_Click(System.Object sender, System.EventArgs e)
		{
			// An empty key means no usable row is selected, so no command runs.
			string key = this.GetSelectedItemKey();
			if ((Functions.NoText(key))) return;
			
			// The selected key is passed as a parameter to the command.
			DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(169660), 0, key, "");
		}


		private string GetSelectedItemKey()
		{
			// If no row is current, an empty string is returned, which callers treat as nothing
			// selected.
			if (this.GridItems.CurRow == null) return "";
			
			string key = Functions.CString(this.GridItems[StringTable.StringTable.GetString2(21854), this.GridItems.CurRow.Index]);
			if ((Functions.NoText(key))) return "";
			// The key's quotes are doubled before it is put into the query. The key is returned
			// only if the query returns true; otherwise the result is empty.
			if ((!Functions.GetBoolean(StringTable.StringTable.GetString2(169686) + key.Replace("'", "''") + StringTable.StringTable.GetString2(1378), DataAccessingType.ExecuteQuery))) 
				return "";
			
			return key;
		}
		#endregion
	}
}
