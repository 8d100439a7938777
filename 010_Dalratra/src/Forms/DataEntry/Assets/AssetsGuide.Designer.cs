using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.XtraControls.XtrToolStrip;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.DalratraControls.XtrToolStrip;

namespace Dalratra.Forms.DataEntry.Assets
{
	public class AssetsGuide : XtrDataTreeView
	{
		private System.ComponentModel.IContainer components;
		private XtrToolStripCheckBox extendedSearchCheckBox;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            this.extendedSearchCheckBox = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // extendedSearchCheckBox
            // 
            this.extendedSearchCheckBox.MouseEventMode = UserInterface.Classes.InputFilter.XtraMouseInputFilter.MouseEventModes.MouseWheelAndLeftButtonUp;
            this.extendedSearchCheckBox.Checked = false;
            this.extendedSearchCheckBox.Name = StringTable.StringTable.GetString2(343824);
            this.extendedSearchCheckBox.Size = new System.Drawing.Size(107, 43);
            this.extendedSearchCheckBox.Text = StringTable.StringTable.GetString2(184152);
            this.extendedSearchCheckBox.Word = StringTable.StringTable.GetString2(184152);
            // 
            // AssetsGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardType = ICardType.AssetsGroups;
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = StringTable.StringTable.GetString2(609222);
            this.Size = new System.Drawing.Size(672, 469);
            this.Text = StringTable.StringTable.GetString2(609342);
            this.Word = StringTable.StringTable.GetString2(609342);
            this.FormWillBeLoad += new System.EventHandler(this.AssetsGuide_FormWillBeLoad);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

		}
		public AssetsGuide()
		{
			StringTable.StringTable.InitializeStrings();
			components = null;
			InitializeComponent();
            this.mainGrid.AddMenuItem(StringTable.StringTable.GetString2(343960), Translator.Term(StringTable.StringTable.GetString2(344004))).Click += new System.EventHandler(this.ShowGroupReport_Click);
            this.treeGrid.AddMenuItem(StringTable.StringTable.GetString2(21200), Translator.Term(StringTable.StringTable.GetString2(344048))).Click += new System.EventHandler(this.OpenItems_Click);
            SecurityCardName = StringTable.StringTable.GetString2(343898);
		}
		private void OpenItems_Click(Object c, EventArgs e)
		{
			Dalratra.Classes.Statics.TmpGuid = GetCurrentKey();
			Dalratra.Classes.DatabaseVoids.RunCommand(ICardType.Items, "");
		}
		private void ShowGroupReport_Click(Object c, EventArgs e)
		{
			string code = "";
			if (mainGrid.SelectedRow != null)
				code = Dalratra.Classes.Functions.CString(mainGrid.SelectedRow.Row.Cells[0].Value);
			Dalratra.Classes.DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(344146), 0, code, "");
		}
		private void AssetsGuide_FormWillBeLoad(Object c, EventArgs e)
		{
			mainGrid.SaveinTable = StringTable.StringTable.GetString2(751484);
			mainGrid.MainField = StringTable.StringTable.GetString2(173672);
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(85392), 100, true, false);
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(46156), StringTable.StringTable.GetString2(171330), 100, true, DatabaseProperties.AllowItemsNameRepetition);
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(19232), StringTable.StringTable.GetString2(19254), 100, false, DatabaseProperties.AllowItemsNameRepetition);
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(29954), StringTable.StringTable.GetString2(61816), 100, false, true);
			mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(173672), StringTable.StringTable.GetString2(147056), true, ICardType.AssetsGroups);
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(173422), StringTable.StringTable.GetString2(173422), 100, false);
			mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(147080), StringTable.StringTable.GetString2(12554), false, ICardType.NormalAccounts);
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(173330), StringTable.StringTable.GetString2(173266), 100, false);
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(173062), StringTable.StringTable.GetString2(172996), 100, false);
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(172902), StringTable.StringTable.GetString2(172836), 100, false);
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(172742), StringTable.StringTable.GetString2(172676), 100, false);
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(172582), StringTable.StringTable.GetString2(172516), 100, false);
			string categoryKey = DatabaseProperties.GeneralProperties.GetKey(StringTable.StringTable.GetString2(160180));
			mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(160144), false, ICardType.Category, 120, "", (System.Windows.Forms.Control)null, "", "", Dalratra.Classes.Functions.NoText(categoryKey) ? "" : StringTable.StringTable.GetString2(150212) + categoryKey + StringTable.StringTable.GetString2(1378)).Visible = false;
			categoryKey = DatabaseProperties.GeneralProperties.GetKey(StringTable.StringTable.GetString2(160328));
			mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(160292), false, ICardType.Category, 120, "", (System.Windows.Forms.Control)null, "", "", Dalratra.Classes.Functions.NoText(categoryKey) ? "" : StringTable.StringTable.GetString2(150212) + categoryKey + StringTable.StringTable.GetString2(1378)).Visible = false;
			categoryKey = DatabaseProperties.GeneralProperties.GetKey(StringTable.StringTable.GetString2(160476));
			mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(160440), false, ICardType.Category, 120, "", (System.Windows.Forms.Control)null, "", "", Dalratra.Classes.Functions.NoText(categoryKey) ? "" : StringTable.StringTable.GetString2(150212) + categoryKey + StringTable.StringTable.GetString2(1378)).Visible = false;
			categoryKey = DatabaseProperties.GeneralProperties.GetKey(StringTable.StringTable.GetString2(160624));
			mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(160588), false, ICardType.Category, 120, "", (System.Windows.Forms.Control)null, "", "", Dalratra.Classes.Functions.NoText(categoryKey) ? "" : StringTable.StringTable.GetString2(150212) + categoryKey + StringTable.StringTable.GetString2(1378)).Visible = false;
			categoryKey = DatabaseProperties.GeneralProperties.GetKey(StringTable.StringTable.GetString2(160772));
			mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(160736), false, ICardType.Category, 120, "", (System.Windows.Forms.Control)null, "", "", Dalratra.Classes.Functions.NoText(categoryKey) ? "" : StringTable.StringTable.GetString2(150212) + categoryKey + StringTable.StringTable.GetString2(1378)).Visible = false;
			mainGrid.AddTextColumn(StringTable.StringTable.GetString2(173546), StringTable.StringTable.GetString2(173546), 100, false);
            this.mainGrid.AddShowCardMenu = false;
            this.NewCodeNeeded += new IntAndStringEventHandler(this.AssetsGuide_NewCodeNeeded);
            this.extendedSearchCheckBox.CheckedChanged += new System.EventHandler(this.extendedSearchCheckBox_CheckedChanged);
		}
		private void extendedSearchCheckBox_CheckedChanged(Object c, EventArgs e)
		{
			if (extendedSearchCheckBox.Checked)
			{
				string title = Functions.IsEmpty(mainGrid.CustomShowSource, Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.GridMainDataSource(mainGrid));
				searchFieldNames = new String[]{title + StringTable.StringTable.GetString2(344974), title + StringTable.StringTable.GetString2(183758), title + StringTable.StringTable.GetString2(344994)};
			}
			else
				RefreshSearchFields();
		}
		private void AssetsGuide_NewCodeNeeded(IntAndStringEventArgs c)
		{
			c.ForText = Dalratra.Classes.DatabaseValues.NewProductCode(GetCurrentKey(), c.ForInt);
		}
	}
}
