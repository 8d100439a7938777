/*
 * Builds SQL text by concatenation and runs it through Functions helpers to read group security
 * levels, account children, POS groups, item balances, unit factors and item prices. Text values
 * placed inside N'...' literals are mostly passed through QuoteSafe first. ItemBalancesByInvoice
 * adds optional " and (...)" filters to a fixed WHERE clause and may refresh a Balance column
 * before summing quantities. VariableUnitBalanceByRules checks that the item row exists before it
 * adds caller-supplied rule filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        #region [  Database  Methods  ]
        /// <summary>
        /// Doubles each single quote so that it's becomes it''s and the value stays inside one SQL
        /// literal. Null stays null, and C# concatenates null as empty text.
        /// </summary>
        private static string QuoteSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Joins one equality test per entry with "or". For example, ["A","B"] with field F gives
        /// "(F = N'A') or (F = N'B')". An empty list gives "". The caller adds any outer
        /// parentheses, and SaveInFields is inserted as raw column text.
        /// </summary>
        public static string GetListCondition(List<string> Lst, string SaveInFields)
        {
            string Cdns = "";
            for (int i = 0; i < Lst.Count; i++)
            {
                if (i > 0) Cdns += " or ";
                Cdns += "(" + SaveInFields + " = N'" + QuoteSafe(Lst[i]) + "')";
            }
            return Cdns;
        }

        public static int SecurityLevelForItem()
        {
            // Admin groups get 4 without a query. Other groups read their own column, and the int
            // cast truncates the returned double.
            if (IsAdminGroup) return 4;
            else return (int)Functions.GetNumber(@"Select SecurityLevelForItem
                                                    from GroupsTable
                                                    where (GroupsTable.GroupID = N'" + QuoteSafe(Statics.CurrentGroup) + @"')", DataAccessingType.NonQuery);
        }
        /// <summary>
        /// AccountID must not be null, because .Length is read before anything else. Empty input
        /// returns an empty list without querying.
        /// </summary>
        public static List<string> GetAccountsList(string AccountID)
        {
            if (AccountID.Length > 0)
            {
                // The query text continues with AccountCondition's output, which has to finish the
                // function call and the FROM clause.
                List<string> Lst = Functions.GetList(@"select Distinct ChildsID 
                                                        from [dbo].[GetAccountChilds](N'" + AccountCondition(AccountID, "AccountsTable"));
                // When no children come back, the account itself becomes the single entry.
                // Non-empty input therefore always yields at least one ID.
                if (Lst.Count > 0) return Lst;
                else
                {
                    Lst.Add(AccountID);
                    return Lst;
                }
            }
            else return new List<string>();

        }
        public static int SecurityLevelForStore()
        {
            // Follows the same pattern as SecurityLevelForItem: admins get 4 and other groups read
            // their own column.
            if (IsAdminGroup) return 4;
            else return (int)Functions.GetNumber(@"Select SecurityLevelForStore
                                                    from GroupsTable
                                                    where (GroupsTable.GroupID = N'" + QuoteSafe(Statics.CurrentGroup) + @"')", DataAccessingType.NonQuery);
        }
        public static string POSDefaultGroup(string POSID)
        {
            return Functions.GetString(@"Select GroupID 
                                                    from BillsPosTable
                                                    where pID = N'" + QuoteSafe(POSID) + "'", DataAccessingType.NonQuery);
        }
        /// <summary>
        /// Nests two database functions. The item's balance from fnc_GetItemsBalance (empty second
        /// argument, 'new') is passed to fnc_GetUnitExpire with the item ID and 1.
        /// </summary>
        public static double ItemBalance(string ItmID)
        {
            return Functions.GetNumber(@"select  dbo.[fnc_GetUnitExpire] (dbo.[fnc_GetItemsBalance](pID , '','new'), pID, 1) from ItemsTable 
                                                Where pID = N'" + QuoteSafe(ItmID) + "'", DataAccessingType.Reader);
        }

        public static double GetItemFactor(string Im, int Unt, double ZeroValue)
        {
            double RetFactor = 0.0;

            // IDs shorter than 8 characters return 0 without a query, and ZeroValue is ignored in
            // that case.
            if (Im.Length < 8)
                return 0;
            else
            {
                // Units below 1 are treated as 1, which skips both lookups and falls through to
                // ZeroValue.
                if (Unt < 1) Unt = 1;
                // Unit 3 tries the item's SellFactor before the unit table.
                if (Unt == 3) RetFactor = Functions.GetNumber("Select SellFactor from ItemsTable Where ItemsTable.pID = N'" + QuoteSafe(Im) + "'", DataAccessingType.Reader);
                // Any unit above 1 whose factor is still 0 reads UnitFactor by item alone; the
                // unit number is not part of this filter. For example, Unt 2 with UnitFactor 12
                // returns 12.
                if (RetFactor == 0.0 && Unt > 1) RetFactor = Functions.GetNumber("Select UnitFactor from ItemsUnitTable Where (pRef = N'" + QuoteSafe(Im) + "')", DataAccessingType.Reader);
                if (RetFactor == 0.0) RetFactor = ZeroValue;
                return RetFactor;
            }
        }

        /// <summary>
        /// Returns a price column chosen by the enum, not a tax value. From Price5 onward the enum
        /// name is one higher than the column: Price5 reads Price4, and StanderCost reads Price7.
        /// CostAverage and any unlisted value use fnc_GetItemCostAverage.
        /// </summary>
        public static double GetItemTax(string ItmID, PriceType Prc)
        {
            switch (Prc)
            {
                case PriceType.AgentPrice:
                    return Functions.GetNumber("select Price1 from ItemsTable Where (pID = N'" + QuoteSafe(ItmID) + "')", DataAccessingType.Reader);

                case PriceType.WholePrice:
                    return Functions.GetNumber("select Price2 from ItemsTable Where (pID = N'" + QuoteSafe(ItmID) + "')", DataAccessingType.Reader);

                case PriceType.EndUserPrice:
                    return Functions.GetNumber("select Price3 from ItemsTable Where (pID = N'" + QuoteSafe(ItmID) + "')", DataAccessingType.Reader);

                case PriceType.Price5:
                    return Functions.GetNumber("select Price4 from ItemsTable Where (pID = N'" + QuoteSafe(ItmID) + "')", DataAccessingType.Reader);

                case PriceType.Price6:
                    return Functions.GetNumber("select Price5 from ItemsTable Where (pID = N'" + QuoteSafe(ItmID) + "')", DataAccessingType.Reader);

                case PriceType.Price7:
                    return Functions.GetNumber("select Price6 from ItemsTable Where (pID = N'" + QuoteSafe(ItmID) + "')", DataAccessingType.Reader);

                case PriceType.StanderCost:
                    return Functions.GetNumber("select Price7 from ItemsTable Where (pID = N'" + QuoteSafe(ItmID) + "')", DataAccessingType.Reader);

                case PriceType.CostAverage:
                default:
                    return Functions.GetNumber("Select dbo.[fnc_GetItemCostAverage] (pID) from ItemsTable Where pID = N'" + QuoteSafe(ItmID) + "'", DataAccessingType.Reader);
            }
        }

        public static double ItemBalancesByInvoice(string ItmID, string StrID, string invID, int Unt,
                                                    bool _checlInnerStores, bool _checkReservedGoods, double ForBillDate,
                                                    string CostID, string CatID1, string CatID2, string CatID3, string CatID4, string CatID5)
        {
            // Forwards with UpdateData true and ToDate 0. Whenever a store is given, Balance is
            // therefore refreshed, and no date cutoff applies.
            return ItemBalancesByInvoice(ItmID, StrID, invID, Unt,
                                                    _checlInnerStores, _checkReservedGoods, ForBillDate,
                                                    CostID, CatID1, CatID2, CatID3, CatID4, CatID5, true, 0);
        }

        public static double ItemBalancesByInvoice(string ItmID, string StrID, string invID, int Unt,
                                                                                        bool _checlInnerStores, bool _checkReservedGoods, double ForBillDate,
                                                                                        string CostID, string CatID1, string CatID2, string CatID3, string CatID4, string CatID5,
                                                                                        bool UpdateData, int ToDate)
        {
            // Each non-empty filter is appended as " and (...)" after the base WHERE parenthesis
            // closes, so the filters can be added in any order.
            string strCNDs = "";

            if (!Functions.NoText(invID)) strCNDs += " and (InvoicesTable.invID = N'" + QuoteSafe(invID) + "')";
            if (!Functions.NoText(CostID)) strCNDs += " and (InvoiceItemsView.CostID = N'" + QuoteSafe(CostID) + "')";
            if (!Functions.NoText(CatID1)) strCNDs += " and (ItemsTable.Cat1 = N'" + QuoteSafe(CatID1) + "')";
            if (!Functions.NoText(CatID2)) strCNDs += " and (ItemsTable.Cat2 = N'" + QuoteSafe(CatID2) + "')";
            if (!Functions.NoText(CatID3)) strCNDs += " and (ItemsTable.Cat3 = N'" + QuoteSafe(CatID3) + "')";
            if (!Functions.NoText(CatID4)) strCNDs += " and (ItemsTable.Cat4 = N'" + QuoteSafe(CatID4) + "')";
            if (!Functions.NoText(CatID5)) strCNDs += " and (ItemsTable.Cat5 = N'" + QuoteSafe(CatID5) + "')";

            if (!Functions.NoText(StrID))
            {
                // Runs before the sum query, so the sum sees the refreshed values. The update has
                // no WHERE, so it rewrites Balance on every row of the view, not only this item's
                // rows. With reserved goods, the join supplies invDate and '0' as extra arguments.
                if (UpdateData) Functions.ExcuteThis("Update InvoiceItemsView Set Balance = dbo.fnc_GetItemsBalance(InvoiceItemsView.ItemID, InvoiceItemsView.StoreID" +
                                                        (_checkReservedGoods ? ", InvoicesTable.invDate, '0'" : "") + ",'new')" +
                                                        (_checkReservedGoods ? " from InvoiceItemsView inner join InvoicesTable on InvoiceItemsView.invRef = InvoicesTable.invID" : ""));
                // Inner stores use StoreCondition to build the store test; otherwise only an exact
                // StoreID match is kept.
                if (_checlInnerStores) strCNDs += " and (" + StoreCondition(StrID, "InvoiceItemsView.StoreID") + ")";
                else strCNDs += " and (InvoiceItemsView.StoreID = N'" + QuoteSafe(StrID) + "')";
            }

            // ToDate values of 10 or below mean no cutoff. For example, ToDate 45000 adds invDate
            // <= 45001.
            if (ToDate > 10)
            {
                strCNDs += " and InvoicesTable.invDate <= " + (ToDate + 1).ToString();
            }
            // Unit 0 is replaced by the item's default unit before the multiplier is chosen.
            if (Unt == 0) Unt = ItemDefaultUint(ItmID);
            // For units above 1, each quantity is multiplied by ItemUnitVactor's text, inserted
            // into the SQL; otherwise the plain SUM runs. The reserved-goods filter (non-empty
            // invFlags and invDate <= ForBillDate) sits inside the base parentheses.
            if (Unt > 1) return Functions.GetNumber(" Select SUM(Quantity * " + ItemUnitVactor(ItmID, (byte)Unt) +
                                                    @") AS Qty from InvoiceItemsView,InvoicesTable, ItemsTable
                                                   Where ( (InvoiceItemsView.invRef = InvoicesTable.invID)
                                                   and ( InvoiceItemsView.ItemID = N'" + QuoteSafe(ItmID) + @"')
                                                   and (ItemsTable.pID = InvoiceItemsView.ItemID)
                                                   " + (_checkReservedGoods ? " and (invFlags <> N'' ) and (InvoicesTable.invDate <= " + ForBillDate.ToString() + ")" : "") + @")" + strCNDs, DataAccessingType.Reader);
            else return Functions.GetNumber(@" Select SUM(Quantity) AS Qty from InvoiceItemsView,InvoicesTable, ItemsTable
                                                   Where ( (InvoiceItemsView.invRef = InvoicesTable.invID)
                                                   and ( InvoiceItemsView.ItemID = N'" + QuoteSafe(ItmID) + @"')
                                                   and (ItemsTable.pID = InvoiceItemsView.ItemID)
                                                   " + (_checkReservedGoods ? " and (invFlags <> N'' ) and (InvoicesTable.invDate <= " + ForBillDate.ToString() + ")" : "") + @")" + strCNDs, DataAccessingType.Reader);

        }

        public static TBReader VariableUnitQuantitiesByRules(string ItmID, bool _reservedGoods, bool _byStore, List<TowStringsValue> Cndts)
        {
            // Forwards the same arguments with false appended as the final parameter.
            return VariableUnitQuantitiesByRules(ItmID, _reservedGoods, _byStore, Cndts, false);
        }

        public static double VariableUnitBalanceByRules(string ItmID, bool _reservedGoods, List<TowStringsValue> Cndts)
        {
            // Factors is read only to learn whether the item row exists; if it does not, the rule
            // filters are skipped and the sum runs unfiltered.
            TBReader B = Functions.GetTBReader("Select Factors from ItemsTable Where pID = N'" + QuoteSafe(ItmID) + "'", DataAccessingType.Reader);
            string ReservedGoodsFilter = _reservedGoods ? " and (invFlags <> N'' )" : "";
            string RulesFilter = "";
            if (B.Read())
            {
                if (Cndts != null)
                {
                    if (Cndts.Count > 0)
                    {
                        foreach (TowStringsValue s in Cndts)
                        {
                            // Each pair is appended as raw "Value1 = Value2" text outside the base
                            // parentheses. Value2 must therefore already be valid SQL, quoted if
                            // it is text.
                            RulesFilter += " and " + s.Value1 + " = " + s.Value2;
                        }
                    }
                }
            }
            // Each line's quantity is multiplied by K from fnc_GetFactorRow for its unit, or by 1
            // when no row applies. For example, qty 2 with K 6 plus qty 5 with no factor gives 17.
            // The outer IsNull returns 0 instead of null when nothing matches.
            string qry = @" Select IsNull(SUM((InvoiceItemsView.Quantity * IsNull(CalcTable.K, 1))),0) as Qty 
                            from InvoiceItemsView,InvoicesTable, ItemsTable outer apply [dbo].[fnc_GetFactorRow](ItemsTable.pID, InvoiceItemsView.Unit, ItemsTable.Factors) as CalcTable
                            Where ( (InvoiceItemsView.invRef = InvoicesTable.invID)
                            and ( InvoiceItemsView.ItemID = N'" + QuoteSafe(ItmID) + @"')
                            and (ItemsTable.pID = InvoiceItemsView.ItemID)
                            " + ReservedGoodsFilter + @")" + RulesFilter;

            return Functions.GetNumber(qry, DataAccessingType.Reader);

        }
        #endregion

    }
}
