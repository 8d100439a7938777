using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    partial class FrmReconciliation
    {
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.XtraControls.XtrGrid.xGrid gridView;
        private TenTec.Windows.iGridLib.iGCellStyle gridViewDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle gridViewDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle gridViewRowTextColCellStyle;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtDescription;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate txtDate;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtEffect;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData cmbSS_CODE;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnSave;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnClose;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnCancel;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpBalances;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnView;
        private Dalratra.Controls.XtraControls.XtrGrid.xGrid gridBalances;
        private TenTec.Windows.iGridLib.iGCellStyle gridBalancesDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle gridBalancesDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle gridBalancesRowTextColCellStyle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridView = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.gridViewDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridViewDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridViewRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.txtDescription = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.txtEffect = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.cmbSS_CODE = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.btnSave = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btnClose = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btnCancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.grpBalances = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.gridBalances = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.gridBalancesDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridBalancesDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridBalancesRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.btnView = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.grpBalances.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBalances)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView
            // 
            this.gridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridView.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.gridView.DefaultCol.CellStyle = this.gridViewDefaultCellStyle;
            this.gridView.DefaultCol.ColHdrStyle = this.gridViewDefaultColHdrStyle;
            this.gridView.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridView.Header.Height = 19;
            this.gridView.Location = new System.Drawing.Point(12, 12);
            this.gridView.Name = "gridView";
            this.gridView.RowMode = true;
            this.gridView.RowTextCol.CellStyle = this.gridViewRowTextColCellStyle;
            this.gridView.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.gridView.Size = new System.Drawing.Size(340, 313);
            this.gridView.TabIndex = 1;
            this.gridView.TreeCol = null;
            this.gridView.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.gridView.UseProgramStyle = true;
            this.gridView.Word = "";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ClearOnNew = true;
            this.txtDescription.Guid = "00000000-0000-0000-0000-000000000001";
            this.txtDescription.IsNeeded = false;
            this.txtDescription.IsUnique = false;
            this.txtDescription.KeyboardLanguage = "Default";
            this.txtDescription.LabelWord = "ss_nam_ac_ss";
            this.txtDescription.Location = new System.Drawing.Point(366, 43);
            this.txtDescription.MaxLength = 256;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.RelatedLabel = null;
            this.txtDescription.ReserveWord = "";
            this.txtDescription.SaveInField = "";
            this.txtDescription.Size = new System.Drawing.Size(305, 21);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.TextBoxWidth = 236;
            this.txtDescription.Word = "ss_nam_ac_ss";
            // 
            // txtDate
            // 
            this.txtDate.AllowNullValues = false;
            this.txtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDate.DateFormat = DateFormats.MinusShort;
            this.txtDate.DateType = IDateType.Miladi;
            this.txtDate.DateValue = 41575D;
            this.txtDate.DefaultValue = new System.DateTime(((long)(0)));
            this.txtDate.Guid = "00000000-0000-0000-0000-000000000002";
            this.txtDate.KeyboardLanguage = "Default";
            this.txtDate.LabelWord = "DATE";
            this.txtDate.Location = new System.Drawing.Point(366, 74);
            this.txtDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.txtDate.Name = "txtDate";
            this.txtDate.SaveInField = "";
            this.txtDate.Size = new System.Drawing.Size(285, 21);
            this.txtDate.TabIndex = 3;
            this.txtDate.Text = "30-10-2013";
            this.txtDate.TextBoxWidth = 216;
            this.txtDate.Value = new System.DateTime(2013, 10, 30, 0, 0, 0, 0);
            this.txtDate.Word = "DATE";
            // 
            // txtEffect
            // 
            this.txtEffect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEffect.ClearOnNew = true;
            this.txtEffect.Guid = "00000000-0000-0000-0000-000000000003";
            this.txtEffect.IsNeeded = false;
            this.txtEffect.IsUnique = false;
            this.txtEffect.KeyboardLanguage = "Default";
            this.txtEffect.LabelWord = "dt";
            this.txtEffect.Location = new System.Drawing.Point(366, 232);
            this.txtEffect.MaxLength = 256;
            this.txtEffect.Multiline = true;
            this.txtEffect.Name = "txtEffect";
            this.txtEffect.RelatedLabel = null;
            this.txtEffect.ReserveWord = "";
            this.txtEffect.SaveInField = "";
            this.txtEffect.Size = new System.Drawing.Size(329, 89);
            this.txtEffect.TabIndex = 4;
            this.txtEffect.TextBoxWidth = 236;
            this.txtEffect.Word = "dt";
            // 
            // cmbSS_CODE
            // 
            this.cmbSS_CODE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSS_CODE.ClearOnNew = true;
            this.cmbSS_CODE.DefaultValue = "";
            this.cmbSS_CODE.Guid = "00000000-0000-0000-0000-000000000004";
            this.cmbSS_CODE.IsNeeded = false;
            this.cmbSS_CODE.KeyboardLanguage = "Default";
            this.cmbSS_CODE.Location = new System.Drawing.Point(366, 12);
            this.cmbSS_CODE.Name = "cmbSS_CODE";
            this.cmbSS_CODE.RelatedLabel = null;
            this.cmbSS_CODE.SaveInField = "SS_CODE";
            this.cmbSS_CODE.SearchAutoType = ICardType.NormalAccounts;
            this.cmbSS_CODE.SearchCondition = "";
            this.cmbSS_CODE.Size = new System.Drawing.Size(285, 21);
            this.cmbSS_CODE.TabIndex = 5;
            this.cmbSS_CODE.Text = "ACCOUNT";
            this.cmbSS_CODE.TextBoxWidth = 216;
            this.cmbSS_CODE.Value = "";
            this.cmbSS_CODE.Word = "";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Guid = "00000000-0000-0000-0000-000000000005";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(366, 332);
            this.btnSave.MyCommand = FormCommand.None;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(102, 30);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "SAVE";
            this.btnSave.Word = "SAVE";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Guid = "00000000-0000-0000-0000-000000000006";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(593, 332);
            this.btnClose.MyCommand = FormCommand.CloseForm;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 30);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "CLOSE";
            this.btnClose.Word = "CLOSE";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Guid = "00000000-0000-0000-0000-000000000007";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(478, 332);
            this.btnCancel.MyCommand = FormCommand.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 30);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Word = "CANCEL";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpBalances
            // 
            this.grpBalances.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBalances.BackColor = System.Drawing.Color.Transparent;
            this.grpBalances.Controls.Add(this.gridBalances);
            this.grpBalances.Location = new System.Drawing.Point(356, 130);
            this.grpBalances.Name = "grpBalances";
            this.grpBalances.ReplasmentLabel = "";
            this.grpBalances.Size = new System.Drawing.Size(344, 96);
            this.grpBalances.TabIndex = 15;
            this.grpBalances.TabStop = false;
            this.grpBalances.Text = "BALANCES";
            this.grpBalances.Word = "BALANCES";
            // 
            // gridBalances
            // 
            this.gridBalances.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBalances.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.gridBalances.DefaultCol.CellStyle = this.gridBalancesDefaultCellStyle;
            this.gridBalances.DefaultCol.ColHdrStyle = this.gridBalancesDefaultColHdrStyle;
            this.gridBalances.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridBalances.Header.Height = 19;
            this.gridBalances.Location = new System.Drawing.Point(3, 16);
            this.gridBalances.Name = "gridBalances";
            this.gridBalances.RowMode = true;
            this.gridBalances.RowTextCol.CellStyle = this.gridBalancesRowTextColCellStyle;
            this.gridBalances.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.gridBalances.Size = new System.Drawing.Size(338, 77);
            this.gridBalances.TabIndex = 0;
            this.gridBalances.TreeCol = null;
            this.gridBalances.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.gridBalances.UseProgramStyle = true;
            this.gridBalances.Word = "";
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnView.Guid = "00000000-0000-0000-0000-000000000008";
            this.btnView.Location = new System.Drawing.Point(355, 101);
            this.btnView.MyCommand = FormCommand.None;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(345, 23);
            this.btnView.TabIndex = 16;
            this.btnView.Text = "VIEW";
            this.btnView.Word = "VIEW";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // FrmReconciliation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 371);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.grpBalances);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cmbSS_CODE);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtEffect);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.gridView);
            this.Name = "FrmReconciliation";
            this.Text = "RECONCILIATION";
            this.Word = "RECONCILIATION";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.grpBalances.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBalances)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
