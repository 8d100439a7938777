/*
 * Builds SQL-style query text for item stock balances and variable-unit quantities by joining
 * numbered resource fragments with item ids, store names, the current group and caller-supplied
 * conditions, then runs it through Functions for a reader, a number or a string. One general
 * setting (resource 356632) switches several methods to variable-unit mode: the item id is
 * replaced by the item from VariableUnitItem, and the head of the query carries the factor from
 * VariableUnitFactor. When Statics.SeparateGroup is set, Statics.CurrentGroup is added to the
 * query. Every query runs with DataAccessingType.Direct.
 */
using Dalratra.Forms.Tools;
using System.Collections.Generic;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using RES = Dalratra.Classes.Resources2.ResourceLookup;
using MTV = Dalratra.Classes.NumberFormatter;
using MIX = Dalratra.Classes.QueryBuilder;
using MTX = Dalratra.Classes.IntToStringConverter;
using MIC = FileScanner;
using MTC = Dalratra.Classes.StringJoiner;
using MAJ = Dalratra.Classes.StringArrayJoiner;
using MIV = Dalratra.Classes.IntCompare;
using MTI = StringMatcher;
using MLM = TextCaseConverter;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {        
        /// <summary>
        /// Runs a first query on ItmID to read the item's rule flags. It returns null when that
        /// query yields no row. Otherwise it builds a grouped quantity query whose grouping text
        /// (gbst) and ordering text (godt) grow once per enabled rule.
        /// </summary>
        public static TBReader VariableUnitQuantitiesByRules(string ItmID, bool _reservedGoods, bool _byStore, List<TowStringsValue> Cndts, bool _onlyByRules)
        {            
            TBReader rd = Functions.GetTBReader(MIX.Concatenate(RES.GetString2(1452812), ItmID, RES.GetString2(1100300), MIX.Concat), DataAccessingType.Direct);
            if (!rd.Read()) return null;

            // An empty string leaves the reserved-goods filter out of the final query.
            string rs = _reservedGoods ? RES.GetString2(1453076) : "";

            // gbst and godt start from store-level fragments when grouping by store, and from
            // other fragments otherwise. Rule pieces are appended to these starting values.
            string gbst = _byStore ? RES.GetString2(1453418) : RES.GetString2(4992);
            string godt = _byStore ? RES.GetString2(1453468) : RES.GetString2(21854);


            // Each entry names two boolean columns of the item row (Value1, Value2) and a rule id
            // (Value3). A rule counts only when both columns are true.
            foreach (ThreeStringsValues iir in Forms.DataEntry.Warehouses.RelatedTools.BillStaticTools.ItemsRulesFields)
            {                
                if (rd.GetBoolean(iir.Value1) && rd.GetBoolean(iir.Value2))
                {   
                    // Before each counted rule adds its pieces, a separator fragment is appended
                    // when MIV.Compare on gbst returns more than 1.
                    if(MIV.Compare(gbst, MIV.Length) > 1) gbst = MTC.MergeText(gbst, RES.GetString2(1453536), MTC.Concat);
                    // The rule id is upper-cased before the comparisons below, so they test the
                    // upper-cased form. A null result skips all six cases.
                    string sid = MLM.ToUpperText(iir.Value3, MLM.ToUpper);
                    if (sid != null)
                    {
                        // This else-if chain appends a fragment pair for at most one of six known
                        // rule ids. An id that matches none adds nothing here, but still reaches
                        // the godt append below.
                        if (MTI.MatchesText(sid, RES.GetString2(211344), MTI.EqualsOperation))
                        {
                            gbst = MTC.MergeText(gbst, RES.GetString2(285020), MTC.Concat);
                            godt = MTC.MergeText(godt, RES.GetString2(1453558), MTC.Concat);
                        }
                        else if (MTI.MatchesText(sid, RES.GetString2(211368), MTI.EqualsOperation))
                        {
                            gbst = MTC.MergeText(gbst, RES.GetString2(285052), MTC.Concat);
                            godt = MTC.MergeText(godt, RES.GetString2(1453592), MTC.Concat);
                        }
                        else if (MTI.MatchesText(sid, RES.GetString2(211392), MTI.EqualsOperation))
                        {
                            gbst = MTC.MergeText(gbst, RES.GetString2(285084), MTC.Concat);
                            godt = MTC.MergeText(godt, RES.GetString2(1453626), MTC.Concat);
                        }
                        else if (MTI.MatchesText(sid, RES.GetString2(211416), MTI.EqualsOperation))
                        {
                            gbst = MTC.MergeText(gbst, RES.GetString2(285116), MTC.Concat);
                            godt = MTC.MergeText(godt, RES.GetString2(1453660), MTC.Concat);
                        }
                        else if (MTI.MatchesText(sid, RES.GetString2(211440), MTI.EqualsOperation))
                        {
                            gbst = MTC.MergeText(gbst, RES.GetString2(285148), MTC.Concat);
                            godt = MTC.MergeText(godt, RES.GetString2(1453694), MTC.Concat);
                        }
                        else if (MTI.MatchesText(sid, RES.GetString2(759834), MTI.EqualsOperation))
                        {
                            gbst = MTC.MergeText(gbst, RES.GetString2(302802), MTC.Concat);
                            godt = MTC.MergeText(godt, RES.GetString2(1453728), MTC.Concat);
                        }
                    }
                    // This runs for every counted rule, matched or not and even when sid is null.
                    // It appends a fragment and the raw Value3 to the ordering text.
                    godt = MIX.Concatenate(godt, RES.GetString2(5004), iir.Value3, MIX.Concat);
                }
            }

            // Each condition pair adds a fragment, the pair's first value, another fragment and
            // its second value. For example, two pairs add two such groups in list order. A null
            // or empty list leaves gt empty.
            string gt = "";
            if (Cndts != null)
            {
                if (Cndts.Count > 0)
                {
                    foreach (TowStringsValue tr in Cndts)
                    {
                        gt = MAJ.Join(new string[] { gt, RES.GetString2(1453138), tr.Value1, RES.GetString2(8420), tr.Value2 }, MAJ.Concat);
                    }
                }
            }

            string head;
            // In variable-unit mode the head embeds the item's factor, formatted through a local
            // copy because MTV.Format takes it by ref.
            if (DatabaseProperties.GeneralProperties.GetBoolean(RES.GetString2(356632)))
            {
                double factor = VariableUnitFactor(ItmID);
                head = MTC.MergeText(RES.GetString2(1453878), MTV.Format(ref factor, RES.GetString2(48042), MTV.ToStringCall), MTC.Concat);
            }
            else head = RES.GetString2(1453762);

            // The item filter uses the mapped item from VariableUnitItem in variable-unit mode and
            // ItmID otherwise. The reserved, condition and ordering parts follow in a fixed order.
            string ss = MAJ.Join(new string[] { head, RES.GetString2(1453972), gbst, RES.GetString2(1454002), (DatabaseProperties.GeneralProperties.GetBoolean(RES.GetString2(356632)) ? MIX.Concatenate(RES.GetString2(1454116), VariableUnitItem(ItmID), RES.GetString2(210184), MIX.Concat) : MIX.Concatenate(RES.GetString2(1454064), ItmID, RES.GetString2(210184), MIX.Concat)), RES.GetString2(1454168), rs, RES.GetString2(1110718), gt, RES.GetString2(508906), godt }, MAJ.Concat);

            return Functions.GetTBReader(ss, DataAccessingType.Direct);
        }

        /// <summary>
        /// Gets one number for ItmID from the database. The variable-unit methods in this file
        /// embed it in the heads of their queries.
        /// </summary>
        public static double VariableUnitFactor(string ItmID)
        {
            return Functions.GetNumber(MIX.Concatenate(RES.GetString2(1454200), ItmID, RES.GetString2(1378), MIX.Concat), DataAccessingType.Direct);
        }

        /// <summary>
        /// Gets the item that ItmID maps to in variable-unit mode. Callers use it in place of ItmID
        /// in their item filters.
        /// </summary>
        public static string VariableUnitItem(string ItmID)
        {
            return Functions.GetString(MIX.Concatenate(RES.GetString2(1454294), ItmID, RES.GetString2(1378), MIX.Concat), DataAccessingType.Direct);
        }

        /// <summary>
        /// Returns balance rows for an item. In variable-unit mode the query uses the factor and
        /// the mapped item; otherwise it uses ItmID directly. Both branches add the same optional
        /// reserved-goods and current-group parts.
        /// </summary>
        public static TBReader VariableBalances(string ItmID, bool _reservedGoods)
        {
            string rs = _reservedGoods ? RES.GetString2(1453076) : "";

            if (DatabaseProperties.GeneralProperties.GetBoolean(RES.GetString2(356632)))
            {
                double factor = VariableUnitFactor(ItmID);
                return Functions.GetTBReader(MAJ.Join(new string[] { RES.GetString2(1454390), MTV.Format(ref factor, RES.GetString2(48042), MTV.ToStringCall), RES.GetString2(1454476), VariableUnitItem(ItmID), RES.GetString2(1453374), rs, RES.GetString2(8254), (Statics.SeparateGroup ? MIX.Concatenate(RES.GetString2(1454812), Statics.CurrentGroup, RES.GetString2(1378), MIX.Concat) : ""), RES.GetString2(1454848) }, MAJ.Concat), DataAccessingType.Direct);
            }
            return Functions.GetTBReader(MAJ.Join(new string[] { RES.GetString2(1454954), ItmID, RES.GetString2(1453374), rs, RES.GetString2(8254), (Statics.SeparateGroup ? MIX.Concatenate(RES.GetString2(1454812), Statics.CurrentGroup, RES.GetString2(1378), MIX.Concat) : ""), RES.GetString2(1454848) }, MAJ.Concat), DataAccessingType.Direct);
        }

        /// <summary>
        /// Uses the unit returned by ItemDefaultUint for ItmID.
        /// </summary>
        public static TBReader ItemBalances(string ItmID)
        {
            return ItemBalances(ItmID, ItemDefaultUint(ItmID));
        }

        /// <summary>
        /// A unit above 1 selects a query that embeds the formatted unit and uses ItmID twice. A
        /// unit of 1, 0 or below selects the plain single-item query. Both queries add the
        /// current-group part when SeparateGroup is set.
        /// </summary>
        public static TBReader ItemBalances(string ItmID, int Unt)
        {
            return Unt > 1 ? Functions.GetTBReader(MAJ.Join(new string[] { RES.GetString2(1455376), MTX.Format(ref Unt, RES.GetString2(10162), MTX.ToStringCall), RES.GetString2(1101064), ItmID, RES.GetString2(1455510), ItmID, RES.GetString2(1455940), (Statics.SeparateGroup ? MIX.Concatenate(RES.GetString2(1454812), Statics.CurrentGroup, RES.GetString2(1378), MIX.Concat) : ""), RES.GetString2(1454848) }, MAJ.Concat), DataAccessingType.Direct) : Functions.GetTBReader(MAJ.Join(new string[] { RES.GetString2(1455982), ItmID, RES.GetString2(1455940), (Statics.SeparateGroup ? MIX.Concatenate(RES.GetString2(1454812), Statics.CurrentGroup, RES.GetString2(1378), MIX.Concat) : ""), RES.GetString2(1454848) }, MAJ.Concat), DataAccessingType.Direct);
        }

        /// <summary>
        /// Uses an empty InvID and a TD of 0, so the TD fragment is left out.
        /// </summary>
        public static double ItemBalance(string ItmID, string Store)
        {
            return ItemBalance(ItmID, Store, "", 0);
        }

        public static double ItemBalance(string ItmID, string Store, string InvID, int TD)
        {
            return ItemBalance(ItmID, Store, InvID, TD, null);
        }

        /// <summary>
        /// Returns a single balance for one item in one store. The optional condition pairs add
        /// extra filters in list order, the same way as in VariableUnitQuantitiesByRules but with a
        /// different leading fragment.
        /// </summary>
        public static double ItemBalance(string ItmID, string Store, string InvID, int TD, List<TowStringsValue> Cndts)
        {
            string gt = "";
            if (Cndts != null)
            {
                if (Cndts.Count > 0)
                {
                    foreach (TowStringsValue tr in Cndts)
                    {
                        gt = MAJ.Join(new string[] { gt, RES.GetString2(1456486), tr.Value1, RES.GetString2(8420), tr.Value2 }, MAJ.Concat);
                    }
                }
            }

            // The query takes TD + 1, not TD. For example, TD 3 embeds 4. It goes through a local
            // because MIC.Reference takes it by ref.
            int nextTD = TD + 1;
            // With separate groups, CurrentGroup appears twice and the condition text sits before
            // a further fragment. Without them, the conditions come last. In both branches the TD
            // part is added only when TD is above 0.
            string ss = Statics.SeparateGroup ? MAJ.Join(new string[] { RES.GetString2(1457516), Statics.CurrentGroup, RES.GetString2(1458190), (TD > 0 ? MTC.MergeText(RES.GetString2(1457314), MIC.Reference(ref nextTD, MIC.ToStringCall), MTC.Concat) : ""), RES.GetString2(1458424), ItmID, RES.GetString2(1457416), Store, RES.GetString2(13018), gt, RES.GetString2(1458482), Statics.CurrentGroup, RES.GetString2(1100300) }, MAJ.Concat) : MAJ.Join(new string[] { RES.GetString2(1456518), (TD > 0 ? MTC.MergeText(RES.GetString2(1457314), MIC.Reference(ref nextTD, MIC.ToStringCall), MTC.Concat) : ""), RES.GetString2(1457360), ItmID, RES.GetString2(1457416), Store, RES.GetString2(1378), gt }, MAJ.Concat);
            return Functions.GetNumber(ss, DataAccessingType.Direct);
        }

        /// <summary>
        /// Returns a variable-unit balance for one item in one store. Its reserved-goods fragment
        /// differs from the one used by VariableUnitQuantitiesByRules and VariableBalances.
        /// </summary>
        public static double VariableUnitBalance(string ItmID, string Store, string InvID, int TD, bool _reservedGoods)
        {
            string rs = _reservedGoods ? RES.GetString2(1458588) : "";

            int nextTD = TD + 1;
            string ss;
            // In the separate-group branch, only the head depends on variable-unit mode: the item
            // filter always uses ItmID, and CurrentGroup appears twice.
            if (Statics.SeparateGroup)
            {
                string head;
                if (DatabaseProperties.GeneralProperties.GetBoolean(RES.GetString2(356632)))
                {
                    double factor = VariableUnitFactor(ItmID);
                    head = MIX.Concatenate(RES.GetString2(1459448), MTV.Format(ref factor, RES.GetString2(48042), MTV.ToStringCall), RES.GetString2(1459566), MIX.Concat);
                }
                else head = RES.GetString2(1459298);

                ss = MAJ.Join(new string[] { head, RES.GetString2(1459596), Statics.CurrentGroup, RES.GetString2(1459914), rs, RES.GetString2(939782), (TD > 0 ? MTC.MergeText(RES.GetString2(1457314), MIC.Reference(ref nextTD, MIC.ToStringCall), MTC.Concat) : ""), RES.GetString2(1460268), ItmID, RES.GetString2(1457416), Store, RES.GetString2(1460324), Statics.CurrentGroup, RES.GetString2(1100300) }, MAJ.Concat);
            }
            else
            {
                // Without separate groups, the item filter switches between the mapped item and
                // ItmID, each with its own fragment. No group part is added.
                ss = MAJ.Join(new string[] { RES.GetString2(1458660), rs, RES.GetString2(939782), (TD > 0 ? MTC.MergeText(RES.GetString2(1457314), MIC.Reference(ref nextTD, MIC.ToStringCall), MTC.Concat) : ""), (DatabaseProperties.GeneralProperties.GetBoolean(RES.GetString2(356632)) ? MTC.MergeText(RES.GetString2(1457360), VariableUnitItem(ItmID), MTC.Concat) : MTC.MergeText(RES.GetString2(1459244), ItmID, MTC.Concat)), RES.GetString2(1457416), Store, RES.GetString2(1378) }, MAJ.Concat);
            }
            return Functions.GetNumber(ss, DataAccessingType.Direct);
        }
    }
}
