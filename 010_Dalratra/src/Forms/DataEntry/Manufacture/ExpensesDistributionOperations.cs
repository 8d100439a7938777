/*
 * Designer half of the form: it creates ten data-entry controls and binds each to a column of the
 * expensesdistribution table through SaveInField. It moves the inherited action buttons into one
 * row and wires the load, close and combo-change handlers defined in the code half.
 */
namespace Dalratra.Forms.DataEntry.Manufacture
{
    partial class ExpensesDistributionOperations
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer container is released only when disposing is true, and then the base form
        /// disposes its own resources.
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

        private void InitializeComponent()
        {
            this.enterDataNumber1 = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.enterDataText1 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.enterDataText2 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.enterSearchData1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.enterDataText3 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.enterSearchData2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.enterDataCombo1 = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.enterDataCombo2 = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.enterSearchData3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.enterCheckBoxData1 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();

            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(579, 291);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(485, 291);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(391, 291);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(297, 291);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(203, 291);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(109, 291);
            // 
            // enterDataNumber1
            // 
            this.enterDataNumber1.ActivateAltAction = false;
            this.enterDataNumber1.AllowNegative = true;
            this.enterDataNumber1.AllowPart = true;
            this.enterDataNumber1.AutoNumber = true;
            this.enterDataNumber1.CharsList = "";
            this.enterDataNumber1.ClearOnNew = true;
            this.enterDataNumber1.DefaultValue = ((double)(0));
            this.enterDataNumber1.FormatCostom = "1111#00";
            this.enterDataNumber1.FormatType = IFormatetype.Custom;
            this.enterDataNumber1.GroupField = "[code]";
            this.enterDataNumber1.IsNeeded = true;
            this.enterDataNumber1.IsUnique = true;
            this.enterDataNumber1.Location = new System.Drawing.Point(10, 11);
            this.enterDataNumber1.MaxLength = 256;
            this.enterDataNumber1.Name = "enterDataNumber1";
            this.enterDataNumber1.RelatedLabel = null;
            this.enterDataNumber1.ReserveWord = "";
            this.enterDataNumber1.SaveInField = "code";
            this.enterDataNumber1.Size = new System.Drawing.Size(250, 21);
            this.enterDataNumber1.TabIndex = 4;
            this.enterDataNumber1.Tag2 = 163;
            this.enterDataNumber1.UseGroupStartNumber = false;
            this.enterDataNumber1.Value = ((double)(0));
            this.enterDataNumber1.ValueEquation = "";
            this.enterDataNumber1.Word = "code";
            // 
            // enterDataText1
            // 
            this.enterDataText1.ActivateAltAction = false;
            this.enterDataText1.CharsList = "";
            this.enterDataText1.ClearOnNew = true;
            this.enterDataText1.GroupField = "[name]";
            this.enterDataText1.IsNeeded = true;
            this.enterDataText1.IsUnique = true;
            this.enterDataText1.Location = new System.Drawing.Point(10, 41);
            this.enterDataText1.MaxLength = 256;
            this.enterDataText1.Name = "enterDataText1";
            this.enterDataText1.RelatedLabel = null;
            this.enterDataText1.ReserveWord = "";
            this.enterDataText1.SaveInField = "name";
            this.enterDataText1.Size = new System.Drawing.Size(450, 21);
            this.enterDataText1.TabIndex = 5;
            this.enterDataText1.Tag2 = 363;
            this.enterDataText1.ValueEquation = "";
            this.enterDataText1.Word = "name";
            // 
            // enterDataText2
            // 
            this.enterDataText2.ActivateAltAction = false;
            this.enterDataText2.CharsList = "";
            this.enterDataText2.ClearOnNew = true;
            this.enterDataText2.GroupField = "[description]";
            this.enterDataText2.IsNeeded = false;
            this.enterDataText2.IsUnique = false;
            this.enterDataText2.Location = new System.Drawing.Point(10, 71);
            this.enterDataText2.MaxLength = 256;
            this.enterDataText2.Name = "enterDataText2";
            this.enterDataText2.RelatedLabel = null;
            this.enterDataText2.ReserveWord = "";
            this.enterDataText2.SaveInField = "description";
            this.enterDataText2.Size = new System.Drawing.Size(450, 21);
            this.enterDataText2.TabIndex = 5;
            this.enterDataText2.Tag2 = 363;
            this.enterDataText2.ValueEquation = "";
            this.enterDataText2.Word = "description";
            // 
            // enterSearchData1
            // 
            this.enterSearchData1.ClearOnNew = true;
            this.enterSearchData1.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.enterSearchData1.DefaultValue = "";
            this.enterSearchData1.GroupField = "[accountfiancaidetailedid]";
            this.enterSearchData1.IsNeeded = false;
            this.enterSearchData1.IsUnique = false;
            this.enterSearchData1.Location = new System.Drawing.Point(10, 101);
            this.enterSearchData1.MaxLength = 256;
            this.enterSearchData1.Name = "enterSearchData1";
            this.enterSearchData1.RelatedLabel = null;
            this.enterSearchData1.SaveInField = "accountfiancaidetailedid";
            this.enterSearchData1.SearchAutoType = ICardType.NormalAccounts;
            this.enterSearchData1.SearchCondition = "";
            this.enterSearchData1.SearchType = Dalratra.Controls.SearchType.Normal;
            this.enterSearchData1.Size = new System.Drawing.Size(395, 21);
            this.enterSearchData1.TabIndex = 6;
            this.enterSearchData1.Tag = "شماره حساب: {1}";
            this.enterSearchData1.Tag2 = 308;
            this.enterSearchData1.Value = "";
            this.enterSearchData1.ValueEquation = "";
            this.enterSearchData1.Word = "accountfiancaidetailedid";
            // 
            // enterDataText3
            // 
            this.enterDataText3.ActivateAltAction = false;
            this.enterDataText3.CharsList = "";
            this.enterDataText3.ClearOnNew = true;
            this.enterDataText3.GroupField = "[attachedtoorderofconsumedmaterial]";
            this.enterDataText3.IsNeeded = false;
            this.enterDataText3.IsUnique = false;
            this.enterDataText3.Location = new System.Drawing.Point(10, 221);
            this.enterDataText3.MaxLength = 256;
            this.enterDataText3.MultiLine = true;
            this.enterDataText3.Name = "enterDataText3";
            this.enterDataText3.RelatedLabel = null;
            this.enterDataText3.ReserveWord = "";
            this.enterDataText3.SaveInField = "attachedtoorderofconsumedmaterial";
            this.enterDataText3.Size = new System.Drawing.Size(655, 60);
            this.enterDataText3.TabIndex = 5;
            this.enterDataText3.Tag2 = 568;
            this.enterDataText3.ValueEquation = "";
            this.enterDataText3.Word = "attachedtoorderofconsumedmaterial";
            // 
            // enterSearchData2
            // 
            this.enterSearchData2.ClearOnNew = true;
            this.enterSearchData2.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.enterSearchData2.DefaultValue = "";
            this.enterSearchData2.GroupField = "[currencycode]";
            this.enterSearchData2.IsNeeded = false;
            this.enterSearchData2.IsUnique = false;
            this.enterSearchData2.Location = new System.Drawing.Point(10, 131);
            this.enterSearchData2.MaxLength = 256;
            this.enterSearchData2.Name = "enterSearchData2";
            this.enterSearchData2.RelatedLabel = null;
            this.enterSearchData2.SaveInField = "currencycode";
            this.enterSearchData2.SearchAutoType = ICardType.Currency;
            this.enterSearchData2.SearchCondition = "";
            this.enterSearchData2.SearchType = Dalratra.Controls.SearchType.Normal;
            this.enterSearchData2.Size = new System.Drawing.Size(395, 21);
            this.enterSearchData2.TabIndex = 6;
            this.enterSearchData2.Tag = "شماره کد حساب: {1}";
            this.enterSearchData2.Tag2 = 304;
            this.enterSearchData2.Value = "";
            this.enterSearchData2.ValueEquation = "";
            this.enterSearchData2.Word = "currencycode";
            // 
            // enterDataCombo1
            // 
            this.enterDataCombo1.ClearOnNew = false;
            this.enterDataCombo1.DataValue = null;
            this.enterDataCombo1.DefaultValue = null;
            this.enterDataCombo1.DisplayMemberIsTerm = false;
            this.enterDataCombo1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.enterDataCombo1.DropDownStyleChangeable = false;
            this.enterDataCombo1.DropDownStyleEditOnly = false;
            this.enterDataCombo1.EmptyFirstRow = null;
            this.enterDataCombo1.Fixed = false;
            this.enterDataCombo1.FormulaForSQlCondition = "";
            this.enterDataCombo1.GroupField = "[typeofratioallocation]";
            this.enterDataCombo1.IsNeeded = false;
            this.enterDataCombo1.Location = new System.Drawing.Point(10, 191);
            this.enterDataCombo1.Name = "enterDataCombo1";
            this.enterDataCombo1.OrderField = "orderindesign";
            this.enterDataCombo1.ReserveWord = "";
            this.enterDataCombo1.SaveInField = "typeofratioallocation";
            this.enterDataCombo1.SearchCondition = "";
            this.enterDataCombo1.Size = new System.Drawing.Size(290, 21);
            this.enterDataCombo1.Sorted = false;
            this.enterDataCombo1.SourceStatement = "";
            this.enterDataCombo1.TabIndex = 7;
            this.enterDataCombo1.Tag2 = 175;
            this.enterDataCombo1.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.enterDataCombo1.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.enterDataCombo1.Word = "typeofratioallocation";
            // 
            // enterDataCombo2
            // 
            this.enterDataCombo2.ClearOnNew = false;
            this.enterDataCombo2.DataValue = null;
            this.enterDataCombo2.DefaultValue = null;
            this.enterDataCombo2.DisplayMemberIsTerm = false;
            this.enterDataCombo2.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.enterDataCombo2.DropDownStyleChangeable = false;
            this.enterDataCombo2.DropDownStyleEditOnly = false;
            this.enterDataCombo2.EmptyFirstRow = null;
            this.enterDataCombo2.Fixed = false;
            this.enterDataCombo2.FormulaForSQlCondition = "";
            this.enterDataCombo2.GroupField = "[unitofmeasurefeeproductionordered]";
            this.enterDataCombo2.IsNeeded = false;
            this.enterDataCombo2.Location = new System.Drawing.Point(10, 161);
            this.enterDataCombo2.Name = "enterDataCombo2";
            this.enterDataCombo2.OrderField = "orderindesign";
            this.enterDataCombo2.ReserveWord = "";
            this.enterDataCombo2.SaveInField = "unitofmeasurefeeproductionordered";
            this.enterDataCombo2.SearchCondition = "";
            this.enterDataCombo2.Size = new System.Drawing.Size(290, 21);
            this.enterDataCombo2.Sorted = false;
            this.enterDataCombo2.SourceStatement = "";
            this.enterDataCombo2.TabIndex = 7;
            this.enterDataCombo2.TabStop = false;
            this.enterDataCombo2.Tag2 = 190;
            this.enterDataCombo2.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.enterDataCombo2.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.enterDataCombo2.Word = "unitofmeasurefeeproductionordered";
            this.enterDataCombo2.SelectedValueChanged += new System.EventHandler(this.enterDataCombo2_SelectedValueChanged);
            // 
            // enterSearchData3
            // 
            this.enterSearchData3.ClearOnNew = true;
            this.enterSearchData3.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.enterSearchData3.DefaultValue = "";
            this.enterSearchData3.GroupField = "[costitem]";
            this.enterSearchData3.IsNeeded = false;
            this.enterSearchData3.IsUnique = false;
            this.enterSearchData3.Location = new System.Drawing.Point(315, 161);
            this.enterSearchData3.MaxLength = 256;
            this.enterSearchData3.Name = "enterSearchData3";
            this.enterSearchData3.RelatedLabel = null;
            this.enterSearchData3.SaveInField = "costitem";
            this.enterSearchData3.SearchAutoType = ICardType.NormalBills;
            this.enterSearchData3.SearchCondition = "";
            this.enterSearchData3.SearchType = Dalratra.Controls.SearchType.Normal;
            this.enterSearchData3.Size = new System.Drawing.Size(321, 21);
            this.enterSearchData3.TabIndex = 6;
            this.enterSearchData3.Tag = "شماره : {1}";
            this.enterSearchData3.Tag2 = 230;
            this.enterSearchData3.Value = "";
            this.enterSearchData3.ValueEquation = "";
            this.enterSearchData3.Word = "costitem";
            // 
            // enterCheckBoxData1
            // 
            this.enterCheckBoxData1.CommandKey = "";
            this.enterCheckBoxData1.DefaultValue = true;
            this.enterCheckBoxData1.Location = new System.Drawing.Point(315, 193);
            this.enterCheckBoxData1.Name = "enterCheckBoxData1";
            this.enterCheckBoxData1.SaveInField = "isactive";
            this.enterCheckBoxData1.Size = new System.Drawing.Size(264, 19);
            this.enterCheckBoxData1.TabIndex = 9;
            this.enterCheckBoxData1.Tag = "isactive";
            this.enterCheckBoxData1.Value = 0;
            this.enterCheckBoxData1.Word = "isactive";

            // 
            // ExpensesDistributionOperations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 321);
            this.Controls.Add(this.enterCheckBoxData1);
            this.Controls.Add(this.enterDataCombo2);
            this.Controls.Add(this.enterDataCombo1);
            this.Controls.Add(this.enterDataNumber1);
            this.Controls.Add(this.enterDataText1);
            this.Controls.Add(this.enterDataText2);
            this.Controls.Add(this.enterSearchData1);
            this.Controls.Add(this.enterDataText3);
            this.Controls.Add(this.enterSearchData3);
            this.Controls.Add(this.enterSearchData2);
            this.Name = "ExpensesDistributionOperations";
            this.SaveInTable = "expensesdistribution";
            this.Tag = "عملیاتی توزیع سربارهای تولید";
            this.Word = "عملیاتی توزیع سربارهای تولید";
            this.FormWillBeLoad += new System.EventHandler(this.ExpensesDistributionOperations_FormWillBeLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExpensesDistributionOperations_FormClosed);
            this.FormLoaded += new System.EventHandler(this.ExpensesDistributionOperations_FormLoaded);
            this.Controls.SetChildIndex(this.enterSearchData2, 0);
            this.Controls.SetChildIndex(this.enterSearchData3, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.enterDataText3, 0);
            this.Controls.SetChildIndex(this.enterSearchData1, 0);
            this.Controls.SetChildIndex(this.enterDataText2, 0);
            this.Controls.SetChildIndex(this.enterDataText1, 0);
            this.Controls.SetChildIndex(this.enterDataNumber1, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.enterDataCombo1, 0);
            this.Controls.SetChildIndex(this.enterDataCombo2, 0);
            this.Controls.SetChildIndex(this.enterCheckBoxData1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Dalratra.Controls.EnterDataXtra.XtrDataNumber enterDataNumber1;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText enterDataText1;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText enterDataText2;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData enterSearchData1;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText enterDataText3;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData enterSearchData2;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo enterDataCombo1;
        /// <summary>
        /// Its SelectedValueChanged handler switches enterSearchData3 on or off.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo enterDataCombo2;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData enterSearchData3;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData1;
    }
}
