/*
 * A data-entry form for one bond with a debit panel and a credit panel. Each panel has its own
 * currency, rate, amount and local value. CodeLoaded reads a setup row for the form's Name into
 * _Record, and Evt_FormLoaded reads that row, so CodeLoaded must run first. The ValueChanged
 * handlers keep local value = amount × rate on each side and, when _LocalCurrencyAllowToUpdate is
 * set, carry the local value across to the other side. _Calculating stops those handlers from
 * triggering each other in a loop, and a save is cancelled when the entry date is locked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Accounting
{
    public class FrmTwoCurrenciesSingleBond : FormDataEntryDalratra
    {
        // The entry type this form is opened on: DatabaseVoids sets it beside KeysToSave["OP_ID"].
        public string OP_ID = "";
        /// <summary>
        /// Setup row read in CodeLoaded and indexed again in Evt_FormLoaded; it is null until
        /// CodeLoaded has run.
        /// </summary>
        TBReader _Record;
        /// <summary>
        /// Starts true and is then replaced by a setup column in Evt_FormLoaded; when false, each
        /// side computes only its own local value and never touches the other side.
        /// </summary>
        bool _LocalCurrencyAllowToUpdate;
        /// <summary>
        /// Re-entrancy guard: while one amount handler writes other fields, their ValueChanged
        /// handlers see it set and return at once instead of recursing.
        /// </summary>
        bool _Calculating;

        IContainer components;

        #region Components

        // کد
        XtrDataNumber CodeControl;

        // تاریخ
        XtrDataDate DateControl;

        // ارز
        XtrSearchData CurrencyControl;

        // نرخ
        XtrDataNumber RateControl;

        XtrRelatedWindow RelatedWindow;
        XtrSearchData DebitCostCenter;
        XtrDataText DescriptionControl;
        XtrSearchData CostCenterControl;
        XtrSearchData DebtAccount;
        XtrDataNumber DebitLocalValue;
        XtrDataDate XtrEntryDate;
        SecurityComboBox StatusControl;
        XtrButton button;
        public XtrDataNumber NmbDbtValue;
        public XtrSearchData SrhAccount;
        ObdavoButton FileBrowsButton;
        EnterImageData PictureFile;
        XtrDataText XtrCurrencyOne;
        XtrDataText XtrCurrencyTwo;
        XtrDataText UserControl;
        XtrDataText ExtraTextControl;
        XtrToggleButton XtrBackToExecute;
        XtrRelatedWindow RelatedWindow1;
        XtrDataNumber CreditLocalValue;
        public XtrDataNumber NmbCrtValue;
        XtrSearchData CreditCostCenter;
        public XtrSearchData SrhRateAccount;
        XtrDataNumber DebitRate;
        XtrSearchData DebitCurrency;
        XtrDataNumber CreditRate;
        XtrSearchData CreditCurrency;
        XtrSearchData XtrDiscountReason;
        XtrSearchData XtrSource;
        XtrDataNumber DebitExtraValue;
        XtrDataNumber DebitExtraLocal;
        public XtrSearchData xtrSearchData3;
        XtrSearchData XtrDiscountReason1;
        XtrSearchData XtrSource1;
        XtrDataNumber CreditExtraLocal;
        XtrDataNumber CreditExtraValue;
        public XtrSearchData xtrSearchData6;
        #endregion

        public FrmTwoCurrenciesSingleBond()
        {
			// Strings are initialised before InitializeComponent because the designer code calls
			// GetString2 for nearly every label and name.
			StringTable.StringTable.InitializeStrings();
			_LocalCurrencyAllowToUpdate = true;
			_Calculating = false;
			components = null;
			InitializeComponent();
			BtnPrint.Image = ProgramResource.BTPrint1;
            CardSecurityType = CardSecurityType.Bond;

            ControlsLibraries.PrepareButtonForShowEntry(button, this, false);
        }

		/// <summary>
		/// Cancelling here aborts the insert or update when LockDateNotValid reports the entry date
		/// as locked.
		/// </summary>
		void Evt_BeforeDataSave(object c, CancelEventArgs e)
		{
			e.Cancel = PublicMessages.LockDateNotValid(XtrEntryDate.Value);
		}

		/// <summary>
		/// After a successful insert, the saved bond identified by CurrentGuide is checked.
		/// </summary>
		void Evt_DataInsertedSuccessfully(object c, EventArgs e)
		{
			DatabaseValues.CheckBondEntry(CurrentGuide);
		}

		void Evt_DataUpdateSuccessfully(object c, EventArgs e)
		{
			DatabaseValues.CheckBondEntry(CurrentGuide);
		}

		void Evt_FormLoaded(object c, EventArgs e)
		{
            // Both panel currencies start on this form's bond default currency, while the hidden
            // header currency uses the database default.
            DebitCurrency.DefaultValue = CreditCurrency.DefaultValue = DatabaseValues.BondDefaultCurrency(Name);
            CurrencyControl.DefaultValue = DatabaseProperties.DefaultCurrency;
            DebtAccount.DefaultValue = DatabaseValues.BondDefaultAccount(Name);
            DebitCostCenter.DefaultValue = Functions.CString(_Record[StringTable.StringTable.GetString2(24494)]);
            Text = DatabaseValues.EntryName(Name);

            AddSpecialValue(StringTable.StringTable.GetString2(302492), StringTable.StringTable.GetString2(437958), SrhAccount.Text, ValueColType.Fixed);
            AddSpecialValue(StringTable.StringTable.GetString2(180100), StringTable.StringTable.GetString2(437974), SrhAccount.Text, ValueColType.Fixed);

			// Panel titles are replaced only when the setup flag is true, and each title only if
			// its setup text is non-empty.
			if (Functions.CBoolean(_Record[StringTable.StringTable.GetString2(646290)]))
			{
				if (!Functions.NoText(_Record[StringTable.StringTable.GetString2(646548)])) RelatedWindow.Text = Functions.CString(_Record[StringTable.StringTable.GetString2(646548)]);
				if (!Functions.NoText(_Record[StringTable.StringTable.GetString2(646436)])) RelatedWindow1.Text = Functions.CString(_Record[StringTable.StringTable.GetString2(646436)]);
			}

			AddNmbLocRate debtFCY = new AddNmbLocRate(DebitExtraValue, DebitExtraLocal, DebitRate, this);
			AddNmbLocRate creditFCY = new AddNmbLocRate(CreditExtraValue, CreditExtraLocal, CreditRate, this);
            _LocalCurrencyAllowToUpdate = _Record.GetBoolean(StringTable.StringTable.GetString2(22656));

			// Single quotes are doubled before the value goes into the concatenated filter, so a
			// value like O'Neil becomes O''Neil and stays inside the quoted literal; both panels
			// get the same filter.
			if (!Functions.NoText(_Record[StringTable.StringTable.GetString2(11760)]))
			{
			    XtrSource.SearchCondition = XtrSource1.SearchCondition = string.Concat(StringTable.StringTable.GetString2(150212), _Record.GetString(StringTable.StringTable.GetString2(11760)).Replace("'", "''"), StringTable.StringTable.GetString2(1378));
			}

			if (!Functions.NoText(_Record[StringTable.StringTable.GetString2(30010)]))
			{
			    XtrDiscountReason.SearchCondition = XtrDiscountReason1.SearchCondition = string.Concat(StringTable.StringTable.GetString2(150212), _Record.GetString(StringTable.StringTable.GetString2(30010)).Replace("'", "''"), StringTable.StringTable.GetString2(1378));
			}
		}

		void CodeLoaded(object c, EventArgs e)
		{
            // Read() is called once to move onto the setup row before any column is indexed; the
            // posted toggle receives the negation of one column.
            _Record = Functions.GetTBReader(string.Concat(StringTable.StringTable.GetString2(438468), Name, StringTable.StringTable.GetString2(1378)), DataAccessingType.Select_shPardaxtSetup);
			_Record.Read();
			ControlsLibraries.PrepareXtrPostedToggleButton(XtrBackToExecute, !Convert.ToBoolean(_Record[StringTable.StringTable.GetString2(438548)]), this, StatusControl);
            // When the count query for this Name returns more than zero, the debit account search
            // switches to a custom source filtered by Name.
            if (Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(997510), Name, StringTable.StringTable.GetString2(1378)), DataAccessingType.Select_shPardaxtSetup) > 0)
			{
				SrhAccount.CustomSearchSource = StringTable.StringTable.GetString2(997604);
			    SrhAccount.SearchCondition = string.Concat(StringTable.StringTable.GetString2(997620), Name, StringTable.StringTable.GetString2(1378));
			}
			PictureFile.FileType = _Record.GetInt(StringTable.StringTable.GetString2(77048));
		}

		/// <summary>
		/// An empty currency changes nothing. Otherwise the stored rate is fetched, and setting
		/// DebitRate raises Debit_ValueChanged, which recomputes the local value. A currency equal
		/// to the default, compared case-insensitively, locks the rate and hides the rate and local
		/// fields.
		/// </summary>
		void DebitCurrency_ValueChanged(object sender, EventArgs e)
		{
			if (DebitCurrency.Value.Length > 0)
			{
				DebitRate.Value = DatabaseValues.CurrencyRate(DebitCurrency.Value);
				bool isDefault = DatabaseProperties.DefaultCurrency.ToUpper() == DebitCurrency.Value.ToUpper();
				DebitRate.ReadOnly = isDefault;
				DebitLocalValue.Visible = !isDefault;
				DebitRate.Visible = !isDefault;
			}
		}

		void CreditCurrency_ValueChanged(object sender, EventArgs e)
		{
			if (CreditCurrency.Value.Length > 0)
			{
				CreditRate.Value = DatabaseValues.CurrencyRate(CreditCurrency.Value);
				bool isDefault = DatabaseProperties.DefaultCurrency.ToUpper() == CreditCurrency.Value.ToUpper();
				CreditRate.ReadOnly = isDefault;
				CreditLocalValue.Visible = !isDefault;
				CreditRate.Visible = !isDefault;
			}
		}

		/// <summary>
		/// Skipped while a record is being shown. Example: amount 100 at debit rate 3.5 gives debit
		/// local 350. When updates are allowed, credit local becomes 350 and the credit amount
		/// becomes Ratio(350, CreditRate). A debit local of zero or less leaves credit local as it
		/// was, but the credit amount is still derived from it.
		/// </summary>
		void Debit_ValueChanged(object sender, EventArgs e)
		{
			if (_Calculating || InShowData) return;
			_Calculating = true;

			DebitLocalValue.Value = NmbDbtValue.Value * DebitRate.Value;
			if (_LocalCurrencyAllowToUpdate)
			{
				if (DebitLocalValue.Value > 0) CreditLocalValue.Value = DebitLocalValue.Value;
				NmbCrtValue.Value = Functions.Ratio(DebitLocalValue.Value, CreditRate.Value);
			}

			_Calculating = false;
		}

		/// <summary>
		/// Mirror of the debit handler. Note that the debit amount is always rebuilt from
		/// DebitLocalValue, so when credit local is zero or less the old debit local is used.
		/// </summary>
		void Credit_ValueChanged(object sender, EventArgs e)
		{
			if (_Calculating || InShowData) return;
			_Calculating = true;

			CreditLocalValue.Value = NmbCrtValue.Value * CreditRate.Value;
			if (_LocalCurrencyAllowToUpdate)
			{
				if (CreditLocalValue.Value > 0)
				{
					DebitLocalValue.Value = CreditLocalValue.Value;
				}

				NmbDbtValue.Value = Functions.Ratio(DebitLocalValue.Value, DebitRate.Value);
			}

			_Calculating = false;
		}

		/// <summary>
		/// Editing the local value (or either extra field, which is wired here too) re-derives the
		/// rate from the main local value and amount. The rate is skipped while it has focus, so a
		/// rate being typed is not overwritten.
		/// </summary>
		void DebitLocal_ValueChanged(object sender, EventArgs e)
		{
		    if (_Calculating || InShowData) return;
		    _Calculating = true;

		    if (!DebitRate.Focused) DebitRate.Value = Functions.Ratio(DebitLocalValue.Value, NmbDbtValue.Value);

		    _Calculating = false;
		}

		void CreditLocal_ValueChanged(object sender, EventArgs e)
		{
		    if (_Calculating || InShowData) return;
		    _Calculating = true;

		    // Only CreditLocalValue is wired here; the credit extra fields have no handler.
		    if (!CreditRate.Focused) CreditRate.Value = Functions.Ratio(CreditLocalValue.Value, NmbCrtValue.Value);

		    _Calculating = false;
		}

		/// <summary>
		/// Runs after a record loads. Both rate controls have an empty SaveInField, so rates are
		/// not stored and are rebuilt as Ratio(local, amount) for each side.
		/// </summary>
		void Calculation(object sender, EventArgs e)
		{
			CreditRate.Value = Functions.Ratio(CreditLocalValue.Value, NmbCrtValue.Value);
			DebitRate.Value = Functions.Ratio(DebitLocalValue.Value, NmbDbtValue.Value);
			CalculateLocalRate();
		}

		/// <summary>
		/// A new record only needs the visibility rules, not recomputed rates.
		/// </summary>
		void Evt_CalculateLocalRate(object sender, EventArgs e)
		{
			CalculateLocalRate();
		}

		/// <summary>
		/// Same default-currency rule as the currency handlers but without fetching a rate, so
		/// loaded or defaulted rates stay as they are.
		/// </summary>
		void CalculateLocalRate()
		{
			bool isDefault = DatabaseProperties.DefaultCurrency.ToUpper() == CreditCurrency.Value.ToUpper();
			CreditRate.ReadOnly = isDefault;
			CreditLocalValue.Visible = !isDefault;
			CreditRate.Visible = !isDefault;

			isDefault = DatabaseProperties.DefaultCurrency.ToUpper() == DebitCurrency.Value.ToUpper();
			DebitRate.ReadOnly = isDefault;
			DebitLocalValue.Visible = !isDefault;
			DebitRate.Visible = !isDefault;
		}

        /// <summary>
        /// components is set to null in the constructor and InitializeComponent does not assign it,
        /// so in practice only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            CodeControl = new XtrDataNumber();
            NmbDbtValue = new XtrDataNumber();
            DateControl = new XtrDataDate();
            CurrencyControl = new XtrSearchData();
            RateControl = new XtrDataNumber();
            RelatedWindow = new XtrRelatedWindow();
            XtrDiscountReason = new XtrSearchData();
            XtrSource = new XtrSearchData();
            DebitRate = new XtrDataNumber();
            DebitCurrency = new XtrSearchData();
            DebitExtraLocal = new XtrDataNumber();
            DebitExtraValue = new XtrDataNumber();
            DebitLocalValue = new XtrDataNumber();
            DebitCostCenter = new XtrSearchData();
            xtrSearchData3 = new XtrSearchData();
            SrhAccount = new XtrSearchData();
            DescriptionControl = new XtrDataText();
            CostCenterControl = new XtrSearchData();
            DebtAccount = new XtrSearchData();
            XtrEntryDate = new XtrDataDate();
            StatusControl = new SecurityComboBox();
            button = new XtrButton();
            FileBrowsButton = new ObdavoButton();
            PictureFile = new EnterImageData();
            XtrCurrencyOne = new XtrDataText();
            XtrCurrencyTwo = new XtrDataText();
            UserControl = new XtrDataText();
            ExtraTextControl = new XtrDataText();
            XtrBackToExecute = new XtrToggleButton();
            RelatedWindow1 = new XtrRelatedWindow();
            XtrDiscountReason1 = new XtrSearchData();
            XtrSource1 = new XtrSearchData();
            CreditExtraLocal = new XtrDataNumber();
            CreditExtraValue = new XtrDataNumber();
            xtrSearchData6 = new XtrSearchData();
            CreditRate = new XtrDataNumber();
            CreditCurrency = new XtrSearchData();
            CreditLocalValue = new XtrDataNumber();
            NmbCrtValue = new XtrDataNumber();
            CreditCostCenter = new XtrSearchData();
            SrhRateAccount = new XtrSearchData();
            ((ISupportInitialize)Errp).BeginInit();
            RelatedWindow.SuspendLayout();
            ((ISupportInitialize)PictureFile).BeginInit();
            RelatedWindow1.SuspendLayout();
            SuspendLayout();
            // 
            // BtnClose
            // 
            BtnClose.Location = new Point(663, 479);
            BtnClose.TabIndex = 20;
            // 
            // BtnDelete
            // 
            BtnDelete.Location = new Point(569, 479);
            BtnDelete.TabIndex = 19;
            // 
            // BtnUpdate
            // 
            BtnUpdate.Location = new Point(475, 479);
            BtnUpdate.TabIndex = 18;
            // 
            // BtnNew
            // 
            BtnNew.Location = new Point(381, 479);
            BtnNew.TabIndex = 17;
            // 
            // BtnInsert
            // 
            BtnInsert.Location = new Point(287, 479);
            BtnInsert.TabIndex = 16;
            // 
            // BtnPrint
            // 
            BtnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BtnPrint.TextAlign = ContentAlignment.MiddleLeft;
            BtnPrint.Location = new Point(193, 479);
            BtnPrint.TabIndex = 23;
            BtnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // CodeControl
            // 
            CodeControl.AllowNegative = true;
            CodeControl.AllowPart = true;
            CodeControl.AutoNumber = true;
            CodeControl.ClearOnNew = true;
            CodeControl.DefaultValue = 0.0;
            CodeControl.FormatCostom = StringTable.StringTable.GetString2(10162);
            CodeControl.FormatType = IFormatetype.Custom;
            CodeControl.FormTitle = StringTable.StringTable.GetString2(1329118);
            CodeControl.IsNeeded = true;
            CodeControl.IsUnique = true;
            CodeControl.LabelGroup = StringTable.StringTable.GetString2(150870);
            CodeControl.LabelText = StringTable.StringTable.GetString2(150778);
            CodeControl.Location = new Point(10, 9);
            CodeControl.MaxLength = 256;
            CodeControl.Name = StringTable.StringTable.GetString2(85994);
            CodeControl.RelatedLabel = null;
            CodeControl.ReserveWord = "";
            CodeControl.SaveInField = StringTable.StringTable.GetString2(242868);
            CodeControl.Size = new Size(234, 21);
            CodeControl.TabIndex = 0;
            CodeControl.TabStop = false;
            CodeControl.Text = StringTable.StringTable.GetString2(31510);
            CodeControl.TextEditorWidth = 129;
            CodeControl.Value = 1.0;
            CodeControl.ValueEquation = "";
            CodeControl.Word = StringTable.StringTable.GetString2(150778);
            // 
            // NmbDbtValue
            // 
            NmbDbtValue.AllowNegative = true;
            NmbDbtValue.AllowPart = true;
            NmbDbtValue.AutoNumber = false;
            NmbDbtValue.ClearOnNew = true;
            NmbDbtValue.DefaultValue = 0.0;
            NmbDbtValue.FormatCostom = StringTable.StringTable.GetString2(10162);
            NmbDbtValue.FormatType = IFormatetype.Ammount;
            NmbDbtValue.FormTitle = StringTable.StringTable.GetString2(1329194);
            NmbDbtValue.IsNeeded = true;
            NmbDbtValue.IsUnique = false;
            NmbDbtValue.LabelGroup = StringTable.StringTable.GetString2(32290);
            NmbDbtValue.LabelText = StringTable.StringTable.GetString2(11838);
            NmbDbtValue.Location = new Point(14, 41);
            NmbDbtValue.MaxLength = 256;
            NmbDbtValue.Name = StringTable.StringTable.GetString2(1329270);
            NmbDbtValue.RelatedLabel = null;
            NmbDbtValue.ReserveWord = "";
            NmbDbtValue.SaveInField = StringTable.StringTable.GetString2(12492);
            NmbDbtValue.Size = new Size(273, 21);
            NmbDbtValue.TabIndex = 1;
            NmbDbtValue.TextEditorWidth = 192;
            NmbDbtValue.Value = 0.0;
            NmbDbtValue.ValueEquation = "";
            NmbDbtValue.Word = StringTable.StringTable.GetString2(11838);
            NmbDbtValue.ValueChanged += new EventHandler(Debit_ValueChanged);
            // 
            // DateControl
            // 
            DateControl.AllowNullValues = false;
            DateControl.DateFormat = DateFormats.MinusShort;
            DateControl.DateType = IDateType.Miladi;
            DateControl.DateValue = 42325D;
            DateControl.DefaultValue = new DateTime(0L);
            DateControl.FormTitle = StringTable.StringTable.GetString2(1329296);
            DateControl.LabelGroup = StringTable.StringTable.GetString2(150870);
            DateControl.LabelText = StringTable.StringTable.GetString2(31606);
            DateControl.Location = new Point(10, 35);
            DateControl.MinimumSize = new Size(50, 21);
            DateControl.Name = StringTable.StringTable.GetString2(438932);
            DateControl.OnlyDate = false;
            DateControl.SaveInField = StringTable.StringTable.GetString2(242566);
            DateControl.Size = new Size(234, 21);
            DateControl.TabIndex = 5;
            DateControl.Text = StringTable.StringTable.GetString2(364506);
            DateControl.TextEditorWidth = 228;
            DateControl.Value = new DateTime(2015, 11, 19, 0, 0, 0, 0);
            DateControl.ValueEquation = "";
            DateControl.Word = StringTable.StringTable.GetString2(31606);
            // 
            // CurrencyControl
            // 
            CurrencyControl.ClearOnNew = true;
            CurrencyControl.DefaultValue = "";
            CurrencyControl.FormTitle = StringTable.StringTable.GetString2(1329372);
            CurrencyControl.IsNeeded = false;
            CurrencyControl.IsUnique = false;
            CurrencyControl.LabelGroup = StringTable.StringTable.GetString2(31252);
            CurrencyControl.LabelText = StringTable.StringTable.GetString2(30860);
            CurrencyControl.Location = new Point(558, 35);
            CurrencyControl.MaxLength = 256;
            CurrencyControl.Name = StringTable.StringTable.GetString2(30880);
            CurrencyControl.RelatedLabel = null;
            CurrencyControl.SaveInField = StringTable.StringTable.GetString2(11784);
            CurrencyControl.SearchAutoType = ICardType.Currency;
            CurrencyControl.SearchCondition = "";
            CurrencyControl.Size = new Size(163, 21);
            CurrencyControl.TabIndex = 2;
            CurrencyControl.Text = StringTable.StringTable.GetString2(8186);
            CurrencyControl.TextEditorWidth = 110;
            CurrencyControl.Value = "";
            CurrencyControl.Visible = false;
            CurrencyControl.Word = StringTable.StringTable.GetString2(30860);
            // 
            // RateControl
            // 
            RateControl.AllowNegative = true;
            RateControl.AllowPart = true;
            RateControl.AutoNumber = false;
            RateControl.ClearOnNew = false;
            RateControl.DefaultValue = 0.0;
            RateControl.FormatCostom = StringTable.StringTable.GetString2(30906);
            RateControl.FormatType = IFormatetype.Rate;
            RateControl.FormTitle = StringTable.StringTable.GetString2(1329448);
            RateControl.IsNeeded = false;
            RateControl.IsUnique = false;
            RateControl.LabelGroup = StringTable.StringTable.GetString2(31730);
            RateControl.LabelText = StringTable.StringTable.GetString2(31012);
            RateControl.Location = new Point(436, 35);
            RateControl.MaxLength = 256;
            RateControl.Name = StringTable.StringTable.GetString2(31024);
            RateControl.RelatedLabel = null;
            RateControl.ReserveWord = "";
            RateControl.SaveInField = StringTable.StringTable.GetString2(31012);
            RateControl.Size = new Size(107, 21);
            RateControl.TabIndex = 3;
            RateControl.Text = StringTable.StringTable.GetString2(252120);
            RateControl.TextEditorWidth = 62;
            RateControl.Value = 1.0;
            RateControl.ValueEquation = "";
            RateControl.Visible = false;
            RateControl.Word = StringTable.StringTable.GetString2(31012);
            // 
            // RelatedWindow
            // 
            RelatedWindow.BackColor = Color.Transparent;
            RelatedWindow.Controls.Add(XtrDiscountReason);
            RelatedWindow.Controls.Add(XtrSource);
            RelatedWindow.Controls.Add(DebitRate);
            RelatedWindow.Controls.Add(DebitCurrency);
            RelatedWindow.Controls.Add(DebitExtraLocal);
            RelatedWindow.Controls.Add(DebitExtraValue);
            RelatedWindow.Controls.Add(DebitLocalValue);
            RelatedWindow.Controls.Add(NmbDbtValue);
            RelatedWindow.Controls.Add(DebitCostCenter);
            RelatedWindow.Controls.Add(xtrSearchData3);
            RelatedWindow.Controls.Add(SrhAccount);
            RelatedWindow.DataChanged = false;
            RelatedWindow.DataGuideField = StringTable.StringTable.GetString2(25688);
            RelatedWindow.DataMainGuideField = StringTable.StringTable.GetString2(13880);
            RelatedWindow.InShowData = false;
            RelatedWindow.Location = new Point(10, 135);
            RelatedWindow.Name = StringTable.StringTable.GetString2(1329524);
            RelatedWindow.RelatedControl = null;
            RelatedWindow.ReplasmentLabel = StringTable.StringTable.GetString2(49826);
            RelatedWindow.SaveInTable = StringTable.StringTable.GetString2(1329544);
            RelatedWindow.Size = new Size(367, 282);
            RelatedWindow.TabIndex = 7;
            RelatedWindow.TabStop = false;
            RelatedWindow.Text = StringTable.StringTable.GetString2(12478);
            RelatedWindow.Word = StringTable.StringTable.GetString2(12478);
            // 
            // XtrDiscountReason
            // 
            XtrDiscountReason.ClearOnNew = true;
            XtrDiscountReason.DefaultValue = "";
            XtrDiscountReason.FormTitle = StringTable.StringTable.GetString2(1329560);
            XtrDiscountReason.IsNeeded = false;
            XtrDiscountReason.IsUnique = false;
            XtrDiscountReason.LabelGroup = StringTable.StringTable.GetString2(171806);
            XtrDiscountReason.LabelText = StringTable.StringTable.GetString2(649098);
            XtrDiscountReason.Location = new Point(14, 171);
            XtrDiscountReason.MaxLength = 256;
            XtrDiscountReason.Name = StringTable.StringTable.GetString2(1329636);
            XtrDiscountReason.RelatedLabel = null;
            XtrDiscountReason.SaveInField = StringTable.StringTable.GetString2(30010);
            XtrDiscountReason.SearchAutoType = ICardType.Category;
            XtrDiscountReason.SearchCondition = "";
            XtrDiscountReason.Size = new Size(301, 21);
            XtrDiscountReason.TabIndex = 7;
            XtrDiscountReason.Text = StringTable.StringTable.GetString2(8186);
            XtrDiscountReason.TextEditorWidth = 181;
            XtrDiscountReason.Value = "";
            XtrDiscountReason.Word = StringTable.StringTable.GetString2(649098);
            // 
            // XtrSource
            // 
            XtrSource.ClearOnNew = true;
            XtrSource.DefaultValue = "";
            XtrSource.FormTitle = StringTable.StringTable.GetString2(1329668);
            XtrSource.IsNeeded = false;
            XtrSource.IsUnique = false;
            XtrSource.LabelGroup = StringTable.StringTable.GetString2(171806);
            XtrSource.LabelText = StringTable.StringTable.GetString2(649052);
            XtrSource.Location = new Point(14, 145);
            XtrSource.MaxLength = 256;
            XtrSource.Name = StringTable.StringTable.GetString2(1329744);
            XtrSource.RelatedLabel = null;
            XtrSource.SaveInField = StringTable.StringTable.GetString2(11760);
            XtrSource.SearchAutoType = ICardType.Category;
            XtrSource.SearchCondition = "";
            XtrSource.Size = new Size(301, 21);
            XtrSource.TabIndex = 6;
            XtrSource.Text = StringTable.StringTable.GetString2(8186);
            XtrSource.TextEditorWidth = 181;
            XtrSource.Value = "";
            XtrSource.Word = StringTable.StringTable.GetString2(649052);
            // 
            // DebitRate
            // 
            DebitRate.AllowNegative = true;
            DebitRate.AllowPart = true;
            DebitRate.AutoNumber = false;
            DebitRate.ClearOnNew = false;
            DebitRate.DefaultValue = 0.0;
            DebitRate.FormatCostom = StringTable.StringTable.GetString2(30906);
            DebitRate.FormatType = IFormatetype.Rate;
            DebitRate.FormTitle = StringTable.StringTable.GetString2(1329776);
            DebitRate.IsNeeded = false;
            DebitRate.IsUnique = false;
            DebitRate.LabelGroup = StringTable.StringTable.GetString2(31592);
            DebitRate.LabelText = StringTable.StringTable.GetString2(31012);
            DebitRate.Location = new Point(223, 67);
            DebitRate.MaxLength = 256;
            DebitRate.Name = StringTable.StringTable.GetString2(1329852);
            DebitRate.RelatedLabel = null;
            DebitRate.ReserveWord = "";
            DebitRate.SaveInField = "";
            DebitRate.Size = new Size(134, 21);
            DebitRate.TabIndex = 2;
            DebitRate.Text = StringTable.StringTable.GetString2(252120);
            DebitRate.TextEditorWidth = 95;
            DebitRate.Value = 1.0;
            DebitRate.ValueEquation = "";
            DebitRate.Word = StringTable.StringTable.GetString2(31012);
            DebitRate.ValueChanged += new EventHandler(Debit_ValueChanged);
            // 
            // DebitCurrency
            // 
            DebitCurrency.ClearOnNew = true;
            DebitCurrency.DefaultValue = "";
            DebitCurrency.FormTitle = StringTable.StringTable.GetString2(1329876);
            DebitCurrency.IsNeeded = false;
            DebitCurrency.IsUnique = false;
            DebitCurrency.LabelGroup = StringTable.StringTable.GetString2(32290);
            DebitCurrency.LabelText = StringTable.StringTable.GetString2(30860);
            DebitCurrency.Location = new Point(14, 15);
            DebitCurrency.MaxLength = 256;
            DebitCurrency.Name = StringTable.StringTable.GetString2(1329952);
            DebitCurrency.RelatedLabel = null;
            DebitCurrency.SaveInField = StringTable.StringTable.GetString2(11784);
            DebitCurrency.SearchAutoType = ICardType.Currency;
            DebitCurrency.SearchCondition = "";
            DebitCurrency.Size = new Size(301, 21);
            DebitCurrency.TabIndex = 0;
            DebitCurrency.Text = StringTable.StringTable.GetString2(8186);
            DebitCurrency.TextEditorWidth = 232;
            DebitCurrency.Value = "";
            DebitCurrency.Word = StringTable.StringTable.GetString2(30860);
            DebitCurrency.ValueChanged += new EventHandler(DebitCurrency_ValueChanged);
            // 
            // DebitExtraLocal
            // 
            DebitExtraLocal.AllowNegative = true;
            DebitExtraLocal.AllowPart = true;
            DebitExtraLocal.AutoNumber = false;
            DebitExtraLocal.ClearOnNew = true;
            DebitExtraLocal.DefaultValue = 0.0;
            DebitExtraLocal.FormatCostom = StringTable.StringTable.GetString2(10162);
            DebitExtraLocal.FormatType = IFormatetype.Ammount;
            DebitExtraLocal.FormTitle = StringTable.StringTable.GetString2(1329974);
            DebitExtraLocal.IsNeeded = false;
            DebitExtraLocal.IsUnique = false;
            DebitExtraLocal.LabelGroup = StringTable.StringTable.GetString2(171806);
            DebitExtraLocal.LabelText = StringTable.StringTable.GetString2(648858);
            DebitExtraLocal.Location = new Point(14, 225);
            DebitExtraLocal.MaxLength = 256;
            DebitExtraLocal.Name = StringTable.StringTable.GetString2(1330050);
            DebitExtraLocal.RelatedLabel = null;
            DebitExtraLocal.ReserveWord = "";
            DebitExtraLocal.SaveInField = StringTable.StringTable.GetString2(648826);
            DebitExtraLocal.Size = new Size(273, 21);
            DebitExtraLocal.TabIndex = 3;
            DebitExtraLocal.TextEditorWidth = 156;
            DebitExtraLocal.Value = 0.0;
            DebitExtraLocal.ValueEquation = "";
            DebitExtraLocal.Word = StringTable.StringTable.GetString2(648858);
            DebitExtraLocal.ValueChanged += new EventHandler(DebitLocal_ValueChanged);
            // 
            // DebitExtraValue
            // 
            DebitExtraValue.AllowNegative = true;
            DebitExtraValue.AllowPart = true;
            DebitExtraValue.AutoNumber = false;
            DebitExtraValue.ClearOnNew = true;
            DebitExtraValue.DefaultValue = 0.0;
            DebitExtraValue.FormatCostom = StringTable.StringTable.GetString2(10162);
            DebitExtraValue.FormatType = IFormatetype.Ammount;
            DebitExtraValue.FormTitle = StringTable.StringTable.GetString2(1330082);
            DebitExtraValue.IsNeeded = false;
            DebitExtraValue.IsUnique = false;
            DebitExtraValue.LabelGroup = StringTable.StringTable.GetString2(171806);
            DebitExtraValue.LabelText = StringTable.StringTable.GetString2(648792);
            DebitExtraValue.Location = new Point(14, 198);
            DebitExtraValue.MaxLength = 256;
            DebitExtraValue.Name = StringTable.StringTable.GetString2(1330158);
            DebitExtraValue.RelatedLabel = null;
            DebitExtraValue.ReserveWord = "";
            DebitExtraValue.SaveInField = StringTable.StringTable.GetString2(648752);
            DebitExtraValue.Size = new Size(273, 21);
            DebitExtraValue.TabIndex = 3;
            DebitExtraValue.TextEditorWidth = 186;
            DebitExtraValue.Value = 0.0;
            DebitExtraValue.ValueEquation = "";
            DebitExtraValue.Word = StringTable.StringTable.GetString2(648792);
            DebitExtraValue.ValueChanged += new EventHandler(DebitLocal_ValueChanged);
            // 
            // DebitLocalValue
            // 
            DebitLocalValue.AllowNegative = true;
            DebitLocalValue.AllowPart = true;
            DebitLocalValue.AutoNumber = false;
            DebitLocalValue.ClearOnNew = true;
            DebitLocalValue.DefaultValue = 0.0;
            DebitLocalValue.FormatCostom = StringTable.StringTable.GetString2(10162);
            DebitLocalValue.FormatType = IFormatetype.Ammount;
            DebitLocalValue.FormTitle = StringTable.StringTable.GetString2(1330182);
            DebitLocalValue.IsNeeded = true;
            DebitLocalValue.IsUnique = false;
            DebitLocalValue.LabelGroup = StringTable.StringTable.GetString2(32290);
            DebitLocalValue.LabelText = StringTable.StringTable.GetString2(254550);
            DebitLocalValue.Location = new Point(14, 67);
            DebitLocalValue.MaxLength = 256;
            DebitLocalValue.Name = StringTable.StringTable.GetString2(1330258);
            DebitLocalValue.RelatedLabel = null;
            DebitLocalValue.ReserveWord = "";
            DebitLocalValue.SaveInField = StringTable.StringTable.GetString2(12478);
            DebitLocalValue.Size = new Size(202, 21);
            DebitLocalValue.TabIndex = 3;
            DebitLocalValue.TextEditorWidth = 133;
            DebitLocalValue.Value = 0.0;
            DebitLocalValue.ValueEquation = "";
            DebitLocalValue.Word = StringTable.StringTable.GetString2(254550);
            DebitLocalValue.ValueChanged += new EventHandler(DebitLocal_ValueChanged);
            // 
            // DebitCostCenter
            // 
            DebitCostCenter.ClearOnNew = true;
            DebitCostCenter.DefaultValue = "";
            DebitCostCenter.FormTitle = StringTable.StringTable.GetString2(1330292);
            DebitCostCenter.IsNeeded = false;
            DebitCostCenter.IsUnique = false;
            DebitCostCenter.LabelGroup = StringTable.StringTable.GetString2(32290);
            DebitCostCenter.LabelText = StringTable.StringTable.GetString2(32698);
            DebitCostCenter.Location = new Point(14, 119);
            DebitCostCenter.MaxLength = 256;
            DebitCostCenter.Name = StringTable.StringTable.GetString2(32724);
            DebitCostCenter.RelatedLabel = null;
            DebitCostCenter.SaveInField = StringTable.StringTable.GetString2(30210);
            DebitCostCenter.SearchAutoType = ICardType.CostCenters;
            DebitCostCenter.SearchCondition = "";
            DebitCostCenter.Size = new Size(301, 21);
            DebitCostCenter.TabIndex = 5;
            DebitCostCenter.Text = StringTable.StringTable.GetString2(8186);
            DebitCostCenter.TextEditorWidth = 232;
            DebitCostCenter.Value = "";
            DebitCostCenter.Word = StringTable.StringTable.GetString2(32698);
            // 
            // xtrSearchData3
            // 
            xtrSearchData3.ClearOnNew = true;
            xtrSearchData3.DefaultValue = "";
            xtrSearchData3.FormTitle = StringTable.StringTable.GetString2(1330368);
            xtrSearchData3.IsNeeded = false;
            xtrSearchData3.IsUnique = false;
            xtrSearchData3.LabelGroup = StringTable.StringTable.GetString2(32290);
            xtrSearchData3.LabelText = StringTable.StringTable.GetString2(648948);
            xtrSearchData3.Location = new Point(14, 252);
            xtrSearchData3.MaxLength = 256;
            xtrSearchData3.Name = StringTable.StringTable.GetString2(54888);
            xtrSearchData3.RelatedLabel = null;
            xtrSearchData3.SaveInField = StringTable.StringTable.GetString2(648902);
            xtrSearchData3.SearchAutoType = ICardType.NormalAccounts;
            xtrSearchData3.SearchCondition = "";
            xtrSearchData3.Size = new Size(301, 21);
            xtrSearchData3.TabIndex = 4;
            xtrSearchData3.Text = StringTable.StringTable.GetString2(8186);
            xtrSearchData3.TextEditorWidth = 201;
            xtrSearchData3.Value = "";
            xtrSearchData3.Word = StringTable.StringTable.GetString2(648948);
            // 
            // SrhAccount
            // 
            SrhAccount.ClearOnNew = true;
            SrhAccount.DefaultValue = "";
            SrhAccount.FormTitle = StringTable.StringTable.GetString2(1330444);
            SrhAccount.IsNeeded = true;
            SrhAccount.IsUnique = false;
            SrhAccount.LabelGroup = StringTable.StringTable.GetString2(32290);
            SrhAccount.LabelText = StringTable.StringTable.GetString2(12554);
            SrhAccount.Location = new Point(14, 93);
            SrhAccount.MaxLength = 256;
            SrhAccount.Name = StringTable.StringTable.GetString2(89806);
            SrhAccount.RelatedLabel = null;
            SrhAccount.SaveInField = StringTable.StringTable.GetString2(83526);
            SrhAccount.SearchAutoType = ICardType.NormalAccounts;
            SrhAccount.SearchCondition = "";
            SrhAccount.Size = new Size(301, 21);
            SrhAccount.TabIndex = 4;
            SrhAccount.Text = StringTable.StringTable.GetString2(8186);
            SrhAccount.TextEditorWidth = 232;
            SrhAccount.Value = "";
            SrhAccount.Word = StringTable.StringTable.GetString2(12554);
            // 
            // DescriptionControl
            // 
            DescriptionControl.ClearOnNew = true;
            DescriptionControl.FormTitle = StringTable.StringTable.GetString2(1330520);
            DescriptionControl.IsNeeded = false;
            DescriptionControl.IsUnique = false;
            DescriptionControl.LabelGroup = StringTable.StringTable.GetString2(150870);
            DescriptionControl.LabelText = StringTable.StringTable.GetString2(13206);
            DescriptionControl.Location = new Point(10, 60);
            DescriptionControl.MaxLength = 256;
            DescriptionControl.Name = StringTable.StringTable.GetString2(32314);
            DescriptionControl.RelatedLabel = null;
            DescriptionControl.ReserveWord = "";
            DescriptionControl.SaveInField = StringTable.StringTable.GetString2(13206);
            DescriptionControl.Size = new Size(739, 21);
            DescriptionControl.TabIndex = 6;
            DescriptionControl.TextEditorWidth = 640;
            DescriptionControl.ValueEquation = "";
            DescriptionControl.Word = StringTable.StringTable.GetString2(13206);
            // 
            // CostCenterControl
            // 
            CostCenterControl.ClearOnNew = true;
            CostCenterControl.DefaultValue = "";
            CostCenterControl.FormTitle = StringTable.StringTable.GetString2(1330596);
            CostCenterControl.IsNeeded = false;
            CostCenterControl.IsUnique = false;
            CostCenterControl.LabelGroup = StringTable.StringTable.GetString2(150870);
            CostCenterControl.LabelText = StringTable.StringTable.GetString2(32698);
            CostCenterControl.Location = new Point(491, 425);
            CostCenterControl.MaxLength = 256;
            CostCenterControl.Name = StringTable.StringTable.GetString2(442994);
            CostCenterControl.RelatedLabel = null;
            CostCenterControl.SaveInField = StringTable.StringTable.GetString2(30210);
            CostCenterControl.SearchAutoType = ICardType.CostCenters;
            CostCenterControl.SearchCondition = "";
            CostCenterControl.Size = new Size(230, 21);
            CostCenterControl.TabIndex = 14;
            CostCenterControl.Text = StringTable.StringTable.GetString2(8186);
            CostCenterControl.TextEditorWidth = 131;
            CostCenterControl.Value = "";
            CostCenterControl.Word = StringTable.StringTable.GetString2(32698);
            // 
            // DebtAccount
            // 
            DebtAccount.ClearOnNew = true;
            DebtAccount.DefaultValue = "";
            DebtAccount.FormTitle = StringTable.StringTable.GetString2(1330672);
            DebtAccount.IsNeeded = true;
            DebtAccount.IsUnique = false;
            DebtAccount.LabelGroup = StringTable.StringTable.GetString2(150870);
            DebtAccount.LabelText = StringTable.StringTable.GetString2(65976);
            DebtAccount.Location = new Point(193, 425);
            DebtAccount.MaxLength = 256;
            DebtAccount.Name = StringTable.StringTable.GetString2(175644);
            DebtAccount.RelatedLabel = null;
            DebtAccount.SaveInField = StringTable.StringTable.GetString2(83526);
            DebtAccount.SearchAutoType = ICardType.NormalAccounts;
            DebtAccount.SearchCondition = "";
            DebtAccount.Size = new Size(232, 21);
            DebtAccount.TabIndex = 13;
            DebtAccount.Text = StringTable.StringTable.GetString2(8186);
            DebtAccount.TextEditorWidth = 133;
            DebtAccount.Value = "";
            DebtAccount.Word = StringTable.StringTable.GetString2(65976);
            // 
            // XtrEntryDate
            // 
            XtrEntryDate.AllowNullValues = false;
            XtrEntryDate.DateFormat = DateFormats.MinusShort;
            XtrEntryDate.DateType = IDateType.Miladi;
            XtrEntryDate.DateValue = 42325D;
            XtrEntryDate.DefaultValue = new DateTime(0L);
            XtrEntryDate.Enabled = false;
            XtrEntryDate.FormTitle = StringTable.StringTable.GetString2(1330748);
            XtrEntryDate.LabelGroup = StringTable.StringTable.GetString2(31252);
            XtrEntryDate.LabelText = StringTable.StringTable.GetString2(31268);
            XtrEntryDate.Location = new Point(263, 35);
            XtrEntryDate.MinimumSize = new Size(50, 21);
            XtrEntryDate.Name = StringTable.StringTable.GetString2(31286);
            XtrEntryDate.OnlyDate = false;
            XtrEntryDate.SaveInField = StringTable.StringTable.GetString2(13190);
            XtrEntryDate.Size = new Size(157, 21);
            XtrEntryDate.TabIndex = 4;
            XtrEntryDate.TabStop = false;
            XtrEntryDate.Text = StringTable.StringTable.GetString2(364506);
            XtrEntryDate.TextEditorWidth = 110;
            XtrEntryDate.Value = new DateTime(2015, 11, 19, 0, 0, 0, 0);
            XtrEntryDate.ValueEquation = "";
            XtrEntryDate.Word = StringTable.StringTable.GetString2(31268);
            // 
            // StatusControl
            // 
            StatusControl.DrawMode = DrawMode.Normal;
            ControlsLibraries.AllowUserClear(StatusControl, false);
            ControlsLibraries.AllowUserChange(StatusControl, false);
            StatusControl.FormatInfo = null;
            StatusControl.FormatString = "";
            StatusControl.FormattingEnabled = false;
            StatusControl.FormTitle = StringTable.StringTable.GetString2(1330824);
            StatusControl.ItemHeight = 23;
            StatusControl.LabelGroup = "";
            StatusControl.LabelText = StringTable.StringTable.GetString2(19754);
            StatusControl.Location = new Point(263, 9);
            StatusControl.Name = StringTable.StringTable.GetString2(31138);
            StatusControl.Size = new Size(157, 21);
            StatusControl.Sorted = false;
            StatusControl.TabIndex = 1;
            StatusControl.TabStop = false;
            StatusControl.TextEditorWidth = 96;
            // 
            // button
            // 
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button.FormTitle = StringTable.StringTable.GetString2(1330900);
            button.Location = new Point(381, 453);
            button.MyCommand = FormCommand.None;
            button.Name = StringTable.StringTable.GetString2(165374);
            button.Size = new Size(184, 23);
            button.TabIndex = 21;
            button.Word = "";
            // 
            // FileBrowsButton
            // 
            FileBrowsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            FileBrowsButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            FileBrowsButton.FormTitle = StringTable.StringTable.GetString2(1330976);
            FileBrowsButton.Location = new Point(9, 479);
            FileBrowsButton.MyCommand = "";
            FileBrowsButton.Name = StringTable.StringTable.GetString2(47468);
            FileBrowsButton.Size = new Size(136, 24);
            FileBrowsButton.StartLocation = new Point(0, 0);
            FileBrowsButton.TabIndex = 15;
            FileBrowsButton.Text = StringTable.StringTable.GetString2(47488);
            FileBrowsButton.Word = StringTable.StringTable.GetString2(47488);
            // 
            // PictureFile
            // 
            PictureFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            PictureFile.BackColor = Color.Transparent;
            PictureFile.BorderStyle = BorderStyle.FixedSingle;
            PictureFile.BrowseButton = FileBrowsButton;
            PictureFile.ImageLocation = StringTable.StringTable.GetString2(17542);
            PictureFile.Location = new Point(9, 426);
            PictureFile.Name = StringTable.StringTable.GetString2(47520);
            PictureFile.SaveInField = StringTable.StringTable.GetString2(7304);
            PictureFile.Size = new Size(136, 50);
            PictureFile.SizeMode = PictureBoxSizeMode.Zoom;
            PictureFile.TabIndex = 49;
            PictureFile.TabStop = false;
            PictureFile.Word = StringTable.StringTable.GetString2(47488);
            // 
            // XtrCurrencyOne
            // 
            XtrCurrencyOne.ClearOnNew = true;
            XtrCurrencyOne.FormTitle = StringTable.StringTable.GetString2(1331052);
            XtrCurrencyOne.IsNeeded = false;
            XtrCurrencyOne.IsUnique = false;
            XtrCurrencyOne.LabelGroup = StringTable.StringTable.GetString2(31404);
            XtrCurrencyOne.LabelText = StringTable.StringTable.GetString2(647950);
            XtrCurrencyOne.Location = new Point(24, 86);
            XtrCurrencyOne.MaxLength = 256;
            XtrCurrencyOne.Name = StringTable.StringTable.GetString2(1331128);
            XtrCurrencyOne.RelatedLabel = null;
            XtrCurrencyOne.ReserveWord = "";
            XtrCurrencyOne.SaveInField = StringTable.StringTable.GetString2(254824);
            XtrCurrencyOne.Size = new Size(306, 21);
            XtrCurrencyOne.TabIndex = 9;
            XtrCurrencyOne.TextEditorWidth = 233;
            XtrCurrencyOne.ValueEquation = "";
            XtrCurrencyOne.Word = StringTable.StringTable.GetString2(647950);
            // 
            // XtrCurrencyTwo
            // 
            XtrCurrencyTwo.ClearOnNew = true;
            XtrCurrencyTwo.FormTitle = StringTable.StringTable.GetString2(1331148);
            XtrCurrencyTwo.IsNeeded = false;
            XtrCurrencyTwo.IsUnique = false;
            XtrCurrencyTwo.LabelGroup = StringTable.StringTable.GetString2(31404);
            XtrCurrencyTwo.LabelText = StringTable.StringTable.GetString2(648054);
            XtrCurrencyTwo.Location = new Point(394, 86);
            XtrCurrencyTwo.MaxLength = 256;
            XtrCurrencyTwo.Name = StringTable.StringTable.GetString2(1331224);
            XtrCurrencyTwo.RelatedLabel = null;
            XtrCurrencyTwo.ReserveWord = "";
            XtrCurrencyTwo.SaveInField = StringTable.StringTable.GetString2(648030);
            XtrCurrencyTwo.Size = new Size(305, 21);
            XtrCurrencyTwo.TabIndex = 11;
            XtrCurrencyTwo.TextEditorWidth = 232;
            XtrCurrencyTwo.ValueEquation = "";
            XtrCurrencyTwo.Word = StringTable.StringTable.GetString2(648054);
            // 
            // UserControl
            // 
            UserControl.ClearOnNew = true;
            UserControl.FormTitle = StringTable.StringTable.GetString2(1331244);
            UserControl.IsNeeded = false;
            UserControl.IsUnique = false;
            UserControl.LabelGroup = StringTable.StringTable.GetString2(31404);
            UserControl.LabelText = StringTable.StringTable.GetString2(648106);
            UserControl.Location = new Point(394, 112);
            UserControl.MaxLength = 256;
            UserControl.Name = StringTable.StringTable.GetString2(1331320);
            UserControl.RelatedLabel = null;
            UserControl.ReserveWord = "";
            UserControl.SaveInField = StringTable.StringTable.GetString2(648082);
            UserControl.Size = new Size(305, 21);
            UserControl.TabIndex = 12;
            UserControl.TextEditorWidth = 232;
            UserControl.ValueEquation = "";
            UserControl.Word = StringTable.StringTable.GetString2(648106);
            // 
            // ExtraTextControl
            // 
            ExtraTextControl.ClearOnNew = true;
            ExtraTextControl.FormTitle = StringTable.StringTable.GetString2(1331340);
            ExtraTextControl.IsNeeded = false;
            ExtraTextControl.IsUnique = false;
            ExtraTextControl.LabelGroup = StringTable.StringTable.GetString2(31404);
            ExtraTextControl.LabelText = StringTable.StringTable.GetString2(648002);
            ExtraTextControl.Location = new Point(24, 111);
            ExtraTextControl.MaxLength = 256;
            ExtraTextControl.Name = StringTable.StringTable.GetString2(1331416);
            ExtraTextControl.RelatedLabel = null;
            ExtraTextControl.ReserveWord = "";
            ExtraTextControl.SaveInField = StringTable.StringTable.GetString2(647978);
            ExtraTextControl.Size = new Size(306, 21);
            ExtraTextControl.TabIndex = 10;
            ExtraTextControl.TextEditorWidth = 233;
            ExtraTextControl.ValueEquation = "";
            ExtraTextControl.Word = StringTable.StringTable.GetString2(648002);
            // 
            // XtrBackToExecute
            // 
            XtrBackToExecute.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            XtrBackToExecute.FormTitle = StringTable.StringTable.GetString2(1331436);
            XtrBackToExecute.Location = new Point(192, 453);
            XtrBackToExecute.Name = StringTable.StringTable.GetString2(33410);
            XtrBackToExecute.Size = new Size(183, 23);
            XtrBackToExecute.TabIndex = 22;
            XtrBackToExecute.Word = "";
            // 
            // RelatedWindow1
            // 
            RelatedWindow1.BackColor = Color.Transparent;
            RelatedWindow1.Controls.Add(XtrDiscountReason1);
            RelatedWindow1.Controls.Add(XtrSource1);
            RelatedWindow1.Controls.Add(CreditExtraLocal);
            RelatedWindow1.Controls.Add(CreditExtraValue);
            RelatedWindow1.Controls.Add(xtrSearchData6);
            RelatedWindow1.Controls.Add(CreditRate);
            RelatedWindow1.Controls.Add(CreditCurrency);
            RelatedWindow1.Controls.Add(CreditLocalValue);
            RelatedWindow1.Controls.Add(NmbCrtValue);
            RelatedWindow1.Controls.Add(CreditCostCenter);
            RelatedWindow1.Controls.Add(SrhRateAccount);
            RelatedWindow1.DataChanged = false;
            RelatedWindow1.DataGuideField = StringTable.StringTable.GetString2(25688);
            RelatedWindow1.DataMainGuideField = StringTable.StringTable.GetString2(13880);
            RelatedWindow1.InShowData = false;
            RelatedWindow1.Location = new Point(382, 135);
            RelatedWindow1.Name = StringTable.StringTable.GetString2(1331512);
            RelatedWindow1.RelatedControl = null;
            RelatedWindow1.ReplasmentLabel = StringTable.StringTable.GetString2(49826);
            RelatedWindow1.SaveInTable = StringTable.StringTable.GetString2(1331532);
            RelatedWindow1.Size = new Size(367, 282);
            RelatedWindow1.TabIndex = 8;
            RelatedWindow1.TabStop = false;
            RelatedWindow1.Text = StringTable.StringTable.GetString2(12514);
            RelatedWindow1.Word = StringTable.StringTable.GetString2(12514);
            // 
            // XtrDiscountReason1
            // 
            XtrDiscountReason1.ClearOnNew = true;
            XtrDiscountReason1.DefaultValue = "";
            XtrDiscountReason1.FormTitle = StringTable.StringTable.GetString2(1331548);
            XtrDiscountReason1.IsNeeded = false;
            XtrDiscountReason1.IsUnique = false;
            XtrDiscountReason1.LabelGroup = StringTable.StringTable.GetString2(171806);
            XtrDiscountReason1.LabelText = StringTable.StringTable.GetString2(649098);
            XtrDiscountReason1.Location = new Point(12, 171);
            XtrDiscountReason1.MaxLength = 256;
            XtrDiscountReason1.Name = StringTable.StringTable.GetString2(1331624);
            XtrDiscountReason1.RelatedLabel = null;
            XtrDiscountReason1.SaveInField = StringTable.StringTable.GetString2(30010);
            XtrDiscountReason1.SearchAutoType = ICardType.Category;
            XtrDiscountReason1.SearchCondition = "";
            XtrDiscountReason1.Size = new Size(301, 21);
            XtrDiscountReason1.TabIndex = 12;
            XtrDiscountReason1.Text = StringTable.StringTable.GetString2(8186);
            XtrDiscountReason1.TextEditorWidth = 181;
            XtrDiscountReason1.Value = "";
            XtrDiscountReason1.Word = StringTable.StringTable.GetString2(649098);
            // 
            // XtrSource1
            // 
            XtrSource1.ClearOnNew = true;
            XtrSource1.DefaultValue = "";
            XtrSource1.FormTitle = StringTable.StringTable.GetString2(1331656);
            XtrSource1.IsNeeded = false;
            XtrSource1.IsUnique = false;
            XtrSource1.LabelGroup = StringTable.StringTable.GetString2(171806);
            XtrSource1.LabelText = StringTable.StringTable.GetString2(649052);
            XtrSource1.Location = new Point(12, 145);
            XtrSource1.MaxLength = 256;
            XtrSource1.Name = StringTable.StringTable.GetString2(1331732);
            XtrSource1.RelatedLabel = null;
            XtrSource1.SaveInField = StringTable.StringTable.GetString2(11760);
            XtrSource1.SearchAutoType = ICardType.Category;
            XtrSource1.SearchCondition = "";
            XtrSource1.Size = new Size(301, 21);
            XtrSource1.TabIndex = 11;
            XtrSource1.Text = StringTable.StringTable.GetString2(8186);
            XtrSource1.TextEditorWidth = 181;
            XtrSource1.Value = "";
            XtrSource1.Word = StringTable.StringTable.GetString2(649052);
            // 
            // CreditExtraLocal
            // 
            CreditExtraLocal.AllowNegative = true;
            CreditExtraLocal.AllowPart = true;
            CreditExtraLocal.AutoNumber = false;
            CreditExtraLocal.ClearOnNew = true;
            CreditExtraLocal.DefaultValue = 0.0;
            CreditExtraLocal.FormatCostom = StringTable.StringTable.GetString2(10162);
            CreditExtraLocal.FormatType = IFormatetype.Ammount;
            CreditExtraLocal.FormTitle = StringTable.StringTable.GetString2(1331764);
            CreditExtraLocal.IsNeeded = false;
            CreditExtraLocal.IsUnique = false;
            CreditExtraLocal.LabelGroup = StringTable.StringTable.GetString2(171806);
            CreditExtraLocal.LabelText = StringTable.StringTable.GetString2(648858);
            CreditExtraLocal.Location = new Point(12, 225);
            CreditExtraLocal.MaxLength = 256;
            CreditExtraLocal.Name = StringTable.StringTable.GetString2(1331840);
            CreditExtraLocal.RelatedLabel = null;
            CreditExtraLocal.ReserveWord = "";
            CreditExtraLocal.SaveInField = StringTable.StringTable.GetString2(648826);
            CreditExtraLocal.Size = new Size(273, 21);
            CreditExtraLocal.TabIndex = 9;
            CreditExtraLocal.TextEditorWidth = 156;
            CreditExtraLocal.Value = 0.0;
            CreditExtraLocal.ValueEquation = "";
            CreditExtraLocal.Word = StringTable.StringTable.GetString2(648858);
            // 
            // CreditExtraValue
            // 
            CreditExtraValue.AllowNegative = true;
            CreditExtraValue.AllowPart = true;
            CreditExtraValue.AutoNumber = false;
            CreditExtraValue.ClearOnNew = true;
            CreditExtraValue.DefaultValue = 0.0;
            CreditExtraValue.FormatCostom = StringTable.StringTable.GetString2(10162);
            CreditExtraValue.FormatType = IFormatetype.Ammount;
            CreditExtraValue.FormTitle = StringTable.StringTable.GetString2(1331872);
            CreditExtraValue.IsNeeded = false;
            CreditExtraValue.IsUnique = false;
            CreditExtraValue.LabelGroup = StringTable.StringTable.GetString2(171806);
            CreditExtraValue.LabelText = StringTable.StringTable.GetString2(648792);
            CreditExtraValue.Location = new Point(12, 198);
            CreditExtraValue.MaxLength = 256;
            CreditExtraValue.Name = StringTable.StringTable.GetString2(1331948);
            CreditExtraValue.RelatedLabel = null;
            CreditExtraValue.ReserveWord = "";
            CreditExtraValue.SaveInField = StringTable.StringTable.GetString2(648752);
            CreditExtraValue.Size = new Size(273, 21);
            CreditExtraValue.TabIndex = 8;
            CreditExtraValue.TextEditorWidth = 186;
            CreditExtraValue.Value = 0.0;
            CreditExtraValue.ValueEquation = "";
            CreditExtraValue.Word = StringTable.StringTable.GetString2(648792);
            // 
            // xtrSearchData6
            // 
            xtrSearchData6.ClearOnNew = true;
            xtrSearchData6.DefaultValue = "";
            xtrSearchData6.FormTitle = StringTable.StringTable.GetString2(1331972);
            xtrSearchData6.IsNeeded = false;
            xtrSearchData6.IsUnique = false;
            xtrSearchData6.LabelGroup = StringTable.StringTable.GetString2(32290);
            xtrSearchData6.LabelText = StringTable.StringTable.GetString2(648948);
            xtrSearchData6.Location = new Point(12, 252);
            xtrSearchData6.MaxLength = 256;
            xtrSearchData6.Name = StringTable.StringTable.GetString2(57074);
            xtrSearchData6.RelatedLabel = null;
            xtrSearchData6.SaveInField = StringTable.StringTable.GetString2(648902);
            xtrSearchData6.SearchAutoType = ICardType.NormalAccounts;
            xtrSearchData6.SearchCondition = "";
            xtrSearchData6.Size = new Size(301, 21);
            xtrSearchData6.TabIndex = 10;
            xtrSearchData6.Text = StringTable.StringTable.GetString2(8186);
            xtrSearchData6.TextEditorWidth = 201;
            xtrSearchData6.Value = "";
            xtrSearchData6.Word = StringTable.StringTable.GetString2(648948);
            // 
            // CreditRate
            // 
            CreditRate.AllowNegative = true;
            CreditRate.AllowPart = true;
            CreditRate.AutoNumber = false;
            CreditRate.ClearOnNew = false;
            CreditRate.DefaultValue = 0.0;
            CreditRate.FormatCostom = StringTable.StringTable.GetString2(30906);
            CreditRate.FormatType = IFormatetype.Rate;
            CreditRate.FormTitle = StringTable.StringTable.GetString2(1332048);
            CreditRate.IsNeeded = false;
            CreditRate.IsUnique = false;
            CreditRate.LabelGroup = StringTable.StringTable.GetString2(31592);
            CreditRate.LabelText = StringTable.StringTable.GetString2(31012);
            CreditRate.Location = new Point(222, 67);
            CreditRate.MaxLength = 256;
            CreditRate.Name = StringTable.StringTable.GetString2(1332124);
            CreditRate.RelatedLabel = null;
            CreditRate.ReserveWord = "";
            CreditRate.SaveInField = "";
            CreditRate.Size = new Size(134, 21);
            CreditRate.TabIndex = 2;
            CreditRate.Text = StringTable.StringTable.GetString2(252120);
            CreditRate.TextEditorWidth = 95;
            CreditRate.Value = 1.0;
            CreditRate.ValueEquation = "";
            CreditRate.Word = StringTable.StringTable.GetString2(31012);
            CreditRate.ValueChanged += new EventHandler(Credit_ValueChanged);
            // 
            // CreditCurrency
            // 
            CreditCurrency.ClearOnNew = true;
            CreditCurrency.DefaultValue = "";
            CreditCurrency.FormTitle = StringTable.StringTable.GetString2(1332148);
            CreditCurrency.IsNeeded = false;
            CreditCurrency.IsUnique = false;
            CreditCurrency.LabelGroup = StringTable.StringTable.GetString2(32290);
            CreditCurrency.LabelText = StringTable.StringTable.GetString2(30860);
            CreditCurrency.Location = new Point(12, 15);
            CreditCurrency.MaxLength = 256;
            CreditCurrency.Name = StringTable.StringTable.GetString2(1332224);
            CreditCurrency.RelatedLabel = null;
            CreditCurrency.SaveInField = StringTable.StringTable.GetString2(11784);
            CreditCurrency.SearchAutoType = ICardType.Currency;
            CreditCurrency.SearchCondition = "";
            CreditCurrency.Size = new Size(301, 21);
            CreditCurrency.TabIndex = 0;
            CreditCurrency.Text = StringTable.StringTable.GetString2(8186);
            CreditCurrency.TextEditorWidth = 232;
            CreditCurrency.Value = "";
            CreditCurrency.Word = StringTable.StringTable.GetString2(30860);
            CreditCurrency.ValueChanged += new EventHandler(CreditCurrency_ValueChanged);
            // 
            // CreditLocalValue
            // 
            CreditLocalValue.AllowNegative = true;
            CreditLocalValue.AllowPart = true;
            CreditLocalValue.AutoNumber = false;
            CreditLocalValue.ClearOnNew = true;
            CreditLocalValue.DefaultValue = 0.0;
            CreditLocalValue.FormatCostom = StringTable.StringTable.GetString2(10162);
            CreditLocalValue.FormatType = IFormatetype.Ammount;
            CreditLocalValue.FormTitle = StringTable.StringTable.GetString2(1332246);
            CreditLocalValue.IsNeeded = true;
            CreditLocalValue.IsUnique = false;
            CreditLocalValue.LabelGroup = StringTable.StringTable.GetString2(32290);
            CreditLocalValue.LabelText = StringTable.StringTable.GetString2(254550);
            CreditLocalValue.Location = new Point(12, 67);
            CreditLocalValue.MaxLength = 256;
            CreditLocalValue.Name = StringTable.StringTable.GetString2(1332322);
            CreditLocalValue.RelatedLabel = null;
            CreditLocalValue.ReserveWord = "";
            CreditLocalValue.SaveInField = StringTable.StringTable.GetString2(12514);
            CreditLocalValue.Size = new Size(202, 21);
            CreditLocalValue.TabIndex = 3;
            CreditLocalValue.TextEditorWidth = 133;
            CreditLocalValue.Value = 0.0;
            CreditLocalValue.ValueEquation = "";
            CreditLocalValue.Word = StringTable.StringTable.GetString2(254550);
            CreditLocalValue.ValueChanged += new EventHandler(CreditLocal_ValueChanged);
            // 
            // NmbCrtValue
            // 
            NmbCrtValue.AllowNegative = true;
            NmbCrtValue.AllowPart = true;
            NmbCrtValue.AutoNumber = false;
            NmbCrtValue.ClearOnNew = true;
            NmbCrtValue.DefaultValue = 0.0;
            NmbCrtValue.FormatCostom = StringTable.StringTable.GetString2(10162);
            NmbCrtValue.FormatType = IFormatetype.Ammount;
            NmbCrtValue.FormTitle = StringTable.StringTable.GetString2(1332356);
            NmbCrtValue.IsNeeded = true;
            NmbCrtValue.IsUnique = false;
            NmbCrtValue.LabelGroup = StringTable.StringTable.GetString2(32290);
            NmbCrtValue.LabelText = StringTable.StringTable.GetString2(11838);
            NmbCrtValue.Location = new Point(12, 41);
            NmbCrtValue.MaxLength = 256;
            NmbCrtValue.Name = StringTable.StringTable.GetString2(1332432);
            NmbCrtValue.RelatedLabel = null;
            NmbCrtValue.ReserveWord = "";
            NmbCrtValue.SaveInField = StringTable.StringTable.GetString2(12530);
            NmbCrtValue.Size = new Size(273, 21);
            NmbCrtValue.TabIndex = 1;
            NmbCrtValue.TextEditorWidth = 204;
            NmbCrtValue.Value = 0.0;
            NmbCrtValue.ValueEquation = "";
            NmbCrtValue.Word = StringTable.StringTable.GetString2(11838);
            NmbCrtValue.ValueChanged += new EventHandler(Credit_ValueChanged);
            // 
            // CreditCostCenter
            // 
            CreditCostCenter.ClearOnNew = true;
            CreditCostCenter.DefaultValue = "";
            CreditCostCenter.FormTitle = StringTable.StringTable.GetString2(1332458);
            CreditCostCenter.IsNeeded = false;
            CreditCostCenter.IsUnique = false;
            CreditCostCenter.LabelGroup = StringTable.StringTable.GetString2(32290);
            CreditCostCenter.LabelText = StringTable.StringTable.GetString2(32698);
            CreditCostCenter.Location = new Point(12, 119);
            CreditCostCenter.MaxLength = 256;
            CreditCostCenter.Name = StringTable.StringTable.GetString2(1332534);
            CreditCostCenter.RelatedLabel = null;
            CreditCostCenter.SaveInField = StringTable.StringTable.GetString2(30210);
            CreditCostCenter.SearchAutoType = ICardType.CostCenters;
            CreditCostCenter.SearchCondition = "";
            CreditCostCenter.Size = new Size(301, 21);
            CreditCostCenter.TabIndex = 5;
            CreditCostCenter.Text = StringTable.StringTable.GetString2(8186);
            CreditCostCenter.TextEditorWidth = 232;
            CreditCostCenter.Value = "";
            CreditCostCenter.Word = StringTable.StringTable.GetString2(32698);
            // 
            // SrhRateAccount
            // 
            SrhRateAccount.ClearOnNew = true;
            SrhRateAccount.DefaultValue = "";
            SrhRateAccount.FormTitle = StringTable.StringTable.GetString2(1332572);
            SrhRateAccount.IsNeeded = true;
            SrhRateAccount.IsUnique = false;
            SrhRateAccount.LabelGroup = StringTable.StringTable.GetString2(32290);
            SrhRateAccount.LabelText = StringTable.StringTable.GetString2(12554);
            SrhRateAccount.Location = new Point(12, 93);
            SrhRateAccount.MaxLength = 256;
            SrhRateAccount.Name = StringTable.StringTable.GetString2(1332648);
            SrhRateAccount.RelatedLabel = null;
            SrhRateAccount.SaveInField = StringTable.StringTable.GetString2(83526);
            SrhRateAccount.SearchAutoType = ICardType.NormalAccounts;
            SrhRateAccount.SearchCondition = "";
            SrhRateAccount.Size = new Size(301, 21);
            SrhRateAccount.TabIndex = 4;
            SrhRateAccount.Text = StringTable.StringTable.GetString2(8186);
            SrhRateAccount.TextEditorWidth = 232;
            SrhRateAccount.Value = "";
            SrhRateAccount.Word = StringTable.StringTable.GetString2(12554);
            // 
            // FrmTwoCurrenciesSingleBond
            // 
            AllowPrinting = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CardCurrency = CurrencyControl;
            CardDateControl = XtrEntryDate;
            CardRate = RateControl;
            ClientSize = new Size(759, 510);
            Controls.Add(RelatedWindow1);
            Controls.Add(XtrBackToExecute);
            Controls.Add(UserControl);
            Controls.Add(FileBrowsButton);
            Controls.Add(button);
            Controls.Add(ExtraTextControl);
            Controls.Add(XtrCurrencyTwo);
            Controls.Add(PictureFile);
            Controls.Add(StatusControl);
            Controls.Add(XtrCurrencyOne);
            Controls.Add(DescriptionControl);
            Controls.Add(CostCenterControl);
            Controls.Add(DebtAccount);
            Controls.Add(RateControl);
            Controls.Add(CurrencyControl);
            Controls.Add(XtrEntryDate);
            Controls.Add(DateControl);
            Controls.Add(CodeControl);
            Controls.Add(RelatedWindow);
            DataDateControl = DateControl;
            Name = StringTable.StringTable.GetString2(1332680);
            PostedField = StringTable.StringTable.GetString2(36914);
            SaveInTable = StringTable.StringTable.GetString2(243922);
            Text = StringTable.StringTable.GetString2(997356);
            BeforeDataSave += Evt_BeforeDataSave;
            FormWillBeLoad += CodeLoaded;
            DataUpdateSuccessfully += Evt_DataUpdateSuccessfully;
            DataInsertedSuccessfully += Evt_DataInsertedSuccessfully;
            DataRecordNew += Evt_CalculateLocalRate;
            DataRecordLoaded += Calculation;
            FormLoaded += Evt_FormLoaded;
            Controls.SetChildIndex(RelatedWindow, 0);
            Controls.SetChildIndex(CodeControl, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            Controls.SetChildIndex(DateControl, 0);
            Controls.SetChildIndex(XtrEntryDate, 0);
            Controls.SetChildIndex(CurrencyControl, 0);
            Controls.SetChildIndex(RateControl, 0);
            Controls.SetChildIndex(DebtAccount, 0);
            Controls.SetChildIndex(CostCenterControl, 0);
            Controls.SetChildIndex(DescriptionControl, 0);
            Controls.SetChildIndex(XtrCurrencyOne, 0);
            Controls.SetChildIndex(StatusControl, 0);
            Controls.SetChildIndex(PictureFile, 0);
            Controls.SetChildIndex(XtrCurrencyTwo, 0);
            Controls.SetChildIndex(ExtraTextControl, 0);
            Controls.SetChildIndex(button, 0);
            Controls.SetChildIndex(FileBrowsButton, 0);
            Controls.SetChildIndex(UserControl, 0);
            Controls.SetChildIndex(XtrBackToExecute, 0);
            Controls.SetChildIndex(RelatedWindow1, 0);
            ((ISupportInitialize)Errp).EndInit();
            RelatedWindow.ResumeLayout(false);
            RelatedWindow.PerformLayout();
            ((ISupportInitialize)PictureFile).EndInit();
            RelatedWindow1.ResumeLayout(false);
            RelatedWindow1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
