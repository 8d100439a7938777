/*
 * A groups card for assets with an extra, optional parent-account search saved in parent_account.
 * The constructor makes the balance-sheet and trading account searches optional and fixes gp_type
 * to "0" in the keys to save. Once the form has loaded, their default values are cleared. Before
 * loading, it passes "assets_groups", AssetsTools.AssetsGroup and "_10", joined into one string,
 * to Functions.ExcuteThis.
 */
using System;
using System.Windows.Forms;

using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Assets
{
	public class AssetsGroups : GroupsCards
	{
		#region VariablesAndStructs

		private System.ComponentModel.IContainer components = null;

		private Dalratra.Controls.EnterDataXtra.XtrSearchData ParentAccountSearch;

		#endregion


		#region DefaultFunctions

		public AssetsGroups()
		{
			InitializeComponent();
			BalanceSheetAccountSearch.IsNeeded = TradingAccountSearch.IsNeeded = false;
			KeysToSave["gp_type"] = "0";
			FormLoaded += new EventHandler(AssetsGroups_FormLoaded);
		}

		private void InitializeComponent()
		{
			var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (AssetsGroups));
			this.ParentAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.SuspendLayout();
			// 
			// SppAccounts
			// 
			this.SppAccounts.Enabled = false;
			// 
			// TxName
			// 
			this.TxName.Size = new System.Drawing.Size(355, 21);
			this.TxName.TextEditorWidth = 238;
			// 
			// BtnClose
			// 
			this.BtnClose.Location = new System.Drawing.Point(688, 399);
			// 
			// BtnDelete
			// 
			this.BtnDelete.Location = new System.Drawing.Point(594, 399);
			// 
			// BtnUpdate
			// 
			this.BtnUpdate.Location = new System.Drawing.Point(500, 399);
			// 
			// BtnNew
			// 
			this.BtnNew.Location = new System.Drawing.Point(406, 399);
			// 
			// BtnInsert
			// 
			this.BtnInsert.Location = new System.Drawing.Point(312, 399);
			// 
			// ParentAccountSearch
			// 
			this.ParentAccountSearch.ClearOnNew = true;
			this.ParentAccountSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.ParentAccountSearch.DefaultValue = "";
			this.ParentAccountSearch.IsNeeded = false;
			this.ParentAccountSearch.IsUnique = false;
			this.ParentAccountSearch.LabelText = "الحساب الاب";
			this.ParentAccountSearch.Location = new System.Drawing.Point(484, 38);
			this.ParentAccountSearch.MaxLength = 256;
			this.ParentAccountSearch.Name = "ParentAccountSearch";
			this.ParentAccountSearch.RelatedLabel = null;
			this.ParentAccountSearch.SaveInField = "parent_account";
			this.ParentAccountSearch.SearchAutoType = ICardType.MainAccounts;
			this.ParentAccountSearch.SearchCondition = "";
			this.ParentAccountSearch.Size = new System.Drawing.Size(255, 21);
			this.ParentAccountSearch.TabIndex = 36;
			this.ParentAccountSearch.TextEditorWidth = 180;
			this.ParentAccountSearch.Value = "";
			this.ParentAccountSearch.ValueEquation = "";
			this.ParentAccountSearch.Word = "الحساب الاب";
			// 
			// AssetsGroups
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.ParentAccountSearch);
			this.Name = "AssetsGroups";

			this.FormWillBeLoad += new System.EventHandler(this.AssetsGroups_FormWillBeLoad);

			this.Controls.SetChildIndex(this.TxName, 0);
			this.Controls.SetChildIndex(this.GrAccounts, 0);
			this.Controls.SetChildIndex(this.GrGeneral, 0);
			this.Controls.SetChildIndex(this.ParentAccountSearch, 0);
			this.Controls.SetChildIndex(this.BtnClose, 0);
			this.Controls.SetChildIndex(this.BtnPrint, 0);
			this.Controls.SetChildIndex(this.BtnDelete, 0);
			this.Controls.SetChildIndex(this.BtnUpdate, 0);
			this.Controls.SetChildIndex(this.BtnNew, 0);
			this.Controls.SetChildIndex(this.BtnInsert, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		void AssetsGroups_FormLoaded(object c, EventArgs e)
		{
			// This runs on FormLoaded, after the constructor, so it sets both defaults to empty
			// strings.
			BalanceSheetAccountSearch.DefaultValue = TradingAccountSearch.DefaultValue = "";
		}



		internal void OpenAssetsGroupForm()
		{
			Classes.Functions.ExcuteThis("assets_groups" + AssetsTools.AssetsGroup + "_10");
		}

        private void AssetsGroups_FormWillBeLoad(object c, EventArgs e)
		{
			OpenAssetsGroupForm();
		}

		#region Protected Functions

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
            {
                components.Dispose();
            }
			base.Dispose(disposing);
		}

		#endregion
		#endregion
	}
}
