/*
 * Loads every row of the Zoledata table into drw and shows this form as a dialog only when the
 * table has rows. On form load, the rows are copied into a five-column grid, with each row keyed
 * by its Id. Double-clicking a row passes that key to a database command. drw is filled only by
 * CheckDeletedUnits, so that call comes before the form loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.DataEntry.Tools
{
	public class FrmDeletedUnits : Controls.Forms.XtrForm
	{
		private System.ComponentModel.IContainer components;
		private DataTable drw;
		private Dalratra.Controls.XtraControls.XtrGrid.xGrid XiGrids;
		private TenTec.Windows.iGridLib.iGCellStyle dblue;
		private TenTec.Windows.iGridLib.iGColHdrStyle gh;
		private TenTec.Windows.iGridLib.iGCellStyle pink;
		private XtrButton pushButton2;
		private ObdavoLabel easyLabel1;

		public FrmDeletedUnits()
		{
			//
			// Required for Windows Form Designer support
			//
			components = null;
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.XiGrids = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
			this.pink = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.gh = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.dblue = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.pushButton2 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.easyLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.XiGrids)).BeginInit();
			this.SuspendLayout();
			//
			// XiGrids
			//
			this.XiGrids.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.XiGrids.DefaultCol.CellStyle = this.pink;
			this.XiGrids.DefaultCol.ColHdrStyle = this.gh;
			this.XiGrids.ForeColor = System.Drawing.SystemColors.WindowText;
			this.XiGrids.Header.Height = 19;
			this.XiGrids.Location = new System.Drawing.Point(6, 70);
			this.XiGrids.Name = "XiGrids";
			this.XiGrids.RowTextCol.CellStyle = this.dblue;
			this.XiGrids.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
			this.XiGrids.Size = new System.Drawing.Size(342, 268);
			this.XiGrids.TabIndex = 1;
			this.XiGrids.TreeCol = null;
			this.XiGrids.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.XiGrids.UseProgramStyle = true;
			this.XiGrids.Word = "";
			//
			// pushButton2
			//
			this.pushButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pushButton2.Location = new System.Drawing.Point(201, 346);
			this.pushButton2.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
			this.pushButton2.Name = "pushButton2";
			this.pushButton2.Size = new System.Drawing.Size(143, 23);
			this.pushButton2.TabIndex = 2;
			this.pushButton2.Text = "Close";
			this.pushButton2.Word = "Close";
			//
			// easyLabel1
			//
			this.easyLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.easyLabel1.ForeColor = System.Drawing.Color.Black;
			this.easyLabel1.Location = new System.Drawing.Point(6, 5);
			this.easyLabel1.Name = "easyLabel1";
			this.easyLabel1.Size = new System.Drawing.Size(338, 62);
			this.easyLabel1.TabIndex = 3;
			this.easyLabel1.Text = "View of Deleted Items";
			this.easyLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.easyLabel1.UseMnemonic = false;
			this.easyLabel1.Word = "View of Deleted Items";
			//
			// FrmDeletedUnits
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(353, 377);
			this.Controls.Add(this.easyLabel1);
			this.Controls.Add(this.pushButton2);
			this.Controls.Add(this.XiGrids);
			this.Name = "FrmDeletedUnits";
			this.Text = "Admin Log";
			this.Word = "Deleted Units";
			this.FormLoaded += new System.EventHandler(this.FrmDeletedUnits_FormLoaded);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.XiGrids)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public void CheckDeletedUnits()
		{
			string s;
			s = "SELECT * FROM Zoledata";
			// drw holds the loaded rows. The form-load handler reads them later.
			drw = Functions.GetTable(s, 0);
			easyLabel1.Word = "Data History Rows";
			// An empty table means the form is never shown, so the grid is never built.
			if (drw.Rows.Count>0 )
				ShowMeAsDialog();
		}

		private void FrmDeletedUnits_FormLoaded(object sender, System.EventArgs e)
		{
			XiGrids.Cols.Add("SystemId", Translator.Term("SystemId"), 125).SortType = iGSortType.ByValue;
			XiGrids.Cols.Add("UserName", Translator.Term("UserName"), 125).SortType = iGSortType.ByValue;
			XiGrids.Cols.Add("UserId", Translator.Term("User ID"), 125).SortType = iGSortType.ByValue;
			XiGrids.Cols.Add("AttDevice", Translator.Term("Device"), 125).SortType = iGSortType.ByValue;
			XiGrids.Cols.Add("DateAtt", Translator.Term("Date"), 125).SortType = iGSortType.ByValue;
			// The grid's row count is set first so that every Cells[i, ...] index used in the loop
			// exists.
			XiGrids.Rows.Count = drw.Rows.Count;
			for (int i = 0; i < drw.Rows.Count; i++)
			{
                XiGrids.Cells[i, "SystemId"].Value = drw.Rows[i]["SystemId"];
				XiGrids.Cells[i, "UserName"].Value = drw.Rows[i]["UserName"];
                XiGrids.Cells[i, "UserId"].Value = drw.Rows[i]["UserId"];
				XiGrids.Cells[i, "AttDevice"].Value = drw.Rows[i]["AttDevice"];
				// The row key stores Id as a string. The double-click handler reads it back from
				// here.
				XiGrids.Rows[i].Key = Functions.CString(drw.Rows[i]["Id"]);

				// DateAtt is shown as text rather than as its value. For example, 3 becomes "Raw
				// Data" and 2 becomes "Deleted Data". Any other value leaves the Date cell empty.
				switch (Functions.CInt(drw.Rows[i]["DateAtt"]))
				{
					case 3:
						XiGrids.Cells[i, "DateAtt"].Value = Translator.Term("Raw Data");
						break;
					case 2:
						XiGrids.Cells[i, "DateAtt"].Value = Translator.Term("Deleted Data");
						break;
				}
			}
			// The handler is attached after the grid is filled.
			XiGrids.CellDoubleClick += new iGCellDoubleClickEventHandler(XiGrids_CellDoubleClick);
		}
        private void XiGrids_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            // The key stored during the fill picks which row the command acts on.
            DatabaseVoids.RunCommand("DeletedUnitCommand", 0, "", Functions.CString(XiGrids.Rows[e.RowIndex].Key));
        }
    }
}
