namespace Dalratra.Forms.DataEntry.Custumize
{
    partial class DesignerFormV2 : Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Ribbon = new Dalratra.Controls.Ribbon.ObdavoRibbon();
            this.ApplicationMenu = new Dalratra.Controls.Ribbon.ObdavoApplicationMenu();
            this.ObdavoRibbonTabPage1 = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
            this.ObdavoRibbonGroup1 = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            this.XtrButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.XtrButton2 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtViewTable = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtDeleteOnThisTab = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ObdavoRibbonGroup2 = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            this.ObdavoRibbonGroup3 = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            this.TxName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.FormFrameSkinner1 = new Elegant.Ui.FormFrameSkinner();
            this.PanCustumize = new Dalratra.Controls.Winform.YXScrollablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoRibbonTabPage1)).BeginInit();
            this.ObdavoRibbonTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoRibbonGroup1)).BeginInit();
            this.ObdavoRibbonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoRibbonGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoRibbonGroup3)).BeginInit();
            this.ObdavoRibbonGroup3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ribbon
            // 
            this.Ribbon.ApplicationMenu = this.ApplicationMenu;
            this.Ribbon.CurrentTabPage = this.ObdavoRibbonTabPage1;
            this.Ribbon.Dock = System.Windows.Forms.DockStyle.Top;
            this.Ribbon.Id = "00000000-0000-0000-0000-000000000001";
            this.Ribbon.Location = new System.Drawing.Point(0, 0);
            this.Ribbon.Name = "Ribbon";
            this.Ribbon.Size = new System.Drawing.Size(784, 143);
            this.Ribbon.TabIndex = 9;
            this.Ribbon.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] {
            this.ObdavoRibbonTabPage1});
            this.Ribbon.Text = "RibbonMain";
            this.Ribbon.CurrentTabPageChanged += new System.EventHandler(this.Ribbon_ObdavoTabPageSelectionChanged);
            // 
            // ApplicationMenu
            // 
            this.ApplicationMenu.Showing += new System.EventHandler(this.DesignerFormV2_CommandCanceled);
            // 
            // ObdavoRibbonTabPage1
            // 
            this.ObdavoRibbonTabPage1.Controls.Add(this.ObdavoRibbonGroup1);
            this.ObdavoRibbonTabPage1.Controls.Add(this.ObdavoRibbonGroup2);
            this.ObdavoRibbonTabPage1.Controls.Add(this.ObdavoRibbonGroup3);
            this.ObdavoRibbonTabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ObdavoRibbonTabPage1.ForDatabase = false;
            this.ObdavoRibbonTabPage1.Id = "00000000-0000-0000-0000-000000000002";
            this.ObdavoRibbonTabPage1.IsPublic = true;
            this.ObdavoRibbonTabPage1.Location = new System.Drawing.Point(0, 0);
            this.ObdavoRibbonTabPage1.MyPanel = null;
            this.ObdavoRibbonTabPage1.Name = "ObdavoRibbonTabPage1";
            this.ObdavoRibbonTabPage1.Size = new System.Drawing.Size(784, 95);
            this.ObdavoRibbonTabPage1.TabIndex = 0;
            this.ObdavoRibbonTabPage1.Text = "مدیریت داده ها";
            this.ObdavoRibbonTabPage1.Word = "مدیریت داده ها";
            // 
            // ObdavoRibbonGroup1
            // 
            this.ObdavoRibbonGroup1.Controls.Add(this.XtrButton1);
            this.ObdavoRibbonGroup1.Controls.Add(this.XtrButton2);
            this.ObdavoRibbonGroup1.Controls.Add(this.BtViewTable);
            this.ObdavoRibbonGroup1.Controls.Add(this.BtDeleteOnThisTab);
            this.ObdavoRibbonGroup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ObdavoRibbonGroup1.Id = "00000000-0000-0000-0000-000000000003";
            this.ObdavoRibbonGroup1.Location = new System.Drawing.Point(4, 3);
            this.ObdavoRibbonGroup1.Name = "ObdavoRibbonGroup1";
            this.ObdavoRibbonGroup1.Size = new System.Drawing.Size(194, 88);
            this.ObdavoRibbonGroup1.TabIndex = 0;
            this.ObdavoRibbonGroup1.Word = "";
            // 
            // XtrButton1
            // 
            this.XtrButton1.Id = "00000000-0000-0000-0000-000000000004";
            this.XtrButton1.Location = new System.Drawing.Point(4, 2);
            this.XtrButton1.MyCommand = Dalratra.Classes.FormCommand.None;
            this.XtrButton1.Name = "XtrButton1";
            this.XtrButton1.Size = new System.Drawing.Size(42, 66);
            this.XtrButton1.TabIndex = 3;
            this.XtrButton1.Text = "ذخیره";
            this.XtrButton1.Visible = false;
            this.XtrButton1.Word = "ذخیره";
            this.XtrButton1.Click += new System.EventHandler(this.PicApply_Click);
            // 
            // XtrButton2
            // 
            this.XtrButton2.Id = "00000000-0000-0000-0000-000000000005";
            this.XtrButton2.Location = new System.Drawing.Point(48, 2);
            this.XtrButton2.MyCommand = Dalratra.Classes.FormCommand.None;
            this.XtrButton2.Name = "XtrButton2";
            this.XtrButton2.Size = new System.Drawing.Size(53, 66);
            this.XtrButton2.TabIndex = 4;
            this.XtrButton2.Text = "ویژگیها";
            this.XtrButton2.Word = "ویژگیها";
            this.XtrButton2.Click += new System.EventHandler(this.OnShowPropertiesEnabed);
            // 
            // BtViewTable
            // 
            this.BtViewTable.Id = "00000000-0000-0000-0000-000000000006";
            this.BtViewTable.Location = new System.Drawing.Point(103, 2);
            this.BtViewTable.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtViewTable.Name = "BtViewTable";
            this.BtViewTable.Size = new System.Drawing.Size(42, 66);
            this.BtViewTable.TabIndex = 5;
            this.BtViewTable.Text = "نمای جدولی";
            this.BtViewTable.Visible = false;
            this.BtViewTable.Word = "نمای جدولی";
            // 
            // BtDeleteOnThisTab
            // 
            this.BtDeleteOnThisTab.Id = "00000000-0000-0000-0000-000000000007";
            this.BtDeleteOnThisTab.Location = new System.Drawing.Point(147, 2);
            this.BtDeleteOnThisTab.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtDeleteOnThisTab.Name = "BtDeleteOnThisTab";
            this.BtDeleteOnThisTab.Size = new System.Drawing.Size(42, 66);
            this.BtDeleteOnThisTab.TabIndex = 6;
            this.BtDeleteOnThisTab.Text = "حذف";
            this.BtDeleteOnThisTab.Visible = false;
            this.BtDeleteOnThisTab.Word = "حذف";
            // 
            // ObdavoRibbonGroup2
            // 
            this.ObdavoRibbonGroup2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ObdavoRibbonGroup2.Id = "00000000-0000-0000-0000-000000000008";
            this.ObdavoRibbonGroup2.Location = new System.Drawing.Point(200, 3);
            this.ObdavoRibbonGroup2.Name = "ObdavoRibbonGroup2";
            this.ObdavoRibbonGroup2.Size = new System.Drawing.Size(20, 88);
            this.ObdavoRibbonGroup2.TabIndex = 1;
            this.ObdavoRibbonGroup2.Visible = false;
            this.ObdavoRibbonGroup2.Word = "";
            // 
            // ObdavoRibbonGroup3
            // 
            this.ObdavoRibbonGroup3.Controls.Add(this.TxName);
            this.ObdavoRibbonGroup3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ObdavoRibbonGroup3.Id = "00000000-0000-0000-0000-000000000009";
            this.ObdavoRibbonGroup3.Location = new System.Drawing.Point(222, 3);
            this.ObdavoRibbonGroup3.Name = "ObdavoRibbonGroup3";
            this.ObdavoRibbonGroup3.Size = new System.Drawing.Size(249, 88);
            this.ObdavoRibbonGroup3.TabIndex = 2;
            this.ObdavoRibbonGroup3.Word = "";
            // 
            // TxName
            // 
            this.TxName.ClearOnNew = true;
            this.TxName.Id = "00000000-0000-0000-0000-000000000010";
            this.TxName.IsNeeded = false;
            this.TxName.IsUnique = false;
            this.TxName.LabelText = "نام";
            this.TxName.Location = new System.Drawing.Point(4, 2);
            this.TxName.MaxLength = 256;
            this.TxName.Name = "TxName";
            this.TxName.RelatedLabel = null;
            this.TxName.ReserveWord = "";
            this.TxName.SaveInField = "";
            this.TxName.Size = new System.Drawing.Size(240, 22);
            this.TxName.TabIndex = 0;
            this.TxName.TextBoxWidth = 165;
            this.TxName.ValueEquation = "";
            this.TxName.Word = "نام";
            // 
            // FormFrameSkinner1
            // 
            this.FormFrameSkinner1.Form = this;
            // 
            // PanCustumize
            // 
            this.PanCustumize.Location = new System.Drawing.Point(4, 148);
            this.PanCustumize.Name = "PanCustumize";
            this.PanCustumize.Size = new System.Drawing.Size(440, 224);
            this.PanCustumize.TabIndex = 10;
            // 
            // DesignerFormV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 416);
            this.Controls.Add(this.PanCustumize);
            this.Controls.Add(this.Ribbon);
            this.Font = new System.Drawing.Font("Dima", 8.5F);
            this.Name = "DesignerFormV2";
            this.Text = "طراحی فرم ورودی اطلاعات";
            this.Word = "طراحی فرم ورودی اطلاعات";
            this.Load += new System.EventHandler(this.DesignerFormV2_Load);
            this.Resize += new System.EventHandler(this.DesignerFormV2_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoRibbonTabPage1)).EndInit();
            this.ObdavoRibbonTabPage1.ResumeLayout(false);
            this.ObdavoRibbonTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoRibbonGroup1)).EndInit();
            this.ObdavoRibbonGroup1.ResumeLayout(false);
            this.ObdavoRibbonGroup1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoRibbonGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObdavoRibbonGroup3)).EndInit();
            this.ObdavoRibbonGroup3.ResumeLayout(false);
            this.ObdavoRibbonGroup3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Dalratra.Controls.Ribbon.ObdavoRibbon Ribbon;
        private Elegant.Ui.FormFrameSkinner FormFrameSkinner1;
        private Dalratra.Controls.Ribbon.ObdavoApplicationMenu ApplicationMenu;
        private Dalratra.Controls.Ribbon.ObdavoRibbonGroup ObdavoRibbonGroup1;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton1;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton2;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtViewTable;
        private Dalratra.Controls.Ribbon.ObdavoRibbonTabPage ObdavoRibbonTabPage1;
        private Dalratra.Controls.Winform.YXScrollablePanel PanCustumize;
        private Dalratra.Controls.Ribbon.ObdavoRibbonGroup ObdavoRibbonGroup2;
        private Dalratra.Controls.Ribbon.ObdavoRibbonGroup ObdavoRibbonGroup3;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxName;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtDeleteOnThisTab;
    }
}
