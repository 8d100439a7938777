/*
 * A bond entry form: header controls plus a grid of debit and credit lines, saved to the TranHD
 * table and, through the grid, to TransLog. When FormWillBeLoad fires, PrepareEvents runs
 * PrepareData to read the entry profile row for OP_ID and then PrepareGrid to build the columns.
 * PrepareGrid creates the EntryGridLocker that owns the footer totals, so OP_ID has to be set
 * before that event. Pasting, deleting rows, loading a record and changing the header rate all end
 * in SetTotals. Saving is refused until both footer differences round to zero and the lock date
 * check passes; after a successful save the bond is checked and may be printed.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using TALNEVAN.EmployeeController;
using RowEventHandler = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;
namespace Dalratra.Forms.DataEntry
{
    /// <summary>
    /// Summary description for EntryBond.
    /// </summary>
    public partial class EntryBond : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Entry profile row for OP_ID, read in PrepareData. PrepareGrid and OnFormLoaded read from
        /// it.
        /// </summary>
        private TBReader MyPValues;
        private XtrColInformations colString;
        /// <summary>
        /// Created in PrepareGrid and bound to the footer number controls; SetTotals forwards to
        /// it, so totals can only be computed after PrepareGrid has run.
        /// </summary>
        private EntryGridLocker MgrG = null;
        /// <summary>
        /// Comes from the profile's AutoPrint flag; it only takes effect through ForceDirectPrint
        /// after an insert.
        /// </summary>
        private bool bForceDirectPrint = false;
        /// <summary>
        /// Comes from the profile's PrintAfterDataSave flag; it only takes effect through
        /// ShowPrintWindow after an update.
        /// </summary>
        private bool bShowPrintWindow = false;
        /// <summary>
        /// Form code from the profile's ShortPrintFormCode; when it is empty, neither print
        /// property ever returns true.
        /// </summary>
        private string PaperDoFormCode = "";
        /// <summary>
        /// Built in PrepareData and handed MgrG at the end of PrepareGrid, so PrepareData must run
        /// first.
        /// </summary>
        private RelatedBillButtonLocker mB = null;
        // The entry (bond) type this form is opened on: DatabaseVoids sets it beside KeysToSave["OP_ID"].
        public string OP_ID = "";
        public bool BreakSetTotal = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SecurityComboBox codeCmb;
        private XtrDataDate DocumentDate;
        private XtrDataNumber xtrDataNumber1;
        private XtrSearchData SrhCurrency;
        private XtrDataNumber NumRate;
        public XtrDataDate InDate;
        private XtrDataText xtrDataText1;
        private XtrToggleButton BtnSettlement;
        private XtrButton btnSettlement;
        private ObdavoButton btnFileView;
        private EnterImageData FileContents;
        private ObdavoLabel lblCrditor;
        private XtrDataNumber NumDebit;
        private ObdavoLabel lblDebtor;
        private XtrDataNumber NumDifference;
        private ObdavoLabel lblNotes;
        private XtrDataNumber NumCredit;
        public XtrEnterDataGrid EntryGrid;
        private ObdavoLabel lblFooter2;
        private XtrDataNumber xtrDataNumber4;
        private XtrDataButton btnRelatedBill;
        private XtrDataText xtrDataText2;
        private XtrDataText xtrDataText3;
        public XtrSearchData SrhCostCenter;
        public XtrSearchData SrhBranch;
        public XtrSearchData SrhProject;

        /// <summary>
        /// Sets the card security type, the sort columns and the print image. Paste events from
        /// both the form and the grid, and row deletion in the grid, all lead to SetTotals.
        /// </summary>
        public EntryBond()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            CardSecurityType = CardSecurityType.Bond;
            BtnPrint.Image = ProgramResource.BTPrint1;
            ControlsLibraries.PrepareButtonForShowEntry(btnSettlement, this, false);

            EntryGrid.ColumnsSort = new string[] { "AccountCode", "SecAccountCode", "Description" };
            AfterDataPast += new EventHandler(PastedData);
            EntryGrid.AfterDataPast += new EventHandler(PastedData);
            EntryGrid.RowDeleted += new RowEventHandler(DeleteRow);
        }

        /// <summary>
        /// Doubles single quotes so the value can be placed inside a quoted SQL literal, and turns
        /// null into an empty string; for example a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void DeleteRow(object c, EventArgs e)
        {
            SetTotals();
        }
        private void PastedData(object c, EventArgs e)
        {
            SetTotals();
        }
        private void OnFormLoaded(object c, EventArgs e)
        {
            // Runs on FormLoaded. It names the window after the entry type and links the account,
            // currency and rate grid columns to the header currency and date controls.
            this.Text = DatabaseValues.EntryName(OP_ID);
            ControlsLibraries.AddAccountCurrencyGridLoc(this, EntryGrid, "AccountCode", "CurrencyCode", "Rate", SrhCurrency, DataDateControl);
            DataEntryMethods.PrepareFormWithGroupRules(this, SrhCostCenter, SrhProject, SrhBranch, null);
            DataEntryMethods.DataRecordDateAdjustment(this, EntryGrid, "RecalcDate");
            DataEntryMethods.CheckAndPrepareDataNumber(xtrDataNumber1, this, SrhCostCenter, SrhProject, SrhBranch);
            // Number editing is allowed only when the user's access level allows changing card
            // numbers and the profile row read by PrepareData sets AllowChangeActivityNumber.
            xtrDataNumber1.AllowSaveData = AccessLevel.ChangeCardNumber && MyPValues.GetBoolean("AllowChangeActivityNumber");
        }
        private void PrepareEvents(object c, EventArgs e)
        {
            // The order matters: PrepareGrid reads MyPValues and calls mB, and both are set by
            // PrepareData.
            PrepareData();
            PrepareGrid();
            ControlsLibraries.AddCreditAccountLoc(null, SrhCurrency, null, this, NumDifference, NumRate, false, EntryGrid, "AccountCode", "DebitHappenFC", "IsCredit", "CurrencyCode", "Rate");
        }
        private void GridKeyDown(object c, KeyEventArgs e)
        {
            // Ctrl with the plus key fills or balances the current row. Base-currency amounts and
            // totals are refreshed first, so the balance below uses current footer values.
            if (e.Control && e.KeyCode == Keys.Oemplus)
            {
                if (EntryGrid.CurCell != null)
                {
                    CurrToBC();
                    SetTotals();
                    string currency;
                    double creditAmount, debitAmount, rate, balance;
                    string colKey = EntryGrid.CurCell.ColKey;
                    int row = EntryGrid.CurCell.RowIndex;
                    // On the Rate column, the footer difference in xtrDataNumber4 is pushed into
                    // the row's existing amount instead of recomputing the whole row.
                    if (colKey == "Rate")
                    {
                        currency = Functions.CString(EntryGrid["CurrencyCode", row]);
                        // A currency code shorter than five characters counts as missing, and the
                        // header currency is used instead.
                        if (currency.Length < 5) currency = SrhCurrency.Value;
                        if (DatabaseProperties.DefaultCurrency.ToUpper() != currency.ToUpper())
                        {
                            // Each side reads the local column first and falls back to its foreign
                            // column only when the local value is zero.
                            creditAmount = Functions.CNumber(EntryGrid["IsDebet", row]);
                            debitAmount = Functions.CNumber(EntryGrid["IsAccount", row]);
                            if (creditAmount == 0d) creditAmount = Functions.CNumber(EntryGrid["IsCredit", row]);
                            if (debitAmount == 0d) debitAmount = Functions.CNumber(EntryGrid["DebitHappenFC", row]);

                            // A credit-side row gets the difference added to IsDebet; otherwise a
                            // debit-side row has it subtracted from IsAccount. The row is
                            // recalculated from that column afterward.
                            if (creditAmount > 0d)
                            {
                                EntryGrid["IsDebet", row] = Functions.CNumber(EntryGrid["IsDebet", row]) + xtrDataNumber4.Value;
                                XtrGridTools.RecalcRow(row, (XtrColInformations)EntryGrid.Cols["IsDebet"].Tag, EntryGrid);
                            }
                            else if (debitAmount > 0d)
                            {
                                EntryGrid["IsAccount", row] = Functions.CNumber(EntryGrid["IsAccount", row]) - xtrDataNumber4.Value;
                                XtrGridTools.RecalcRow(row, (XtrColInformations)EntryGrid.Cols["IsAccount"].Tag, EntryGrid);
                            }
                        }
                    }
                    else
                    {
                        rate = Convert.ToDouble(EntryGrid["Rate", row]);
                        // A row with no currency takes the header currency and rate. The header
                        // currency is first set to the entry type's default bill currency if it is
                        // shorter than five characters.
                        if (Functions.NoText(EntryGrid["CurrencyCode", row]))
                        {
                            if (SrhCurrency.Value.Length < 5)
                            {
                                SrhCurrency.Value = DatabaseValues.BillDefaultCurrency(OP_ID);
                            }
                            EntryGrid["CurrencyCode", row] = SrhCurrency.Value;
                            rate = NumRate.Value;
                            EntryGrid["Rate", row] = rate;
                        }
                        // A zero rate is filled from the header rate when the row's currency
                        // matches the header currency, otherwise from the stored rate for that
                        // currency.
                        if (rate == 0d)
                        {
                            if (EntryGrid.GetString(row, "CurrencyCode").ToUpper() == SrhCurrency.Value.ToUpper())
                                rate = NumRate.Value;
                            else
                                rate = DatabaseValues.CurrencyRate(Functions.CString(EntryGrid["CurrencyCode", row]));
                            EntryGrid["Rate", row] = rate;
                        }
                        // The balance is header debit minus header credit, each multiplied by the
                        // header rate, with this row's own foreign amounts times its rate removed.
                        // Example: NumDebit 100, NumCredit 60, both rates 1, row amounts 0 gives
                        // 100 − 0 − (60 − 0) = 40.
                        balance = NumDebit.Value * NumRate.Value - EnCoding.Val(EntryGrid["DebitHappenFC", row]) * rate - (NumCredit.Value * NumRate.Value - EnCoding.Val(EntryGrid["IsCredit", row]) * rate);
                        EntryGrid.PauseEvents = true;
                        // A positive balance goes into the IsDebet/IsCredit pair and a zero or
                        // negative one into IsAccount/DebitHappenFC, with the opposite pair set to
                        // zero. In the example, IsDebet becomes 40. All four cells are written
                        // while PauseEvents is set.
                        if (balance > 0d)
                        {
                            EntryGrid["IsDebet", row] = balance;
                            EntryGrid["IsAccount", row] = 0;
                            EntryGrid["IsCredit", row] = Functions.Ratio(balance, EntryGrid["Rate", row]);
                            EntryGrid["DebitHappenFC", row] = 0;
                        }
                        else
                        {
                            EntryGrid["IsAccount", row] = -balance;
                            EntryGrid["IsDebet", row] = 0;
                            EntryGrid["DebitHappenFC", row] = Functions.Ratio(-balance, EntryGrid["Rate", row]);
                            EntryGrid["IsCredit", row] = 0;
                        }
                        EntryGrid.PauseEvents = false;
                    }
                    SetTotals();
                }
            }
        }
        /// <summary>
        /// Recalculates each row that has a positive rate and a zero DiscDebit from the Rate
        /// column, so local amounts follow the current rates.
        /// </summary>
        private void CurrToBC()
        {
            XtrColInformations rateColumn = (XtrColInformations)EntryGrid.Cols["Rate"].Tag;

            for (int row = 0; row < EntryGrid.Rows.Count; row++)
            {
                if (EntryGrid.GetNumber(row, "Rate") > 0d && EntryGrid.GetNumber(row, "DiscDebit") == 0d)
                {
                    // CalcedFields is cleared before every row, so each recalculation starts with
                    // an empty set.
                    EntryGrid.CalcedFields.Clear();
                    XtrGridTools.RecalcRow(row, rateColumn, EntryGrid);
                }
            }
        }

        public void PrepareGrid()
        {
            // The last argument of each of the two amount columns names the other column of the
            // pair (DebitHappenFC with IsCredit), linking the two sides.
            EntryGrid.AddNumber("DebitHappenFC", "IsAccount", true, 125, "IsAccount", "IsAccount", null, DatabaseProperties.ValuesFormat, 0d, "IsCredit");
            EntryGrid.AddNumber("IsCredit", "IsDebet", true, 125, "IsCredit", "IsDebet", null, DatabaseProperties.ValuesFormat, 0d, "DebitHappenFC");

            // If the granted-programs lookup for this entry type returns a number above zero, the
            // account column gets a search condition built from it; otherwise the account search
            // is unfiltered.
            if (Functions.GetNumber("GrantedPrograms" + SqlText(OP_ID) + "'", DataAccessingType.OnlyValue) > 0d)
                EntryGrid.AddSearchColumn("AccountCode", "Limitation", true, ICardType.NormalAccounts,
                200, "", null, "", "SecCurrencyCode",
                "GrantedPrograms" + SqlText(OP_ID) + "'");
            else EntryGrid.AddSearchColumn("AccountCode", "Limitation", true, ICardType.NormalAccounts);

            EntryGrid.AddTextColumn("Description");
            EntryGrid.AddSearchColumn("CurrencyCode", "CurrencyCode", true, ICardType.Currency, 150, "", SrhCurrency);

            EntryGrid.AddNumberView("Rate", "Rate", 125, "Rate", "Rate",
                DatabaseProperties.RateFormat, "", NumRate, true);

            // The profile setting decides whether the local amount columns are calculated from the
            // foreign amount columns or from Rate.
            if (DatabaseProperties.GeneralProperties.GetBoolean("UseRateForLocalAmounts"))
            {
                EntryGrid.AddNumber("IsAccount", "IsDebet", false, 125, "IsDebetForeign", "DebitHappenFC", null, DatabaseProperties.ValuesFormat, 0d, "IsDebet");
                EntryGrid.AddNumber("IsDebet", "IsAccount", false, 125, "IsCreditForeign", "IsCredit", null, DatabaseProperties.ValuesFormat, 0d, "IsAccount");
            }
            else
            {
                EntryGrid.AddNumber("IsAccount", "IsDebet", false, 125, "IsDebetForeign", "Rate", null, DatabaseProperties.ValuesFormat, 0d, "IsDebet");
                EntryGrid.AddNumber("IsDebet", "IsAccount", false, 125, "IsCreditForeign", "Rate", null, DatabaseProperties.ValuesFormat, 0d, "IsAccount");
            }

            EntryGrid.AddTextColumn("SourceNumber", "BondNumber", 150, false);
            EntryGrid.AddTextColumn("SourceBondNo", "BillNumber", 150, false);
            EntryGrid.AddTextColumn("SourceDocumentTyped", "DocumentType", 150, false);
            EntryGrid.AddTextColumn("WhomDelivered", "WhomHandedOver", 150, false);

            EntryGrid.AddSearchColumn("CostCentersCode", "CostCentersCode", false, ICardType.CostCenters);
            EntryGrid.AddSearchColumn("SecAccountCode", "Insurance", false, ICardType.NormalAccounts);
            EntryGrid.AddSearchColumn("ProjectsCode", "ProjectsCode", false, ICardType.Projects);
            EntryGrid.AddSearchColumn("BranchesCode", "BranchesCode", false, ICardType.Branches);
            EntryGrid.AddDateColumn("RecalcDate", "RecalcDate", 100, false, DatabaseProperties.ShortDateFormat);

            EntryGrid.AddSearchColumn("TradRepCode", "TradRepCode", false, ICardType.AgentsCards);
            EntryGrid.AddSearchColumn("EntryNumber", "EntryNumber", false, ICardType.EntryBills, 120, "", null, "", "",
                "EntBilToBeFilled");

            // Each category column is filtered by its profile type code only when the profile has
            // one; an empty code leaves the search condition empty.
            EntryGrid.AddSearchColumn("AssetsTypeCode", "AssetsTypeCode", false, ICardType.Category, 125, "", null, "", "",
                Functions.NoText(MyPValues["AssetsTypeCode"]) ? "" :
                "TypeName" + SqlText(MyPValues.GetString("AssetsTypeCode")) + "'");

            EntryGrid.AddSearchColumn("GoodsTypeCode", "GoodsTypeCode", false, ICardType.Category, 125, "", null, "", "",
                Functions.NoText(MyPValues["GoodsTypeCode"]) ? "" :
                "TypeName" + SqlText(MyPValues.GetString("GoodsTypeCode")) + "'");

            EntryGrid.AddSearchColumn("SectionTypeCode", "SectionTypeCode", false, ICardType.Category, 125, "", null, "", "",
                Functions.NoText(MyPValues["SectionTypeCode"]) ? "" :
                "TypeName" + SqlText(MyPValues.GetString("SectionTypeCode")) + "'");

            EntryGrid.AddSearchColumn("FiscalTypeCode", "FiscalTypeCode", false, ICardType.Category, 125, "", null, "", "",
                Functions.NoText(MyPValues["FiscalTypeCode"]) ? "" :
                "TypeName" + SqlText(MyPValues.GetString("FiscalTypeCode")) + "'");

            EntryGrid.AddSearchColumn("WorkedPlaceTypeCode", "WorkedPlaceTypeCode", false, ICardType.Category, 125, "", null, "", "",
                Functions.NoText(MyPValues["WorkedPlaceTypeCode"]) ? "" :
                "TypeName" + SqlText(MyPValues.GetString("WorkedPlaceTypeCode")) + "'");

            EntryGrid.AddSearchColumn("CreditCardsCode", "CreditCardsCode", false, ICardType.CreditCards);

            XtrGridTools.AddExtraCol(EntryGrid, "ChecksNumber", "ChecksNumber", "Text", "AccountCode");
            XtrGridTools.AddExtraCol(EntryGrid, "TreasuryNumber", "TreasuryNumber", "Text", "AccountCode");

            // Every column except index 0, Description and keys starting with Extra is shown only
            // if its key appears in the comma-separated VisibleColumns list. For example,
            // "AccountCode,Rate" hides CurrencyCode and all of the local amount columns.
            string[] visibleColumns = MyPValues["VisibleColumns"].ToString().Split(new char[] { ',' });

            foreach (iGCol column in EntryGrid.Cols)
            {
                if (column.Index > 0 && column.Key != "Description" && !column.Key.StartsWith("Extra"))
                    column.Visible = Functions.InRange(column.Key, visibleColumns);
            }

            // Custom captions replace the two foreign amount headers only when the flag is on and
            // the caption text is not empty.
            if (Functions.CBoolean(MyPValues["UseCustomCaptions"]))
            {
                if (!Functions.NoText(MyPValues["DebitCaption"]))
                    EntryGrid.Cols["DebitHappenFC"].Text = Functions.CString(MyPValues["DebitCaption"]);
                if (!Functions.NoText(MyPValues["CreditCaption"]))
                    EntryGrid.Cols["IsCredit"].Text = Functions.CString(MyPValues["CreditCaption"]);
            }

            colString = (XtrColInformations)EntryGrid.Cols["Rate"].Tag;
            ControlsLibraries.AddGridCustomValueBuilder(OP_ID, EntryGrid);
            // The locker is given the four amount columns, the header currency and the header
            // rate. It raises NeedRecalcTotals, which leads back to SetTotals, and writes totals
            // into the footer numbers.
            MgrG = new EntryGridLocker(this, EntryGrid, "IsAccount", "DebitHappenFC", "IsDebet", "IsCredit", "", "",
                SrhCurrency, NumRate);
            MgrG.NeedRecalcTotals += new EventHandler(RecalcTotal);
            MgrG.TotalForEntry = true;
            MgrG.NmbCredit = NumCredit;
            MgrG.NmbDebit = NumDebit;
            MgrG.NmbDifference = NumDifference;
            MgrG.DiffRate = xtrDataNumber4;
            mB.SetEntryGridLocker(MgrG);
        }
        private void RecalcTotal(object c, EventArgs e)
        {
            SetTotals();
        }
        public void SetTotals()
        {
            MgrG.SetTotals();
        }
        /// <summary>
        /// Reading this getter asks the user the PrintAfterSave yes/no question whenever printing
        /// is allowed, a form code is set and the flag is on. Each read can therefore show a
        /// prompt.
        /// </summary>
        private bool ShowPrintWindow
        {
            get
            {
                if (!AllowPrinting) return false;
                if (Functions.NoText(PaperDoFormCode)) return false;
                return bShowPrintWindow && Functions.BooleanMessegeYesNo("PrintAfterSave");
            }
            set
            {
                bShowPrintWindow = value;
            }
        }
        /// <summary>
        /// Works like ShowPrintWindow, but is gated by the AutoPrint flag and is checked after an
        /// insert instead of an update.
        /// </summary>
        private bool ForceDirectPrint
        {
            get
            {
                if (!AllowPrinting) return false;
                if (Functions.NoText(PaperDoFormCode)) return false;
                return bForceDirectPrint && Functions.BooleanMessegeYesNo("PrintAfterSave");
            }
            set
            {
                bForceDirectPrint = value;
            }
        }
        private void PrepareData()
        {
            // Reads the profile row once. Every later MyPValues lookup in PrepareData, PrepareGrid
            // and OnFormLoaded uses this single row.
            MyPValues = Functions.GetTBReader("SELECT * FROM EntryProfiles WHERE EntryProfileCode = '"
                + SqlText(OP_ID) + "'", DataAccessingType.OnlyValue);
            MyPValues.Read();
            SrhCurrency.DefaultValue = Functions.CString(MyPValues["DefaultCurrency"]);
            SrhCostCenter.DefaultValue = Functions.CString(MyPValues["DefaultCostCenter"]);
            SrhProject.DefaultValue = MyPValues["DefaultProject"].ToString();
            SrhBranch.DefaultValue = MyPValues["DefaultBranch"].ToString();

            // The toggle button receives the inverse of the profile's UpdateNotEdit flag.
            ControlsLibraries.PrepareXtrPostedToggleButton(BtnSettlement, !Convert.ToBoolean(MyPValues["UpdateNotEdit"]),
                this, codeCmb);

            // Automatic payment setting is turned off on the related-bill helper right after it is
            // created.
            mB = new RelatedBillButtonLocker(this, btnRelatedBill, SrhCurrency, NumRate, EntryGrid);
            mB.AutoSetPayment = false;

            bForceDirectPrint = MyPValues.GetBoolean("AutoPrint");
            bShowPrintWindow = MyPValues.GetBoolean("PrintAfterDataSave");
            PaperDoFormCode = MyPValues.GetString("ShortPrintFormCode");

            FileContents.FileType = MyPValues.GetInt("FileType");
        }

        private bool CheckReceiptDataToSave()
        {
            // Both differences are compared after rounding to three decimals. A difference of
            // 0.0004 passes; 0.0006 rounds to 0.001, fails and shows a tip on the control.
            if (Math.Round(NumDifference.Value, 3) != 0d)
            {
                ShowTip(NumDifference, Translator.Term("DifferenceMustBeZero"));
                return false;
            }
            if (Math.Round(xtrDataNumber4.Value, 3) != 0d)
            {
                ShowTip(xtrDataNumber4, Translator.Term("DifferenceMustBeZero"));
                return false;
            }

            return true;
        }


        /// <summary>
        /// After an insert the bond is checked by its record guide, and it is printed directly only
        /// if ForceDirectPrint answers yes.
        /// </summary>
        private void DataInserted(object c, EventArgs e)
        {
            DatabaseValues.CheckBondEntry(CurrentGuide);
            if (ForceDirectPrint)
                DataEntryMethods.BQuickPrint(this, PaperDoFormCode);
        }
        private void DataUpdated(object c, EventArgs e)
        {
            // Same as after an insert, except printing depends on ShowPrintWindow.
            DatabaseValues.CheckBondEntry(CurrentGuide);
            if (ShowPrintWindow)
                DataEntryMethods.BQuickPrint(this, PaperDoFormCode);
        }
        private void BeforeSave(object c, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !CheckReceiptDataToSave();
            // The lock date check runs only if the totals check passed. It uses the earlier of the
            // document date and the receipt date.
            if (!e.Cancel) e.Cancel = PublicMessages.LockDateNotValid(DocumentDate.DateValue > InDate.DateValue ? InDate.Value : DocumentDate.Value);
        }
        private void RecordLoaded(object c, EventArgs e)
        {
            SetTotals();
        }
        private void onRowWillSave(XtrEditableGrid c, CellEventArgs e)
        {
        }
        private void RowWillBeSaved(XtrEnterDataGrid c, RowEventArgs e)
        {
        }
        /// <summary>
        /// A new record puts focus on the grid, so entry starts at the lines.
        /// </summary>
        private void NewRecord(object c, EventArgs e)
        {
            EntryGrid.Focus();
        }
        /// <summary>
        /// Bound to NumRate.ValueChanged. It skips recalculation while a record is being shown or
        /// reset, so totals are not recomputed from partly loaded values.
        /// </summary>
        private void NewRecordCome(object c, EventArgs e)
        {
            if (InShowData || InSetNewRecord) return;
            SetTotals();
        }
        private void FormReCreatedAfterLoadGrid(object c, EventArgs e)
        {
            // When the loaded record has a non-empty ClosedBy value, editing is blocked; an empty
            // reader leaves the form editable.
            if (MyReader.Count < 1) return;
            if (!Functions.NoText(MyReader["ClosedBy"]))
            {
                BlockEditing();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides the layout, this binds the header controls to their fields (DocumentDate to
        /// RecalcDate, InDate to DataDate). It also wires the grid's KeyDown, NumRate's
        /// ValueChanged and the form's lifecycle events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.codeCmb = new SecurityComboBox();
            this.DocumentDate = new XtrDataDate();
            this.xtrDataNumber1 = new XtrDataNumber();
            this.SrhCostCenter = new XtrSearchData();
            this.SrhCurrency = new XtrSearchData();
            this.NumRate = new XtrDataNumber();
            this.InDate = new XtrDataDate();
            this.xtrDataText1 = new XtrDataText();
            this.BtnSettlement = new XtrToggleButton();
            this.btnSettlement = new XtrButton();
            this.btnFileView = new ObdavoButton();
            this.FileContents = new EnterImageData();
            this.EntryGrid = new XtrEnterDataGrid();
            this.lblCrditor = new ObdavoLabel();
            this.NumDebit = new XtrDataNumber();
            this.lblDebtor = new ObdavoLabel();
            this.NumDifference = new XtrDataNumber();
            this.lblNotes = new ObdavoLabel();
            this.NumCredit = new XtrDataNumber();
            this.lblFooter2 = new ObdavoLabel();
            this.xtrDataNumber4 = new XtrDataNumber();
            this.SrhBranch = new XtrSearchData();
            this.SrhProject = new XtrSearchData();
            this.btnRelatedBill = new XtrDataButton();
            this.xtrDataText2 = new XtrDataText();
            this.xtrDataText3 = new XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileContents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(664, 481);
            this.BtnClose.TabIndex = 12;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(570, 481);
            this.BtnDelete.TabIndex = 10;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(476, 481);
            this.BtnUpdate.TabIndex = 9;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(382, 481);
            this.BtnNew.TabIndex = 8;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(288, 481);
            this.BtnInsert.TabIndex = 7;
            // 
            // BtnPrint
            // 
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new System.Drawing.Point(666, 442);
            this.BtnPrint.Size = new System.Drawing.Size(88, 32);
            this.BtnPrint.TabIndex = 11;
            this.BtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // codeCmb
            // 
            this.codeCmb.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.codeCmb.ForceEnabled = false;
            this.codeCmb.ForeReadOnly = false;
            this.codeCmb.FormatInfo = null;
            this.codeCmb.FormatString = "";
            this.codeCmb.FormattingEnabled = false;
            this.codeCmb.Guide = "00000000-0000-0000-0000-000000000001";
            this.codeCmb.ItemHeight = 23;
            this.codeCmb.LabelStyle = "Default";
            this.codeCmb.LabelWord = "Code";
            this.codeCmb.Location = new System.Drawing.Point(209, 5);
            this.codeCmb.Name = "codeCmb";
            this.codeCmb.Size = new System.Drawing.Size(169, 21);
            this.codeCmb.Sorted = false;
            this.codeCmb.TabIndex = 10;
            this.codeCmb.TabStop = false;
            this.codeCmb.TitleWidth = 87;
            // 
            // DocumentDate
            // 
            this.DocumentDate.AllowNullValues = false;
            this.DocumentDate.DateFormat = DateFormats.MinusShort;
            this.DocumentDate.DateType = IDateType.Miladi;
            this.DocumentDate.DateValue = 44542D;
            this.DocumentDate.DefaultValue = new System.DateTime(((long)(0)));
            this.DocumentDate.ForeReadOnly = false;
            this.DocumentDate.Guide = "00000000-0000-0000-0000-000000000002";
            this.DocumentDate.LabelStyle = "Default";
            this.DocumentDate.LabelWord = "DocumentDate";
            this.DocumentDate.Location = new System.Drawing.Point(383, 5);
            this.DocumentDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.DocumentDate.Name = "DataDate";
            this.DocumentDate.OnlyDate = false;
            this.DocumentDate.SaveInField = "RecalcDate";
            this.DocumentDate.Size = new System.Drawing.Size(160, 21);
            this.DocumentDate.TabIndex = 11;
            this.DocumentDate.TabStop = false;
            this.DocumentDate.Text = "14-12-2021";
            this.DocumentDate.TitleWidth = 103;
            this.DocumentDate.Value = new System.DateTime(2021, 12, 14, 0, 0, 0, 0);
            this.DocumentDate.ValueEquation = "";
            this.DocumentDate.Word = "DocumentDate";
            // 
            // xtrDataNumber1
            // 
            this.xtrDataNumber1.ActivateAltAction = false;
            this.xtrDataNumber1.AllowNegative = true;
            this.xtrDataNumber1.AllowPart = false;
            this.xtrDataNumber1.AutoNumber = true;
            this.xtrDataNumber1.CharsList = "";
            this.xtrDataNumber1.ClearOnNew = true;
            this.xtrDataNumber1.DefaultValue = 0D;
            this.xtrDataNumber1.FormatCostom = "N0";
            this.xtrDataNumber1.FormatType = IFormatetype.Custom;
            this.xtrDataNumber1.Guide = "00000000-0000-0000-0000-000000000003";
            this.xtrDataNumber1.IsNeeded = true;
            this.xtrDataNumber1.IsUnique = true;
            this.xtrDataNumber1.LabelStyle = "Default";
            this.xtrDataNumber1.LabelWord = "Number";
            this.xtrDataNumber1.Location = new System.Drawing.Point(10, 5);
            this.xtrDataNumber1.MaxLength = 256;
            this.xtrDataNumber1.Name = "xtrDataNumber1";
            this.xtrDataNumber1.RelatedLabel = null;
            this.xtrDataNumber1.ReserveWord = "";
            this.xtrDataNumber1.SaveInField = "Number";
            this.xtrDataNumber1.Size = new System.Drawing.Size(185, 21);
            this.xtrDataNumber1.TabIndex = 12;
            this.xtrDataNumber1.TabStop = false;
            this.xtrDataNumber1.Text = "1";
            this.xtrDataNumber1.TitleWidth = 116;
            this.xtrDataNumber1.UseGroupStartNumber = true;
            this.xtrDataNumber1.Value = 1D;
            this.xtrDataNumber1.ValueEquation = "";
            this.xtrDataNumber1.Word = "Number";
            // 
            // SrhCostCenter
            // 
            this.SrhCostCenter.ClearOnNew = true;
            this.SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCostCenter.DefaultValue = "";
            this.SrhCostCenter.Guide = "00000000-0000-0000-0000-000000000004";
            this.SrhCostCenter.IsNeeded = false;
            this.SrhCostCenter.IsUnique = false;
            this.SrhCostCenter.LabelStyle = "Default";
            this.SrhCostCenter.LabelWord = "CostCentersCode";
            this.SrhCostCenter.Location = new System.Drawing.Point(10, 59);
            this.SrhCostCenter.MaxLength = 256;
            this.SrhCostCenter.Name = "SearchData1";
            this.SrhCostCenter.RelatedLabel = null;
            this.SrhCostCenter.SaveInField = "CostCentersCode";
            this.SrhCostCenter.SearchAutoType = ICardType.CostCenters;
            this.SrhCostCenter.SearchCondition = "";
            this.SrhCostCenter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhCostCenter.Size = new System.Drawing.Size(244, 21);
            this.SrhCostCenter.TabIndex = 5;
            this.SrhCostCenter.Text = "";
            this.SrhCostCenter.TitleWidth = 175;
            this.SrhCostCenter.Value = "";
            this.SrhCostCenter.ValueEquation = "";
            this.SrhCostCenter.Word = "CostCentersCode";
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.ClearOnNew = true;
            this.SrhCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCurrency.DefaultValue = "";
            this.SrhCurrency.Guide = "00000000-0000-0000-0000-000000000005";
            this.SrhCurrency.IsNeeded = true;
            this.SrhCurrency.IsUnique = false;
            this.SrhCurrency.LabelStyle = "Default";
            this.SrhCurrency.LabelWord = "CurrencyCode";
            this.SrhCurrency.Location = new System.Drawing.Point(209, 32);
            this.SrhCurrency.MaxLength = 256;
            this.SrhCurrency.Name = "CurrCode";
            this.SrhCurrency.RelatedLabel = null;
            this.SrhCurrency.SaveInField = "CurrencyCode";
            this.SrhCurrency.SearchAutoType = ICardType.Currency;
            this.SrhCurrency.SearchCondition = "";
            this.SrhCurrency.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhCurrency.Size = new System.Drawing.Size(261, 21);
            this.SrhCurrency.TabIndex = 3;
            this.SrhCurrency.Text = "";
            this.SrhCurrency.TitleWidth = 192;
            this.SrhCurrency.Value = "";
            this.SrhCurrency.ValueEquation = "";
            this.SrhCurrency.Word = "CurrencyCode";
            // 
            // NumRate
            // 
            this.NumRate.ActivateAltAction = false;
            this.NumRate.AllowNegative = true;
            this.NumRate.AllowPart = true;
            this.NumRate.AutoNumber = false;
            this.NumRate.CharsList = "";
            this.NumRate.ClearOnNew = false;
            this.NumRate.DefaultValue = 0D;
            this.NumRate.FormatCostom = "N2";
            this.NumRate.FormatType = IFormatetype.Rate;
            this.NumRate.Guide = "00000000-0000-0000-0000-000000000006";
            this.NumRate.IsNeeded = true;
            this.NumRate.IsUnique = false;
            this.NumRate.LabelStyle = "Default";
            this.NumRate.LabelWord = "Rate";
            this.NumRate.Location = new System.Drawing.Point(530, 32);
            this.NumRate.MaxLength = 256;
            this.NumRate.Name = "Rate";
            this.NumRate.RelatedLabel = null;
            this.NumRate.ReserveWord = "";
            this.NumRate.SaveInField = "Rate";
            this.NumRate.Settings.Key = "RateKey";
            this.NumRate.Size = new System.Drawing.Size(189, 21);
            this.NumRate.TabIndex = 4;
            this.NumRate.TitleWidth = 120;
            this.NumRate.UseGroupStartNumber = false;
            this.NumRate.Value = 0D;
            this.NumRate.ValueEquation = "";
            this.NumRate.Word = "Rate";
            this.NumRate.ValueChanged += new System.EventHandler(this.NewRecordCome);
            // 
            // InDate
            // 
            this.InDate.AllowNullValues = false;
            this.InDate.DateFormat = DateFormats.MinusShort;
            this.InDate.DateType = IDateType.Miladi;
            this.InDate.DateValue = 44542D;
            this.InDate.DefaultValue = new System.DateTime(((long)(0)));
            this.InDate.Guide = "00000000-0000-0000-0000-000000000007";
            this.InDate.LabelStyle = "Default";
            this.InDate.LabelWord = "DateOfReceipt";
            this.InDate.Location = new System.Drawing.Point(10, 32);
            this.InDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.InDate.Name = "InDate";
            this.InDate.OnlyDate = false;
            this.InDate.SaveInField = "DataDate";
            this.InDate.Size = new System.Drawing.Size(185, 21);
            this.InDate.TabIndex = 1;
            this.InDate.Text = "14-12-2021";
            this.InDate.TitleWidth = 116;
            this.InDate.Value = new System.DateTime(2021, 12, 14, 0, 0, 0, 0);
            this.InDate.ValueEquation = "";
            this.InDate.Word = "DateOfReceipt";
            // 
            // xtrDataText1
            // 
            this.xtrDataText1.ActivateAltAction = false;
            this.xtrDataText1.CharsList = "";
            this.xtrDataText1.ClearOnNew = true;
            this.xtrDataText1.Guide = "00000000-0000-0000-0000-000000000008";
            this.xtrDataText1.IsNeeded = false;
            this.xtrDataText1.IsUnique = false;
            this.xtrDataText1.LabelStyle = "Default";
            this.xtrDataText1.LabelWord = "Description";
            this.xtrDataText1.Location = new System.Drawing.Point(10, 86);
            this.xtrDataText1.MaxLength = 256;
            this.xtrDataText1.Name = "xtrDataText1";
            this.xtrDataText1.RelatedLabel = null;
            this.xtrDataText1.ReserveWord = "";
            this.xtrDataText1.SaveInField = "Description";
            this.xtrDataText1.Size = new System.Drawing.Size(460, 21);
            this.xtrDataText1.TabIndex = 2;
            this.xtrDataText1.TitleWidth = 391;
            this.xtrDataText1.ValueEquation = "";
            this.xtrDataText1.Word = "Description";
            // 
            // BtnSettlement
            // 
            this.BtnSettlement.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnSettlement.Guide = "00000000-0000-0000-0000-000000000009";
            this.BtnSettlement.Location = new System.Drawing.Point(285, 442);
            this.BtnSettlement.Name = "BtnSetPosted";
            this.BtnSettlement.Size = new System.Drawing.Size(173, 33);
            this.BtnSettlement.TabIndex = 51;
            this.BtnSettlement.Word = "";
            // 
            // btnSettlement
            // 
            this.btnSettlement.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSettlement.Guide = "00000000-0000-0000-0000-000000000010";
            this.btnSettlement.Location = new System.Drawing.Point(506, 414);
            this.btnSettlement.MyCommand = FormCommand.None;
            this.btnSettlement.Name = "btnPost";
            this.btnSettlement.Size = new System.Drawing.Size(248, 23);
            this.btnSettlement.TabIndex = 50;
            this.btnSettlement.TabStop = false;
            this.btnSettlement.Word = "";
            // 
            // btnFileView
            // 
            this.btnFileView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnFileView.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnFileView.Guide = "00000000-0000-0000-0000-000000000011";
            this.btnFileView.Location = new System.Drawing.Point(506, 442);
            this.btnFileView.MyCommand = "";
            this.btnFileView.Name = "btnPost1";
            this.btnFileView.Size = new System.Drawing.Size(152, 33);
            this.btnFileView.StartLocation = new System.Drawing.Point(0, 0);
            this.btnFileView.TabIndex = 6;
            this.btnFileView.Text = "FileView";
            this.btnFileView.Word = "FileView";
            // 
            // FileContents
            // 
            this.FileContents.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.FileContents.BackColor = System.Drawing.SystemColors.Window;
            this.FileContents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FileContents.BrowseButton = this.btnFileView;
            this.FileContents.FileType = 0;
            this.FileContents.ImageLocation = "";
            this.FileContents.Location = new System.Drawing.Point(461, 442);
            this.FileContents.MyFunction = "";
            this.FileContents.Name = "FileContents";
            this.FileContents.SaveInField = "FileContents";
            this.FileContents.Size = new System.Drawing.Size(37, 33);
            this.FileContents.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.FileContents.TabIndex = 49;
            this.FileContents.ForeReadOnly = false;
            this.FileContents.Word = "FileView";
            // 
            // EntryGrid
            // 
            this.EntryGrid.AfectRowSaveEvent = false;
            this.EntryGrid.AllowAddRows = true;
            this.EntryGrid.AllowDeleteRows = true;
            this.EntryGrid.AllowUserToSortData = true;
            this.EntryGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.EntryGrid.AutoLoadData = true;
            this.EntryGrid.AutoSaveData = true;
            this.EntryGrid.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.EntryGrid.BorderStyle = ((TenTec.Windows.iGridLib.iGBorderStyle)(2));
            this.EntryGrid.ClearOnNew = true;
            this.EntryGrid.CurrencyField = "CurrencyCode";
            this.EntryGrid.CustomShowSource = "";
            this.EntryGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EntryGrid.Header.Height = 20;
            this.EntryGrid.IsNeeded = true;
            this.EntryGrid.Location = new System.Drawing.Point(10, 140);
            this.EntryGrid.MainField = "Charge";
            this.EntryGrid.MinRowsCount = 100;
            this.EntryGrid.Name = "EntryEGrd";
            this.EntryGrid.NeedToSetChange = true;
            this.EntryGrid.NewRowOnEnter = false;
            this.EntryGrid.ReadOnly = false;
            this.EntryGrid.RecordGuideField = "";
            this.EntryGrid.SaveinTable = "TransLog";
            this.EntryGrid.SelectionMode = ((TenTec.Windows.iGridLib.iGSelectionMode)(3));
            this.EntryGrid.ShowExtraCols = false;
            this.EntryGrid.ShowNumbers = true;
            this.EntryGrid.Size = new System.Drawing.Size(743, 269);
            this.EntryGrid.TabIndex = 0;
            this.EntryGrid.TreeCol = null;
            this.EntryGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.EntryGrid.UseProgramStyle = true;
            this.EntryGrid.WindowKey = "";
            this.EntryGrid.Word = "EntryTransactions";
            this.EntryGrid.RowWillBeSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.RowWillBeSaved);
            this.EntryGrid.CellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.onRowWillSave);
            this.EntryGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridKeyDown);
            // 
            // lblCrditor
            // 
            this.lblCrditor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblCrditor.Guide = "00000000-0000-0000-0000-000000000012";
            this.lblCrditor.Location = new System.Drawing.Point(12, 417);
            this.lblCrditor.Name = "CreditorLabel";
            this.lblCrditor.Size = new System.Drawing.Size(125, 16);
            this.lblCrditor.TabIndex = 56;
            this.lblCrditor.Text = "IsAccount";
            this.lblCrditor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCrditor.Word = "IsAccount";
            // 
            // NumDebit
            // 
            this.NumDebit.ActivateAltAction = false;
            this.NumDebit.AllowNegative = true;
            this.NumDebit.AllowPart = true;
            this.NumDebit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.NumDebit.AutoNumber = false;
            this.NumDebit.CharsList = "";
            this.NumDebit.ClearOnNew = true;
            this.NumDebit.DefaultValue = 0D;
            this.NumDebit.FormatCostom = "N2";
            this.NumDebit.FormatType = IFormatetype.Ammount;
            this.NumDebit.Guide = "00000000-0000-0000-0000-000000000013";
            this.NumDebit.IsNeeded = false;
            this.NumDebit.IsUnique = false;
            this.NumDebit.LabelStyle = "";
            this.NumDebit.Location = new System.Drawing.Point(10, 437);
            this.NumDebit.MaxLength = 256;
            this.NumDebit.Name = "NmMITY0Y";
            this.NumDebit.ReadOnly = true;
            this.NumDebit.RelatedLabel = this.lblCrditor;
            this.NumDebit.ReserveWord = "IsAccount";
            this.NumDebit.SaveInField = "";
            this.NumDebit.Size = new System.Drawing.Size(129, 21);
            this.NumDebit.TabIndex = 55;
            this.NumDebit.TabStop = false;
            this.NumDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumDebit.TitleWidth = 123;
            this.NumDebit.UseGroupStartNumber = false;
            this.NumDebit.Value = 0D;
            this.NumDebit.ValueEquation = "";
            this.NumDebit.Word = "";
            // 
            // lblDebtor
            // 
            this.lblDebtor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblDebtor.Guide = "00000000-0000-0000-0000-000000000014";
            this.lblDebtor.Location = new System.Drawing.Point(12, 461);
            this.lblDebtor.Name = "DebtorLabel";
            this.lblDebtor.Size = new System.Drawing.Size(125, 16);
            this.lblDebtor.TabIndex = 54;
            this.lblDebtor.Text = "Debitor";
            this.lblDebtor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDebtor.Word = "Debitor";
            // 
            // NumDifference
            // 
            this.NumDifference.ActivateAltAction = false;
            this.NumDifference.AllowNegative = true;
            this.NumDifference.AllowPart = true;
            this.NumDifference.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.NumDifference.AutoNumber = false;
            this.NumDifference.CharsList = "";
            this.NumDifference.ClearOnNew = true;
            this.NumDifference.DefaultValue = 0D;
            this.NumDifference.FormatCostom = "N2";
            this.NumDifference.FormatType = IFormatetype.Ammount;
            this.NumDifference.Guide = "00000000-0000-0000-0000-000000000015";
            this.NumDifference.IsNeeded = false;
            this.NumDifference.IsUnique = false;
            this.NumDifference.LabelStyle = "";
            this.NumDifference.Location = new System.Drawing.Point(10, 481);
            this.NumDifference.MaxLength = 256;
            this.NumDifference.Name = "NmMIThM";
            this.NumDifference.ReadOnly = true;
            this.NumDifference.RelatedLabel = this.lblDebtor;
            this.NumDifference.ReserveWord = "Debitor";
            this.NumDifference.SaveInField = "";
            this.NumDifference.Size = new System.Drawing.Size(129, 21);
            this.NumDifference.TabIndex = 53;
            this.NumDifference.TabStop = false;
            this.NumDifference.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumDifference.TitleWidth = 123;
            this.NumDifference.UseGroupStartNumber = false;
            this.NumDifference.Value = 0D;
            this.NumDifference.ValueEquation = "";
            this.NumDifference.Word = "";
            // 
            // lblNotes
            // 
            this.lblNotes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblNotes.Guide = "00000000-0000-0000-0000-000000000016";
            this.lblNotes.Location = new System.Drawing.Point(149, 417);
            this.lblNotes.Name = "NotesLabel";
            this.lblNotes.Size = new System.Drawing.Size(125, 16);
            this.lblNotes.TabIndex = 58;
            this.lblNotes.Text = "IsDebet";
            this.lblNotes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotes.Word = "IsDebet";
            // 
            // NumCredit
            // 
            this.NumCredit.ActivateAltAction = false;
            this.NumCredit.AllowNegative = true;
            this.NumCredit.AllowPart = true;
            this.NumCredit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.NumCredit.AutoNumber = false;
            this.NumCredit.CharsList = "";
            this.NumCredit.ClearOnNew = true;
            this.NumCredit.DefaultValue = 0D;
            this.NumCredit.FormatCostom = "N2";
            this.NumCredit.FormatType = IFormatetype.Ammount;
            this.NumCredit.Guide = "00000000-0000-0000-0000-000000000017";
            this.NumCredit.IsNeeded = false;
            this.NumCredit.IsUnique = false;
            this.NumCredit.LabelStyle = "";
            this.NumCredit.Location = new System.Drawing.Point(147, 437);
            this.NumCredit.MaxLength = 256;
            this.NumCredit.Name = "NmMIThI";
            this.NumCredit.ReadOnly = true;
            this.NumCredit.RelatedLabel = this.lblNotes;
            this.NumCredit.ReserveWord = "IsDebet";
            this.NumCredit.SaveInField = "";
            this.NumCredit.Size = new System.Drawing.Size(129, 21);
            this.NumCredit.TabIndex = 57;
            this.NumCredit.TabStop = false;
            this.NumCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumCredit.TitleWidth = 123;
            this.NumCredit.UseGroupStartNumber = false;
            this.NumCredit.Value = 0D;
            this.NumCredit.ValueEquation = "";
            this.NumCredit.Word = "";
            // 
            // lblFooter2
            // 
            this.lblFooter2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblFooter2.Guide = "00000000-0000-0000-0000-000000000018";
            this.lblFooter2.Location = new System.Drawing.Point(149, 462);
            this.lblFooter2.Name = "sumLabel";
            this.lblFooter2.Size = new System.Drawing.Size(125, 16);
            this.lblFooter2.TabIndex = 62;
            this.lblFooter2.Text = "Credit";
            this.lblFooter2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFooter2.Word = "Credit";
            // 
            // xtrDataNumber4
            // 
            this.xtrDataNumber4.ActivateAltAction = false;
            this.xtrDataNumber4.AllowNegative = true;
            this.xtrDataNumber4.AllowPart = true;
            this.xtrDataNumber4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.xtrDataNumber4.AutoNumber = false;
            this.xtrDataNumber4.CharsList = "";
            this.xtrDataNumber4.ClearOnNew = true;
            this.xtrDataNumber4.DefaultValue = 0D;
            this.xtrDataNumber4.FormatCostom = "N2";
            this.xtrDataNumber4.FormatType = IFormatetype.Ammount;
            this.xtrDataNumber4.Guide = "00000000-0000-0000-0000-000000000019";
            this.xtrDataNumber4.IsNeeded = false;
            this.xtrDataNumber4.IsUnique = false;
            this.xtrDataNumber4.LabelStyle = "";
            this.xtrDataNumber4.Location = new System.Drawing.Point(147, 482);
            this.xtrDataNumber4.MaxLength = 256;
            this.xtrDataNumber4.Name = "numDef1";
            this.xtrDataNumber4.ReadOnly = true;
            this.xtrDataNumber4.RelatedLabel = this.lblFooter2;
            this.xtrDataNumber4.ReserveWord = "Debitor";
            this.xtrDataNumber4.SaveInField = "";
            this.xtrDataNumber4.Size = new System.Drawing.Size(129, 21);
            this.xtrDataNumber4.TabIndex = 61;
            this.xtrDataNumber4.TabStop = false;
            this.xtrDataNumber4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.xtrDataNumber4.TitleWidth = 123;
            this.xtrDataNumber4.UseGroupStartNumber = false;
            this.xtrDataNumber4.Value = 0D;
            this.xtrDataNumber4.ValueEquation = "";
            this.xtrDataNumber4.Word = "";
            // 
            // SrhBranch
            // 
            this.SrhBranch.ClearOnNew = true;
            this.SrhBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhBranch.DefaultValue = "";
            this.SrhBranch.Guide = "00000000-0000-0000-0000-000000000020";
            this.SrhBranch.IsNeeded = false;
            this.SrhBranch.IsUnique = false;
            this.SrhBranch.LabelStyle = "Default";
            this.SrhBranch.LabelWord = "BranchesCode";
            this.SrhBranch.Location = new System.Drawing.Point(475, 86);
            this.SrhBranch.MaxLength = 256;
            this.SrhBranch.Name = "SrhBranch";
            this.SrhBranch.RelatedLabel = null;
            this.SrhBranch.SaveInField = "BranchesCode";
            this.SrhBranch.SearchAutoType = ICardType.Branches;
            this.SrhBranch.SearchCondition = "";
            this.SrhBranch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhBranch.Size = new System.Drawing.Size(244, 21);
            this.SrhBranch.TabIndex = 64;
            this.SrhBranch.Text = "";
            this.SrhBranch.TitleWidth = 175;
            this.SrhBranch.Value = "";
            this.SrhBranch.ValueEquation = "";
            this.SrhBranch.Word = "BranchesCode";
            // 
            // SrhProject
            // 
            this.SrhProject.ClearOnNew = true;
            this.SrhProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhProject.DefaultValue = "";
            this.SrhProject.Guide = "00000000-0000-0000-0000-000000000021";
            this.SrhProject.IsNeeded = false;
            this.SrhProject.IsUnique = false;
            this.SrhProject.LabelStyle = "Default";
            this.SrhProject.LabelWord = "ProjectsCode";
            this.SrhProject.Location = new System.Drawing.Point(475, 59);
            this.SrhProject.MaxLength = 256;
            this.SrhProject.Name = "SrhProject";
            this.SrhProject.RelatedLabel = null;
            this.SrhProject.SaveInField = "ProjectsCode";
            this.SrhProject.SearchAutoType = ICardType.Projects;
            this.SrhProject.SearchCondition = "";
            this.SrhProject.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhProject.Size = new System.Drawing.Size(244, 21);
            this.SrhProject.TabIndex = 63;
            this.SrhProject.Text = "";
            this.SrhProject.TitleWidth = 175;
            this.SrhProject.Value = "";
            this.SrhProject.ValueEquation = "";
            this.SrhProject.Word = "ProjectsCode";
            // 
            // btnRelatedBill
            // 
            this.btnRelatedBill.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnRelatedBill.Guide = "00000000-0000-0000-0000-000000000022";
            this.btnRelatedBill.Location = new System.Drawing.Point(285, 414);
            this.btnRelatedBill.Name = "VspphData";
            this.btnRelatedBill.SaveInField = "VspphPath";
            this.btnRelatedBill.SearshAutoType = ICardType.None;
            this.btnRelatedBill.Size = new System.Drawing.Size(213, 23);
            this.btnRelatedBill.TabIndex = 65;
            this.btnRelatedBill.Value = "";
            // 
            // xtrDataText2
            // 
            this.xtrDataText2.ActivateAltAction = false;
            this.xtrDataText2.CharsList = "";
            this.xtrDataText2.ClearOnNew = true;
            this.xtrDataText2.Guide = "00000000-0000-0000-0000-000000000023";
            this.xtrDataText2.IsNeeded = false;
            this.xtrDataText2.IsUnique = false;
            this.xtrDataText2.LabelStyle = "Default";
            this.xtrDataText2.LabelWord = "WhomHandedOver";
            this.xtrDataText2.Location = new System.Drawing.Point(386, 112);
            this.xtrDataText2.MaxLength = 256;
            this.xtrDataText2.Name = "SrcL2";
            this.xtrDataText2.RelatedLabel = null;
            this.xtrDataText2.ReserveWord = "";
            this.xtrDataText2.SaveInField = "WhomDelivered";
            this.xtrDataText2.Size = new System.Drawing.Size(367, 21);
            this.xtrDataText2.TabIndex = 67;
            this.xtrDataText2.TitleWidth = 294;
            this.xtrDataText2.ValueEquation = "";
            this.xtrDataText2.Word = "WhomHandedOver";
            // 
            // xtrDataText3
            // 
            this.xtrDataText3.ActivateAltAction = false;
            this.xtrDataText3.CharsList = "";
            this.xtrDataText3.ClearOnNew = true;
            this.xtrDataText3.Guide = "00000000-0000-0000-0000-000000000024";
            this.xtrDataText3.IsNeeded = false;
            this.xtrDataText3.IsUnique = false;
            this.xtrDataText3.LabelStyle = "Default";
            this.xtrDataText3.LabelWord = "BillNumber";
            this.xtrDataText3.Location = new System.Drawing.Point(9, 112);
            this.xtrDataText3.MaxLength = 256;
            this.xtrDataText3.Name = "SrcL1";
            this.xtrDataText3.RelatedLabel = null;
            this.xtrDataText3.ReserveWord = "";
            this.xtrDataText3.SaveInField = "SourceBondNo";
            this.xtrDataText3.Size = new System.Drawing.Size(367, 21);
            this.xtrDataText3.TabIndex = 66;
            this.xtrDataText3.TitleWidth = 294;
            this.xtrDataText3.ValueEquation = "";
            this.xtrDataText3.Word = "BillNumber";
            // 
            // EntryBond
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardCurrency = this.SrhCurrency;
            this.CardDateControl = this.DocumentDate;
            this.CardRate = this.NumRate;
            this.ClientSize = new System.Drawing.Size(760, 511);
            this.Controls.Add(this.xtrDataText2);
            this.Controls.Add(this.xtrDataText3);
            this.Controls.Add(this.btnRelatedBill);
            this.Controls.Add(this.SrhBranch);
            this.Controls.Add(this.SrhProject);
            this.Controls.Add(this.lblFooter2);
            this.Controls.Add(this.xtrDataNumber4);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.NumCredit);
            this.Controls.Add(this.lblCrditor);
            this.Controls.Add(this.NumDebit);
            this.Controls.Add(this.lblDebtor);
            this.Controls.Add(this.NumDifference);
            this.Controls.Add(this.EntryGrid);
            this.Controls.Add(this.BtnSettlement);
            this.Controls.Add(this.btnSettlement);
            this.Controls.Add(this.btnFileView);
            this.Controls.Add(this.FileContents);
            this.Controls.Add(this.xtrDataText1);
            this.Controls.Add(this.InDate);
            this.Controls.Add(this.SrhCostCenter);
            this.Controls.Add(this.SrhCurrency);
            this.Controls.Add(this.NumRate);
            this.Controls.Add(this.xtrDataNumber1);
            this.Controls.Add(this.codeCmb);
            this.Controls.Add(this.DocumentDate);
            this.DataDateControl = this.InDate;
            this.Name = "EntryBond";
            this.PostedField = "IsPosted";
            this.SaveInTable = "TranHD";
            this.Text = "EntryBond";
            this.AfterRecordLoad += new System.EventHandler(this.FormReCreatedAfterLoadGrid);
            this.FormWillBeLoad += new System.EventHandler(this.PrepareEvents);
            this.DataRecordNew += new System.EventHandler(this.NewRecord);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.BeforeSave);
            this.DataUpdateSuccessfully += new System.EventHandler(this.DataUpdated);
            this.DataRecordLoaded += new System.EventHandler(this.RecordLoaded);
            this.DataInsertedSuccessfully += new System.EventHandler(this.DataInserted);
            this.FormLoaded += new System.EventHandler(this.OnFormLoaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.DocumentDate, 0);
            this.Controls.SetChildIndex(this.codeCmb, 0);
            this.Controls.SetChildIndex(this.xtrDataNumber1, 0);
            this.Controls.SetChildIndex(this.NumRate, 0);
            this.Controls.SetChildIndex(this.SrhCurrency, 0);
            this.Controls.SetChildIndex(this.SrhCostCenter, 0);
            this.Controls.SetChildIndex(this.InDate, 0);
            this.Controls.SetChildIndex(this.xtrDataText1, 0);
            this.Controls.SetChildIndex(this.FileContents, 0);
            this.Controls.SetChildIndex(this.btnFileView, 0);
            this.Controls.SetChildIndex(this.btnSettlement, 0);
            this.Controls.SetChildIndex(this.BtnSettlement, 0);
            this.Controls.SetChildIndex(this.EntryGrid, 0);
            this.Controls.SetChildIndex(this.NumDifference, 0);
            this.Controls.SetChildIndex(this.lblDebtor, 0);
            this.Controls.SetChildIndex(this.NumDebit, 0);
            this.Controls.SetChildIndex(this.lblCrditor, 0);
            this.Controls.SetChildIndex(this.NumCredit, 0);
            this.Controls.SetChildIndex(this.lblNotes, 0);
            this.Controls.SetChildIndex(this.xtrDataNumber4, 0);
            this.Controls.SetChildIndex(this.lblFooter2, 0);
            this.Controls.SetChildIndex(this.SrhProject, 0);
            this.Controls.SetChildIndex(this.SrhBranch, 0);
            this.Controls.SetChildIndex(this.btnRelatedBill, 0);
            this.Controls.SetChildIndex(this.xtrDataText3, 0);
            this.Controls.SetChildIndex(this.xtrDataText2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileContents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
