/*
 * Sets up a bill-entry form from one bill-type record. LoadBillType first makes sure the form
 * holds a bill key and loads a matching row from T_BillProperties or T_BillType. It then copies
 * that row's flags and defaults onto the form and its helper objects, and changes the layout for
 * the special bill kinds. Every later step reads from this.Reader, so it relies on the lookup loop
 * leaving the reader on a row. ArrangeTaxControl places the local tax box beside the totals and
 * hooks ShowTaxTip to it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Math = System.Math;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBill : FormDataEntryDalratra
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the bill key from the form text in TextHolder.Slot03 and loads the bill-type row
        /// for it. Setup only goes ahead when that text is not empty.
        /// </summary>
        private void LoadBillType()
        {
            string str1;
            // With no key text yet, a new ID is built from NewBillID and CurrentGuide and pushed
            // to the form through CommandHolder.Name. The same string is stored as the "ID" key to
            // save.
            if (Functions.NoText(TextHolder.ToUpperText(this, TextHolder.Slot03)))
            {
                TowStringsValueCollection keysToSave = this.KeysToSave;
                string key = "ID";
                // str1 is assigned inside the argument list, so the value invoked and the value
                // stored on the next line are the same string.
                CommandHolder.Invoke(this, str1 = Functions.GetString(" select NewBillID + '_' + '" + EscapeSql(this.CurrentGuide) + "'", DataAccessingType.Cache), CommandHolder.Name);
                keysToSave[key] = str1;
                // If the key text is still empty after the invoke, the method returns before
                // creating the project locker or reading any bill-type settings.
                if (Functions.NoText(TextHolder.ToUpperText(this, TextHolder.Slot03)))
                    return;
            }
            this.projectLocker = new ProjectLocker(this.SrhProject, this.SrhAgAccount, this);
            // Tries to find a row for the current key text. A GUID key is looked up in
            // T_BillProperties; any other key falls back to the first non-hidden T_BillType row
            // with Id1='*'. When no row is found, a fresh ID is built from the key text and pushed
            // to the form, and the lookup runs again.
            while (true)
            {
                if (Functions.IsGuid(TextHolder.ToUpperText(this, TextHolder.Slot03)))
                    this.Reader = Functions.GetTBReader(" SELECT * From T_BillProperties Where Id='" + TextHolder.ToUpperText(this, TextHolder.Slot03) + "'", DataAccessingType.Reader);
                else
                    this.Reader = Functions.GetTBReader("SELECT * FROM T_BillType Where IsHide=0 And Id1='*'", DataAccessingType.Reader);
                if (this.Reader.Read())
                    break;
                string str5 = Functions.GetString(" select NewBillID + '_' + '" + EscapeSql(TextHolder.ToUpperText(this, TextHolder.Slot03)) + "'", DataAccessingType.Cache);
                // An empty new ID ends the retries, with the reader not on a row.
                if (Functions.NoText(str5))
                    break;
                // CurrentGuide and the saved "ID" key are updated before the invoke, so the next
                // pass looks up the new key.
                this.CurrentGuide = TextHolder.ToUpperText(this, TextHolder.Slot03);
                FrmBill bill = this;
                this.KeysToSave["ID"] = str1 = str5;
                CommandHolder.Invoke(bill, str1, CommandHolder.Name);
            }
            // Each flag only adds a helper. ItemsActionsClass is built with the form but is not
            // kept in a field here.
            if (this.Reader.GetBoolean("IsTax"))
                this.taxTools = new BillTaxTools(this);
            if (this.Reader.GetBoolean("IsActive"))
                new ItemsActionsClass(this);
            if (this.Reader.GetBoolean("IsExpiryDate"))
                new BillExpiryDateChecker(this, this.GridItems);
            this.SideSign = Functions.CInt(this.Reader["InOut"]);
            // The extra expiry check applies only to bills with a negative InOut side, and only
            // when the general VerifyExpiryDates property is on.
            if (this.SideSign < 0 && DatabaseProperties.GeneralProperties.GetBoolean("VerifyExpiryDates"))
                new BillVerifyExpiryDate(this, this.GridItems, this.SrhInformation);
            CommandHolder.Invoke(this, DatabaseValues.BillName(this.Reader), CommandHolder.Text);
            // Fills the pay-method list from T_CashAcc rows with Id1='*'. A positive PayType on
            // the bill type becomes the default; otherwise the first entry is selected.
            foreach (DataRow row in Functions.GetTable("Select * from T_CashAcc Where Id1='*'", DataAccessingType.Auto).Rows)
                this.CmbPayMethod.AddItem(row["Id"], Translator.Term(Functions.CString(row["Cashier"])));
            if (this.Reader.GetInt("PayType") > 0)
                this.CmbPayMethod.DefaultValue = this.Reader["PayType"];
            else
                GammaFourStateHolder.SetValue(this.CmbPayMethod, 0, GammaFourStateHolder.SelectedIndex);
            this.QuickPrinterName = Functions.CString(this.Reader["AddressType"]);
            // Each search box is shown only when both the AddressType check and its own bill-type
            // flag are true.
            this.ShowAccountSearch(ProductCategories.Compare(this.QuickPrinterName, ProductCategories.Length) > 0 && this.Reader.GetBoolean("IsShowSearch"));
            this.ShowAgentSearch(ProductCategories.Compare(this.QuickPrinterName, ProductCategories.Length) > 0 && this.Reader.GetBoolean("IsShowAgentSearch"));
            this.SearchText.DefaultValue = Functions.CString(this.Reader["AccNo"]);
            this.SrhInformation.DefaultValue = Functions.CString(this.Reader["AgAccNo"]);
            this.SrhCostCenter.DefaultValue = Functions.CString(this.Reader["ProjectID"]);
            this.SrhProject.DefaultValue = Functions.CString(this.Reader["BranchAccNo"]);
            this.SrhBranch.DefaultValue = Functions.CString(this.Reader["BranchAccNo1"]);
            PaymentsDetailsButton btPayment = this.BtPayment;
            // The same cash account string becomes CashAccountDefault and also the payment
            // button's CashAcc, so both start from one value.
            this.CashAccountDefault = str1 = Functions.IsEmpty(Dalratra.Classes.Database.UserProperties.Group.CashAcID, Functions.CString(this.Reader["CashAcc"]));
            btPayment.CashAcc = str1;
            this.BillCode = Functions.CString(this.Reader["B_Code"]);
            this.AgentAccountLoc = new AddAgentAccountLoc(this.SrhAgent, this.SrhAgAccount, this, this.SearchText, this.SrhCostCenter, this.CmbPayMethod);
            this.TaxRatio = this.Reader.GetDouble("TaxRatio");
            this.TaxInludeInValue = this.Reader.GetBoolean("TaxInclude");
            this.enterImageData1.FileType = this.Reader.GetInt("FileType");
            // BuyType 1 marks a short bill and redoes the layout. BuyType 2 adds the bill method,
            // keeps its style in TvaStyle and sets SkipRecalculation. Any other value adds neither
            // feature.
            switch (this.Reader.GetInt("BuyType"))
            {
                case 1:
                    this.Features |= iBillFeatures.ShortBill;
                    this.IsShortBill = true;
                    this.SetupLayout();
                    break;
                case 2:
                    this.Features |= iBillFeatures.BillMethod;
                    this.TvaStyle = BillStaticTools.AddBillMethod(this);
                    this.SkipRecalculation = true;
                    break;
            }
            // The price type is read from the row only for short bills. Otherwise MnPrice copies
            // whatever myPriceType already held.
            if (this.IsShortBill)
                this.myPriceType = DatabaseValues.GetPriceType(this.Reader["PriceType"]);
            this.MnPrice = this.myPriceType;
            this.myPriceType2 = DatabaseValues.GetPriceType(this.Reader[StringTable.StringTable.GetString2(24694)]);
            this.BillTag = Functions.CString(this.Reader[StringTable.StringTable.GetString2(24718)]);
            // The payment helper is prepared before TransactionSide is set, so the button gets the
            // same InOut sign as SideSign.
            this.PaymentRelate.PrepareMe(this.BtnEdit, (DataForm)this, this.NmbNetTotal, this.BtPayment, (XtrDateControl)this.InDate);
            ControlsLibraries.AddToRelatedClass(this, this.PaymentRelate);
            this.BtPayment.TransactionSide = this.SideSign;
            this.PaymentRelate.DefaultNotes = this.Reader.GetString(StringTable.StringTable.GetString2(8320));
            // LocalAdminTax changes only when the checked column has text; otherwise it keeps its
            // earlier value.
            if (!Functions.NoText(this.Reader[StringTable.StringTable.GetString2(24172)]))
                this.LocalAdminTax = Functions.CNumber(this.Reader[StringTable.StringTable.GetString2(24234)]);
            // Each call adds these handlers again, so a second call would make each save run its
            // handler twice.
            this.DataUpdateSuccessfully += new EventHandler(this.OnSaveAndPrintNew);
            this.DataInsertedSuccessfully += new EventHandler(this.OnSaveAndPrint);
            this.postedToggle = ControlsLibraries.PrepareXtrPostedToggleButton(this.xtrToggleButton1, !SharedStateO.Evaluate(this.Reader[StringTable.StringTable.GetString2(23154)], SharedStateO.ToBooleanOperation), (DataForm)this, this.CmbSecurity);
            this.StartSearchOnLoad = Functions.CBoolean(this.Reader[StringTable.StringTable.GetString2(80492)]);
            this.ReportName = Functions.CString(this.Reader[StringTable.StringTable.GetString2(24856)]);
            this.PrintOnSave = Functions.CBoolean(this.Reader[StringTable.StringTable.GetString2(24890)]);
            this.PrintOnSaveAndNew = Functions.CBoolean(this.Reader[StringTable.StringTable.GetString2(24930)]);
            this.ShowTotals = Functions.CBoolean(this.Reader[StringTable.StringTable.GetString2(24972)]);
            this.countAndValue = new IntAndDouble(this.Reader.GetInt("AccMethod"), this.Reader.GetDouble("AccRatio"));
            // A negative If_ value switches to a reduced layout. The pay method is fixed to 1,
            // rate, account and note boxes are hidden, and their required checks are turned off so
            // the hidden boxes cannot block a save.
            if (Functions.CInt(this.Reader["If_"]) < 0)
            {
                this.CmbPayMethod.DefaultValue = 1;
                SlotHolderV.Apply(this.CmbPayMethod, false, SlotHolderV.Visible);
                SlotHolderV.Apply(this.NmbRate, false, SlotHolderV.Visible);
                this.NmbRate.IsNeeded = false;
                this.SearchText.IsNeeded = false;
                SlotHolderV.Apply(this.SearchText, false, SlotHolderV.Visible);
                this.SrhAgent.IsNeeded = false;
                this.SrhAgAccount.IsNeeded = false;
                SlotHolderV.Apply(this.SrhAgAccount, false, SlotHolderV.Visible);
                SlotHolderV.Apply(this.TxNote3, false, SlotHolderV.Visible);
                SlotHolderV.Apply(this.TxNote2, false, SlotHolderV.Visible);
                TauThreeStateHolder.SetPoint(this.SrhInformation, ItemSelector.Select(this.SrhAgent, ItemSelector.Location), TauThreeStateHolder.Location);
                TauThreeStateHolder.SetPoint(this.SrhCostCenter, ItemSelector.Select(this.CmbPayMethod, ItemSelector.Location), TauThreeStateHolder.Location);
                GammaFourStateHolder.SetValue(this.TxReference, ProductCategories.Compare(this, ProductCategories.WidthOperation) - 35, GammaFourStateHolder.Width);
                GammaFourStateHolder.SetValue(this.SrhInformation, 350, GammaFourStateHolder.Width);
                GammaFourStateHolder.SetValue(this.SrhAgent, 350, GammaFourStateHolder.Width);
                GammaFourStateHolder.SetValue(this.SrhCostCenter, 350, GammaFourStateHolder.Width);
                GammaFourStateHolder.SetValue(this.SrhProject, 350, GammaFourStateHolder.Width);
                GammaFourStateHolder.SetValue(this.SrhBranch, 350, GammaFourStateHolder.Width);
                TauThreeStateHolder.SetPoint(this.SrhAgent, new Point(ProductCategories.Compare(this.SrhInformation, ProductCategories.Left), ProductCategories.Compare(this.InDate, ProductCategories.Top)), TauThreeStateHolder.Location);
                TauThreeStateHolder.SetPoint(this.SrhProject, new Point(ProductCategories.Compare(this.SrhInformation, ProductCategories.Left), ProductCategories.Compare(this.SrhCostCenter, ProductCategories.Top)), TauThreeStateHolder.Location);
                // InDate starts 60 past SrhInformation's right edge: with Left 10 and width 350 it
                // lands at 420.
                TauThreeStateHolder.SetPoint(this.InDate, new Point(ProductCategories.Compare(this.SrhInformation, ProductCategories.Left) + ProductCategories.Compare(this.SrhInformation, ProductCategories.Width) + 60, ProductCategories.Compare(this.SrhInformation, ProductCategories.Top)), TauThreeStateHolder.Location);
                GammaFourStateHolder.SetValue(this.TxReference, ProductCategories.Compare(this.SrhBranch, ProductCategories.Top), GammaFourStateHolder.Top);
                TauThreeStateHolder.SetPoint(this.SrhBranch, new Point(ProductCategories.Compare(this.InDate, ProductCategories.Left), ProductCategories.Compare(this.SrhCostCenter, ProductCategories.Top)), TauThreeStateHolder.Location);
                TauThreeStateHolder.SetPoint(this.SrhCostCenter, new Point(ProductCategories.Compare(this.InDate, ProductCategories.Left), ProductCategories.Compare(this.SrhAgent, ProductCategories.Top)), TauThreeStateHolder.Location);
                GammaFourStateHolder.SetValue(this.InDate, 220, GammaFourStateHolder.Width);
                ObdavoSplitContainer splitTop = this.SpBill;
                // Raising SpBill by 25 and growing it by 25 leaves its bottom edge in place.
                GammaFourStateHolder.SetValue(splitTop, ProductCategories.Compare(splitTop, ProductCategories.Top) - 25, GammaFourStateHolder.Top);
                ObdavoSplitContainer splitSize = this.SpBill;
                GammaFourStateHolder.SetValue(splitSize, LambdaTwoStateHolder.GetValue(splitSize, LambdaTwoStateHolder.Height) + 25, GammaFourStateHolder.Height);
            }
            // Adds six reference fields to BtnClearRow. Index defaults to "1", and SourceDate is
            // optional with a fixed default date.
            this.BtnClearRow.AddField("SourceNo", this.Term("Reference Number"), OptionType.DataSearch, ICardType.Periods);
            this.BtnClearRow.AddField("Index", this.Term("Reference Index"), OptionType.Number, ICardType.None, true, "1");
            this.BtnClearRow.AddField("SourceDate", this.Term("Reference Date"), OptionType.Date, ICardType.None, false, "2015-01-01");
            this.BtnClearRow.AddField("DuraHours", this.Term("Hours Taken"), OptionType.Number);
            this.BtnClearRow.AddField("DuraMeters", this.Term("Meters Taken"), OptionType.Number);
            this.BtnClearRow.AddField("CloseAcc", this.Term("Transferred Account"), OptionType.DataSearch, ICardType.NormalAccounts);
            // Bill type 16 is handled as an order bill. Its tools get the same IsTax flag read
            // above.
            if (this.Reader.GetInt("BillType") == 16)
            {
                this.Features |= iBillFeatures.OrderBill;
                this.orderTools = new OrderBillTools(this, this.Reader.GetBoolean("IsTax"));
            }
        }
        /// <summary>
        /// Makes room for NmbLcTax by shrinking ExemptTotal by NmbLcTax's current width. A short
        /// bill puts the box 2 pixels right of NmbTotal at NmbTotal's height, with width 77.
        /// Otherwise the box starts at ExemptTotal's new right edge.
        /// </summary>
        private void ArrangeTaxControl()
        {
            if (this.IsShortBill)
            {
                GammaFourStateHolder.SetValue(this.ExemptTotal, ProductCategories.Compare(this.ExemptTotal, ProductCategories.Width) - ProductCategories.Compare(this.NmbLcTax, ProductCategories.Width), GammaFourStateHolder.Width);
                GammaFourStateHolder.SetValue(this.NmbLcTax, ProductCategories.Compare(this.NmbTotal, ProductCategories.Width) + ProductCategories.Compare(this.NmbTotal, ProductCategories.Left) + 2, GammaFourStateHolder.Left);
                GammaFourStateHolder.SetValue(this.NmbLcTax, 77, GammaFourStateHolder.Width);
                GammaFourStateHolder.SetValue(this.NmbLcTax, ProductCategories.Compare(this.NmbTotal, ProductCategories.Top), GammaFourStateHolder.Top);
                CommandHolder.Invoke(this.NmbLcTax, Translator.Term("Local_ Expense Tax"), CommandHolder.LabelText);
            }
            else
            {
                // Say ExemptTotal has Left 100 and width 300, and NmbLcTax is 80 wide: ExemptTotal
                // drops to 220 wide and NmbLcTax's Left becomes 320.
                GammaFourStateHolder.SetValue(this.ExemptTotal, ProductCategories.Compare(this.ExemptTotal, ProductCategories.Width) - ProductCategories.Compare(this.NmbLcTax, ProductCategories.Width), GammaFourStateHolder.Width);
                GammaFourStateHolder.SetValue(this.NmbLcTax, ProductCategories.Compare(this.ExemptTotal, ProductCategories.Width) + ProductCategories.Compare(this.ExemptTotal, ProductCategories.Left), GammaFourStateHolder.Left);
            }
            SlotHolderV.Apply(this.NmbLcTax, true, SlotHolderV.Visible);
            // ShowTaxTip is attached through DeltaTwoStateHolder.Instance09 after the box is made
            // visible.
            DeltaTwoStateHolder.Attach(this.NmbLcTax, new EventHandler(this.ShowTaxTip), DeltaTwoStateHolder.Instance09);
        }
        /// <summary>
        /// Shows the translated "Local_ Expense Tax" tip for NmbLcTax, using the same term the
        /// short-bill branch gives as its label.
        /// </summary>
        private void ShowTaxTip(object c, EventArgs e)
        {
            this.ShowTip((Control)this.NmbLcTax, Translator.Term("Local_ Expense Tax"));
        }
    }
}
