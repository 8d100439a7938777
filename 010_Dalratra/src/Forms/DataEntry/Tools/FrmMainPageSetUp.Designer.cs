namespace Dalratra.Forms.DataEntry.Tools
{
    partial class FrmMainPageSetUp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainPageSetUp));
            this.obdavoUnderControl1 = new Dalratra.Controls.Explorer.ObdavoUnderControl();
            this.obdavoCheckboxesTabControls1 = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.obdavoCheckboxesTabControls2 = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.obdavoCheckboxesTabControls3 = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.obdavoCheckboxesTabControls4 = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.enterBySearch1 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.enterBySearch2 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.obdavoPanel2 = new Dalratra.Controls.Ribbon.ObdavoPanel();
            this.obdavoGroupBox1 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.treeView1 = new Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView();
            this.obdavoNavigationBar1 = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.supportButton1 = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.separator1 = new Elegant.Ui.Separator();
            this.xtrCheckBox1 = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl1)).BeginInit();
            this.obdavoUnderControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoCheckboxesTabControls1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoCheckboxesTabControls2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoCheckboxesTabControls3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoCheckboxesTabControls4)).BeginInit();
            this.obdavoPanel2.SuspendLayout();
            this.obdavoGroupBox1.SuspendLayout();
            this.obdavoNavigationBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(4894, 1493);
            this.OkButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images1")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images2")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images3")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images4")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images5")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images6")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images7")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images8")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images9")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images10")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images11")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images12")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images13")))),
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("obdavoPanel1.Footer.ImagesLarge.Images14"))))});
            this.OkButton.Click += new System.EventHandler(this.FrmMainPageSetUp_BackingControl);
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.xtrCheckBox1);
            this.obdavoPanel1.Controls.Add(this.obdavoPanel2);
            this.obdavoPanel1.Controls.Add(this.enterBySearch1);
            this.obdavoPanel1.Controls.Add(this.enterBySearch2);
            this.obdavoPanel1.Controls.Add(this.obdavoUnderControl1);
            this.obdavoPanel1.Size = new System.Drawing.Size(835, 484);
            this.obdavoPanel1.Controls.SetChildIndex(this.OkButton, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.obdavoUnderControl1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearch2, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearch1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.obdavoPanel2, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.xtrCheckBox1, 0);
            // 
            // obdavoUnderControl1
            // 
            this.obdavoUnderControl1.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.obdavoUnderControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.obdavoUnderControl1.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.obdavoCheckboxesTabControls1,
            this.obdavoCheckboxesTabControls2,
            this.obdavoCheckboxesTabControls3,
            this.obdavoCheckboxesTabControls4});
            this.obdavoUnderControl1.Location = new System.Drawing.Point(0, 0);
            this.obdavoUnderControl1.Name = "obdavoUnderControl1";
            this.obdavoUnderControl1.Size = new System.Drawing.Size(210, 484);
            this.obdavoUnderControl1.TabIndex = 12;
            this.obdavoUnderControl1.Text = "obdavoUnderControl1";
            // 
            // obdavoCheckboxesTabControls1
            // 
            this.obdavoCheckboxesTabControls1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoCheckboxesTabControls1.Animate = true;
            this.obdavoCheckboxesTabControls1.AutoCaptionHeightAdjust = true;
            this.obdavoCheckboxesTabControls1.DefaultValue = new string[0];
            this.obdavoCheckboxesTabControls1.ExpandedHeight = 275;
            this.obdavoCheckboxesTabControls1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.obdavoCheckboxesTabControls1.Location = new System.Drawing.Point(12, 12);
            this.obdavoCheckboxesTabControls1.Name = "obdavoCheckboxesTabControls1";
            this.obdavoCheckboxesTabControls1.SaveInField = "TabControlOrderBy";
            this.obdavoCheckboxesTabControls1.Size = new System.Drawing.Size(186, 23);
            this.obdavoCheckboxesTabControls1.TabIndex = 2;
            this.obdavoCheckboxesTabControls1.Text = "Sort";
            this.obdavoCheckboxesTabControls1.Value = "";
            this.obdavoCheckboxesTabControls1.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.obdavoCheckboxesTabControls1.Word = "TabControlOrderBy";
            // 
            // obdavoCheckboxesTabControls2
            // 
            this.obdavoCheckboxesTabControls2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoCheckboxesTabControls2.Animate = true;
            this.obdavoCheckboxesTabControls2.AutoCaptionHeightAdjust = true;
            this.obdavoCheckboxesTabControls2.DefaultValue = new string[0];
            this.obdavoCheckboxesTabControls2.ExpandedHeight = 275;
            this.obdavoCheckboxesTabControls2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.obdavoCheckboxesTabControls2.Location = new System.Drawing.Point(12, 47);
            this.obdavoCheckboxesTabControls2.Name = "obdavoCheckboxesTabControls2";
            this.obdavoCheckboxesTabControls2.SaveInField = "BillsTabContorolOrderBy";
            this.obdavoCheckboxesTabControls2.Size = new System.Drawing.Size(186, 23);
            this.obdavoCheckboxesTabControls2.TabIndex = 3;
            this.obdavoCheckboxesTabControls2.Text = "Screens To...";
            this.obdavoCheckboxesTabControls2.Value = "";
            this.obdavoCheckboxesTabControls2.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.obdavoCheckboxesTabControls2.Word = "BillsTabContorolOrderBy";
            // 
            // obdavoCheckboxesTabControls3
            // 
            this.obdavoCheckboxesTabControls3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoCheckboxesTabControls3.Animate = true;
            this.obdavoCheckboxesTabControls3.AutoCaptionHeightAdjust = true;
            this.obdavoCheckboxesTabControls3.DefaultValue = new string[0];
            this.obdavoCheckboxesTabControls3.ExpandedHeight = 275;
            this.obdavoCheckboxesTabControls3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.obdavoCheckboxesTabControls3.Location = new System.Drawing.Point(12, 82);
            this.obdavoCheckboxesTabControls3.Name = "obdavoCheckboxesTabControls3";
            this.obdavoCheckboxesTabControls3.SaveInField = "BillsSaveOrderBy";
            this.obdavoCheckboxesTabControls3.Size = new System.Drawing.Size(186, 23);
            this.obdavoCheckboxesTabControls3.TabIndex = 4;
            this.obdavoCheckboxesTabControls3.Text = "Screen Save button";
            this.obdavoCheckboxesTabControls3.Value = "";
            this.obdavoCheckboxesTabControls3.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.obdavoCheckboxesTabControls3.Word = "BillsSaveOrderBy";
            // 
            // obdavoCheckboxesTabControls4
            // 
            this.obdavoCheckboxesTabControls4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoCheckboxesTabControls4.Animate = true;
            this.obdavoCheckboxesTabControls4.AutoCaptionHeightAdjust = true;
            this.obdavoCheckboxesTabControls4.DefaultValue = new string[0];
            this.obdavoCheckboxesTabControls4.ExpandedHeight = 275;
            this.obdavoCheckboxesTabControls4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.obdavoCheckboxesTabControls4.Location = new System.Drawing.Point(12, 117);
            this.obdavoCheckboxesTabControls4.Name = "obdavoCheckboxesTabControls4";
            this.obdavoCheckboxesTabControls4.SaveInField = "BillsScreensNamesProperty";
            this.obdavoCheckboxesTabControls4.Size = new System.Drawing.Size(186, 23);
            this.obdavoCheckboxesTabControls4.TabIndex = 5;
            this.obdavoCheckboxesTabControls4.Value = "";
            this.obdavoCheckboxesTabControls4.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.obdavoCheckboxesTabControls4.Word = "BillsScreensNamesProperty";
            // 
            // enterBySearch1
            // 
            this.enterBySearch1.AlwaysSearch = false;
            this.enterBySearch1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.enterBySearch1.AutoSave = true;
            this.enterBySearch1.AutoSetButtonLeft = true;
            this.enterBySearch1.ClearOnNew = true;
            this.enterBySearch1.DefaultKey = "";
            this.enterBySearch1.Id = "FrmMainPageSetUp.enterBySearch1";
            this.enterBySearch1.IsNeeded = false;
            this.enterBySearch1.KeyTip = "S";
            this.enterBySearch1.Location = new System.Drawing.Point(226, 14);
            this.enterBySearch1.Name = "enterBySearch1";
            this.enterBySearch1.OrderByColumn = "";
            this.enterBySearch1.RelatedLabel = null;
            this.enterBySearch1.ReturnFields = "Nameslang_";
            this.enterBySearch1.SaveInField = "USER_HOME_PAGE";
            this.enterBySearch1.SearchFor = SearchControlType.Accounts;
            this.enterBySearch1.SearchIDField = "ID_";
            this.enterBySearch1.SearchinFields = "Nameslang_";
            this.enterBySearch1.SearchSource = "Forms";
            this.enterBySearch1.Size = new System.Drawing.Size(567, 21);
            this.enterBySearch1.TabIndex = 23;
            this.enterBySearch1.TextBoxLeft = 234;
            this.enterBySearch1.Value = "";
            this.enterBySearch1.Word = "USER_HOME_PAGE";
            // 
            // enterBySearch2
            // 
            this.enterBySearch2.AlwaysSearch = false;
            this.enterBySearch2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.enterBySearch2.AutoSave = true;
            this.enterBySearch2.AutoSetButtonLeft = true;
            this.enterBySearch2.ClearOnNew = true;
            this.enterBySearch2.DefaultKey = "";
            this.enterBySearch2.Id = "FrmMainPageSetUp.enterBySearch2";
            this.enterBySearch2.IsNeeded = true;
            this.enterBySearch2.KeyTip = "S";
            this.enterBySearch2.Location = new System.Drawing.Point(226, 63);
            this.enterBySearch2.Name = "enterBySearch2";
            this.enterBySearch2.OrderByColumn = "";
            this.enterBySearch2.RelatedLabel = null;
            this.enterBySearch2.ReturnFields = "Nameslang_";
            this.enterBySearch2.SaveInField = "SalesManagerPage";
            this.enterBySearch2.SearchFor = SearchControlType.Others;
            this.enterBySearch2.SearchIDField = "ID_";
            this.enterBySearch2.SearchinFields = "Nameslang_";
            this.enterBySearch2.SearchSource = "SearchBox";
            this.enterBySearch2.Size = new System.Drawing.Size(567, 21);
            this.enterBySearch2.TabIndex = 22;
            this.enterBySearch2.TextBoxLeft = 234;
            this.enterBySearch2.Value = "";
            this.enterBySearch2.Word = "SalesManagerPage";
            // 
            // obdavoPanel2
            // 
            this.obdavoPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoPanel2.Controls.Add(this.obdavoGroupBox1);
            this.obdavoPanel2.Controls.Add(this.obdavoNavigationBar1);
            this.obdavoPanel2.Id = "FrmMainPageSetUp.obdavoPanel2";
            this.obdavoPanel2.Location = new System.Drawing.Point(219, 126);
            this.obdavoPanel2.Name = "obdavoPanel2";
            this.obdavoPanel2.Size = new System.Drawing.Size(606, 287);
            this.obdavoPanel2.TabIndex = 24;
            this.obdavoPanel2.Text = "Screens";
            // 
            // obdavoGroupBox1
            // 
            this.obdavoGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.obdavoGroupBox1.Controls.Add(this.treeView1);
            this.obdavoGroupBox1.Location = new System.Drawing.Point(160, 4);
            this.obdavoGroupBox1.Name = "obdavoGroupBox1";
            this.obdavoGroupBox1.ReplasmentLabel = "";
            this.obdavoGroupBox1.Size = new System.Drawing.Size(443, 280);
            this.obdavoGroupBox1.TabIndex = 12;
            this.obdavoGroupBox1.TabStop = false;
            this.obdavoGroupBox1.Text = "Pages";
            this.obdavoGroupBox1.Word = "Pages";
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.Location = new System.Drawing.Point(3, 16);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(437, 261);
            this.treeView1.TabIndex = 0;
            // 
            // obdavoNavigationBar1
            // 
            this.obdavoNavigationBar1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.obdavoNavigationBar1.Controls.Add(this.supportButton1);
            this.obdavoNavigationBar1.Controls.Add(this.separator1);
            this.obdavoNavigationBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.obdavoNavigationBar1.Id = "FrmMainPageSetUp.obdavoNavigationBar1";
            this.obdavoNavigationBar1.Location = new System.Drawing.Point(0, 0);
            this.obdavoNavigationBar1.Name = "obdavoNavigationBar1";
            this.obdavoNavigationBar1.Size = new System.Drawing.Size(156, 287);
            this.obdavoNavigationBar1.TabIndex = 11;
            this.obdavoNavigationBar1.Text = "obdavoNavigationBar1";
            this.obdavoNavigationBar1.ShowPanelOnClick = false;
            this.obdavoNavigationBar1.TextShadowVisible = false;
            this.obdavoNavigationBar1.ShowCaption = false;
            // 
            // supportButton1
            // 
            this.supportButton1.Id = "FrmMainPageSetUp.supportButton1";
            this.supportButton1.Location = new System.Drawing.Point(2, 2);
            this.supportButton1.MyGroupBox = this.obdavoGroupBox1;
            this.supportButton1.Name = "supportButton1";
            this.supportButton1.Pressed = true;
            this.supportButton1.RadioGroupName = "MainPageGroup";
            this.supportButton1.Size = new System.Drawing.Size(152, 28);
            this.supportButton1.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
        new Elegant.Ui.ControlImage("Caption", ((System.Drawing.Image)(resources.GetObject("supportButton1.SmallImages.Images"))))});
            this.supportButton1.TabIndex = 3;
            this.supportButton1.Text = "supportButton1";
            this.supportButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.supportButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.supportButton1.Word = "Pages";
            // 
            // separator1
            // 
            this.separator1.Id = "FrmMainPageSetUp.separator1";
            this.separator1.Location = new System.Drawing.Point(2, 32);
            this.separator1.Name = "separator1";
            this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator1.Size = new System.Drawing.Size(152, 5);
            this.separator1.TabIndex = 2;
            // 
            // xtrCheckBox1
            // 
            this.xtrCheckBox1.Id = "FrmMainPageSetUp.xtrCheckBox1";
            this.xtrCheckBox1.Location = new System.Drawing.Point(222, 93);
            this.xtrCheckBox1.Name = "xtrCheckBox1";
            this.xtrCheckBox1.Size = new System.Drawing.Size(191, 23);
            this.xtrCheckBox1.TabIndex = 25;
            this.xtrCheckBox1.Text = "NOT IN USE";
            this.xtrCheckBox1.Word = "NOT IN USE";
            // 
            // FrmMainPageSetUp
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 484);
            this.MyKey = "Main_Page";
            this.MyTable = "USERS_VIEW";
            this.Name = "FrmMainPageSetUp";
            this.Text = "FrmMainPageSetUp";
            this.Word = "الصفحة الرئيسية | ضبط الصفحة";
            this.Load += new System.EventHandler(this.FrmMainPageSetUp_Load);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl1)).EndInit();
            this.obdavoUnderControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obdavoCheckboxesTabControls1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoCheckboxesTabControls2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoCheckboxesTabControls3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoCheckboxesTabControls4)).EndInit();
            this.obdavoPanel2.ResumeLayout(false);
            this.obdavoGroupBox1.ResumeLayout(false);
            this.obdavoNavigationBar1.ResumeLayout(false);
            this.obdavoNavigationBar1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Dalratra.Controls.Explorer.ObdavoUnderControl obdavoUnderControl1;
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls obdavoCheckboxesTabControls1;
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls obdavoCheckboxesTabControls2;
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls obdavoCheckboxesTabControls3;
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls obdavoCheckboxesTabControls4;
        private Dalratra.Controls.EnterData.EnterBySearch enterBySearch1;
        private Dalratra.Controls.EnterData.EnterBySearch enterBySearch2;
        private Dalratra.Controls.Ribbon.ObdavoPanel obdavoPanel2;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox1;
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar obdavoNavigationBar1;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton supportButton1;
        private Elegant.Ui.Separator separator1;
        private Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView treeView1;
        private Dalratra.Controls.Ribbon.XtrCheckBox xtrCheckBox1;
    }
}
