namespace Dalratra.Controls.Report.DesignCard
{
    public class FrmFastPreview : Dalratra.Controls.Forms.XtraForm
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
            this.ribbon = new Dalratra.Controls.Ribbon.ObdavoRibbon();
            this.applicationMenu = new Dalratra.Controls.Ribbon.ObdavoApplicationMenu();
            this.menuDropDown = new Dalratra.Controls.Ribbon.ObdavoRibbonDropDown();
            this.rightPaneMenu = new Elegant.Ui.ApplicationMenuRightPanePopupMenu();
            this.rightPaneButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.previewTabPage = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
            this.previewGroup = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            this.previewButton1 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.transparentPanel = new Dalratra.Controls.Ribbon.ObdavoTranparentPanel();
            this.selectorCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.previewButton2 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.previewButton3 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.previewButton4 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.previewButton5 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.previewButton6 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.previewButton7 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.previewButton8 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.frameSkinner = new Elegant.Ui.FormFrameSkinner();
            this.spareRibbon = new Dalratra.Controls.Ribbon.ObdavoRibbon();
            this.settingsPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            this.settingsControlList = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            this.settingsControl = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.marginsGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.marginNumber4 = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.marginNumber3 = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.marginNumber2 = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.marginNumber1 = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.rightNumeric = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.leftNumeric = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.fastPreview = new Dalratra.Controls.Report.ForFastReport.FastPreview();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPaneMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewTabPage)).BeginInit();
            this.previewTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewGroup)).BeginInit();
            this.previewGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spareRibbon)).BeginInit();
            this.settingsPanel.SuspendLayout();
            this.settingsControlList.SuspendLayout();
            this.settingsControl.SuspendLayout();
            this.marginsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            RhoThreeStateHolder.Apply(this.ribbon, null, RhoThreeStateHolder.Instance03);
            RhoThreeStateHolder.Apply(this.ribbon, null, RhoThreeStateHolder.Instance04);
            InstanceHolder67.Apply(this.ribbon, false, InstanceHolder67.AllowDrop);
            RhoThreeStateHolder.Apply(this.ribbon, StringTable.StringTable.GetString2(112480), RhoThreeStateHolder.Instance05);
            this.ribbon.ApplicationMenu = this.applicationMenu;
            this.ribbon.ApplicationMenuStyle = Elegant.Ui.RibbonApplicationButtonStyle.LogoPicture;
            this.ribbon.CurrentTabPage = this.previewTabPage;
            this.ribbon.Dock = System.Windows.Forms.DockStyle.Top;
            RhoThreeStateHolder.Apply(this.ribbon, null, RhoThreeStateHolder.Instance06);
            RhoThreeStateHolder.Apply(this.ribbon, null, RhoThreeStateHolder.Instance07);
            CommandHolder.Apply(this.ribbon, StringTable.StringTable.GetString2(176438), CommandHolder.Id);
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            RhoThreeStateHolder.Apply(this.ribbon, null, RhoThreeStateHolder.Instance08);
            RhoThreeStateHolder.Apply(this.ribbon, null, RhoThreeStateHolder.Instance09);
            this.ribbon.Name = StringTable.StringTable.GetString2(112562);
            this.ribbon.QuickAccessToolbarPlacementMode = Elegant.Ui.QuickAccessToolbarPlacementMode.Below;
            this.ribbon.Size = new System.Drawing.Size(810, 153);
            this.ribbon.TabIndex = 7;
            this.ribbon.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] {
            this.previewTabPage});
            this.ribbon.Text = StringTable.StringTable.GetString2(112582);
            // 
            // applicationMenu
            // 
            SlotHolderBB.Apply(this.applicationMenu, 0, SlotHolderBB.Slot15);
            RhoThreeStateHolder.Apply(this.applicationMenu, null, RhoThreeStateHolder.Instance10);
            RhoThreeStateHolder.Apply(this.applicationMenu, null, RhoThreeStateHolder.Instance11);
            RhoThreeStateHolder.Apply(this.applicationMenu, null, RhoThreeStateHolder.Instance12);
            this.applicationMenu.Items.AddRange(new System.Windows.Forms.Control[] {
            this.menuDropDown});
            RhoThreeStateHolder.Apply(this.applicationMenu, null, RhoThreeStateHolder.Instance13);
            RhoThreeStateHolder.Apply(this.applicationMenu, null, RhoThreeStateHolder.Instance14);
            RhoThreeStateHolder.Apply(this.applicationMenu, null, RhoThreeStateHolder.Instance15);
            InstanceHolder67.Apply(this.applicationMenu, false, InstanceHolder67.Slot07);
            this.applicationMenu.PopupPlacementMode = Elegant.Ui.PopupPlacementMode.BottomFixed;
            this.applicationMenu.Size = new System.Drawing.Size(100, 300);
            this.applicationMenu.SizeToContentMode = Elegant.Ui.SizeToContentMode.Snap;
            // 
            // menuDropDown
            // 
            CommandHolder.Apply(this.menuDropDown, StringTable.StringTable.GetString2(176514), CommandHolder.Id);
            this.menuDropDown.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic100)))});
            this.menuDropDown.Location = new System.Drawing.Point(0, 0);
            this.menuDropDown.Name = StringTable.StringTable.GetString2(112744);
            SlotHolderT.Apply(this.menuDropDown, this.rightPaneMenu, SlotHolderT.Secondary);
            this.menuDropDown.Size = new System.Drawing.Size(156, 41);
            this.menuDropDown.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic100)))});
            this.menuDropDown.TabIndex = 2;
            this.menuDropDown.Text = StringTable.StringTable.GetString2(112744);
            InstanceHolder67.Apply(this.menuDropDown, false, InstanceHolder67.Slot08);
            this.menuDropDown.Word = StringTable.StringTable.GetString2(21520);
            // 
            // rightPaneMenu
            // 
            this.rightPaneMenu.Items.AddRange(new System.Windows.Forms.Control[] {
            this.rightPaneButton});
            this.rightPaneMenu.PopupPlacementMode = Elegant.Ui.PopupPlacementMode.LeftFixed;
            this.rightPaneMenu.Size = new System.Drawing.Size(100, 100);
            // 
            // rightPaneButton
            // 
            this.rightPaneButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(this.rightPaneButton, StringTable.StringTable.GetString2(176590), CommandHolder.Id);
            this.rightPaneButton.Location = new System.Drawing.Point(2, 2);
            this.rightPaneButton.MyCommand = "";
            this.rightPaneButton.Name = StringTable.StringTable.GetString2(112898);
            this.rightPaneButton.Size = new System.Drawing.Size(296, 23);
            this.rightPaneButton.StartLocation = new System.Drawing.Point(0, 0);
            this.rightPaneButton.TabIndex = 2;
            this.rightPaneButton.Text = StringTable.StringTable.GetString2(176666);
            SlotHolderV.Apply(this.rightPaneButton, false, SlotHolderV.Visible);
            this.rightPaneButton.Word = StringTable.StringTable.GetString2(176666);
            // 
            // previewTabPage
            // 
            this.previewTabPage.Controls.Add(this.previewGroup);
            this.previewTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewTabPage.ForDatabase = false;
            CommandHolder.Apply(this.previewTabPage, StringTable.StringTable.GetString2(176676), CommandHolder.Id);
            this.previewTabPage.IsPublic = true;
            RhoThreeStateHolder.Apply(this.previewTabPage, null, RhoThreeStateHolder.Instance16);
            this.previewTabPage.Location = new System.Drawing.Point(0, 0);
            this.previewTabPage.MyPanel = null;
            this.previewTabPage.Name = StringTable.StringTable.GetString2(154754);
            this.previewTabPage.Size = new System.Drawing.Size(810, 101);
            this.previewTabPage.TabIndex = 0;
            this.previewTabPage.Text = StringTable.StringTable.GetString2(49890);
            this.previewTabPage.Word = StringTable.StringTable.GetString2(49890);
            // 
            // previewGroup
            // 
            this.previewGroup.Controls.Add(this.previewButton1);
            this.previewGroup.Controls.Add(this.transparentPanel);
            this.previewGroup.Controls.Add(this.selectorCombo);
            this.previewGroup.Controls.Add(this.previewButton2);
            this.previewGroup.Controls.Add(this.previewButton3);
            this.previewGroup.Controls.Add(this.previewButton4);
            this.previewGroup.Controls.Add(this.previewButton5);
            this.previewGroup.Controls.Add(this.previewButton6);
            this.previewGroup.Controls.Add(this.previewButton7);
            this.previewGroup.Controls.Add(this.previewButton8);
            this.previewGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            RhoThreeStateHolder.Apply(this.previewGroup, StringTable.StringTable.GetString2(176752), RhoThreeStateHolder.Instance17);
            this.previewGroup.Location = new System.Drawing.Point(4, 3);
            this.previewGroup.Name = StringTable.StringTable.GetString2(125770);
            this.previewGroup.Size = new System.Drawing.Size(619, 94);
            this.previewGroup.TabIndex = 2;
            this.previewGroup.Word = StringTable.StringTable.GetString2(49890);
            // 
            // previewButton1
            // 
            this.previewButton1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(this.previewButton1, StringTable.StringTable.GetString2(176828), CommandHolder.Id);
            this.previewButton1.Location = new System.Drawing.Point(4, 2);
            this.previewButton1.MyCommand = "";
            this.previewButton1.Name = StringTable.StringTable.GetString2(113770);
            this.previewButton1.Size = new System.Drawing.Size(42, 72);
            this.previewButton1.StartLocation = new System.Drawing.Point(0, 0);
            this.previewButton1.TabIndex = 8;
            this.previewButton1.Text = StringTable.StringTable.GetString2(113786);
            this.previewButton1.Word = StringTable.StringTable.GetString2(113786);
            // 
            // transparentPanel
            // 
            this.transparentPanel.BackColor = System.Drawing.Color.Transparent;
            CommandHolder.Apply(this.transparentPanel, StringTable.StringTable.GetString2(176904), CommandHolder.Id);
            this.transparentPanel.Location = new System.Drawing.Point(47, 2);
            this.transparentPanel.Name = StringTable.StringTable.GetString2(125972);
            this.transparentPanel.Size = new System.Drawing.Size(75, 25);
            this.transparentPanel.TabIndex = 29;
            this.transparentPanel.Text = StringTable.StringTable.GetString2(125972);
            MenuItems.SetFlag(this.transparentPanel, false, MenuItems.UseVisualThemeForBackground);
            InstanceHolder67.Apply(this.transparentPanel, false, InstanceHolder67.Slot09);
            // 
            // selectorCombo
            // 
            this.selectorCombo.ClearOnNew = false;
            this.selectorCombo.DataValue = null;
            this.selectorCombo.DefaultValue = null;
            this.selectorCombo.DisplayMemberIsTerm = false;
            this.selectorCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.selectorCombo, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.selectorCombo, false, ProductFields.Editable);
            PrinterHolder.Apply(this.selectorCombo, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(this.selectorCombo, "", CommandHolder.FormatString);
            ProductFields.Apply(this.selectorCombo, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(this.selectorCombo, StringTable.StringTable.GetString2(176980), CommandHolder.Id);
            this.selectorCombo.IsNeeded = false;
            this.selectorCombo.Location = new System.Drawing.Point(48, 27);
            this.selectorCombo.Name = StringTable.StringTable.GetString2(126084);
            this.selectorCombo.OrderField = StringTable.StringTable.GetString2(5704);
            this.selectorCombo.ReserveWord = "";
            this.selectorCombo.SaveInField = "";
            this.selectorCombo.SearchCondition = "";
            this.selectorCombo.Size = new System.Drawing.Size(248, 24);
            ProductFields.Apply(this.selectorCombo, false, ProductFields.Sorted);
            this.selectorCombo.SourceStatement = "";
            this.selectorCombo.TabIndex = 9;
            GammaFourStateHolder.Apply(this.selectorCombo, 229, GammaFourStateHolder.TextEditorWidth);
            this.selectorCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.selectorCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.selectorCombo.Word = "";
            // 
            // previewButton2
            // 
            this.previewButton2.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(this.previewButton2, StringTable.StringTable.GetString2(177056), CommandHolder.Id);
            this.previewButton2.Location = new System.Drawing.Point(298, 2);
            this.previewButton2.MyCommand = "";
            this.previewButton2.Name = StringTable.StringTable.GetString2(126180);
            this.previewButton2.Size = new System.Drawing.Size(42, 72);
            this.previewButton2.StartLocation = new System.Drawing.Point(0, 0);
            this.previewButton2.TabIndex = 10;
            this.previewButton2.Text = StringTable.StringTable.GetString2(126194);
            this.previewButton2.Word = StringTable.StringTable.GetString2(126194);
            // 
            // previewButton3
            // 
            this.previewButton3.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(this.previewButton3, StringTable.StringTable.GetString2(177132), CommandHolder.Id);
            this.previewButton3.Location = new System.Drawing.Point(342, 2);
            this.previewButton3.MyCommand = "";
            this.previewButton3.Name = StringTable.StringTable.GetString2(126280);
            this.previewButton3.Size = new System.Drawing.Size(42, 72);
            this.previewButton3.StartLocation = new System.Drawing.Point(0, 0);
            this.previewButton3.TabIndex = 11;
            this.previewButton3.Text = StringTable.StringTable.GetString2(416);
            this.previewButton3.Word = StringTable.StringTable.GetString2(416);
            // 
            // previewButton4
            // 
            this.previewButton4.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(this.previewButton4, StringTable.StringTable.GetString2(177208), CommandHolder.Id);
            this.previewButton4.Location = new System.Drawing.Point(386, 2);
            this.previewButton4.MyCommand = "";
            this.previewButton4.Name = StringTable.StringTable.GetString2(4340);
            this.previewButton4.Size = new System.Drawing.Size(42, 72);
            this.previewButton4.StartLocation = new System.Drawing.Point(0, 0);
            this.previewButton4.TabIndex = 12;
            this.previewButton4.Text = StringTable.StringTable.GetString2(115336);
            this.previewButton4.Word = StringTable.StringTable.GetString2(115336);
            // 
            // previewButton5
            // 
            this.previewButton5.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(this.previewButton5, StringTable.StringTable.GetString2(177284), CommandHolder.Id);
            this.previewButton5.Location = new System.Drawing.Point(430, 2);
            this.previewButton5.MyCommand = "";
            this.previewButton5.Name = StringTable.StringTable.GetString2(126478);
            this.previewButton5.Size = new System.Drawing.Size(42, 72);
            this.previewButton5.StartLocation = new System.Drawing.Point(0, 0);
            this.previewButton5.TabIndex = 13;
            this.previewButton5.Text = StringTable.StringTable.GetString2(728);
            this.previewButton5.Word = StringTable.StringTable.GetString2(728);
            // 
            // previewButton6
            // 
            this.previewButton6.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(this.previewButton6, StringTable.StringTable.GetString2(177360), CommandHolder.Id);
            this.previewButton6.Location = new System.Drawing.Point(474, 2);
            this.previewButton6.MyCommand = "";
            this.previewButton6.Name = StringTable.StringTable.GetString2(126574);
            this.previewButton6.Size = new System.Drawing.Size(42, 72);
            this.previewButton6.StartLocation = new System.Drawing.Point(0, 0);
            this.previewButton6.TabIndex = 14;
            this.previewButton6.Text = StringTable.StringTable.GetString2(660);
            this.previewButton6.Word = StringTable.StringTable.GetString2(660);
            // 
            // previewButton7
            // 
            this.previewButton7.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(this.previewButton7, StringTable.StringTable.GetString2(177436), CommandHolder.Id);
            this.previewButton7.Location = new System.Drawing.Point(518, 2);
            this.previewButton7.MyCommand = "";
            this.previewButton7.Name = StringTable.StringTable.GetString2(122572);
            this.previewButton7.Size = new System.Drawing.Size(42, 72);
            this.previewButton7.StartLocation = new System.Drawing.Point(0, 0);
            this.previewButton7.TabIndex = 15;
            this.previewButton7.Text = StringTable.StringTable.GetString2(17746);
            this.previewButton7.Word = StringTable.StringTable.GetString2(17746);
            // 
            // previewButton8
            // 
            this.previewButton8.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(this.previewButton8, StringTable.StringTable.GetString2(177512), CommandHolder.Id);
            this.previewButton8.Location = new System.Drawing.Point(562, 2);
            this.previewButton8.MyCommand = "";
            this.previewButton8.Name = StringTable.StringTable.GetString2(126770);
            this.previewButton8.Size = new System.Drawing.Size(52, 72);
            this.previewButton8.StartLocation = new System.Drawing.Point(0, 0);
            this.previewButton8.TabIndex = 17;
            this.previewButton8.Text = StringTable.StringTable.GetString2(123750);
            this.previewButton8.Word = StringTable.StringTable.GetString2(123750);
            // 
            // frameSkinner
            // 
            this.frameSkinner.ApplicationFrame = this;
            // 
            // spareRibbon
            // 
            RhoThreeStateHolder.Apply(this.spareRibbon, null, RhoThreeStateHolder.Instance03);
            RhoThreeStateHolder.Apply(this.spareRibbon, null, RhoThreeStateHolder.Instance04);
            InstanceHolder67.Apply(this.spareRibbon, false, InstanceHolder67.AllowDrop);
            RhoThreeStateHolder.Apply(this.spareRibbon, StringTable.StringTable.GetString2(112480), RhoThreeStateHolder.Instance05);
            this.spareRibbon.ApplicationMenu = this.applicationMenu;
            this.spareRibbon.ApplicationMenuStyle = Elegant.Ui.RibbonApplicationButtonStyle.LogoPicture;
            this.spareRibbon.CurrentTabPage = null;
            InstanceHolder67.Apply(this.spareRibbon, false, InstanceHolder67.Slot18);
            this.spareRibbon.Dock = System.Windows.Forms.DockStyle.Top;
            RhoThreeStateHolder.Apply(this.spareRibbon, null, RhoThreeStateHolder.Instance06);
            RhoThreeStateHolder.Apply(this.spareRibbon, null, RhoThreeStateHolder.Instance07);
            CommandHolder.Apply(this.spareRibbon, StringTable.StringTable.GetString2(177588), CommandHolder.Id);
            this.spareRibbon.Location = new System.Drawing.Point(0, 0);
            RhoThreeStateHolder.Apply(this.spareRibbon, null, RhoThreeStateHolder.Instance08);
            RhoThreeStateHolder.Apply(this.spareRibbon, null, RhoThreeStateHolder.Instance09);
            this.spareRibbon.Name = StringTable.StringTable.GetString2(177664);
            this.spareRibbon.QuickAccessToolbarPlacementMode = Elegant.Ui.QuickAccessToolbarPlacementMode.Below;
            this.spareRibbon.Size = new System.Drawing.Size(868, 153);
            this.spareRibbon.TabIndex = 5;
            this.spareRibbon.Text = StringTable.StringTable.GetString2(112582);
            // 
            // settingsPanel
            // 
            this.settingsPanel.AllowMinimize = true;
            this.settingsPanel.AssociatedSplitter = null;
            this.settingsPanel.AutoSetDock = false;
            this.settingsPanel.BackColor = System.Drawing.Color.Transparent;
            this.settingsPanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settingsPanel.CaptionHeight = 27;
            this.settingsPanel.ChangeOnIconClick = false;
            this.settingsPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.settingsPanel.Controls.Add(this.settingsControlList);
            this.settingsPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.settingsPanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.settingsPanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.settingsPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.settingsPanel.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientShade);
            this.settingsPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.settingsPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.settingsPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.settingsPanel.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.settingsPanel.CustomColors.CollapsedCaptionText = System.Drawing.Color.Black;
            this.settingsPanel.CustomColors.ContentGradientBegin = ColorResolver.LookupSetting(ColorResolver.GradientShade);
            this.settingsPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.settingsPanel.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.BorderShade);
            this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.settingsPanel.ForeColor = System.Drawing.Color.Black;
            this.settingsPanel.Image = null;
            this.settingsPanel.IsExpand = true;
            this.settingsPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.settingsPanel.Location = new System.Drawing.Point(0, 153);
            TemplateEngine.SetSize(this.settingsPanel, new System.Drawing.Size(27, 27), TemplateEngine.MinimumSize);
            this.settingsPanel.Name = StringTable.StringTable.GetString2(53020);
            this.settingsPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.settingsPanel.ShowExpandIcon = true;
            this.settingsPanel.ShowXPanderPanelProfessionalStyle = true;
            this.settingsPanel.Size = new System.Drawing.Size(286, 322);
            this.settingsPanel.TabIndex = 34;
            this.settingsPanel.Text = StringTable.StringTable.GetString2(1102);
            this.settingsPanel.ToolTipTextCloseIcon = null;
            this.settingsPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.settingsPanel.ToolTipTextExpandIconPanelExpanded = null;
            SlotHolderV.Apply(this.settingsPanel, false, SlotHolderV.Visible);
            this.settingsPanel.Word = StringTable.StringTable.GetString2(1102);
            // 
            // settingsControlList
            // 
            this.settingsControlList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.settingsControlList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.settingsControlList.Controls.Add(this.settingsControl);
            this.settingsControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsControlList.GradientBackground = System.Drawing.Color.Empty;
            this.settingsControlList.Location = new System.Drawing.Point(0, 28);
            this.settingsControlList.Name = StringTable.StringTable.GetString2(53038);
            this.settingsControlList.PanelColors = null;
            this.settingsControlList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.settingsControlList.ShowExpandIcon = true;
            this.settingsControlList.Size = new System.Drawing.Size(286, 293);
            this.settingsControlList.TabIndex = 0;
            this.settingsControlList.Text = StringTable.StringTable.GetString2(53052);
            // 
            // settingsControl
            // 
            this.settingsControl.AllowMinimize = false;
            this.settingsControl.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settingsControl.CaptionHeight = 26;
            this.settingsControl.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.settingsControl.Controls.Add(this.propertyGrid);
            this.settingsControl.Controls.Add(this.marginsGroupBox);
            this.settingsControl.Controls.Add(this.rightNumeric);
            this.settingsControl.Controls.Add(this.leftNumeric);
            this.settingsControl.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.PanelShade);
            this.settingsControl.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.settingsControl.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.settingsControl.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.settingsControl.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.settingsControl.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.settingsControl.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.settingsControl.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.settingsControl.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientShade);
            this.settingsControl.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.settingsControl.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.settingsControl.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.settingsControl.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.settingsControl.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.settingsControl.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.settingsControl.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.settingsControl.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.settingsControl.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.settingsControl.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.settingsControl.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.settingsControl.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.BorderShade);
            this.settingsControl.Expand = true;
            this.settingsControl.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settingsControl.ForeColor = System.Drawing.Color.Black;
            this.settingsControl.Image = null;
            this.settingsControl.IsExpand = true;
            this.settingsControl.Name = StringTable.StringTable.GetString2(58138);
            this.settingsControl.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.settingsControl.Size = new System.Drawing.Size(286, 293);
            this.settingsControl.TabIndex = 2;
            this.settingsControl.Text = StringTable.StringTable.GetString2(70482);
            this.settingsControl.ToolTipTextCloseIcon = null;
            this.settingsControl.ToolTipTextExpandIconPanelCollapsed = null;
            this.settingsControl.ToolTipTextExpandIconPanelExpanded = null;
            this.settingsControl.Word = StringTable.StringTable.GetString2(70482);
            // 
            // propertyGrid
            // 
            this.propertyGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.propertyGrid.Location = new System.Drawing.Point(10, 172);
            this.propertyGrid.Name = StringTable.StringTable.GetString2(177688);
            this.propertyGrid.Size = new System.Drawing.Size(267, 110);
            this.propertyGrid.TabIndex = 3;
            // 
            // marginsGroupBox
            // 
            this.marginsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.marginsGroupBox.Controls.Add(this.marginNumber4);
            this.marginsGroupBox.Controls.Add(this.marginNumber3);
            this.marginsGroupBox.Controls.Add(this.marginNumber2);
            this.marginsGroupBox.Controls.Add(this.marginNumber1);
            this.marginsGroupBox.Location = new System.Drawing.Point(10, 72);
            this.marginsGroupBox.Name = StringTable.StringTable.GetString2(44076);
            this.marginsGroupBox.RelatedControl = null;
            this.marginsGroupBox.ReplasmentLabel = "";
            this.marginsGroupBox.Size = new System.Drawing.Size(267, 94);
            this.marginsGroupBox.TabIndex = 2;
            MenuItems.SetFlag(this.marginsGroupBox, false, MenuItems.TabStop);
            this.marginsGroupBox.Text = "Margins";
            this.marginsGroupBox.Word = "Margins";
            // 
            // marginNumber4
            // 
            this.marginNumber4.AllowNegative = true;
            this.marginNumber4.AllowPart = true;
            this.marginNumber4.AutoNumber = false;
            this.marginNumber4.CharsList = "";
            this.marginNumber4.ClearOnNew = true;
            this.marginNumber4.DefaultValue = 0D;
            this.marginNumber4.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.marginNumber4.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.marginNumber4, StringTable.StringTable.GetString2(177718), CommandHolder.Id);
            this.marginNumber4.IsNeeded = false;
            this.marginNumber4.IsUnique = false;
            CommandHolder.Apply(this.marginNumber4, StringTable.StringTable.GetString2(31252), CommandHolder.KeyTip);
            CommandHolder.Apply(this.marginNumber4, StringTable.StringTable.GetString2(177794), CommandHolder.LabelText);
            this.marginNumber4.Location = new System.Drawing.Point(140, 57);
            this.marginNumber4.MaxLength = 256;
            this.marginNumber4.Name = StringTable.StringTable.GetString2(72942);
            this.marginNumber4.RelatedLabel = null;
            this.marginNumber4.ReserveWord = "";
            this.marginNumber4.SaveInField = "";
            this.marginNumber4.Size = new System.Drawing.Size(111, 22);
            this.marginNumber4.TabIndex = 1;
            GammaFourStateHolder.Apply(this.marginNumber4, 60, GammaFourStateHolder.TextEditorWidth);
            this.marginNumber4.Value = 0D;
            this.marginNumber4.ValueEquation = "";
            this.marginNumber4.Word = StringTable.StringTable.GetString2(177794);
            // 
            // marginNumber3
            // 
            this.marginNumber3.AllowNegative = true;
            this.marginNumber3.AllowPart = true;
            this.marginNumber3.AutoNumber = false;
            this.marginNumber3.CharsList = "";
            this.marginNumber3.ClearOnNew = true;
            this.marginNumber3.DefaultValue = 0D;
            this.marginNumber3.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.marginNumber3.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.marginNumber3, StringTable.StringTable.GetString2(177810), CommandHolder.Id);
            this.marginNumber3.IsNeeded = false;
            this.marginNumber3.IsUnique = false;
            CommandHolder.Apply(this.marginNumber3, StringTable.StringTable.GetString2(31252), CommandHolder.KeyTip);
            CommandHolder.Apply(this.marginNumber3, StringTable.StringTable.GetString2(177886), CommandHolder.LabelText);
            this.marginNumber3.Location = new System.Drawing.Point(16, 57);
            this.marginNumber3.MaxLength = 256;
            this.marginNumber3.Name = StringTable.StringTable.GetString2(70604);
            this.marginNumber3.RelatedLabel = null;
            this.marginNumber3.ReserveWord = "";
            this.marginNumber3.SaveInField = "";
            this.marginNumber3.Size = new System.Drawing.Size(111, 22);
            this.marginNumber3.TabIndex = 1;
            GammaFourStateHolder.Apply(this.marginNumber3, 60, GammaFourStateHolder.TextEditorWidth);
            this.marginNumber3.Value = 0D;
            this.marginNumber3.ValueEquation = "";
            this.marginNumber3.Word = StringTable.StringTable.GetString2(177886);
            // 
            // marginNumber2
            // 
            this.marginNumber2.AllowNegative = true;
            this.marginNumber2.AllowPart = true;
            this.marginNumber2.AutoNumber = false;
            this.marginNumber2.CharsList = "";
            this.marginNumber2.ClearOnNew = true;
            this.marginNumber2.DefaultValue = 0D;
            this.marginNumber2.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.marginNumber2.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.marginNumber2, StringTable.StringTable.GetString2(177900), CommandHolder.Id);
            this.marginNumber2.IsNeeded = false;
            this.marginNumber2.IsUnique = false;
            CommandHolder.Apply(this.marginNumber2, StringTable.StringTable.GetString2(31252), CommandHolder.KeyTip);
            CommandHolder.Apply(this.marginNumber2, StringTable.StringTable.GetString2(177976), CommandHolder.LabelText);
            this.marginNumber2.Location = new System.Drawing.Point(140, 24);
            this.marginNumber2.MaxLength = 256;
            this.marginNumber2.Name = StringTable.StringTable.GetString2(69966);
            this.marginNumber2.RelatedLabel = null;
            this.marginNumber2.ReserveWord = "";
            this.marginNumber2.SaveInField = "";
            this.marginNumber2.Size = new System.Drawing.Size(111, 22);
            this.marginNumber2.TabIndex = 1;
            GammaFourStateHolder.Apply(this.marginNumber2, 60, GammaFourStateHolder.TextEditorWidth);
            this.marginNumber2.Value = 0D;
            this.marginNumber2.ValueEquation = "";
            this.marginNumber2.Word = StringTable.StringTable.GetString2(177976);
            // 
            // marginNumber1
            // 
            this.marginNumber1.AllowNegative = true;
            this.marginNumber1.AllowPart = true;
            this.marginNumber1.AutoNumber = false;
            this.marginNumber1.CharsList = "";
            this.marginNumber1.ClearOnNew = true;
            this.marginNumber1.DefaultValue = 0D;
            this.marginNumber1.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.marginNumber1.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.marginNumber1, StringTable.StringTable.GetString2(177986), CommandHolder.Id);
            this.marginNumber1.IsNeeded = false;
            this.marginNumber1.IsUnique = false;
            CommandHolder.Apply(this.marginNumber1, StringTable.StringTable.GetString2(31252), CommandHolder.KeyTip);
            CommandHolder.Apply(this.marginNumber1, StringTable.StringTable.GetString2(178062), CommandHolder.LabelText);
            this.marginNumber1.Location = new System.Drawing.Point(16, 24);
            this.marginNumber1.MaxLength = 256;
            this.marginNumber1.Name = StringTable.StringTable.GetString2(31452);
            this.marginNumber1.RelatedLabel = null;
            this.marginNumber1.ReserveWord = "";
            this.marginNumber1.SaveInField = "";
            this.marginNumber1.Size = new System.Drawing.Size(111, 22);
            this.marginNumber1.TabIndex = 1;
            GammaFourStateHolder.Apply(this.marginNumber1, 60, GammaFourStateHolder.TextEditorWidth);
            this.marginNumber1.Value = 0D;
            this.marginNumber1.ValueEquation = "";
            this.marginNumber1.Word = StringTable.StringTable.GetString2(178062);
            // 
            // rightNumeric
            // 
            FontStyleSetter.SetFontStyle(this.rightNumeric, System.Drawing.FontStyle.Regular, FontStyleSetter.FontStyleMode);
            ChatRoom.SetDataSource(this.rightNumeric, null, ChatRoom.Archived);
            CommandHolder.Apply(this.rightNumeric, StringTable.StringTable.GetString2(178074), CommandHolder.Id);
            CommandHolder.Apply(this.rightNumeric, StringTable.StringTable.GetString2(178150), CommandHolder.LabelText);
            this.rightNumeric.Location = new System.Drawing.Point(147, 37);
            this.rightNumeric.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.rightNumeric.Name = StringTable.StringTable.GetString2(178162);
            this.rightNumeric.Size = new System.Drawing.Size(114, 22);
            this.rightNumeric.TabIndex = 0;
            GammaFourStateHolder.Apply(this.rightNumeric, 43, GammaFourStateHolder.TextEditorWidth);
            this.rightNumeric.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.rightNumeric.Word = StringTable.StringTable.GetString2(178150);
            // 
            // leftNumeric
            // 
            FontStyleSetter.SetFontStyle(this.leftNumeric, System.Drawing.FontStyle.Regular, FontStyleSetter.FontStyleMode);
            ChatRoom.SetDataSource(this.leftNumeric, null, ChatRoom.Archived);
            CommandHolder.Apply(this.leftNumeric, StringTable.StringTable.GetString2(178188), CommandHolder.Id);
            CommandHolder.Apply(this.leftNumeric, StringTable.StringTable.GetString2(178264), CommandHolder.LabelText);
            this.leftNumeric.Location = new System.Drawing.Point(10, 37);
            this.leftNumeric.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.leftNumeric.Name = StringTable.StringTable.GetString2(178282);
            this.leftNumeric.Size = new System.Drawing.Size(114, 22);
            this.leftNumeric.TabIndex = 0;
            GammaFourStateHolder.Apply(this.leftNumeric, 43, GammaFourStateHolder.TextEditorWidth);
            this.leftNumeric.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.leftNumeric.Word = StringTable.StringTable.GetString2(178264);
            // 
            // fastPreview
            // 
            this.fastPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastPreview.Location = new System.Drawing.Point(286, 153);
            this.fastPreview.Name = StringTable.StringTable.GetString2(43750);
            this.fastPreview.Size = new System.Drawing.Size(524, 322);
            this.fastPreview.TabIndex = 35;
            this.fastPreview.Text = StringTable.StringTable.GetString2(125158);
            // 
            // FrmFastPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 475);
            this.Controls.Add(this.fastPreview);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.ribbon);
            this.Name = StringTable.StringTable.GetString2(178308);
            this.Text = StringTable.StringTable.GetString2(178340);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPaneMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewTabPage)).EndInit();
            this.previewTabPage.ResumeLayout(false);
            this.previewTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewGroup)).EndInit();
            this.previewGroup.ResumeLayout(false);
            this.previewGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spareRibbon)).EndInit();
            this.settingsPanel.ResumeLayout(false);
            this.settingsControlList.ResumeLayout(false);
            this.settingsControl.ResumeLayout(false);
            this.settingsControl.PerformLayout();
            this.marginsGroupBox.ResumeLayout(false);
            this.marginsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftNumeric)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Dalratra.Controls.Ribbon.ObdavoRibbon ribbon;
        private Elegant.Ui.FormFrameSkinner frameSkinner;
        private Dalratra.Controls.Ribbon.ObdavoApplicationMenu applicationMenu;
        private Dalratra.Controls.Ribbon.ObdavoRibbon spareRibbon;
        private Dalratra.Controls.Ribbon.ObdavoRibbonDropDown menuDropDown;
        private Elegant.Ui.ApplicationMenuRightPanePopupMenu rightPaneMenu;
        private Dalratra.Controls.Ribbon.ObdavoButton rightPaneButton;
        private Dalratra.Controls.Ribbon.ObdavoRibbonTabPage previewTabPage;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel settingsPanel;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList settingsControlList;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl settingsControl;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber marginNumber1;
        private Dalratra.Controls.EnterDataDalratra.XtrNumeric rightNumeric;
        private Dalratra.Controls.EnterDataDalratra.XtrNumeric leftNumeric;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox marginsGroupBox;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber marginNumber4;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber marginNumber3;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber marginNumber2;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private Dalratra.Controls.Ribbon.ObdavoRibbonGroup previewGroup;
        private Dalratra.Controls.Ribbon.ObdavoButton previewButton1;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo selectorCombo;
        private Dalratra.Controls.Ribbon.ObdavoButton previewButton2;
        private Dalratra.Controls.Ribbon.ObdavoButton previewButton3;
        private Dalratra.Controls.Ribbon.ObdavoButton previewButton4;
        private Dalratra.Controls.Ribbon.ObdavoButton previewButton5;
        private Dalratra.Controls.Ribbon.ObdavoButton previewButton6;
        private Dalratra.Controls.Ribbon.ObdavoButton previewButton7;
        private Dalratra.Controls.Ribbon.ObdavoButton previewButton8;
        private Dalratra.Controls.Ribbon.ObdavoTranparentPanel transparentPanel;
        private Dalratra.Controls.Report.ForFastReport.FastPreview fastPreview;

        private Dalratra.Controls.Report.ForFastReport.FastPreviewControler previewController;
        private Dalratra.Controls.Report.ForFastReport.FastPreviewLoader previewLoader;
        private string templateName;

        #region Atributes

        /// <summary>
        /// Форма запустившая отображение
        /// The form started to show
        /// </summary>
        public System.Windows.Forms.Form MyForm
        {
            get
            {
                if (previewLoader == null) return null;
                return previewLoader.MyForm;
            }
        } //MyForm;

        #endregion

        #region constructor

        /// <summary>
        /// Конструктор. _frm - форма с которой запущен просмотр
        /// Constructor. _frm - form with which preview
        /// </summary>
        /// <param name="_frm"></param>
        public FrmFastPreview( System.Windows.Forms.Form _frm)
        {
            InitializeComponent();
            previewLoader = null;
            templateName = "";
            previewLoader = new Dalratra.Controls.Report.ForFastReport.FastPreviewLoader(this.fastPreview, _frm);
            this.previewController = new Dalratra.Controls.Report.ForFastReport.FastPreviewControler(this.previewButton7, this.previewButton2, this.previewButton1, this.previewButton5, this.previewButton6, this.previewButton4, this.previewButton3, this.previewButton8, this.selectorCombo, this.previewLoader);
        }// FrmFastPreview( System.Windows.Forms.Form _frm)

        #endregion

        #region other methods - SourceIsGrid

        /// <summary>
        /// true - если источник данных - грид
        /// </summary>
        public bool  SourceIsGrid
        {
            get
            {
                if (previewLoader == null)        return false;
                return previewLoader.SourceIsGrid;
            }
            set
            {
                if (previewLoader == null)        return;
                previewLoader.SourceIsGrid = value;
            }

        }//SourceIsGrid

        #endregion

        #region other methods - LoadSourceFromGrid


        /// <summary>
        /// Загружает данные из грида.
        /// Data load from grid.
        /// </summary>
        public void LoadSourceFromGrid(TenTec.Windows.iGridLib.iGrid Lv)
        {

            previewLoader.LoadSourceFromGrid(Lv);
        }//public void LoadSourceFromGrid(iGrid Lv)


        #endregion

        #region other methods - LoadTemplate

        /// <summary>
        /// Showed preview without a template
        /// </summary>
        public void ShowPreview()
        {
            this.ShowPreview("");
        }//ShowPreview()

        #endregion

         /// <summary>
        /// Showed template that associated with object on the server
        /// </summary>
        /// <param name="_onID">template name</param>
        public void ShowPreview(string _onID)
        {
            templateName = _onID;
            fastPreview.Ready += new System.EventHandler(OnPreviewReady);

            ShowMeAsDialog();
        }//ShowPreview(string _onID)
        private void OnPreviewReady(object c, System.EventArgs e)
        {
            if (!Dalratra.Classes.Functions.NoText(templateName)) previewLoader.LoadTemplate(templateName);
        }

    }
}
