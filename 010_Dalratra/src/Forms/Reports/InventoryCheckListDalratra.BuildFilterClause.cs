/*
 * Builds one filter string for the inventory check list report by walking a fixed sequence of
 * pieces: a security restriction for users outside the admin group, then the form's search boxes,
 * detail and date selections, and the results of several helper builders. Each piece is appended
 * only when its text is non-empty. The shared flag NextCondition picks each piece's leading
 * string: the first appended piece gets its own leading string, and most later ones get the
 * joining string from entry 19388. The local var is reused as scratch for most pieces, so the
 * order of its assignments decides what each length check sees. The method also sets the form
 * field AssetsField before handing it to AssetsFieldCondition.
 */
using System;
using System.Windows.Forms;

using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    public partial class InventoryCheckListXtra : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Type drives two choices below: values of zero or less pick one detail mode string and
        /// positive values the other, while values above -5 take the form's DateCondition as the
        /// date piece.
        /// </summary>
        private string BuildFilterClause(int Type)
        {
            // Condition accumulates every piece. NextCondition becomes true with the first piece
            // appended and never goes back, so each later piece is prefixed as a continuation.
            string Condition = "";
            bool NextCondition = false;

            // Users in the admin group skip the security restriction. For everyone else it is
            // always the first piece, so it needs no NextCondition check.
            if (!DatabaseValues.IsAdminGroup)
            {
                // The item and store security levels are inlined as numbers through ToString, and
                // FilterValue is spliced in before the store part, as it is before most column
                // pieces below.
                Condition = Condition + StringTable.StringTable.GetString2(418522) + DatabaseValues.SecurityLevelForItem().ToString() +
                    StringTable.StringTable.GetString2(418582) + FilterValue + StringTable.StringTable.GetString2(418604) + DatabaseValues.SecurityLevelForStore().ToString();

                NextCondition = true;
            }

            // An empty group filter adds nothing. This piece has its own first-piece prefix
            // (418702) and continuation prefix (418642), and its value is closed with entry 2094.
            if (groupFilter.Value.Length > 0)
            {
                if (NextCondition)
                {
                    // Single quotes in the typed value are doubled, so a quote typed in the box
                    // stays part of the quoted literal.
                    Condition = Condition + StringTable.StringTable.GetString2(418642) + groupFilter.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418702) + groupFilter.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);

                    NextCondition = true;
                }
            }

            // The group search text goes through DatabaseValues.GroupCondition with a fixed field
            // string, and the result is wrapped between a prefix and entry 8254, the closing
            // string every helper-built piece uses.
            if (groupSearchData.Value.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + DatabaseValues.GroupCondition(groupSearchData.Value, StringTable.StringTable.GetString2(418766)) + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    // When this is the first piece, its prefix is entry 130170, which the
                    // category, detail and pending-code pieces share.
                    Condition = Condition + StringTable.StringTable.GetString2(130170) + DatabaseValues.GroupCondition(groupSearchData.Value, StringTable.StringTable.GetString2(418766)) + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }


            // The category search is handed to StoreCondition with FilterValue prepended to its
            // field string, unlike the group search, which passes its field string alone.
            if (CategorySearch.Value.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + DatabaseValues.StoreCondition(CategorySearch.Value, FilterValue + StringTable.StringTable.GetString2(418810)) + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(130170) + DatabaseValues.StoreCondition(CategorySearch.Value, FilterValue + StringTable.StringTable.GetString2(418810)) + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }


            // Detail is filtered only when HasSelectedDetail reports a selection.
            if (HasSelectedDetail())
            {
                // Example: Type 0 or -10 picks entry 130008, while Type 1 picks entry 418862.
                string DetailMode = (Type <= 0) ? StringTable.StringTable.GetString2(130008) : StringTable.StringTable.GetString2(418862);

                string DetailCondition = FilterValue + StringTable.StringTable.GetString2(418840) + DetailMode;

                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + DetailCondition + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(130170) + DetailCondition + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }

            }

            // BuildPendingCodesList's result is held in var and skipped when empty.
            string var = BuildPendingCodesList();

            if (var.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(130170) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            // Any Type above -5 uses the form's DateCondition. Only -10 builds the condition from
            // FromDate2 against searchText.
            if (Type > -5)
            {
                var = DateCondition;
            }
            else if (Type == -10)
            {
                // Type -10 fails the greater-than -5 test and so reaches this branch, whereas Type
                // -4 would take DateCondition instead.
                var = searchText + StringTable.StringTable.GetString2(418870) + FromDate2.DateValue.ToString();
            }

            // If the chosen date text is blank, for example an empty DateCondition, no date piece
            // is added.
            if (var.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    // From here on, a first piece uses entry 418898 as its leading string rather
                    // than 130170.
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            var = BuildSearchClause();

            if (var.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            // StoresCondition returns an empty string, so this check adds nothing.
            var = StoresCondition();

            if (var.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            // BuildSelectionSummary is read as a property, not called.
            var = BuildSelectionSummary;

            if (var.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            // BuildOptionsCondition also returns an empty string, so this piece is skipped.
            var = BuildOptionsCondition();

            if (var.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            // AssetsField is a form field that is reassigned on every call. It must be set before
            // AssetsFieldCondition receives it below, and it keeps this value after the method
            // returns.
            AssetsField = StringTable.StringTable.GetString2(418916);

            // AssetsCondition gets FilterValue joined to entry 418950 as its field.
            var = AssetsCondition(FilterValue + StringTable.StringTable.GetString2(418950));

            if (var.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            var = AssetsFieldCondition(AssetsField);

            if (var.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            // When the item code box is empty, var still holds AssetsFieldCondition's result,
            // which is empty, so no cost-center piece is added.
            if (ItemCodeSearch.Value.Length > 0)
            {
                // CostCenterCondition builds the piece from the item code box, using FilterValue
                // plus entry 297588 as the field.
                var = DatabaseValues.CostCenterCondition(ItemCodeSearch.Value, FilterValue + StringTable.StringTable.GetString2(297588));
            }

            if (var.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            // var is cleared so that an empty location box adds nothing rather than repeating the
            // previous piece.
            var = "";
            if (LocationSearch.Value.Length > 0)
            {
                // ProjectsCondition receives the location text and FilterValue plus entry 384904
                // as the field.
                var = DatabaseValues.ProjectsCondition(LocationSearch.Value, FilterValue + StringTable.StringTable.GetString2(384904));
            }

            if (var.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            if (ZoneSearch.Value.Length > 0)
            {
                // BranchsCondition receives the zone text and FilterValue plus entry 384958 as the
                // field.
                var = DatabaseValues.BranchsCondition(ZoneSearch.Value, FilterValue + StringTable.StringTable.GetString2(384958));
            }

            if (var.Length > 0)
            {
                if (NextCondition) 
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                    NextCondition = true;
                }
            }

            // var is cleared again so the date range starts from nothing.
            var = "";
            // A DateValue of zero or below means that box is unset, and either bound alone is
            // enough. Example: a from date with no to date yields only the from comparison, while
            // both yield the from comparison, entry 419010, then the to comparison.
            if (eXprFDate.DateValue > 0 || eXprTDate.DateValue > 0)
            {
                if (eXprFDate.DateValue > 0) var = FilterValue + StringTable.StringTable.GetString2(418980) + eXprFDate.DateValue.ToString();

                if (eXprTDate.DateValue > 0)
                {
                    if (var.Length > 0)
                    {
                        var = var + StringTable.StringTable.GetString2(419010) + FilterValue + StringTable.StringTable.GetString2(419022) + eXprTDate.DateValue.ToString();
                    }
                    else
                    {
                        // With no from date, the to comparison stands alone, without the 419010
                        // joiner.
                        var = FilterValue + StringTable.StringTable.GetString2(419022) + eXprTDate.DateValue.ToString();
                    }
                }

                if (var.Length > 0)
                {
                    if (NextCondition)
                    {
                        Condition = Condition + StringTable.StringTable.GetString2(19388) + var + StringTable.StringTable.GetString2(8254);
                    }
                    else
                    {
                        Condition = Condition + StringTable.StringTable.GetString2(418898) + var + StringTable.StringTable.GetString2(8254);

                        NextCondition = true;
                    }
                }
            }

            // The supplier, brand, colour, size and stock boxes each add FilterValue, a fixed
            // comparison string and the quote-doubled value closed by entry 2094.
            if (SupplierSearch.Value.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + FilterValue + StringTable.StringTable.GetString2(419052) + SupplierSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + FilterValue + StringTable.StringTable.GetString2(419052) + SupplierSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);

                    NextCondition = true;

                }
            }

            if (BrandSearch.Value.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + FilterValue + StringTable.StringTable.GetString2(419082) + BrandSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + FilterValue + StringTable.StringTable.GetString2(419082) + BrandSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);

                    NextCondition = true;
                }
            }

            if (ColourSearch.Value.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + FilterValue + StringTable.StringTable.GetString2(419112) + ColourSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + FilterValue + StringTable.StringTable.GetString2(419112) + ColourSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);

                    NextCondition = true;
                }
            }

            if (SizeSearch.Value.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + FilterValue + StringTable.StringTable.GetString2(419142) + SizeSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + FilterValue + StringTable.StringTable.GetString2(419142) + SizeSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);

                    NextCondition = true;
                }
            }

            if (StockSearch.Value.Length > 0)
            {
                if (NextCondition)
                {
                    Condition = Condition + StringTable.StringTable.GetString2(19388) + FilterValue + StringTable.StringTable.GetString2(419172) + StockSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);
                }
                else
                {
                    Condition = Condition + StringTable.StringTable.GetString2(418898) + FilterValue + StringTable.StringTable.GetString2(419172) + StockSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(2094);

                    NextCondition = true;
                }
            }

            // An empty string is returned when no piece applied.
            return Condition;
        }


        // InventoryCheckListXtra's condition builders that BuildFilterClause (InventoryCheckListDalratra.BuildFilterClause.cs) appends and no piece declares.
        // The stores part of the filter; the store box's column is not shown anywhere, so it gives no condition.
        private string StoresCondition()
        {
            // Returning an empty string makes the length check in BuildFilterClause skip this
            // piece.
            return "";
        }

        // The options part of the filter; nothing shows which options it reads, so it gives no condition.
        private string BuildOptionsCondition()
        {
            // The empty result means no options piece is appended.
            return "";
        }

        // The assets source condition on the field (ProfitabilityOfBillsItems' fourth source condition); nothing shows what it reads, so it gives no condition.
        private string AssetsCondition(string field)
        {
            // The field argument is not used, and the result is empty.
            return "";
        }

        // The condition on AssetsField; nothing shows which value it compares, so it gives no condition.
        private string AssetsFieldCondition(string field)
        {
            // The field argument, including the AssetsField value set just before the call, is not
            // used, and the result is empty.
            return "";
        }
    }
}
