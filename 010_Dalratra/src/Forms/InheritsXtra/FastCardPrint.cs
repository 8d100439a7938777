/*
 * Lets the user preview, design, save and pick card templates stored in the ReportTemplates table
 * for one table, with the card data coming from either a caller's form or a bare DataTable. ShowMe
 * stores the source and waits for the preview's Ready event, which builds the view loader, fills
 * the template combo and selects the newest saved template for that table. Selecting a template
 * loads its stored bytes into the loader; Save overwrites the selected row and Save As inserts a
 * new one. The combo items and cBTemIDs stay in step by index, with index 0 a placeholder of ID 0,
 * and FirstFill stops the combo's change event from reloading a template while the form itself
 * moves the selection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using System.Collections.Generic;
using F = Dalratra.Classes.Functions;
using Dalratra.Controls.XtraControls.XtrToolStrip;
using Dalratra.Controls.Report.ForFastReport;
using DL = MiniXtra.FormFunctions;
using Dalratra.Controls.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.DalratraControls.XtrToolStrip;
namespace Dalratra.Forms.InheritsXtra
{
	public class FastCardPrint		    : XtrForm
	{
		//--------------------------------------------Ini Vars-------------
		private List<int> cBTemIDs;
		private bool                  OnChange;
		public  string          TemplateName;
		
		//--------------------------------------------Ini Temp-------------
		private XtrForm               _frm;		 
		private yFastCardViewLoader myFView;
		//-------------Only For ViewAll or Dialog Without any Source ------
		private DataTable				DbSource;
		/// <summary>
		/// Reentrancy guard: while true, LoadTemplate returns at once, so selection changes made
		/// during save, print, load or file import don't trigger a reload.
		/// </summary>
		private bool FirstFill;
		#region Constructors
		private void     InitializeComponent( )
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FastCardPrint));
			this.toolStrip = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip();
			this.btPrint = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
			this.separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.lblTemplate = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripLabel();
			this.cbTemplates = new System.Windows.Forms.ToolStripComboBox();
			this.btDatabaseFile = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
			this.btSave = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
			this.btSaveAs = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
			this.separator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btDesign = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
			this.btDeleteMenu = new Dalratra.Controls.DalratraControls.XtrToolStrip.SpToolStripSplitButton();
			this.btDelete = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
			this.btClean = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
			this.fastPreview = new Dalratra.Controls.Report.ForFastReport.FastPreview();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.AutoPrepareSystemMode = true;
			this.toolStrip.Font = global::Dalratra.Forms.AccessoryXtra.Classes.FontHelper.Get(Dalratra.Forms.AccessoryXtra.Classes.FontHelper.Style.Regular, 0, 9F);
			this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btPrint,
            this.separator1,
            this.lblTemplate,
            this.cbTemplates,
            this.btDatabaseFile,
            this.btSave,
            this.btSaveAs,
            this.separator2,
            this.btDesign,
            this.btDeleteMenu});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(784, 39);
			this.toolStrip.TabIndex = 1;
			this.toolStrip.Text = "toolStrip";

			this.btPrint.Enabled = false;
			this.btPrint.Image = ((System.Drawing.Image)(resources.GetObject("XrPrint.Image")));
			this.btPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btPrint.MyCommand = FormCommand.None;
			this.btPrint.Name = "XrPrint";
			this.btPrint.Size = new System.Drawing.Size(67, 36);
			this.btPrint.Text = "Print";
			this.btPrint.Word = "Print";
			this.btPrint.Click += new System.EventHandler(this.Print_Click);
			// 
			// separator1
			// 
			this.separator1.Name = "separator1";
			this.separator1.Size = new System.Drawing.Size(6, 39);
			// 
			// lblTemplate
			// 
			this.lblTemplate.Name = "lblTemplate";
			this.lblTemplate.Size = new System.Drawing.Size(55, 36);
			this.lblTemplate.Text = "Template";
			this.lblTemplate.Word = "Template";
			// 
			// cbTemplates
			// 
			this.cbTemplates.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbTemplates.Name = "cbTemplates";
			this.cbTemplates.Size = new System.Drawing.Size(121, 39);
			this.cbTemplates.SelectedIndexChanged += new System.EventHandler(this.ReactionToSelectChanging);
			// 
			// btDatabaseFile
			// 
			this.btDatabaseFile.Enabled = false;
			this.btDatabaseFile.Image = global::Dalratra.Properties.Resources.Pic151;
			this.btDatabaseFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btDatabaseFile.MyCommand = FormCommand.None;
			this.btDatabaseFile.Name = "btDatabaseFile";
			this.btDatabaseFile.Size = new System.Drawing.Size(116, 36);
			this.btDatabaseFile.Text = "Database File";
			this.btDatabaseFile.Word = "Database File";
			this.btDatabaseFile.Click += new System.EventHandler(this.DatabaseFile_Click);
			// 
			// btSave
			// 
			this.btSave.Enabled = false;
			this.btSave.Image = global::Dalratra.Properties.Resources.BtSave;
			this.btSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSave.MyCommand = FormCommand.None;
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(67, 36);
			this.btSave.Text = "Save";
			this.btSave.Word = "Save";
			this.btSave.Click += new System.EventHandler(this.ToCurrentCard);
			// 
			// btSaveAs
			// 
			this.btSaveAs.Enabled = false;
			this.btSaveAs.Image = global::Dalratra.Properties.Resources.BtSave;
			this.btSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSaveAs.MyCommand = FormCommand.None;
			this.btSaveAs.Name = "btSaveAs";
			this.btSaveAs.Size = new System.Drawing.Size(83, 36);
			this.btSaveAs.Text = "Save As";
			this.btSaveAs.Word = "Save As";
			this.btSaveAs.Click += new System.EventHandler(this.SaveAsNew);
			// 
			// separator2
			// 
			this.separator2.Name = "separator2";
			this.separator2.Size = new System.Drawing.Size(6, 39);
			// 
			// btDesign
			// 
			this.btDesign.Enabled = false;
			this.btDesign.Image = global::Dalratra.Properties.Resources.Pic029;
			this.btDesign.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btDesign.MyCommand = FormCommand.None;
			this.btDesign.Name = "btDesign";
			this.btDesign.Size = new System.Drawing.Size(79, 36);
			this.btDesign.Text = "Design";
			this.btDesign.Word = "Design";
			this.btDesign.Click += new System.EventHandler(this.Design_Click);
			// 
			// btDeleteMenu
			// 
			this.btDeleteMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btDelete,
            this.btClean});
			this.btDeleteMenu.Image = global::Dalratra.Properties.Resources.Pic036;
			this.btDeleteMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btDeleteMenu.Name = "btDeleteMenu";
			this.btDeleteMenu.Size = new System.Drawing.Size(82, 36);
			this.btDeleteMenu.Text = "Delete";
			this.btDeleteMenu.Word = "Delete";
			// 
			// btDelete
			// 
			this.btDelete.Enabled = false;
			this.btDelete.Image = global::Dalratra.Properties.Resources.BtDelete;
			this.btDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btDelete.MyCommand = FormCommand.None;
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(76, 36);
			this.btDelete.Text = "The Delete";
			this.btDelete.Word = "The Delete";
			this.btDelete.Click += new System.EventHandler(this.DeleteTemplate_Click);
			// 
			// btClean
			// 
			this.btClean.Image = global::Dalratra.Properties.Resources.Pic140;
			this.btClean.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btClean.MyCommand = FormCommand.None;
			this.btClean.Name = "btClean";
			this.btClean.Size = new System.Drawing.Size(79, 36);
			this.btClean.Text = "Clean";
			this.btClean.Word = "Clean";
			this.btClean.Click += new System.EventHandler(this.Clean_Click);
			// 
			// fastPreview
			// 
			this.fastPreview.Dock = DockStyle.Fill;
			this.fastPreview.Location = new System.Drawing.Point(0, 39);
			this.fastPreview.Name = "fastPreview";
			this.fastPreview.ReadyForLoad = true;
			this.fastPreview.Size = new System.Drawing.Size(784, 472);
			this.fastPreview.TabIndex = 2;
			this.fastPreview.Text = "";
			// 
			// FastCardPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 511);
			this.Controls.Add(this.fastPreview);
			this.Controls.Add(this.toolStrip);
			this.Font = global::Dalratra.Forms.AccessoryXtra.Classes.FontHelper.Get(Dalratra.Forms.AccessoryXtra.Classes.FontHelper.Style.Regular, 0, 8.5F);
			this.Name = "FastCardPrint";
			this.Text = "3,1";
			this.Word = "3,1";
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.ComponentModel.IContainer components;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip			   toolStrip;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripLabel			  lblTemplate;
		private System.Windows.Forms.ToolStripComboBox					  cbTemplates;
		private System.Windows.Forms.ToolStripSeparator separator1;
		private XtrToolStripButton btSave;
		private XtrToolStripButton btSaveAs;
		private XtrToolStripButton btDatabaseFile;
		private Dalratra.Controls.Report.ForFastReport.FastPreview fastPreview;
		private System.Windows.Forms.ToolStripSeparator separator2;
		private XtrToolStripButton btPrint;
		private XtrToolStripButton btDesign;
		private SpToolStripSplitButton btDeleteMenu;
		private XtrToolStripButton btDelete;
		private XtrToolStripButton btClean;
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))components.Dispose();
			base.Dispose(disposing);
		}
		public FastCardPrint( )
		{
			this.components			  = null;
			this.cBTemIDs						    = null;
			this.OnChange						    = false;
			this.TemplateName					      = "";
			this._frm							 = null;
			this.myFView	     = null;
			this.DbSource					   = null;
			this.FirstFill		= false;
			InitializeComponent();
			cBTemIDs           = new List<int>();
		}
		#endregion
		/// <summary>
		/// Rebuilds the combo from the database and selects index id, or the placeholder when id is
		/// out of range. After Clear the index is -1, so the final assignment always fires
		/// ReactionToSelectChanging.
		/// </summary>
		private void FillTemplateList(int id)
		{
			OnChange = true;
			cbTemplates.Items.Clear();
			// The placeholder keeps index 0, which TemplateID maps to ID 0.
			AddTemplate(0, Term("Except None"));
			if(F.NoText(TemplateName) && _frm != null)
			TemplateName = _frm.GetTableName();
			TBReader R = F.GetTBReader("Select TemplateID, TemplateName From ReportTemplates Where TableName = N'" + SqlText(TemplateName) + "'", DataAccessingType.SqlServer);
			while(R.Read())
			{
			AddTemplate(R.GetInt("TemplateID"),R.GetString("TemplateName"));
			}
			cbTemplates.SelectedIndex = id < cbTemplates.Items.Count ? id : 0;
			OnChange = false;
		}
		public void ShowMe(DataTable Db)
		{
			DbSource = Db;
			// The loader is only built once the preview reports Ready, in OnPreviewReady.
			fastPreview.Ready += new EventHandler(OnPreviewReady);
			this.ShowMeAsDialog();
		}
		public void ShowMe(string _tp, XtrForm _frm, iGrid _gv)
		{
			this._frm = _frm;
			fastPreview.Ready += new EventHandler(OnPreviewReady);
			this.ShowMeAsDialog();
		}
		private void OnPreviewReady(object sender, EventArgs e)
		{
			if(this._frm == null)
				myFView = new yFastCardViewLoader(DbSource,fastPreview);
			else
				myFView = new yFastCardViewLoader(_frm, fastPreview);

			{
				btPrint.Enabled = btSave.Enabled = btSaveAs.Enabled = true;
				FillTemplateList(0);
				// Picks the highest TemplateID saved for this table; selecting it fires
				// ReactionToSelectChanging, which loads it. An ID not in the list leaves the
				// placeholder selected.
				int t = (int)F.GetNumber("Select Top 1 TemplateID From ReportTemplates Where " + TableFilter("TemplateID > 0") + " Order By TemplateID Desc", DataAccessingType.Odbc);
				if(t >0) TemplateID = t;
			}
			
		}
		private void AddTemplate(int ID, string N)
		{
			cBTemIDs.Add(ID);
			cbTemplates.Items.Add(N);
		}
		private void Print_Click(object sender, EventArgs e)
		{
			FirstFill = true;
			myFView.ReLoad("");
			fastPreview.DesignCurrentDocument();
			FirstFill = false;
		}
		/// <summary>
		/// Maps the combo selection to a template ID (0 for the placeholder or no selection); the
		/// setter selects the first matching entry and leaves the selection unchanged when none
		/// matches.
		/// </summary>
		private int TemplateID
		{
			get
			{
				return cbTemplates.SelectedIndex <= 0 ? 0 : cBTemIDs[cbTemplates.SelectedIndex];
			}
			set
			{
				for(int i = 0; i < cBTemIDs.Count; i++)
				{
					if(cBTemIDs[i] == value)
					{
						cbTemplates.SelectedIndex = i;
						return;
					}
				}
			}
		}
		private void ToCurrentCard(object sender, EventArgs e)
		{
			SaveTemplate(TemplateID);
		}
		private void SaveAsNew(object sender, EventArgs e)
		{
			SaveTemplate(0);
		}
		private void SaveTemplate(int id)
		{
			FirstFill = true;
			byte[] DB;
			// Zero or less means insert a new row rather than overwrite the selected one.
			if(id <= 0)//Save As New
			{
				
				if(F.NoText(TemplateName) && _frm != null)
					TemplateName = _frm.GetTableName();
				StringAndBool OP = F.InpuBox("Please Enter New Template Name");
				if(OP.BoolValue)
				{
					DB = this.fastPreview.GetCurrenctDocument();
					F.InsertValues(150, "ReportTemplates", DL.Cols(new string[] { "TableName", TemplateName, "TableFormID", _frm == null ? "0" : _frm.GetFormID().ToString(), "TemplateName", OP.StringValue.Replace("'", "''"), "FormTemplete", F.ConvertBytesToString(DB) }));
				}
				// Passes the count before refilling: with 3 items and one new row, the refill
				// yields 4 items and selects index 3; if the input box was cancelled it yields 3,
				// so 3 is out of range and the placeholder is chosen. FirstFill is still true, so
				// the selection does not reload over the current preview.
				FillTemplateList(cbTemplates.Items.Count);
			}
			else
			{
				DB = this.fastPreview.GetCurrenctDocument();
				F.ExcuteThis(DL.Set("ReportTemplates", "FormTemplete", F.ConvertBytesToString(DB), "TemplateID", TemplateID));
			}
			FirstFill = false;
		}
		private void ReactionToSelectChanging(object sender, EventArgs e)
		{
			// Delete, Design and Database File only apply to a real template, not the placeholder.
			btDelete.Enabled = btDesign.Enabled = btDatabaseFile.Enabled = cbTemplates.SelectedIndex > 0;
			if(cbTemplates.SelectedIndex <= 0) return;
			LoadTemplate(TemplateID);
		}
		private void LoadTemplate(int id)
		{
			if(FirstFill) return;
			FirstFill = true;
			// Each SelectedIndex assignment here re-fires ReactionToSelectChanging, which
			// FirstFill turns into a no-op.
			cbTemplates.SelectedIndex = 0;
			for(int i = 0; i < cBTemIDs.Count; i++)
			{
				if(cBTemIDs[i] == id)
				{
					cbTemplates.SelectedIndex = i;
					break;
				}
			}
			object OB = null;
			if(cbTemplates.SelectedIndex > 0)
			{
				// Reads the template bytes through OleDB and hands them to the loader before the
				// preview reloads.
				OB = F.GetObject("Select cast(FormTemplete as Image) From ReportTemplates Where TemplateID = " + TemplateID.ToString(), DataAccessingType.OleDB);
				myFView.ReloadTemplate(OB);
				fastPreview.SaveConfirmAndReload();
			}
			FirstFill = false;
		}
		private void DeleteTemplate_Click(object sender, EventArgs e)
		{
			if(F.BooleanMessegeYesNo("Did you want to Delete This Template ?"))
			{
				F.ExcuteThis(DL.Delete("ReportTemplates", "TemplateID", TemplateID));
				// Refilling with 0 lands on the placeholder, which disables Delete and Design.
				FillTemplateList(0);
			}
		}
		private void Design_Click(object sender, EventArgs e)
		{
			fastPreview.DesignCurrentDocument();
		}
		private void Clean_Click(object sender, EventArgs e)
		{
			LoadExternal();
		}
		public void LoadExternal()
		{
			FirstFill = true;
			try
			{
				string Fi = F.BrowseFile("Open Template", new string[] { "R4ND Ui Files", "*.bytes" });
				if(F.NoText(Fi)) return;
				myFView.ReLoad((object)F.FileToStream(Fi));
			}
			catch
			{
				FirstFill = false;
				return;
			}
			FirstFill = false;
		}
		private void DatabaseFile_Click(object sender, EventArgs e)
		{
			// Removes every row for this table with TemplateID above 0, then adds one row holding
			// the table key and the ID still selected in the combo.
			F.ExcuteThis("Delete From ReportTemplates Where " + TableFilter("TemplateID > 0"));
			F.InsertValues(53, "ReportTemplates", DL.Cols(new string[] { "TableName", TableKey, "TemplateID", TemplateID.ToString() }));
		}
		/// <summary>
		/// Prefers the source form's table name and otherwise uses TemplateName.
		/// </summary>
		private string TableKey
		{
			get
			{
				if(_frm != null) return _frm.GetTableName();
				if(F.NoText(TemplateName) && _frm != null)
					TemplateName = _frm.GetTableName();
				return TemplateName;
			}
		}
		/// <summary>
		/// With TableKey "Items" and condition "TemplateID &gt; 0" this yields "TableName =
		/// N'Items' And TemplateID &gt; 0"; an empty condition adds nothing.
		/// </summary>
		private string TableFilter(string condition)
		{
			if(!F.NoText(condition)) condition = " And " + condition;
			string filter = string.Concat("TableName = N'", SqlText(TableKey), "'", condition);
			return filter;
		}
		/// <summary>
		/// Doubles single quotes so the value can sit inside an N'...' literal, e.g. a'b becomes
		/// a''b; null stays null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
