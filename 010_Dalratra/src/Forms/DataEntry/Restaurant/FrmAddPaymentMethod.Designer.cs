namespace Dalratra.Forms.DataEntry.Restaurant 
{
	partial class FrmAddPaymentMethod 
	{
		private System.ComponentModel.IContainer components = null;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cMethod;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber cAmount;
		private Elegant.Ui.Button elegantButton1;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData cCredit;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData cAccount;

		/// <summary>
		/// Designer desteği için gerekli metot - bu metodun 
		/// içeriğini kod düzenleyici ile değiştirmeyin.
		/// </summary>
		private void InitializeComponent() 
		{
		    this.cMethod = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
		    this.cAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
		    this.elegantButton1 = new Elegant.Ui.Button();
		    this.cCredit = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
		    this.cAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
		    ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // cMethod
		    // 
		    this.cMethod.ClearOnNew = false;
		    this.cMethod.DataValue = null;
		    this.cMethod.DefaultValue = null;
		    this.cMethod.DisplayMemberIsTerm = false;
		    this.cMethod.DrawMode = System.Windows.Forms.DrawMode.Normal;
		    this.cMethod.DropDownAutoWidth = false;
		    this.cMethod.DropDownWidthSet = false;
		    this.cMethod.ExtraFilter = null;
		    this.cMethod.Font = new System.Drawing.Font("Tahoma", 12F);
		    this.cMethod.HidingField = "";
		    this.cMethod.IntegralHeight = false;
		    this.cMethod.IsNeeded = false;
		    this.cMethod.Location = new System.Drawing.Point(13, 13);
		    this.cMethod.Name = "cMethod";
		    this.cMethod.OrderField = "OrderID";
		    this.cMethod.ReserveWord = "";
		    this.cMethod.SaveInField = "PaymentTypeID";
		    this.cMethod.SearchCondition = "";
		    this.cMethod.Size = new System.Drawing.Size(367, 28);
		    this.cMethod.Sorted = false;
		    this.cMethod.SourceStatement = "";
		    this.cMethod.TabIndex = 3;
		    this.cMethod.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
		    this.cMethod.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
		    this.cMethod.Word = "PaymentMethod";
		    this.cMethod.Leave += new System.EventHandler(this.OffMethodLeave);
		    // 
		    // cAmount
		    // 
		    this.cAmount.AllowNegative = true;
		    this.cAmount.AllowPart = true;
		    this.cAmount.AutoNumber = false;
		    this.cAmount.ClearOnNew = true;
		    this.cAmount.DefaultValue = 0D;
		    this.cAmount.Font = new System.Drawing.Font("Tahoma", 14F);
		    this.cAmount.FormatCostom = "###,###,###,###,##0.00";
		    this.cAmount.FormatType = IFormatetype.Custom;
		    this.cAmount.IsNeeded = true;
		    this.cAmount.IsUnique = false;
		    this.cAmount.Location = new System.Drawing.Point(70, 73);
		    this.cAmount.MaxLength = 256;
		    this.cAmount.Name = "cAmount";
		    this.cAmount.RelatedLabel = null;
		    this.cAmount.ReserveWord = "";
		    this.cAmount.SaveInField = "Amount";
		    this.cAmount.Size = new System.Drawing.Size(310, 32);
		    this.cAmount.TabIndex = 4;
		    this.cAmount.Value = 0D;
		    this.cAmount.ValueEquation = "";
		    this.cAmount.Word = "Amount";
		    this.cAmount.Leave += new System.EventHandler(this.OffAmountLeave);
		    // 
		    // elegantButton1
		    // 
		    this.elegantButton1.Font = new System.Drawing.Font("Tahoma", 14F);
		    this.elegantButton1.Location = new System.Drawing.Point(385, 73);
		    this.elegantButton1.Name = "elegantButton1";
		    this.elegantButton1.Size = new System.Drawing.Size(70, 32);
		    this.elegantButton1.TabIndex = 5;
		    this.elegantButton1.Text = "=";
		    this.elegantButton1.Click += new System.EventHandler(this.CalculatorClick);
		    // 
		    // cCredit
		    // 
		    this.cCredit.ClearOnNew = true;
		    this.cCredit.DefaultValue = "";
		    this.cCredit.Font = new System.Drawing.Font("Tahoma", 12F);
		    this.cCredit.IsNeeded = false;
		    this.cCredit.IsUnique = false;
		    this.cCredit.Location = new System.Drawing.Point(13, 129);
		    this.cCredit.MaxLength = 256;
		    this.cCredit.Name = "cCredit";
		    this.cCredit.RelatedLabel = null;
		    this.cCredit.SaveInField = "CreditCard";
		    this.cCredit.SearchAutoType = ICardType.CreditCards;
		    this.cCredit.SearchCondition = "";
		    this.cCredit.Size = new System.Drawing.Size(385, 28);
		    this.cCredit.TabIndex = 6;
		    this.cCredit.ToolbarText = "";
		    this.cCredit.Value = "";
		    this.cCredit.ValueEquation = "";
		    this.cCredit.Word = "CreditCard";
		    // 
		    // cAccount
		    // 
		    this.cAccount.ClearOnNew = true;
		    this.cAccount.DefaultValue = "";
		    this.cAccount.Font = new System.Drawing.Font("Tahoma", 12F);
		    this.cAccount.IsNeeded = false;
		    this.cAccount.IsUnique = false;
		    this.cAccount.Location = new System.Drawing.Point(13, 173);
		    this.cAccount.MaxLength = 256;
		    this.cAccount.Name = "cAccount";
		    this.cAccount.RelatedLabel = null;
		    this.cAccount.SaveInField = "AccountCode";
		    this.cAccount.SearchAutoType = ICardType.NormalAccounts;
		    this.cAccount.SearchCondition = "";
		    this.cAccount.Size = new System.Drawing.Size(385, 28);
		    this.cAccount.TabIndex = 6;
		    this.cAccount.ToolbarText = "";
		    this.cAccount.Value = "";
		    this.cAccount.ValueEquation = "";
		    this.cAccount.Word = "AccountCode";
		    // 
		    // FrmAddPaymentMethod
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(489, 260);
		    this.Controls.Add(this.elegantButton1);
		    this.Controls.Add(this.cCredit);
		    this.Controls.Add(this.cMethod);
		    this.Controls.Add(this.cAccount);
		    this.Controls.Add(this.cAmount);
		    this.Font = new System.Drawing.Font("Tahoma", 8.5F);
		    this.Text = "PaymentMethod";
		    this.Word = "PaymentMethod";
		    this.Accepted += new System.ComponentModel.CancelEventHandler(this.OffAccepted);
		    this.FormLoaded += new System.EventHandler(this.OffFormLoaded);
		    this.Controls.SetChildIndex(this.cAmount, 0);
		    this.Controls.SetChildIndex(this.cAccount, 0);
		    this.Controls.SetChildIndex(this.cMethod, 0);
		    this.Controls.SetChildIndex(this.cCredit, 0);
		    this.Controls.SetChildIndex(this.elegantButton1, 0);
		    ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
		    this.ResumeLayout(false);
		    this.PerformLayout();

		}
		protected override void Dispose(bool disposing) 
		{
			if(disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
