/*
 * Sets up a bill data-entry form. It wires the items grid, the others grid and the search controls
 * to a BillsTools helper whose behaviour is set from the settings held in Reader. The constructor
 * creates defaultValues and hooks up events. InitializeBillTools adds rules to that collection, so
 * it relies on the constructor having run first. Recalculation requests from the form and from the
 * helper both lead to RecalcTotals. GridReady subscribers are kept in dataChangedHandler and are
 * raised once, near the end of InitializeBillTools, with GridItems as sender and null arguments.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses
{

    public partial class FrmBill : FormDataEntryDalratra
    {

        /// <summary>
        /// There is no delegate field of its own here: adding or removing a handler changes
        /// dataChangedHandler, so subscribers only run when InitializeBillTools invokes that
        /// delegate.
        /// </summary>
        public event EventHandler GridReady
        {
            add { dataChangedHandler += value; }
            remove { dataChangedHandler -= value; }
        }

        public FrmBill()
        {
            InitializeControls();

            // Set whether or not the program is loaded; the block below runs only when
            // ProgramProperties.ProgramLoaded is true.
            GridItems.ActiveNotFoundEventWhenPosting = true;

            // When the program is not loaded, the form is built without the print-condition
            // object, the security type, the print image or the InfoWillShow subscription.
            if (ProgramProperties.ProgramLoaded)
            {
                MyObjects.Items.Add(new RelatedObject(ObjectType.ConditionsForPrint, ICardType.ItemsGroups, GridItems, "خصائص الطباعة"));
                this.CardSecurityType = CardSecurityType.Bill;
                BtnPrint.Image = ProgramResource.BTPrint1;
                Statics.InfoWillShow += new EventHandler(OnInformationChanged);
            }           

            DataNeedToRecalc += new EventHandler(OnDataNeedRecalc);

            AddExtraFunctionField("دفعة نقد مسبقة", "Add Pay Pay();");

            defaultValues = new ControlDefaultValueCollection();
            // Before BtnClearRow acts, ReplaceDateInFunctions receives the pending function list
            // and can rewrite its entries.
            BtnClearRow.BeforeChangeClick += new BeforeChangeClickEventHandler(ReplaceDateInFunctions);
            EGOthers.AfterCellValueChanged += new CellEventHandler(OnOthersCellChanged);

        }

        /// <summary>
        /// The rate cell is left at the grid's default editability (NotSet) when the row's currency
        /// matches SearchText.Value or the database default currency. For any other currency it is
        /// made read-only. The method does nothing when there is no current cell.
        /// </summary>
        private void SetOtherRowPrices(object c, EventArgs e)
        {
            if(EGOthers.CurCell == null) { return; }
            int Row = EGOthers.CurCell.RowIndex;
            if (Functions.IsEqualString(EGOthers["العملة", Row], SearchText.Value))
            {
                EGOthers.Cells[Row, "معدل التسعير"].ReadOnly = iGBool.NotSet;
            }
            else if (Functions.IsEqualString(EGOthers["العملة", Row], DatabaseProperties.DefaultCurrency))
            {
                EGOthers.Cells[Row, "معدل التسعير"].ReadOnly = iGBool.NotSet;
            }
            else
            {
                EGOthers.Cells[Row, "معدل التسعير"].ReadOnly = iGBool.True;
            }
        }

        /// <summary>
        /// Only a row whose currency equals SearchText.Value is touched. For example, if NmbRate is
        /// 1.5 and the row's rate is 1.4, the rate is rewritten to 1.5 and RecalcRow recomputes the
        /// row from that column's info. If this write raises the event again, the values now match
        /// and the branch is skipped.
        /// </summary>
        void OnOthersCellChanged(XtrEnterDataGrid grid, CellEventArgs e)
        {
            if(NmbRate.Value != Functions.CNumber(EGOthers["معدل التسعير", e.RowIndex]) && Functions.IsEqualString(EGOthers["العملة", e.RowIndex], SearchText.Value))
            {
                EGOthers["معدل التسعير", e.RowIndex] = NmbRate.Value;
                XtrGridTools.RecalcRow(e.RowIndex, (XtrColInformations)EGOthers.Cols["معدل التسعير"].Tag, EGOthers);
            }
        }

        void OnDataNeedRecalc(object sender, System.EventArgs e)
        {
            RecalcTotals();
        }

        /// <summary>
        /// Each entry is replaced in place with a copy whose BuildEvent has "Date" replaced by
        /// InDate's value as text; the caller's list is changed. An empty list is left as it is.
        /// </summary>
        void ReplaceDateInFunctions(List<CustomFieldFunction> messages)
        {
            string NewMessage;
            for (int i = 0; i < messages.Count; i++)
            {
                NewMessage = StatementsTools.Replace(messages[i].BuildEvent, "Date", InDate.DateValue.ToString());
                messages[i] = new CustomFieldFunction(messages[i].FieldName, NewMessage, messages[i].FieldText, messages[i].MessageQuery, messages[i].MessageType);
            }
        }

        private bool ShouldAskDiscount()
        {
            // Returns false, with no prompt, when InsertingUnPosted is zero or below
            // CurrentSecurity.
            if (this.AccessLevel.InsertingUnPosted == 0 || this.AccessLevel.InsertingUnPosted < CurrentSecurity) { return false; }
            if (Functions.NoText(QuickPrinterName)) return false;
            // Because of short-circuiting, the yes/no prompt appears only when askDiscountFlag is
            // true.
            return askDiscountFlag && Functions.BooleanMessegeYesNo("هل بالفعل تريد زيادة سعر المواد التالية بسبب زيادة أسعار الصرف ؟");
        }

        private void SetAskDiscount(bool value)
        {
            askDiscountFlag = value;
        }

        /// <summary>
        /// Uses the same access and printer checks as ShouldAskDiscount, but reads askExtrasFlag.
        /// </summary>
        private bool ShouldAskExtras()
        {
            if (this.AccessLevel.InsertingUnPosted == 0 || this.AccessLevel.InsertingUnPosted < CurrentSecurity) { return false; }
            if (Functions.NoText(QuickPrinterName)) return false;
            return askExtrasFlag && Functions.BooleanMessegeYesNo("هل بالفعل تريد زيادة سعر المواد التالية بسبب زيادة أسعار الصرف ؟");
        }

        private void SetAskExtras(bool value)
        {
            askExtrasFlag = value;
        }

        void InitializeBillTools()
        {
            string Fields = "";

            ExemptLabelText = Translator.Term("رقم الفاتورة");
            TotalsLabelText = Translator.Term("الحساب");

            CmbPayMethod.TextChanged += new System.EventHandler(OnPayMethodChanged);
            AccountingPublicTools.SetAgentsCondition(SrhAgent, Reader);

            iBillFeatures ShowType = iBillFeatures.Normal;

            // ShowType 1 gives Short and 2 gives Totals; any other value keeps Normal.
            switch (Reader.GetInt("ShowType"))
            {
                case 1:
                    ShowType = iBillFeatures.Short;
                    break;
                case 2:
                    ShowType = iBillFeatures.Totals;
                    break;
            }

            MyBillsTools = new BillsTools((DataForm)this, GridItems, SrhInformation, SrhAgent, SrhCostCenter, SrhProject, SrhBranch, Reader, NmbRate, CmbPayMethod, SearchText, "نسبة الخصم", true, SpBoolean.NotSet, true, null, true, null, this.TaxInludeInValue, ShowType);
            MyBillsTools.CheckForPrices = true;
            MyBillsTools.CheckReserveGoods = Reader.GetBoolean("CheckReserveGoods");
            MyBillsTools.ShowUnpostedAlerts = Reader.GetBoolean("ShowUnpostedAlerts");
            MyBillsTools.AddAccountsGrid(EGOthers, NmbTotal);
            MyBillsTools.NeedToRecalc += new EventHandler(OnNeedToRecalc);
            MyBillsTools.AddItemsGeneralMenues();
            MyBillsTools.PrepareValueBuilder();
            MyBillsTools.LoadItemsStyle();
            MyBillsTools.ForceDefaultUnit = Reader.GetInt("ForceUnit");
            AccountingPublicTools.AddItemsGeneralFunctions(this, SrhAgent);
            MyBillsTools.SimilarBarcode1 = Functions.CBoolean(Reader["SimilarBarcode1"]);
            MyBillsTools.SimilarBarcode2 = Functions.CBoolean(Reader["SimilarBarcode2"]);
            MyBillsTools.SimilarBarcode3 = Functions.CBoolean(Reader["SimilarBarcode3"]);
            MyBillsTools.UseVariableUnitPrice = Functions.CBoolean(Reader["UseVariableUnitPrice"]);
            MyBillsTools.SerachInVariableUnits = Functions.CBoolean(Reader["SerachInVariableUnits"]);
            MyBillsTools.SearchInPatchCode = Functions.CBoolean(Reader["SearchInPatchCode"]);
            MyBillsTools.NmbDisc = NmbDisc;
            MyBillsTools.NmbDs = TaxableTotal;
            MyBillsTools.NmbExtr = ExemptTotal;
            MyBillsTools.CheckForPatchCode = Functions.CBoolean(Reader["CheckForPatchCode"]);

            BtPayment.RoundValue = Reader.GetDouble("RoundValue");

            // The table name is built from BillType; for example, BillType "X" reads
            // "QueryOfBillXLocs".
            TBReader QueryReader = Functions.GetTBReader("QueryOfBill" + Reader.GetString("BillType") + "Locs", DataAccessingType.Fill);
            if (QueryReader.Count > 0)
            {
                Fields = "";

                // Every row's first column becomes a declaration, CreateVariableName plus the name
                // plus ",null;". Declarations are joined with ";\n", so rows A and B give two
                // declarations separated by a newline.
                while (QueryReader.Read())
                {
                    if (Fields.Length > 0) Fields += ";\n";
                    Fields += (ProgramResource.CreateVariableName + QueryReader.GetString(0) + ",null;");
                }

                // The joined declarations are stored in StringParametr4 of the FunctionField
                // column's info. An empty table leaves that value unchanged.
                XtrColInformations ColInfo = (XtrColInformations)GridItems.Cols["FunctionField"].Tag;
                ColInfo.StringParametr4 = Fields;
                GridItems.Cols["FunctionField"].Tag = ColInfo;
            }

            GridItems.SetExtraProperties("DblClickReferSec", Reader.GetBoolean("DblClickReferSec"));

            MyBillsTools.PreventItemsRepetition = Reader.GetBoolean("PreventItemsRepetition");

            AccountingPublicTools.AddAccountsGeneralFunctions(this, SrhAgAccount);

            MyBillsTools.AgntLocker = AgentAccountLoc;

            // The agent locator and the agent-account locator each register the same three rules,
            // giving an empty value for cost center, project and branch.
            ControlDefaultValue Ctr = defaultValues.AddLocMethod(SrhAgent);
            Ctr.AddRule(SrhCostCenter, "");
            Ctr.AddRule(SrhProject, "");
            Ctr.AddRule(SrhBranch, "");

            Ctr = defaultValues.AddLocMethod(SrhAgAccount);
            Ctr.AddRule(SrhCostCenter, "");
            Ctr.AddRule(SrhProject, "");
            Ctr.AddRule(SrhBranch, "");

            // Runs the GridReady subscribers now that the helper and the grids are configured.
            if (dataChangedHandler != null) dataChangedHandler(GridItems, null);

            if (Reader.GetBoolean("PrepareOfferTools")) MyBillsTools.PrepareOfferTools();

            // With DistributeDiscounts set, a short bill distributes from the NmbDisc total, while
            // other bills distribute from the others grid.
            if (Reader.GetBoolean("DistributeDiscounts"))
            {
                ValuesLinked = true;
                if (IsShortBill) MyBillsTools.DiscountsLib = new DistributeDiscountsAndExtras(this, GridItems, NmbDisc);
                else MyBillsTools.DiscountsLib = new DistributeDiscountsAndExtras(this, GridItems, EGOthers);
            }

            // The expiry-date menu is created only when SideSign is negative and the ExpiryDate
            // column is visible.
            if (SideSign < 0 && GridItems.Cols["ExpiryDate"].Visible)
            {
                BillExpiryDateMenu BEDM = new BillExpiryDateMenu(this, GridItems, SrhInformation);
            }
        }

        void OnNeedToRecalc(object sender, System.EventArgs e)
        {
            RecalcTotals();
        }

        void UpdatePrintButton(object sender, System.EventArgs e)
        {
            // The button is checked only when no calculation is pending, the form is ready,
            // SkipPrintCheck is off, and printing unsaved data is not allowed (PrintingUnSaved
            // zero or below CurrentSecurity). A pending change then disables it; otherwise
            // CheckFormPrinting decides.
            if(!PauseCalcPending && ReadyForData && !SkipPrintCheck && (AccessLevel.PrintingUnSaved == 0 || AccessLevel.PrintingUnSaved < CurrentSecurity)) 
            {
                if(GetPendingChange()) BtnPrint.Enabled = false;
                else DataEntryMethods.CheckFormPrinting(this); 
            }
        }
    }
}
