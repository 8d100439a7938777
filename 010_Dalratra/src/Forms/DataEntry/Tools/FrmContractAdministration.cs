/*
 * A data-entry form on FormDataEntryDalratra that places text, search, combo and number fields,
 * each bound through SaveInField, beside a left-docked explorer panel holding one checkbox
 * expando. The constructor loads the string pool before InitializeComponent, which reads every
 * name and label from it, then sets a save key, the currency default and the combo items. The
 * expando's choices are added only when FormLoaded fires.
 */
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Tools
{
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Controls.Explorer;
    using Dalratra.Forms.InheritsXtra;

    public class FrmContractAdministration : FormDataEntryDalratra
    {
        private System.ComponentModel.IContainer components;
        private ObdavoUnderControl ExplorerPanel;
        private ObdavoCheckboxesTabControls ExplorerName;
        private XtrDataText TextField1;
        private XtrDataText TextField2;
        private XtrSearchData SearchCurrency;
        private XtrSearchData SearchAccount;
        private XtrDataCombo MoType;
        private XtrDataNumber NumberAmount;
        private XtrSearchData SearchBond;
        private XtrSearchData SearchCostCenter;

        public FrmContractAdministration()
        {
            StringLookup.StringPool.InitializeStrings();
            components = null;
            InitializeComponent();
            SecurityType = global::SecurityType.ByAllow;
            KeysToSave["TypeK"] = "1";
            // This runs after InitializeComponent, so it replaces the empty DefaultValue set
            // there.
            SearchCurrency.DefaultValue = DatabaseProperties.DefaultCurrency;
            MoType.AddItem(0, "Parties");
            MoType.AddItem(1, "Contracts");
            MoType.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ExplorerPanel = new ObdavoUnderControl();
            this.ExplorerName = new ObdavoCheckboxesTabControls();
            this.TextField1 = new XtrDataText();
            this.TextField2 = new XtrDataText();
            this.SearchCurrency = new XtrSearchData();
            this.SearchAccount = new XtrSearchData();
            this.MoType = new XtrDataCombo();
            this.NumberAmount = new XtrDataNumber();
            this.SearchBond = new XtrSearchData();
            this.SearchCostCenter = new XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerPanel)).BeginInit();
            this.ExplorerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerName)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(597, 456);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(503, 456);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(409, 456);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(315, 456);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(221, 456);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(599, 427);
            // 
            // ExplorerPanel
            // 
            this.ExplorerPanel.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.ExplorerPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ExplorerPanel.Expandos.AddRange(new XPExplorerBar.Expando[] { this.ExplorerName });
            this.ExplorerPanel.Location = new System.Drawing.Point(0, 0);
            this.ExplorerPanel.Name = StringLookup.StringPool.GetString2(643998);
            this.ExplorerPanel.Size = new System.Drawing.Size(210, 487);
            this.ExplorerPanel.TabIndex = 12;
            this.ExplorerPanel.Text = StringLookup.StringPool.GetString2(643998);
            // 
            // ExplorerName
            // 
            this.ExplorerName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ExplorerName.Animate = true;
            this.ExplorerName.AutoLayout = true;
            this.ExplorerName.DefaultValue = new string[0];
            this.ExplorerName.ExpandedHeight = 275;
            this.ExplorerName.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 8.25F);
            this.ExplorerName.Location = new System.Drawing.Point(12, 12);
            this.ExplorerName.Name = StringLookup.StringPool.GetString2(645798);
            this.ExplorerName.SaveInField = "";
            this.ExplorerName.Size = new System.Drawing.Size(186, 23);
            this.ExplorerName.TabIndex = 4;
            this.ExplorerName.Text = StringLookup.StringPool.GetString2(644088);
            this.ExplorerName.Value = "";
            this.ExplorerName.ValueType = IValueType.ItemsValues;
            this.ExplorerName.Word = StringLookup.StringPool.GetString2(70482);
            // 
            // TextField1
            // 
            this.TextField1.ClearOnNew = true;
            PropertySetter.Apply(this.TextField1, StringLookup.StringPool.GetString2(1325274), PropertySetter.Id);
            this.TextField1.IsNeeded = false;
            this.TextField1.IsUnique = false;
            PropertySetter.Apply(this.TextField1, StringLookup.StringPool.GetString2(50304), PropertySetter.KeyTip);
            PropertySetter.Apply(this.TextField1, StringLookup.StringPool.GetString2(112104), PropertySetter.LabelText);
            this.TextField1.Location = new System.Drawing.Point(230, 37);
            this.TextField1.MaxLength = 256;
            this.TextField1.Name = StringLookup.StringPool.GetString2(46938);
            this.TextField1.RelatedLabel = null;
            this.TextField1.ReserveWord = "";
            this.TextField1.SaveInField = StringLookup.StringPool.GetString2(133820);
            this.TextField1.Size = new System.Drawing.Size(321, 21);
            this.TextField1.TabIndex = 13;
            IntPropertySetter.Apply(this.TextField1, 228, IntPropertySetter.TextEditorWidth);
            this.TextField1.ValueEquation = "";
            this.TextField1.Word = StringLookup.StringPool.GetString2(112104);
            // 
            // TextField2
            // 
            this.TextField2.ClearOnNew = true;
            PropertySetter.Apply(this.TextField2, StringLookup.StringPool.GetString2(1325350), PropertySetter.Id);
            this.TextField2.IsNeeded = false;
            this.TextField2.IsUnique = false;
            PropertySetter.Apply(this.TextField2, StringLookup.StringPool.GetString2(50304), PropertySetter.KeyTip);
            PropertySetter.Apply(this.TextField2, StringLookup.StringPool.GetString2(19254), PropertySetter.LabelText);
            this.TextField2.Location = new System.Drawing.Point(230, 74);
            this.TextField2.MaxLength = 256;
            this.TextField2.Name = StringLookup.StringPool.GetString2(58958);
            this.TextField2.RelatedLabel = null;
            this.TextField2.ReserveWord = "";
            this.TextField2.SaveInField = StringLookup.StringPool.GetString2(133788);
            this.TextField2.Size = new System.Drawing.Size(321, 21);
            this.TextField2.TabIndex = 14;
            IntPropertySetter.Apply(this.TextField2, 228, IntPropertySetter.TextEditorWidth);
            this.TextField2.ValueEquation = "";
            this.TextField2.Word = StringLookup.StringPool.GetString2(19254);
            // 
            // SearchCurrency
            // 
            this.SearchCurrency.ClearOnNew = true;
            this.SearchCurrency.DefaultValue = "";
            PropertySetter.Apply(this.SearchCurrency, StringLookup.StringPool.GetString2(1325426), PropertySetter.Id);
            this.SearchCurrency.IsNeeded = false;
            this.SearchCurrency.IsUnique = false;
            PropertySetter.Apply(this.SearchCurrency, StringLookup.StringPool.GetString2(50304), PropertySetter.KeyTip);
            PropertySetter.Apply(this.SearchCurrency, StringLookup.StringPool.GetString2(59092), PropertySetter.LabelText);
            this.SearchCurrency.Location = new System.Drawing.Point(230, 111);
            this.SearchCurrency.MaxLength = 256;
            this.SearchCurrency.Name = StringLookup.StringPool.GetString2(30880);
            this.SearchCurrency.RelatedLabel = null;
            this.SearchCurrency.SaveInField = StringLookup.StringPool.GetString2(24432);
            this.SearchCurrency.SearchAutoType = ICardType.Currency;
            this.SearchCurrency.SearchCondition = "";
            this.SearchCurrency.Size = new System.Drawing.Size(278, 21);
            this.SearchCurrency.TabIndex = 15;
            this.SearchCurrency.Text = StringLookup.StringPool.GetString2(8186);
            IntPropertySetter.Apply(this.SearchCurrency, 161, IntPropertySetter.TextEditorWidth);
            this.SearchCurrency.Value = "";
            this.SearchCurrency.Word = StringLookup.StringPool.GetString2(59092);
            // 
            // SearchAccount
            // 
            this.SearchAccount.ClearOnNew = true;
            this.SearchAccount.DefaultValue = "";
            PropertySetter.Apply(this.SearchAccount, StringLookup.StringPool.GetString2(1325502), PropertySetter.Id);
            this.SearchAccount.IsNeeded = true;
            this.SearchAccount.IsUnique = false;
            PropertySetter.Apply(this.SearchAccount, StringLookup.StringPool.GetString2(50304), PropertySetter.KeyTip);
            PropertySetter.Apply(this.SearchAccount, StringLookup.StringPool.GetString2(55058), PropertySetter.LabelText);
            this.SearchAccount.Location = new System.Drawing.Point(230, 153);
            this.SearchAccount.MaxLength = 256;
            this.SearchAccount.Name = StringLookup.StringPool.GetString2(55454);
            this.SearchAccount.RelatedLabel = null;
            this.SearchAccount.SaveInField = StringLookup.StringPool.GetString2(250918);
            this.SearchAccount.SearchAutoType = ICardType.NormalAccounts;
            this.SearchAccount.SearchCondition = "";
            this.SearchAccount.Size = new System.Drawing.Size(278, 21);
            this.SearchAccount.TabIndex = 16;
            this.SearchAccount.Text = StringLookup.StringPool.GetString2(8186);
            IntPropertySetter.Apply(this.SearchAccount, 161, IntPropertySetter.TextEditorWidth);
            this.SearchAccount.Value = "";
            this.SearchAccount.Word = StringLookup.StringPool.GetString2(55058);
            // 
            // MoType
            // 
            this.MoType.ClearOnNew = false;
            this.MoType.DataValue = null;
            this.MoType.DefaultValue = null;
            this.MoType.DisplayMemberIsTerm = false;
            this.MoType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            BooleanPropertySetter.Apply(this.MoType, false, BooleanPropertySetter.DroppedDown);
            BooleanPropertySetter.Apply(this.MoType, false, BooleanPropertySetter.Editable);
            DataSourceSetter.Apply(this.MoType, null, DataSourceSetter.FormatInfo);
            PropertySetter.Apply(this.MoType, "", PropertySetter.FormatString);
            BooleanPropertySetter.Apply(this.MoType, false, BooleanPropertySetter.FormattingEnabled);
            PropertySetter.Apply(this.MoType, StringLookup.StringPool.GetString2(1325578), PropertySetter.Id);
            this.MoType.IsNeeded = false;
            PropertySetter.Apply(this.MoType, StringLookup.StringPool.GetString2(1325654), PropertySetter.KeyTip);
            PropertySetter.Apply(this.MoType, StringLookup.StringPool.GetString2(6924), PropertySetter.LabelText);
            this.MoType.Location = new System.Drawing.Point(248, 231);
            this.MoType.Name = StringLookup.StringPool.GetString2(59286);
            this.MoType.OrderField = StringLookup.StringPool.GetString2(5704);
            this.MoType.ReserveWord = "";
            this.MoType.SaveInField = StringLookup.StringPool.GetString2(1325680);
            this.MoType.SearchCondition = "";
            this.MoType.Size = new System.Drawing.Size(187, 21);
            this.MoType.Sorted = false;
            this.MoType.SourceStatement = "";
            this.MoType.TabIndex = 17;
            IntPropertySetter.Apply(this.MoType, 141, IntPropertySetter.TextEditorWidth);
            this.MoType.ValueMemberType = XtrValueMemberType.String;
            this.MoType.ValueType = XtrComboValueType.ValueMember;
            this.MoType.Word = StringLookup.StringPool.GetString2(6924);
            // 
            // NumberAmount
            // 
            this.NumberAmount.AllowNegative = true;
            this.NumberAmount.AllowPart = true;
            this.NumberAmount.AutoNumber = false;
            this.NumberAmount.ClearOnNew = true;
            this.NumberAmount.DefaultValue = 0d;
            this.NumberAmount.FormatCostom = StringLookup.StringPool.GetString2(30906);
            this.NumberAmount.FormatType = IFormatetype.Ammount;
            PropertySetter.Apply(this.NumberAmount, StringLookup.StringPool.GetString2(1325702), PropertySetter.Id);
            this.NumberAmount.IsNeeded = false;
            this.NumberAmount.IsUnique = false;
            PropertySetter.Apply(this.NumberAmount, StringLookup.StringPool.GetString2(50304), PropertySetter.KeyTip);
            PropertySetter.Apply(this.NumberAmount, StringLookup.StringPool.GetString2(917988), PropertySetter.LabelText);
            this.NumberAmount.Location = new System.Drawing.Point(230, 272);
            this.NumberAmount.MaxLength = 256;
            this.NumberAmount.Name = StringLookup.StringPool.GetString2(31452);
            this.NumberAmount.RelatedLabel = null;
            this.NumberAmount.ReserveWord = "";
            this.NumberAmount.SaveInField = StringLookup.StringPool.GetString2(827458);
            this.NumberAmount.Size = new System.Drawing.Size(266, 21);
            this.NumberAmount.TabIndex = 18;
            IntPropertySetter.Apply(this.NumberAmount, 161, IntPropertySetter.TextEditorWidth);
            this.NumberAmount.Value = 0d;
            this.NumberAmount.ValueEquation = "";
            this.NumberAmount.Word = StringLookup.StringPool.GetString2(917988);
            // 
            // SearchBond
            // 
            this.SearchBond.ClearOnNew = true;
            this.SearchBond.DefaultValue = "";
            PropertySetter.Apply(this.SearchBond, StringLookup.StringPool.GetString2(1325778), PropertySetter.Id);
            this.SearchBond.IsNeeded = false;
            this.SearchBond.IsUnique = false;
            PropertySetter.Apply(this.SearchBond, StringLookup.StringPool.GetString2(50304), PropertySetter.KeyTip);
            PropertySetter.Apply(this.SearchBond, StringLookup.StringPool.GetString2(1325854), PropertySetter.LabelText);
            this.SearchBond.Location = new System.Drawing.Point(230, 307);
            this.SearchBond.MaxLength = 256;
            this.SearchBond.Name = StringLookup.StringPool.GetString2(55598);
            this.SearchBond.RelatedLabel = null;
            this.SearchBond.SaveInField = StringLookup.StringPool.GetString2(24856);
            this.SearchBond.SearchAutoType = ICardType.NormalBonds;
            this.SearchBond.SearchCondition = "";
            this.SearchBond.Size = new System.Drawing.Size(278, 21);
            this.SearchBond.TabIndex = 15;
            this.SearchBond.Text = StringLookup.StringPool.GetString2(8186);
            IntPropertySetter.Apply(this.SearchBond, 161, IntPropertySetter.TextEditorWidth);
            this.SearchBond.Value = "";
            this.SearchBond.Word = StringLookup.StringPool.GetString2(1325854);
            // 
            // SearchCostCenter
            // 
            this.SearchCostCenter.ClearOnNew = true;
            this.SearchCostCenter.DefaultValue = "";
            PropertySetter.Apply(this.SearchCostCenter, StringLookup.StringPool.GetString2(1325888), PropertySetter.Id);
            this.SearchCostCenter.IsNeeded = false;
            this.SearchCostCenter.IsUnique = false;
            PropertySetter.Apply(this.SearchCostCenter, StringLookup.StringPool.GetString2(50304), PropertySetter.KeyTip);
            PropertySetter.Apply(this.SearchCostCenter, StringLookup.StringPool.GetString2(54770), PropertySetter.LabelText);
            this.SearchCostCenter.Location = new System.Drawing.Point(230, 192);
            this.SearchCostCenter.MaxLength = 256;
            this.SearchCostCenter.Name = StringLookup.StringPool.GetString2(54888);
            this.SearchCostCenter.RelatedLabel = null;
            this.SearchCostCenter.SaveInField = StringLookup.StringPool.GetString2(24494);
            this.SearchCostCenter.SearchAutoType = ICardType.CostCenters;
            this.SearchCostCenter.SearchCondition = "";
            this.SearchCostCenter.Size = new System.Drawing.Size(278, 21);
            this.SearchCostCenter.TabIndex = 19;
            this.SearchCostCenter.Text = StringLookup.StringPool.GetString2(8186);
            IntPropertySetter.Apply(this.SearchCostCenter, 161, IntPropertySetter.TextEditorWidth);
            this.SearchCostCenter.Value = "";
            this.SearchCostCenter.Word = StringLookup.StringPool.GetString2(54770);
            // 
            // FrmContractAdministration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 487);
            this.Controls.Add(this.SearchCostCenter);
            this.Controls.Add(this.NumberAmount);
            this.Controls.Add(this.MoType);
            this.Controls.Add(this.SearchAccount);
            this.Controls.Add(this.SearchBond);
            this.Controls.Add(this.SearchCurrency);
            this.Controls.Add(this.TextField2);
            this.Controls.Add(this.TextField1);
            this.Controls.Add(this.ExplorerPanel);
            this.Name = StringLookup.StringPool.GetString2(1325964);
            this.SaveInTable = StringLookup.StringPool.GetString2(1326018);
            this.Text = StringLookup.StringPool.GetString2(594018);
            this.Word = StringLookup.StringPool.GetString2(594018);
            this.FormLoaded += new System.EventHandler(this.FrmContractAdministration_FormLoaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.ExplorerPanel, 0);
            this.Controls.SetChildIndex(this.TextField1, 0);
            this.Controls.SetChildIndex(this.TextField2, 0);
            this.Controls.SetChildIndex(this.SearchCurrency, 0);
            this.Controls.SetChildIndex(this.SearchBond, 0);
            this.Controls.SetChildIndex(this.SearchAccount, 0);
            this.Controls.SetChildIndex(this.MoType, 0);
            this.Controls.SetChildIndex(this.NumberAmount, 0);
            this.Controls.SetChildIndex(this.SearchCostCenter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerPanel)).EndInit();
            this.ExplorerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmContractAdministration_FormLoaded(object c, System.EventArgs e)
        {
            // ExplorerName starts with an empty DefaultValue array, and these two choices are its
            // only entries.
            ExplorerName.AddChoice("Other", false, Translator.Term("Other"));
            ExplorerName.AddChoice("Detail", "Contract Detail", false);
        }
    }
}
