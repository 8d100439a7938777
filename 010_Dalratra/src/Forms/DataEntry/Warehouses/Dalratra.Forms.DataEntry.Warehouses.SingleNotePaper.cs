/*
 * A single voucher (bond) data-entry form that works in one of two modes, chosen from the form's
 * Slot03 text by DatabaseValues.SingleBondIsPayment. LoadFormData reads defaults and switches from
 * _rd, sets isPayment, picks the field pair that the rate and value controls save into, and hooks
 * the two note-text handlers. BuildNoteText then reads isPayment to choose the wording, so note
 * building only follows the right mode after LoadFormData has run. The three Toggle methods each
 * tie a group box, its date and, for the third group, a search to one radio button. While
 * InShowData is true they leave stored values alone.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using static Dalratra.DatabaseProperties;
using static Dalratra.Classes.Functions;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses {
public partial class SingleNotePaper : FormDataEntryDalratra {
		/// <summary>
		/// Filled by a caller before load. CopyTempValueOnGuide copies its Txt into SrhAccount and
		/// its Value into NmbValue.
		/// </summary>
		public StringAndDouble TempValue;
		/// <summary>
		/// Stays false until LoadFormData sets it. It then chooses both the save columns and the
		/// note wording in BuildNoteText.
		/// </summary>
		private bool isPayment;
		/// <summary>
		/// LoadFormData indexes this reader with string-table keys to get default values, the
		/// uniqueness switch and visibility flags.
		/// </summary>
		private TBReader _rd;
		// The voucher (bond) type this form is opened on: DatabaseVoids sets it beside KeysToSave["CodeVoucherGroup"].
		public string CodeVoucherGroup = "";
		private System.ComponentModel.IContainer components = null;
		private XtrDataNumber allowSaveNumber;
          private XtrDataNumber uniqueNumber;
          private XtrDataDate DteBondDate;
		private XtrSearchData referenceSearch;
	    private XtrDataNumber numberField;
	    private XtrRelatedWindow relatedWindow;
	    private XtrDataText noteTextOne;
	    private XtrSearchData defaultSearchOne;
			private ObdavoLabel labelOne;
			private XtrDataText primaryText;
			private ObdavoLabel labelTwo;
			private XtrDataText secondaryText;
			private XtrDataText noteTextTwo;
			private XtrSearchData groupSearchOne;
			private XtrSearchData defaultSearchTwo;
			private XtrDataDate noteDate;
			private ObdavoGroupBox firstGroupBox;
			private XtrDataDate firstDate;
			private XtrRadioButton.XtrDataRadio firstRadio;
			private XtrRadioButton.XtrDataRadio secondRadio;
			private XtrRadioButton.XtrDataRadio thirdRadio;
			private ObdavoGroupBox thirdGroupBox;
			private XtrSearchData thirdSearch;
			private XtrDataDate thirdDate;
			private XtrDataNumber rateAmount;
			private XtrDataDate fourthDate;
			private SecurityComboBox securityCombo;
			private XtrButton showEntryButton;
          public XtrDataNumber NmbValue;
	    public XtrSearchData SrhAccount;
			private XtrRadioButton.XtrDataRadio secondGroupRadio;
			private ObdavoGroupBox secondGroupBox;
			private XtrDataDate secondDate;
			private XtrDataText secondGroupText;
			private XtrButton relateButtonOne;
			private XtrToggleButton postedToggle;
			private ObdavoButton BtnCopy;
			private EnterImageData imageData;
			private XtrSearchData agentSearchOne;
			private XtrSearchData groupSearchTwo;
    public XtrSearchData SrhAgent;
			private XtrDataButton dataButton;
			private XtrSearchData setoffSearchOne;
			private XtrSearchData groupSearchThree;
			private EnterCheckBoxData firstCheckBox;
			private EnterCheckBoxData secondCheckBox;
			private EnterCheckBoxData thirdCheckBox;
			private XtrDataDate dueDate;
			private XtrButton relateButtonTwo;
			private EnterCheckBoxData confirmCheckBox;
			public XtrSearchData SrhSetoffAcc;
    	private XtrDataText setoffText;
			private XtrSearchData setoffSearchTwo;
			private XtrButton relateButtonThree;
			public XtrSearchData xtrSearchData5;

        public SingleNotePaper() {
			// InitializeControls must run first, because every following call uses controls it
			// creates, such as BtnPrint, showEntryButton and the relate buttons.
			InitializeControls();
          ChatRoom.SetDataSource(BtnPrint, ProgramResource.BTPrint1, ChatRoom.Private);
          CardSecurityType = CardSecurityType.Bond;
          ControlsLibraries.PrepareButtonForShowEntry(showEntryButton, this, false);
          // The three relate buttons are numbered 1, 2 and 3. Their wrapper objects are not kept
          // in fields.
          XtrEntryButtonRelate btn = new XtrEntryButtonRelate(relateButtonOne, this, false, null, 1);
          XtrEntryButtonRelate btn2 = new XtrEntryButtonRelate(relateButtonTwo, this, false, null, 2);
          XtrEntryButtonRelate ctg = new XtrEntryButtonRelate(relateButtonThree, this, false, null, 3);
		      // Hooking the copy to a load event means TempValue is applied once the form's
		      // controls exist, not in the constructor.
		      SlotHolderAM.AttachHandler(this, new EventHandler(CopyTempValueOnGuide), SlotHolderAM.LoadEvent2);
		}

       /// <summary>
       /// TempValue is applied only while CurrentGuide compares equal to
       /// ProductCategories.Length. Empty text or an empty number, as judged by NoText and
       /// NoNumber, leaves the current SrhAccount or NmbValue untouched, so each part is copied
       /// independently.
       /// </summary>
       private void CopyTempValueOnGuide(object sender, System.EventArgs e)
       {
           if (ProductCategories.Compare(CurrentGuide, ProductCategories.Length) == 0)
           {
               if (!Dalratra.Classes.Functions.NoText(TempValue.Txt))
                   SrhAccount.Value = TempValue.Txt;
               if (!Dalratra.Classes.Functions.NoNumber(TempValue.Value))
                   NmbValue.Value = TempValue.Value;
           }
       }

    /// <summary>
    /// While secondRadio is checked, firstGroupBox is shown and firstDate may not be null. When the
    /// user changes the radio, checking it seeds the date with SetNew and unchecking it clears the
    /// date to 0.
    /// </summary>
    private void ToggleFirstGroup(object sender, EventArgs e) {
          SlotHolderV.Apply(firstGroupBox, BetaStateHolder.Read(secondRadio, BetaStateHolder.Checked), SlotHolderV.Visible);
          firstDate.AllowNullValues = !BetaStateHolder.Read(secondRadio, BetaStateHolder.Checked);
          // During InShowData the radio state comes from a loaded record, so the stored date is
          // kept and not reset.
          if (!InShowData) {
             if (BetaStateHolder.Read(secondRadio, BetaStateHolder.Checked))
                firstDate.SetNew();
             else firstDate.DateValue = 0;
          }
      }

      /// <summary>
      /// Follows the same pattern as ToggleFirstGroup, driven by secondGroupRadio. On a user
      /// change, secondGroupText is also emptied whether the radio was checked or unchecked.
      /// </summary>
      private void ToggleSecondGroup(object sender, EventArgs e) {
          SlotHolderV.Apply(secondGroupBox, BetaStateHolder.Read(secondGroupRadio, BetaStateHolder.Checked), SlotHolderV.Visible);
          secondDate.AllowNullValues = !BetaStateHolder.Read(secondGroupRadio, BetaStateHolder.Checked);
          if (!InShowData)
          {
              if (BetaStateHolder.Read(secondGroupRadio, BetaStateHolder.Checked))
                  secondDate.SetNew();
              else secondDate.DateValue = 0;
              CommandHolder.Apply(secondGroupText, "", CommandHolder.TextProperty);
          }
      }

       /// <summary>
       /// The third group follows firstRadio. While it is checked, thirdSearch is required.
       /// Unchecking it outside InShowData clears both thirdDate and thirdSearch.
       /// </summary>
       private void ToggleThirdGroup(object sender, EventArgs e)
       {
           SlotHolderV.Apply(thirdGroupBox, BetaStateHolder.Read(firstRadio, BetaStateHolder.Checked), SlotHolderV.Visible);
           thirdDate.AllowNullValues = !BetaStateHolder.Read(firstRadio, BetaStateHolder.Checked);
           thirdSearch.IsNeeded = BetaStateHolder.Read(firstRadio, BetaStateHolder.Checked);
           if (!InShowData)
           {
               if (BetaStateHolder.Read(firstRadio, BetaStateHolder.Checked))
               {
                   thirdDate.SetNew();
               }
               else
               {
                   thirdDate.DateValue = 0;
                   thirdSearch.Value = "";
               }
           }
       }

    private void LoadFormData(object sender, EventArgs e) {
	    // Both search defaults come from _rd entries whose column names are looked up in the
	    // string table.
	    defaultSearchOne.DefaultValue = Dalratra.Classes.Functions.CString(_rd[Localization.StringTable.GetString2(24494)]);
	    referenceSearch.DefaultValue = Dalratra.Classes.Functions.CString(_rd[Localization.StringTable.GetString2(24432)]);
        // Links NmbValue, rateAmount and numberField through an AddNmbLocRate object. The object
        // is not stored in a field.
        AddNmbLocRate NmbValueRateLocalRate = new AddNmbLocRate(NmbValue, rateAmount, numberField, this);
        // The mode is taken from the upper-cased Slot03 text of this form. Everything below that
        // branches on isPayment depends on this line.
        isPayment = DatabaseValues.SingleBondIsPayment(ValueReader.ToUpperText(this, ValueReader.Slot03));
      // firstRadio is visible only when isPayment is false, so the third group can only be
      // switched on outside payment mode.
      SlotHolderV.Apply(firstRadio, !isPayment, SlotHolderV.Visible);
      rateAmount.SaveInField = isPayment ? Localization.StringTable.GetString2(12478) : Localization.StringTable.GetString2(12514);
      NmbValue.SaveInField = isPayment ? Localization.StringTable.GetString2(12492) : Localization.StringTable.GetString2(12530);
      defaultSearchTwo.DefaultValue = Dalratra.Classes.Functions.CString(_rd[Localization.StringTable.GetString2(250918)]);
	     // The note handlers are attached only after isPayment is set, so BuildNoteText never runs
	     // before the mode is known.
	     StateHolder31.Attach(primaryText, new EventHandler(OnNoteTextOneChanged), StateHolder31.Value04);
            StateHolder31.Attach(secondaryText, new EventHandler(OnNoteTextTwoChanged), StateHolder31.Value04);
      // Uniqueness is enforced only when the _rd integer is exactly 0. Any other value turns it
      // off.
      uniqueNumber.IsUnique = _rd.GetInt(Localization.StringTable.GetString2(63086)) == 0;
            // The window caption is the entry name for the same Slot03 text that decided
            // isPayment.
            CommandHolder.Apply(this, Dalratra.Classes.DatabaseValues.EntryName(ValueReader.ToUpperText(this, ValueReader.Slot03)), CommandHolder.TextProperty);
      if (isPayment) {
		    relatedWindow.AddExtraNumberToSave(Localization.StringTable.GetString2(12514), 0);
		    relatedWindow.AddExtraNumberToSave(Localization.StringTable.GetString2(12530), 0);
	    } else {
		    relatedWindow.AddExtraNumberToSave(Localization.StringTable.GetString2(12478), 0);
		    relatedWindow.AddExtraNumberToSave(Localization.StringTable.GetString2(12492), 0);
	    }
      // Both special values take SrhAccount's upper-cased text as it stands at the moment
      // LoadFormData runs.
      AddSpecialValue(Localization.StringTable.GetString2(302492), Localization.StringTable.GetString2(437958), ValueReader.ToUpperText(SrhAccount, ValueReader.Text), ValueColType.None);
      AddSpecialValue(Localization.StringTable.GetString2(180100), Localization.StringTable.GetString2(437974), ValueReader.ToUpperText(SrhAccount, ValueReader.Text), ValueColType.None);
      SlotHolderV.Apply(setoffSearchTwo, _rd.GetBoolean(Localization.StringTable.GetString2(437990)), SlotHolderV.Visible);
            allowSaveNumber.AllowSaveData = _rd.GetBoolean(Localization.StringTable.GetString2(25610));
            // Group rules are prepared first. Then allowSaveNumber is checked against the same
            // three group searches, after AllowSaveData has been set from _rd.
            DataEntryMethods.PrepareFormWithGroupRules(this, groupSearchOne, groupSearchThree, groupSearchTwo, null);
            DataEntryMethods.CheckAndPrepareDataNumber(allowSaveNumber, this, groupSearchOne, groupSearchThree, groupSearchTwo);
		}

       /// <summary>
       /// Both text handlers pass their own control to BuildNoteText, so one builder serves both
       /// note fields.
       /// </summary>
       private void OnNoteTextOneChanged(object sender, EventArgs e)
       {
            BuildNoteText(primaryText);
       }
       private void OnNoteTextTwoChanged(object sender, EventArgs e)
       {
            BuildNoteText(secondaryText);
       }

       private void BuildNoteText(XtrDataText cntrlTxt)
       {
           // The note is rebuilt only when Compare of the control's label text (read with
           // DefaultPrefix) against Length returns 0. In any other case the text is left as the
           // user typed it.
           if (ProductCategories.Compare(ValueReader.ToUpperText(ValueReader.ToUpperText(cntrlTxt, ValueReader.LabelText), ValueReader.DefaultPrefix), ProductCategories.Length) == 0)
           {
               string detail;
               double number;
               DateTime date;
               if (isPayment)
               {
                   detail = "";
                   // Only the exact language name "Arabic" selects the first case. Every other
                   // name falls through to default.
                   switch (Dalratra.Classes.ProgramLanguage.CurrentLanguage.Name)
                   {
                       case "Arabic":
                           number = NmbValue.Value;
                           detail = PrinterSetup.Join(new string[] { "قبض من الحساب ", Dalratra.Classes.DatabaseValues.AccountName(SrhAccount.Value), " مبلغ ", NumberFormatter.Format(ref number, NumberFormatter.ToStringCall), " بموجب سعر الوحدة" }, PrinterSetup.Concat);
                           // When Compare of noteTextTwo's label text against Length is greater
                           // than 0, that text is appended. Otherwise the account name of
                           // defaultSearchTwo is appended instead.
                           detail = ProductCategories.Compare(ValueReader.ToUpperText(noteTextTwo, ValueReader.LabelText), ProductCategories.Length) > 0 ? UploadLimiter.MergeText(detail, ValueReader.ToUpperText(noteTextTwo, ValueReader.LabelText), UploadLimiter.Concat) : UploadLimiter.MergeText(detail, Dalratra.Classes.DatabaseValues.AccountName(defaultSearchTwo.Value), UploadLimiter.Concat);
                           // The same local is reused for amount and quantity because
                           // NumberFormatter.Format takes it by ref. The amount has already been
                           // formatted at this point.
                           number = uniqueNumber.Value;
                           date = noteDate.Value;
                           detail = PrinterSetup.Join(new string[] { detail, " الكمية ", NumberFormatter.Format(ref number, NumberFormatter.ToStringCall), " بتاريخ ", SlotHolderBJ.FormatDate(ref date, DatabaseProperties.DateFormat, SlotHolderBJ.ToStringCall) }, PrinterSetup.Concat);
                           break;
                       default:
                           number = NmbValue.Value;
                           detail = PrinterSetup.Join(new string[] { "Ù‚Ø¨Ø¶ Ù…Ù† Ø§Ù„Ø­Ø³Ø§Ø¨ ", DatabaseValues.AccountName(SrhAccount.Value), " Amount ", NumberFormatter.Format(ref number, NumberFormatter.ToStringCall), " Under the unit price" }, PrinterSetup.Concat);
                           detail = ProductCategories.Compare(ValueReader.ToUpperText(noteTextTwo, ValueReader.LabelText), ProductCategories.Length) > 0 ? UploadLimiter.MergeText(detail, ValueReader.ToUpperText(noteTextTwo, ValueReader.LabelText), UploadLimiter.Concat) : UploadLimiter.MergeText(detail, DatabaseValues.AccountName(defaultSearchTwo.Value), UploadLimiter.Concat);
                           number = uniqueNumber.Value;
                           date = noteDate.Value;
                           detail = PrinterSetup.Join(new string[] { detail, " quantity ", NumberFormatter.Format(ref number, NumberFormatter.ToStringCall), " in the history ", SlotHolderBJ.FormatDate(ref date, DatabaseProperties.DateFormat, SlotHolderBJ.ToStringCall) }, PrinterSetup.Concat);
                           break;
                   }
                   // The finished note replaces the text of the control whose change triggered the
                   // build.
                   CommandHolder.Apply(cntrlTxt, detail, CommandHolder.TextProperty);
               }
               else
               {
                   // Outside payment mode the note is built in one Join. noteTextTwo's label text
                   // is inserted directly, with no defaultSearchTwo fallback.
                   detail = "";
                   switch (Dalratra.Classes.ProgramLanguage.CurrentLanguage.Name)
                   {
                       case "Arabic":
                           number = NmbValue.Value;
                           // The amount is formatted before number is overwritten with the
                           // quantity. Both values go into the same array, so formatting the
                           // amount inline after the overwrite would show the quantity twice.
                           string amountText = NumberFormatter.Format(ref number, NumberFormatter.ToStringCall);
                           number = uniqueNumber.Value;
                           date = noteDate.Value;
                           detail = PrinterSetup.Join(new string[] { "دفع للحساب ", DatabaseValues.AccountName(SrhAccount.Value), " مبلغ ", amountText, " بموجب سعر الوحدة", ValueReader.ToUpperText(noteTextTwo, ValueReader.LabelText), " الكمية ", NumberFormatter.Format(ref number, NumberFormatter.ToStringCall), " بتاريخ ", SlotHolderBJ.FormatDate(ref date, DatabaseProperties.DateFormat, SlotHolderBJ.ToStringCall) }, PrinterSetup.Concat);
                           break;
                       default:
                           number = NmbValue.Value;
                           string valueText = NumberFormatter.Format(ref number, NumberFormatter.ToStringCall);
                           number = uniqueNumber.Value;
                           date = noteDate.Value;
                           detail = PrinterSetup.Join(new string[] { "Ø¯ÙØ¹ Ù„Ù„Ø­Ø³Ø§Ø¨ ", DatabaseValues.AccountName(SrhAccount.Value), " Amount ", valueText, " Under the unit price", ValueReader.ToUpperText(noteTextTwo, ValueReader.LabelText), " quantity ", NumberFormatter.Format(ref number, NumberFormatter.ToStringCall), " in the history ", SlotHolderBJ.FormatDate(ref date, DatabaseProperties.DateFormat, SlotHolderBJ.ToStringCall) }, PrinterSetup.Concat);
                           break;
                   }
                   // As in payment mode, the result is written back into the control passed in.
                   // Building it does not change any other field.
                   CommandHolder.Apply(cntrlTxt, detail, CommandHolder.TextProperty);
               }
           }
       }
	}
}
