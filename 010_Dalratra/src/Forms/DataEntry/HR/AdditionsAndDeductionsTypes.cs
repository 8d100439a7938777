/*
 * Edits records of the table HR_S_AdditionsAndDeductionsTypes: each input control writes its value
 * to the column named by its SaveInField. The designer setup builds and places the controls and
 * connects the load handler. Once the form has loaded, that handler gives both script editors
 * their keyword lists and fills the disabled C_Type combo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.HR
{
    public class AdditionsAndDeductionsTypes : FormDataEntryDalratra
    {
        private System.ComponentModel.IContainer components;
        private XtrDataText TitleAr;
        private XtrDataNumber Rule;
        private XtrDataText TitleEn;
        private XtrDataText NameEn;
        private ObdavoGroupBox gbFixedAmount;
        private XtrDataNumeric FixedAmount;
        private ObdavoGroupBox gbFixedRule;
        /// <summary>
        /// Both radio buttons save to C_FixType: rFixedAmount stores 0 and rFixedRule stores 1.
        /// </summary>
        private XtrDataRadio rFixedAmount;
        private XtrDataRadio rFixedRule;
        private DataScriptingText FixedRuleRule;
        private DataScriptingText FixedAmountRule;
        private EnterCheckBoxData IncludeInGroup;
        private XtrSearchData AccountId;
        private XtrDataCombo OrderIndex;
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
            this.TitleAr = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Rule = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.TitleEn = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.NameEn = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.gbFixedAmount = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.FixedAmountRule = new Dalratra.Controls.EnterDataXtra.DataScriptingText();
            this.FixedAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
            this.gbFixedRule = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.FixedRuleRule = new Dalratra.Controls.EnterDataXtra.DataScriptingText();
            this.rFixedAmount = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.rFixedRule = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.IncludeInGroup = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.AccountId = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.OrderIndex = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.gbFixedAmount.SuspendLayout();
            this.FixedAmount.BeginInit();
            this.gbFixedRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(557, 311);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(463, 311);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(369, 311);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(275, 311);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(181, 311);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(80, 311);
            // 
            // TitleAr
            // 
            this.TitleAr.ActivateAltAction = false;
            this.TitleAr.CharsList = "";
            this.TitleAr.ClearOnNew = true;
            this.TitleAr.Id = "";
            this.TitleAr.IsNeeded = true;
            this.TitleAr.IsUnique = true;
            this.TitleAr.KeyTip = "";
            this.TitleAr.LabelText = "TitleAr";
            this.TitleAr.Location = new System.Drawing.Point(9, 40);
            this.TitleAr.MaxLength = 256;
            this.TitleAr.Name = "TitleAr";
            this.TitleAr.RelatedLabel = null;
            this.TitleAr.ReserveWord = "";
            this.TitleAr.SaveInField = "N_Name";
            this.TitleAr.Size = new System.Drawing.Size(323, 21);
            this.TitleAr.TabIndex = 4;
            this.TitleAr.TextEditorWidth = 218;
            this.TitleAr.ValueEquation = "";
            this.TitleAr.Word = "TitleAr";
            // 
            // Rule
            // 
            this.Rule.ActivateAltAction = false;
            this.Rule.AllowNegative = true;
            this.Rule.AllowPart = true;
            this.Rule.AutoNumber = true;
            this.Rule.CharsList = "";
            this.Rule.ClearOnNew = true;
            this.Rule.DefaultValue = 0D;
            this.Rule.FormatCostom = "0.00; (0.00); ";
            this.Rule.FormatType = IFormatetype.Custom;
            this.Rule.Id = "";
            this.Rule.IsNeeded = true;
            this.Rule.IsUnique = true;
            this.Rule.KeyTip = "";
            this.Rule.LabelText = "Rule";
            this.Rule.Location = new System.Drawing.Point(9, 10);
            this.Rule.MaxLength = 256;
            this.Rule.Name = "Rule";
            this.Rule.RelatedLabel = null;
            this.Rule.ReserveWord = "";
            this.Rule.SaveInField = "N_Priority";
            this.Rule.Size = new System.Drawing.Size(258, 21);
            this.Rule.TabIndex = 5;
            this.Rule.TextEditorWidth = 153;
            this.Rule.UseGroupStartNumber = false;
            this.Rule.Value = 0D;
            this.Rule.ValueEquation = "";
            this.Rule.Word = "Rule";
            // 
            // TitleEn
            // 
            this.TitleEn.ActivateAltAction = false;
            this.TitleEn.CharsList = "";
            this.TitleEn.ClearOnNew = true;
            this.TitleEn.Id = "";
            this.TitleEn.IsNeeded = false;
            this.TitleEn.IsUnique = true;
            this.TitleEn.KeyTip = "";
            this.TitleEn.LabelText = "TitleEn";
            this.TitleEn.Location = new System.Drawing.Point(9, 70);
            this.TitleEn.MaxLength = 256;
            this.TitleEn.Name = "TitleEn";
            this.TitleEn.RelatedLabel = null;
            this.TitleEn.ReserveWord = "";
            this.TitleEn.SaveInField = "N_NameEn";
            this.TitleEn.Size = new System.Drawing.Size(323, 21);
            this.TitleEn.TabIndex = 4;
            this.TitleEn.TextEditorWidth = 218;
            this.TitleEn.ValueEquation = "";
            this.TitleEn.Word = "TitleEn";
            // 
            // NameEn
            // 
            this.NameEn.ActivateAltAction = false;
            this.NameEn.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.NameEn.CharsList = "";
            this.NameEn.ClearOnNew = true;
            this.NameEn.Id = "";
            this.NameEn.IsNeeded = false;
            this.NameEn.IsUnique = false;
            this.NameEn.KeyTip = "";
            this.NameEn.LabelText = "N_Note";
            this.NameEn.Location = new System.Drawing.Point(9, 252);
            this.NameEn.MaxLength = 256;
            this.NameEn.Multiline = true;
            this.NameEn.Name = "NameEn";
            this.NameEn.RelatedLabel = null;
            this.NameEn.ReserveWord = "";
            this.NameEn.SaveInField = "N_Note";
            this.NameEn.Size = new System.Drawing.Size(635, 44);
            this.NameEn.TabIndex = 7;
            this.NameEn.TextEditorWidth = 560;
            this.NameEn.ValueEquation = "";
            this.NameEn.Word = "N_Note";
            // 
            // gbFixedAmount
            // 
            this.gbFixedAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.gbFixedAmount.Color = System.Drawing.Color.Transparent;
            this.gbFixedAmount.Controls.Add(this.FixedAmountRule);
            this.gbFixedAmount.Location = new System.Drawing.Point(340, 32);
            this.gbFixedAmount.Name = "gbFixedAmount";
            this.gbFixedAmount.RelatedControl = null;
            this.gbFixedAmount.ReplasmentLabel = "";
            this.gbFixedAmount.Size = new System.Drawing.Size(305, 105);
            this.gbFixedAmount.TabIndex = 79;
            this.gbFixedAmount.TabStop = false;
            this.gbFixedAmount.Text = "gbFixedAmount";
            this.gbFixedAmount.Word = "gbFixedAmount";
            // 
            // FixedAmountRule
            // 
            this.FixedAmountRule.AllowDrop = true;
            this.FixedAmountRule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FixedAmountRule.AutoLoadFromSource = true;
            this.FixedAmountRule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FixedAmountRule.Font = new System.Drawing.Font("Courier New", 10F);
            this.FixedAmountRule.Location = new System.Drawing.Point(3, 17);
            this.FixedAmountRule.Name = "FixedAmountRule";
            this.FixedAmountRule.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.FixedAmountRule.SaveInField = "R_FixedAmount";
            this.FixedAmountRule.Size = new System.Drawing.Size(299, 85);
            this.FixedAmountRule.TabIndex = 6;
            this.FixedAmountRule.Text = "";
            this.FixedAmountRule.Value = "";
            // 
            // FixedAmount
            // 
            this.FixedAmount.CaptionFontStyle = System.Drawing.FontStyle.Regular;
            this.FixedAmount.DefaultValue = 1;
            this.FixedAmount.FormatCostom = null;
            this.FixedAmount.Id = "";
            this.FixedAmount.KeyTip = "";
            this.FixedAmount.LabelText = "FixedAmount";
            this.FixedAmount.Location = new System.Drawing.Point(9, 162);
            this.FixedAmount.Name = "FixedAmount";
            this.FixedAmount.SaveInField = "N_FixedAmount";
            this.FixedAmount.Size = new System.Drawing.Size(242, 21);
            this.FixedAmount.TabIndex = 81;
            this.FixedAmount.TextEditorWidth = 160;
            this.FixedAmount.Word = "FixedAmount";
            this.FixedAmount.ValueApplyEquation += new System.EventHandler(this.FixedAmount_ValueApplyEquation);
            // 
            // gbFixedRule
            // 
            this.gbFixedRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFixedRule.Color = System.Drawing.Color.Transparent;
            this.gbFixedRule.Controls.Add(this.FixedRuleRule);
            this.gbFixedRule.Location = new System.Drawing.Point(339, 142);
            this.gbFixedRule.Name = "gbFixedRule";
            this.gbFixedRule.RelatedControl = null;
            this.gbFixedRule.ReplasmentLabel = "";
            this.gbFixedRule.Size = new System.Drawing.Size(305, 105);
            this.gbFixedRule.TabIndex = 79;
            this.gbFixedRule.TabStop = false;
            this.gbFixedRule.Text = "gbFixedRule";
            this.gbFixedRule.Word = "gbFixedRule";
            // 
            // FixedRuleRule
            // 
            this.FixedRuleRule.AllowDrop = true;
            this.FixedRuleRule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FixedRuleRule.AutoLoadFromSource = true;
            this.FixedRuleRule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FixedRuleRule.Font = new System.Drawing.Font("Courier New", 10F);
            this.FixedRuleRule.Location = new System.Drawing.Point(3, 17);
            this.FixedRuleRule.Name = "FixedRuleRule";
            this.FixedRuleRule.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.FixedRuleRule.SaveInField = "R_FixedRule";
            this.FixedRuleRule.Size = new System.Drawing.Size(299, 85);
            this.FixedRuleRule.TabIndex = 7;
            this.FixedRuleRule.Text = "";
            this.FixedRuleRule.Value = "";
            // 
            // rFixedAmount
            // 
            this.rFixedAmount.AutoLoadFromRecord = true;
            this.rFixedAmount.AutoSaveFromRecord = true;
            this.rFixedAmount.Checked = true;
            this.rFixedAmount.CheckedValue = 0;
            this.rFixedAmount.DefaultValue = true;
            this.rFixedAmount.Id = "";
            this.rFixedAmount.Location = new System.Drawing.Point(18, 130);
            this.rFixedAmount.MyControl = null;
            this.rFixedAmount.Name = "rFixedAmount";
            this.rFixedAmount.SaveInField = "C_FixType";
            this.rFixedAmount.Size = new System.Drawing.Size(112, 23);
            this.rFixedAmount.TabIndex = 82;
            this.rFixedAmount.Text = "FixedAmount";
            this.rFixedAmount.Word = "FixedAmount";
            // 
            // rFixedRule
            // 
            this.rFixedRule.AutoLoadFromRecord = true;
            this.rFixedRule.AutoSaveFromRecord = true;
            this.rFixedRule.CheckedValue = 1;
            this.rFixedRule.DefaultValue = true;
            this.rFixedRule.Id = "";
            this.rFixedRule.Location = new System.Drawing.Point(185, 130);
            this.rFixedRule.MyControl = null;
            this.rFixedRule.Name = "rFixedRule";
            this.rFixedRule.SaveInField = "C_FixType";
            this.rFixedRule.Size = new System.Drawing.Size(112, 23);
            this.rFixedRule.TabIndex = 82;
            this.rFixedRule.Text = "FixedRule";
            this.rFixedRule.Word = "FixedRule";
            // 
            // IncludeInGroup
            // 
            this.IncludeInGroup.CommandKey = "";
            this.IncludeInGroup.DefaultValue = false;
            this.IncludeInGroup.Id = "";
            this.IncludeInGroup.Location = new System.Drawing.Point(17, 192);
            this.IncludeInGroup.Name = "IncludeInGroup";
            this.IncludeInGroup.SaveInField = "F_ShareFlag";
            this.IncludeInGroup.Size = new System.Drawing.Size(314, 21);
            this.IncludeInGroup.TabIndex = 85;
            this.IncludeInGroup.Text = "IncludeInGroup";
            this.IncludeInGroup.Value = ((byte)(0));
            this.IncludeInGroup.Word = "IncludeInGroup";
            // 
            // AccountId
            // 
            this.AccountId.ClearOnNew = true;
            this.AccountId.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.AccountId.DefaultValue = "";
            this.AccountId.Id = "";
            this.AccountId.IsNeeded = false;
            this.AccountId.IsUnique = false;
            this.AccountId.KeyTip = "";
            this.AccountId.LabelText = "AccountId";
            this.AccountId.Location = new System.Drawing.Point(9, 100);
            this.AccountId.MaxLength = 256;
            this.AccountId.Name = "AccountId";
            this.AccountId.RelatedLabel = null;
            this.AccountId.SaveInField = "C_Account";
            this.AccountId.SearchAutoType = ICardType.NormalAccounts;
            this.AccountId.SearchCondition = "";
            this.AccountId.SearchType = Dalratra.Controls.SearchType.Normal;
            this.AccountId.Size = new System.Drawing.Size(288, 21);
            this.AccountId.TabIndex = 86;
            this.AccountId.Text = "AccountId";
            this.AccountId.TextEditorWidth = 171;
            this.AccountId.Value = "";
            this.AccountId.ValueEquation = "";
            this.AccountId.Word = "AccountId";
            // 
            // OrderIndex
            // 
            this.OrderIndex.ClearOnNew = false;
            this.OrderIndex.DataValue = null;
            this.OrderIndex.DefaultValue = null;
            this.OrderIndex.DisplayMemberIsTerm = false;
            this.OrderIndex.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.OrderIndex.Editable = false;
            this.OrderIndex.Enabled = false;
            this.OrderIndex.FormatInfo = null;
            this.OrderIndex.FormatString = "";
            this.OrderIndex.FormattingEnabled = false;
            this.OrderIndex.Id = "";
            this.OrderIndex.IsNeeded = false;
            this.OrderIndex.LabelText = "OrderIndex";
            this.OrderIndex.Location = new System.Drawing.Point(9, 222);
            this.OrderIndex.Name = "OrderIndex";
            this.OrderIndex.OrderField = "ID";
            this.OrderIndex.ReserveWord = "";
            this.OrderIndex.SaveInField = "C_Type";
            this.OrderIndex.SearchCondition = "";
            this.OrderIndex.Size = new System.Drawing.Size(288, 21);
            this.OrderIndex.Sorted = false;
            this.OrderIndex.SourceStatement = "";
            this.OrderIndex.TabIndex = 87;
            this.OrderIndex.TextEditorWidth = 269;
            this.OrderIndex.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.OrderIndex.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.OrderIndex.Word = "OrderIndex";
            // 
            // AdditionsAndDeductionsTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 341);
            this.Controls.Add(this.OrderIndex);
            this.Controls.Add(this.AccountId);
            this.Controls.Add(this.IncludeInGroup);
            this.Controls.Add(this.rFixedRule);
            this.Controls.Add(this.rFixedAmount);
            this.Controls.Add(this.FixedAmount);
            this.Controls.Add(this.gbFixedRule);
            this.Controls.Add(this.gbFixedAmount);
            this.Controls.Add(this.NameEn);
            this.Controls.Add(this.Rule);
            this.Controls.Add(this.TitleAr);
            this.Controls.Add(this.TitleEn);
            this.Name = "AdditionsAndDeductionsTypes";
            this.SaveInTable = "HR_S_AdditionsAndDeductionsTypes";
            this.Text = "DeductionOptions";
            this.Word = "DeductionOptions";
            this.FormLoaded += new System.EventHandler(this.DeductionOptions_FormLoaded);
            this.Controls.SetChildIndex(this.TitleEn, 0);
            this.Controls.SetChildIndex(this.TitleAr, 0);
            this.Controls.SetChildIndex(this.Rule, 0);
            this.Controls.SetChildIndex(this.NameEn, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.gbFixedAmount, 0);
            this.Controls.SetChildIndex(this.gbFixedRule, 0);
            this.Controls.SetChildIndex(this.FixedAmount, 0);
            this.Controls.SetChildIndex(this.rFixedAmount, 0);
            this.Controls.SetChildIndex(this.rFixedRule, 0);
            this.Controls.SetChildIndex(this.IncludeInGroup, 0);
            this.Controls.SetChildIndex(this.AccountId, 0);
            this.Controls.SetChildIndex(this.OrderIndex, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.gbFixedAmount.ResumeLayout(false);
            this.FixedAmount.EndInit();
            this.gbFixedRule.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public AdditionsAndDeductionsTypes()
        {
            components = null;
            InitializeComponent();
            KeysToSave[""] = "";
        }

        private void DeductionOptions_FormLoaded(object sender, EventArgs e)
        {
            // Each script editor gets its keywords from its own call to
            // HRStaticsTools.GetFunctions.
            FixedAmountRule.SetKeyWords(HRStaticsTools.GetFunctions());
            FixedRuleRule.SetKeyWords(HRStaticsTools.GetFunctions());
            // The three items carry the numbers 0, 1 and 2 as values, which are saved to C_Type,
            // and all have empty captions.
            OrderIndex.AddItem((object)0, "");
            OrderIndex.AddItem((object)1, "");
            OrderIndex.AddItem((object)2, "");
            OrderIndex.Enabled = false;
        }

        private void FixedAmount_ValueApplyEquation(object sender, EventArgs e)
        {
        }
    }
}
