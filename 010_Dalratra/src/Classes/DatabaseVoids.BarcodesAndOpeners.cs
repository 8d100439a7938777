/*
 * Defines the column list that barcode card printing uses, opens the barcode card print or design
 * window, and opens several data-entry forms. It also pulses a cash drawer on a serial port.
 * ItemsForBarcodeCols builds a list of ValueCol entries through AddTextCol and AddCol, and both
 * branches of PrintBarcodeCards consume that list. Each form opener creates its form and sets
 * CodeVoucherGroup both as a property and in KeysToSave. It then calls ShowMe and returns the
 * form, so the caller holds the open window.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;

namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {
        /// <summary>
        /// Returns a new list on every call, and entries keep the order of the AddCol calls below.
        /// Entries are not deduplicated: "Name" is added twice, and several entries share a
        /// ColText. Consumers that key by text have to handle that.
        /// </summary>
        public static List<ValueCol> ItemsForBarcodeCols()
        {
            List<ValueCol> ValueCols = new List<ValueCol>();
            AddTextCol(ref ValueCols, "Name", "Name");
            AddTextCol(ref ValueCols, "NameSpell", "NameSpell");
            AddTextCol(ref ValueCols, "MyCode", "MyCode");
            AddTextCol(ref ValueCols, "LatinName", "LatinName");
            // DescL and SpecsL both carry the text "_", so PrintBarcodeCards creates only one
            // column for the pair.
            AddTextCol(ref ValueCols, "DescL", "_");
            AddTextCol(ref ValueCols, "SpecsL", "_");

            AddTextCol(ref ValueCols, "NameServeSection", "NameServeSection"); //بخش تایید کننده
            AddTextCol(ref ValueCols, "NameServeStage", "NameServeStage"); //مرحله تاییدیه
            AddTextCol(ref ValueCols, "SnOrderPaper", "SnOrderPaper");
            AddTextCol(ref ValueCols, "NameAccountingTvsl_CustomerAndSupplier", "NameAccountingTvsl_CustomerAndSupplier"); //تفضیلی اشخاص
            AddTextCol(ref ValueCols, "NameBalanceTypes", "NameBalanceTypes");
            AddTextCol(ref ValueCols, "NameAccountLevelG", "NameAccountLevelG");
            AddTextCol(ref ValueCols, "NameAccountLevelK", "NameAccountLevelK");
            AddTextCol(ref ValueCols, "NameAccountLevelM", "NameAccountLevelM");

            AddTextCol(ref ValueCols, "HolderMobile", "HolderMobile");
            AddTextCol(ref ValueCols, "HolderCreditCardNo", "HolderCreditCardNo");
            AddTextCol(ref ValueCols, "PricingTypesSnL", "PricingTypesSnL"); //نوع قیمت گذاری
            AddTextCol(ref ValueCols, "SgNameTeam", "SgNameTeam");
            AddTextCol(ref ValueCols, "SwNameWorkShop", "SwNameWorkShop");

            // Money-like columns use ValuesFormat. The balance and min/max/avg quantity columns
            // further down use QuantityFormat, while Quantity itself uses ValuesFormat.
            AddCol(ref ValueCols, "Price", "Price", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "Price2", "Price2", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "Price3", "Price3", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "Price4", "Price4", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "Price5", "Price5", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "PricePurchase", "PricePurchase", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "PriceSaleExpense", "PriceSaleExpense", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "PriceServiceFee", "PriceServiceFee", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "PricePerUnit", "PricePerUnit", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "RcPrice", "RcPrice", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "RcPriceSaleExpense", "RcPriceSaleExpense", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "RlPrice", "RlPrice", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "RPrice", "RPrice", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "RPriceType2", "RPrice Type2", ValueColType.Number, DatabaseProperties.ValuesFormat);

            AddCol(ref ValueCols, "RlPriceSaleExpense", "RlPriceSaleExpense", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "Amount", "Amount", ValueColType.Number, DatabaseProperties.ValuesFormat);

            // Each "Fixed" entry reuses the text of its base column, so the table path merges it
            // into that column. The DD/DS entries get the translated term plus an English "
            // Number" or " Total" suffix, for example Term("RPrice") + " Total".
            AddCol(ref ValueCols, "PriceFixed", "Price", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "PriceDD", ProgramLanguage.Term("Price") + " Number", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "PriceDS", ProgramLanguage.Term("Price") + " Total", ValueColType.Number, DatabaseProperties.ValuesFormat);

            AddCol(ref ValueCols, "RcPriceFixed", "RcPrice", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "PriceDD_RcPrice", ProgramLanguage.Term("RcPrice") + " Number", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "PriceDS_RcPrice", ProgramLanguage.Term("RcPrice") + " Total", ValueColType.Number, DatabaseProperties.ValuesFormat);

            AddCol(ref ValueCols, "RPriceFixed", "RPrice", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "PriceDD_RPrice", ProgramLanguage.Term("RPrice") + " Number", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "PriceDS_RPrice", ProgramLanguage.Term("RPrice") + " Total", ValueColType.Number, DatabaseProperties.ValuesFormat);

            AddCol(ref ValueCols, "DateAndTime", "DateAndTime", ValueColType.Datetime, DatabaseProperties.ShortDateFormat);

            AddTextCol(ref ValueCols, "DateOfEntryAndPayment", "Payment Date");//تاریخ پرداخت
            AddTextCol(ref ValueCols, "NameLansProject", "NameLansProject");
            AddTextCol(ref ValueCols, "NameLansProjectPhase", "NameLansProjectPhase");
            // This is a second "Name" entry with the same text as the first, so the list holds two
            // identical Name columns.
            AddTextCol(ref ValueCols, "Name", "Name");

            AddCol(ref ValueCols, "Quantity", "Quantity", ValueColType.Number, DatabaseProperties.ValuesFormat);
            AddCol(ref ValueCols, "Debtor_Balance", "Debtor_Balance", ValueColType.Number, DatabaseProperties.QuantityFormat);
            AddCol(ref ValueCols, "Creditor_Balance", "Creditor_Balance", ValueColType.Number, DatabaseProperties.QuantityFormat);
            AddCol(ref ValueCols, "QoMin", "QoMin", ValueColType.Number, DatabaseProperties.QuantityFormat);
            AddCol(ref ValueCols, "QoMax", "QoMax", ValueColType.Number, DatabaseProperties.QuantityFormat);
            AddCol(ref ValueCols, "QoAvg", "QoAvg", ValueColType.Number, DatabaseProperties.QuantityFormat);
            AddTextCol(ref ValueCols, "InvoiceNo", "InvoiceNo");
            // Photo is the only Image column, and its format is empty like the text columns.
            AddCol(ref ValueCols, "Photo", "Photo", ValueColType.Image, "");
            return ValueCols;
        }


        /// <summary>
        /// designKey is used only by the design-form branch and is ignored when the new report is
        /// shown.
        /// </summary>
        private static void PrintBarcodeCards(string designKey)
        {
            // The "ShowNewReport" general property chooses between the fast card printer with a
            // sample table and the card designer that receives the column definitions.
            if (DatabaseProperties.GeneralProperties.GetBoolean("ShowNewReport"))
            {
                Dalratra.Forms.InheritsXtra.FastCardPrint oFastCardPrint = new Dalratra.Forms.InheritsXtra.FastCardPrint();
                oFastCardPrint.TemplateName = "BarcodePrint";
                try
                {
                    DataTable oDataTable = new DataTable();
                    string strCol = "";
                    // Every column is added as a string, whatever its ValueColType. The IndexOf
                    // check skips names already added, so entries that translate to the same text
                    // (Name, Price/PriceFixed, "_") become one column.
                    foreach (ValueCol Vcol in ItemsForBarcodeCols())
                    {
                        strCol = ProgramLanguage.MainTerm(Vcol.ColText);
                        if (oDataTable.Columns.IndexOf(strCol) < 0)
                        {
                            oDataTable.Columns.Add(strCol, typeof(string));
                        }
                    }
                    // A newly built table has no rows, so this always adds exactly one empty row
                    // to hold sample values.
                    if (oDataTable.Rows.Count < 1) oDataTable.Rows.Add(oDataTable.NewRow());
                    // The Quantity cell of the row selected by Constants.Row1 gets the literal
                    // placeholder "{Quantity}". All other cells stay empty.
                    oDataTable.SetValue(Constants.Row1, ProgramLanguage.Term("Quantity"), "{Quantity}");
                    // Any exception from building the table or showing the print window is caught
                    // and ignored, so no window appears and no message is shown.
                    oFastCardPrint.ShowMe((oDataTable));
                }
                catch (Exception err1)
                {
                }
            }
            else
            {
                Dalratra.Controls.Report.DesignCard.FrmCardDesign oFrmCardDesign = new Dalratra.Controls.Report.DesignCard.FrmCardDesign();
                // The designer receives the full ValueCol list with types and formats, the main
                // form cast to ObdavoForm as owner, the design key, and a translated title.
                oFrmCardDesign.ShowMe((ItemsForBarcodeCols()), "BarcodePrint", (Dalratra.Controls.Forms.ObdavoForm)Launcher.ProgramEntry.MainForm, designKey, Translator.Term("BarcodePrint"));
            }
        }

        /// <summary>
        /// A shorthand for a Text column with an empty format.
        /// </summary>
        private static void AddTextCol(ref List<ValueCol> ValueCols, string colName, string colText)
        {
            AddCol(ref ValueCols, colName, colText, ValueColType.Text, "");
        }
        /// <summary>
        /// Appends one ValueCol to the caller's list, and the format string is stored in the Fotmat
        /// member.
        /// </summary>
        private static void AddCol(ref List<ValueCol> ValueCols, string colName, string colText, ValueColType enmValueColType, string format)
        {
            ValueCol oValueCol = new ValueCol();
            oValueCol.ColName = colName;
            oValueCol.ColText = colText;
            oValueCol.MyType = enmValueColType;
            oValueCol.Fotmat = format;
            ValueCols.Add(oValueCol);
        }
        /// <summary>
        /// NotePaperIsSingleMode(BGuide) picks the form: 2 opens ScheduleReceivables, 1 opens
        /// SingleNotePaper, and any other value opens FrmNotePapre. In every case the voucher group
        /// is set before ShowMe(OnKey), so the form loads with it.
        /// </summary>
        private static Form OpenNotePapre(string BGuide, Form MnFrm, string OnKey)
        {
            switch (DatabaseValues.NotePaperIsSingleMode(BGuide))
            {
                case 2:
                    Dalratra.Forms.DataEntry.Accounting.ScheduleReceivables oScheduleReceivables = new Dalratra.Forms.DataEntry.Accounting.ScheduleReceivables();
                    oScheduleReceivables.CodeVoucherGroup = BGuide; oScheduleReceivables.KeysToSave["CodeVoucherGroup"] = BGuide;
                    oScheduleReceivables.ShowMe(OnKey);
                    return oScheduleReceivables;
                case 1:
                    Dalratra.Forms.DataEntry.Warehouses.SingleNotePaper oSingleNotePaper = new Dalratra.Forms.DataEntry.Warehouses.SingleNotePaper();
                    oSingleNotePaper.CodeVoucherGroup = BGuide; oSingleNotePaper.KeysToSave["CodeVoucherGroup"] = BGuide;
                    oSingleNotePaper.ShowMe(OnKey);
                    return oSingleNotePaper;
                default:
                    Dalratra.Forms.DataEntry.Warehouses.FrmNotePapre oFrmNotePapre = new Dalratra.Forms.DataEntry.Warehouses.FrmNotePapre();
                    oFrmNotePapre.CodeVoucherGroup = BGuide; oFrmNotePapre.KeysToSave["CodeVoucherGroup"] = BGuide;
                    oFrmNotePapre.ShowMe(OnKey);
                    return oFrmNotePapre;
            }
        }

        /// <summary>
        /// Acts only while the shared data connection is open and a cash box port is configured.
        /// Otherwise the call does nothing.
        /// </summary>
        public static void OpenCashBox()
        {
            if (Statics.DataConnection.State == ConnectionState.Open)
            {
                string CashboxPort = DatabaseProperties.CashboxPort;
                if (CashboxPort.Length > 0)
                {
                    // Only PortName is set, so baud rate and the other line settings keep their
                    // SerialPort defaults.
                    SerialPort myPort = new SerialPort();
                    myPort.PortName = CashboxPort;
                    try
                    {
                        myPort.Open();
                        // Sends the single character with code 10, then closes the port. Errors on
                        // open or write are caught and ignored, so a missing or busy port fails
                        // silently.
                        char ch = Convert.ToChar(10);
                        string Codestr = ch.ToString();
                        myPort.Write(Codestr);
                        myPort.Close();
                    }
                    catch (Exception err1)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns whatever EntryStockTransfer.ShowMe returns for the two ids, which may differ
        /// from the instance created here.
        /// </summary>
        private static Form OpenStockTransfer(string GIDfirst, string GIDsecond)
        {
            Dalratra.Forms.DataEntry.Warehouses.EntryStockTransfer oEntryStockTransfer = new Dalratra.Forms.DataEntry.Warehouses.EntryStockTransfer();
            return oEntryStockTransfer.ShowMe(GIDfirst, GIDsecond);
        }
        /// <summary>
        /// Returns null when both arguments are empty. When only GID is given, the voucher group is
        /// read from Notepapre for that GID, with single quotes doubled so that a'b is queried as
        /// 'a''b'. When a group is passed, GID is not looked up and is just handed to ShowMe, which
        /// can be an empty string.
        /// </summary>
        private static Form OpenServiceBill(string codeVoucherGroup, string GID)
        {
            if (codeVoucherGroup.Length == 0 && GID.Length == 0) return null;
            if (GID.Length > 0 && codeVoucherGroup.Length == 0)
                codeVoucherGroup = Functions.GetString("SELECT [CodeVoucherGroup] From [Notepapre] Where [GID]='" + GID.Replace("'", "''") + "'", DataAccessingType.First);
            Dalratra.Forms.DataEntry.Service.ServiceBill oServiceBill = new Dalratra.Forms.DataEntry.Service.ServiceBill();
            oServiceBill.KeysToSave["CodeVoucherGroup"] = codeVoucherGroup;
            oServiceBill.CodeVoucherGroup = codeVoucherGroup;
            oServiceBill.ShowMe(GID);
            return oServiceBill;
        }
    }
}
