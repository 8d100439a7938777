/*
 * Runs a data-entry form over the "Bonds" data source, where each input control writes to the
 * column named in its SaveInField. The constructor builds the designed controls, adds a hidden
 * DefineFields button and a CompleteTree inside an extra expando, and wires the save and display
 * events. FormLoaded fills the choice lists and combo tables once. Each shown record resets
 * FieldResult, reloads the tree and recomputes one payment-rule item. BondTypID changes rebuild
 * the type-dependent items in GetDueTypes and PayRule. After an insert or update, a SQL statement
 * runs for CurrentGuide and the tree is saved; after an update only, FieldResult is saved too.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Tools {
    /// <summary>
    /// Form class that inherits record navigation, the CurrentGuide key, InShowRecord and the save
    /// events from FormDataEntry, and adds bond-specific rules around type selection and payment
    /// options.
    /// </summary>
    public class BondsManagmentOLD : FormDataEntry {
        /// <summary>
        /// Component container released in Dispose; the constructor sets it to null after
        /// InitializeComponent, so Dispose then skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Left-docked explorer panel that holds the three checkbox expandos and the tree expando
        /// added in CreateTheRestControls.
        /// </summary>
        private Dalratra.Controls.Explorer.ObdavoUnderControl obdavoUnderControl1;
        /// <summary>
        /// Checkbox list whose fixed items come from SetMethodValues and whose type-specific items
        /// are added and removed by BondTypID_SelectedIndexChanged.
        /// </summary>
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls GetDueTypes;
        /// <summary>
        /// Checkbox list that gets three fixed items in SetMethodValues and saves to the
        /// DueRulesIDs column.
        /// </summary>
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls DueRules;
        /// <summary>
        /// Checkbox list with an empty SaveInField; the presence of one of its items is managed by
        /// PaymentRules.
        /// </summary>
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls PayRule;
        private EnterTextData NumRyal;
        /// <summary>
        /// Required, unique entry saved to the BondID column; NumRyal beside it is unique but
        /// optional and saves to BondNO.
        /// </summary>
        private EnterTextData Number;
        private EnterBySearch Currency;
        /// <summary>
        /// Search control saved to the BondMethodID column that searches the BondMethods table,
        /// despite its name.
        /// </summary>
        private EnterBySearch Currency1;
        /// <summary>
        /// Enables DefineTitle and decides whether the two title fields are required; see
        /// HasDues_CheckedChanged.
        /// </summary>
        private EnterCheckBoxData HasDues;
        private ObdavoGroupBox DefineTitle;
        private EnterTextData TitleEn;
        private EnterTextData TitleAr;
        /// <summary>
        /// Combo bound to a table with values 0 to 4; its value 2, 3 or 4 selects which extra items
        /// GetDueTypes and PayRule carry.
        /// </summary>
        private EnterComboData BondTypID;
        /// <summary>
        /// Hidden at design time; it becomes visible only when BondTypID is 2 and a specific
        /// PayRule item is unchecked.
        /// </summary>
        private EnterComboData BondMethodID;
        private EnterBySearch Branch;
        private EnterBySearch AccountCenter;
        private EnterBySearch CenterCost;
        private EnterBySearch BondsTransferDepart;
        private EnterBySearch ContraAccount;
        private EnterBySearch Account;
        /// <summary>
        /// Search control whose SearchSource and Value are set per record in
        /// FrmBondsCRP_RecordShown.
        /// </summary>
        private EnterBySearch BondCode;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, and shown only while an
        /// existing record is displayed.
        /// </summary>
        private Elegant.Ui.Button DefineFields;
        /// <summary>
        /// Assigned only in CreateTheRestControls, so any handler that uses it relies on the
        /// constructor having run that method.
        /// </summary>
        private CompleteTree CompleteTree1;
        /// <summary>
        /// Column-definition result that is reset on every shown record and replaced only when the
        /// field editor dialog returns BoolValue true.
        /// </summary>
        private BoolAnd5StringsInt FieldResult;

        /// <summary>
        /// Releases the container when disposing and then lets the base form release the inherited
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and positions every designed control and binds each one to a column through
        /// SaveInField. Each SetChildIndex call with index 0 moves that control to the front, so
        /// the last one set ends up topmost. Account, ContraAccount, BondsTransferDepart,
        /// CenterCost and AccountCenter all search the same AccountCenters query. The method also
        /// sets MyDataSource to "Bonds" and hooks the HasDues, BondTypID, FormClosed, Load,
        /// DataRecordNew and FormLoaded handlers.
        /// </summary>
        private void InitializeComponent() {
            this.obdavoUnderControl1 = new Dalratra.Controls.Explorer.ObdavoUnderControl();
            this.GetDueTypes = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.DueRules = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.PayRule = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.NumRyal = new Dalratra.Controls.EnterData.EnterTextData();
            this.Number = new Dalratra.Controls.EnterData.EnterTextData();
            this.Currency = new Dalratra.Controls.EnterData.EnterBySearch();
            this.Currency1 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.HasDues = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.DefineTitle = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.TitleEn = new Dalratra.Controls.EnterData.EnterTextData();
            this.TitleAr = new Dalratra.Controls.EnterData.EnterTextData();
            this.BondTypID = new Dalratra.Controls.EnterData.EnterComboData();
            this.BondMethodID = new Dalratra.Controls.EnterData.EnterComboData();
            this.Branch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.AccountCenter = new Dalratra.Controls.EnterData.EnterBySearch();
            this.CenterCost = new Dalratra.Controls.EnterData.EnterBySearch();
            this.BondsTransferDepart = new Dalratra.Controls.EnterData.EnterBySearch();
            this.ContraAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.Account = new Dalratra.Controls.EnterData.EnterBySearch();
            this.BondCode = new Dalratra.Controls.EnterData.EnterBySearch();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl1)).BeginInit();
            this.obdavoUnderControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GetDueTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DueRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PayRule)).BeginInit();
            this.DefineTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.BondCode);
            this.obdavoPanel1.Controls.Add(this.AccountCenter);
            this.obdavoPanel1.Controls.Add(this.CenterCost);
            this.obdavoPanel1.Controls.Add(this.BondsTransferDepart);
            this.obdavoPanel1.Controls.Add(this.ContraAccount);
            this.obdavoPanel1.Controls.Add(this.Account);
            this.obdavoPanel1.Controls.Add(this.Branch);
            this.obdavoPanel1.Controls.Add(this.BondMethodID);
            this.obdavoPanel1.Controls.Add(this.BondTypID);
            this.obdavoPanel1.Controls.Add(this.DefineTitle);
            this.obdavoPanel1.Controls.Add(this.HasDues);
            this.obdavoPanel1.Controls.Add(this.Currency1);
            this.obdavoPanel1.Controls.Add(this.Currency);
            this.obdavoPanel1.Controls.Add(this.NumRyal);
            this.obdavoPanel1.Controls.Add(this.Number);
            this.obdavoPanel1.Controls.Add(this.obdavoUnderControl1);
            this.obdavoPanel1.Size = new System.Drawing.Size(696, 476);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.obdavoUnderControl1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.Number, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.NumRyal, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.Currency, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.Currency1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.HasDues, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.DefineTitle, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.BondTypID, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.BondMethodID, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.Branch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.Account, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ContraAccount, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.BondsTransferDepart, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.CenterCost, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.AccountCenter, 0);
            // 
            // obdavoUnderControl1
            // 
            this.obdavoUnderControl1.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.obdavoUnderControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.obdavoUnderControl1.Expandos.AddRange(new XPExplorerBar.Expando[] { this.GetDueTypes, this.DueRules, this.PayRule });
            this.obdavoUnderControl1.Location = new System.Drawing.Point(0, 0);
            this.obdavoUnderControl1.Name = "obdavoUnderControl1";
            this.obdavoUnderControl1.Size = new System.Drawing.Size(210, 476);
            this.obdavoUnderControl1.TabIndex = 12;
            this.obdavoUnderControl1.Text = "obdavoUnderControl1";
            // 
            // BondCode
            // 
            this.BondCode.AlwaysSearch = false;
            this.BondCode.AutoSave = true;
            this.BondCode.AutoSetButtonLeft = true;
            this.BondCode.ClearOnNew = true;
            this.BondCode.DefaultKey = "";
            PropertySetter.Apply(this.BondCode, StringLookup.StringPool.GetString2(645562), PropertySetter.Id);
            this.BondCode.IsNeeded = false;
            PropertySetter.Apply(this.BondCode, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            PropertySetter.Apply(this.BondCode, StringLookup.StringPool.GetString2(645638), PropertySetter.LabelText);
            this.BondCode.Location = new System.Drawing.Point(233, 344);
            this.BondCode.Name = StringLookup.StringPool.GetString2(61156);
            this.BondCode.OrderByColumn = "";
            this.BondCode.RelatedLabel = null;
            this.BondCode.ReturnFields = "Name";
            this.BondCode.SaveInField = "BondsReasonID";
            this.BondCode.SearchFor = SearchControlType.Others;
            this.BondCode.SearchIDField = StringLookup.StringPool.GetString2(6330);
            this.BondCode.SearchinFields = "Name";
            this.BondCode.SearchSource = "";
            this.BondCode.Size = new System.Drawing.Size(302, 22);
            this.BondCode.TabIndex = 28;
            IntPropertySetter.Apply(this.BondCode, 150, IntPropertySetter.TextEditorWidth);
            this.BondCode.Value = "";
            this.BondCode.Word = StringLookup.StringPool.GetString2(61116);
            // 
            // GetDueTypes
            // 
            this.GetDueTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GetDueTypes.Animate = true;
            this.GetDueTypes.AutoLayout = true;
            this.GetDueTypes.DefaultValue = new string[0];
            this.GetDueTypes.ExpandedHeight = 275;
            this.GetDueTypes.Font = new System.Drawing.Font("Arial", 8.25F);
            this.GetDueTypes.Location = new System.Drawing.Point(12, 12);
            this.GetDueTypes.Name = "GetDueTypes";
            this.GetDueTypes.SaveInField = StringLookup.StringPool.GetString2(58064);
            this.GetDueTypes.Size = new System.Drawing.Size(186, 23);
            this.GetDueTypes.TabIndex = 2;
            this.GetDueTypes.Text = StringLookup.StringPool.GetString2(644034);
            this.GetDueTypes.Value = "";
            this.GetDueTypes.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.GetDueTypes.Word = StringLookup.StringPool.GetString2(645698);
            // 
            // DueRules
            // 
            this.DueRules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DueRules.Animate = true;
            this.DueRules.AutoLayout = true;
            this.DueRules.DefaultValue = new string[0];
            this.DueRules.ExpandedHeight = 275;
            this.DueRules.Font = new System.Drawing.Font("Arial", 8.25F);
            this.DueRules.Location = new System.Drawing.Point(12, 47);
            this.DueRules.Name = "DueRules";
            this.DueRules.SaveInField = "DueRulesIDs";
            this.DueRules.Size = new System.Drawing.Size(186, 23);
            this.DueRules.TabIndex = 3;
            this.DueRules.Text = StringLookup.StringPool.GetString2(644034);
            this.DueRules.Value = "";
            this.DueRules.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.DueRules.Word = StringLookup.StringPool.GetString2(645750);
            // 
            // PayRule
            // 
            this.PayRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PayRule.Animate = true;
            this.PayRule.AutoLayout = true;
            this.PayRule.DefaultValue = new string[0];
            this.PayRule.ExpandedHeight = 275;
            this.PayRule.Font = new System.Drawing.Font("Arial", 8.25F);
            this.PayRule.Location = new System.Drawing.Point(12, 82);
            this.PayRule.Name = "PayRule";
            this.PayRule.SaveInField = "";
            this.PayRule.Size = new System.Drawing.Size(186, 23);
            this.PayRule.TabIndex = 4;
            this.PayRule.Text = StringLookup.StringPool.GetString2(644088);
            this.PayRule.Value = "";
            this.PayRule.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.PayRule.Word = StringLookup.StringPool.GetString2(70482);
            // 
            // NumRyal
            // 
            this.NumRyal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NumRyal.CaptionLenght = 18;
            this.NumRyal.CaptionWidth = 125;
            PropertySetter.Apply(this.NumRyal, StringLookup.StringPool.GetString2(645822), PropertySetter.Id);
            this.NumRyal.IsNeeded = false;
            this.NumRyal.IsUnique = true;
            PropertySetter.Apply(this.NumRyal, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.NumRyal.Location = new System.Drawing.Point(234, 68);
            this.NumRyal.MaxLength = 256;
            this.NumRyal.MinimumSize = new System.Drawing.Size(100, 21);
            this.NumRyal.MinLength = 0;
            this.NumRyal.Name = "NumRyal";
            this.NumRyal.PassChar = '\0';
            this.NumRyal.RelatedLabel = null;
            this.NumRyal.SaveInField = "BondNO";
            this.NumRyal.Size = new System.Drawing.Size(428, 21);
            this.NumRyal.TabIndex = 1;
            this.NumRyal.Text = "NumRyal";
            IntPropertySetter.Apply(this.NumRyal, 311, IntPropertySetter.TextEditorWidth);
            this.NumRyal.Value = "NumRyal";
            this.NumRyal.Word = StringLookup.StringPool.GetString2(645898);
            // 
            // Number
            // 
            this.Number.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Number.CaptionLenght = 18;
            this.Number.CaptionWidth = 125;
            PropertySetter.Apply(this.Number, StringLookup.StringPool.GetString2(645932), PropertySetter.Id);
            this.Number.IsNeeded = true;
            this.Number.IsUnique = true;
            PropertySetter.Apply(this.Number, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.Number.Location = new System.Drawing.Point(234, 40);
            this.Number.MaxLength = 256;
            this.Number.MinimumSize = new System.Drawing.Size(100, 21);
            this.Number.MinLength = 0;
            this.Number.Name = "Number";
            this.Number.PassChar = '\0';
            this.Number.RelatedLabel = null;
            this.Number.SaveInField = "BondID";
            this.Number.Size = new System.Drawing.Size(428, 21);
            this.Number.TabIndex = 0;
            this.Number.Text = "Number";
            IntPropertySetter.Apply(this.Number, 311, IntPropertySetter.TextEditorWidth);
            this.Number.Value = "Number";
            this.Number.Word = StringLookup.StringPool.GetString2(646008);
            // 
            // Currency
            // 
            this.Currency.AlwaysSearch = false;
            this.Currency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Currency.AutoSave = true;
            this.Currency.AutoSetButtonLeft = true;
            this.Currency.ClearOnNew = true;
            this.Currency.DefaultKey = "";
            PropertySetter.Apply(this.Currency, StringLookup.StringPool.GetString2(646030), PropertySetter.Id);
            this.Currency.IsNeeded = true;
            PropertySetter.Apply(this.Currency, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.Currency.Location = new System.Drawing.Point(234, 150);
            this.Currency.MaxLength = 256;
            this.Currency.Name = "Currency";
            this.Currency.OrderByColumn = "";
            this.Currency.RelatedLabel = null;
            this.Currency.ReturnFields = "Name";
            this.Currency.SaveInField = "CurrencyID";
            this.Currency.SearchFor = SearchControlType.Currencies;
            this.Currency.SearchIDField = StringLookup.StringPool.GetString2(6330);
            this.Currency.SearchinFields = "Name";
            this.Currency.SearchSource = "SELECT Currencies.CurrencyID, Currencies.Name FROM Currencies WHERE @Searchcolum" +
                "n LIKE \'%@StringToSearch%\' ORDER BY";
            this.Currency.Size = new System.Drawing.Size(265, 21);
            this.Currency.TabIndex = 3;
            IntPropertySetter.Apply(this.Currency, 161, IntPropertySetter.TextEditorWidth);
            this.Currency.Value = "";
            this.Currency.Word = StringLookup.StringPool.GetString2(59092);
            // 
            // Currency1
            // 
            this.Currency1.AlwaysSearch = false;
            this.Currency1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Currency1.AutoSave = true;
            this.Currency1.AutoSetButtonLeft = true;
            this.Currency1.ClearOnNew = true;
            this.Currency1.DefaultKey = "";
            PropertySetter.Apply(this.Currency1, StringLookup.StringPool.GetString2(646106), PropertySetter.Id);
            this.Currency1.IsNeeded = false;
            PropertySetter.Apply(this.Currency1, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.Currency1.Location = new System.Drawing.Point(234, 96);
            this.Currency1.MaxLength = 256;
            this.Currency1.Name = "Currency1";
            this.Currency1.OrderByColumn = "";
            this.Currency1.RelatedLabel = null;
            this.Currency1.ReturnFields = "MethodNameAr";
            this.Currency1.SaveInField = "BondMethodID";
            this.Currency1.SearchFor = SearchControlType.None;
            this.Currency1.SearchIDField = StringLookup.StringPool.GetString2(6330);
            this.Currency1.SearchinFields = "MethodNameAr";
            this.Currency1.SearchSource = "SELECT BondMethods.BondMethodID, BondMethods.MethodNameAr, BondMethods.MethodName" +
                "En FROM BondMethods WHERE @Searchcolumn LIKE \'%@StringToSearch%\' ORDER BY";
            this.Currency1.Size = new System.Drawing.Size(428, 21);
            this.Currency1.TabIndex = 2;
            IntPropertySetter.Apply(this.Currency1, 311, IntPropertySetter.TextEditorWidth);
            this.Currency1.Value = "";
            this.Currency1.Word = StringLookup.StringPool.GetString2(55058);
            // 
            // HasDues
            // 
            this.HasDues.CommandKey = "";
            this.HasDues.DefaultValue = false;
            PropertySetter.Apply(this.HasDues, StringLookup.StringPool.GetString2(646214), PropertySetter.Id);
            this.HasDues.Location = new System.Drawing.Point(233, 382);
            this.HasDues.Name = "HasDues";
            this.HasDues.SaveInField = "HasDues";
            this.HasDues.Size = new System.Drawing.Size(91, 76);
            this.HasDues.TabIndex = 4;
            this.HasDues.Text = StringLookup.StringPool.GetString2(646310);
            this.HasDues.Value = 0;
            this.HasDues.Word = StringLookup.StringPool.GetString2(646310);
            this.HasDues.CheckedChanged += new System.EventHandler(this.HasDues_CheckedChanged);
            // 
            // DefineTitle
            // 
            LayoutSetter.AddControl(this.DefineTitle, AlignmentReader.LookupSetting(AlignmentReader.AnchorValue), LayoutSetter.Slot01);
            this.DefineTitle.Controls.Add(this.TitleEn);
            this.DefineTitle.Controls.Add(this.TitleAr);
            this.DefineTitle.Enabled = false;
            this.DefineTitle.Location = new System.Drawing.Point(327, 380);
            this.DefineTitle.Name = StringLookup.StringPool.GetString2(646332);
            this.DefineTitle.ReplasmentLabel = "";
            this.DefineTitle.Size = new System.Drawing.Size(357, 78);
            this.DefineTitle.TabIndex = 11;
            this.DefineTitle.UnderlineLabel = false;
            this.DefineTitle.Word = "";
            // 
            // TitleEn
            // 
            this.TitleEn.CaptionLenght = 18;
            this.TitleEn.CaptionWidth = 125;
            PropertySetter.Apply(this.TitleEn, StringLookup.StringPool.GetString2(646348), PropertySetter.Id);
            this.TitleEn.IsNeeded = false;
            this.TitleEn.IsUnique = false;
            PropertySetter.Apply(this.TitleEn, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.TitleEn.Location = new System.Drawing.Point(25, 46);
            this.TitleEn.MaxLength = 256;
            this.TitleEn.MinimumSize = new System.Drawing.Size(100, 21);
            this.TitleEn.MinLength = 0;
            this.TitleEn.Name = "TitleEn";
            this.TitleEn.PassChar = '\0';
            this.TitleEn.RelatedLabel = null;
            this.TitleEn.SaveInField = "Body";
            this.TitleEn.Size = new System.Drawing.Size(314, 21);
            this.TitleEn.TabIndex = 1;
            this.TitleEn.Text = "Body";
            IntPropertySetter.Apply(this.TitleEn, 308, IntPropertySetter.TextEditorWidth);
            this.TitleEn.Value = "Body";
            this.TitleEn.Word = StringLookup.StringPool.GetString2(12514);
            // 
            // TitleAr
            // 
            this.TitleAr.CaptionLenght = 18;
            this.TitleAr.CaptionWidth = 125;
            PropertySetter.Apply(this.TitleAr, StringLookup.StringPool.GetString2(646460), PropertySetter.Id);
            this.TitleAr.IsNeeded = false;
            this.TitleAr.IsUnique = false;
            PropertySetter.Apply(this.TitleAr, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.TitleAr.Location = new System.Drawing.Point(25, 16);
            this.TitleAr.MaxLength = 256;
            this.TitleAr.MinimumSize = new System.Drawing.Size(100, 21);
            this.TitleAr.MinLength = 0;
            this.TitleAr.Name = "TitleAr";
            this.TitleAr.PassChar = '\0';
            this.TitleAr.RelatedLabel = null;
            this.TitleAr.SaveInField = "Title";
            this.TitleAr.Size = new System.Drawing.Size(314, 21);
            this.TitleAr.TabIndex = 0;
            this.TitleAr.Text = "Title";
            IntPropertySetter.Apply(this.TitleAr, 308, IntPropertySetter.TextEditorWidth);
            this.TitleAr.Value = "Title";
            this.TitleAr.Word = StringLookup.StringPool.GetString2(12478);
            // 
            // BondTypID
            // 
            this.BondTypID.DrawMode = System.Windows.Forms.DrawMode.Normal;
            BooleanPropertySetter.Apply(this.BondTypID, false, BooleanPropertySetter.DroppedDown);
            BooleanPropertySetter.Apply(this.BondTypID, false, BooleanPropertySetter.Editable);
            this.BondTypID.DataSource = null;
            PropertySetter.Apply(this.BondTypID, "", PropertySetter.FormatString);
            BooleanPropertySetter.Apply(this.BondTypID, false, BooleanPropertySetter.FormattingEnabled);
            PropertySetter.Apply(this.BondTypID, StringLookup.StringPool.GetString2(646570), PropertySetter.Id);
            this.BondTypID.IsNeeded = false;
            PropertySetter.Apply(this.BondTypID, StringLookup.StringPool.GetString2(50304), PropertySetter.KeyTip);
            this.BondTypID.LoadFromTable = "";
            this.BondTypID.Location = new System.Drawing.Point(258, 177);
            this.BondTypID.MinimumSize = new System.Drawing.Size(150, 21);
            this.BondTypID.Name = "BondTypID";
            this.BondTypID.SaveInField = "BondTypID";
            this.BondTypID.Size = new System.Drawing.Size(213, 21);
            this.BondTypID.Sorted = false;
            this.BondTypID.TabIndex = 24;
            this.BondTypID.TermValueMember = "";
            IntPropertySetter.Apply(this.BondTypID, 83, IntPropertySetter.TextEditorWidth);
            this.BondTypID.ValueText = "";
            this.BondTypID.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.BondTypID.Word = StringLookup.StringPool.GetString2(59450);
            this.BondTypID.SelectedIndexChanged += new System.EventHandler(this.BondTypID_SelectedIndexChanged);
            // 
            // BondMethodID
            // 
            this.BondMethodID.DrawMode = System.Windows.Forms.DrawMode.Normal;
            BooleanPropertySetter.Apply(this.BondMethodID, false, BooleanPropertySetter.DroppedDown);
            BooleanPropertySetter.Apply(this.BondMethodID, false, BooleanPropertySetter.Editable);
            this.BondMethodID.DataSource = null;
            PropertySetter.Apply(this.BondMethodID, "", PropertySetter.FormatString);
            BooleanPropertySetter.Apply(this.BondMethodID, false, BooleanPropertySetter.FormattingEnabled);
            PropertySetter.Apply(this.BondMethodID, StringLookup.StringPool.GetString2(646692), PropertySetter.Id);
            this.BondMethodID.IsNeeded = true;
            PropertySetter.Apply(this.BondMethodID, StringLookup.StringPool.GetString2(50304), PropertySetter.KeyTip);
            this.BondMethodID.LoadFromTable = "";
            this.BondMethodID.Location = new System.Drawing.Point(482, 177);
            this.BondMethodID.MinimumSize = new System.Drawing.Size(150, 21);
            this.BondMethodID.Name = "BondMethodID";
            this.BondMethodID.SaveInField = StringLookup.StringPool.GetString2(24494);
            this.BondMethodID.Size = new System.Drawing.Size(204, 21);
            this.BondMethodID.Sorted = false;
            this.BondMethodID.TabIndex = 35;
            this.BondMethodID.TermValueMember = "";
            IntPropertySetter.Apply(this.BondMethodID, 98, IntPropertySetter.TextEditorWidth);
            this.BondMethodID.ValueText = "";
            this.BondMethodID.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.BondMethodID.Visible = false;
            this.BondMethodID.Word = StringLookup.StringPool.GetString2(646768);
            // 
            // Branch
            // 
            this.Branch.AlwaysSearch = false;
            this.Branch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Branch.AutoSave = true;
            this.Branch.AutoSetButtonLeft = true;
            this.Branch.ClearOnNew = true;
            this.Branch.DefaultKey = "";
            PropertySetter.Apply(this.Branch, StringLookup.StringPool.GetString2(646792), PropertySetter.Id);
            this.Branch.IsNeeded = false;
            PropertySetter.Apply(this.Branch, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.Branch.Location = new System.Drawing.Point(234, 123);
            this.Branch.MaximumSize = new System.Drawing.Size(300, 21);
            this.Branch.MaxLength = 256;
            this.Branch.Name = "Branch";
            this.Branch.OrderByColumn = "";
            this.Branch.RelatedLabel = null;
            this.Branch.ReturnFields = "BranchNameArEn";
            this.Branch.SaveInField = StringLookup.StringPool.GetString2(24494);
            this.Branch.SearchFor = SearchControlType.CostCenters;
            this.Branch.SearchIDField = StringLookup.StringPool.GetString2(6330);
            this.Branch.SearchinFields = "BranchNameArEn";
            this.Branch.SearchSource = "SELECT Branches.[BranchID], Branches.[BranchNameAr] & \' \' & Branches.[BranchName" +
                "En] FROM Branches WHERE @Searchcolumn LIKE \'%@StringToSearch%\'";
            this.Branch.Size = new System.Drawing.Size(300, 21);
            this.Branch.TabIndex = 36;
            IntPropertySetter.Apply(this.Branch, 294, IntPropertySetter.TextEditorWidth);
            this.Branch.Value = "";
            this.Branch.Word = StringLookup.StringPool.GetString2(54770);
            // 
            // AccountCenter
            // 
            this.AccountCenter.AlwaysSearch = false;
            this.AccountCenter.AutoSave = true;
            this.AccountCenter.AutoSetButtonLeft = true;
            this.AccountCenter.ClearOnNew = true;
            this.AccountCenter.DefaultKey = "";
            PropertySetter.Apply(this.AccountCenter, StringLookup.StringPool.GetString2(646868), PropertySetter.Id);
            this.AccountCenter.IsNeeded = false;
            PropertySetter.Apply(this.AccountCenter, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.AccountCenter.Location = new System.Drawing.Point(233, 318);
            this.AccountCenter.MaxLength = 256;
            this.AccountCenter.Name = "AccountCenter";
            this.AccountCenter.OrderByColumn = "SortName";
            this.AccountCenter.RelatedLabel = null;
            this.AccountCenter.ReturnFields = "Name";
            this.AccountCenter.SaveInField = "AccountCenterID";
            this.AccountCenter.SearchFor = SearchControlType.Others;
            this.AccountCenter.SearchIDField = StringLookup.StringPool.GetString2(6330);
            this.AccountCenter.SearchinFields = "Name";
            this.AccountCenter.SearchSource = "SELECT AccountCenters.AccountCenterID, AccountCenters.Name FROM AccountCenters " +
                "WHERE ((@Searchcolumn) LIKE (\'%@StringToSearch%\')) AND (AccountCenters.LevelID=" +
                "@intable(AccountCenters.AccountCenterID))";
            this.AccountCenter.Size = new System.Drawing.Size(302, 21);
            this.AccountCenter.TabIndex = 40;
            IntPropertySetter.Apply(this.AccountCenter, 185, IntPropertySetter.TextEditorWidth);
            this.AccountCenter.Value = "";
            this.AccountCenter.Word = StringLookup.StringPool.GetString2(502394);
            // 
            // CenterCost
            // 
            this.CenterCost.AlwaysSearch = false;
            this.CenterCost.AutoSave = true;
            this.CenterCost.AutoSetButtonLeft = true;
            this.CenterCost.ClearOnNew = true;
            this.CenterCost.DefaultKey = "";
            PropertySetter.Apply(this.CenterCost, StringLookup.StringPool.GetString2(646994), PropertySetter.Id);
            this.CenterCost.IsNeeded = false;
            PropertySetter.Apply(this.CenterCost, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.CenterCost.Location = new System.Drawing.Point(233, 290);
            this.CenterCost.MaxLength = 256;
            this.CenterCost.Name = "CenterCost";
            this.CenterCost.OrderByColumn = "SortName";
            this.CenterCost.RelatedLabel = null;
            this.CenterCost.ReturnFields = "Name";
            this.CenterCost.SaveInField = "CenterCostID";
            this.CenterCost.SearchFor = SearchControlType.Others;
            this.CenterCost.SearchIDField = StringLookup.StringPool.GetString2(6330);
            this.CenterCost.SearchinFields = "Name";
            this.CenterCost.SearchSource = "SELECT AccountCenters.AccountCenterID, AccountCenters.Name FROM AccountCenters " +
                "WHERE ((@Searchcolumn) LIKE (\'%@StringToSearch%\')) AND (AccountCenters.LevelID=" +
                "@intable(AccountCenters.AccountCenterID))";
            this.CenterCost.Size = new System.Drawing.Size(302, 21);
            this.CenterCost.TabIndex = 41;
            IntPropertySetter.Apply(this.CenterCost, 185, IntPropertySetter.TextEditorWidth);
            this.CenterCost.Value = "";
            this.CenterCost.Word = StringLookup.StringPool.GetString2(502218);
            // 
            // BondsTransferDepart
            // 
            this.BondsTransferDepart.AlwaysSearch = false;
            this.BondsTransferDepart.AutoSave = true;
            this.BondsTransferDepart.AutoSetButtonLeft = true;
            this.BondsTransferDepart.ClearOnNew = true;
            this.BondsTransferDepart.DefaultKey = "";
            PropertySetter.Apply(this.BondsTransferDepart, StringLookup.StringPool.GetString2(647104), PropertySetter.Id);
            this.BondsTransferDepart.IsNeeded = false;
            PropertySetter.Apply(this.BondsTransferDepart, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.BondsTransferDepart.Location = new System.Drawing.Point(233, 262);
            this.BondsTransferDepart.MaxLength = 256;
            this.BondsTransferDepart.Name = "BondsTransferDepart";
            this.BondsTransferDepart.OrderByColumn = "SortName";
            this.BondsTransferDepart.RelatedLabel = null;
            this.BondsTransferDepart.ReturnFields = "Name";
            this.BondsTransferDepart.SaveInField = "BondsTransferDepart";
            this.BondsTransferDepart.SearchFor = SearchControlType.Others;
            this.BondsTransferDepart.SearchIDField = StringLookup.StringPool.GetString2(6330);
            this.BondsTransferDepart.SearchinFields = "Name";
            this.BondsTransferDepart.SearchSource = "SELECT AccountCenters.AccountCenterID, AccountCenters.Name FROM AccountCenters " +
                "WHERE ((@Searchcolumn) LIKE (\'%@StringToSearch%\')) AND (AccountCenters.LevelID=" +
                "@intable(AccountCenters.AccountCenterID))";
            this.BondsTransferDepart.Size = new System.Drawing.Size(302, 21);
            this.BondsTransferDepart.TabIndex = 39;
            IntPropertySetter.Apply(this.BondsTransferDepart, 185, IntPropertySetter.TextEditorWidth);
            this.BondsTransferDepart.Value = "";
            this.BondsTransferDepart.Word = StringLookup.StringPool.GetString2(249654);
            // 
            // ContraAccount
            // 
            this.ContraAccount.AlwaysSearch = false;
            this.ContraAccount.AutoSave = true;
            this.ContraAccount.AutoSetButtonLeft = true;
            this.ContraAccount.ClearOnNew = true;
            this.ContraAccount.DefaultKey = "";
            PropertySetter.Apply(this.ContraAccount, StringLookup.StringPool.GetString2(647214), PropertySetter.Id);
            this.ContraAccount.IsNeeded = false;
            PropertySetter.Apply(this.ContraAccount, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.ContraAccount.Location = new System.Drawing.Point(233, 234);
            this.ContraAccount.MaxLength = 256;
            this.ContraAccount.Name = "ContraAccount";
            this.ContraAccount.OrderByColumn = "SortName";
            this.ContraAccount.RelatedLabel = null;
            this.ContraAccount.ReturnFields = "Name";
            this.ContraAccount.SaveInField = "ContraAccount";
            this.ContraAccount.SearchFor = SearchControlType.Others;
            this.ContraAccount.SearchIDField = StringLookup.StringPool.GetString2(6330);
            this.ContraAccount.SearchinFields = "Name";
            this.ContraAccount.SearchSource = "SELECT AccountCenters.AccountCenterID, AccountCenters.Name FROM AccountCenters " +
                "WHERE ((@Searchcolumn) LIKE (\'%@StringToSearch%\')) AND (AccountCenters.LevelID=" +
                "@intable(AccountCenters.AccountCenterID))";
            this.ContraAccount.Size = new System.Drawing.Size(302, 21);
            this.ContraAccount.TabIndex = 37;
            IntPropertySetter.Apply(this.ContraAccount, 185, IntPropertySetter.TextEditorWidth);
            this.ContraAccount.Value = "";
            this.ContraAccount.Word = StringLookup.StringPool.GetString2(139292);
            // 
            // Account
            // 
            this.Account.AlwaysSearch = false;
            this.Account.AutoSave = true;
            this.Account.AutoSetButtonLeft = true;
            this.Account.ClearOnNew = true;
            this.Account.DefaultKey = "";
            PropertySetter.Apply(this.Account, StringLookup.StringPool.GetString2(647324), PropertySetter.Id);
            this.Account.IsNeeded = false;
            PropertySetter.Apply(this.Account, StringLookup.StringPool.GetString2(171806), PropertySetter.KeyTip);
            this.Account.Location = new System.Drawing.Point(233, 206);
            this.Account.MaxLength = 256;
            this.Account.Name = "Account";
            this.Account.OrderByColumn = "SortName";
            this.Account.RelatedLabel = null;
            this.Account.ReturnFields = "Name";
            this.Account.SaveInField = "AccountID";
            this.Account.SearchFor = SearchControlType.Others;
            this.Account.SearchIDField = StringLookup.StringPool.GetString2(6330);
            this.Account.SearchinFields = "Name";
            this.Account.SearchSource = "SELECT AccountCenters.AccountCenterID, AccountCenters.Name FROM AccountCenters " +
                "WHERE ((@Searchcolumn) LIKE (\'%@StringToSearch%\')) AND (AccountCenters.LevelID=" +
                "@intable(AccountCenters.AccountCenterID))";
            this.Account.Size = new System.Drawing.Size(302, 21);
            this.Account.TabIndex = 38;
            IntPropertySetter.Apply(this.Account, 185, IntPropertySetter.TextEditorWidth);
            this.Account.Value = "";
            this.Account.Word = StringLookup.StringPool.GetString2(139220);
            // 
            // BondsManagment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 506);
            this.MyDataSource = "Bonds";
            this.MySecurityType = SecurityType.ByAllow;
            this.Name = StringLookup.StringPool.GetString2(592794);
            this.Text = StringLookup.StringPool.GetString2(647450);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BondsManagment_FormClosed);
            this.Load += new System.EventHandler(this.FrmBondsCRP_Load);
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.FrmBondsCRP_DataRecordNew);
            this.FormLoaded += new System.EventHandler(this.FrmBondsCRP_FormLoaded);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl1)).EndInit();
            this.obdavoUnderControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GetDueTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DueRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PayRule)).EndInit();
            this.DefineTitle.ResumeLayout(false);
            this.DefineTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public BondsManagmentOLD() {
            // Runs before InitializeComponent because that method reads many strings from the
            // pool.
            StringLookup.StringPool.InitializeStrings();
            // This call is required by the Windows Form designer.
            InitializeComponent();

            // Dispose tests this field for null, so nulling it means the container is never
            // disposed there.
            components = null;
            DefineFields = new Elegant.Ui.Button();
            FieldResult = new BoolAnd5StringsInt();

            // Hides the inherited add button on this form.
            addButton.Visible = false;
            // The insert handler is empty, so this form never cancels an insert itself, while
            // updates can be cancelled by InputDataOK.
            this.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(this.obdavoCheckBox1_BeforeDataInsert);
            this.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(this.FrmBondsCRP_BeforeDataUpdate);

            // The button is positioned by hand and added to the panel hidden;
            // FrmBondsCRP_RecordShown makes it visible and FrmBondsCRP_DataRecordNew hides it
            // again.
            DefineFields.Size = new System.Drawing.Size(155, 23);
            DefineFields.Location = new System.Drawing.Point(530, 148);
            obdavoPanel1.Controls.Add(DefineFields);
            DefineFields.Visible = false;

            // The caption passes through ProgramLanguage.Term, so the shown text follows the
            // active language.
            DefineFields.Text = ProgramLanguage.Term(StringLookup.StringPool.GetString2(60838));
            DefineFields.Click += new EventHandler(this.DefineFields_Click);


            // Hooks the events that load per-record state and persist the tree and column values
            // after a save.
            this.RecordShown += FrmBondsCRP_RecordShown;
            this.DataUpdatedSuccessfuly += BondsManagment_DataUpdatedSuccessfuly;
            this.DataInsertSuccessfuly += new EventHandler(this.BondsManagment_DataInsertSuccessfuly);

            // Must run after InitializeComponent, because it adds an expando to
            // obdavoUnderControl1, which exists only from that point.
            CreateTheRestControls();
        }

        /// <summary>
        /// After an insert, runs a SQL statement that fills SortName2 for the current guide. Unlike
        /// the update path, it does not call UpdateTheRestControls, so FieldResult is not saved on
        /// insert.
        /// </summary>
        private void BondsManagment_DataInsertSuccessfuly(object sender, EventArgs e) {
            Dalratra.Classes.Functions.ExcuteThis(
                "Update Bonds set SortName2=Value WITH TablesAndColumnsToBeUpdated C,Value S select S.Fax where c.ServerName='Local'"
                + " and C.TableName like 'Bonds' and TableColumn like 'SortName2'" + " and S.GuideID="
                + CurrentGuide + StringLookup.StringPool.GetString2(1378));
            // Saves the tree only when its value changed, which avoids writing an unchanged tree
            // again.
            if (CompleteTree1.ValueChanged) CompleteTree1.SaveData(CurrentGuide);
        }

        /// <summary>
        /// Builds a fourth expando with a CompleteTree. The tree reads SortName, SortName1 and
        /// SortName2 from Bonds and saves to InventoryClassifications, using Description and
        /// ClassificationID.
        /// </summary>
        private void CreateTheRestControls() {
            var expando1 = new Dalratra.Controls.Explorer.ObdavoExpando();
            expando1.Word = StringLookup.StringPool.GetString2(647510);
            expando1.ExpandedHeight = 300;
            expando1.PrepareMe(obdavoUnderControl1);
            CompleteTree1 = new Dalratra.Controls.ViewData.CompleteTree();
            expando1.Controls.Add(CompleteTree1);
            CompleteTree1.TableName = "Bonds";
            CompleteTree1.MainField = "SortName";
            CompleteTree1.TextField1 = "SortName1";
            CompleteTree1.TextField2 = "SortName2";
            CompleteTree1.SaveInTable = "InventoryClassifications";
            CompleteTree1.SaveMainField = "Description";
            CompleteTree1.SaveCardField = "ClassificationID";
            CompleteTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            // PrepareMe runs after the properties above are set, so it sees the table and field
            // names.
            CompleteTree1.PrepareMe();
            obdavoUnderControl1.Expandos.Add(expando1);
            // Clears every top-level node's check after PrepareMe; child nodes are not visited by
            // this loop.
            foreach (System.Windows.Forms.TreeNode node in CompleteTree1.Nodes) {
                node.Checked = false;
            }
        }

        /// <summary>
        /// After an update, runs the same SortName2 statement, saves the column values held in
        /// FieldResult, and then saves the tree if it changed.
        /// </summary>
        private void BondsManagment_DataUpdatedSuccessfuly(object sender, EventArgs e) {
            Dalratra.Classes.Functions.ExcuteThis(
                "Update Bonds set SortName2=Value WITH TablesAndColumnsToBeUpdated C,Value S select S.Fax where c.ServerName='Local'"
                + " and C.TableName like 'Bonds' and TableColumn like 'SortName2'" + " and S.GuideID="
                + CurrentGuide + StringLookup.StringPool.GetString2(1378));
            UpdateTheRestControls();
            if (CompleteTree1.ValueChanged) CompleteTree1.SaveData(CurrentGuide);
        }

        private void UpdateTheRestControls() {
            // Passes FieldResult as it stands; unless DefineFields_Click accepted a result after
            // the record was shown, it is the fresh object with BoolValue false.
            DataEntryMethods.SaveColumndValues(FieldResult, CurrentGuide);
        }

        /// <summary>
        /// Resets per-record state in this order: a new FieldResult, the DefineFields button, the
        /// tree, then the payment-rule item.
        /// </summary>
        private void FrmBondsCRP_RecordShown(object sender, EventArgs e) {
            var c = new BoolAnd5StringsInt();
            c.BoolValue = false;
            FieldResult = c;
            DefineFields.Visible = true;
            CompleteTree1.LoadData(CurrentGuide);
            PaymentRules();
            this.BondCode.Visible = true;
            // For a guide version below 8, returns early, so BondCode keeps the SearchSource and
            // Value it had from before.
            if (ObdavoVersion.GetVersionNo(CurrentGuide) < 8) return;
            // Limits the BondCode search to the ClassificationID rows whose Description equals the
            // current guide.
            BondCode.SearchSource = "select ClassificationID from InventoryClassifications where Description='"
                + CurrentGuide + "'";
            // Shows the SortName stored in InventoryClassifications for the current guide.
            BondCode.Value = Dalratra.Classes.Functions.GetString(
                "select SortName from InventoryClassifications where Description='"
                + CurrentGuide + StringLookup.StringPool.GetString2(1378), DataAccessingType.ByDataTable);
        }

        /// <summary>
        /// Opens the column editor for normal bonds on the current guide; a result with BoolValue
        /// false, such as a cancelled dialog, leaves FieldResult unchanged.
        /// </summary>
        private void DefineFields_Click(object sender, EventArgs e) {
            var TheResult = new Dalratra.Forms.Tools.RelatedForms.FrmEditCols().ShowMe(
                ICardType.NormalBonds, CurrentGuide);
            if (TheResult.BoolValue) FieldResult = TheResult;
        }

        private void FrmBondsCRP_BeforeDataUpdate(object sender, System.ComponentModel.CancelEventArgs e) {
            // InputDataOK returns true when the update must be stopped, so its result goes
            // straight into e.Cancel.
            e.Cancel = InputDataOK();
        }

        private void obdavoCheckBox1_BeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        /// <summary>
        /// Returns true only when the number stored for the guide by the first query differs from
        /// the selected BondTypID and the second query returns more than zero; it then also shows a
        /// message. For example, stored 1, selected 3 and a count of 5 give a message and true, so
        /// the update is cancelled. If the numbers are equal, it returns false without running the
        /// second query.
        /// </summary>
        private bool InputDataOK() {
            if (!((int)Dalratra.Classes.Functions.GetNumber(
                StringLookup.StringPool.GetString2(647698) + CurrentGuide + StringLookup.StringPool.GetString2(1378),
                DataAccessingType.ByDataTable) ==
                  Dalratra.Classes.Functions.CInt(BondTypID.SelectedValue))) {
                if (Dalratra.Classes.Functions.GetNumber(
                    StringLookup.StringPool.GetString2(647792) + CurrentGuide + StringLookup.StringPool.GetString2(1378),
                    DataAccessingType.ByDataReader) > 0) {
                    Dalratra.Classes.Functions.MsgBox(StringLookup.StringPool.GetString2(647886));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs once from FormLoaded and fills the three checkbox lists. The third argument of each
        /// AddChoice is a per-item flag. The method then binds BondTypID to values 0 to 4 and
        /// BondMethodID to values 0 and 1.
        /// </summary>
        private void SetMethodValues() {
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(12492), StringLookup.StringPool.GetString2(12478), true);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(12530), StringLookup.StringPool.GetString2(12514), true);
            GetDueTypes.AddChoice("ClassificationID", StringLookup.StringPool.GetString2(12554), true);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(13206), StringLookup.StringPool.GetString2(13206), true);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(254824), StringLookup.StringPool.GetString2(647950), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(647978), StringLookup.StringPool.GetString2(648002), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648030), StringLookup.StringPool.GetString2(648054), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648082), StringLookup.StringPool.GetString2(648106), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(442138), StringLookup.StringPool.GetString2(648134), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648178), StringLookup.StringPool.GetString2(648216), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648260), StringLookup.StringPool.GetString2(648298), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648342), StringLookup.StringPool.GetString2(648380), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648424), StringLookup.StringPool.GetString2(648462), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648506), StringLookup.StringPool.GetString2(648544), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648588), StringLookup.StringPool.GetString2(648626), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648670), StringLookup.StringPool.GetString2(648708), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(11784), StringLookup.StringPool.GetString2(30860), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(31012), StringLookup.StringPool.GetString2(31012), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(12478), StringLookup.StringPool.GetString2(176228), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(12514), StringLookup.StringPool.GetString2(176284), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(30210), StringLookup.StringPool.GetString2(32698), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648752), StringLookup.StringPool.GetString2(648792), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648826), StringLookup.StringPool.GetString2(648858), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648902), StringLookup.StringPool.GetString2(648948), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(648986), StringLookup.StringPool.GetString2(649018), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(169074), StringLookup.StringPool.GetString2(65976), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(36596), StringLookup.StringPool.GetString2(36596), false);
            GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(36484), StringLookup.StringPool.GetString2(36484), false);
            GetDueTypes.AddChoice("AccountID", StringLookup.StringPool.GetString2(649052), false);
            GetDueTypes.AddChoice("ContraAccount", StringLookup.StringPool.GetString2(649098), false);
            GetDueTypes.AddChoice("BondsTransferDepart", StringLookup.StringPool.GetString2(649144), false);
            GetDueTypes.AddChoice("CenterCostID", StringLookup.StringPool.GetString2(649190), false);
            GetDueTypes.AddChoice("AccountCenterID", StringLookup.StringPool.GetString2(649236), false);
            DueRules.AddChoice("SortName1", StringLookup.StringPool.GetString2(302492), true);
            DueRules.AddChoice("SortName2", StringLookup.StringPool.GetString2(180100), true);
            DueRules.AddChoice(StringLookup.StringPool.GetString2(19232), StringLookup.StringPool.GetString2(19254), true);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(649282), StringLookup.StringPool.GetString2(649322), false);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(438548), StringLookup.StringPool.GetString2(649368), false);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(80656), StringLookup.StringPool.GetString2(649418), false);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(649478), StringLookup.StringPool.GetString2(649502), false);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(649566), StringLookup.StringPool.GetString2(649596), false);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(649638), StringLookup.StringPool.GetString2(649694), false);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(80678), StringLookup.StringPool.GetString2(62558), false);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(80766), StringLookup.StringPool.GetString2(649758), true);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(80732), StringLookup.StringPool.GetString2(80932), true);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(81038), StringLookup.StringPool.GetString2(649832), true);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(81010), StringLookup.StringPool.GetString2(81092), true);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(81188), StringLookup.StringPool.GetString2(649898), true);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(81162), StringLookup.StringPool.GetString2(81238), true);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(81386), StringLookup.StringPool.GetString2(649962), true);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(81352), StringLookup.StringPool.GetString2(650034), true);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(650110), StringLookup.StringPool.GetString2(650152), false);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(25656), StringLookup.StringPool.GetString2(62902), false);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(25910), StringLookup.StringPool.GetString2(62978), false);
            PayRule.AddChoice(StringLookup.StringPool.GetString2(25610), StringLookup.StringPool.GetString2(82266), false);
            // Widens the first column only after the items exist.
            PayRule.MyView.Columns[0].Width = 200;

            // The first column holds the integer value and the second holds the translated display
            // text.
            System.Data.DataTable DataSourceTable = new System.Data.DataTable();
            DataSourceTable.Columns.Add("SortName", typeof(System.Int32));
            DataSourceTable.Columns.Add(StringLookup.StringPool.GetString2(174788), typeof(System.String));

            DataSourceTable.Rows.Add(0, Translator.Term(StringLookup.StringPool.GetString2(6034)));
            DataSourceTable.Rows.Add(1, Translator.Term(StringLookup.StringPool.GetString2(592436)));
            DataSourceTable.Rows.Add(2, Translator.Term(StringLookup.StringPool.GetString2(650200)));
            DataSourceTable.Rows.Add(3, Translator.Term(StringLookup.StringPool.GetString2(650226)));
            DataSourceTable.Rows.Add(4, Translator.Term(StringLookup.StringPool.GetString2(650290)));
            BondTypID.DisplayMember = StringLookup.StringPool.GetString2(174788);
            BondTypID.ValueMember = "SortName";
            BondTypID.DataSource = DataSourceTable;

            // Clone copies the columns but no rows, so MethodsTable has the same schema and only
            // its own two rows.
            System.Data.DataTable MethodsTable = DataSourceTable.Clone();
            MethodsTable.Rows.Add(0, Translator.Term(StringLookup.StringPool.GetString2(22756)));
            MethodsTable.Rows.Add(1, Translator.Term(StringLookup.StringPool.GetString2(511774)));
            BondMethodID.DataSource = MethodsTable;
            BondMethodID.ValueMember = "SortName";
            BondMethodID.DisplayMember = StringLookup.StringPool.GetString2(174788);

            // Sets the default key of the required Currency search from the database settings.
            Currency.DefaultKey = DatabaseProperties.DefaultCurrency;
            // Hooked after all choices are added, so checks made while the items are created do
            // not reach PayRule_ItemChecked.
            PayRule.MyView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.PayRule_ItemChecked);
            PayRule.Refresh();
        }

        /// <summary>
        /// When the changed item is the specific PayRule item, recomputes BondMethodID visibility
        /// with the same rule as BondTypID_SelectedIndexChanged.
        /// </summary>
        private void PayRule_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e) {
            if (e.Item.Name == StringLookup.StringPool.GetString2(649566))
                BondMethodID.Visible = BondTypID.InMyValue == 2
                                       && !PayRule[StringLookup.StringPool.GetString2(649566)].Checked;
            // While a record is being shown, it stops here, because FrmBondsCRP_RecordShown calls
            // PaymentRules itself after loading.
            if (InShowRecord) return;
            // Only the item whose upper-cased name matches the pooled string recomputes the
            // payment rules.
            if (e.Item.Name.ToUpper().Equals(StringLookup.StringPool.GetString2(650320)))
                PaymentRules();
        }

        private void BondsManagment_FormClosed(object sender, FormClosedEventArgs e) {
            // Reloads the bonds data when the form closes, so other users of that data see the
            // saved changes.
            Dalratra.Classes.DatabaseOperations.LoadBonds();
        }

        private void FrmBondsCRP_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// The choice lists are filled here rather than in the constructor, so they are built once
        /// the form has loaded.
        /// </summary>
        private void FrmBondsCRP_FormLoaded(object sender, EventArgs e) {
            SetMethodValues();
        }

        /// <summary>
        /// Unchecking HasDues disables the title group and makes both titles optional. Checking it
        /// makes each title required only if its matching GetDueTypes item is checked.
        /// </summary>
        private void HasDues_CheckedChanged(object sender, EventArgs e) {
            DefineTitle.Enabled = HasDues.Checked;
            if (HasDues.Checked) {
                TitleAr.IsNeeded = GetDueTypes[StringLookup.StringPool.GetString2(12492)].Checked;
                TitleEn.IsNeeded = GetDueTypes[StringLookup.StringPool.GetString2(12530)].Checked;
            } else {
                TitleAr.IsNeeded = false;
                TitleEn.IsNeeded = false;
            }
        }

        /// <summary>
        /// First removes every type-specific item that may be present, so switching type never
        /// duplicates items. It then adds the set for type 3, or the single item for type 4; other
        /// types add nothing. For example, switching from 3 to 4 removes all type-3 items and then
        /// adds one item back.
        /// </summary>
        private void BondTypID_SelectedIndexChanged(object sender, EventArgs e) {
            BondMethodID.Visible = BondTypID.InMyValue == 2
                                   && !PayRule[StringLookup.StringPool.GetString2(649566)].Checked;
            // Each removal is guarded by IndexOfKey, so a key that is absent is skipped.
            if (PayRule.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(63086)) > -1)
                PayRule.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(63086));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(29764)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(29764));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(11838)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(11838));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(235868)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(235868));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(242868)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(242868));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(284362)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(284362));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(650352)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(650352));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(650374)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(650374));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(253740)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(253740));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(650396)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(650396));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(650420)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(650420));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(650444)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(650444));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(650468)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(650468));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(650492)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(650492));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(243684)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(243684));

            if (GetDueTypes.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(22656)) > -1)
                GetDueTypes.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(22656));

            // Type 3 adds fourteen GetDueTypes items and one PayRule item, which the removals
            // above clear on the next change.
            if (BondTypID.InMyValue == 3) {
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(242868), StringLookup.StringPool.GetString2(150778), true);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(242566), StringLookup.StringPool.GetString2(31606), true);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(29764), StringLookup.StringPool.GetString2(33522), true);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(11838), StringLookup.StringPool.GetString2(11838), true);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(284362), StringLookup.StringPool.GetString2(252842), true);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(253740), StringLookup.StringPool.GetString2(650518), false);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(650352), StringLookup.StringPool.GetString2(650548), false);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(650374), StringLookup.StringPool.GetString2(650576), false);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(650396), StringLookup.StringPool.GetString2(650604), false);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(650420), StringLookup.StringPool.GetString2(650632), false);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(650444), StringLookup.StringPool.GetString2(650660), false);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(650468), StringLookup.StringPool.GetString2(650688), false);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(650492), StringLookup.StringPool.GetString2(650716), false);
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(243684), StringLookup.StringPool.GetString2(650746), false);
                PayRule.AddChoice(StringLookup.StringPool.GetString2(63086), StringLookup.StringPool.GetString2(650772), false);
            } else if (BondTypID.InMyValue == 4) {
                GetDueTypes.AddChoice(StringLookup.StringPool.GetString2(284362), StringLookup.StringPool.GetString2(252842), true);
            }
            // Runs last, so the PayRule item depends on the type that was just selected.
            PaymentRules();
        }

        /// <summary>
        /// Adds the managed PayRule item when BondTypID is 2, the specific item is checked and the
        /// managed item is absent. Otherwise it removes the item if present. For example, with type
        /// 2, the item checked and the key absent, the item is added; changing the type to 1
        /// removes it. The add path never adds a second copy.
        /// </summary>
        private void PaymentRules() {
            if (BondTypID.InMyValue == 2 && PayRule[StringLookup.StringPool.GetString2(649566)].Checked
                && PayRule.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(22656)) < 0) {
                // For guide version 6 and above, the item's flag comes from AllowEditPrice in
                // StandardLedgerR for the guide; for older versions it is true.
                PayRule.AddChoice(StringLookup.StringPool.GetString2(22656), StringLookup.StringPool.GetString2(650800),
                    ObdavoVersion.GetVersionNo(CurrentGuide) > 5
                        ? Dalratra.Classes.Functions.GetBoolean(
                            "SELECT StandardLedgerR.AllowEditPrice from StandardLedgerR Where GuideID="
                            + CurrentGuide + StringLookup.StringPool.GetString2(1378), DataAccessingType.ByDataTable)
                        : true);
            } else if (PayRule.MyView.Items.IndexOfKey(StringLookup.StringPool.GetString2(22656)) > -1) {
                PayRule.MyView.Items.RemoveByKey(StringLookup.StringPool.GetString2(22656));
            }
        }

        /// <summary>
        /// A new record has no saved columns or classification yet, so DefineFields and BondCode
        /// are hidden until FrmBondsCRP_RecordShown shows them again.
        /// </summary>
        private void FrmBondsCRP_DataRecordNew(object sender, System.ComponentModel.CancelEventArgs e) {
            DefineFields.Visible = false;
            BondCode.Visible = false;
        }
    }
}
