namespace Dalratra.Forms.Managment {
	partial class FrmDifferencesExchangeSettlement {
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.ekSearchData1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.deSearchData1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.ergInterestGrid1 = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.iGridRowDetailsCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGridColHdrDetailsCellStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGridRowDetailsCellStyleProblemColumn = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.DalratraButton3 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.xtrButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.rmbShowTransfersData = new Dalratra.Controls.Ribbon.XtrCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ergInterestGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// ekSearchData1
			// 
			this.ekSearchData1.ClearOnNew = true;
			this.ekSearchData1.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.ekSearchData1.DefaultValue = "";
			this.ekSearchData1.Id = "ekSearchData1";
			this.ekSearchData1.IsNeeded = false;
			this.ekSearchData1.IsUnique = false;
			this.ekSearchData1.LabelText = "الحساب";
			this.ekSearchData1.Location = new System.Drawing.Point(10, 9);
			this.ekSearchData1.MaxLength = 256;
			this.ekSearchData1.Name = "ekSearchData1";
			this.ekSearchData1.RelatedLabel = null;
			this.ekSearchData1.SaveInField = "";
			this.ekSearchData1.SearchAutoType = ICardType.NormalAccounts;
			this.ekSearchData1.SearchCondition = "";
			this.ekSearchData1.SearchType = Dalratra.Controls.SearchType.Normal;
			this.ekSearchData1.Size = new System.Drawing.Size(291, 21);
			this.ekSearchData1.TabIndex = 1;
			this.ekSearchData1.TextBoxWidth = 198;
			this.ekSearchData1.Value = "";
			this.ekSearchData1.ValueEquation = "";
			this.ekSearchData1.Word = "الحساب";
			this.ekSearchData1.ValueChanged += new System.EventHandler(this.ekSearchData1_ValueChanged);
			// 
			// deSearchData1
			// 
			this.deSearchData1.ClearOnNew = true;
			this.deSearchData1.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.deSearchData1.DefaultValue = "";
			this.deSearchData1.Id = "deSearchData1";
			this.deSearchData1.IsNeeded = false;
			this.deSearchData1.IsUnique = false;
			this.deSearchData1.LabelText = "حساب فروق الصرف";
			this.deSearchData1.Location = new System.Drawing.Point(10, 41);
			this.deSearchData1.MaxLength = 256;
			this.deSearchData1.Name = "deSearchData1";
			this.deSearchData1.RelatedLabel = null;
			this.deSearchData1.SaveInField = "";
			this.deSearchData1.SearchAutoType = ICardType.NormalAccounts;
			this.deSearchData1.SearchCondition = "";
			this.deSearchData1.SearchType = Dalratra.Controls.SearchType.Normal;
			this.deSearchData1.Size = new System.Drawing.Size(291, 21);
			this.deSearchData1.TabIndex = 2;
			this.deSearchData1.TextBoxWidth = 198;
			this.deSearchData1.Value = "";
			this.deSearchData1.ValueEquation = "";
			this.deSearchData1.Word = "حساب فروق الصرف";
			this.deSearchData1.ValueChanged += new System.EventHandler(this.deSearchData1_ValueChanged);
			// 
			// ergInterestGrid1
            this.ergInterestGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ergInterestGrid1.AfectRowSaveEvent = false;
            this.ergInterestGrid1.AllowAddRows = false;
            this.ergInterestGrid1.AllowDeleteRows = true;
            this.ergInterestGrid1.AllowUserToSortData = true;
            this.ergInterestGrid1.AutoLoadData = true;
            this.ergInterestGrid1.AutoSaveData = true;
            this.ergInterestGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.ergInterestGrid1.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
            this.ergInterestGrid1.ClearOnNew = true;
            this.ergInterestGrid1.CurrencyField = "";
            this.ergInterestGrid1.CustomShowSource = "";
            this.ergInterestGrid1.DefaultCol.CellStyle = this.iGridRowDetailsCellStyle;
            this.ergInterestGrid1.DefaultCol.ColHdrStyle = this.iGridColHdrDetailsCellStyle;
            this.ergInterestGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ergInterestGrid1.Header.Height = 19;
            this.ergInterestGrid1.IsNeeded = true;
            this.ergInterestGrid1.Location = new System.Drawing.Point(10, 75);
            this.ergInterestGrid1.MainField = "";
            this.ergInterestGrid1.MinRowsCount = 0;
            this.ergInterestGrid1.Name = "ergInterestGrid1";
            this.ergInterestGrid1.NeedToSetChange = true;
            this.ergInterestGrid1.ReadOnly = false;
            this.ergInterestGrid1.Readonly = false;
            this.ergInterestGrid1.RecordGuideField = "";
            this.ergInterestGrid1.RowTextCol.CellStyle = this.iGridRowDetailsCellStyleProblemColumn;
            this.ergInterestGrid1.SaveinTable = "";
            this.ergInterestGrid1.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.ergInterestGrid1.ShowAllCommandsButtons = false;
            this.ergInterestGrid1.ShowNumbers = true;
            this.ergInterestGrid1.Size = new System.Drawing.Size(592, 210);
            this.ergInterestGrid1.TabIndex = 3;
            this.ergInterestGrid1.TreeCol = null;
            this.ergInterestGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.ergInterestGrid1.UseProgramStyle = true;
            this.ergInterestGrid1.WindowKey = "";
            this.ergInterestGrid1.Word = "";
            // 
			// DalratraButton3
			// 
            this.DalratraButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.DalratraButton3.Enabled = false;
			this.DalratraButton3.Id = "DalratraButton3";
			this.DalratraButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DalratraButton3.Location = new System.Drawing.Point(499, 293);
			this.DalratraButton3.MyCommand = Dalratra.Classes.FormCommand.None;
			this.DalratraButton3.Name = "DalratraButton3";
			this.DalratraButton3.Size = new System.Drawing.Size(107, 30);
			this.DalratraButton3.TabIndex = 6;
			this.DalratraButton3.Text = "تنفيذ";
			this.DalratraButton3.Word = "تنفيذ";
			this.DalratraButton3.Click += new System.EventHandler(this.DalratraButton3_Click);
			// 
			// xtrButton1
			this.xtrButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.xtrButton1.Id = "xtrButton1";
            this.xtrButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xtrButton1.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
            this.xtrButton1.Name = "xtrButton1";
            this.xtrButton1.Location = new System.Drawing.Point(383, 293);
            this.xtrButton1.Size = new System.Drawing.Size(107, 30);
            this.xtrButton1.TabIndex = 7;
            this.xtrButton1.Text = "الخروج";
			this.xtrButton1.Word = "الخروج";
			// 
			// rmbShowTransfersData
			// 
            this.rmbShowTransfersData.Id = "rmbShowTransfersData";
            this.rmbShowTransfersData.Location = new System.Drawing.Point(362, 9);
            this.rmbShowTransfersData.Name = "rmbShowTransfersData";
            this.rmbShowTransfersData.Size = new System.Drawing.Size(240, 23);
            this.rmbShowTransfersData.TabIndex = 8;
			this.rmbShowTransfersData.Text = "عدم احتساب أرصدة التحويلات الغير مؤكدة";
			this.rmbShowTransfersData.Word = "عدم احتساب أرصدة التحويلات الغير مؤكدة";
			// 
			// FrmDifferencesExchangeSettlement
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 331);
            this.Controls.Add(this.rmbShowTransfersData);
            this.Controls.Add(this.DalratraButton3);
            this.Controls.Add(this.xtrButton1);
            this.Controls.Add(this.ergInterestGrid1);
            this.Controls.Add(this.deSearchData1);
            this.Controls.Add(this.ekSearchData1);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Key = "أرصدة تسوية فروق الصرف";
            this.Text = "أرصدة تسوية فروق الصرف";
            this.Word = "أرصدة تسوية فروق الصرف";
            this.FormWillBeLoad += new System.EventHandler(this.DifferencesExchangeSettlement_WillBeLoad);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ergInterestGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
#endregion
        private Dalratra.Controls.EnterDataXtra.XtrSearchData ekSearchData1;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData deSearchData1;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid ergInterestGrid1;
		private TenTec.Windows.iGridLib.iGCellStyle iGridRowDetailsCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGridColHdrDetailsCellStyle;
		private TenTec.Windows.iGridLib.iGCellStyle iGridRowDetailsCellStyleProblemColumn;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton DalratraButton3;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrButton1;
        private Dalratra.Controls.Ribbon.XtrCheckBox rmbShowTransfersData;
	}
}
