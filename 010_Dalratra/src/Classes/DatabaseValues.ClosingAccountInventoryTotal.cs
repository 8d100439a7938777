/*
 * Computes a closing inventory balance as a double by assembling one long string from fragments
 * fetched with Resources2.ResourceLookup.GetString2 and from the caller's arguments, then passing
 * it to Functions.GetNumber. There are two ways to build the body of that string. The detailed
 * form covers four price types and is tried when a general property is off or any DetailPriceBy
 * flag is set; it carries an extra segment for each flagged dimension. The other form is chosen
 * per price type and filtered by cost-center, project and branch conditions. Shared account, date,
 * job, project, branch and unposted fragments are then appended to whichever body was built.
 */
using System.Data;
using Microsoft.VisualBasic;


namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        #region >>> Balances <<<

        /// <summary>
        ///     Gets ClosingAccountInventory balance
        /// </summary>
        public static double ClosingAccountInventoryTotal(double FDte, double TDte, string AcID, PriceType TypePrice, ClosingInventoryType AsType, string JobID, bool ReadUnPosted, string BranchID, string ProjectID, bool DetailAssmpItems, bool DetailPriceByCostCenter, bool DetailPriceByProject, bool DetailPriceByBranch, string CurID, bool DetailPriceByCat1, bool DetailPriceByCat2, bool DetailPriceByCat3, bool DetailPriceByCat4, bool DetailPriceByCat5, string CatID01, string CatID02, string CatID03, string CatID04, string CatID05)
        {
            // PriceType.None returns zero before anything is built or called, so the default case
            // further down never receives None.
            if (TypePrice == PriceType.None)
                return 0;

            // JIT is one of two fragments chosen by DetailAssmpItems, and it is spliced in ahead
            // of almost every later fragment, so changing it changes the whole string.
            var JIT = DetailAssmpItems ? Resources2.ResourceLookup.GetString2(1464852) : Resources2.ResourceLookup.GetString2(1464836);
            // When ReadUnPosted is true this stays empty and adds nothing. Otherwise it is the
            // connector fragment 8702, then JIT, then one more fragment, and it is appended near
            // the end together with CC.
            var UnPosted = ReadUnPosted ? "" : Resources2.ResourceLookup.GetString2(8702) + JIT + Resources2.ResourceLookup.GetString2(638316);
            var item = "";
            // jitWhHasIt records whether the detailed body was built. It decides whether CC and
            // the per-price-type body are built, and whether the final wrap with jitWhCodes
            // happens.
            var jitWhHasIt = false;
            var jitWhCodes = "";
            // The detailed path is tried when the general property looked up by key is false or
            // when any of the eight DetailPriceBy flags is true. With the property true and every
            // flag false it is skipped.
            if (!DatabaseProperties.GeneralProperties.GetBoolean(Resources2.ResourceLookup.GetString2(15980)) || DetailPriceByCostCenter || DetailPriceByProject || DetailPriceByBranch || DetailPriceByCat1 || DetailPriceByCat2 || DetailPriceByCat3 || DetailPriceByCat4 || DetailPriceByCat5)
            {
                // Only the four listed price types fill item here. Any other type leaves item
                // empty, so jitWhHasIt stays false and the per-price-type switch below handles it,
                // even when detail flags are set.
                switch (TypePrice)
                {
                    case PriceType.CostAverage:
                    case PriceType.LastPurchasePrice:
                    case PriceType.CostByDate:
                    case PriceType.FIFO:
                    {
                        // When PriceIsCost is true, TDte is raised to just under the next whole
                        // number before it becomes text; for example, 45000 becomes "45000.99999".
                        // Otherwise TDte is formatted unchanged.
                        var _TDte = (TDte + (PriceIsCost(TypePrice) ? 0.99999 : 0.0)).ToString();
                        // The price type enters as its integer value, followed by the adjusted
                        // TDte and CurID. Each of the eight flags then adds either its own
                        // fragment or the shared fallback fragment 4992, in the fixed order cost
                        // center, project, branch, category 1 to 5, so every position is filled
                        // whatever flags are set.
                        item = Resources2.ResourceLookup.GetString2(385142) + ((int)TypePrice).ToString() + Resources2.ResourceLookup.GetString2(385168) + _TDte
                               + Resources2.ResourceLookup.GetString2(5020) + CurID + Resources2.ResourceLookup.GetString2(4984)
                               + (DetailPriceByCostCenter ? Resources2.ResourceLookup.GetString2(297830) : Resources2.ResourceLookup.GetString2(4992)) + Resources2.ResourceLookup.GetString2(5004)
                               + (DetailPriceByProject ? Resources2.ResourceLookup.GetString2(297858) : Resources2.ResourceLookup.GetString2(4992)) + Resources2.ResourceLookup.GetString2(754138)
                               + (DetailPriceByBranch ? Resources2.ResourceLookup.GetString2(297880) : Resources2.ResourceLookup.GetString2(4992)) + Resources2.ResourceLookup.GetString2(1464868)
                               + (DetailPriceByCat1 ? Resources2.ResourceLookup.GetString2(385202) : Resources2.ResourceLookup.GetString2(4992)) + Resources2.ResourceLookup.GetString2(5004)
                               + (DetailPriceByCat2 ? Resources2.ResourceLookup.GetString2(385230) : Resources2.ResourceLookup.GetString2(4992)) + Resources2.ResourceLookup.GetString2(5004)
                               + (DetailPriceByCat3 ? Resources2.ResourceLookup.GetString2(385258) : Resources2.ResourceLookup.GetString2(4992)) + Resources2.ResourceLookup.GetString2(5004)
                               + (DetailPriceByCat4 ? Resources2.ResourceLookup.GetString2(385286) : Resources2.ResourceLookup.GetString2(4992)) + Resources2.ResourceLookup.GetString2(5004)
                               + (DetailPriceByCat5 ? Resources2.ResourceLookup.GetString2(385314) : Resources2.ResourceLookup.GetString2(4992)) + Resources2.ResourceLookup.GetString2(385342);
                        // For each true flag, in the same order, jitWhCodes gets one segment made
                        // of fragment 5004, JIT and a flag-specific fragment; it is empty when no
                        // flag is set. The cost-center, project and branch fragments here are the
                        // same ones handed to the condition helpers below.
                        jitWhCodes = (DetailPriceByCostCenter ? Resources2.ResourceLookup.GetString2(5004) + JIT + Resources2.ResourceLookup.GetString2(297588) : "")
                                     + (DetailPriceByProject ? Resources2.ResourceLookup.GetString2(5004) + JIT + Resources2.ResourceLookup.GetString2(384904) : "")
                                     + (DetailPriceByBranch ? Resources2.ResourceLookup.GetString2(5004) + JIT + Resources2.ResourceLookup.GetString2(384958) : "")
                                     + (DetailPriceByCat1 ? Resources2.ResourceLookup.GetString2(5004) + JIT + Resources2.ResourceLookup.GetString2(383368) : "")
                                     + (DetailPriceByCat2 ? Resources2.ResourceLookup.GetString2(5004) + JIT + Resources2.ResourceLookup.GetString2(383516) : "")
                                     + (DetailPriceByCat3 ? Resources2.ResourceLookup.GetString2(5004) + JIT + Resources2.ResourceLookup.GetString2(383664) : "")
                                     + (DetailPriceByCat4 ? Resources2.ResourceLookup.GetString2(5004) + JIT + Resources2.ResourceLookup.GetString2(383812) : "")
                                     + (DetailPriceByCat5 ? Resources2.ResourceLookup.GetString2(5004) + JIT + Resources2.ResourceLookup.GetString2(383960) : "");
                        break;
                    }
                }

                // item is non-empty only when one of the four cases above ran.
                if (!Functions.NoText(item))
                {
                    jitWhHasIt = true;
                    // The detailed body is wrapped with JIT and jitWhCodes here, and jitWhCodes is
                    // used once more at the end of the method.
                    item = Resources2.ResourceLookup.GetString2(1464886) + item + Resources2.ResourceLookup.GetString2(1464920) + JIT + Resources2.ResourceLookup.GetString2(1464984) + jitWhCodes + Resources2.ResourceLookup.GetString2(1465122) + JIT + Resources2.ResourceLookup.GetString2(1465390) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(639282);
                }
            }

            // CC is filled only on the per-price-type path; on the detailed path it stays empty
            // and adds nothing when appended.
            var CC = "";
            if (!jitWhHasIt)
            {
                // Each id that is present adds one helper-built condition, and fragment 8702 goes
                // only between conditions. For example, with only ProjectID and BranchID set, CC
                // is the project condition, then 8702, then the branch condition, with no leading
                // connector.
                if (!Functions.NoText(JobID))
                    CC = CostCenterCondition(JobID, JIT + Resources2.ResourceLookup.GetString2(297588));
                if (!Functions.NoText(ProjectID))
                {
                    if (Strings.Len(CC) > 0)
                        CC = CC + Resources2.ResourceLookup.GetString2(8702);
                    CC = CC + ProjectsCondition(ProjectID, JIT + Resources2.ResourceLookup.GetString2(384904));
                }

                if (!Functions.NoText(BranchID))
                {
                    if (Strings.Len(CC) > 0)
                        CC = CC + Resources2.ResourceLookup.GetString2(8702);
                    CC = CC + BranchsCondition(BranchID, JIT + Resources2.ResourceLookup.GetString2(384958));
                }

                // The wrap is applied only when CC is longer than five characters rather than
                // merely non-empty, so a helper result of five characters or fewer is appended
                // without it.
                if (Strings.Len(CC) > 5)
                    CC = Resources2.ResourceLookup.GetString2(801056) + CC + Resources2.ResourceLookup.GetString2(8254);
                // Each case builds the body from its own fragment with JIT spliced between fixed
                // shared fragments. The cases differ only in which fragments they use and in the
                // check call some of them make first.
                switch (TypePrice)
                {
                    case PriceType.AgentPrice:
                        {
                            item = Resources2.ResourceLookup.GetString2(1465492) + JIT + Resources2.ResourceLookup.GetString2(1465534) + JIT + Resources2.ResourceLookup.GetString2(1465986) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(639282);
                            break;
                        }

                    case PriceType.CostAverage:
                        {
                            // The four cost-style cases call their DatabaseVoids check method
                            // before building the body, so that call runs every time a balance is
                            // requested with that price type on this path.
                            DatabaseVoids.CheckCostAvrgPrices();

                            item = Resources2.ResourceLookup.GetString2(1466088) + JIT + Resources2.ResourceLookup.GetString2(1466130) + JIT + Resources2.ResourceLookup.GetString2(1466782) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(1466920) + JIT + Resources2.ResourceLookup.GetString2(639282);
                            break;
                        }

                    case PriceType.LastPurchasePrice:
                        {
                            DatabaseVoids.CheckLastCostPrices();

                            item = Resources2.ResourceLookup.GetString2(1466088) + JIT + Resources2.ResourceLookup.GetString2(1467060) + JIT + Resources2.ResourceLookup.GetString2(1466782) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(1467608) + JIT + Resources2.ResourceLookup.GetString2(1467756);
                            break;
                        }

                    case PriceType.CostByDate:
                        {
                            DatabaseVoids.CheckCostByDatePrices("", "", "");

                            item = Resources2.ResourceLookup.GetString2(1466088) + JIT + Resources2.ResourceLookup.GetString2(1467832) + JIT + Resources2.ResourceLookup.GetString2(1466782) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(1468380) + JIT + Resources2.ResourceLookup.GetString2(1468528);
                            break;
                        }

                    case PriceType.FIFO:
                        {
                            DatabaseVoids.CheckFIFOPrices("");

                            item = Resources2.ResourceLookup.GetString2(1466088) + JIT + Resources2.ResourceLookup.GetString2(1468604) + JIT + Resources2.ResourceLookup.GetString2(1466782) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(1469152) + JIT + Resources2.ResourceLookup.GetString2(1469300);
                            break;
                        }

                    // MaxPurchasePrice and MinPurchasePrice use fragment 641584 in the fourth slot
                    // where the other non-cost cases use 639142.
                    case PriceType.MaxPurchasePrice:
                        {
                            item = Resources2.ResourceLookup.GetString2(1465492) + JIT + Resources2.ResourceLookup.GetString2(1469376) + JIT + Resources2.ResourceLookup.GetString2(1466782) + JIT + Resources2.ResourceLookup.GetString2(641584) + JIT + Resources2.ResourceLookup.GetString2(639282);
                            break;
                        }

                    case PriceType.MinPurchasePrice:
                        {
                            item = Resources2.ResourceLookup.GetString2(1465492) + JIT + Resources2.ResourceLookup.GetString2(1469648) + JIT + Resources2.ResourceLookup.GetString2(1466782) + JIT + Resources2.ResourceLookup.GetString2(641584) + JIT + Resources2.ResourceLookup.GetString2(639282);
                            break;
                        }

                    case PriceType.WholePrice:
                        {
                            item = Resources2.ResourceLookup.GetString2(1465492) + JIT + Resources2.ResourceLookup.GetString2(1469920) + JIT + Resources2.ResourceLookup.GetString2(1465986) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(639282);
                            break;
                        }

                    case PriceType.StanderCost:
                        {
                            item = Resources2.ResourceLookup.GetString2(1465492) + JIT + Resources2.ResourceLookup.GetString2(1470372) + JIT + Resources2.ResourceLookup.GetString2(1465986) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(639282);
                            break;
                        }

                    case PriceType.Price5:
                        {
                            item = Resources2.ResourceLookup.GetString2(1465492) + JIT + Resources2.ResourceLookup.GetString2(1470826) + JIT + Resources2.ResourceLookup.GetString2(1465986) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(639282);
                            break;
                        }

                    case PriceType.Price6:
                        {
                            item = Resources2.ResourceLookup.GetString2(1465492) + JIT + Resources2.ResourceLookup.GetString2(1471278) + JIT + Resources2.ResourceLookup.GetString2(1465986) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(639282);
                            break;
                        }

                    // Any PriceType not named above uses this body; None cannot reach it because
                    // it returned at the top.
                    default:
                        {
                            item = Resources2.ResourceLookup.GetString2(1465492) + JIT + Resources2.ResourceLookup.GetString2(1471730) + JIT + Resources2.ResourceLookup.GetString2(1465986) + JIT + Resources2.ResourceLookup.GetString2(639142) + JIT + Resources2.ResourceLookup.GetString2(639282);
                            break;
                        }
                }
            }

            // From here both paths get the same suffix fragments, so anything added below applies
            // to the detailed body and the per-price-type body alike.
            item = item + Resources2.ResourceLookup.GetString2(1472186) + JIT + Resources2.ResourceLookup.GetString2(418254) + JIT + Resources2.ResourceLookup.GetString2(1472310);
            item = item + Resources2.ResourceLookup.GetString2(1472338);
            // AsType chooses between two account fragments: BalanceSheet takes one and every other
            // value takes the other. AcID is inserted verbatim before the closing fragment 1378.
            item = AsType == ClosingInventoryType.BalanceSheet
                ? item + Resources2.ResourceLookup.GetString2(1472408) + AcID + Resources2.ResourceLookup.GetString2(1378)
                : item + Resources2.ResourceLookup.GetString2(1472538) + AcID + Resources2.ResourceLookup.GetString2(1378);
            // Each date bound is added only when it is positive, so zero leaves that end open.
            // FDte is formatted as a full double, while TDte is truncated to an int first; for
            // example, 45000.7 becomes "45000", unlike the fractional TDte used in the detailed
            // body.
            if (FDte > 0.0)
                item = item + Resources2.ResourceLookup.GetString2(1472648) + FDte.ToString();
            if (TDte > 0.0)
                item = item + Resources2.ResourceLookup.GetString2(1472682) + ((int)TDte).ToString() + Resources2.ResourceLookup.GetString2(9148);
            // JobID, ProjectID and BranchID are appended directly on both paths, each inserted
            // verbatim between a JIT-prefixed fragment and fragment 1378. On the per-price-type
            // path, CC also adds the helper conditions for the same ids.
            if (!Functions.NoText(JobID))
            {
                item = item + Resources2.ResourceLookup.GetString2(8702) + JIT + Resources2.ResourceLookup.GetString2(432514) + JobID + Resources2.ResourceLookup.GetString2(1378);
            }

            if (!Functions.NoText(ProjectID))
            {
                item = item + Resources2.ResourceLookup.GetString2(8702) + JIT + Resources2.ResourceLookup.GetString2(1472716) + ProjectID + Resources2.ResourceLookup.GetString2(1378);
            }

            if (!Functions.NoText(BranchID))
            {
                item = item + Resources2.ResourceLookup.GetString2(8702) + JIT + Resources2.ResourceLookup.GetString2(1472740) + BranchID + Resources2.ResourceLookup.GetString2(1378);
            }

            // UnPosted and CC come last. Either is empty when ReadUnPosted is true or when no
            // helper conditions were built.
            item = item + UnPosted + CC;
            // On the detailed path the whole assembled string is wrapped once more, with
            // jitWhCodes placed after it.
            if (jitWhHasIt)
            {
                item = Resources2.ResourceLookup.GetString2(1472762) + item + Resources2.ResourceLookup.GetString2(1472812) + jitWhCodes + Resources2.ResourceLookup.GetString2(416250);
            }

            // The finished string and 6000 are handed to Functions.GetNumber, and its result is
            // returned unchanged.
            var num = Functions.GetNumber(item, 6000);
            return num;
        }

        #endregion
    }
}
