/*
 * Sets up a report's layout in one pass: it reads two price permissions for users outside the
 * admin group, then registers a long run of fields with quantity, value or date formats. Two
 * blocks of valuation fields are added only when those permissions allow them. After the fields it
 * adds the check-box choices and hooks both check lists to their handlers. It ends by setting the
 * grid's calculated and footer columns, the date tags and the previous-years options. Every step
 * reads settings and permissions but returns nothing, so each effect lands on the report's own
 * members.
 */
using System.Data;
using FastReport;
using Dalratra.Classes;
using System.Windows.Forms;

namespace Dalratra.Forms.Reports
{
    public partial class ItemActivityReportXtra : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// The order of steps matters here: the permission flags must be set before the gated field
        /// blocks read them, and every choice must exist before the handlers are attached.
        /// </summary>
        private void BuildReportLayout()
        {
            // Only users outside the admin group get their flags from the price permissions. For
            // admin users this method leaves DetailsEnabled and SummaryEnabled at whatever values
            // they already held, so both gated blocks below follow those earlier values.
            if (!Statics.IsAdminGroup)
            {
                DetailsEnabled = DatabaseValues.ItemPriceAllowed(PriceType.CostAverage);
                SummaryEnabled = DatabaseValues.ItemPriceAllowed(PriceType.FIFO);
            }

            // Fields are registered in the order of these calls, so moving a call changes its
            // place in the list. Quantity-like fields pass DatabaseProperties.QuantityFormat and
            // money-like fields pass ValuesFormat; entries with no format argument use the shorter
            // overloads.
            AddField("StoreCode", "StoreName", true);
            AddField("ItemCode", true);
            AddField("LastTrans", "LastLevel", false);
            AddField("@@BeginTrans", "BalanceDate", false);
            AddField("Qty_IN", "Qty_OUT", false, DatabaseProperties.QuantityFormat);
            AddField("Begining", "BalanceCaption", false);
            AddField("ItemCost", "ItemCost", true, DatabaseProperties.QuantityFormat);
            AddField("@@y1", "@@y1", true, DatabaseProperties.QuantityFormat);
            AddField("Orders", "Orders", false);
            AddField("@@y8", "Order_ATCO", false, DatabaseProperties.QuantityFormat);
            AddField("OutOrders", "OutOrders", false, DatabaseProperties.QuantityFormat);
            AddField("InBound", "InBound", false, DatabaseProperties.QuantityFormat);
            AddField("OutBound", "OutBound", false, DatabaseProperties.QuantityFormat);
            AddField("@@ErroneousInBound", "@@ErroneousInBound", true, DatabaseProperties.ValuesFormat);
            AddField("OUTERROR_ATCO", "OUTERROR_ATCO", false);
            AddField("Total_ATCO", "Total_ATCO", false);
            AddField("@@QTY_RESERVED", Term("OUTERROR_ATCO") + "'{\"Selected\"}'=Order_ATCO" + Term(StringTable.StringTable.GetString2(65866)) + "1", false, false, DatabaseProperties.QuantityFormat);
            AddField("@@QTY_AVAIL", Term("OUTERROR_ATCO") + "'{\"Selected\"}'=Order_ATCO" + Term(StringTable.StringTable.GetString2(65880)) + "1", false, false, DatabaseProperties.QuantityFormat);
            AddField("@@QTY_AVAIL2", Term("OUTERROR_ATCO") + "'{\"Selected\"}'=Order_ATCO" + Term("@@ErroneousInBound") + "1", false, false, DatabaseProperties.QuantityFormat);
            AddField("BeginValue", "BeginValue", true);
            AddField("@@ValueAll", "ValueAll", false, DatabaseProperties.ValuesFormat);
            AddField("in_Values", "out_Values", false, DatabaseProperties.ValuesFormat);
            AddField("InBoundValue", "InboundVal2", true, DatabaseProperties.ValuesFormat);
            AddField("@@EndValue", "EndValue", true, DatabaseProperties.ValuesFormat);
            AddField("@@OrderValue", "OrderValue", false, DatabaseProperties.ValuesFormat);
            AddField("@@OutboundOrderVal", "OutboundOrderVal", false, DatabaseProperties.ValuesFormat);
            AddField("OutboundValue", "OutboundVal2", false, DatabaseProperties.ValuesFormat);
            AddField("OutboundRentalValue", "OutboundRentalValue", false, DatabaseProperties.ValuesFormat);
            AddField("InboundRentalValue", "InboundRentalValue", false, DatabaseProperties.ValuesFormat);
            AddField("UnAllocatedValue", "UnAllocatedValue", false, DatabaseProperties.ValuesFormat);
            AddField("@@ActualValue", "ActualValue", false, DatabaseProperties.ValuesFormat);
            AddField("@@BeginDateStart", "@@BeginDateStart", false);
            AddField("@@BeginDateEnd", "@@BeginDateEnd", false);
            AddField("BalanceDate", "BalanceDate", false);
            AddField("BalanceStockPeriod", "BalanceStockPeriod", false);
            AddField("@@BeginMonth", "@@BeginMonth", false);
            AddField("@@BeginYear", "@@BeginYear", false);
            AddField("@@EndDateStart", "@@EndDateStart", false);
            AddField("@@EndDateEnd", "@@EndDateEnd", true);
            AddField("@@EndMonth", "@@EndMonth", true);
            AddField("@@EndYear", "@@EndYear", true);
            AddField("@@store_cost1_1", "@@store_cost1_1", false);
            AddField("@@store_cost1_2", "@@store_cost1_2", true);
            // These three store_cost entries are the only ones in the list formatted with
            // DatabaseProperties.DateFormat.
            AddField("@@store_cost1_3", "@@store_cost1_3", false, DatabaseProperties.DateFormat);
            AddField("@@store_cost2_1", "@@store_cost2_1", false, DatabaseProperties.DateFormat);
            AddField("@@store_cost2_2", "@@store_cost2_2", false, DatabaseProperties.DateFormat);
            AddField("@@store_cost3_1", "@@store_cost3_1", false);
            AddField("@@store_cost3_2", "@@store_cost3_2", false);
            AddField("@@BeginHLQT", "@@BeginHLQT", false);
            AddField("@@EQTY_ALL", "@@EQTY_ALL", false);
            AddField("@@ReceiptValueAll", "@@ReceiptValueAll", false);
            AddField("@@IssueValueAll", "@@IssueValueAll", false);
            AddField("@@ActualValueAll", "@@ActualValueAll", false);
            AddField("@@InboundQty", "@@InboundQty", false);
            AddField("@@OutboundQty", "@@OutboundQty", false);
            AddField("@@ActualQty", "@@ActualQty", false);
            AddField("@@OutboundOrderQty", "@@OutboundOrderQty", false);
            AddField("@@BeginQty", "@@BeginQty", false);
            AddField("@@EndQty", "@@EndQty", false);
            AddField(StringTable.StringTable.GetString2(32044), StringTable.StringTable.GetString2(31998), false);
            AddField(StringTable.StringTable.GetString2(163362), StringTable.StringTable.GetString2(163316), false);
            AddField(StringTable.StringTable.GetString2(163216), StringTable.StringTable.GetString2(163170), false);
            AddField(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), false);
            AddField(StringTable.StringTable.GetString2(302870), StringTable.StringTable.GetString2(302896), false);
            AddField(StringTable.StringTable.GetString2(182958), StringTable.StringTable.GetString2(182984), false);
            AddField(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), false);
            AddField(StringTable.StringTable.GetString2(302924), StringTable.StringTable.GetString2(302948), false);
            AddField(StringTable.StringTable.GetString2(302974), StringTable.StringTable.GetString2(183124), false);
            if (DetailsEnabled)
            {
                AddField("@@AvgInValue", "@@AvgInValue", false, DatabaseProperties.ValuesFormat);
                AddField("@@AvgOutValue", "@@AvgOutValue", false, DatabaseProperties.ValuesFormat);
                AddField("@@AvgActualValue", "@@AvgActualValue", false, DatabaseProperties.ValuesFormat);
                AddField("@@AvgBeginValue", Term("@@AvgInValue") + " , " + Term("BeginValue") + StringTable.StringTable.GetString2(15662), false, false, DatabaseProperties.ValuesFormat);
            }
            // These four quantity fields sit between the two gated blocks and are registered
            // whatever the flags are.
            AddField("@@QtyInboundStart", "@@QtyInboundStart", false, DatabaseProperties.QuantityFormat);
            AddField("@@QtyInboundEnd", "@@QtyInboundEnd", false, DatabaseProperties.QuantityFormat);
            AddField("@@S1Beg", "@@S1Beg", false, DatabaseProperties.QuantityFormat);
            AddField("@@S2Beg", "@@S2Beg", false, DatabaseProperties.QuantityFormat);
            if (SummaryEnabled)
            {
                // This block mirrors the average block but depends on SummaryEnabled. Because
                // @@FifoBeginValue is built from Term("@@FifoInValue"), that field should stay
                // registered before it.
                AddField("@@FifoInValue", "@@FifoInValue", false, DatabaseProperties.ValuesFormat);
                AddField("@@FifoOutValue", "@@FifoOutValue", false, DatabaseProperties.ValuesFormat);
                AddField("@@FifoActualValue", "@@FifoActualValue", false, DatabaseProperties.ValuesFormat);
                AddField("@@FifoBeginValue", Term("@@FifoInValue") + " , " + Term("BeginValue") + StringTable.StringTable.GetString2(15662), false, false, DatabaseProperties.ValuesFormat);
            }

            // Only TYPE_PERIOD and TYPE_ACTIIVTY get a literal true here; TYPE_LOCATIONS takes its
            // state from the general property of the same key.
            CheckBoxes.AddChoice("TYPE_NONE", Translator.Term("None"), false);
            CheckBoxes.AddChoice("TYPE_PERIOD", Translator.Term("Period"), true);
            CheckBoxes.AddChoice("TYPE_ITEMS", Translator.Term("Item(s)"), false);
            // TYPE_STORES and TYPE_MINORS use the overload that puts the boolean before the
            // caption. Their captions join two terms with " , " and end with string 15662.
            CheckBoxes.AddChoice("TYPE_STORES", false, Term("Store") + " , " + Term("Major") + StringTable.StringTable.GetString2(15662));
            CheckBoxes.AddChoice("TYPE_MINORS", false, Term("Store") + " , " + Term("Sub Minor") + StringTable.StringTable.GetString2(15662));
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285846), StringTable.StringTable.GetString2(285914), false);
            CheckBoxes.AddChoice("TYPE_LOCATIONS", "Allow_Location", DatabaseProperties.GeneralProperties.GetBoolean("TYPE_LOCATIONS"));
            CheckBoxes.AddChoice("TYPE_OUTBOUND", Translator.Term("Outbound"), false);
            CheckBoxes.AddChoice("TYPE_INBOUND", Translator.Term("Inbound"), false);
            CheckBoxes.AddChoice("TYPE_ALL", Translator.Term("All"), false);
            // TYPE_ALLOCATED_SUM is added only when AllowShowReportPrices returns true. Code that
            // reads this choice must therefore handle it being missing.
            if (DatabaseValues.AllowShowReportPrices())
                CheckBoxes.AddChoice("TYPE_ALLOCATED_SUM", Translator.Term(StringTable.StringTable.GetString2(767052)), false);
            CheckBoxes.AddChoice("TYPE_ACTIIVTY", Translator.Term("Activity"), true);

            // Both handlers are attached after every choice has been added. Any ItemChecked raised
            // while the default states are being set therefore never reaches them.
            ChkFields.ItemChecked += OnSecondaryItemChecked;
            CheckBoxes.ItemChecked += OnPrimaryItemChecked;

            ReportGrid.CalcCol1 = Functions.GetTowStringsValues("ItemCost", DatabaseProperties.QuantityFormat);
            ReportGrid.CalcCol2 = Functions.GetTowStringsValues("@@y1", DatabaseProperties.QuantityFormat);

            // The grid gets two footer columns, each named by its own string-table id.
            ReportGrid.AddFooterCol(StringTable.StringTable.GetString2(767112));
            ReportGrid.AddFooterCol(StringTable.StringTable.GetString2(767128));

            AddDateFromToTag("From", "To");
            AddDateFromToTag("@@DateFrom", "@@DateTo");

            // Previous-year options load last, after every field, choice and grid column above has
            // been set up.
            LoadPreviousYearsOptions();
        }

        // Registers a from/to pair of date tag names (plain and @@ spelling); nothing reads the tags back, so it does nothing.
        private void AddDateFromToTag(string fromTag, string toTag)
        {
        }
    }
}
