/*
 * Builds filter text for the bills report from the form's search cards, check boxes and filter
 * controls, taking every fragment from the string table. The Load handler registers the search
 * cards through FillSearchCard, which wraps each name before handing it to AddFieldWithCardType.
 * The condition builders read the cards back through GetConditionText(0) and rewrite field
 * references with chained Replace calls. GetWhereQuery starts from a dynamic-bonds condition and
 * appends each non-empty part, wrapped between the same pair of fragments. EscapeQuoted doubles
 * the quote entry inside user-entered values before they are placed between quotes.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;
using Dalratra.Controls;
using System.Windows.Forms;
using Str = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    public partial class RpBillsReport : FinalReport
    {
        #region Cards Selection

        /// <summary>
        /// Loops over slots 1 to 5. For each slot, the number is formatted with a string-table
        /// format to make a suffix, and a prefix chosen by billsDocKind turns it into a ChkFields
        /// key. The box's checked state then decides whether a numbered fragment or a fixed
        /// fragment is appended, and the key itself follows. Kinds other than 1 and 2 do no lookup
        /// and append neither fragment, so the key appended is only the formatted number.
        /// </summary>
        private string GetSelectedContacts(int billsDocKind)
        {
            string where = "";
            for (int i = 1; i <= 5; i++)
            {
                where += Str.GetString2(5004);
                string chkId = i.ToString(Str.GetString2(45252));
                switch (billsDocKind)
                {
                    case 1:
                        chkId = Str.GetString2(211864) + chkId;
                        // The same formatted slot number used to build the key goes into the
                        // checked fragment, so the fragment and the key always name the same slot.
                        if (ChkFields[chkId].Checked)
                            where += Str.GetString2(1058462) + i.ToString(Str.GetString2(45252));
                        else
                            where += Str.GetString2(4992);
                        break;
                    case 2:
                        chkId = Str.GetString2(211828) + chkId;
                        if (ChkFields[chkId].Checked)
                            where += Str.GetString2(1058462) + i.ToString(Str.GetString2(45252));
                        else
                            where += Str.GetString2(4992);
                        break;
                }
                where += Str.GetString2(8656) + chkId + Str.GetString2(5704);
            }
            return where;
        }
        #endregion Cards Selection

        #region Load

        /// <summary>
        /// Registers sixteen search cards in a fixed order, all with ValueType.Search and level 0.
        /// Every card is a category card except one, which is registered as ICardType.AgentsCards.
        /// </summary>
        private void RpBillsReport_Load(object sender, System.EventArgs e)
        {
            FillSearchCard(Str.GetString2(1058558), Str.GetString2(60344), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(1058598), Str.GetString2(60188), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(1058638), Str.GetString2(60032), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(1058678), Str.GetString2(59876), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(1058718), Str.GetString2(59720), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(978486), Str.GetString2(220770), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(978562), Str.GetString2(220606), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(978638), Str.GetString2(350428), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(978714), Str.GetString2(350510), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(978790), Str.GetString2(350592), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(1058758), Str.GetString2(33522), ValueType.Search, 0, ICardType.AgentsCards);
            FillSearchCard(Str.GetString2(218814), Str.GetString2(149100), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(218848), Str.GetString2(149136), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(218882), Str.GetString2(149172), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(218916), Str.GetString2(149208), ValueType.Search, 0, ICardType.Category);
            FillSearchCard(Str.GetString2(218950), Str.GetString2(149244), ValueType.Search, 0, ICardType.Category);
        }

        /// <summary>
        /// Every name is wrapped between two string-table fragments before registration, so all
        /// cards added from Load carry the same wrapping.
        /// </summary>
        private void FillSearchCard(string name, string code, ValueType valueType, byte level, ICardType cardType)
        {
            AddFieldWithCardType(Str.GetString2(6352) + name + Str.GetString2(6358), code, valueType, level, cardType);
        }
        #endregion Load

        #region Make Where Query

        private string GetGroupQuery()
        {
            string where = "";
            if (!groupFilter.IsEmpty)
                where += "";
            return where;
        }

        /// <summary>
        /// The opening clause is always present, so the result is never empty. Each optional part
        /// is appended only when it has text, wrapped by the same opening and closing fragments, so
        /// an empty filter adds nothing. The name filter instead uses its own opening fragment and
        /// closes with the quote entry around the escaped value.
        /// </summary>
        private string GetWhereQuery()
        {
            string where = Str.GetString2(130170) + LoadDynamicBondsCondition(Str.GetString2(325204)) + Str.GetString2(8254);
            string part = "";
            // The part variable is reused by each builder, and each assignment replaces the
            // previous value before that value's own emptiness check.
            part = LDxg4Fuepc(Str.GetString2(1025644));
            if (!Functions.NoText(part))
                where += Str.GetString2(19388) + part + Str.GetString2(8254);
            part = BuildCondition(Str.GetString2(701932));
            if (!Functions.NoText(part))
                where += Str.GetString2(19388) + part + Str.GetString2(8254);
            part = GetCategoriesQuery();
            if (!Functions.NoText(part))
                where += Str.GetString2(19388) + part + Str.GetString2(8254);
            // The store, cost-center, project, branch and agents-group filters each run only when
            // their control holds a value. Each delegates the condition text to DatabaseValues,
            // passing a column string from the table.
            if (!storeFilter.IsEmpty)
                where += Str.GetString2(19388) + DatabaseValues.StoreCondition(storeFilter.Value, Str.GetString2(380590)) + Str.GetString2(8254);
            if (!costCenterFilter.IsEmpty)
                where += Str.GetString2(19388) + DatabaseValues.CostCenterCondition(costCenterFilter.Value, Str.GetString2(297830)) + Str.GetString2(8254);
            if (!projectFilter.IsEmpty)
                where += Str.GetString2(19388) + DatabaseValues.ProjectsCondition(projectFilter.Value, Str.GetString2(297858)) + Str.GetString2(8254);
            if (!branchFilter.IsEmpty)
                where += Str.GetString2(19388) + DatabaseValues.BranchsCondition(branchFilter.Value, Str.GetString2(297880)) + Str.GetString2(8254);
            if (!agentsGroupFilter.IsEmpty)
                where += Str.GetString2(19388) + DatabaseValues.AgentsGroupCondition(agentsGroupFilter.Value, Str.GetString2(325266)) + Str.GetString2(8254);
            if (!nameFilter.IsEmpty)
                where += Str.GetString2(1058486) + EscapeQuoted(nameFilter.Value) + Str.GetString2(1378);

            // Reset so the field-spec loop builds a fresh list instead of extending the text left
            // by GetCategoriesQuery.
            part = "";
            foreach (StringAndInt field in fieldSpecs)
            {
                // Each spec whose name is switched on through the form's indexer adds a prefix
                // plus its integer value. A separator is inserted only after the first entry. For
                // example, checked specs with values 3 and 7 give prefix3, separator, prefix7, and
                // the whole list is then wrapped like the other parts.
                if (this[field.Txt])
                {
                    if (!Functions.NoText(part))
                        part += Str.GetString2(130158);
                    part += Str.GetString2(1058528) + field.Value.ToString();
                }
            }
            if (!Functions.NoText(part))
                where += Str.GetString2(19388) + part + Str.GetString2(8254);
            return where;
        }

        /// <summary>
        /// Returns a fixed fragment when the search card is empty; otherwise it returns the escaped
        /// value between two quote entries.
        /// </summary>
        private string GetMainFilterValue()
        {
            if (XtrSearchData22.IsEmpty)
                return Str.GetString2(4992);
            else
                return Str.GetString2(1378) + EscapeQuoted(XtrSearchData22.Value) + Str.GetString2(1378);
        }

        /// <summary>
        /// A null value becomes an empty string. Each occurrence of the quote entry is doubled, so
        /// a value holding one quote comes back with two. The emptiness guard keeps Replace from
        /// being called with an empty search string, which throws.
        /// </summary>
        private static string EscapeQuoted(object value)
        {
            string text = value == null ? "" : value.ToString();
            string quote = Str.GetString2(1378);
            if (string.IsNullOrEmpty(quote))
                return text;
            return text.Replace(quote, quote + quote);
        }

        /// <summary>
        /// Adds the connector only when where already has text, so the first condition goes in
        /// bare. For example, adding A to empty text gives A, and then adding B gives A, connector,
        /// B.
        /// </summary>
        private string AddCondition(string where, string condition)
        {
            if (!Functions.NoText(where))
                where += Str.GetString2(8702);
            where += condition;
            return where;
        }

        /// <summary>
        /// Takes the condition text for card group 0 and applies sixteen replacements in sequence.
        /// Because the calls are chained, a later search string also sees text produced by an
        /// earlier replacement, so their order matters. Empty text skips every replacement and is
        /// returned as is.
        /// </summary>
        private string GetCategoriesQuery()
        {
            string query = GetConditionText(0);
            if (query.Length > 0)
            {
                query = query.Replace(Str.GetString2(1058776), Str.GetString2(1058798));
                query = query.Replace(Str.GetString2(1058826), Str.GetString2(991038));
                query = query.Replace(Str.GetString2(1058864), Str.GetString2(991068));
                query = query.Replace(Str.GetString2(1058902), Str.GetString2(991098));
                query = query.Replace(Str.GetString2(1058940), Str.GetString2(991128));
                query = query.Replace(Str.GetString2(1058978), Str.GetString2(991158));
                query = query.Replace(Str.GetString2(1059016), Str.GetString2(385202));
                query = query.Replace(Str.GetString2(1059060), Str.GetString2(385230));
                query = query.Replace(Str.GetString2(1059104), Str.GetString2(385258));
                query = query.Replace(Str.GetString2(1059148), Str.GetString2(385286));
                query = query.Replace(Str.GetString2(1059192), Str.GetString2(385314));
                query = query.Replace(Str.GetString2(1059236), Str.GetString2(990982));
                query = query.Replace(Str.GetString2(1059280), Str.GetString2(991010));
                query = query.Replace(Str.GetString2(1059324), Str.GetString2(1059368));
                query = query.Replace(Str.GetString2(1059396), Str.GetString2(1059440));
                query = query.Replace(Str.GetString2(1059468), Str.GetString2(1059512));
            }
            return query;
        }

        /// <summary>
        /// Shares its first five search-and-replacement pairs with GetCategoriesQuery but maps the
        /// next five search strings to different targets. It also omits the first six pairs of that
        /// method. The group and code filters are then added through AddCondition, so the result
        /// can hold text even when the condition text is empty.
        /// </summary>
        private string GetItemsQuery()
        {
            string query = GetConditionText(0);
            if (query.Length > 0)
            {
                query = query.Replace(Str.GetString2(1059016), Str.GetString2(385202));
                query = query.Replace(Str.GetString2(1059060), Str.GetString2(385230));
                query = query.Replace(Str.GetString2(1059104), Str.GetString2(385258));
                query = query.Replace(Str.GetString2(1059148), Str.GetString2(385286));
                query = query.Replace(Str.GetString2(1059192), Str.GetString2(385314));
                query = query.Replace(Str.GetString2(1059236), Str.GetString2(1059540));
                query = query.Replace(Str.GetString2(1059280), Str.GetString2(1059568));
                query = query.Replace(Str.GetString2(1059324), Str.GetString2(1059596));
                query = query.Replace(Str.GetString2(1059396), Str.GetString2(1059624));
                query = query.Replace(Str.GetString2(1059468), Str.GetString2(1059652));
            }
            if (!groupFilter.IsEmpty)
                query = AddCondition(query, DatabaseValues.GroupCondition(groupFilter.Value, Str.GetString2(1059680)));
            if (!codeFilter.IsEmpty)
                query = AddCondition(query, Str.GetString2(1059706) + EscapeQuoted(codeFilter.Value) + Str.GetString2(1378));
            return query;
        }
        #endregion
    }   // class
}   // namespace
