/*
 * Defines an options form that loads treasury and price lists into combo boxes and saves the
 * choices as one record with fixed keys. In the constructor, the record's key and extra values are
 * set. The FormLoaded handler fills the lists. Whether a checked box enables the group of cash
 * fields or the standalone price combo is re-applied on each record load and on every change of
 * that checkbox. On Load, if no treasury is selected, `Functions.ExcuteThis("Cash")` is called.
 */
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public class InventorySittings : OptionsForm
    {
        private System.ComponentModel.IContainer components = null;
        XtrDataCombo cVisa;
        XtrDataCombo cMaster;
        XtrSearchData cCards;
        XtrDataNumber cPayment;
        XtrDataNumber cNetTotal;
        XtrDataCombo cValuable;
        XtrDataCombo cAmex;
        XtrDataCombo cFixedDiscounts;
        EnterCheckBoxData cMustGetMoney;
        ObdavoGroupBox groupUnderMoney;

        public InventorySittings()
        {
            InitializeComponent();
            SecurityType = SecurityType.ByAllow;

            // The chained assignment sets `CurrentGuide` and the `POSTID` key to the same string,
            // so both always match.
            CurrentGuide = KeysToSave["POSTID"] = "9159";
            // Every saved record carries a fixed `BillType` of 3, whatever the user enters.
            ObjectsToSave.Add(new ObjectValue(ValueType.Number, "BillType", 3));
            ExtraToSave["TableName"] = Translator.Term("Cash");
            ExtraToSave["AccountID"] = "Cash";
        }

        private void Form_FormLoaded(object c, System.EventArgs e)
        {
            LoadLists();
        }

        private void LoadLists()
        {
            // Rows come back sorted by `TreasuryName`, so each combo lists its treasuries in that
            // order.
            TBReader b = Functions.GetTBReader("Select * from LU_Treasuries order by TreasuryName", DataAccessingType.SelectWithReader);
            try
            {
                while (b.Read())
                {
                    // A negative `TransActionType` sends the treasury to `cVisa`, and zero or
                    // positive sends it to `cMaster`. For example, -1 goes to `cVisa` and 0 goes
                    // to `cMaster`.
                    if (Functions.CNumber(b["TransActionType"]) < 0)
                    {
                        // In second-language mode the English name is shown, falling back to
                        // `TreasuryName` when it has no text. The other branch does the reverse.
                        if (ProgramLanguage.IsSecondLang)
                            cVisa.AddItem(b["TreasuryID"],
                                Functions.NoText(b["TreasuryEName"]) ?
                                Functions.CString(b["TreasuryName"]) : Functions.CString(b["TreasuryEName"]),
                                (System.Drawing.Image)null);
                        else
                            cVisa.AddItem(b["TreasuryID"],
                                Functions.NoText(b["TreasuryName"]) ?
                                Functions.CString(b["TreasuryEName"]) : Functions.CString(b["TreasuryName"]),
                                (System.Drawing.Image)null);
                    }
                    else
                    {
                        if (ProgramLanguage.IsSecondLang)
                            cMaster.AddItem(b["TreasuryID"],
                                Functions.NoText(b["TreasuryEName"]) ?
                                Functions.CString(b["TreasuryName"]) : Functions.CString(b["TreasuryEName"]),
                                (System.Drawing.Image)null);
                        else
                            cMaster.AddItem(b["TreasuryID"],
                                Functions.NoText(b["TreasuryName"]) ?
                                Functions.CString(b["TreasuryEName"]) : Functions.CString(b["TreasuryName"]),
                                (System.Drawing.Image)null);
                    }
                }
            }
            finally
            {
                // Runs even when `Read` or `AddItem` throws, so the reader is released on every
                // path.
                if (b != null)
                    b.Dispose();
            }
            // Each price row is added to all three price combos, so they always offer the same
            // `PriceID`/`PriceName` choices.
            foreach (DataRow v in DatabaseValues.PricesTable(true).Rows)
            {
                cValuable.AddItem(Functions.CInt(v["PriceID"]), Functions.CString(v["PriceName"]));
                cAmex.AddItem(Functions.CInt(v["PriceID"]), Functions.CString(v["PriceName"]));
                cFixedDiscounts.AddItem(Functions.CInt(v["PriceID"]), Functions.CString(v["PriceName"]));
            }
            // Starts all three price combos on their first entry.
            cAmex.SelectIndex = cFixedDiscounts.SelectIndex = cValuable.SelectIndex = 0;

            checkboxTabs.AddChoice("MustGetMoney", "TheseMoneysMustBePutInMoneyBox", true);
            checkboxTabs.AddChoice("CashBoxCounting", "ReserveRemains", true);
            checkboxTabs.AddChoice("BillingCounting", "ReservedMoneys", false);
        }

        private void Form_DataRecordLoaded(object c, System.EventArgs e)
        {
            // Re-applies the enabled states after each record load, so they match the loaded
            // checkbox value.
            AttachCommands(null, null);
        }

        private void txt_InsertNewData(object c, System.EventArgs e)
        {
            if (cVisa.SelectIndex < 0)
                Functions.ExcuteThis("Cash");
        }

        private void AttachCommands(object c, System.EventArgs e)
        {
            // A checked `cMustGetMoney` enables the cash group and disables `cValuable`. Unchecked
            // does the reverse, so only one side is editable at a time.
            groupUnderMoney.Enabled = Functions.CBoolean(cMustGetMoney.Value);
            cValuable.Enabled = !groupUnderMoney.Enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. Each control's `SaveInField` names the column it writes in the
        /// `CashUpPeriodDetail` table. `groupUnderMoney` starts disabled until `AttachCommands`
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.cVisa = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cMaster = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cValuable = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cCards = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.groupUnderMoney = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.cNetTotal = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.cPayment = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.cAmex = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cFixedDiscounts = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cMustGetMoney = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.groupUnderMoney.SuspendLayout();
            this.SuspendLayout();
            // 
            // obdavoUnderControl1
            // 
            this.obdavoUnderControl1.Size = new System.Drawing.Size(214, 330);
            // 
            // cgrd_Prices
            // 
            this.cVisa.ClearOnNew = false;
            this.cVisa.DataValue = null;
            this.cVisa.DefaultValue = null;
            this.cVisa.DisplayMemberIsTerm = false;
            this.cVisa.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cVisa.DropDownHeight = 182;
            this.cVisa.HasEmptyValue = false;
            this.cVisa.HasImages = false;
            this.cVisa.DataSource = null;
            this.cVisa.InOpositeCondition = false;
            this.cVisa.InsertEmptyValue = "";
            this.cVisa.IsNeeded = true;
            this.cVisa.Location = new System.Drawing.Point(265, 12);
            this.cVisa.Name = "cgrd_Prices";
            this.cVisa.OrderField = "TransActionType";
            this.cVisa.ReserveWord = "";
            this.cVisa.SaveInField = "TreasuryID";
            this.cVisa.SearchCondition = "";
            this.cVisa.Size = new System.Drawing.Size(264, 21);
            this.cVisa.SmallChanges = false;
            this.cVisa.SourceStatement = "";
            this.cVisa.TabIndex = 7;
            this.cVisa.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cVisa.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cVisa.Word = "TreasuryID";
            // 
            // cgrd_Prices1
            // 
            this.cMaster.ClearOnNew = false;
            this.cMaster.DataValue = null;
            this.cMaster.DefaultValue = null;
            this.cMaster.DisplayMemberIsTerm = false;
            this.cMaster.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cMaster.DropDownHeight = 182;
            this.cMaster.HasEmptyValue = false;
            this.cMaster.HasImages = false;
            this.cMaster.DataSource = null;
            this.cMaster.InOpositeCondition = false;
            this.cMaster.InsertEmptyValue = "";
            this.cMaster.IsNeeded = true;
            this.cMaster.Location = new System.Drawing.Point(265, 43);
            this.cMaster.Name = "cgrd_Prices1";
            this.cMaster.OrderField = "TransActionType";
            this.cMaster.ReserveWord = "";
            this.cMaster.SaveInField = "MasterCard";
            this.cMaster.SearchCondition = "";
            this.cMaster.Size = new System.Drawing.Size(264, 21);
            this.cMaster.SmallChanges = false;
            this.cMaster.SourceStatement = "";
            this.cMaster.TabIndex = 7;
            this.cMaster.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cMaster.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cMaster.Word = "MasterCard";
            // 
            // cgrd_Prices2
            // 
            this.cValuable.ClearOnNew = false;
            this.cValuable.DataValue = null;
            this.cValuable.DefaultValue = null;
            this.cValuable.DisplayMemberIsTerm = false;
            this.cValuable.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cValuable.DropDownHeight = 124;
            this.cValuable.HasEmptyValue = false;
            this.cValuable.HasImages = false;
            this.cValuable.DataSource = null;
            this.cValuable.InOpositeCondition = false;
            this.cValuable.InsertEmptyValue = "";
            this.cValuable.IsNeeded = false;
            this.cValuable.Location = new System.Drawing.Point(265, 105);
            this.cValuable.Name = "cgrd_Prices2";
            this.cValuable.OrderField = "TransActionType";
            this.cValuable.ReserveWord = "";
            this.cValuable.SaveInField = "PriceType";
            this.cValuable.SearchCondition = "";
            this.cValuable.Size = new System.Drawing.Size(230, 21);
            this.cValuable.SmallChanges = false;
            this.cValuable.SourceStatement = "";
            this.cValuable.TabIndex = 16;
            this.cValuable.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cValuable.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cValuable.Word = "PriceType";
            // 
            // cTitle
            // 
            this.cCards.ClearOnNew = true;
            this.cCards.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.cCards.DefaultValue = "";
            this.cCards.IsNeeded = false;
            this.cCards.IsUnique = false;
            this.cCards.Location = new System.Drawing.Point(229, 74);
            this.cCards.MaxLength = 256;
            this.cCards.Name = "cTitle";
            this.cCards.RelatedLabel = null;
            this.cCards.SaveInField = "ArgumentCard";
            this.cCards.SearchAutoType = ICardType.Stores;
            this.cCards.SearchCondition = "";
            this.cCards.SearchType = Dalratra.Controls.SearchType.Normal;
            this.cCards.Size = new System.Drawing.Size(266, 21);
            this.cCards.TabIndex = 17;
            this.cCards.Text = "";
            this.cCards.Value = "";
            this.cCards.ValueEquation = "";
            this.cCards.Word = "ArgumentCard";
            // 
            // gbx_Day
            // 
            this.groupUnderMoney.BackColor = System.Drawing.Color.Honeydew;
            this.groupUnderMoney.Controls.Add(this.cNetTotal);
            this.groupUnderMoney.Controls.Add(this.cPayment);
            this.groupUnderMoney.Controls.Add(this.cAmex);
            this.groupUnderMoney.Controls.Add(this.cFixedDiscounts);
            this.groupUnderMoney.Enabled = false;
            this.groupUnderMoney.Location = new System.Drawing.Point(229, 163);
            this.groupUnderMoney.Name = "gbx_Day";
            this.groupUnderMoney.RelatedControl = null;
            this.groupUnderMoney.ReplasmentLabel = "";
            this.groupUnderMoney.Size = new System.Drawing.Size(309, 82);
            this.groupUnderMoney.TabIndex = 18;
            this.groupUnderMoney.TabStop = false;
            this.groupUnderMoney.Word = "";
            // 
            // cTotalDiscount
            // 
            this.cNetTotal.ActivateAltAction = false;
            this.cNetTotal.AllowNegative = true;
            this.cNetTotal.AllowPart = true;
            this.cNetTotal.AutoNumber = false;
            this.cNetTotal.CharsList = "";
            this.cNetTotal.ClearOnNew = true;
            this.cNetTotal.DefaultValue = 0D;
            this.cNetTotal.FormatCostom = "0.##";
            this.cNetTotal.FormatType = IFormatetype.Custom;
            this.cNetTotal.IsNeeded = false;
            this.cNetTotal.IsUnique = false;
            this.cNetTotal.Location = new System.Drawing.Point(237, 47);
            this.cNetTotal.MaxLength = 256;
            this.cNetTotal.Name = "cTotalDiscount";
            this.cNetTotal.RelatedLabel = null;
            this.cNetTotal.ReserveWord = "";
            this.cNetTotal.SaveInField = "Cash";
            this.cNetTotal.Size = new System.Drawing.Size(66, 21);
            this.cNetTotal.TabIndex = 19;
            this.cNetTotal.UseGroupStartNumber = false;
            this.cNetTotal.Value = 0D;
            this.cNetTotal.ValueEquation = "";
            this.cNetTotal.Word = "Cash";
            // 
            // cTotalPromotion
            // 
            this.cPayment.ActivateAltAction = false;
            this.cPayment.AllowNegative = true;
            this.cPayment.AllowPart = true;
            this.cPayment.AutoNumber = false;
            this.cPayment.CharsList = "";
            this.cPayment.ClearOnNew = true;
            this.cPayment.DefaultValue = 0D;
            this.cPayment.FormatCostom = "0.##";
            this.cPayment.FormatType = IFormatetype.Custom;
            this.cPayment.IsNeeded = false;
            this.cPayment.IsUnique = false;
            this.cPayment.Location = new System.Drawing.Point(237, 17);
            this.cPayment.MaxLength = 256;
            this.cPayment.Name = "cTotalPromotion";
            this.cPayment.RelatedLabel = null;
            this.cPayment.ReserveWord = "";
            this.cPayment.SaveInField = "CashBack";
            this.cPayment.Size = new System.Drawing.Size(66, 21);
            this.cPayment.TabIndex = 19;
            this.cPayment.UseGroupStartNumber = false;
            this.cPayment.Value = 0D;
            this.cPayment.ValueEquation = "";
            this.cPayment.Word = "CashBack";
            // 
            // cgrd_Bank
            // 
            this.cAmex.ClearOnNew = false;
            this.cAmex.DataValue = null;
            this.cAmex.DefaultValue = null;
            this.cAmex.DisplayMemberIsTerm = false;
            this.cAmex.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cAmex.DropDownHeight = 124;
            this.cAmex.HasEmptyValue = false;
            this.cAmex.HasImages = false;
            this.cAmex.DataSource = null;
            this.cAmex.InOpositeCondition = false;
            this.cAmex.InsertEmptyValue = "";
            this.cAmex.IsNeeded = false;
            this.cAmex.Location = new System.Drawing.Point(4, 47);
            this.cAmex.Name = "cgrd_Bank";
            this.cAmex.OrderField = "TransActionType";
            this.cAmex.ReserveWord = "";
            this.cAmex.SaveInField = "AmericaEx";
            this.cAmex.SearchCondition = "";
            this.cAmex.Size = new System.Drawing.Size(230, 21);
            this.cAmex.SmallChanges = false;
            this.cAmex.SourceStatement = "";
            this.cAmex.TabIndex = 18;
            this.cAmex.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cAmex.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cAmex.Word = "AmericaEx";
            // 
            // cgrd_Discounts
            // 
            this.cFixedDiscounts.ClearOnNew = false;
            this.cFixedDiscounts.DataValue = null;
            this.cFixedDiscounts.DefaultValue = null;
            this.cFixedDiscounts.DisplayMemberIsTerm = false;
            this.cFixedDiscounts.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cFixedDiscounts.DropDownHeight = 124;
            this.cFixedDiscounts.HasEmptyValue = false;
            this.cFixedDiscounts.HasImages = false;
            this.cFixedDiscounts.DataSource = null;
            this.cFixedDiscounts.InOpositeCondition = false;
            this.cFixedDiscounts.InsertEmptyValue = "";
            this.cFixedDiscounts.IsNeeded = false;
            this.cFixedDiscounts.Location = new System.Drawing.Point(4, 17);
            this.cFixedDiscounts.Name = "cgrd_Discounts";
            this.cFixedDiscounts.OrderField = "TransActionType";
            this.cFixedDiscounts.ReserveWord = "";
            this.cFixedDiscounts.SaveInField = "ArgumentCashBack";
            this.cFixedDiscounts.SearchCondition = "";
            this.cFixedDiscounts.Size = new System.Drawing.Size(230, 21);
            this.cFixedDiscounts.SmallChanges = false;
            this.cFixedDiscounts.SourceStatement = "";
            this.cFixedDiscounts.TabIndex = 17;
            this.cFixedDiscounts.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cFixedDiscounts.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cFixedDiscounts.Word = "ArgumentCashBack";
            // 
            // cCashBoxCounting
            // 
            this.cMustGetMoney.CommandKey = "";
            this.cMustGetMoney.DefaultValue = false;
            this.cMustGetMoney.Location = new System.Drawing.Point(224, 137);
            this.cMustGetMoney.Name = "cCashBoxCounting";
            this.cMustGetMoney.SaveInField = "CashBoxCounting";
            this.cMustGetMoney.Size = new System.Drawing.Size(194, 23);
            this.cMustGetMoney.TabIndex = 19;
            this.cMustGetMoney.Text = "CashBoxCounting";
            this.cMustGetMoney.Value = 0;
            this.cMustGetMoney.Word = "CashBoxCounting";
            this.cMustGetMoney.ValueChanged += new System.EventHandler(this.AttachCommands);
            // 
            // InventorySittings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 330);
            this.Controls.Add(this.cMustGetMoney);
            this.Controls.Add(this.groupUnderMoney);
            this.Controls.Add(this.cCards);
            this.Controls.Add(this.cValuable);
            this.Controls.Add(this.cVisa);
            this.Controls.Add(this.cMaster);
            this.Name = "InventorySittings";
            this.SaveInTable = "CashUpPeriodDetail";
            this.Text = "InventorySittings";
            this.Word = "InventorySittings";
            this.Load += new System.EventHandler(this.txt_InsertNewData);
            this.DataRecordLoaded += new System.EventHandler(this.Form_DataRecordLoaded);
            this.FormLoaded += new System.EventHandler(this.Form_FormLoaded);
            this.Controls.SetChildIndex(this.obdavoUnderControl1, 0);
            this.Controls.SetChildIndex(this.cMaster, 0);
            this.Controls.SetChildIndex(this.cVisa, 0);
            this.Controls.SetChildIndex(this.cValuable, 0);
            this.Controls.SetChildIndex(this.cCards, 0);
            this.Controls.SetChildIndex(this.groupUnderMoney, 0);
            this.Controls.SetChildIndex(this.cMustGetMoney, 0);
            ((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.groupUnderMoney.ResumeLayout(false);
            this.groupUnderMoney.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
