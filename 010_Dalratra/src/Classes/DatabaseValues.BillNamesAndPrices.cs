/*
 * Answers bill, store, price and permission questions by building SQL text from the caller's
 * values and running it through the Functions helpers on the Network, Configuration, Local or
 * Access connection. Every string argument passes through SafeSqlText before it is placed inside a
 * quoted literal. The store conditions walk Hr_Ntwerk recursively, so a store and everything under
 * it become one OR-joined condition. The name lookups choose between two columns by
 * ProgramLanguage.IsSecondLang. Customer prices are found by first rewriting the ItmLPT column in
 * BillLines and then reading it back.
 */
using System;
using System.Linq;
using System.Text;
using TenTec.Windows.iGridLib;
using System.Data;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        #region Statics Methods

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal; null stays null,
        /// and concatenating null gives empty text, so a null ID ends up as ''.
        /// </summary>
        private static string SafeSqlText(string Value)
        {
            return Value == null ? null : Value.Replace("'", "''");
        }

        public static string StoreReplaceCondition(string StoreID, string Stmnt)
        {
            // Stmnt must not be null. Each @StoreID in it is replaced with the quoted store, and
            // each child store adds an " OR " part of the same form; for example "X=@StoreID" with
            // child S2 under S1 gives "0, X='S1'  OR 0, X='S2' ".
            string _Res = "0, " + Stmnt.Replace("@StoreID", "'" + SafeSqlText(StoreID) + "'") + " ";
            // The first column of each Hr_Ntwerk row whose Hyra equals this store is taken as a
            // child store ID, and recursion repeats the query at every level, so the tree depth
            // sets the number of queries.
            DataTable Pnt = Functions.GetTable("Select * from (Hr_Ntwerk) where (Hyra = '" + SafeSqlText(StoreID) + "')", DataAccessingType.Network);
            foreach (DataRow Dr in Pnt.Rows) _Res += " OR " + StoreReplaceCondition(Dr[0].ToString(), Stmnt);
          return _Res;
        }

        public static string StoreCondition(string StoreID, string StoreField)
        {
            // For example, store A with one child B and field St gives "St= 'A' OR St= 'B'". No
            // parentheses are added, so a caller that combines this with AND has to wrap it.
            string _Res = StoreField + "= '" + SafeSqlText(StoreID) + "'";
            DataTable Pnt = Functions.GetTable("Select * from (Hr_Ntwerk) where (Hyra = '" + SafeSqlText(StoreID) + "')", DataAccessingType.Network);
            foreach (DataRow Dr in Pnt.Rows) _Res += " OR " + StoreCondition(Dr[0].ToString(), StoreField);
            return _Res;
        }

        public static int BillType(string BillID)
        {
            // An empty ID returns -1 without a query, and the number that comes back is truncated
            // to int.
            if(BillID.Length>0)return (int)Functions.GetNumber("Select BTP from (InvoiceN) where ID = '" + SafeSqlText(BillID) + "'", DataAccessingType.Configuration);else return -1;
        }

        public static bool ClearCostCenterOnNewBill(string POSID)
        {
            return Functions.GetNumber("Select ClearCostCenter from (POSD) where ID = '"+SafeSqlText(POSID)+"'", DataAccessingType.Configuration) > 0;
        }

        public static bool CanCloseCash(string POSID)
        {
            // The current user's group and this POS ID both filter POSGroups, and only a positive
            // result from GetNumber grants the permission.
            return Functions.GetNumber("Select * from (POSGroups) where [GroupID]='" + SafeSqlText(Statics.CurrentGroup) + "' AND [PosPermission]='" + SafeSqlText(POSID) + "'", DataAccessingType.Local) > 0;
        }

        public static bool CanPayExpense(string POSID)
        {
            return Functions.GetNumber("Select * from (AccExpense) where [GroupID]='" + SafeSqlText(Statics.CurrentGroup) + "' AND [PosPermission]='" + SafeSqlText(POSID) + "'", DataAccessingType.Local) > 0;
        }

        public static bool CardRelatedToMainCard(ICardType Tp, string CardID, string InCardID)
        {
            // The source table name comes from GetCardSourceTableNumber and is spliced in
            // unquoted, while both card IDs are quoted.
            return Functions.GetBoolean("Select * from (" + GetCardSourceTableNumber(Tp) + ") where [RctpHeadItemID]='" + SafeSqlText(CardID) + "' and (RctpItemID = '" + SafeSqlText(InCardID) + "')", DataAccessingType.Access);
        }

        public static string OperationBillName(string BID)
        {
            string _Res = "";
            TBReader Rd = Functions.GetTBReader("Select Name, EName from (EntryBill) where ID = '" + SafeSqlText(BID) + "'", DataAccessingType.Configuration);
            // Only the first EntryBill row is read; when there is none the result stays empty.
            if (Rd.Read())
            {
                // In the first language Name is always used; in the second language EName is used
                // unless NoText reports it empty, in which case Name is used.
                if(!ProgramLanguage.IsSecondLang)_Res=Functions.CString(Rd["Name"]);else if(Functions.NoText(Rd["EName"]))_Res=Functions.CString(Rd["Name"]);else _Res=Functions.CString(Rd["EName"]);
            }
            return _Res;
        }
        /// <summary>
        /// The reader must already be on a row. Concatenating with "" turns DBNull into empty text,
        /// and each language falls back to the other column when its own is empty.
        /// </summary>
        public static string StockTransfareName(TBReader Dr)
        {
            string _Res = "";
            if (ProgramLanguage.IsSecondLang == false)
            {
                _Res = Dr["Name"] + "";
                if (_Res.Length == 0) _Res = Dr["EName"] + "";
            }
            else
            {
                _Res = Dr["EName"] + "";
                if (_Res.Length == 0) _Res = Dr["Name"] + "";
            }
            return _Res;
        }
        /// <summary>
        /// The first language prefers PluralName and the second prefers SentenceName, each falling
        /// back to the other when empty.
        /// </summary>
        public static string BillName(TBReader Dr)
        {
            string _Res = "";
            if (ProgramLanguage.IsSecondLang == false)
            {
                _Res = Dr["PluralName"] + "";
                if (_Res.Length == 0) _Res = Dr["SentenceName"] + "";
            }
            else
            {
                _Res = Dr["SentenceName"] + "";
                if (_Res.Length == 0) _Res = Dr["PluralName"] + "";
            }
            return _Res;
        }
        /// <summary>
        /// This overload reads the EntryBook row itself and applies the same column choice as the
        /// reader overload; when no row matches it returns an empty string.
        /// </summary>
        public static string BillName(string EntryGuide)
        {
            TBReader Dr = Functions.GetTBReader("Select SentenceName, PluralName from (EntryBook) where ID = '" + SafeSqlText(EntryGuide) + "'", DataAccessingType.Configuration);
            string _Res = "";
            if (Dr.Read())
            {
                if (!ProgramLanguage.IsSecondLang)
                {
                    _Res = Dr["PluralName"] + "";
                    if (_Res.Length == 0) _Res = Dr["SentenceName"] + "";
                }
                else
                {
                    _Res = Dr["SentenceName"] + "";
                    if (_Res.Length == 0) _Res = Dr["PluralName"] + "";
                }
            }
            return _Res;
        }

        /// <summary>
        /// True for the purchase-cost price types, including the maximum and minimum purchase
        /// prices.
        /// </summary>
        public static bool PriceIsCost(PriceType _prc)
        {
            switch (_prc)
            {
                case PriceType.CostAverage:
                case PriceType.LastPurchasePrice:
                case PriceType.CostByDate:
                case PriceType.FIFO:
                case PriceType.MaxPurchasePrice:
                case PriceType.MinPurchasePrice:
                    return true;
                default:
                    return false;

            }
        }

        public static PriceType GetPriceType(object Tp)
        {
            // Empty input means AgentPrice; any other value goes through Convert.ToByte, which
            // throws for numbers outside 0 to 255.
            if (Functions.NoText(Tp)) return PriceType.AgentPrice; else return (PriceType)Convert.ToByte(Tp);
        }
       

        public static double VariableUnitPrice(string Im)
        {
            return Functions.GetNumber("Select VariantPrice from (Item) where ID = '" + SafeSqlText(Im) + "'", DataAccessingType.Access);
        }

        /// <summary>
        /// Unlike PriceIsCost, this includes SavedCostPrice and leaves out the maximum and minimum
        /// purchase prices.
        /// </summary>
        public static bool IsCalculatingPrice(PriceType Ptp)
        {
            switch(Ptp)
            {
                case PriceType.CostAverage:case PriceType.LastPurchasePrice:case PriceType.CostByDate:case PriceType.FIFO:case PriceType.SavedCostPrice:
                    return true;
                      default: return false;
            }
        }


        public static double ItemPrice(string Itm, int Unt, PriceType Ptp)
        {
            return ItemPrice(Itm, Unt, Ptp, true);
        }
        public static double ItemPrice(string Itm, int Unt, PriceType Ptp, bool CheckRules)
        {
            // This passes an empty agent, currency and dimension set, with both numeric arguments
            // at 0, to the twelve-argument overload.
            return ItemPrice(Itm, "", Unt, Ptp, "", 0, 0, "", "", "", "", CheckRules);
        }
        public static string ItemGroup(string Itm)
        {
            return Functions.GetString("Select G from (Item) where ID = '" + SafeSqlText(Itm) + "'",DataAccessingType.Access);
        }


        public static double lItemPrice(string Itm, PriceType Ptp, double Rte, double FD,
                double TD, string CostCenter, string Project, string Branch)
        {

            string strSql = "";

            string ostrSql = "bl.Itm ='" + SafeSqlText(Itm) + "'";
            // The date bounds compare against DrInf as numbers, and TD + 1 makes day TD inclusive;
            // for example FD 100 and TD 105 give DrInf >= 100 AND DrInf < 106.
            if (FD > 0) ostrSql +=" AND bl.DrInf >= " + FD;
            if (TD > 0) ostrSql+=" AND bl.DrInf < " + (TD + 1);

            if (!Functions.NoText(CostCenter)) ostrSql += " AND (bl.Spd ='" + SafeSqlText(CostCenter) + "' OR bl.SpdCr ='" + SafeSqlText(CostCenter) + "')";
            if (!Functions.NoText(Project)) ostrSql += " AND (bl.PRJ ='" + SafeSqlText(Project) + "')";
            if (!Functions.NoText(Branch)) ostrSql += " AND (bl.BRN ='" + SafeSqlText(Branch) + "')";
            switch (Ptp)
            {
                case PriceType.CostAverage:
                    // The incoming quantity (DrQty+CrQtyWB) times the net debit value, divided by
                    // the quantity still on hand (incoming minus CrQty+DrQtyWB).
                    strSql = "Select (Sum(DrQty+CrQtyWB)*Sum(DrCr-CrCr))/(Sum(DrQty+CrQtyWB)-Sum(CrQty+DrQtyWB)) " +
                           "from (BillLines as bl INNER JOIN Bill as b on bl.Bl=b.RctpSID) where " + ostrSql;
                    return Functions.GetNumber(strSql, DataAccessingType.Access);

                case PriceType.LastPurchasePrice:
                    // The inner query picks the latest posted bill (by DrInf, then MasterID) that
                    // has a Psr or RctpS line for the item with positive value and quantity. The
                    // outer query divides the item's total value on that bill by its quantity; for
                    // example lines of 10 units for 50 and 5 units for 30 give 80/15, about 5.33.
                    strSql = "select Top 1 Sum(DrCr)/Sum(DrQty) from (BillLines as bl INNER JOIN Bill as b on bl.Bl=b.RctpSID) where " + ostrSql +
                           " AND b.WrtER = 1 and Bl in (Select Top 1 Bl from (BillLines as bl INNER JOIN Bill as b on bl.Bl=b.RctpSID) where " + ostrSql +
                           " AND b.WrtER = 1 AND bl.DrCr > 0 AND bl.DrQty > 0 AND bl.Rj IN ('Psr', 'RctpS') ORDER BY bl.DrInf Desc, " +
                           "bl.MasterID desc) group by bl.drinf, bl.MasterID Order by bl.DrInf DESC, bl.MasterID Desc";
                    break;
            }
            return Functions.GetNumber(strSql, DataAccessingType.Access);
        }

        public static IntAndDoubleCollection GetLastCustomerPrice(string Itm,
                string AgentID, int Unt, string ForCr, double Rte)
        {

            // Slot 0 holds the price and slots 1 and 2 hold the percentage and value discounts;
            // with no agent or no row only slot 0 is set, to 0.
            IntAndDoubleCollection _Res = new IntAndDoubleCollection();
            if (AgentID.Length > 0)
            {
                // The first update clears ItmLPT on this agent's Pr and Ps lines for the item. The
                // second copies DrCr into ItmLPT only on the newest posted line for the item, and
                // only when that line belongs to this agent, so if another agent made the latest
                // sale nothing is marked and the price is 0.
                string _strSql = "Update BillLines SET ItmLPT = 0 where not ItmLPT = 0 AND Rj in('Pr','Ps') and Pr = '" + SafeSqlText(AgentID) + "' AND Itm = '" + SafeSqlText(Itm) + "'";
             Functions.ExcuteThis(_strSql);
             _strSql = "Update BillLines SET ItmLPT = DrCr WHERE ID IN (Select Max(Bl.ID) from BillLines as BL INNER JOIN Bill ON Bl.Bl=Bill.RctpSID where Bl.DrCr > 0 AND Bl.Itm = '" + SafeSqlText(Itm) + "' AND Bill.WrtER = 1 GROUP BY Bl.Itm) AND Pr = '" + SafeSqlText(AgentID) + "'";
             Functions.ExcuteThis(_strSql);
             // The [BL.DscP] and [BL.DscV] aliases give the discount columns the names that the
             // reads further down use.
             _strSql = "Select BL.*, BL.DscP As [BL.DscP], BL.DscV As [BL.DscV] from (BillLines as BL INNER JOIN Bill ON BL.Bl=Bill.RctpSID) where BL.ID IN (Select Max(L.ID) from BillLines as L INNER JOIN Bill as B ON L.Bl=B.RctpSID where L.DrCr > 0 AND L.Itm = '" + SafeSqlText(Itm) + "' AND B.WrtER = 1 GROUP BY L.Itm) AND BL.Pr = '" + SafeSqlText(AgentID) + "'";
             TBReader Dr = Functions.GetTBReader(_strSql, DataAccessingType.Access);
             if (Dr.Read())
             {
                 // When the stored unit differs from the requested one, the price is converted
                 // through the base unit using Unit.USize; for example 24 in a unit of size 12,
                 // asked for in a unit of size 6, gives 24/12*6 = 12. Unit IDs of 1 or below are
                 // not scaled.
                 if (Dr.GetInt("Unt") == Unt) _Res[0] = Dr.GetDouble("ItmLPT"); else
                 {
                     double _Psl = Dr.GetDouble("ItmLPT");
                     if (Dr.GetInt("Unt") > 1) _Psl /= Functions.GetNumber("SELECT USize FROM(Unit) WHERE ID=" + Dr.GetInt("Unt"), DataAccessingType.Access);
                     if (Unt > 1) _Psl *= Functions.GetNumber("SELECT USize FROM(Unit) WHERE ID=" + Unt, DataAccessingType.Access);
                     _Res[0] = _Psl;
                 }
                 _Res[1] = Dr.GetDouble("BL.DscP");
                 _Res[2] = Dr.GetDouble("BL.DscV");
             }
             else _Res[0] = 0;
            }else _Res[0] = 0;
            return _Res;

        }
        public static double ItemPrice(string Itm, string AgentID, int Unt, PriceType Ptp, string ForCr, double Rte)
        {
            return ItemPrice(Itm, AgentID, Unt, Ptp, ForCr, Rte, 0, "", "", "", "", true);
        }
        public static double ItemPrice(string Itm, string AgentID, int Unt, PriceType Ptp, string ForCr, double Rte, string CostCenter, string Project, string Branch, string Store)
        {
            return ItemPrice(Itm, AgentID, Unt, Ptp, ForCr, Rte, 0, CostCenter, Project, Branch, Store, true);
        }
        public static bool ItemPriceAllowed(PriceType Ptp)
        {
            // Members of the admin group are allowed every price type without a query; other users
            // need a PurSal row for their group and this type's byte value.
            if (Statics.IsAdminGroup) return true; else return Functions.GetNumber("select * from (PurSal) where GroupID = '" + SafeSqlText(Statics.CurrentGroup) + "' and Pst = " + (byte)Ptp
                , DataAccessingType.Local) > 0;
        }
        #endregion
    }
}
