/*
 * Defines a data-entry form for operation types: a name, a second name, a rule combo, and a
 * left-docked options panel with bill, price-tag and currency combos, account, store, currency and
 * category search boxes, and two checkbox lists of fields. The constructor builds the controls,
 * fills the combos from the database, adds a fixed BillType value to ObjectsToSave, and hooks the
 * record lifecycle events of the base form. A design tab control keeps one Details01Control per
 * tab, and those tabs are stored as rows in TablesLink under the current CurrentGuide. A new
 * record clears the tabs. A loaded record clears them and reads them back. A successful insert or
 * update deletes that guide's rows and writes one row per tab. Closing the form reloads the
 * services bills.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsDalratra;

#endregion


namespace Dalratra.Forms.DataEntry.Service
{
    /// <summary>
    /// Relies on the base form for the record cycle. InitializeComponent sets SaveInField on the
    /// input controls and SaveInTable on the form.
    /// </summary>
    public class OperationsTypes : FormDataEntryDalratra
    {
        /// <summary>
        /// Disposes the designer container only on an explicit dispose and only when it exists,
        /// then lets the base form release its own resources.
        /// </summary>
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
        /// Never assigned in InitializeComponent, so it stays null and the Dispose check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtName;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtSecondName;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbRule;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblDesign;
        private Dalratra.Controls.Customize.SpTabControl tabDesign;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel pnlOptions;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList optionsList;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl pnlBills;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl pnlAccounts;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblAccount;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srchAccount;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl pnlFields;
        /// <summary>
        /// Internal rather than private, so other classes in the same assembly can reach this
        /// checkbox list.
        /// </summary>
        internal Dalratra.Controls.Explorer.StyledCheckBoxes fieldChoices;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl pnlCategories;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl pnlSecondFields;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes secondFieldChoices;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbBill;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbPriceTag;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbCurrency;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblCategory5;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srchCategory5;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblCategory3;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblCategory4;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srchCategory3;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srchCategory4;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblCategory1;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblCategory2;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srchCategory1;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srchCategory2;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbSecondBill;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblCurrency;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srchCurrency;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblSecondStore;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblStore;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srchSecondStore;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srchStore;

        /// <summary>
        /// Builds the whole control tree while layout is suspended. pnlOptions docks left and holds
        /// optionsList, which stacks the bills, accounts, fields, categories and second-fields
        /// panels. Of these, only accounts starts expanded, and categories and second fields start
        /// hidden. txtName is both required and unique. The SetChildIndex(…, 0) calls bring each
        /// control to the front in turn, so pnlOptions, the last one, ends up topmost. FormLoaded
        /// is wired here; the other events are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationsTypes));
            this.txtName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtSecondName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.cmbRule = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.lblDesign = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.tabDesign = new Dalratra.Controls.Customize.SpTabControl();
            this.pnlOptions = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            this.optionsList = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            this.pnlBills = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.cmbSecondBill = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cmbCurrency = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cmbPriceTag = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cmbBill = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.pnlAccounts = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.lblCurrency = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.srchCurrency = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.lblSecondStore = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lblStore = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.srchSecondStore = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.srchStore = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.lblAccount = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.srchAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.pnlFields = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.fieldChoices = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.pnlCategories = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.lblCategory5 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.srchCategory5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.lblCategory3 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lblCategory4 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.srchCategory3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.srchCategory4 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.lblCategory1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lblCategory2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.srchCategory1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.srchCategory2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.pnlSecondFields = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.secondFieldChoices = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.pnlOptions.SuspendLayout();
            this.optionsList.SuspendLayout();
            this.pnlBills.SuspendLayout();
            this.pnlAccounts.SuspendLayout();
            this.pnlFields.SuspendLayout();
            this.pnlCategories.SuspendLayout();
            this.pnlSecondFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(688, 481);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(594, 481);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(500, 481);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(406, 481);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(312, 481);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(247, 481);
            // 
            // txtName
            // 
            this.txtName.ClearOnNew = true;
            this.txtName.Id = StringTable.StringTable.GetString2(734280);
            this.txtName.IsNeeded = true;
            this.txtName.IsUnique = true;
            this.txtName.LabelGroup = StringTable.StringTable.GetString2(150870);
            this.txtName.LabelText = StringTable.StringTable.GetString2(66196);
            this.txtName.Location = new System.Drawing.Point(290, 36);
            this.txtName.MaxLength = 256;
            this.txtName.Name = StringTable.StringTable.GetString2(66218);
            this.txtName.RelatedLabel = null;
            this.txtName.ReserveWord = "";
            this.txtName.SaveInField = StringTable.StringTable.GetString2(58828);
            this.txtName.Size = new System.Drawing.Size(377, 21);
            this.txtName.TabIndex = 8;
            this.txtName.TextEditorWidth = 278;
            this.txtName.ValueEquation = "";
            this.txtName.Word = StringTable.StringTable.GetString2(66196);
            // 
            // txtSecondName
            // 
            this.txtSecondName.ClearOnNew = true;
            this.txtSecondName.Id = StringTable.StringTable.GetString2(734356);
            this.txtSecondName.IsNeeded = false;
            this.txtSecondName.IsUnique = true;
            this.txtSecondName.LabelGroup = StringTable.StringTable.GetString2(150870);
            this.txtSecondName.LabelText = StringTable.StringTable.GetString2(19254);
            this.txtSecondName.Location = new System.Drawing.Point(290, 64);
            this.txtSecondName.MaxLength = 256;
            this.txtSecondName.Name = StringTable.StringTable.GetString2(46938);
            this.txtSecondName.RelatedLabel = null;
            this.txtSecondName.ReserveWord = "";
            this.txtSecondName.SaveInField = StringTable.StringTable.GetString2(58986);
            this.txtSecondName.Size = new System.Drawing.Size(325, 21);
            this.txtSecondName.TabIndex = 8;
            this.txtSecondName.TextEditorWidth = 226;
            this.txtSecondName.ValueEquation = "";
            this.txtSecondName.Word = StringTable.StringTable.GetString2(19254);
            // 
            // cmbRule
            // 
            this.cmbRule.ClearOnNew = false;
            this.cmbRule.DataValue = null;
            this.cmbRule.DefaultValue = null;
            this.cmbRule.DisplayMemberIsTerm = false;
            this.cmbRule.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbRule.EnableAutoComplete = false;
            this.cmbRule.EnableSearch = false;
            this.cmbRule.FieldImage = null;
            this.cmbRule.FilterText = "";
            this.cmbRule.FormattingEnabled = false;
            this.cmbRule.Id = StringTable.StringTable.GetString2(734432);
            this.cmbRule.IsNeeded = false;
            this.cmbRule.LabelGroup = StringTable.StringTable.GetString2(150870);
            this.cmbRule.LabelText = StringTable.StringTable.GetString2(734508);
            this.cmbRule.Location = new System.Drawing.Point(290, 92);
            this.cmbRule.Name = StringTable.StringTable.GetString2(734540);
            this.cmbRule.OrderField = "ID";
            this.cmbRule.ReserveWord = "";
            this.cmbRule.SaveInField = StringTable.StringTable.GetString2(8452);
            this.cmbRule.SearchCondition = "";
            this.cmbRule.Size = new System.Drawing.Size(325, 21);
            this.cmbRule.Sorted = false;
            this.cmbRule.SourceStatement = "";
            this.cmbRule.TabIndex = 13;
            this.cmbRule.TextEditorWidth = 213;
            this.cmbRule.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cmbRule.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cmbRule.Word = StringTable.StringTable.GetString2(734508);
            // 
            // lblDesign
            // 
            this.lblDesign.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesign.Id = StringTable.StringTable.GetString2(734558);
            this.lblDesign.Location = new System.Drawing.Point(290, 115);
            this.lblDesign.Name = StringTable.StringTable.GetString2(3590);
            this.lblDesign.Size = new System.Drawing.Size(195, 22);
            this.lblDesign.TabIndex = 14;
            this.lblDesign.Text = StringTable.StringTable.GetString2(734634);
            this.lblDesign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDesign.Word = StringTable.StringTable.GetString2(734634);
            // 
            // tabDesign
            // 
            this.tabDesign.Location = new System.Drawing.Point(290, 141);
            this.tabDesign.Name = StringTable.StringTable.GetString2(734674);
            this.tabDesign.Size = new System.Drawing.Size(488, 299);
            this.tabDesign.TabIndex = 15;
            this.tabDesign.Text = StringTable.StringTable.GetString2(734684);
            // 
            // pnlOptions
            // 
            this.pnlOptions.AllowMinimize = false;
            this.pnlOptions.AssociatedSplitter = null;
            this.pnlOptions.AutoSetDock = false;
            this.pnlOptions.BackColor = System.Drawing.Color.Transparent;
            this.pnlOptions.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlOptions.CaptionHeight = 27;
            this.pnlOptions.ChangeOnIconClick = false;
            this.pnlOptions.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.pnlOptions.Controls.Add(this.optionsList);
            this.pnlOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.pnlOptions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.pnlOptions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.pnlOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlOptions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.pnlOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlOptions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.pnlOptions.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            this.pnlOptions.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            this.pnlOptions.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlOptions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetString2(52990))));
            this.pnlOptions.IsExpand = true;
            this.pnlOptions.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pnlOptions.Location = new System.Drawing.Point(0, 0);
            this.pnlOptions.MinimumSize = new System.Drawing.Size(27, 27);
            this.pnlOptions.Name = StringTable.StringTable.GetString2(53020);
            this.pnlOptions.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.pnlOptions.ShowExpandIcon = true;
            this.pnlOptions.ShowXPanderPanelProfessionalStyle = true;
            this.pnlOptions.Size = new System.Drawing.Size(286, 512);
            this.pnlOptions.TabIndex = 34;
            this.pnlOptions.Text = StringTable.StringTable.GetString2(1102);
            this.pnlOptions.ToolTipTextCloseIcon = null;
            this.pnlOptions.ToolTipTextExpandIconPanelCollapsed = null;
            this.pnlOptions.ToolTipTextExpandIconPanelExpanded = null;
            this.pnlOptions.Word = StringTable.StringTable.GetString2(1102);
            // 
            // optionsList
            // 
            this.optionsList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.optionsList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.optionsList.Controls.Add(this.pnlBills);
            this.optionsList.Controls.Add(this.pnlAccounts);
            this.optionsList.Controls.Add(this.pnlFields);
            this.optionsList.Controls.Add(this.pnlCategories);
            this.optionsList.Controls.Add(this.pnlSecondFields);
            this.optionsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsList.GradientBackground = System.Drawing.Color.Empty;
            this.optionsList.Location = new System.Drawing.Point(0, 28);
            this.optionsList.Name = StringTable.StringTable.GetString2(53038);
            this.optionsList.PanelColors = null;
            this.optionsList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.optionsList.ShowExpandIcon = true;
            this.optionsList.Size = new System.Drawing.Size(286, 483);
            this.optionsList.TabIndex = 0;
            this.optionsList.Text = StringTable.StringTable.GetString2(53052);
            // 
            // pnlBills
            // 
            this.pnlBills.AllowMinimize = true;
            this.pnlBills.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBills.CaptionHeight = 26;
            this.pnlBills.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.pnlBills.Controls.Add(this.cmbSecondBill);
            this.pnlBills.Controls.Add(this.cmbCurrency);
            this.pnlBills.Controls.Add(this.cmbPriceTag);
            this.pnlBills.Controls.Add(this.cmbBill);
            this.pnlBills.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBills.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.pnlBills.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.pnlBills.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.pnlBills.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.pnlBills.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.pnlBills.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.pnlBills.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlBills.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.pnlBills.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlBills.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlBills.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlBills.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlBills.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlBills.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlBills.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlBills.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.pnlBills.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.pnlBills.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlBills.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlBills.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.pnlBills.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBills.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlBills.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetString2(53096))));
            this.pnlBills.IsExpand = false;
            this.pnlBills.Name = StringTable.StringTable.GetString2(53130);
            this.pnlBills.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.pnlBills.Size = new System.Drawing.Size(286, 26);
            this.pnlBills.TabIndex = 0;
            this.pnlBills.Text = StringTable.StringTable.GetString2(734714);
            this.pnlBills.ToolTipTextCloseIcon = null;
            this.pnlBills.ToolTipTextExpandIconPanelCollapsed = null;
            this.pnlBills.ToolTipTextExpandIconPanelExpanded = null;
            this.pnlBills.Word = StringTable.StringTable.GetString2(734714);
            // 
            // cmbSecondBill
            // 
            this.cmbSecondBill.ClearOnNew = false;
            this.cmbSecondBill.DataValue = null;
            this.cmbSecondBill.DefaultValue = null;
            this.cmbSecondBill.DisplayMemberIsTerm = false;
            this.cmbSecondBill.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbSecondBill.EnableAutoComplete = false;
            this.cmbSecondBill.EnableSearch = false;
            this.cmbSecondBill.FieldImage = null;
            this.cmbSecondBill.FilterText = "";
            this.cmbSecondBill.FormattingEnabled = false;
            this.cmbSecondBill.Id = StringTable.StringTable.GetString2(734742);
            this.cmbSecondBill.IsNeeded = false;
            this.cmbSecondBill.LabelGroup = StringTable.StringTable.GetString2(150870);
            this.cmbSecondBill.LabelText = StringTable.StringTable.GetString2(734818);
            this.cmbSecondBill.Location = new System.Drawing.Point(9, 73);
            this.cmbSecondBill.Name = StringTable.StringTable.GetString2(734854);
            this.cmbSecondBill.OrderField = "ID";
            this.cmbSecondBill.ReserveWord = "";
            this.cmbSecondBill.SaveInField = StringTable.StringTable.GetString2(472804);
            this.cmbSecondBill.SearchCondition = "";
            this.cmbSecondBill.Size = new System.Drawing.Size(260, 21);
            this.cmbSecondBill.Sorted = false;
            this.cmbSecondBill.SourceStatement = "";
            this.cmbSecondBill.TabIndex = 63;
            this.cmbSecondBill.TextEditorWidth = 148;
            this.cmbSecondBill.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cmbSecondBill.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cmbSecondBill.Word = StringTable.StringTable.GetString2(734818);
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.ClearOnNew = false;
            this.cmbCurrency.DataValue = null;
            this.cmbCurrency.DefaultValue = null;
            this.cmbCurrency.DisplayMemberIsTerm = false;
            this.cmbCurrency.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbCurrency.EnableAutoComplete = false;
            this.cmbCurrency.EnableSearch = false;
            this.cmbCurrency.FieldImage = null;
            this.cmbCurrency.FilterText = "";
            this.cmbCurrency.FormattingEnabled = false;
            this.cmbCurrency.Id = StringTable.StringTable.GetString2(734880);
            this.cmbCurrency.IsNeeded = false;
            this.cmbCurrency.LabelGroup = StringTable.StringTable.GetString2(150870);
            this.cmbCurrency.LabelText = StringTable.StringTable.GetString2(59262);
            this.cmbCurrency.Location = new System.Drawing.Point(9, 147);
            this.cmbCurrency.Name = StringTable.StringTable.GetString2(75362);
            this.cmbCurrency.OrderField = "ID";
            this.cmbCurrency.ReserveWord = "";
            this.cmbCurrency.SaveInField = "PriceType";
            this.cmbCurrency.SearchCondition = "";
            this.cmbCurrency.Size = new System.Drawing.Size(260, 21);
            this.cmbCurrency.Sorted = false;
            this.cmbCurrency.SourceStatement = "";
            this.cmbCurrency.TabIndex = 13;
            this.cmbCurrency.TextEditorWidth = 148;
            this.cmbCurrency.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cmbCurrency.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cmbCurrency.Word = StringTable.StringTable.GetString2(59262);
            // 
            // cmbPriceTag
            // 
            this.cmbPriceTag.ClearOnNew = false;
            this.cmbPriceTag.DataValue = null;
            this.cmbPriceTag.DefaultValue = null;
            this.cmbPriceTag.DisplayMemberIsTerm = false;
            this.cmbPriceTag.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbPriceTag.EnableAutoComplete = false;
            this.cmbPriceTag.EnableSearch = false;
            this.cmbPriceTag.FieldImage = null;
            this.cmbPriceTag.FilterText = "";
            this.cmbPriceTag.FormattingEnabled = false;
            this.cmbPriceTag.Id = StringTable.StringTable.GetString2(734956);
            this.cmbPriceTag.IsNeeded = false;
            this.cmbPriceTag.LabelGroup = StringTable.StringTable.GetString2(150870);
            this.cmbPriceTag.LabelText = StringTable.StringTable.GetString2(75024);
            this.cmbPriceTag.Location = new System.Drawing.Point(9, 110);
            this.cmbPriceTag.Name = StringTable.StringTable.GetString2(75060);
            this.cmbPriceTag.OrderField = "ID";
            this.cmbPriceTag.ReserveWord = "";
            this.cmbPriceTag.SaveInField = StringTable.StringTable.GetString2(59620);
            this.cmbPriceTag.SearchCondition = "";
            this.cmbPriceTag.Size = new System.Drawing.Size(260, 21);
            this.cmbPriceTag.Sorted = false;
            this.cmbPriceTag.SourceStatement = "";
            this.cmbPriceTag.TabIndex = 13;
            this.cmbPriceTag.TextEditorWidth = 148;
            this.cmbPriceTag.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cmbPriceTag.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cmbPriceTag.Word = StringTable.StringTable.GetString2(75024);
            // 
            // cmbBill
            // 
            this.cmbBill.ClearOnNew = false;
            this.cmbBill.DataValue = null;
            this.cmbBill.DefaultValue = null;
            this.cmbBill.DisplayMemberIsTerm = false;
            this.cmbBill.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbBill.EnableAutoComplete = false;
            this.cmbBill.EnableSearch = false;
            this.cmbBill.FieldImage = null;
            this.cmbBill.FilterText = "";
            this.cmbBill.FormattingEnabled = false;
            this.cmbBill.Id = StringTable.StringTable.GetString2(735032);
            this.cmbBill.IsNeeded = false;
            this.cmbBill.LabelGroup = StringTable.StringTable.GetString2(150870);
            this.cmbBill.LabelText = StringTable.StringTable.GetString2(735108);
            this.cmbBill.Location = new System.Drawing.Point(9, 36);
            this.cmbBill.Name = StringTable.StringTable.GetString2(735142);
            this.cmbBill.OrderField = "ID";
            this.cmbBill.ReserveWord = "";
            this.cmbBill.SaveInField = StringTable.StringTable.GetString2(472762);
            this.cmbBill.SearchCondition = "";
            this.cmbBill.Size = new System.Drawing.Size(260, 21);
            this.cmbBill.Sorted = false;
            this.cmbBill.SourceStatement = "";
            this.cmbBill.TabIndex = 13;
            this.cmbBill.TextEditorWidth = 148;
            this.cmbBill.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cmbBill.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cmbBill.Word = StringTable.StringTable.GetString2(735108);
            // 
            // pnlAccounts
            // 
            this.pnlAccounts.AllowMinimize = true;
            this.pnlAccounts.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAccounts.CaptionHeight = 26;
            this.pnlAccounts.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.pnlAccounts.Controls.Add(this.lblCurrency);
            this.pnlAccounts.Controls.Add(this.srchCurrency);
            this.pnlAccounts.Controls.Add(this.lblSecondStore);
            this.pnlAccounts.Controls.Add(this.lblStore);
            this.pnlAccounts.Controls.Add(this.srchSecondStore);
            this.pnlAccounts.Controls.Add(this.srchStore);
            this.pnlAccounts.Controls.Add(this.lblAccount);
            this.pnlAccounts.Controls.Add(this.srchAccount);
            this.pnlAccounts.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAccounts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.pnlAccounts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.pnlAccounts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.pnlAccounts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.pnlAccounts.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.pnlAccounts.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.pnlAccounts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlAccounts.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.pnlAccounts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlAccounts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlAccounts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlAccounts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlAccounts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlAccounts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlAccounts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlAccounts.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.pnlAccounts.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.pnlAccounts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlAccounts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlAccounts.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.pnlAccounts.Expand = true;
            this.pnlAccounts.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAccounts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlAccounts.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetString2(55660))));
            this.pnlAccounts.IsExpand = true;
            this.pnlAccounts.Name = StringTable.StringTable.GetString2(55694);
            this.pnlAccounts.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.pnlAccounts.Size = new System.Drawing.Size(286, 379);
            this.pnlAccounts.TabIndex = 0;
            this.pnlAccounts.Text = StringTable.StringTable.GetString2(735164);
            this.pnlAccounts.ToolTipTextCloseIcon = null;
            this.pnlAccounts.ToolTipTextExpandIconPanelCollapsed = null;
            this.pnlAccounts.ToolTipTextExpandIconPanelExpanded = null;
            this.pnlAccounts.Word = StringTable.StringTable.GetString2(735164);
            // 
            // lblCurrency
            // 
            this.lblCurrency.Id = StringTable.StringTable.GetString2(735184);
            this.lblCurrency.Location = new System.Drawing.Point(10, 127);
            this.lblCurrency.Name = StringTable.StringTable.GetString2(44392);
            this.lblCurrency.Size = new System.Drawing.Size(232, 15);
            this.lblCurrency.TabIndex = 68;
            this.lblCurrency.Text = StringTable.StringTable.GetString2(59092);
            this.lblCurrency.Word = StringTable.StringTable.GetString2(59092);
            // 
            // srchCurrency
            // 
            this.srchCurrency.ClearOnNew = true;
            this.srchCurrency.DefaultValue = "";
            this.srchCurrency.Id = StringTable.StringTable.GetString2(735260);
            this.srchCurrency.IsNeeded = false;
            this.srchCurrency.IsUnique = false;
            this.srchCurrency.LabelGroup = "";
            this.srchCurrency.Location = new System.Drawing.Point(19, 144);
            this.srchCurrency.MaxLength = 256;
            this.srchCurrency.Name = StringTable.StringTable.GetString2(55598);
            this.srchCurrency.RelatedLabel = null;
            this.srchCurrency.SaveInField = StringTable.StringTable.GetString2(59128);
            this.srchCurrency.SearchAutoType = ICardType.Currency;
            this.srchCurrency.SearchCondition = "";
            this.srchCurrency.Size = new System.Drawing.Size(223, 21);
            this.srchCurrency.TabIndex = 67;
            this.srchCurrency.Text = StringTable.StringTable.GetString2(8186);
            this.srchCurrency.TextEditorWidth = 217;
            this.srchCurrency.Value = "";
            this.srchCurrency.Word = "";
            // 
            // lblSecondStore
            // 
            this.lblSecondStore.Id = StringTable.StringTable.GetString2(735336);
            this.lblSecondStore.Location = new System.Drawing.Point(10, 172);
            this.lblSecondStore.Name = StringTable.StringTable.GetString2(53258);
            this.lblSecondStore.Size = new System.Drawing.Size(232, 15);
            this.lblSecondStore.TabIndex = 66;
            this.lblSecondStore.Text = StringTable.StringTable.GetString2(54770);
            this.lblSecondStore.Word = StringTable.StringTable.GetString2(54770);
            // 
            // lblStore
            // 
            this.lblStore.Id = StringTable.StringTable.GetString2(735412);
            this.lblStore.Location = new System.Drawing.Point(10, 82);
            this.lblStore.Name = StringTable.StringTable.GetString2(54748);
            this.lblStore.Size = new System.Drawing.Size(232, 15);
            this.lblStore.TabIndex = 65;
            this.lblStore.Text = StringTable.StringTable.GetString2(55312);
            this.lblStore.Word = StringTable.StringTable.GetString2(55312);
            // 
            // srchSecondStore
            // 
            this.srchSecondStore.ClearOnNew = true;
            this.srchSecondStore.DefaultValue = "";
            this.srchSecondStore.Id = StringTable.StringTable.GetString2(735488);
            this.srchSecondStore.IsNeeded = false;
            this.srchSecondStore.IsUnique = false;
            this.srchSecondStore.LabelGroup = "";
            this.srchSecondStore.Location = new System.Drawing.Point(19, 189);
            this.srchSecondStore.MaxLength = 256;
            this.srchSecondStore.Name = StringTable.StringTable.GetString2(59766);
            this.srchSecondStore.RelatedLabel = null;
            this.srchSecondStore.SaveInField = StringTable.StringTable.GetString2(54920);
            this.srchSecondStore.SearchAutoType = ICardType.Stores;
            this.srchSecondStore.SearchCondition = "";
            this.srchSecondStore.Size = new System.Drawing.Size(223, 21);
            this.srchSecondStore.TabIndex = 63;
            this.srchSecondStore.Text = StringTable.StringTable.GetString2(8186);
            this.srchSecondStore.TextEditorWidth = 217;
            this.srchSecondStore.Value = "";
            this.srchSecondStore.Word = "";
            // 
            // srchStore
            // 
            this.srchStore.ClearOnNew = true;
            this.srchStore.DefaultValue = "";
            this.srchStore.Id = StringTable.StringTable.GetString2(735564);
            this.srchStore.IsNeeded = false;
            this.srchStore.IsUnique = false;
            this.srchStore.LabelGroup = "";
            this.srchStore.Location = new System.Drawing.Point(19, 99);
            this.srchStore.MaxLength = 256;
            this.srchStore.Name = StringTable.StringTable.GetString2(55454);
            this.srchStore.RelatedLabel = null;
            this.srchStore.SaveInField = StringTable.StringTable.GetString2(55630);
            this.srchStore.SearchAutoType = ICardType.Stores;
            this.srchStore.SearchCondition = "";
            this.srchStore.Size = new System.Drawing.Size(223, 21);
            this.srchStore.TabIndex = 64;
            this.srchStore.Text = StringTable.StringTable.GetString2(8186);
            this.srchStore.TextEditorWidth = 217;
            this.srchStore.Value = "";
            this.srchStore.Word = "";
            // 
            // lblAccount
            // 
            this.lblAccount.Id = StringTable.StringTable.GetString2(735640);
            this.lblAccount.Location = new System.Drawing.Point(10, 32);
            this.lblAccount.Name = StringTable.StringTable.GetString2(55820);
            this.lblAccount.Size = new System.Drawing.Size(232, 15);
            this.lblAccount.TabIndex = 53;
            this.lblAccount.Text = StringTable.StringTable.GetString2(36130);
            this.lblAccount.Word = StringTable.StringTable.GetString2(36130);
            // 
            // srchAccount
            // 
            this.srchAccount.ClearOnNew = true;
            this.srchAccount.DefaultValue = "";
            this.srchAccount.Id = StringTable.StringTable.GetString2(735716);
            this.srchAccount.IsNeeded = false;
            this.srchAccount.IsUnique = false;
            this.srchAccount.LabelGroup = "";
            this.srchAccount.Location = new System.Drawing.Point(19, 49);
            this.srchAccount.MaxLength = 256;
            this.srchAccount.Name = StringTable.StringTable.GetString2(57800);
            this.srchAccount.RelatedLabel = null;
            this.srchAccount.SaveInField = StringTable.StringTable.GetString2(55200);
            this.srchAccount.SearchAutoType = ICardType.NormalAccounts;
            this.srchAccount.SearchCondition = "";
            this.srchAccount.Size = new System.Drawing.Size(223, 21);
            this.srchAccount.TabIndex = 49;
            this.srchAccount.Text = StringTable.StringTable.GetString2(8186);
            this.srchAccount.TextEditorWidth = 217;
            this.srchAccount.Value = "";
            this.srchAccount.Word = "";
            // 
            // pnlFields
            // 
            this.pnlFields.AllowMinimize = true;
            this.pnlFields.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFields.CaptionHeight = 26;
            this.pnlFields.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.pnlFields.Controls.Add(this.fieldChoices);
            this.pnlFields.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFields.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.pnlFields.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.pnlFields.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.pnlFields.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.pnlFields.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.pnlFields.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.pnlFields.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlFields.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.pnlFields.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlFields.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlFields.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlFields.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlFields.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlFields.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlFields.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlFields.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.pnlFields.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.pnlFields.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlFields.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlFields.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.pnlFields.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFields.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlFields.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetString2(58008))));
            this.pnlFields.IsExpand = false;
            this.pnlFields.Name = StringTable.StringTable.GetString2(58042);
            this.pnlFields.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.pnlFields.Size = new System.Drawing.Size(286, 26);
            this.pnlFields.TabIndex = 1;
            this.pnlFields.Text = StringTable.StringTable.GetString2(58064);
            this.pnlFields.ToolTipTextCloseIcon = null;
            this.pnlFields.ToolTipTextExpandIconPanelCollapsed = null;
            this.pnlFields.ToolTipTextExpandIconPanelExpanded = null;
            this.pnlFields.Word = StringTable.StringTable.GetString2(58064);
            // 
            // fieldChoices
            // 
            this.fieldChoices.CheckBoxes = true;
            this.fieldChoices.DefaultValue = new string[0];
            this.fieldChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldChoices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.fieldChoices.Location = new System.Drawing.Point(1, 26);
            this.fieldChoices.Name = StringTable.StringTable.GetString2(58080);
            this.fieldChoices.OwnerDraw = true;
            this.fieldChoices.SaveInField = StringTable.StringTable.GetString2(58064);
            this.fieldChoices.Size = new System.Drawing.Size(284, 353);
            this.fieldChoices.TabIndex = 35;
            this.fieldChoices.UseCompatibleStateImageBehavior = false;
            this.fieldChoices.Value = "";
            this.fieldChoices.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.fieldChoices.View = System.Windows.Forms.View.Details;
            // 
            // pnlCategories
            // 
            this.pnlCategories.AllowMinimize = true;
            this.pnlCategories.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCategories.CaptionHeight = 26;
            this.pnlCategories.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.pnlCategories.Controls.Add(this.lblCategory5);
            this.pnlCategories.Controls.Add(this.srchCategory5);
            this.pnlCategories.Controls.Add(this.lblCategory3);
            this.pnlCategories.Controls.Add(this.lblCategory4);
            this.pnlCategories.Controls.Add(this.srchCategory3);
            this.pnlCategories.Controls.Add(this.srchCategory4);
            this.pnlCategories.Controls.Add(this.lblCategory1);
            this.pnlCategories.Controls.Add(this.lblCategory2);
            this.pnlCategories.Controls.Add(this.srchCategory1);
            this.pnlCategories.Controls.Add(this.srchCategory2);
            this.pnlCategories.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.pnlCategories.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.pnlCategories.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.pnlCategories.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.pnlCategories.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.pnlCategories.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.pnlCategories.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.pnlCategories.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlCategories.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.pnlCategories.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlCategories.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlCategories.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlCategories.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlCategories.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlCategories.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlCategories.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlCategories.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.pnlCategories.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.pnlCategories.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlCategories.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlCategories.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.pnlCategories.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCategories.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlCategories.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetString2(58102))));
            this.pnlCategories.IsExpand = false;
            this.pnlCategories.Name = StringTable.StringTable.GetString2(58138);
            this.pnlCategories.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.pnlCategories.Size = new System.Drawing.Size(286, 26);
            this.pnlCategories.TabIndex = 2;
            this.pnlCategories.Text = StringTable.StringTable.GetString2(70500);
            this.pnlCategories.ToolTipTextCloseIcon = null;
            this.pnlCategories.ToolTipTextExpandIconPanelCollapsed = null;
            this.pnlCategories.ToolTipTextExpandIconPanelExpanded = null;
            this.pnlCategories.Visible = false;
            this.pnlCategories.Word = StringTable.StringTable.GetString2(70500);
            // 
            // lblCategory5
            // 
            this.lblCategory5.Id = StringTable.StringTable.GetString2(735792);
            this.lblCategory5.Location = new System.Drawing.Point(8, 195);
            this.lblCategory5.Name = StringTable.StringTable.GetString2(56060);
            this.lblCategory5.Size = new System.Drawing.Size(232, 15);
            this.lblCategory5.TabIndex = 71;
            this.lblCategory5.Text = StringTable.StringTable.GetString2(59720);
            this.lblCategory5.Word = StringTable.StringTable.GetString2(59720);
            // 
            // srchCategory5
            // 
            this.srchCategory5.ClearOnNew = true;
            this.srchCategory5.DefaultValue = "";
            this.srchCategory5.Id = StringTable.StringTable.GetString2(735868);
            this.srchCategory5.IsNeeded = false;
            this.srchCategory5.IsUnique = false;
            this.srchCategory5.LabelGroup = "";
            this.srchCategory5.Location = new System.Drawing.Point(17, 212);
            this.srchCategory5.MaxLength = 256;
            this.srchCategory5.Name = StringTable.StringTable.GetString2(59922);
            this.srchCategory5.RelatedLabel = null;
            this.srchCategory5.SaveInField = StringTable.StringTable.GetString2(30160);
            this.srchCategory5.SearchAutoType = ICardType.CategoriesTypes;
            this.srchCategory5.SearchCondition = "";
            this.srchCategory5.Size = new System.Drawing.Size(223, 22);
            this.srchCategory5.TabIndex = 70;
            this.srchCategory5.Text = StringTable.StringTable.GetString2(8186);
            this.srchCategory5.TextEditorWidth = 217;
            this.srchCategory5.Value = "";
            this.srchCategory5.Word = "";
            // 
            // lblCategory3
            // 
            this.lblCategory3.Id = StringTable.StringTable.GetString2(735944);
            this.lblCategory3.Location = new System.Drawing.Point(9, 115);
            this.lblCategory3.Name = StringTable.StringTable.GetString2(71238);
            this.lblCategory3.Size = new System.Drawing.Size(232, 15);
            this.lblCategory3.TabIndex = 69;
            this.lblCategory3.Text = StringTable.StringTable.GetString2(60032);
            this.lblCategory3.Word = StringTable.StringTable.GetString2(60032);
            // 
            // lblCategory4
            // 
            this.lblCategory4.Id = StringTable.StringTable.GetString2(736020);
            this.lblCategory4.Location = new System.Drawing.Point(9, 155);
            this.lblCategory4.Name = StringTable.StringTable.GetString2(71338);
            this.lblCategory4.Size = new System.Drawing.Size(232, 15);
            this.lblCategory4.TabIndex = 68;
            this.lblCategory4.Text = StringTable.StringTable.GetString2(59876);
            this.lblCategory4.Word = StringTable.StringTable.GetString2(59876);
            // 
            // srchCategory3
            // 
            this.srchCategory3.ClearOnNew = true;
            this.srchCategory3.DefaultValue = "";
            this.srchCategory3.Id = StringTable.StringTable.GetString2(736096);
            this.srchCategory3.IsNeeded = false;
            this.srchCategory3.IsUnique = false;
            this.srchCategory3.LabelGroup = "";
            this.srchCategory3.Location = new System.Drawing.Point(18, 132);
            this.srchCategory3.MaxLength = 256;
            this.srchCategory3.Name = StringTable.StringTable.GetString2(60078);
            this.srchCategory3.RelatedLabel = null;
            this.srchCategory3.SaveInField = StringTable.StringTable.GetString2(30060);
            this.srchCategory3.SearchAutoType = ICardType.CategoriesTypes;
            this.srchCategory3.SearchCondition = "";
            this.srchCategory3.Size = new System.Drawing.Size(223, 22);
            this.srchCategory3.TabIndex = 66;
            this.srchCategory3.Text = StringTable.StringTable.GetString2(8186);
            this.srchCategory3.TextEditorWidth = 217;
            this.srchCategory3.Value = "";
            this.srchCategory3.Word = "";
            // 
            // srchCategory4
            // 
            this.srchCategory4.ClearOnNew = true;
            this.srchCategory4.DefaultValue = "";
            this.srchCategory4.Id = StringTable.StringTable.GetString2(736172);
            this.srchCategory4.IsNeeded = false;
            this.srchCategory4.IsUnique = false;
            this.srchCategory4.LabelGroup = "";
            this.srchCategory4.Location = new System.Drawing.Point(18, 172);
            this.srchCategory4.MaxLength = 256;
            this.srchCategory4.Name = StringTable.StringTable.GetString2(60234);
            this.srchCategory4.RelatedLabel = null;
            this.srchCategory4.SaveInField = StringTable.StringTable.GetString2(30110);
            this.srchCategory4.SearchAutoType = ICardType.CategoriesTypes;
            this.srchCategory4.SearchCondition = "";
            this.srchCategory4.Size = new System.Drawing.Size(223, 22);
            this.srchCategory4.TabIndex = 67;
            this.srchCategory4.Text = StringTable.StringTable.GetString2(8186);
            this.srchCategory4.TextEditorWidth = 217;
            this.srchCategory4.Value = "";
            this.srchCategory4.Word = "";
            // 
            // lblCategory1
            // 
            this.lblCategory1.Id = StringTable.StringTable.GetString2(736248);
            this.lblCategory1.Location = new System.Drawing.Point(9, 35);
            this.lblCategory1.Name = StringTable.StringTable.GetString2(71590);
            this.lblCategory1.Size = new System.Drawing.Size(232, 15);
            this.lblCategory1.TabIndex = 65;
            this.lblCategory1.Text = StringTable.StringTable.GetString2(60344);
            this.lblCategory1.Word = StringTable.StringTable.GetString2(60344);
            // 
            // lblCategory2
            // 
            this.lblCategory2.Id = StringTable.StringTable.GetString2(736324);
            this.lblCategory2.Location = new System.Drawing.Point(9, 75);
            this.lblCategory2.Name = StringTable.StringTable.GetString2(56452);
            this.lblCategory2.Size = new System.Drawing.Size(232, 15);
            this.lblCategory2.TabIndex = 64;
            this.lblCategory2.Text = StringTable.StringTable.GetString2(60188);
            this.lblCategory2.Word = StringTable.StringTable.GetString2(60188);
            // 
            // srchCategory1
            // 
            this.srchCategory1.ClearOnNew = true;
            this.srchCategory1.DefaultValue = "";
            this.srchCategory1.Id = StringTable.StringTable.GetString2(736400);
            this.srchCategory1.IsNeeded = false;
            this.srchCategory1.IsUnique = false;
            this.srchCategory1.LabelGroup = "";
            this.srchCategory1.Location = new System.Drawing.Point(18, 52);
            this.srchCategory1.MaxLength = 256;
            this.srchCategory1.Name = StringTable.StringTable.GetString2(60390);
            this.srchCategory1.RelatedLabel = null;
            this.srchCategory1.SaveInField = StringTable.StringTable.GetString2(11760);
            this.srchCategory1.SearchAutoType = ICardType.CategoriesTypes;
            this.srchCategory1.SearchCondition = "";
            this.srchCategory1.Size = new System.Drawing.Size(223, 22);
            this.srchCategory1.TabIndex = 62;
            this.srchCategory1.Text = StringTable.StringTable.GetString2(8186);
            this.srchCategory1.TextEditorWidth = 217;
            this.srchCategory1.Value = "";
            this.srchCategory1.Word = "";
            // 
            // srchCategory2
            // 
            this.srchCategory2.ClearOnNew = true;
            this.srchCategory2.DefaultValue = "";
            this.srchCategory2.Id = StringTable.StringTable.GetString2(736476);
            this.srchCategory2.IsNeeded = false;
            this.srchCategory2.IsUnique = false;
            this.srchCategory2.LabelGroup = "";
            this.srchCategory2.Location = new System.Drawing.Point(18, 92);
            this.srchCategory2.MaxLength = 256;
            this.srchCategory2.Name = StringTable.StringTable.GetString2(54338);
            this.srchCategory2.RelatedLabel = null;
            this.srchCategory2.SaveInField = StringTable.StringTable.GetString2(30010);
            this.srchCategory2.SearchAutoType = ICardType.CategoriesTypes;
            this.srchCategory2.SearchCondition = "";
            this.srchCategory2.Size = new System.Drawing.Size(223, 22);
            this.srchCategory2.TabIndex = 63;
            this.srchCategory2.Text = StringTable.StringTable.GetString2(8186);
            this.srchCategory2.TextEditorWidth = 217;
            this.srchCategory2.Value = "";
            this.srchCategory2.Word = "";
            // 
            // pnlSecondFields
            // 
            this.pnlSecondFields.AllowMinimize = true;
            this.pnlSecondFields.CaptionFont = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSecondFields.CaptionHeight = 26;
            this.pnlSecondFields.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.pnlSecondFields.Controls.Add(this.secondFieldChoices);
            this.pnlSecondFields.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSecondFields.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.pnlSecondFields.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.pnlSecondFields.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.pnlSecondFields.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.pnlSecondFields.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.pnlSecondFields.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.pnlSecondFields.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlSecondFields.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.pnlSecondFields.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlSecondFields.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlSecondFields.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlSecondFields.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.pnlSecondFields.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlSecondFields.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlSecondFields.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.pnlSecondFields.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.pnlSecondFields.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.pnlSecondFields.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.pnlSecondFields.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.pnlSecondFields.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.pnlSecondFields.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSecondFields.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlSecondFields.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetString2(58220))));
            this.pnlSecondFields.IsExpand = false;
            this.pnlSecondFields.Name = StringTable.StringTable.GetString2(58256);
            this.pnlSecondFields.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.pnlSecondFields.Size = new System.Drawing.Size(286, 26);
            this.pnlSecondFields.TabIndex = 3;
            this.pnlSecondFields.Text = StringTable.StringTable.GetString2(58280);
            this.pnlSecondFields.ToolTipTextCloseIcon = null;
            this.pnlSecondFields.ToolTipTextExpandIconPanelCollapsed = null;
            this.pnlSecondFields.ToolTipTextExpandIconPanelExpanded = null;
            this.pnlSecondFields.Visible = false;
            this.pnlSecondFields.Word = StringTable.StringTable.GetString2(58280);
            // 
            // secondFieldChoices
            // 
            this.secondFieldChoices.CheckBoxes = true;
            this.secondFieldChoices.DefaultValue = new string[0];
            this.secondFieldChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondFieldChoices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.secondFieldChoices.Location = new System.Drawing.Point(1, 26);
            this.secondFieldChoices.Name = StringTable.StringTable.GetString2(58420);
            this.secondFieldChoices.OwnerDraw = true;
            this.secondFieldChoices.SaveInField = "";
            this.secondFieldChoices.Size = new System.Drawing.Size(284, 353);
            this.secondFieldChoices.TabIndex = 36;
            this.secondFieldChoices.UseCompatibleStateImageBehavior = false;
            this.secondFieldChoices.Value = "";
            this.secondFieldChoices.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.secondFieldChoices.View = System.Windows.Forms.View.Details;
            // 
            // OperationsTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 512);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.tabDesign);
            this.Controls.Add(this.lblDesign);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtSecondName);
            this.Controls.Add(this.cmbRule);
            this.Name = StringTable.StringTable.GetString2(736552);
            this.SaveInTable = StringTable.StringTable.GetString2(61224);
            this.Text = StringTable.StringTable.GetString2(736586);
            this.Word = StringTable.StringTable.GetString2(736586);
            this.FormLoaded += new System.EventHandler(this._OperationsTypes_FormLoaded);
            this.Controls.SetChildIndex(this.cmbRule, 0);
            this.Controls.SetChildIndex(this.txtSecondName, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.lblDesign, 0);
            this.Controls.SetChildIndex(this.tabDesign, 0);
            this.Controls.SetChildIndex(this.pnlOptions, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.pnlOptions.ResumeLayout(false);
            this.optionsList.ResumeLayout(false);
            this.pnlBills.ResumeLayout(false);
            this.pnlBills.PerformLayout();
            this.pnlAccounts.ResumeLayout(false);
            this.pnlAccounts.PerformLayout();
            this.pnlFields.ResumeLayout(false);
            this.pnlCategories.ResumeLayout(false);
            this.pnlCategories.PerformLayout();
            this.pnlSecondFields.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Methods

        public OperationsTypes()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it fills combos that InitializeComponent
            // creates.
            InitializeControls();

            SecurityType = global::SecurityType.ByAllow;
            // Adds a fixed numeric value of 7, named BillType, to ObjectsToSave alongside the
            // control values.
            ObjectsToSave.Add(new ObjectValue(ValueType.Number, "BillType", 7));
            // With an empty condition, UpdateTabs and LoadTabs fall back to "1=1", so TablesLink
            // rows are filtered by CurrentGuide alone.
            DataCondition = "";


            // A new record only clears the tabs, a loaded record clears and reloads them, and a
            // successful insert or update rewrites them.
            FormWillBeLoad += Form_FormWillBeLoad;
            DataRecordLoaded += Form_DataRecordLoaded;
            DataRecordNew += Form_DataRecordNew;
            DataUpdateSuccessfully += Form_DataUpdate;
            DataInsertedSuccessfully += Form_DataInsertedSuccessfully;

            // Design mode lets the user add tabs. NewTabAdded names each new button, and TabAdded
            // fills its group box with an editor.
            tabDesign.InDesign = true;
            tabDesign.CancelSetleft = false;
            tabDesign.NewTabTerm = "Operation.Designe";
            tabDesign.NewTabAdded += OnNewTapAdded;
            tabDesign.TabAdded += tabDesign_TabAdded;

            // Runs on every close, whether or not anything was saved.
            FormClosed += DirectServicesBillDataEntry_FormClosed;
        }

        private void InitializeControls()
        {
            // Gives the rule combo a value-0 item first, so index 0 is always a valid selection.
            cmbRule.AddItem(0,"بلا قاعدة");
            cmbRule.SelectedIndex = 0;
            // Fills both bill combos from the bills the user may insert as posted.
            Classes.TBReader tr = Classes.DatabaseValues.UserBills(PermissionsCommand.InsertPosted);
            string name = "";
            while (tr.Read())
            {
                // Picks the display name by language, with a fallback. For example, in the second
                // language with NameN empty the Name column is used; in the first language with
                // Name empty, NameN is used.
                name = ProgramLanguage.IsSecondLang ? (Functions.NoText(tr.GetString("NameN")) ? tr.GetString("Name") : tr.GetString("NameN")) : (Functions.NoText(tr.GetString("Name")) ? tr.GetString("NameN") : tr.GetString("Name"));
                cmbBill.AddItem(tr["ID"], name, (System.Drawing.Image)null);
                // Both combos get identical ID and name lists, so checking one item count covers
                // both.
                cmbSecondBill.AddItem(tr["ID"], name, (System.Drawing.Image)null);
            }
            // With no readable bills, both combos are left with no selection.
            if (cmbBill.Items.Count > 0)
            {
                cmbBill.SelectedIndex = 0;
                cmbSecondBill.SelectedIndex = 0;
            }

            cmbPriceTag.DisplayMemberIsTerm = true;
            // Loads IDs and names from PriceTags and selects ID 1.
            cmbPriceTag.LoadFromTable("PriceTags", "ID", "Name");
            cmbPriceTag.SetValue(1);

            cmbCurrency.DisplayMemberIsTerm = true;
            // Loads IDs and names from TypesofCurrency and selects ID 3. InitializeComponent sets
            // this combo's SaveInField to PriceType.
            cmbCurrency.LoadFromTable("TypesofCurrency", "ID", "Name");
            cmbCurrency.SetValue(3);

        }

        void DirectServicesBillDataEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            DatabaseOperations.LoadServicesBills();
        }

        /// <summary>
        /// Gives every new tab its editor. The cast to DsnObdavoGroupBox throws if the group box is
        /// of another type. LoadTabs depends on this handler, because it reads the tab's first
        /// child as a Details01Control.
        /// </summary>
        void tabDesign_TabAdded(Controls.Ribbon.ObdavoGroupBox eGroup)
        {
            Details01Control Control = new Details01Control();
            Control.PrepareMe();
            Control.GuideToggle = ((DsnObdavoGroupBox)eGroup).MyButtom;
            Control.TxName.Text = eGroup.Text;
            eGroup.Controls.Add(Control);
            Control.Dock = DockStyle.Fill;
        }

        private void OnNewTapAdded(Controls.Customize.SpToggleButton SpTab)
        {
            // A fresh GUID makes each tab name unique, and UpdateTabs stores that name as the
            // tab's ID in TablesLink.
            SpTab.Name = Guid.NewGuid().ToString();
        }

        private void Form_DataInsertedSuccessfully(object Obj, EventArgs e)
        {
            UpdateTabs();
        }

        private void Form_DataUpdate(object Obj, EventArgs e)
        {
            UpdateTabs();
        }

        private void Form_DataRecordNew(object Obj, EventArgs e)
        {
            ClearTabs();
        }

        /// <summary>
        /// Clears first, so tabs from the previously shown record don't pile up with the loaded
        /// ones.
        /// </summary>
        private void Form_DataRecordLoaded(object Obj, EventArgs e)
        {
            ClearTabs();
            LoadTabs();
        }

        void Form_FormWillBeLoad(object Obj, EventArgs e)
        {
        }

        private void _OperationsTypes_FormLoaded(object sender, EventArgs e)
        {
            // Expands the fields panel, which InitializeComponent creates collapsed.
            pnlFields.IsExpand = true;

            ChoicesOfCards01();
        }

        #region Tabs
        /// <summary>
        /// Keeps the first child of tabDesign and removes the rest from the end, so the remaining
        /// indexes never shift. It then drops every button and adds back the button for creating a
        /// new tab.
        /// </summary>
        private void ClearTabs()
        {
            while (tabDesign.Controls.Count > 1)
                tabDesign.Controls.RemoveAt(tabDesign.Controls.Count - 1);

            while (tabDesign.GetButtons.Count > 0)
                tabDesign.GetButtons.RemoveAt(tabDesign.GetButtons.Count - 1);

            tabDesign.AddNewTapButton();
        }

        private void UpdateTabs()
        {
            // Delete then reinsert: every TablesLink row for this CurrentGuide (and DataCondition)
            // is removed first, so tabs deleted in the UI disappear from the table. Quotes in
            // CurrentGuide are doubled before concatenation.
            Functions.ExcuteThis("DELETE FROM TablesLink WHERE " + (Functions.NoText(DataCondition) ? "1=1" : DataCondition) + " AND CurrentGuide='" + (CurrentGuide ?? "").Replace("'", "''") + "' ");
            // Only SpToggleButton entries become rows. A tab with no MyControl, or an empty one,
            // is written with a null editor.
            foreach (System.Windows.Forms.Control SpTab in tabDesign.GetButtons)
                if (SpTab is Controls.Customize.SpToggleButton)
                {
                    Details01Control Control = null;
                    if (((Controls.Customize.SpToggleButton)SpTab).MyControl != null)
                        if (((Controls.Customize.SpToggleButton)SpTab).MyControl.Controls.Count > 0)
                            Control = (Details01Control)((Controls.Customize.SpToggleButton)SpTab).MyControl.Controls[0];

                    InsertTabData(SpTab.Name, SpTab.Text, Control);
                }
        }

        private void InsertTabData(string ID, string Name, Details01Control Control)
        {
            // Used as the stored image text when the tab has no editor or no image.
            string Pic1 = "#IxrevelIcon#";
            if (Control != null && Control.ImageInput.Image != null)
                Pic1 = Functions.ConvertImageToString(Control.ImageInput.Image, true);

            // ID, CurrentGuide and Name have their single quotes doubled, while Pic1 is inserted
            // as produced. The string-table fragments supply the surrounding literal text.
            Functions.InsertValues("TablesLink", "ID,CurrentGuide,ColumnName,SectionName,SectionName2,Name,Color,InnerControl", string.Concat(new string[] { StringTable.StringTable.GetString2(1378), (ID ?? "").Replace("'", "''"), StringTable.StringTable.GetString2(3056), (CurrentGuide ?? "").Replace("'", "''"), StringTable.StringTable.GetString2(736958), (Name ?? "").Replace("'", "''"), StringTable.StringTable.GetString2(4984), Pic1 }));

            // Saves the tab's design only when its editor reports changes, keyed by the tab ID,
            // with the form name and the fixed code 301.
            if (Control != null && Control.DataChanged)
                CustomizeTools.QuickSave(new DesignMainValue(this.Name, 301, Control.TxName.Text, Control.CurrentControls), ID);
        }

        private void LoadTabs()
        {
            // Uses the same filter as the delete in UpdateTabs, so it reads back exactly the rows
            // that UpdateTabs writes.
            TBReader sql = Functions.GetTBReader("SELECT * FROM TablesLink WHERE " + (Functions.NoText(DataCondition) ? "1=1" : DataCondition) + " AND CurrentGuide='" + (CurrentGuide ?? "").Replace("'", "''") + "'",  DataAccessingType.Static);
            while (sql.Read())
            {
                // AddItem raises TabAdded, which puts the Details01Control at index 0 of
                // MyControl. The tab is given the row's ID and its SectionName2 caption.
                Details01Control Control = (Details01Control)tabDesign.AddItem(sql.GetString("ID"), sql.GetString("SectionName2"), null).MyControl.Controls[0];
                // Restores the tab image from the InnerControl column.
                Control.ImageInput.SetImage(Functions.CImage(sql["InnerControl"]));
            }
        }
        #endregion

        #region ChoicesOfCards
        private void ChoicesOfCards01()
        {
            // Each AddChoice takes a key, a display text and a default checked state. This first
            // item starts checked, and _XPLeft_ChoiceChanged keeps it checked.
            fieldChoices.AddChoice("LabelOperationNumberCell", "#LabelOperationNumberCell#", true);
            fieldChoices.AddChoice("LabelOperationDateCell", "LabelOperationDateCell", true);
            fieldChoices.AddChoice("LabelOperationTypeCell", "#LabelOperationTypeCell#", false);
            fieldChoices.AddChoice("LabelProductCell", "#LabelProductCell#", true);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(26258), StringTable.StringTable.GetString2(26258), true);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(22354), StringTable.StringTable.GetString2(61682), true);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(29954), StringTable.StringTable.GetString2(61816), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(30260), StringTable.StringTable.GetString2(61904), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(21970), StringTable.StringTable.GetString2(79260), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(22044), StringTable.StringTable.GetString2(79292), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(22000), StringTable.StringTable.GetString2(79324), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(22074), StringTable.StringTable.GetString2(79350), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(22024), StringTable.StringTable.GetString2(69944), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(22098), StringTable.StringTable.GetString2(79376), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(22416), StringTable.StringTable.GetString2(34040), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(29916), StringTable.StringTable.GetString2(31742), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(11838), StringTable.StringTable.GetString2(79440), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(30344), StringTable.StringTable.GetString2(79472), false);
            fieldChoices.AddChoices(StringTable.StringTable.GetString2(79488));
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(61854), StringTable.StringTable.GetString2(61878), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(30284), StringTable.StringTable.GetString2(79554), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(30260), StringTable.StringTable.GetString2(61904), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(79586), StringTable.StringTable.GetString2(19254), true);

            // Attached partway through the list, so every AddChoice call below runs with the
            // handler already in place.
            fieldChoices.ItemChecked += _XPLeft_ChoiceChanged;

            fieldChoices.AddChoice(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), true);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(60344), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(60188), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(60032), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(59876), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(59720), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(61976), StringTable.StringTable.GetString2(61976), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(62002), StringTable.StringTable.GetString2(62002), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(62028), StringTable.StringTable.GetString2(62028), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(62054), StringTable.StringTable.GetString2(62054), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(62080), StringTable.StringTable.GetString2(62080), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(30376), StringTable.StringTable.GetString2(79622), false);
            fieldChoices.AddChoice(StringTable.StringTable.GetString2(62152), StringTable.StringTable.GetString2(62152), false);

            // Only the handler is attached here. No items are added to secondFieldChoices in this
            // method.
            secondFieldChoices.ItemChecked += _XPLeft3_ChoiceChanged;
            
        }

        /// <summary>
        /// Reentrancy guard: unchecking a partner item raises ItemChecked again, and this flag
        /// makes that nested call return at once.
        /// </summary>
        bool Working = false;
        /// <summary>
        /// Makes two pairs of items mutually exclusive: checking either item of a pair unchecks the
        /// other.
        /// </summary>
        void _XPLeft3_ChoiceChanged(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            if (Working)
            {
                return;
            }
            Working = true;

            string RealName = e.Item.Name;
            if (RealName == StringTable.StringTable.GetString2(24890))
            {
                // Indexes the partner directly, so that item must exist in the list.
                if (e.Item.Checked)
                    secondFieldChoices[StringTable.StringTable.GetString2(23496)].Checked = false;
            }
            else if (RealName == StringTable.StringTable.GetString2(23496))
            {
                // Looks up the partner first, so a list without that item doesn't throw.
                if (e.Item.Checked)
                    if (secondFieldChoices.Items.IndexOfKey(StringTable.StringTable.GetString2(24890)) > -1)
                        secondFieldChoices[StringTable.StringTable.GetString2(24890)].Checked = false;
            }
            else if (RealName == StringTable.StringTable.GetString2(24930))
            {
                if (e.Item.Checked)
                    secondFieldChoices[StringTable.StringTable.GetString2(23532)].Checked = false;
            }
            else if (RealName == StringTable.StringTable.GetString2(23532))
            {
                // Same existence check as above, for the second pair.
                if (e.Item.Checked)
                    if (secondFieldChoices.Items.IndexOfKey(StringTable.StringTable.GetString2(24930)) > -1)
                        secondFieldChoices[StringTable.StringTable.GetString2(24930)].Checked = false;
            }


            // Cleared only on this path. An exception in the branches above would leave it set and
            // block every later call.
            Working = false;
        }

        void _XPLeft_ChoiceChanged(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Runs on any check change, so LabelOperationNumberCell can never stay unchecked.
            // Setting it when it is already checked causes no change.
            fieldChoices.Items["LabelOperationNumberCell"].Checked = true;
        }

        #endregion

        #endregion
    }
}
