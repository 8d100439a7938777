using System.ComponentModel;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.SP.Marketing
{
    partial class FrmCallingLog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtpkCalling = new Dalratra.Controls.EnterDataXtra.XtrDateControl();
            this.SeperateBase = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.DG = new Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid();
            this.gridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridRowTextCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.FooterDG = new Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid();
            this.lblFooter = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.chkAutoSave = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.btnSave = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.grpHeader = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.btnShowFooter = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
            this.c1Button_Cancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SeperateBase.Panel1.SuspendLayout();
            this.SeperateBase.Panel2.SuspendLayout();
            this.SeperateBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FooterDG)).BeginInit();
            this.grpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpkCalling
            // 
            this.dtpkCalling.AllowNullValues = false;
            this.dtpkCalling.DateFormat = DateFormats.MinusShort;
            this.dtpkCalling.DateType = IDateType.Miladi;
            this.dtpkCalling.DateValue = 41663D;
            this.dtpkCalling.DefaultValue = new System.DateTime(((long)(0)));
            this.dtpkCalling.DFWord = "SBT_DATE";
            this.dtpkCalling.ValidationField = "";
            this.dtpkCalling.HintField = "SBT_DATE";
            this.dtpkCalling.Location = new System.Drawing.Point(7, 16);
            this.dtpkCalling.MinimumSize = new System.Drawing.Size(50, 21);
            this.dtpkCalling.Name = "dtpkCalling";
            this.dtpkCalling.Size = new System.Drawing.Size(275, 21);
            this.dtpkCalling.TabIndex = 1;
            this.dtpkCalling.Text = "";
            this.dtpkCalling.TextEditorWidth = 170;
            this.dtpkCalling.Value = new System.DateTime(2014, 1, 26, 0, 0, 0, 0);
            this.dtpkCalling.Word = "SBT_DATE";
            // 
            // SeperateBase
            // 
            this.SeperateBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SeperateBase.BackColor = System.Drawing.Color.Transparent;
            this.SeperateBase.Location = new System.Drawing.Point(5, 51);
            this.SeperateBase.Name = "SeperateBase";
            this.SeperateBase.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SeperateBase.Panel1
            // 
            this.SeperateBase.Panel1.Controls.Add(this.DG);
            this.SeperateBase.Panel1Word = "";
            // 
            // SeperateBase.Panel2
            // 
            this.SeperateBase.Panel2.Controls.Add(this.FooterDG);
            this.SeperateBase.Panel2.Controls.Add(this.lblFooter);
            this.SeperateBase.Panel2Collapsed = true;
            this.SeperateBase.Panel2Word = "";
            this.SeperateBase.Size = new System.Drawing.Size(623, 337);
            this.SeperateBase.SplitterDistance = 220;
            this.SeperateBase.TabIndex = 2;
            // 
            // DG
            // 
            this.DG.AfectRowSaveEvent = true;
            this.DG.AllowAddRows = true;
            this.DG.AllowDeleteRows = true;
            this.DG.AutoLoadData = true;
            this.DG.AutoSave = true;
            this.DG.AutoSaveData = true;
            this.DG.BackColor = System.Drawing.SystemColors.Window;
            this.DG.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.DG.ClearOnNew = true;
            this.DG.CurrencyField = "";
            this.DG.DefaultCol.CellStyle = this.gridCellStyle;
            this.DG.DefaultCol.ColHdrStyle = this.gridColHdrStyle;
            this.DG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DG.GroupBox.Visible = true;
            this.DG.Header.Height = 19;
            this.DG.IsNeeded = true;
            this.DG.Location = new System.Drawing.Point(0, 0);
            this.DG.MainField = "";
            this.DG.MinRowsCount = 0;
            this.DG.Name = "DG";
            this.DG.ReadOnly = false;
            this.DG.RecordGuideEnabled = false;
            this.DG.RecordGuideField = "CallingLogID";
            this.DG.RowTextCol.CellStyle = this.gridRowTextCellStyle;
            this.DG.SaveinTable = "CallingLogs";
            this.DG.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.DG.StaticSaveEvent = false;
            this.DG.ShowNumbers = true;
            this.DG.Size = new System.Drawing.Size(623, 337);
            this.DG.TabIndex = 0;
            this.DG.TreeCol = null;
            this.DG.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.DG.UseProgramStyle = true;
            this.DG.WindowKey = "";
            this.DG.Word = "";
            // 
            // FooterDG
            // 
            this.FooterDG.AfectRowSaveEvent = true;
            this.FooterDG.AllowAddRows = true;
            this.FooterDG.AllowDeleteRows = true;
            this.FooterDG.AutoLoadData = true;
            this.FooterDG.AutoSave = true;
            this.FooterDG.AutoSaveData = true;
            this.FooterDG.BackColor = System.Drawing.SystemColors.Window;
            this.FooterDG.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.FooterDG.ClearOnNew = true;
            this.FooterDG.CurrencyField = "";
            this.FooterDG.DefaultCol.CellStyle = this.gridCellStyle;
            this.FooterDG.DefaultCol.ColHdrStyle = this.gridColHdrStyle;
            this.FooterDG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FooterDG.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FooterDG.Header.Height = 19;
            this.FooterDG.IsNeeded = true;
            this.FooterDG.Location = new System.Drawing.Point(0, 22);
            this.FooterDG.MainField = "CallingLogID";
            this.FooterDG.MinRowsCount = 0;
            this.FooterDG.Name = "FooterDG";
            this.FooterDG.ReadOnly = false;
            this.FooterDG.RecordGuideEnabled = false;
            this.FooterDG.RecordGuideField = "CallingLogID";
            this.FooterDG.RowTextCol.CellStyle = this.gridRowTextCellStyle;
            this.FooterDG.SaveinTable = "CallingLogs";
            this.FooterDG.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.FooterDG.StaticSaveEvent = false;
            this.FooterDG.ShowNumbers = true;
            this.FooterDG.Size = new System.Drawing.Size(150, 24);
            this.FooterDG.TabIndex = 1;
            this.FooterDG.TreeCol = null;
            this.FooterDG.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.FooterDG.UseProgramStyle = true;
            this.FooterDG.WindowKey = "";
            this.FooterDG.Word = "";
            // 
            // lblFooter
            // 
            this.lblFooter.AutoSize = false;
            this.lblFooter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFooter.DFWord = "";
            this.lblFooter.Location = new System.Drawing.Point(0, 0);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(150, 22);
            this.lblFooter.TabIndex = 2;
            this.lblFooter.Text = "AgentCallNo";
            this.lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFooter.Word = "AgentCallNo";
            // 
            // chkAutoSave
            // 
            this.chkAutoSave.Checked = true;
            this.chkAutoSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoSave.DFWord = "";
            this.chkAutoSave.Location = new System.Drawing.Point(403, 16);
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.Size = new System.Drawing.Size(99, 23);
            this.chkAutoSave.TabIndex = 3;
            this.chkAutoSave.Text = "AutoSave";
            this.chkAutoSave.Word = "AutoSave";
            this.chkAutoSave.CheckedChanged += new System.EventHandler(this.chkAutoSave_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.DFWord = "MSG_SAVE";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(502, 12);
            this.btnSave.MyCommand = FormCommand.None;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.Visible = false;
            this.btnSave.Word = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpHeader
            // 
            this.grpHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpHeader.BackColor = System.Drawing.Color.Transparent;
            this.grpHeader.Controls.Add(this.btnShowFooter);
            this.grpHeader.Controls.Add(this.dtpkCalling);
            this.grpHeader.Controls.Add(this.btnSave);
            this.grpHeader.Controls.Add(this.chkAutoSave);
            this.grpHeader.Location = new System.Drawing.Point(4, -2);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.ReplasmentLabel = "";
            this.grpHeader.Size = new System.Drawing.Size(625, 48);
            this.grpHeader.TabIndex = 5;
            this.grpHeader.TabStop = false;
            this.grpHeader.Word = "";
            // 
            // btnShowFooter
            // 
            this.btnShowFooter.DFWord = "Save";
            this.btnShowFooter.Location = new System.Drawing.Point(285, 12);
            this.btnShowFooter.Name = "btnShowFooter";
            this.btnShowFooter.Size = new System.Drawing.Size(112, 28);
            this.btnShowFooter.TabIndex = 5;
            this.btnShowFooter.Text = "Save";
            this.btnShowFooter.Word = "Save";
            this.btnShowFooter.Click += new System.EventHandler(this.btnShowFooter_Click);
            // 
            // c1Button_Cancel
            // 
            this.c1Button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.c1Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.c1Button_Cancel.DFWord = "CANC";
            this.c1Button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c1Button_Cancel.Location = new System.Drawing.Point(473, 397);
            this.c1Button_Cancel.MyCommand = FormCommand.CloseForm;
            this.c1Button_Cancel.Name = "c1Button_Cancel";
            this.c1Button_Cancel.Size = new System.Drawing.Size(151, 30);
            this.c1Button_Cancel.TabIndex = 6;
            this.c1Button_Cancel.Text = "Cancel";
            this.c1Button_Cancel.Word = "Cancel";
            // 
            // FrmCallingLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 436);
            this.Controls.Add(this.c1Button_Cancel);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.SeperateBase);
            this.Name = "FrmCallingLog";
            this.Text = "INSTANT_MSG";
            this.Word = "INSTANT_MSG";
            this.FormLoaded += new System.EventHandler(this.FormLoaded_EventHandler);
            this.FormWillBeLoad += new System.EventHandler(this.FormWillBeLoad_EventHandler);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmCallingLog_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.SeperateBase.Panel1.ResumeLayout(false);
            this.SeperateBase.Panel2.ResumeLayout(false);
            this.SeperateBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FooterDG)).EndInit();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Dalratra.Controls.EnterDataXtra.XtrDateControl dtpkCalling;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer SeperateBase;
        private Dalratra.Controls.Ribbon.XtrCheckBox chkAutoSave;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnSave;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpHeader;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton c1Button_Cancel;
        private Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid DG;
        private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle gridColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle gridRowTextCellStyle;
        private Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid FooterDG;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton btnShowFooter;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblFooter;

    }
}
