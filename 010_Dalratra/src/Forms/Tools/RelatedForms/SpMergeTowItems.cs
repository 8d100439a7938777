/*
 * A dialog that takes a source and a target item, optional store and agent filters, a date range
 * and three checkbox lists, and on acceptance runs a series of commands assembled from those
 * values through Functions.ExcuteThis. ShowMe expands the bills section, hooks Load to expand the
 * options section, and hooks FormLoaded to fill the lists from database readers. OnAccepted asks
 * for confirmation and then calls MergeItems. MergeItems reads the condition properties at that
 * moment, and each getter recomputes from the controls, so the text always matches the current
 * input. If the lists were never filled, the checked-item conditions come out empty.
 */
using System;
using System.Windows.Forms;
namespace Dalratra.Forms.Tools.RelatedForms
{
    #region SpMergeTowPerson
    /// <summary>
    /// Everything the merge uses lives in the designer fields at the bottom; the only entry into
    /// MergeItems is the Accepted event wired in InitializeComponent.
    /// </summary>
    public class SpMergeTowItems : Dalratra.Controls.Forms.FormOKCancel
    {
        #region StartAndEndForms
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The constructor sets components to null and never assigns it again, so the null
            // check is what keeps this line from throwing.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// Builds a left-docked panel that holds a list of four collapsible sections: the first is
        /// invisible, and each of the other three hosts one checkbox list. The section that hosts
        /// ChoiceListThree starts expanded. The source and target search boxes are marked as
        /// needed, while the store and agent boxes are not. Both date pickers allow null values,
        /// and Accepted is routed to OnAccepted.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            this.sectionsList = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            this.hiddenSection = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.optionsSection = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.ChoiceListOne = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.billsSection = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.ChoiceListTwo = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.sourceItem = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.targetItem = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.storeFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.agentFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.fromDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.toDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.transactionsSection = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.ChoiceListThree = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            //
            // Errp
            //
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.tabPanel.SuspendLayout();
			this.sectionsList.SuspendLayout();
			this.optionsSection.SuspendLayout();
			this.billsSection.SuspendLayout();
			this.transactionsSection.SuspendLayout();
			this.SuspendLayout();
            //
            // tabPanel
            //
            this.tabPanel.AllowMinimize = false;
            this.tabPanel.AssociatedSplitter = null;
            this.tabPanel.AutoSetDock = false;
            this.tabPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabPanel.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) (0));
            this.tabPanel.CaptionHeight = 27;
            this.tabPanel.ChangeOnIconClick = false;
            this.tabPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.tabPanel.Controls.Add(this.sectionsList);
            this.tabPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int) (184)), ((int) (184)), ((int) (184)));
            this.tabPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.tabPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.tabPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int) (252)), ((int) (252)), ((int) (252)));
            this.tabPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.tabPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int) (248)), ((int) (248)), ((int) (248)));
            this.tabPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.tabPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.tabPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.tabPanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            this.tabPanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            this.tabPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int) (252)), ((int) (252)), ((int) (252)));
            this.tabPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.tabPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPanel.Image = null;
            this.tabPanel.IsExpand = true;
            this.tabPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tabPanel.Location = new System.Drawing.Point(0, 0);
            this.tabPanel.MinimumSize = new System.Drawing.Size(27, 27);
            this.tabPanel.Name = StringTable.StringTable.GetString2(53020);
            this.tabPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.tabPanel.ShowExpandIcon = true;
            this.tabPanel.ShowXPanderPanelProfessionalStyle = true;
            this.tabPanel.Size = new System.Drawing.Size(286, 376);
            this.tabPanel.TabIndex = 35;
            this.tabPanel.Text = StringTable.StringTable.GetString2(1102);
            this.tabPanel.ToolTipTextCloseIcon = null;
            this.tabPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.tabPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.tabPanel.Word = StringTable.StringTable.GetString2(1102);
            //
            // sectionsList
            //
            this.sectionsList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.sectionsList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.sectionsList.Controls.Add(this.hiddenSection);
            this.sectionsList.Controls.Add(this.optionsSection);
            this.sectionsList.Controls.Add(this.billsSection);
            this.sectionsList.Controls.Add(this.transactionsSection);
            this.sectionsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectionsList.GradientBackground = System.Drawing.Color.Empty;
            this.sectionsList.Location = new System.Drawing.Point(0, 28);
            this.sectionsList.Name = StringTable.StringTable.GetString2(53038);
            this.sectionsList.PanelColors = null;
            this.sectionsList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.sectionsList.ShowExpandIcon = true;
            this.sectionsList.Size = new System.Drawing.Size(286, 347);
            this.sectionsList.TabIndex = 0;
            this.sectionsList.Text = StringTable.StringTable.GetString2(53052);
            //
            // hiddenSection
            //
            this.hiddenSection.AllowMinimize = true;
            this.hiddenSection.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) (0));
            this.hiddenSection.CaptionHeight = 26;
            this.hiddenSection.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.hiddenSection.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.hiddenSection.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int) (184)), ((int) (184)), ((int) (184)));
            this.hiddenSection.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.hiddenSection.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.hiddenSection.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.hiddenSection.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.hiddenSection.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.hiddenSection.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int) (252)), ((int) (252)), ((int) (252)));
            this.hiddenSection.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.hiddenSection.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int) (248)), ((int) (248)), ((int) (248)));
            this.hiddenSection.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.hiddenSection.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.hiddenSection.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.hiddenSection.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.hiddenSection.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.hiddenSection.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.hiddenSection.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.hiddenSection.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.hiddenSection.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int) (248)), ((int) (248)), ((int) (248)));
            this.hiddenSection.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int) (252)), ((int) (252)), ((int) (252)));
            this.hiddenSection.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.hiddenSection.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
            this.hiddenSection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.hiddenSection.Image = null;
            this.hiddenSection.IsExpand = false;
            this.hiddenSection.Name = StringTable.StringTable.GetString2(53130);
            this.hiddenSection.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.hiddenSection.Size = new System.Drawing.Size(286, 26);
            this.hiddenSection.TabIndex = 0;
            this.hiddenSection.Text = StringTable.StringTable.GetString2(66344);
            this.hiddenSection.ToolTipTextCloseIcon = null;
            this.hiddenSection.ToolTipTextExpandIconPanelCollapsed = null;
            this.hiddenSection.ToolTipTextExpandIconPanelExpanded = null;
            this.hiddenSection.Visible = false;
            this.hiddenSection.Word = StringTable.StringTable.GetString2(66344);
            //
            // optionsSection
            //
            this.optionsSection.AllowMinimize = true;
            this.optionsSection.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) (0));
            this.optionsSection.CaptionHeight = 26;
            this.optionsSection.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.optionsSection.Controls.Add(this.ChoiceListOne);
            this.optionsSection.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.optionsSection.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int) (184)), ((int) (184)), ((int) (184)));
            this.optionsSection.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.optionsSection.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.optionsSection.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.optionsSection.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.optionsSection.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.optionsSection.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int) (252)), ((int) (252)), ((int) (252)));
            this.optionsSection.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.optionsSection.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int) (248)), ((int) (248)), ((int) (248)));
            this.optionsSection.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.optionsSection.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.optionsSection.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.optionsSection.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.optionsSection.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.optionsSection.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.optionsSection.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.optionsSection.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.optionsSection.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int) (248)), ((int) (248)), ((int) (248)));
            this.optionsSection.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int) (252)), ((int) (252)), ((int) (252)));
            this.optionsSection.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.optionsSection.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
            this.optionsSection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optionsSection.Image = null;
            this.optionsSection.IsExpand = false;
            this.optionsSection.Name = StringTable.StringTable.GetString2(118542);
            this.optionsSection.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.optionsSection.Size = new System.Drawing.Size(286, 26);
            this.optionsSection.TabIndex = 2;
            this.optionsSection.Text = StringTable.StringTable.GetString2(70482);
            this.optionsSection.ToolTipTextCloseIcon = null;
            this.optionsSection.ToolTipTextExpandIconPanelCollapsed = null;
            this.optionsSection.ToolTipTextExpandIconPanelExpanded = null;
            this.optionsSection.Word = StringTable.StringTable.GetString2(70482);
            //
            // ChoiceListOne
            //
            this.ChoiceListOne.CheckBoxes = true;
            this.ChoiceListOne.DefaultValue = new string[0];
            this.ChoiceListOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChoiceListOne.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ChoiceListOne.LineAfter = -1;
            this.ChoiceListOne.LineBefore = -1;
            this.ChoiceListOne.Location = new System.Drawing.Point(1, 26);
            this.ChoiceListOne.Name = StringTable.StringTable.GetString2(282238);
            this.ChoiceListOne.Revised = true;
            this.ChoiceListOne.SaveInField = "";
            this.ChoiceListOne.Size = new System.Drawing.Size(284, 269);
            this.ChoiceListOne.TabIndex = 36;
            this.ChoiceListOne.UseCompatibleStateImageBehavior = false;
            this.ChoiceListOne.Value = "";
            this.ChoiceListOne.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.ChoiceListOne.View = System.Windows.Forms.View.Details;
            //
            // billsSection
            //
            this.billsSection.AllowMinimize = true;
            this.billsSection.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) (0));
            this.billsSection.CaptionHeight = 26;
            this.billsSection.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.billsSection.Controls.Add(this.ChoiceListTwo);
            this.billsSection.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.billsSection.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int) (184)), ((int) (184)), ((int) (184)));
            this.billsSection.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.billsSection.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.billsSection.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.billsSection.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.billsSection.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.billsSection.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int) (252)), ((int) (252)), ((int) (252)));
            this.billsSection.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.billsSection.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int) (248)), ((int) (248)), ((int) (248)));
            this.billsSection.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.billsSection.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.billsSection.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.billsSection.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.billsSection.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.billsSection.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.billsSection.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.billsSection.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.billsSection.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int) (248)), ((int) (248)), ((int) (248)));
            this.billsSection.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int) (252)), ((int) (252)), ((int) (252)));
            this.billsSection.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.billsSection.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
            this.billsSection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.billsSection.Image = null;
            this.billsSection.IsExpand = false;
            this.billsSection.Name = StringTable.StringTable.GetString2(1336488);
            this.billsSection.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.billsSection.Size = new System.Drawing.Size(286, 26);
            this.billsSection.TabIndex = 3;
            this.billsSection.Text = StringTable.StringTable.GetString2(3222);
            this.billsSection.ToolTipTextCloseIcon = null;
            this.billsSection.ToolTipTextExpandIconPanelCollapsed = null;
            this.billsSection.ToolTipTextExpandIconPanelExpanded = null;
            this.billsSection.Word = StringTable.StringTable.GetString2(3222);
            //
            // ChoiceListTwo
            //
            this.ChoiceListTwo.CheckBoxes = true;
            this.ChoiceListTwo.DefaultValue = new string[0];
            this.ChoiceListTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChoiceListTwo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ChoiceListTwo.LineAfter = -1;
            this.ChoiceListTwo.LineBefore = -1;
            this.ChoiceListTwo.Location = new System.Drawing.Point(1, 26);
            this.ChoiceListTwo.Name = StringTable.StringTable.GetString2(1336520);
            this.ChoiceListTwo.Revised = true;
            this.ChoiceListTwo.SaveInField = "";
            this.ChoiceListTwo.Size = new System.Drawing.Size(284, 243);
            this.ChoiceListTwo.TabIndex = 37;
            this.ChoiceListTwo.UseCompatibleStateImageBehavior = false;
            this.ChoiceListTwo.Value = "";
            this.ChoiceListTwo.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.ChoiceListTwo.View = System.Windows.Forms.View.Details;
            //
            // sourceItem
            //
            this.sourceItem.ClearOnNew = true;
            this.sourceItem.DefaultValue = "";
            this.sourceItem.HelpText = StringTable.StringTable.GetString2(1336534);
            this.sourceItem.IsNeeded = true;
            this.sourceItem.IsUnique = false;
            this.sourceItem.KeyField = StringTable.StringTable.GetString2(49756);
            this.sourceItem.LabelText = StringTable.StringTable.GetString2(1313072);
            this.sourceItem.Location = new System.Drawing.Point(302, 9);
            this.sourceItem.MaxLength = 256;
            this.sourceItem.Name = StringTable.StringTable.GetString2(95618);
            this.sourceItem.RelatedLabel = null;
            this.sourceItem.SaveInField = "";
            this.sourceItem.SearchAutoType = ICardType.Items;
            this.sourceItem.SearchCondition = "";
            this.sourceItem.Size = new System.Drawing.Size(345, 21);
            this.sourceItem.TabIndex = 36;
            this.sourceItem.Text = StringTable.StringTable.GetString2(8186);
            this.sourceItem.TextWidth = 228;
            this.sourceItem.Value = "";
            this.sourceItem.ValueEquation = "";
            this.sourceItem.Word = StringTable.StringTable.GetString2(1313072);
            //
            // targetItem
            //
            this.targetItem.ClearOnNew = true;
            this.targetItem.DefaultValue = "";
            this.targetItem.HelpText = StringTable.StringTable.GetString2(1336610);
            this.targetItem.IsNeeded = true;
            this.targetItem.IsUnique = false;
            this.targetItem.KeyField = StringTable.StringTable.GetString2(49756);
            this.targetItem.LabelText = StringTable.StringTable.GetString2(1313398);
            this.targetItem.Location = new System.Drawing.Point(302, 45);
            this.targetItem.MaxLength = 256;
            this.targetItem.Name = StringTable.StringTable.GetString2(95976);
            this.targetItem.RelatedLabel = null;
            this.targetItem.SaveInField = "";
            this.targetItem.SearchAutoType = ICardType.Items;
            this.targetItem.SearchCondition = "";
            this.targetItem.Size = new System.Drawing.Size(345, 21);
            this.targetItem.TabIndex = 37;
            this.targetItem.Text = StringTable.StringTable.GetString2(8186);
            this.targetItem.TextWidth = 228;
            this.targetItem.Value = "";
            this.targetItem.ValueEquation = "";
            this.targetItem.Word = StringTable.StringTable.GetString2(1313398);
            //
            // storeFilter
            //
            this.storeFilter.ClearOnNew = true;
            this.storeFilter.DefaultValue = "";
            this.storeFilter.HelpText = StringTable.StringTable.GetString2(1336686);
            this.storeFilter.IsNeeded = false;
            this.storeFilter.IsUnique = false;
            this.storeFilter.KeyField = StringTable.StringTable.GetString2(49756);
            this.storeFilter.LabelText = StringTable.StringTable.GetString2(31742);
            this.storeFilter.Location = new System.Drawing.Point(302, 105);
            this.storeFilter.MaxLength = 256;
            this.storeFilter.Name = StringTable.StringTable.GetString2(31756);
            this.storeFilter.RelatedLabel = null;
            this.storeFilter.SaveInField = "";
            this.storeFilter.SearchAutoType = ICardType.Stores;
            this.storeFilter.SearchCondition = "";
            this.storeFilter.Size = new System.Drawing.Size(345, 21);
            this.storeFilter.TabIndex = 36;
            this.storeFilter.Text = StringTable.StringTable.GetString2(8186);
            this.storeFilter.TextWidth = 228;
            this.storeFilter.Value = "";
            this.storeFilter.ValueEquation = "";
            this.storeFilter.Word = StringTable.StringTable.GetString2(31742);
            //
            // agentFilter
            //
            this.agentFilter.ClearOnNew = true;
            this.agentFilter.DefaultValue = "";
            this.agentFilter.HelpText = StringTable.StringTable.GetString2(1336762);
            this.agentFilter.IsNeeded = false;
            this.agentFilter.IsUnique = false;
            this.agentFilter.KeyField = StringTable.StringTable.GetString2(49756);
            this.agentFilter.LabelText = StringTable.StringTable.GetString2(33522);
            this.agentFilter.Location = new System.Drawing.Point(302, 141);
            this.agentFilter.MaxLength = 256;
            this.agentFilter.Name = StringTable.StringTable.GetString2(33536);
            this.agentFilter.RelatedLabel = null;
            this.agentFilter.SaveInField = "";
            this.agentFilter.SearchAutoType = ICardType.AgentsCards;
            this.agentFilter.SearchCondition = "";
            this.agentFilter.Size = new System.Drawing.Size(345, 21);
            this.agentFilter.TabIndex = 37;
            this.agentFilter.Text = StringTable.StringTable.GetString2(8186);
            this.agentFilter.TextWidth = 228;
            this.agentFilter.Value = "";
            this.agentFilter.ValueEquation = "";
            this.agentFilter.Word = StringTable.StringTable.GetString2(33522);
            //
            // fromDate
            //
            this.fromDate.AllowNullValues = true;
            this.fromDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.fromDate.DateType = IDateType.Miladi;
            this.fromDate.DateValue = 43720D;
            this.fromDate.DefaultValue = new System.DateTime(0L);
            this.fromDate.HelpText = StringTable.StringTable.GetString2(1336838);
            this.fromDate.KeyField = StringTable.StringTable.GetString2(32290);
            this.fromDate.LabelText = StringTable.StringTable.GetString2(117932);
            this.fromDate.Location = new System.Drawing.Point(371, 206);
            this.fromDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.fromDate.Name = StringTable.StringTable.GetString2(117954);
            this.fromDate.OnlyDate = false;
            this.fromDate.SaveInField = "";
            this.fromDate.Size = new System.Drawing.Size(202, 21);
            this.fromDate.TabIndex = 38;
            this.fromDate.Text = StringTable.StringTable.GetString2(1336914);
            this.fromDate.TextWidth = 97;
            this.fromDate.Value = new System.DateTime(2019, 9, 14, 0, 0, 0, 0);
            this.fromDate.ValueEquation = "";
            this.fromDate.Word = StringTable.StringTable.GetString2(117932);
            //
            // toDate
            //
            this.toDate.AllowNullValues = true;
            this.toDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.toDate.DateType = IDateType.Miladi;
            this.toDate.DateValue = 43720D;
            this.toDate.DefaultValue = new System.DateTime(0L);
            this.toDate.HelpText = StringTable.StringTable.GetString2(1336934);
            this.toDate.KeyField = StringTable.StringTable.GetString2(32290);
            this.toDate.LabelText = StringTable.StringTable.GetString2(118146);
            this.toDate.Location = new System.Drawing.Point(371, 243);
            this.toDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.toDate.Name = StringTable.StringTable.GetString2(118164);
            this.toDate.OnlyDate = false;
            this.toDate.SaveInField = "";
            this.toDate.Size = new System.Drawing.Size(202, 21);
            this.toDate.TabIndex = 39;
            this.toDate.Text = StringTable.StringTable.GetString2(1336914);
            this.toDate.TextWidth = 97;
            this.toDate.Value = new System.DateTime(2019, 9, 14, 0, 0, 0, 0);
            this.toDate.ValueEquation = "";
            this.toDate.Word = StringTable.StringTable.GetString2(118146);
            //
            // transactionsSection
            //
            this.transactionsSection.AllowMinimize = true;
            this.transactionsSection.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) (0));
            this.transactionsSection.CaptionHeight = 26;
            this.transactionsSection.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.transactionsSection.Controls.Add(this.ChoiceListThree);
            this.transactionsSection.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.transactionsSection.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int) (184)), ((int) (184)), ((int) (184)));
            this.transactionsSection.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.transactionsSection.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.transactionsSection.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.transactionsSection.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.transactionsSection.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.transactionsSection.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int) (252)), ((int) (252)), ((int) (252)));
            this.transactionsSection.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.transactionsSection.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int) (248)), ((int) (248)), ((int) (248)));
            this.transactionsSection.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.transactionsSection.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.transactionsSection.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int) (153)), ((int) (204)), ((int) (255)));
            this.transactionsSection.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.transactionsSection.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.transactionsSection.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int) (194)), ((int) (224)), ((int) (255)));
            this.transactionsSection.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.transactionsSection.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.transactionsSection.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int) (248)), ((int) (248)), ((int) (248)));
            this.transactionsSection.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int) (252)), ((int) (252)), ((int) (252)));
            this.transactionsSection.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.transactionsSection.Expand = true;
            this.transactionsSection.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
            this.transactionsSection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.transactionsSection.Image = null;
            this.transactionsSection.IsExpand = true;
            this.transactionsSection.Name = StringTable.StringTable.GetString2(58444);
            this.transactionsSection.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.transactionsSection.Size = new System.Drawing.Size(286, 269);
            this.transactionsSection.TabIndex = 4;
            this.transactionsSection.Text = StringTable.StringTable.GetString2(173944);
            this.transactionsSection.ToolTipTextCloseIcon = null;
            this.transactionsSection.ToolTipTextExpandIconPanelCollapsed = null;
            this.transactionsSection.ToolTipTextExpandIconPanelExpanded = null;
            this.transactionsSection.Word = StringTable.StringTable.GetString2(173944);
            //
            // ChoiceListThree
            //
            this.ChoiceListThree.CheckBoxes = true;
            this.ChoiceListThree.DefaultValue = new string[0];
            this.ChoiceListThree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChoiceListThree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ChoiceListThree.LineAfter = -1;
            this.ChoiceListThree.LineBefore = -1;
            this.ChoiceListThree.Location = new System.Drawing.Point(1, 26);
            this.ChoiceListThree.Name = StringTable.StringTable.GetString2(1337010);
            this.ChoiceListThree.Revised = true;
            this.ChoiceListThree.SaveInField = "";
            this.ChoiceListThree.Size = new System.Drawing.Size(284, 243);
            this.ChoiceListThree.TabIndex = 37;
            this.ChoiceListThree.UseCompatibleStateImageBehavior = false;
            this.ChoiceListThree.Value = "";
            this.ChoiceListThree.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.ChoiceListThree.View = System.Windows.Forms.View.Details;
            //
            // SpMergeTowItems
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 376);
            this.Controls.Add(this.toDate);
            this.Controls.Add(this.targetItem);
            this.Controls.Add(this.fromDate);
            this.Controls.Add(this.sourceItem);
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.agentFilter);
            this.Controls.Add(this.storeFilter);
            this.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(3868), 8.5F);
            this.Name = StringTable.StringTable.GetString2(1337024);
            this.Text = StringTable.StringTable.GetString2(540490);
            this.Word = StringTable.StringTable.GetString2(540490);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.OnAccepted);
            this.Controls.SetChildIndex(this.storeFilter, 0);
            this.Controls.SetChildIndex(this.agentFilter, 0);
            this.Controls.SetChildIndex(this.tabPanel, 0);
            this.Controls.SetChildIndex(this.sourceItem, 0);
            this.Controls.SetChildIndex(this.fromDate, 0);
            this.Controls.SetChildIndex(this.targetItem, 0);
            this.Controls.SetChildIndex(this.toDate, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.tabPanel.ResumeLayout(false);
			this.sectionsList.ResumeLayout(false);
			this.optionsSection.ResumeLayout(false);
			this.billsSection.ResumeLayout(false);
			this.transactionsSection.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        #endregion
        #region SpMergeTowPerson
        public SpMergeTowItems()
            : base()
        {
            // Runs before InitializeComponent, whose names, captions and help texts all come from
            // StringTable.GetString2.
            StringTable.StringTable.InitializeStrings();
            components = null;
            InitializeComponent();
        }
        #endregion
        #region ShowMe
        /// <summary>
        /// Declared with new, so this setup runs only when the call is made through a
        /// SpMergeTowItems reference, not through the base type. Each call attaches the two
        /// handlers again.
        /// </summary>
        public new void ShowMe()
        {
            billsSection.IsExpand = true;
            // ExpandOptions and LoadChoicesOnFormLoaded are attached before base.ShowMe is called.
            this.Load += new EventHandler(ExpandOptions);
            FormLoaded += new EventHandler(LoadChoicesOnFormLoaded);
            base.ShowMe();
        }
        #endregion
        #region LoadChoices
        private void LoadChoices()
        {
            // Each bill row becomes a ChoiceListTwo entry, checked by default, keyed by one column
            // and labelled by another.
            Dalratra.Classes.TBReader reader = Dalratra.Classes.DatabaseValues.UserBills(PermissionsCommand.UpdatePosted);
            while (reader.Read())
            {
                // In the second language, the label comes from Functions.IsNull over two columns
                // and is passed through CString; otherwise it is read directly from the single
                // column.
                ChoiceListTwo.AddChoice(reader.GetString(StringTable.StringTable.GetString2(6330)), true, Dalratra.Classes.ProgramLanguage.IsSecondLang ? Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.IsNull(reader[StringTable.StringTable.GetString2(19232)], reader[StringTable.StringTable.GetString2(66242)])) : reader.GetString(StringTable.StringTable.GetString2(66242)));
            }
            // Reuses the reader variable for transactions, filling ChoiceListThree the same way
            // with its own label columns.
            reader = Dalratra.Classes.DatabaseValues.UserTransactions(PermissionsCommand.UpdatePosted);
            while (reader.Read())
            {
                ChoiceListThree.AddChoice(reader.GetString(StringTable.StringTable.GetString2(6330)), true, Dalratra.Classes.ProgramLanguage.IsSecondLang ? Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.IsNull(reader[StringTable.StringTable.GetString2(58986)], reader[StringTable.StringTable.GetString2(58828)])) : reader.GetString(StringTable.StringTable.GetString2(58828)));
            }
            // Adds two fixed entries. MergeItems looks up the second one by the same string-table
            // key to decide whether to run its last command, and that entry is added checked.
            ChoiceListOne.AddChoice(StringTable.StringTable.GetString2(87710), StringTable.StringTable.GetString2(1156058), true);
            ChoiceListOne.AddChoice(StringTable.StringTable.GetString2(1313416), true, Translator.Term(StringTable.StringTable.GetString2(1313446)));
        }
        #endregion
        #region DateCondition
        /// <summary>
        /// With both dates set, the result is the first prefix, the from value, a joiner and the to
        /// value. With only the to date set, a different prefix precedes it. With neither set, the
        /// result is empty and MergeItems adds no date clause.
        /// </summary>
        public string DateCondition
        {
            get
            {
                string condition = "";
                // A DateValue of zero or less counts as unset.
                if (fromDate.DateValue > 0)
                {
                    condition = StringTable.StringTable.GetString2(1313774) + fromDate.DateValue.ToString();
                }
                if (toDate.DateValue > 0)
                {
                    if (condition.Length > 0) condition = condition + StringTable.StringTable.GetString2(1313798) + toDate.DateValue.ToString();
                    else condition = StringTable.StringTable.GetString2(1313834) + toDate.DateValue.ToString();
                }
                return condition;
            }
        }
        #endregion
        #region TransactionDateCondition
        /// <summary>
        /// Builds two date conditions from the same two tests using different fragments, then joins
        /// them between an opening fragment and a closing fragment.
        /// </summary>
        public string TransactionDateCondition
        {
            get
            {
                string headerCondition = "";
                string detailCondition, result;
                if (fromDate.DateValue > 0)
                {
                    headerCondition = StringTable.StringTable.GetString2(475502) + fromDate.DateValue.ToString();
                }
                if (toDate.DateValue > 0)
                {
                    if (headerCondition.Length > 0) headerCondition = headerCondition + StringTable.StringTable.GetString2(1337058) + toDate.DateValue.ToString();
                    else headerCondition = StringTable.StringTable.GetString2(1337094) + toDate.DateValue.ToString();
                }
                detailCondition = "";
                if (fromDate.DateValue > 0)
                {
                    detailCondition = StringTable.StringTable.GetString2(1337120) + fromDate.DateValue.ToString();
                }
                if (toDate.DateValue > 0)
                {
                    if (detailCondition.Length > 0) detailCondition = detailCondition + StringTable.StringTable.GetString2(1337146) + toDate.DateValue.ToString();
                    else detailCondition = StringTable.StringTable.GetString2(1337184) + toDate.DateValue.ToString();
                }
                result = "";
                // Both parts depend on the same two DateValue tests, so they are empty or
                // non-empty together, and the else branch then yields an empty string.
                if (!Dalratra.Classes.Functions.NoText(headerCondition) && !Dalratra.Classes.Functions.NoText(detailCondition)) result = StringTable.StringTable.GetString2(1402) + headerCondition + StringTable.StringTable.GetString2(1337212) + detailCondition + StringTable.StringTable.GetString2(8254);
                else result = headerCondition + detailCondition;
                return result;
            }
        }
        #endregion
        #region TransactionsDataSource
        /// <summary>
        /// Each checked ChoiceListThree item is wrapped as prefix + item + suffix, with a separator
        /// before every item after the first. For example, items A and B give P A S, a separator,
        /// then P B S. With nothing checked the result is empty.
        /// </summary>
        public string TransactionsDataSource
        {
            get
            {
                string dataSource = "";
                for (int i = 0; i < ChoiceListThree.CheckedItems.Count; i++)
                {
                    if (i > 0) dataSource = dataSource + StringTable.StringTable.GetString2(130158);
                    dataSource = dataSource + StringTable.StringTable.GetString2(475408) + ChoiceListThree.CheckedItems[i].ToString() + StringTable.StringTable.GetString2(1378);
                }
                return dataSource;
            }
        }
        #endregion
        #region DataSourceCondition
        /// <summary>
        /// Works the same way as TransactionsDataSource but over ChoiceListTwo and with its own
        /// prefix. With nothing checked it returns an empty string.
        /// </summary>
        public string DataSourceCondition
        {
            get
            {
                string dataSource = "";
                for (int i = 0; i < ChoiceListTwo.CheckedItems.Count; i++)
                {
                    if (i > 0) dataSource = dataSource + StringTable.StringTable.GetString2(130158);
                    dataSource = dataSource + StringTable.StringTable.GetString2(1313860) + ChoiceListTwo.CheckedItems[i].ToString() + StringTable.StringTable.GetString2(1378);
                }
                return dataSource;
            }
        }
        #endregion
        #region MergeItems
        /// <summary>
        /// Runs up to four commands in sequence, each built from targetItem, sourceItem and the
        /// filters. Every getter is read fresh here.
        /// </summary>
        private void MergeItems()
        {
            string sql, dateFilter;
            sql = StringTable.StringTable.GetString2(1313496) + targetItem.Value + StringTable.StringTable.GetString2(1313568) + sourceItem.Value + StringTable.StringTable.GetString2(1313616) + DataSourceCondition + StringTable.StringTable.GetString2(8254);
            // A store or agent filter is appended only when its value is longer than 10
            // characters, so an empty or short value adds no clause.
            if (storeFilter.Value.Length > 10) sql = sql + StringTable.StringTable.GetString2(1313632) + storeFilter.Value + StringTable.StringTable.GetString2(1378);
            if (agentFilter.Value.Length > 10) sql = sql + StringTable.StringTable.GetString2(1313660) + agentFilter.Value + StringTable.StringTable.GetString2(1378);
            // The date clause is appended, wrapped in fragments, only when DateCondition is
            // non-empty after trimming.
            dateFilter = DateCondition.Trim();
            if (dateFilter.Length > 0) sql = sql + StringTable.StringTable.GetString2(19388) + dateFilter + StringTable.StringTable.GetString2(8254);
            Dalratra.Classes.Functions.ExcuteThis(sql);
            // Builds the transaction command only when at least one ChoiceListThree item is
            // checked. The store and agent values are each inserted twice, and the date text comes
            // from TransactionDateCondition.
            sql = TransactionsDataSource;
            if (!Dalratra.Classes.Functions.NoText(sql))
            {
                sql = StringTable.StringTable.GetString2(1337224) + targetItem.Value + StringTable.StringTable.GetString2(1337278) + sourceItem.Value + StringTable.StringTable.GetString2(1313616) + sql + StringTable.StringTable.GetString2(8254);
                if (storeFilter.Value.Length > 10) sql = sql + StringTable.StringTable.GetString2(1337446) + storeFilter.Value + StringTable.StringTable.GetString2(1337528) + storeFilter.Value + StringTable.StringTable.GetString2(2094);
                if (agentFilter.Value.Length > 10) sql = sql + StringTable.StringTable.GetString2(1337608) + agentFilter.Value + StringTable.StringTable.GetString2(1337654) + agentFilter.Value + StringTable.StringTable.GetString2(2094);
                dateFilter = TransactionDateCondition.Trim();
                if (dateFilter.Length > 0) sql = sql + StringTable.StringTable.GetString2(19388) + dateFilter + StringTable.StringTable.GetString2(8254);
            }
            Dalratra.Classes.Functions.ExcuteThis(sql);
            // This command uses only the source and target values and runs regardless of the list
            // or filter state.
            sql = StringTable.StringTable.GetString2(1337698) + sourceItem.Value + StringTable.StringTable.GetString2(1337830) + targetItem.Value + StringTable.StringTable.GetString2(1337848);
            Dalratra.Classes.Functions.ExcuteThis(sql);
            // Reads the ChoiceListOne entry added in LoadChoices, via Convert.ToBoolean. A failure
            // in the command that follows is caught and reported with a message box instead of
            // propagating out of OnAccepted.
            if (Convert.ToBoolean(ChoiceListOne[StringTable.StringTable.GetString2(1313416)]))
            {
                try
                {
                    Dalratra.Classes.Functions.ExcuteThis(StringTable.StringTable.GetString2(1313698) + sourceItem.Value + StringTable.StringTable.GetString2(1378));
                }
                catch
                {
                    Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(210860));
                }
            }
        }
        #endregion
        #region LoadChoicesOnFormLoaded
        /// <summary>
        /// Fills the lists only from FormLoaded, which ShowMe hooks, so a form opened another way
        /// shows empty lists.
        /// </summary>
        private void LoadChoicesOnFormLoaded(object sender, System.EventArgs e)
        {
            LoadChoices();
        }
        #endregion
        #region ExpandOptions
        private void ExpandOptions(object sender, System.EventArgs e)
        {
            optionsSection.IsExpand = true;
        }
        #endregion
        #region OnAccepted
        /// <summary>
        /// Sets Cancel to true before asking, whatever the user answers. The merge and the
        /// completion message run only when BooleanMessege returns true.
        /// </summary>
        private void OnAccepted(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            if (Dalratra.Classes.Functions.BooleanMessege(StringTable.StringTable.GetString2(1313886)))
            {
                MergeItems();
                Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(93550));
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Stays null after construction, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel tabPanel;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList sectionsList;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl hiddenSection;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl optionsSection;
        /// <summary>
        /// Internal, like ChoiceListTwo and ChoiceListThree, so code in the same assembly can read
        /// the checked choices.
        /// </summary>
        internal Dalratra.Controls.Explorer.StyledCheckBoxes ChoiceListOne;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl billsSection;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes ChoiceListTwo;
        /// <summary>
        /// Its Value supplies the item text inserted into every MergeItems command, and targetItem
        /// plays the same role.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData sourceItem;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData targetItem;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData storeFilter;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData agentFilter;
        /// <summary>
        /// Its DateValue, together with toDate's, feeds both date condition getters, where a value
        /// of zero or less means no bound.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrDataDate fromDate;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate toDate;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl transactionsSection;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes ChoiceListThree;
    }
    #endregion
}
