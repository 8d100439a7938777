/*
 * Builds the filter text for a sales profitability report from the form's search controls.
 * BuildFilterCondition is the entry point: it sets DateField before reading DateCondition, then
 * gathers pieces from the date condition, the helper builders below, GetConditionText(0) and each
 * search control that holds a value. Each piece is wrapped in parentheses and joined either
 * through AddWhereOrAnd or, in three places, with an explicit AND. Each helper returns an empty
 * string when it has nothing to add, and an empty piece is skipped. When no piece applies, the
 * result is an empty string.
 */
using System.Windows;
using System.Windows.Forms;


using Excel = Microsoft.Office.Interop.Excel;

using Elegant.Ui;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterDataXtra;

using Word = Microsoft.Office.Interop.Word;


namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfSalesXtr : FinalReport
    {
        /// <summary>
        /// Returns the joined filter text, with pieces in the order of the blocks below. For
        /// example, with only a date range and a store chosen, the result is the date piece in
        /// parentheses followed by the store piece.
        /// </summary>
        string BuildFilterCondition()
        {
            // DateField is assigned before DateCondition is read on the next lines, so any use
            // DateCondition makes of DateField sees REQU_date.
            DateField = "REQU_date";
            string whereClause = "";
            string condition = DateCondition;
            // Every block below follows one pattern: a piece is appended only when it has text,
            // and AddWhereOrAnd adjusts whereClause by reference before the piece is added. The
            // parentheses keep an OR inside a piece from binding with its neighbours.
            if (condition.Length > 0)
            {
                Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                whereClause = whereClause + " ( " + condition + " ) ";
            }
            // EmptyCondition returns an empty string, so this block adds nothing.
            condition = EmptyCondition();
            if (condition.Length > 0)
            {
                Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                whereClause = whereClause + " ( " + condition + " ) ";
            }
            condition = BuildUserGroupCondition();
            if (condition.Length > 0)
            {
                Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                whereClause = whereClause + " ( " + condition + " ) ";
            }
            condition = BuildStoreCondition();
            if (condition.Length > 0)
            {
                Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                whereClause = whereClause + " ( " + condition + " ) ";
            }
            condition = K1HjqqL6sW();
            if (condition.Length > 0)
            {
                Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                whereClause = whereClause + " ( " + condition + " ) ";
            }
            condition = XoCjMN2bsk();
            if (condition.Length > 0)
            {
                Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                whereClause = whereClause + " ( " + condition + " ) ";
            }
            condition = U1IjgKqQSB();
            if (condition.Length > 0)
            {
                Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                whereClause = whereClause + " ( " + condition + " ) ";
            }

            // Piece zero of the base form's condition texts takes part like the others.
            condition = GetConditionText(0);
            if (condition.Length > 0)
            {
                Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                whereClause = whereClause + " ( " + condition + " ) ";
            }
            // The cost center piece is joined with a literal AND instead of AddWhereOrAnd. The
            // else branch leaves the AND out when whereClause is still empty, so the text never
            // starts with AND.
            if (CostCenterSearch.Value.Length > 0)
            {
                condition = Dalratra.Classes.DatabaseValues.CostCenterCondition(CostCenterSearch.Value, this.PrefixText + "->Ib8uYjwkgWZM5" + " field");
            }
            if (condition.Length > 0)
            {
                if (whereClause.Length > 0)
                {
                    whereClause = whereClause + " AND ( " + condition + " ) ";
                }
                else
                {
                    whereClause = whereClause + " ( " + condition + " ) ";
                }
            }

            // The project piece is added only when ProjectsCondition returns text for the selected
            // value.
            if (GroupSearch3.Value.Length > 0)
            {
                condition = Dalratra.Classes.DatabaseValues.ProjectsCondition(GroupSearch3.Value, this.PrefixText + "->I5omuYj2YzBCf" + " field");
                if (condition.Length > 0)
                {
                    Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                    whereClause = whereClause + " ( " + condition + " ) ";
                }
            }

            // The branch piece follows the same shape as the project piece, using
            // BranchsCondition.
            if (BranchSearch.Value.Length > 0)
            {
                condition = Dalratra.Classes.DatabaseValues.BranchsCondition(BranchSearch.Value, this.PrefixText + "->Oo6kuYjl8BfUq" + " field");
                if (condition.Length > 0)
                {
                    Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                    whereClause = whereClause + " ( " + condition + " ) ";
                }
            }

            // Account, class, department, region and salesman each build an equality between a
            // prefixed field and the control value as entered. For an account value of 42, the
            // piece is PrefixText plus the field text, then " field = 42 ". Because that string
            // always has text, the inner length check always passes.
            if (AccountSearch.Value.Length > 0)
            {
                condition = this.PrefixText + "->hjhuYjRfx2RqH" + " field = " + AccountSearch.Value + " ";
                if (condition.Length > 0)
                {
                    Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                    whereClause = whereClause + " ( " + condition + " ) ";
                }
            }

            if (ClassSearch.Value.Length > 0)
            {
                condition = this.PrefixText + "->euzuYjoRGuLYX" + " field = " + ClassSearch.Value + " ";
                if (condition.Length > 0)
                {
                    Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                    whereClause = whereClause + " ( " + condition + " ) ";
                }
            }

            if (DepartmentSearch.Value.Length > 0)
            {
                condition = this.PrefixText + "->RpgyuYj5dqqO2" + " field = " + DepartmentSearch.Value + " ";
                if (condition.Length > 0)
                {
                    Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                    whereClause = whereClause + " ( " + condition + " ) ";
                }
            }
            if (RegionSearch.Value.Length > 0)
            {
                condition = this.PrefixText + "->7RbyuYjhliL8R" + " field = " + RegionSearch.Value + " ";
                if (condition.Length > 0)
                {
                    Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                    whereClause = whereClause + " ( " + condition + " ) ";
                }
            }

            if (SalesmanSearch.Value.Length > 0)
            {
                condition = this.PrefixText + "->5UCyuYjxH0rfK" + " field = " + SalesmanSearch.Value + " ";
                if (condition.Length > 0)
                {
                    Dalratra.Classes.Functions.AddWhereOrAnd(ref whereClause);
                    whereClause = whereClause + " ( " + condition + " ) ";
                }
            }
            // Supplier and product, like cost center, are joined with a literal AND rather than
            // through AddWhereOrAnd.
            if (SupplierSearch.Value.Length > 0)
            {
                condition = this.PrefixText + "->IcDyuYjuAmxhQ" + " field = " + SupplierSearch.Value + " ";
                if (whereClause.Length > 0)
                {
                    whereClause = whereClause + " AND ( " + condition + " ) ";
                }
                else
                {
                    whereClause = whereClause + " ( " + condition + " ) ";
                }
            }
            if (ProductSearch.Value.Length > 0)
            {
                condition = this.PrefixText + "->uL9yuYja4Nken" + " field = " + ProductSearch.Value + " ";
                if (whereClause.Length > 0)
                {
                    whereClause = whereClause + " AND ( " + condition + " ) ";
                }
                else
                {
                    whereClause = whereClause + " ( " + condition + " ) ";
                }
            }
            // An empty return means no filter applies.
            return whereClause;
        }
        /// <summary>
        /// Gives one store piece when StoreSearch has a value. StoreReplaceCondition receives the
        /// selected value and a single string made of three prefixed field references joined by OR.
        /// </summary>
        string BuildStoreCondition()
        {
            {
                string condition = "";
                if (StoreSearch.Value.Length > 0)
                {
                    // At this point condition is still empty, so no OR is added and the store
                    // piece forms the whole result.
                    if (condition.Length > 0) condition = condition + " OR ";
                    condition = condition + " ( "
                                    + Dalratra.Classes.DatabaseValues.StoreReplaceCondition(StoreSearch.Value,
                                                                            this.PrefixText + "->eW8yuYjOXdab2" + " field" + " OR " +
                                                                            this.PrefixText + "->l99yuYju3KCgE" + " field" + " OR " +
                                                                            this.PrefixText + "->qmayuYjKi7THy" + " field")
                                        + " ) ";
                }

                return condition;
            }
        }
        /// <summary>
        /// Combines the security-level limit with the two group selections. Because the parts are
        /// joined with AND, a row must satisfy all of them.
        /// </summary>
        string BuildUserGroupCondition()
        {
            {
                string condition = "";

                // Users outside the admin group get an UpLevel limit taken from
                // SecurityLevelForItem. A level of 3 gives "( UpLevel <= 3 ) ". Admins start with
                // an empty condition.
                if (!Dalratra.Classes.DatabaseValues.IsAdminGroup)
                {
                    string levelFormat = "( UpLevel <= ";
                    int securityLevel = Dalratra.Classes.DatabaseValues.SecurityLevelForItem();
                    condition = levelFormat + securityLevel.ToString() + " ) ";
                }

                if (GroupSearch2.Value.Length > 0)
                {
                    // The AND separator is added only when earlier text exists, so the condition
                    // never starts with a bare AND.
                    if (condition.Length > 0) condition = condition + " AND ";
                    // This field reference carries no PrefixText, unlike the fields in
                    // BuildFilterCondition, and GroupSearch2's value is inserted as entered.
                    condition = condition + "->UaDyuYjOLGoqB" + " field" + " = " + GroupSearch2.Value + " ";
                }
                if (GroupSearch.Value.Length > 0)
                {
                    if (condition.Length > 0) condition = condition + " AND ";
                    // GroupCondition turns the GroupSearch value and field text into a condition,
                    // which is wrapped in parentheses before it is appended.
                    condition = condition + " ( " + Dalratra.Classes.DatabaseValues.GroupCondition(GroupSearch.Value,
                                                                "->tl5yuYj05NwwX" + " field") + " ) ";
                }

                return condition;
            }
        }
        /// <summary>
        /// Has the same shape as BuildUserGroupCondition, with the same UpLevel limit and AND
        /// joining, but uses different field texts for the two group selections. For a non-admin at
        /// level 2 with GroupSearch2 set to 7 and GroupSearch empty, it yields "( UpLevel &lt;= 2 )
        /// AND " followed by the field text and " field = 7 ".
        /// </summary>
        string BuildSecurityGroupCondition()
        {
            {
                string condition = "";

                // Admins get no level limit, so for them the result depends only on the two group
                // controls and is empty when both are empty.
                if (!Dalratra.Classes.DatabaseValues.IsAdminGroup)
                {
                    string levelFormat = "( UpLevel <= ";
                    int securityLevel = Dalratra.Classes.DatabaseValues.SecurityLevelForItem();
                    condition = levelFormat + securityLevel.ToString() + " ) ";
                }

                if (GroupSearch2.Value.Length > 0)
                {
                    if (condition.Length > 0) condition = condition + " AND ";
                    condition = condition + "->3DDyuYjhLtqVC" + " field" + " = " + GroupSearch2.Value + " ";
                }
                if (GroupSearch.Value.Length > 0)
                {
                    // The separator check runs again here because the level limit and GroupSearch2
                    // may both have been skipped.
                    if (condition.Length > 0) condition = condition + " AND ";
                    condition = condition + " ( " + Dalratra.Classes.DatabaseValues.GroupCondition(GroupSearch.Value,
                                                                "->GmMyuYjrMxGMK" + " field") + " ) ";
                }

                return condition;
            }
        }
        /// <summary>
        /// Returns an empty string on each call, so its slot in BuildFilterCondition never adds a
        /// piece.
        /// </summary>
        string EmptyCondition()
        {
            {
                string condition = "";
                return condition;
            }
        }

        // The three pieces BuildFilterCondition adds after the store condition; nothing shows what they read, so each gives no condition.
        string K1HjqqL6sW()
        {
            return "";
        }
        string XoCjMN2bsk()
        {
            return "";
        }
        string U1IjgKqQSB()
        {
            return "";
        }
    }
}
