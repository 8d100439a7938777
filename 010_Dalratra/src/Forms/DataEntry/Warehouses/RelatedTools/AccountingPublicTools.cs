/*
 * Sets up shared behaviour for inventory data-entry forms. It registers named special values on a
 * form, binding most of them to a search control's Name, and builds an OR-joined filter for an
 * agent search control from up to five agent group codes on a record. It also fills a grid row's
 * missing currency, rate and converted amounts before saving. The currency steps must run in
 * order, because each converted amount uses the rate filled just before it.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    /// <summary>
    /// Holds no state; every method works only through the form, controls, grid and record passed
    /// to it.
    /// </summary>
    public static class AccountingPublicTools
    {
        /* Base Functions
        ------------------------------------------------------------------------------*/
        public static void AddItemsGeneralFunctions(DataForm Frm, XtrSearchData SrhAgent)
        {
            // These first four values pass only a key and a name, so no search control is bound to
            // them, unlike the entries that follow.
            Frm.AddSpecialValue("ExpenseAccount", "ExpenseAccount");
            Frm.AddSpecialValue("RevenueAccount", "RevenueAccount");
            Frm.AddSpecialValue("COGSAccount", "COGSAccount");
            Frm.AddSpecialValue("ItemCardVendor", "ItemCardVendor");
            Frm.AddSpecialValue("ItemConfigVendor", "ItemConfigVendor", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("ItemVendor", "ItemVendor", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("Company", "Company", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("Branch", "Branch", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("Item", "Item", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("Stock", "Stock", SrhAgent.Name, ValueColType.Text);
            // These three entries add a trailing argument of 1 that the neighbouring Text entries
            // leave out.
            Frm.AddSpecialValue("InventoryType", "InventoryType", SrhAgent.Name, ValueColType.Text, 1);
            Frm.AddSpecialValue("StockDirect", "StockDirect", SrhAgent.Name, ValueColType.Text, 1);
            Frm.AddSpecialValue("Direct", "Direct", SrhAgent.Name, ValueColType.Text, 1);
            Frm.AddSpecialValue("StockCounterpart", "StockCounterpart", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("Counterpart", "Counterpart", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("InventoryTypeCounterpart", "InventoryTypeCounterpart", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("ItemStockMulti", "ItemStockMulti", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("ItemStock", "ItemStock", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("ItemConfig", "ItemConfig", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("CurrencyUnit", "CurrencyUnit", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("InventoryType2", "InventoryType2", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("BringDateInventory", "BringDateInventory", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("VendorDepValue", "VendorDepValue", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("StockBailment", "StockBailment", SrhAgent.Name, ValueColType.Text);
            Frm.AddSpecialValue("Bailment", "Bailment", SrhAgent.Name, ValueColType.Text);
            // The last four entries are bound to no control (null); the consignment pair is
            // numeric and the return-type pair is text.
            Frm.AddSpecialValue("StockConsignment", "StockConsignment", null, ValueColType.Number);
            Frm.AddSpecialValue("Consignment", "Consignment", null, ValueColType.Number);
            Frm.AddSpecialValue("StockReturnType", "StockReturnType", null, ValueColType.Text);
            Frm.AddSpecialValue("ReturnType", "ReturnType", null, ValueColType.Text);
        }

        public static void AddAccountsGeneralFunctions(DataForm Frm, XtrSearchData SrhAgAccount)
        {
            // The key "AgentCode" is registered under the name "SrhAgAccount", so the key and name
            // differ here, unlike the other entries.
            Frm.AddSpecialValue("AgentCode", "SrhAgAccount", SrhAgAccount.Name, ValueColType.Text);
            Frm.AddSpecialValue("AccountVendor", "AccountVendor", SrhAgAccount.Name, ValueColType.Text);
        }

        /* Sub Functions
        ------------------------------------------------------------------------------*/
        public static void SetAgentsCondition(XtrSearchData SrhAgent, TBReader MyOrd)
        {
            // Without a record, the control's existing condition is left as it was.
            if (MyOrd == null) return;
            // A non-empty agentCode1 replaces any existing condition instead of appending to it.
            // If agentCode1 is empty, codes 2 to 5 append to whatever condition the control
            // already held. Each clause wraps the result of AgentsGroupCondition for the code and
            // the "typeCode" column in (' and ').
            if (!Functions.NoText(MyOrd["agentCode1"])) SrhAgent.SearchCondition = string.Concat("('", DatabaseValues.AgentsGroupCondition(MyOrd.GetString("agentCode1"), "typeCode"), "')");
            if (!Functions.NoText(MyOrd["agentCode2"]))
            {
                // " OR " is added only when text already precedes it, so the first clause has no
                // leading OR. For example, with only codes 1 and 3 set, the result is ('a') OR
                // ('c').
                if (SrhAgent.SearchCondition.Length > 0) SrhAgent.SearchCondition += " OR ";
                SrhAgent.SearchCondition = string.Concat(SrhAgent.SearchCondition, "('", DatabaseValues.AgentsGroupCondition(MyOrd.GetString("agentCode2"), "typeCode"), "')");
            }
            if (!Functions.NoText(MyOrd["agentCode3"]))
            {
                if (SrhAgent.SearchCondition.Length > 0) SrhAgent.SearchCondition += " OR ";
                SrhAgent.SearchCondition = string.Concat(SrhAgent.SearchCondition, "('", DatabaseValues.AgentsGroupCondition(MyOrd.GetString("agentCode3"), "typeCode"), "')");
            }
            if (!Functions.NoText(MyOrd["agentCode4"]))
            {
                if (SrhAgent.SearchCondition.Length > 0) SrhAgent.SearchCondition += " OR ";
                SrhAgent.SearchCondition = string.Concat(SrhAgent.SearchCondition, "('", DatabaseValues.AgentsGroupCondition(MyOrd.GetString("agentCode4"), "typeCode"), "')");
            }
            if (!Functions.NoText(MyOrd["agentCode5"]))
            {
                if (SrhAgent.SearchCondition.Length > 0) SrhAgent.SearchCondition += " OR ";
                SrhAgent.SearchCondition = string.Concat(SrhAgent.SearchCondition, "('", DatabaseValues.AgentsGroupCondition(MyOrd.GetString("agentCode5"), "typeCode"), "')");
            }
        }

        /// <summary>
        /// D and C name amount columns whose values are converted into the DR and CR columns using
        /// the row's currency rate.
        /// </summary>
        public static void CheckRowCurrencyBeforeSave(XtrEnterDataGrid EGOthers, XtrSearchData SrhCurrency, XtrDataNumber NmbRate, int Rw, string D, string C, string DR, string CR)
        {
            // An empty row currency defaults to the currency selected on the form.
            if (Functions.NoText(EGOthers.Cells[Rw, "currencyValue"].Value)) EGOthers.Cells[Rw, "currencyValue"].Value = SrhCurrency.Value;
            // The currencies are compared case-insensitively through ToUpper. A match takes the
            // form's rate; otherwise the rate is looked up for the row's currency. For example, a
            // form set to USD at 3.75 and a row holding "usd" gives the row a rate of 3.75.
            if (Functions.NoNumber(EGOthers.Cells[Rw, "currencyRate"].Value)) { if (Functions.CString(EGOthers.Cells[Rw, "currencyValue"].Value).ToUpper() == SrhCurrency.Value.ToUpper()) EGOthers.Cells[Rw, "currencyRate"].Value = NmbRate.Value; else EGOthers.Cells[Rw, "currencyRate"].Value = DatabaseValues.CurrencyRate(Functions.CString(EGOthers.Cells[Rw, "currencyValue"].Value)); }
            // The converted value is filled only when the amount is positive and the target is
            // empty, so a value already entered is kept. For example, 100 at rate 3.75 gives 375.
            if (Functions.CNumber(EGOthers.Cells[Rw, D].Value) > 0d && Functions.NoNumber(EGOthers.Cells[Rw, DR].Value)) EGOthers.Cells[Rw, DR].Value = Functions.CNumber(EGOthers.Cells[Rw, D].Value) * Functions.CNumber(EGOthers.Cells[Rw, "currencyRate"].Value);
            // This applies the same rule to the C column, so a row with both amounts positive gets
            // both converted values filled.
            if (Functions.CNumber(EGOthers.Cells[Rw, C].Value) > 0d && Functions.NoNumber(EGOthers.Cells[Rw, CR].Value)) EGOthers.Cells[Rw, CR].Value = Functions.CNumber(EGOthers.Cells[Rw, C].Value) * Functions.CNumber(EGOthers.Cells[Rw, "currencyRate"].Value);
        }
    }
}
