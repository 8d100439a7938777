namespace Dalratra.Forms.Tools
{
    partial class FrmBackUPDatabase
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBackUPDatabase));
            this.BtCancel = new Dalratra.Controls.ForProgram.ObdavoCancelButton();
            this.BtOK = new Dalratra.Controls.ForProgram.ObdavoOKButton();
            this.splitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.igServersBrowser = new Dalratra.Controls.ViewData.ServerBrowser();
            this.igServersBrowserDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.igServersBrowserDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.igServersBrowserRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.Pass = new Dalratra.Controls.EnterData.EnterTextData();
            this.ServerName = new Dalratra.Controls.EnterData.EnterTextData();
            this.DatabaseName = new Dalratra.Controls.EnterData.EnterTextData();
            this.AddDate = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.CopyINdatabaseFile = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.ClearHistory = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.igServersBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // BtCancel
            // 
            this.BtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtCancel.BackColor = System.Drawing.Color.Transparent;
            this.BtCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtCancel.Id = StringResources.StringTable.GetString2(436744);
            this.BtCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtCancel.Location = new System.Drawing.Point(615, 340);
            this.BtCancel.MyCommand = "";
            this.BtCancel.Name = StringResources.StringTable.GetString2(5926);
            this.BtCancel.Size = new System.Drawing.Size(108, 44);
            this.BtCancel.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(261342)))))});
            this.BtCancel.StartLocation = new System.Drawing.Point(0, 0);
            this.BtCancel.TabIndex = 9;
            this.BtCancel.Text = StringResources.StringTable.GetString2(2820);
            this.BtCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtCancel.Word = StringResources.StringTable.GetString2(2820);
            // 
            // BtOK
            // 
            this.BtOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtOK.Id = StringResources.StringTable.GetString2(1085506);
            this.BtOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtOK.Location = new System.Drawing.Point(730, 340);
            this.BtOK.MyCommand = "";
            this.BtOK.Name = StringResources.StringTable.GetString2(261512);
            this.BtOK.Size = new System.Drawing.Size(108, 44);
            this.BtOK.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringResources.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringResources.StringTable.GetString2(261524)))))});
            this.BtOK.StartLocation = new System.Drawing.Point(0, 0);
            this.BtOK.TabIndex = 8;
            this.BtOK.Text = StringResources.StringTable.GetString2(2804);
            this.BtOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtOK.Word = StringResources.StringTable.GetString2(2804);
            this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Location = new System.Drawing.Point(12, 12);
            this.splitContainer.Name = StringResources.StringTable.GetString2(5028);
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.igServersBrowser);
            this.splitContainer.Panel1Word = "";
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.Pass);
            this.splitContainer.Panel2.Controls.Add(this.ServerName);
            this.splitContainer.Panel2.Controls.Add(this.DatabaseName);
            this.splitContainer.Panel2.Controls.Add(this.ClearHistory);
            this.splitContainer.Panel2.Controls.Add(this.AddDate);
            this.splitContainer.Panel2.Controls.Add(this.CopyINdatabaseFile);
            this.splitContainer.Panel2Word = "";
            this.splitContainer.Size = new System.Drawing.Size(826, 318);
            this.splitContainer.SplitterDistance = 353;
            this.splitContainer.TabIndex = 10;
            // 
            // igServersBrowser
            // 
            this.igServersBrowser.AutoFillColumnSize = true;
            this.igServersBrowser.AutoLoadData = true;
            this.igServersBrowser.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Fixed3D;
            this.igServersBrowser.DataSource = "";
            this.igServersBrowser.DefaultCol.CellStyle = this.igServersBrowserDefaultCellStyle;
            this.igServersBrowser.DefaultCol.ColHdrStyle = this.igServersBrowserDefaultColHdrStyle;
            this.igServersBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.igServersBrowser.FieldsToFill = "";
            this.igServersBrowser.Font = new System.Drawing.Font(StringResources.StringTable.GetString2(1246), 8.5F);
            this.igServersBrowser.ForeColor = System.Drawing.SystemColors.WindowText;
            this.igServersBrowser.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.None;
            this.igServersBrowser.Header.Height = 20;
            this.igServersBrowser.Location = new System.Drawing.Point(0, 0);
            this.igServersBrowser.Name = StringResources.StringTable.GetString2(1009920);
            this.igServersBrowser.RecalcCol1 = false;
            this.igServersBrowser.RowHieght = 16;
            this.igServersBrowser.RowTextCol.CellStyle = this.igServersBrowserRowTextColCellStyle;
            this.igServersBrowser.SelectedKey = "";
            this.igServersBrowser.ShowFiles = false;
            this.igServersBrowser.Size = new System.Drawing.Size(353, 318);
            this.igServersBrowser.StaySorted = true;
            this.igServersBrowser.TabIndex = 0;
            this.igServersBrowser.Tag = null;
            this.igServersBrowser.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.igServersBrowser.UseProgramStyle = true;
            this.igServersBrowser.UseUltraColors = true;
            this.igServersBrowser.Word = "";
            this.igServersBrowser.Click += new System.EventHandler(this.igServersBrowser_Click);
            // 
            // Pass
            // 
            this.Pass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pass.CaptionLenght = 18;
            this.Pass.CaptionWidth = 125;
            this.Pass.Id = StringResources.StringTable.GetString2(1085582);
            this.Pass.IsNeeded = false;
            this.Pass.IsUnique = false;
            this.Pass.LabelText = StringResources.StringTable.GetString2(171806);
            this.Pass.Location = new System.Drawing.Point(30, 186);
            this.Pass.MaxLength = 256;
            this.Pass.MinimumSize = new System.Drawing.Size(100, 21);
            this.Pass.MinLength = 0;
            this.Pass.Name = StringResources.StringTable.GetString2(32314);
            this.Pass.PassChar = '\0';
            this.Pass.RelatedLabel = null;
            this.Pass.SaveInField = "";
            this.Pass.Size = new System.Drawing.Size(412, 21);
            this.Pass.TabIndex = 3;
            this.Pass.TextEditorWidth = 210;
            this.Pass.Value = "";
            this.Pass.Word = StringResources.StringTable.GetString2(13206);
            // 
            // ServerName
            // 
            this.ServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ServerName.CaptionLenght = 18;
            this.ServerName.CaptionWidth = 125;
            this.ServerName.Id = StringResources.StringTable.GetString2(1085658);
            this.ServerName.IsNeeded = true;
            this.ServerName.IsUnique = false;
            this.ServerName.LabelText = StringResources.StringTable.GetString2(171806);
            this.ServerName.Location = new System.Drawing.Point(30, 140);
            this.ServerName.MaxLength = 256;
            this.ServerName.MinimumSize = new System.Drawing.Size(100, 21);
            this.ServerName.MinLength = 0;
            this.ServerName.Name = StringResources.StringTable.GetString2(1085734);
            this.ServerName.PassChar = '\0';
            this.ServerName.ReadOnly = true;
            this.ServerName.RelatedLabel = null;
            this.ServerName.SaveInField = "";
            this.ServerName.Size = new System.Drawing.Size(412, 21);
            this.ServerName.TabIndex = 2;
            this.ServerName.TextEditorWidth = 210;
            this.ServerName.Value = "";
            this.ServerName.Word = StringResources.StringTable.GetString2(209622);
            // 
            // DatabaseName
            // 
            this.DatabaseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DatabaseName.CaptionLenght = 18;
            this.DatabaseName.CaptionWidth = 125;
            this.DatabaseName.Id = StringResources.StringTable.GetString2(1085750);
            this.DatabaseName.IsNeeded = true;
            this.DatabaseName.IsUnique = false;
            this.DatabaseName.LabelText = StringResources.StringTable.GetString2(171806);
            this.DatabaseName.Location = new System.Drawing.Point(30, 94);
            this.DatabaseName.MaxLength = 256;
            this.DatabaseName.MinimumSize = new System.Drawing.Size(100, 21);
            this.DatabaseName.MinLength = 0;
            this.DatabaseName.Name = StringResources.StringTable.GetString2(1085826);
            this.DatabaseName.PassChar = '\0';
            this.DatabaseName.RelatedLabel = null;
            this.DatabaseName.SaveInField = "";
            this.DatabaseName.Size = new System.Drawing.Size(412, 21);
            this.DatabaseName.TabIndex = 1;
            this.DatabaseName.TextEditorWidth = 210;
            this.DatabaseName.Value = "";
            this.DatabaseName.Word = StringResources.StringTable.GetString2(359510);
            this.DatabaseName.BrowseClicked += new System.EventHandler(this.DatabaseName_BrowseClicked);
            // 
            // AddDate
            // 
            this.AddDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AddDate.CommandKey = "";
            this.AddDate.DefaultValue = false;
            this.AddDate.Id = StringResources.StringTable.GetString2(1085854);
            this.AddDate.Location = new System.Drawing.Point(18, 43);
            this.AddDate.Name = StringResources.StringTable.GetString2(1085930);
            this.AddDate.SaveInField = "";
            this.AddDate.Size = new System.Drawing.Size(436, 23);
            this.AddDate.TabIndex = 0;
            this.AddDate.Text = StringResources.StringTable.GetString2(1085956);
            this.AddDate.Value = 0;
            this.AddDate.Word = StringResources.StringTable.GetString2(1085956);
            // 
            // CopyINdatabaseFile
            // 
            this.CopyINdatabaseFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CopyINdatabaseFile.CommandKey = "";
            this.CopyINdatabaseFile.DefaultValue = false;
            this.CopyINdatabaseFile.Id = StringResources.StringTable.GetString2(1085990);
            this.CopyINdatabaseFile.Location = new System.Drawing.Point(18, 14);
            this.CopyINdatabaseFile.Name = StringResources.StringTable.GetString2(1086066);
            this.CopyINdatabaseFile.SaveInField = "";
            this.CopyINdatabaseFile.Size = new System.Drawing.Size(436, 23);
            this.CopyINdatabaseFile.TabIndex = 0;
            this.CopyINdatabaseFile.Text = StringResources.StringTable.GetString2(1086090);
            this.CopyINdatabaseFile.Value = 0;
            this.CopyINdatabaseFile.Word = StringResources.StringTable.GetString2(1086090);
            // 
            // ClearHistory
            // 
            this.ClearHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearHistory.CommandKey = "";
            this.ClearHistory.DefaultValue = false;
            this.ClearHistory.Id = StringResources.StringTable.GetString2(1086120);
            this.ClearHistory.Location = new System.Drawing.Point(18, 221);
            this.ClearHistory.Name = StringResources.StringTable.GetString2(1086196);
            this.ClearHistory.SaveInField = "";
            this.ClearHistory.Size = new System.Drawing.Size(436, 23);
            this.ClearHistory.TabIndex = 0;
            this.ClearHistory.Text = StringResources.StringTable.GetString2(129462);
            this.ClearHistory.Value = 0;
            this.ClearHistory.Visible = false;
            this.ClearHistory.Word = StringResources.StringTable.GetString2(129462);
            // 
            // FrmBackUPDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 393);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.BtCancel);
            this.Controls.Add(this.BtOK);
            this.Font = new System.Drawing.Font(StringResources.StringTable.GetString2(3868), 8.5F);
            this.Name = StringResources.StringTable.GetString2(1086232);
            this.Text = StringResources.StringTable.GetString2(280578);
            this.Word = StringResources.StringTable.GetString2(280578);
            this.Load += new System.EventHandler(this.frmCalRessureSensor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.igServersBrowser)).EndInit();
            this.ResumeLayout(false);
        }

        private Dalratra.Controls.ForProgram.ObdavoCancelButton BtCancel;
        private Dalratra.Controls.ForProgram.ObdavoOKButton BtOK;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer splitContainer;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
        private Dalratra.Controls.ViewData.ServerBrowser igServersBrowser;
        private TenTec.Windows.iGridLib.iGCellStyle igServersBrowserDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle igServersBrowserDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle igServersBrowserRowTextColCellStyle;
        private Dalratra.Controls.EnterData.EnterTextData ServerName;
        private Dalratra.Controls.EnterData.EnterTextData DatabaseName;
        private Dalratra.Controls.EnterData.EnterCheckBoxData CopyINdatabaseFile;
        private Dalratra.Controls.EnterData.EnterTextData Pass;
        private Dalratra.Controls.EnterData.EnterCheckBoxData AddDate;
        private Dalratra.Controls.EnterData.EnterCheckBoxData ClearHistory;
    }
}
