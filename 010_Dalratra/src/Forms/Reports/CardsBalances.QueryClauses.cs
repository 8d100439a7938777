/*
 * Assembles the report's query text by joining fixed string-table fragments with pieces built from
 * the form's settings. BuildReportQuery is the entry point: it calls the column, totals, subtotal,
 * search, agent and field-selection builders and splices their results between fixed fragments.
 * Almost every builder branches on GetCardType(), so agent cards, cost centers, projects and
 * branches each get their own columns and grouping. IsFieldAvailable decides which optional fields
 * appear. BuildColumnList also assigns ShowSummary as a side effect, so that flag reflects the
 * most recent build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Reports
{
    public partial class CardsBalances : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Joins one fragment per selected field into a list, with the 5004 entry between items.
        /// Agent cards pass false to GetSelectedFields and other types pass true. A trailing
        /// separator is added when anything was written, so the caller's next fragment follows
        /// directly. An empty selection yields "".
        /// </summary>
        string BuildTotalsClause()
        {
            string Stmnt = "";

            bool notAgents = GetCardType() != ICardType.AgentsCards;
            foreach (string table in GetSelectedFields(notAgents))
            {
                // The separator goes before every item except the first, so the list never starts
                // with one.
                if (Stmnt.Length > 0)
                    Stmnt += StringTable.StringTable.GetString2(5004);

                // Each field name is inserted three times between fixed fragments.
                Stmnt = Stmnt + StringTable.StringTable.GetString2(1365362) + table
                    + StringTable.StringTable.GetString2(1365384) + table
                    + StringTable.StringTable.GetString2(415052) + table;
                // The field name is uppercased before the suffix test, so the case of the name
                // does not matter. Names that end with that entry skip the 6962 fragment.
                if (!table.ToUpper().EndsWith(StringTable.StringTable.GetString2(1365394)))
                    Stmnt += StringTable.StringTable.GetString2(6962);
            }

            if (Stmnt.Length > 0)
                Stmnt += StringTable.StringTable.GetString2(5004);

            return Stmnt;
        }

        /// <summary>
        /// Builds the subtotal list from GetSelectedFields(false), with the 8702 entry between
        /// items. The first field always takes the plain branch because Stmnt is still empty, and
        /// this is what lets later fields refer to tables[0]. Example: with fields A and B, where B
        /// contains the 29764 entry, A gives the plain fragment and B gives a separator plus a
        /// fragment naming both B and A.
        /// </summary>
        string BuildSubtotalClause()
        {
            string Stmnt = "";

            List<string> tables = GetSelectedFields(false);
            foreach (string table in tables)
            {
                // tables[0] is only read once something has been added, so the list is known to be
                // non-empty here.
                if (Stmnt.Length > 0 && table.Contains(StringTable.StringTable.GetString2(29764)))
                {
                    Stmnt += StringTable.StringTable.GetString2(8702);

                    Stmnt = Stmnt
                        + StringTable.StringTable.GetString2(1365362) + table
                        + StringTable.StringTable.GetString2(1365408) + tables[0]
                        + StringTable.StringTable.GetString2(1365418) + table
                        + StringTable.StringTable.GetString2(1365384) + tables[0]
                        + StringTable.StringTable.GetString2(8254);
                }
                else
                {
                    if (Stmnt.Length > 0)
                        Stmnt += StringTable.StringTable.GetString2(8702);

                    Stmnt = Stmnt
                        + StringTable.StringTable.GetString2(1365444) + table
                        + StringTable.StringTable.GetString2(1365452) + table;
                }
            }
            return Stmnt;
        }

        /// <summary>
        /// Returns (prefix, field) pairs for the current card type. Agent cards get three pairs
        /// sharing one prefix, and each other listed type gets one pair. BuildColumnList uses both
        /// parts, while TvExFields uses only Value2.
        /// </summary>
        List<TowStringsValue> GetCardTypeColumns()
        {
            List<TowStringsValue> columns = new List<TowStringsValue>();

            // There is no default branch, so any other card type gets an empty list.
            switch (GetCardType())
            {
                case ICardType.AgentsCards:
                    columns.Add(new TowStringsValue(StringTable.StringTable.GetString2(938534), StringTable.StringTable.GetString2(6330)));
                    columns.Add(new TowStringsValue(StringTable.StringTable.GetString2(938534), StringTable.StringTable.GetString2(145942)));
                    columns.Add(new TowStringsValue(StringTable.StringTable.GetString2(938534), StringTable.StringTable.GetString2(19160)));
                    break;
                case ICardType.CostCenters:
                    columns.Add(new TowStringsValue(StringTable.StringTable.GetString2(1365462), StringTable.StringTable.GetString2(6330)));
                    break;
                case ICardType.Projects:
                    columns.Add(new TowStringsValue(StringTable.StringTable.GetString2(1365468), StringTable.StringTable.GetString2(6330)));
                    break;
                case ICardType.Branches:
                    columns.Add(new TowStringsValue(StringTable.StringTable.GetString2(480722), StringTable.StringTable.GetString2(6330)));
                    break;
            }

            return columns;

        }


        /// <summary>
        /// Return All Required Columns
        /// </summary>
        private string[] TvExFields
        {
            // Follows the same card-type branching as the first part of BuildColumnList, but stops
            // before the 11760 to 30160 fields and the date extras. Example for Projects: the type
            // column, then 12554 and 30210 if available, then 49420 and 7012 unconditionally, then
            // 36484 if available.
            get
            {
                List<string> fields = new List<string>();

                foreach (TowStringsValue column in GetCardTypeColumns())
                    fields.Add(column.Value2);

                if (IsFieldAvailable(StringTable.StringTable.GetString2(12554)))
                    fields.Add(StringTable.StringTable.GetString2(12554));

                // Only one card type is current, so at most one of these three blocks adds the
                // 49420 and 7012 entries. Each block replaces one optional field.
                if (GetCardType() == ICardType.CostCenters)
                {
                    fields.Add(StringTable.StringTable.GetString2(49420));
                    fields.Add(StringTable.StringTable.GetString2(7012));
                }
                else if (IsFieldAvailable(StringTable.StringTable.GetString2(30210)))
                    fields.Add(StringTable.StringTable.GetString2(30210));

                if (GetCardType() == ICardType.Projects)
                {
                    fields.Add(StringTable.StringTable.GetString2(49420));
                    fields.Add(StringTable.StringTable.GetString2(7012));
                }
                else if (IsFieldAvailable(StringTable.StringTable.GetString2(36596)))
                    fields.Add(StringTable.StringTable.GetString2(36596));

                if (GetCardType() == ICardType.Branches)
                {
                    fields.Add(StringTable.StringTable.GetString2(49420));
                    fields.Add(StringTable.StringTable.GetString2(7012));
                }
                else if (IsFieldAvailable(StringTable.StringTable.GetString2(36484)))
                    fields.Add(StringTable.StringTable.GetString2(36484));

                return fields.ToArray();
            }
        }

        /// <summary>
        /// Builds the column list in three stages: the card-type columns, then the optional fields
        /// through AppendIfPresent, then the date-based extra fields. id starts as the agent key
        /// and is replaced for cost centers, projects or branches before BuildDateParameters
        /// receives it.
        /// </summary>
        string BuildColumnList()
        {
            string id = StringTable.StringTable.GetString2(938534);
            string columns = "";
            foreach (TowStringsValue column in GetCardTypeColumns())
            {
                if (columns.Length > 0)
                    columns += StringTable.StringTable.GetString2(5004);

                // Each column is written as its prefix, the 8414 entry, then the field.
                columns = columns + column.Value1 + StringTable.StringTable.GetString2(8414) + column.Value2;
            }

            AppendIfPresent(ref columns, StringTable.StringTable.GetString2(12554), StringTable.StringTable.GetString2(1365474));

            // Unlike TvExFields, these type-specific fields still go through IsFieldAvailable.
            if (GetCardType() == ICardType.CostCenters)
            {
                AppendIfPresent(ref columns, StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(1365628));
                AppendIfPresent(ref columns, StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(1365652));
                id = StringTable.StringTable.GetString2(1365462);
            }
            else
                AppendIfPresent(ref columns, StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(1365680));

            if (GetCardType() == ICardType.Projects)
            {
                AppendIfPresent(ref columns, StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(1365832));
                AppendIfPresent(ref columns, StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(1152440));
                id = StringTable.StringTable.GetString2(1365468);
            }
            else
                AppendIfPresent(ref columns, StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(1365856));

            if (GetCardType() == ICardType.Branches)
            {
                AppendIfPresent(ref columns, StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(1366010));
                AppendIfPresent(ref columns, StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(1152470));
                id = StringTable.StringTable.GetString2(480722);
            }
            else
                AppendIfPresent(ref columns, StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(1366034));

            AppendIfPresent(ref columns, StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(1366186));
            AppendIfPresent(ref columns, StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(1366296));
            AppendIfPresent(ref columns, StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(1366406));
            AppendIfPresent(ref columns, StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(1366516));
            AppendIfPresent(ref columns, StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(1366626));

            // ShowSummary is true only when GetExtraFielsStatement returned text, so its value is
            // meaningful only after this method has run.
            string extraFields = GetExtraFielsStatement(BuildDateParameters(id));
            ShowSummary = extraFields.Length > 0;
            columns += extraFields;

            // The trailing separator lets the caller's next fragment follow without adding one.
            if (columns.Length > 0)
                columns += StringTable.StringTable.GetString2(5004);

            return columns;
        }

        /// <summary>
        /// Appends the expression, the 8656 entry and the field, but only when the field is
        /// available. A separator is added first unless the text is empty or, compared after
        /// ToUpper, already ends with the separator. This avoids a second separator after a
        /// trailing one.
        /// </summary>
        void AppendIfPresent(ref string statement, string field, string expression)
        {
            if (IsFieldAvailable(field))
            {
                if (statement.Length > 0 && !statement.ToUpper().EndsWith(StringTable.StringTable.GetString2(5004)))
                    statement += StringTable.StringTable.GetString2(5004);

                statement = statement + expression + StringTable.StringTable.GetString2(8656) + field;
            }
        }

        /// <summary>
        /// Builds the closing part of the text. An ordering fragment, chosen by the 1307660 flag,
        /// precedes each grouped field. Optional fields, a card-type fragment and
        /// BuildFilterCondition follow.
        /// </summary>
        string BuildFieldSelection()
        {
            string order = this[StringTable.StringTable.GetString2(1307660)] ? StringTable.StringTable.GetString2(1366752) : StringTable.StringTable.GetString2(1366736);
            string fields = "";

            if (GetCardType() == ICardType.AgentsCards)
            {
                // Only agent cards start with this leading fragment; for other types fields starts
                // empty.
                fields = StringTable.StringTable.GetString2(8222) + order + StringTable.StringTable.GetString2(1366770);
                if (this[StringTable.StringTable.GetString2(286132)])
                    fields += StringTable.StringTable.GetString2(1366864);
            }

            if (IsFieldAvailable(StringTable.StringTable.GetString2(12554)))
                fields = fields + order + StringTable.StringTable.GetString2(1366926);
            // The current card type forces its own grouping fragment even when IsFieldAvailable is
            // false. For Projects, the fragment on the line after next is always added, while this
            // one and the 36484 one depend on availability.
            if (GetCardType() == ICardType.CostCenters || IsFieldAvailable(StringTable.StringTable.GetString2(30210)))
                fields = fields + order + StringTable.StringTable.GetString2(1367016);
            if (GetCardType() == ICardType.Projects || IsFieldAvailable(StringTable.StringTable.GetString2(36596)))
                fields = fields + order + StringTable.StringTable.GetString2(1367112);
            if (GetCardType() == ICardType.Branches || IsFieldAvailable(StringTable.StringTable.GetString2(36484)))
                fields = fields + order + StringTable.StringTable.GetString2(1367202);

            if (IsFieldAvailable(StringTable.StringTable.GetString2(11760)))
                fields += StringTable.StringTable.GetString2(1367290);
            if (IsFieldAvailable(StringTable.StringTable.GetString2(30010)))
                fields += StringTable.StringTable.GetString2(1367402);
            if (IsFieldAvailable(StringTable.StringTable.GetString2(30060)))
                fields += StringTable.StringTable.GetString2(1367514);
            if (IsFieldAvailable(StringTable.StringTable.GetString2(30110)))
                fields += StringTable.StringTable.GetString2(1367626);
            if (IsFieldAvailable(StringTable.StringTable.GetString2(30160)))
                fields += StringTable.StringTable.GetString2(1367738);

            // An unmatched card type gets no type fragment, and the text goes straight to the
            // filter condition.
            switch (GetCardType())
            {
                case ICardType.AgentsCards:
                    fields += StringTable.StringTable.GetString2(1367850);
                    break;
                case ICardType.CostCenters:
                    fields += StringTable.StringTable.GetString2(1367908);
                    break;
                case ICardType.Projects:
                    fields += StringTable.StringTable.GetString2(1367966);
                    break;
                case ICardType.Branches:
                    fields += StringTable.StringTable.GetString2(1368024);
                    break;
            }

            return fields + BuildFilterCondition();
        }

        /// <summary>
        /// Always returns the base condition. Agent cards append an extra fragment only when the
        /// 286132 flag is off, the same flag that picks agentFilter in BuildReportQuery.
        /// </summary>
        string BuildAgentCondition()
        {
            string condition = StringTable.StringTable.GetString2(1368082);

            if (GetCardType() == ICardType.AgentsCards && !this[StringTable.StringTable.GetString2(286132)])
                condition += StringTable.StringTable.GetString2(1368282);

            return condition;
        }

        string BuildSearchCondition()
        {
            string condition = StringTable.StringTable.GetString2(1368390);

            // The base condition is wrapped only for agent cards whose account search value is
            // longer than five characters. A five-character value leaves it unchanged, while a
            // six-character one wraps it.
            if (AccountSearch.Value.Length > 5 && GetCardType() == ICardType.AgentsCards)
            {
                condition = StringTable.StringTable.GetString2(1368412) + AccountSearch.Value
                    + StringTable.StringTable.GetString2(1368518) + condition
                    + StringTable.StringTable.GetString2(1368556);
            }

            return condition;
        }

        /// <summary>
        /// The operands of the concatenation are evaluated left to right, so BuildColumnList, and
        /// its ShowSummary assignment, runs before the other builders. group is used only by the
        /// two BuildGroupFilter calls.
        /// </summary>
        string BuildReportQuery(int group)
        {
            // BuildFieldList is called with 1, 0 and 2 for the group, main and totals lists.
            // totalFields is spliced in twice and mainFields once.
            string groupFields = BuildFieldList(1);
            string mainFields = BuildFieldList(0);
            string totalFields = BuildFieldList(2);

            // groupFields gets a trailing separator only when non-empty, so an empty group list
            // leaves the fixed fragments adjacent.
            if (groupFields.Length > 0)
                groupFields += StringTable.StringTable.GetString2(5004);

            string agentFilter = "";
            // agentFilter stays empty for other card types. For agents, the 286132 flag picks one
            // of two fragments.
            if (GetCardType() == ICardType.AgentsCards)
            {
                if (!this[StringTable.StringTable.GetString2(286132)])
                    agentFilter = StringTable.StringTable.GetString2(1368630);
                else
                    agentFilter = StringTable.StringTable.GetString2(1368736);
            }

            // The search condition, agent condition, currency value, agent filter and group filter
            // each appear twice, once in each of two sections. A change to filtering has to keep
            // both sections in step.
            return StringTable.StringTable.GetString2(6482)
                + BuildColumnList()
                + StringTable.StringTable.GetString2(1368800)
                + BuildTotalsClause()
                + StringTable.StringTable.GetString2(1368836)
                + totalFields
                + StringTable.StringTable.GetString2(1369312)
                + groupFields
                + StringTable.StringTable.GetString2(1369590)
                + BuildFilterClause()
                + StringTable.StringTable.GetString2(558144)
                + BuildSearchCondition()
                + StringTable.StringTable.GetString2(1369630)
                + BuildAgentCondition()
                + StringTable.StringTable.GetString2(1369838)
                + CurrencySearch2.Value
                + StringTable.StringTable.GetString2(13018)
                + agentFilter
                + BuildGroupFilter(group)
                + StringTable.StringTable.GetString2(1369894)
                + totalFields
                + StringTable.StringTable.GetString2(1369928)
                + groupFields
                + StringTable.StringTable.GetString2(1369988)
                + BuildSearchCondition()
                + StringTable.StringTable.GetString2(1369630)
                + BuildAgentCondition()
                + StringTable.StringTable.GetString2(1370216)
                + CurrencySearch2.Value
                + StringTable.StringTable.GetString2(13018)
                + agentFilter
                + BuildGroupFilter(group)
                + StringTable.StringTable.GetString2(508906)
                + mainFields
                + StringTable.StringTable.GetString2(1370270)
                + BuildSubtotalClause()
                + StringTable.StringTable.GetString2(286848)
                + BuildFieldSelection();
        }
    }
}
