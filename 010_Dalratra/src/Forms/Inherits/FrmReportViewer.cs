/*
 * A ribbon form shows a report grid with Run and Exit buttons. Run clears the grid and has the
 * FrmReportBuilder held in MyMain fill it again, so MyMain must be assigned before Run is clicked.
 * When the grid's WithF3 flag is set, loading adds an ellipsis column. Clicking that column's
 * button, or pressing F3 on the current row, reads the row's first cell as a MovementInfo and
 * opens the matching document through DatabaseVoids.RunCommand.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using TenTec.Windows.iGridLib;
using Elegant.Ui;
using Dalratra.Forms.Inherits;
using System.Management;
using Dalratra.Classes;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace Dalratra.Forms.Inherits
{
    public class FrmReportViewer : ObdavoRibbonForm
    {
        #region Vars

        private System.ComponentModel.IContainer components = null;
        private ObdavoRibbon obdavoRibbon1;
        private ObdavoRibbonTabPage obdavoRibbonTabPage1;
        private ObdavoRibbonGroup obdavoRibbonGroup1;
        private FormFrameSkinner formFrameSkinner1;
        public ObdavoReportGrid MyReport;
        private ObdavoButton CmdRun;
        private ObdavoButton cmdExit;
        public FrmReportBuilder MyMain;

        #endregion

        #region Construct and Dispose Functions

        public FrmReportViewer()
        {
            InitializeComponent();
            // F3 is wired here, not in AddF3, so the key works even when no ellipsis column was
            // added.
            MyReport.Details.KeyDown += new KeyEventHandler(FrmReportViewer_KeyDown);
        }

        protected override void Dispose( bool disposing )
        {
            if(disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportViewer));
            this.obdavoRibbon1 = new ObdavoRibbon();
            this.obdavoRibbonTabPage1 = new ObdavoRibbonTabPage();
            this.obdavoRibbonGroup1 = new ObdavoRibbonGroup();
            this.CmdRun = new ObdavoButton();
            this.cmdExit = new ObdavoButton();
            this.formFrameSkinner1 = new FormFrameSkinner();
            this.MyReport = new ObdavoReportGrid();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonTabPage1)).BeginInit();
            this.obdavoRibbonTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup1)).BeginInit();
            this.obdavoRibbonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.MyReport);
            this.obdavoPanel1.Controls.Add(this.obdavoRibbon1);
            this.obdavoPanel1.Size = new System.Drawing.Size(841, 782);
            // 
            // obdavoRibbon1
            // 
            this.obdavoRibbon1.CurrentTabPage = this.obdavoRibbonTabPage1;
            this.obdavoRibbon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.obdavoRibbon1.Location = new System.Drawing.Point(0, 0);
            this.obdavoRibbon1.Name = "obdavoRibbon1";
            this.obdavoRibbon1.Size = new System.Drawing.Size(841, 124);
            this.obdavoRibbon1.TabIndex = 0;
            this.obdavoRibbon1.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] { this.obdavoRibbonTabPage1 });
            this.obdavoRibbon1.Text = "obdavoRibbon1";
            // 
            // obdavoRibbonTabPage1
            // 
            this.obdavoRibbonTabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.obdavoRibbonTabPage1.Controls.Add(this.obdavoRibbonGroup1);
            this.obdavoRibbonTabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obdavoRibbonTabPage1.ForDatabase = false;
            this.obdavoRibbonTabPage1.IsPublic = true;
            this.obdavoRibbonTabPage1.Location = new System.Drawing.Point(0, 0);
            this.obdavoRibbonTabPage1.MyPanel = null;
            this.obdavoRibbonTabPage1.Name = "obdavoRibbonTabPage1";
            this.obdavoRibbonTabPage1.Size = new System.Drawing.Size(841, 101);
            this.obdavoRibbonTabPage1.TabIndex = 0;
            this.obdavoRibbonTabPage1.Text = "obdavoRibbonTabPage1";
            this.obdavoRibbonTabPage1.Word = "Report";
            // 
            // obdavoRibbonGroup1
            // 
            this.obdavoRibbonGroup1.Controls.Add(this.CmdRun);
            this.obdavoRibbonGroup1.Controls.Add(this.cmdExit);
            this.obdavoRibbonGroup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.obdavoRibbonGroup1.Location = new System.Drawing.Point(4, 3);
            this.obdavoRibbonGroup1.Name = "obdavoRibbonGroup1";
            this.obdavoRibbonGroup1.Size = new System.Drawing.Size(137, 94);
            this.obdavoRibbonGroup1.TabIndex = 0;
            this.obdavoRibbonGroup1.Word = "";
            // 
            // CmdRun
            // 
            this.CmdRun.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.CmdRun.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("CmdRun.LargeImages.Images"))))});
            this.CmdRun.Location = new System.Drawing.Point(4, 2);
            this.CmdRun.MyCommand = "";
            this.CmdRun.Name = "CmdRun";
            this.CmdRun.Size = new System.Drawing.Size(63, 72);
            this.CmdRun.TabIndex = 4;
            this.CmdRun.Text = "cmdExit";
            this.CmdRun.Word = "Run";
            this.CmdRun.Click += new System.EventHandler(this.CmdRun_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.cmdExit.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("cmdExit.LargeImages.Images"))))});
            this.cmdExit.Location = new System.Drawing.Point(69, 2);
            this.cmdExit.MyCommand = "";
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(63, 72);
            this.cmdExit.TabIndex = 5;
            this.cmdExit.Text = "cmdExit";
            this.cmdExit.Word = "Exit";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // formFrameSkinner1
            // 
            this.formFrameSkinner1.Form = this;
            // 
            // MyReport
            // 
            this.MyReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyReport.HeaderVisible = true;
            this.MyReport.Location = new System.Drawing.Point(0, 124);
            this.MyReport.Name = "MyReport";
            this.MyReport.Size = new System.Drawing.Size(841, 658);
            this.MyReport.TabIndex = 1;
            // 
            // FrmReportViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSetSize = false;
            this.ClientSize = new System.Drawing.Size(841, 782);
            this.Name = "FrmReportViewer";
            this.Text = "FrmReportViewer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmReportViewer_Load);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonTabPage1)).EndInit();
            this.obdavoRibbonTabPage1.ResumeLayout(false);
            this.obdavoRibbonTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoRibbonGroup1)).EndInit();
            this.obdavoRibbonGroup1.ResumeLayout(false);
            this.obdavoRibbonGroup1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Functions

        /// <summary>
        /// The column is keyed and filled with Profactor.DocClr, and it is read-only and not
        /// selectable, so it acts only as a button.
        /// </summary>
        public void AddF3()
        {
            iGCol NewCol = MyReport.Details.Cols.Add(Profactor.DocClr, Translator.Term(Profactor.DocClr), 50);
            NewCol.CellStyle.TypeFlags = iGCellTypeFlags.HasEllipsisButton | iGCellTypeFlags.NoTextEdit;
            NewCol.CellStyle.Selectable = iGBool.False;
            NewCol.DefaultCellValue = Profactor.DocClr;
            NewCol.CellStyle.ReadOnly = iGBool.True;
            MyReport.Details.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(GrdReport_EllipsisButtonClick);
        }

        private void GrdReport_EllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            // Ellipsis clicks in any column other than the DocClr one are ignored.
            if (MyReport.Details.Cols[e.ColIndex].Key == Profactor.DocClr)
                CmdGetReport(e.RowIndex);
        }

        private void CmdRun_Click(object sender, EventArgs e)
        {
            if (MyReport.Details.Cols.Count > 0)
                MyReport.Details.Cols.Clear();

            if (MyReport.Details.Rows.Count > 0)
                MyReport.Details.Rows.Clear();

            // The header is cleared without a count check, but the details grid is cleared only
            // when it has columns or rows.
            MyReport.Header.Cols.Clear();
            MyReport.Header.Rows.Clear();

            // The builder refills the same grid instance that was just emptied.
            MyMain.PublicPrepareReport(MyReport);
        }

        void CmdGetReport(int Index)
        {
            if (MyReport.Details.Cols.Count > 0)
            {
                // The document always comes from column 0 of the row, not from the clicked column,
                // and rows where NoText is true for that cell do nothing.
                if (!MyReport.Details.Cells[Index, 0].Value.NoText())
                {
                    // The cast throws if column 0 holds anything but a MovementInfo.
                    MovementInfo MyInf = (MovementInfo)MyReport.Details.Cells[Index, 0].Value;
                    // Bill and Bond forms get MainType and MvGuide. Entry gets MvGuide and an
                    // empty string, and any other type opens nothing.
                    switch(MyInf.MyType)
                    {
                        case MvType.Bill:
                            DatabaseVoids.RunCommand(Profactor.RepBillForm, 0, MyInf.MainType, MyInf.MvGuide);
                            break;
                        case MvType.Bond:
                            DatabaseVoids.RunCommand(Profactor.RepBondForm, 0, MyInf.MainType, MyInf.MvGuide);
                            break;
                        case MvType.Entry:
                            DatabaseVoids.RunCommand(Profactor.RepEntryForm, 0, MyInf.MvGuide, "");
                            break;
                    }
                }
            }

        }

        void FrmReportViewer_KeyDown(object sender, KeyEventArgs e)
        {
            // With no current row, F3 does nothing.
            if(e.KeyCode == Keys.F3 && MyReport.Details.CurRow != null)
            {
                CmdGetReport(MyReport.Details.CurRow.Index);
            }
        }

        #endregion

        private void cmdExit_Click(object Sender, EventArgs e)
        {
            Close();
        }

        private void FrmReportViewer_Load(object sender, EventArgs e)
        {
            // The F3 column is added before styles load.
            if (MyReport.WithF3) AddF3();
            MyReport.Header.LoadStyle();
            MyReport.Details.LoadStyle();
            MyReport.Footer.LoadStyle();
        }
    }
}
