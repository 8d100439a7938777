/*
 * Shows a master grid above two detail grids in nested horizontal splitters, and keeps the detail
 * grids in step with the master's current row. When the master row changes, both detail grids are
 * loaded with that row's key. When there is no row or the key is empty, adding rows to the details
 * is switched off. The detail grids' designer AllowAddRows values are saved once at setup, so they
 * can be restored later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.DataEntry.Service.Inhirets
{ 
	public class Frm3Grids : Dalratra.Controls.Forms.ObdavoRibbonForm
	{
		private System.ComponentModel.IContainer components;
		
		#region Windows Form Designer generated code
		public Dalratra.Controls.VSControls.ObdavoSplitContainer splitContainer1;
		private Dalratra.Controls.VSControls.ObdavoSplitContainer splitContainer2;
		public Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1;
		public Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel2;
		public Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel3;
		public Dalratra.Controls.EnterData.AutoSaveData EGMain;
		public Dalratra.Controls.EnterData.AutoSaveData EGrd2;
		public Dalratra.Controls.EnterData.AutoSaveData EGrd3;
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern3 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern4 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern5 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern6 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern7 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern8 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern9 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern10 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern2 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern3 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern4 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern5 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern6 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern7 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern8 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern9 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern10 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern11 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern12 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern13 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern14 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern15 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern16 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern17 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern18 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern19 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern20 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern11 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern12 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern13 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern14 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern15 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern16 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern17 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern18 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern19 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern20 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern21 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern22 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern23 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern24 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern25 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern26 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern27 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern28 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern29 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGRowPattern igrowpattern30 = new TenTec.Windows.iGridLib.iGRowPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern21 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern22 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern23 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern24 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern25 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern26 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern27 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern28 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern29 = new TenTec.Windows.iGridLib.iGCellPattern();
			TenTec.Windows.iGridLib.iGCellPattern igcellpattern30 = new TenTec.Windows.iGridLib.iGCellPattern();
			this.splitContainer1 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
			this.EGMain = new Dalratra.Controls.EnterData.AutoSaveData();
			this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.splitContainer2 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
			this.EGrd2 = new Dalratra.Controls.EnterData.AutoSaveData();
			this.obdavoLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.EGrd3 = new Dalratra.Controls.EnterData.AutoSaveData();
			this.obdavoLabel3 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.obdavoPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EGMain)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EGrd2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EGrd3)).BeginInit();
			this.SuspendLayout();
			// 
			// obdavoPanel1
			// 
			this.obdavoPanel1.Controls.Add(this.splitContainer1);
			this.obdavoPanel1.Size = new System.Drawing.Size(713, 477);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer1.Location = new System.Drawing.Point(13, 47);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.EGMain);
			this.splitContainer1.Panel1.Controls.Add(this.obdavoLabel1);
			this.splitContainer1.Panel1Word = "";
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel2Word = "";
			this.splitContainer1.Size = new System.Drawing.Size(686, 418);
			this.splitContainer1.SplitterDistance = 146;
			this.splitContainer1.TabIndex = 1;
			// 
			// EGMain
			// 
			this.EGMain.AllowAddRows = true;
			this.EGMain.AllowDeleteRow = true;
			this.EGMain.AutoFillColumnSize = false;
			this.EGMain.AutoSave = false;
			this.EGMain.CurrentID = "";
			this.EGMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EGMain.EntersColumns = new string[0];
			this.EGMain.FieldsToFill = "";
			this.EGMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
			this.EGMain.ForeColor = System.Drawing.SystemColors.WindowText;
			this.EGMain.Header.Height = 20;
			this.EGMain.IDField = "Auto";
			this.EGMain.IsNeeded = true;
			this.EGMain.KeyField = "";
			this.EGMain.Location = new System.Drawing.Point(0, 13);
			this.EGMain.MainField = "";
			this.EGMain.Name = "EGMain";
			this.EGMain.ReadFromTableOnly = false;
			this.EGMain.ReadOnly = true;
			this.EGMain.ReCalcMyForm = false;
			this.EGMain.RowHieght = 16;
			this.EGMain.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            igrowpattern1,
            igrowpattern2,
            igrowpattern3,
            igrowpattern4,
            igrowpattern5,
            igrowpattern6,
            igrowpattern7,
            igrowpattern8,
            igrowpattern9,
            igrowpattern10}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            igcellpattern1,
            igcellpattern2,
            igcellpattern3,
            igcellpattern4,
            igcellpattern5,
            igcellpattern6,
            igcellpattern7,
            igcellpattern8,
            igcellpattern9,
            igcellpattern10});
			this.EGMain.RowsCount = 0;
			this.EGMain.SaveInTable = "";
			this.EGMain.SearchAsFilter = false;
			this.EGMain.Size = new System.Drawing.Size(686, 133);
			this.EGMain.TabIndex = 5;
			this.EGMain.TreeCol = null;
			this.EGMain.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.EGMain.Word = "";
			this.EGMain.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.EGMain_CellDoubleClick);
			// 
			// obdavoLabel1
			// 
			this.obdavoLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.obdavoLabel1.Location = new System.Drawing.Point(0, 0);
			this.obdavoLabel1.Name = "obdavoLabel1";
			this.obdavoLabel1.Size = new System.Drawing.Size(686, 13);
			this.obdavoLabel1.TabIndex = 6;
			this.obdavoLabel1.Text = "obdavoLabel1";
			this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.obdavoLabel1.Word = "غير المؤهلين";
			// 
			// splitContainer2
			// 
			this.splitContainer2.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.EGrd2);
			this.splitContainer2.Panel1.Controls.Add(this.obdavoLabel2);
			this.splitContainer2.Panel1Word = "";
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.EGrd3);
			this.splitContainer2.Panel2.Controls.Add(this.obdavoLabel3);
			this.splitContainer2.Panel2Word = "";
			this.splitContainer2.Size = new System.Drawing.Size(686, 268);
			this.splitContainer2.SplitterDistance = 141;
			this.splitContainer2.TabIndex = 0;
			// 
			// EGrd2
			// 
			this.EGrd2.AllowAddRows = true;
			this.EGrd2.AllowDeleteRow = true;
			this.EGrd2.AutoFillColumnSize = false;
			this.EGrd2.AutoSave = false;
			this.EGrd2.CurrentID = "";
			this.EGrd2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EGrd2.EntersColumns = new string[0];
			this.EGrd2.FieldsToFill = "";
			this.EGrd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
			this.EGrd2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.EGrd2.Header.Height = 20;
			this.EGrd2.IDField = "Auto";
			this.EGrd2.IsNeeded = false;
			this.EGrd2.KeyField = "Auto";
			this.EGrd2.Location = new System.Drawing.Point(0, 13);
			this.EGrd2.MainField = "";
			this.EGrd2.Name = "EGrd2";
			this.EGrd2.ReadFromTableOnly = false;
			this.EGrd2.ReadOnly = true;
			this.EGrd2.ReCalcMyForm = false;
			this.EGrd2.RowHieght = 16;
			this.EGrd2.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            igrowpattern11,
            igrowpattern12,
            igrowpattern13,
            igrowpattern14,
            igrowpattern15,
            igrowpattern16,
            igrowpattern17,
            igrowpattern18,
            igrowpattern19,
            igrowpattern20}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            igcellpattern11,
            igcellpattern12,
            igcellpattern13,
            igcellpattern14,
            igcellpattern15,
            igcellpattern16,
            igcellpattern17,
            igcellpattern18,
            igcellpattern19,
            igcellpattern20});
			this.EGrd2.RowsCount = 0;
			this.EGrd2.SaveInTable = "";
			this.EGrd2.SearchAsFilter = false;
			this.EGrd2.Size = new System.Drawing.Size(686, 128);
			this.EGrd2.TabIndex = 6;
			this.EGrd2.TreeCol = null;
			this.EGrd2.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.EGrd2.Word = "";
			// 
			// obdavoLabel2
			// 
			this.obdavoLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.obdavoLabel2.Location = new System.Drawing.Point(0, 0);
			this.obdavoLabel2.Name = "obdavoLabel2";
			this.obdavoLabel2.Size = new System.Drawing.Size(686, 13);
			this.obdavoLabel2.TabIndex = 7;
			this.obdavoLabel2.Text = "obdavoLabel2";
			this.obdavoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.obdavoLabel2.Word = "سحوبات الكفالة";
			// 
			// EGrd3
			// 
			this.EGrd3.AllowAddRows = true;
			this.EGrd3.AllowDeleteRow = true;
			this.EGrd3.AutoFillColumnSize = false;
			this.EGrd3.AutoSave = false;
			this.EGrd3.CurrentID = "";
			this.EGrd3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EGrd3.EntersColumns = new string[0];
			this.EGrd3.FieldsToFill = "";
			this.EGrd3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
			this.EGrd3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.EGrd3.Header.Height = 20;
			this.EGrd3.IDField = "Auto";
			this.EGrd3.IsNeeded = false;
			this.EGrd3.KeyField = "Auto";
			this.EGrd3.Location = new System.Drawing.Point(0, 13);
			this.EGrd3.MainField = "";
			this.EGrd3.Name = "EGrd3";
			this.EGrd3.ReadFromTableOnly = false;
			this.EGrd3.ReadOnly = true;
			this.EGrd3.ReCalcMyForm = false;
			this.EGrd3.RowHieght = 16;
			this.EGrd3.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            igrowpattern21,
            igrowpattern22,
            igrowpattern23,
            igrowpattern24,
            igrowpattern25,
            igrowpattern26,
            igrowpattern27,
            igrowpattern28,
            igrowpattern29,
            igrowpattern30}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            igcellpattern21,
            igcellpattern22,
            igcellpattern23,
            igcellpattern24,
            igcellpattern25,
            igcellpattern26,
            igcellpattern27,
            igcellpattern28,
            igcellpattern29,
            igcellpattern30});
			this.EGrd3.RowsCount = 0;
			this.EGrd3.SaveInTable = "";
			this.EGrd3.SearchAsFilter = false;
			this.EGrd3.Size = new System.Drawing.Size(686, 110);
			this.EGrd3.TabIndex = 8;
			this.EGrd3.TreeCol = null;
			this.EGrd3.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.EGrd3.Word = "";
			// 
			// obdavoLabel3
			// 
			this.obdavoLabel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.obdavoLabel3.Location = new System.Drawing.Point(0, 0);
			this.obdavoLabel3.Name = "obdavoLabel3";
			this.obdavoLabel3.Size = new System.Drawing.Size(686, 13);
			this.obdavoLabel3.TabIndex = 9;
			this.obdavoLabel3.Text = "obdavoLabel3";
			this.obdavoLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.obdavoLabel3.Word = "سحوبات الاختصاص";
			// 
			// Frm3Grids
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(713, 477);
			this.Name = "Frm3Grids";
			this.Text = "Frm3Grids";
			this.Load += new System.EventHandler(this.Frm3Grids_Load);
			this.Activated += new System.EventHandler(this.Frm3Grids_Activated);
			this.obdavoPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.EGMain)).EndInit();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.EGrd2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EGrd3)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
		#region Constructors
		public Frm3Grids()
		{
			InitializeComponent();
			ContextMenuStrip = new ContextMenuStrip();
		}

		#endregion
	
		/// <summary>
		/// Copies of the detail grids' designer AllowAddRows, taken in InitializeGrids so they can
		/// be restored after being forced off.
		/// </summary>
		private bool EGrd2_AllowAddRows = false;
		private bool EGrd3_AllowAddRows = false;

		private void InitializeGrids()
		{

			// These must be saved before the EGMain_RowDataChanged() call below sets both flags to
			// false. In the reverse order, false would be stored and adds would stay disabled.
			EGrd2_AllowAddRows = EGrd2.AllowAddRows;
			EGrd3_AllowAddRows = EGrd3.AllowAddRows;

			EGMain.RowDataChanged = new RowDateChangedEventHandler(EGMain_RowDataChanged);
			EGMain.CurRowChanged += new System.EventHandler(EGMain_ChangeCurrentRow);

			EGMain.B6198MxPRAO = false;

			EGMain.AddText("اسم المكتتب");
			EGMain.Cols["اسم المكتتب"].Visible = false;

			EGMain_RowDataChanged();

			Dalratra.Classes.DatabaseVoids.AddTabViewItem(this);
		}

		private void EGMain_ChangeCurrentRow(object sender, System.EventArgs e)
		{

			if (EGMain.CurRow == null)
			{
				EGMain_RowDataChanged();
			}
			else
			{
				// A row with an empty key has nothing to load the details by, so adds are blocked
				// instead.
				if (Dalratra.Classes.Functions.NoText(EGMain.Rows[EGMain.CurRow.Index].Key))
				{
					EGMain_RowDataChanged();
				}
				else
				{
					EGrd2.Load(EGMain.Rows[EGMain.CurRow.Index].Key);
					EGrd2.AllowAddRows = EGrd2_AllowAddRows;

					EGrd3.Load(EGMain.Rows[EGMain.CurRow.Index].Key);
					EGrd3.AllowAddRows = EGrd3_AllowAddRows;

				}
			}

		}

		private void EGMain_RowDataChanged()
		{
			EGrd2.AllowAddRows = false;
			EGrd3.AllowAddRows = false;
		}

		private void EGMain_RowDataChanged(object c, RowDateChangedEventArgs e)
		{
			// Only grids that allowed adds at setup follow the master row's save-readiness. The
			// others stay off.
			if( EGrd2_AllowAddRows ) EGrd2.AllowAddRows = e.RowIsReadyForSave;
			if( EGrd3_AllowAddRows ) EGrd3.AllowAddRows = e.RowIsReadyForSave;
		}

		private void Frm3Grids_Load(object c, System.EventArgs e)
		{
			// Grid setup runs only when the program reports itself loaded.
			if (Dalratra.Classes.ProgramProperties.ProgramLoaded) InitializeGrids();
		}

		private void Frm3Grids_Activated(object c, System.EventArgs e)
		{
		}

		private void EGMain_CellDoubleClick(object c, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
		{
			
			// When the hidden column added in InitializeGrids holds a value, that text is passed
			// to RunCommand.
			if(!Dalratra.Classes.Functions.NoText(EGMain.Cells[EGMain.CurRow.Index, "اسم المكتتب"].Value))
				Dalratra.Classes.DatabaseVoids.RunCommand("e50159e7cc4e44428358b0e4c89fa044", 0, EGMain.Cells[EGMain.CurRow.Index, "اسم المكتتب"].Value.ToString(), "");
		}
	}
}
