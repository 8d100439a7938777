/*
 * Builds one statement string for an XtrEnterDataGrid by walking its columns and filling two
 * accumulators: a comma-style field list (ShowStatements) and a list of extra sources
 * (JoinStatements). Each column's XtrColInformations tag decides its fragment by ColType.
 * Lookup-style types (SearchOnly, SearchNumber, Como with dropdown values, SearshData,
 * ReadOnlyFunction with StringParametr3, ItemUnit) get an alias derived from the column index, add
 * a join, and write that alias back into SourceNameInShowStatement on the column tag, so the
 * grid's tags change as a side effect. The two lists, the table (or wrapped select), the grid's
 * ExtraCondition and an optional admin suffix are then joined into the returned string.
 */
using System;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;
using TALNEVAN.EmployeeController;


namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        /// <summary>
        /// Returns the full statement for grid Cr over TvTbl, which may be a table name or a whole
        /// select statement. Fragments are appended in the order Cr.Cols enumerates, so column
        /// order in the grid sets field order in the result. All literal pieces come from
        /// StringTable.GetString2, so the exact text depends on that table; only the order of
        /// concatenation is fixed here. Calling it mutates column tags (SourceNameInShowStatement
        /// and Col.Tag), so a second call on the same grid can take different branches for
        /// SearshData and plain-type columns.
        /// </summary>
        public static string GetShowStatement(XtrEnterDataGrid Cr, string TvTbl)
        {
            // TTbl is the name used to qualify fields and joins below; it starts as TvTbl and is
            // replaced when TvTbl is a select statement, while TvTbl itself is kept for the
            // fragments that must refer to the raw argument.
            var TTbl = TvTbl;
            var PAddJoin = "";
            // When TvTbl is a select statement, the statement is wrapped between two table strings
            // into PAddJoin, and TTbl switches to the fixed name from entry 937556, so every later
            // TTbl-qualified field refers to that name rather than to the statement text.
            if (Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.IsSelectStatement(TTbl))
            {
                PAddJoin = string.Concat(StringTable.StringTable.GetString2(1402), TTbl,
                    StringTable.StringTable.GetString2(858094));
                TTbl = StringTable.StringTable.GetString2(937556);
            }

            // JoinStatements collects one fragment per joined column, ShowStatements the field
            // list; Usr, SecurityCondition and rr are scratch values overwritten by each column
            // case that uses them.
            var JoinStatements = "";
            var ShowStatements = "";
            var Usr = "";
            var SecurityCondition = "";
            var rr = "";


            // The record guide field is qualified only when needed. If the separator from entry
            // 8414 is missing (IndexOf gives -1) or sits at index 0, TvTbl and the separator are
            // prefixed; otherwise the field is kept as written and aliased with the text after the
            // separator, e.g. a separator at index 5 gives the substring from index 6.
            if (Cr.RecordGuideField.Length > 0)
            {
                ShowStatements = ((Cr.RecordGuideField.IndexOf(StringTable.StringTable.GetString2(8414)) < 1)
                    ? string.Concat(TvTbl, StringTable.StringTable.GetString2(8414), Cr.RecordGuideField)
                    : string.Concat(Cr.RecordGuideField, StringTable.StringTable.GetString2(8656),
                        Cr.RecordGuideField.Substring(
                            Cr.RecordGuideField.IndexOf(StringTable.StringTable.GetString2(8414)) + 1)));
            }
            // With LoadWithSecurity set, a field of TvTbl built from entry 937570 is added; the
            // separator from entry 5004 goes in first only when the list already has content, the
            // same guard used before every fragment below.
            if (Cr.LoadWithSecurity)
            {
                if (ShowStatements.Length > 0)
                {
                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                }
                ShowStatements = string.Concat(ShowStatements, TvTbl, StringTable.StringTable.GetString2(937570));
            }




            // The balance field is added only when BalanceInfo is set, both the column keyed by
            // BalanceInfo.Value.Value2 and the column keyed by entry 182056 exist, and at least
            // one of the two is visible; a missing key skips it without error.
            if (Cr.BalanceInfo != null)
            {
                if (Cr.Cols.KeyExists(Cr.BalanceInfo.Value.Value2) &&
                    Cr.Cols.KeyExists(StringTable.StringTable.GetString2(182056)))
                {
                    if (Cr.Cols[Cr.BalanceInfo.Value.Value2].Visible ||
                        Cr.Cols[StringTable.StringTable.GetString2(182056)].Visible)
                    {
                        if (ShowStatements.Length > 0)
                        {
                            ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                        }
                        ShowStatements = string.Concat(ShowStatements, TvTbl, StringTable.StringTable.GetString2(8414),
                            Cr.BalanceInfo.Value.Value2);
                    }
                }
            }

            // Scratch strings shared by several cases; each case assigns them before reading, so
            // values left from an earlier column are not carried into the next.
            var MinSource = "";
            string fdc;
            string cd;
            string ValuesList;
            string FormulaStatemants;
            string FullStatement;
            // The enumerator is walked by hand with try/finally so it is disposed when it
            // implements IDisposable, the same cleanup a foreach would do.
            var ii = Cr.Cols.GetEnumerator();
            try
            {
                while (ii.MoveNext())
                {
                    var Col = ((iGCol)ii.Current);
                    // Columns whose Tag is not XtrColInformations, or whose key has no text per
                    // Functions.NoText, are skipped and contribute nothing to either list.
                    if (!((Col.Tag is XtrColInformations) && !Functions.NoText(Col.Key)))
                    {
                        continue;
                    }
                    var cl = ((XtrColInformations)Col.Tag);
                    switch (cl.ColType)
                    {
                        // SearchOnly emits one aliased field per name in ListParametr1, a combined
                        // field built from all of them, and a security-dependent field, then joins
                        // the search source for the card type.
                        case XtrColType.SearchOnly:

                            // rr is the table the join condition refers to: StringParametr6 when
                            // it has text, otherwise TTbl.
                            rr = ((Functions.NoText(cl.StringParametr6))
                                ? TTbl
                                : cl.StringParametr6);
                            // The alias Usr is a fixed prefix plus the column index formatted with
                            // entry 45252, so columns at different indexes get different aliases
                            // within one statement.
                            Usr = string.Concat(StringTable.StringTable.GetString2(909796),
                                Col.Index.ToString(StringTable.StringTable.GetString2(45252)));
                            if (ShowStatements.Length > 0)
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                            }
                            cd = "";
                            MinSource = "";
                            // For each name in ListParametr1, cd gathers the alias-qualified names
                            // joined by entry 340050, and MinSource gathers alias-qualified fields
                            // each renamed to alias plus name, joined by entry 937624. With names
                            // A and B, cd becomes Usr+sep+A, joiner, Usr+sep+B. An empty list
                            // leaves both empty.
                            foreach (string MinRec in cl.ListParametr1)
                            {
                                fdc = MinRec;
                                if (cd.Length > 0)
                                {
                                    cd = string.Concat(cd, StringTable.StringTable.GetString2(340050));
                                }
                                cd = string.Concat(cd, Usr, StringTable.StringTable.GetString2(8414), fdc);
                                if (MinSource.Length > 0)
                                {
                                    MinSource = string.Concat(MinSource, StringTable.StringTable.GetString2(937624));
                                }
                                MinSource = string.Concat(MinSource, Usr, StringTable.StringTable.GetString2(8414), fdc,
                                    StringTable.StringTable.GetString2(8656), Usr, fdc);
                            }
                            ShowStatements = string.Concat(ShowStatements, MinSource);
                            // cd is wrapped between table strings and named after the column key,
                            // so the combined value is returned under the column's own key.
                            ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004), cd,
                                StringTable.StringTable.GetString2(937632), Functions.CString((object)Col.Key),
                                StringTable.StringTable.GetString2(937644));
                            // The security field differs by whether DefaultSearchSecurityCondition
                            // returns text for this card type; in both branches it is named from
                            // Usr so each column's security value stays distinct.
                            SecurityCondition = DatabaseValues.DefaultSearchSecurityCondition(cl.CardType,
                                CustomSecurityFilter.CardUsing);
                            if (SecurityCondition.Length > 0)
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(937624),
                                    Usr, StringTable.StringTable.GetString2(937658), Usr,
                                    StringTable.StringTable.GetString2(19754));
                            }
                            else
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(937688),
                                    Usr, StringTable.StringTable.GetString2(19754));
                            }
                            // The join uses the default search source for the card type under
                            // alias Usr and links rr's field cl.Parametrs to the alias's field
                            // StringParametr2.
                            JoinStatements = string.Concat(JoinStatements, StringTable.StringTable.GetString2(937706),
                                DatabaseValues.DefaultSearchSource(cl.CardType), StringTable.StringTable.GetString2(8186),
                                Usr, StringTable.StringTable.GetString2(8402), rr, StringTable.StringTable.GetString2(8414),
                                cl.Parametrs, StringTable.StringTable.GetString2(8420), Usr,
                                StringTable.StringTable.GetString2(8414), cl.StringParametr2);
                            // Storing the alias on the tag lets other code and later calls find
                            // this column's source under Usr.
                            cl.SourceNameInShowStatement = Usr;
                            Col.Tag = cl;
                            break;

                        // SearchNumber takes field StringParametr1 from the alias and returns it
                        // under the column key; the join targets source StringParametr4 and
                        // matches TTbl's field through entry 937732 to the alias's
                        // StringParametr3.
                        case XtrColType.SearchNumber:
                            Usr = string.Concat(StringTable.StringTable.GetString2(909796),
                                Col.Index.ToString(StringTable.StringTable.GetString2(45252)));
                            if (ShowStatements.Length > 0)
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                            }
                            ShowStatements = string.Concat(ShowStatements, Usr, StringTable.StringTable.GetString2(8414),
                                cl.StringParametr1, StringTable.StringTable.GetString2(8656),
                                Functions.CString((object)Col.Key));
                            JoinStatements = string.Concat(JoinStatements, StringTable.StringTable.GetString2(937706),
                                cl.StringParametr4, StringTable.StringTable.GetString2(8186), Usr,
                                StringTable.StringTable.GetString2(8402), TTbl, StringTable.StringTable.GetString2(937732),
                                Usr, StringTable.StringTable.GetString2(8414), cl.StringParametr3);
                            cl.SourceNameInShowStatement = Usr;
                            Col.Tag = cl;
                            break;

                        // Como always emits the plain TTbl field under the upper-cased key; a
                        // second aliased field and a join are added only when dropdown values were
                        // collected.
                        case XtrColType.Como:
                            if (ShowStatements.Length > 0)
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                            }
                            Usr = "";
                            ValuesList = "";
                            // Dropdown values are gathered only when
                            // DatabaseProperties.ServerVersion is at least 10 and the column's
                            // cell style has an iGDropDownList; otherwise ValuesList stays empty
                            // and only the plain field is emitted.
                            if (DatabaseProperties.ServerVersion >= 10)
                            {
                                if (Col.CellStyle != null && (Col.CellStyle.DropDownControl is iGDropDownList))
                                {
                                    var DL = ((iGDropDownList)Col.CellStyle.DropDownControl);
                                    foreach (iGDropDownListItem Item in DL.Items)
                                    {
                                        // The entry separator is inserted once ValuesList holds
                                        // more than one character, so it goes between items and
                                        // not before the first one.
                                        if (ValuesList.Length > 1)
                                        {
                                            ValuesList = string.Concat(ValuesList, StringTable.StringTable.GetString2(5004));
                                        }
                                        // Each item contributes its value and display text, each
                                        // with every occurrence of the string from entry 1378
                                        // replaced by the one from entry 8178 before being
                                        // embedded.
                                        ValuesList = string.Concat(ValuesList, StringTable.StringTable.GetString2(937758),
                                            Functions.CString(Item.Value).Replace(StringTable.StringTable.GetString2(1378),
                                                StringTable.StringTable.GetString2(8178)),
                                            StringTable.StringTable.GetString2(4972),
                                            Item.Text.Replace(StringTable.StringTable.GetString2(1378),
                                                StringTable.StringTable.GetString2(8178)),
                                            StringTable.StringTable.GetString2(2094));
                                    }
                                }
                            }
                            ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(8186), TTbl,
                                StringTable.StringTable.GetString2(8414), Functions.CString((object)Col.Key),
                                StringTable.StringTable.GetString2(8656), Functions.CString((object)Col.Key).ToUpper());

                            // With at least one item, the list is wrapped into a value source
                            // aliased Usr, the display field is returned under the column key plus
                            // entry 937644, and the join links TTbl's key field to the alias.
                            if (ValuesList.Length > 0)
                            {
                                Usr = string.Concat(StringTable.StringTable.GetString2(909796),
                                    Col.Index.ToString(StringTable.StringTable.GetString2(45252)));
                                ValuesList = string.Concat(StringTable.StringTable.GetString2(937770), ValuesList,
                                    StringTable.StringTable.GetString2(8254), Usr, StringTable.StringTable.GetString2(937788));
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004), Usr,
                                    StringTable.StringTable.GetString2(937812), Functions.CString((object)Col.Key),
                                    StringTable.StringTable.GetString2(937644));
                                JoinStatements = string.Concat(JoinStatements, StringTable.StringTable.GetString2(937836),
                                    ValuesList, StringTable.StringTable.GetString2(8402), TTbl,
                                    StringTable.StringTable.GetString2(8414), Functions.CString((object)Col.Key),
                                    StringTable.StringTable.GetString2(8420), Usr, StringTable.StringTable.GetString2(18758));
                                // Unlike other cases, the stored source name here is the column
                                // key plus entry 937644, not the alias Usr.
                                cl.SourceNameInShowStatement = string.Concat(Functions.CString((object)Col.Key),
                                    StringTable.StringTable.GetString2(937644));
                                Col.Tag = cl;
                            }

                            break;

                        // SearshData either reuses a source name already on the tag or builds its
                        // own alias, fields and join like SearchOnly.
                        case XtrColType.SearshData:

                            rr = ((Functions.NoText(cl.StringParametr6))
                                ? TTbl
                                : cl.StringParametr6);
                            if (ShowStatements.Length > 0)
                            {
                                // This case uses the separator from entry 937868 instead of entry
                                // 5004 before its first fragment.
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(937868));
                            }
                            // When BoolParametr2 is false and the tag already carries a source
                            // name, only that source's field is emitted under the column key and
                            // no join is added; the first call on a column always falls to the
                            // else branch because the name starts empty.
                            if (!cl.BoolParametr2 && !Functions.NoText(cl.SourceNameInShowStatement))
                            {
                                ShowStatements = string.Concat(ShowStatements, cl.SourceNameInShowStatement,
                                    StringTable.StringTable.GetString2(8656), Functions.CString((object)Col.Key));
                            }
                            else
                            {
                                // The raw TTbl or StringParametr6 field keyed by the column is
                                // emitted first, then one aliased field per name in ListParametr1.
                                Usr = string.Concat(StringTable.StringTable.GetString2(909796),
                                    Col.Index.ToString(StringTable.StringTable.GetString2(45252)));

                                ShowStatements = string.Concat(ShowStatements, rr, StringTable.StringTable.GetString2(8414),
                                    Functions.CString((object)Col.Key));

                                fdc = "";
                                // fdc gathers the alias-qualified names from ListParametr1 joined
                                // by entry 340050, while each name is also emitted as its own
                                // field renamed to alias plus name.
                                foreach (string ColName in cl.ListParametr1)
                                {
                                    cd = ColName;
                                    if (fdc.Length > 0)
                                    {
                                        fdc = string.Concat(fdc, StringTable.StringTable.GetString2(340050));
                                    }
                                    fdc = string.Concat(fdc, Usr, StringTable.StringTable.GetString2(8414), cd);
                                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(937624),
                                        Usr, StringTable.StringTable.GetString2(8414), cd,
                                        StringTable.StringTable.GetString2(8656), Usr, cd);
                                }
                                // When StringParametr7 has text, the combined fdc is wrapped with
                                // it between table strings before being named after the column
                                // key.
                                if (!Functions.NoText(cl.StringParametr7))
                                {
                                    fdc = string.Concat(StringTable.StringTable.GetString2(129142), fdc,
                                        StringTable.StringTable.GetString2(5020), cl.StringParametr7,
                                        StringTable.StringTable.GetString2(2094));
                                }
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004), fdc,
                                    StringTable.StringTable.GetString2(937632), Functions.CString((object)Col.Key),
                                    StringTable.StringTable.GetString2(937644));
                                SecurityCondition = DatabaseValues.DefaultSearchSecurityCondition(cl.CardType,
                                    CustomSecurityFilter.CardUsing);
                                if (SecurityCondition.Length > 0)
                                {
                                    ShowStatements = string.Concat(ShowStatements,
                                        StringTable.StringTable.GetString2(937624), Usr,
                                        StringTable.StringTable.GetString2(937658), Usr,
                                        StringTable.StringTable.GetString2(19754));
                                }
                                else
                                {
                                    ShowStatements = string.Concat(ShowStatements,
                                        StringTable.StringTable.GetString2(937688), Usr,
                                        StringTable.StringTable.GetString2(19754));
                                }
                                // The join source is the third value of the card type's search
                                // information. The connector depends on that source: if the
                                // separator from entry 8414 is absent or at index 0 the string
                                // from entry 937878 is used, otherwise entry 8402, e.g. a source
                                // with the separator at index 3 takes entry 8402.
                                MinSource = Functions.GetSearchInformation(cl.CardType).Value3;
                                JoinStatements = string.Concat(JoinStatements, StringTable.StringTable.GetString2(937836),
                                    MinSource, StringTable.StringTable.GetString2(8186), Usr,
                                    MinSource.IndexOf(StringTable.StringTable.GetString2(8414)) < 1
                                        ? StringTable.StringTable.GetString2(937878)
                                        : StringTable.StringTable.GetString2(8402),
                                    rr, StringTable.StringTable.GetString2(8414), Functions.CString((object)Col.Key),
                                    StringTable.StringTable.GetString2(8420), Usr, StringTable.StringTable.GetString2(8414),
                                    cl.StringParametr2);
                                cl.SourceNameInShowStatement = Usr;
                                Col.Tag = cl;
                            }


                            break;



                        // ReadOnlyFunction with empty StringParametr3 emits an inline
                        // function-style field; with StringParametr3 set it joins source
                        // StringParametr1 under an alias instead.
                        case XtrColType.ReadOnlyFunction:
                            if (Functions.NoText(cl.StringParametr3))
                            {
                                // The inline field is emitted only when BalanceInfo is set, this
                                // column is visible, and the column for Value2 or Value3 exists
                                // and is visible; without BalanceInfo the column contributes
                                // nothing.
                                if (Cr.BalanceInfo != null && Col.Visible &&
                                    ((Cr.Cols.KeyExists(Cr.BalanceInfo.Value.Value2) && Cr.Cols[Cr.BalanceInfo.Value.Value2].Visible) ||
                                     (Cr.Cols.KeyExists(Cr.BalanceInfo.Value.Value3) && Cr.Cols[Cr.BalanceInfo.Value.Value3].Visible)))
                                {
                                    if (ShowStatements.Length > 0)
                                    {
                                        ShowStatements = string.Concat(ShowStatements,
                                            StringTable.StringTable.GetString2(5004));
                                    }
                                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(419236),
                                        cl.StringParametr1, StringTable.StringTable.GetString2(1402), cl.Parametrs,
                                        StringTable.StringTable.GetString2(415052), Functions.CString((object)Col.Key));
                                }
                            }
                            else
                            {
                                // The aliased branch returns StringParametr3 renamed to alias plus
                                // that name, adds the alias-based field from entry 937658, and
                                // joins on TTbl's cl.Parametrs against the alias's
                                // StringParametr2.
                                if (ShowStatements.Length > 0)
                                {
                                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                                }
                                Usr = string.Concat(StringTable.StringTable.GetString2(909796),
                                    Col.Index.ToString(StringTable.StringTable.GetString2(45252)));
                                ShowStatements = string.Concat(ShowStatements, Usr, StringTable.StringTable.GetString2(8414),
                                    cl.StringParametr3, StringTable.StringTable.GetString2(8656), Usr, cl.StringParametr3);
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(937624),
                                    Usr, StringTable.StringTable.GetString2(937658), Usr,
                                    StringTable.StringTable.GetString2(19754));
                                JoinStatements = string.Concat(JoinStatements, StringTable.StringTable.GetString2(937706),
                                    cl.StringParametr1, StringTable.StringTable.GetString2(8186), Usr,
                                    StringTable.StringTable.GetString2(8402), TTbl, StringTable.StringTable.GetString2(8414),
                                    cl.Parametrs, StringTable.StringTable.GetString2(8420), Usr,
                                    StringTable.StringTable.GetString2(8414), cl.StringParametr2);
                                cl.SourceNameInShowStatement = Usr;
                                Col.Tag = cl;
                            }
                            break;
                        // ItemUnit emits one composite field mixing TTbl's upper-cased key with
                        // several alias-based pieces, renamed to alias plus key, then the
                        // alias-based field from entry 937658.
                        case XtrColType.ItemUnit:
                            Usr = string.Concat(StringTable.StringTable.GetString2(909796),
                                Col.Index.ToString(StringTable.StringTable.GetString2(45252)));
                            if (ShowStatements.Length > 0)
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                            }
                            ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(937916), TTbl,
                                StringTable.StringTable.GetString2(8414), Col.Key.ToUpper(),
                                StringTable.StringTable.GetString2(5004), Usr, StringTable.StringTable.GetString2(937980), Usr,
                                StringTable.StringTable.GetString2(937996), Usr, StringTable.StringTable.GetString2(938014),
                                Usr, Col.Key.ToUpper(), StringTable.StringTable.GetString2(5004), TTbl,
                                StringTable.StringTable.GetString2(8414), Col.Key.ToUpper());
                            ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(937624), Usr,
                                StringTable.StringTable.GetString2(937658), Usr, StringTable.StringTable.GetString2(19754));
                            // The join for entry 938040 links TTbl's cl.Parametrs to the alias
                            // through entry 553916, so ItemUnit needs cl.Parametrs set on the tag.
                            JoinStatements = string.Concat(JoinStatements, StringTable.StringTable.GetString2(938040), Usr,
                                StringTable.StringTable.GetString2(8402), TTbl, StringTable.StringTable.GetString2(8414),
                                cl.Parametrs, StringTable.StringTable.GetString2(8420), Usr,
                                StringTable.StringTable.GetString2(553916));
                            cl.SourceNameInShowStatement = Usr;
                            Col.Tag = cl;

                            break;
                        // Plain value types share one rule: if the tag already has a source name,
                        // the field is wrapped with it between table strings; otherwise TTbl's
                        // field is returned under the upper-cased key.
                        case XtrColType.Text:
                        case XtrColType.Number:
                        case XtrColType.XmlByPOPUP:
                        case XtrColType.CheckBox:
                        case XtrColType.Script:
                        case XtrColType.Color:
                            if (ShowStatements.Length > 0)
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                            }
                            if (!Functions.NoText(cl.SourceNameInShowStatement))
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(129678),
                                    cl.SourceNameInShowStatement, StringTable.StringTable.GetString2(415052),
                                    Functions.CString((object)Col.Key).ToUpper());
                            }
                            else
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(8186), TTbl,
                                    StringTable.StringTable.GetString2(8414), Functions.CString((object)Col.Key),
                                    StringTable.StringTable.GetString2(8656), Functions.CString((object)Col.Key).ToUpper());
                            }
                            break;

                        // Date and time columns always take TTbl's upper-cased key field under the
                        // same upper-cased name.
                        case XtrColType.Date:
                        case XtrColType.TimeOnly:
                        case XtrColType.TimeAndDate:
                            if (ShowStatements.Length > 0)
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                            }
                            ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(8186), TTbl,
                                StringTable.StringTable.GetString2(8414), Col.Key.ToUpper(),
                                StringTable.StringTable.GetString2(8656), Col.Key.ToUpper());
                            break;
                        // DateView is emitted when there is no BalanceInfo, or the column is
                        // visible; with BalanceInfo set, hidden columns are left out.
                        case XtrColType.DateView:
                            if ((Cr.BalanceInfo == null) || (Col.Visible))
                            {
                                if (ShowStatements.Length > 0)
                                {
                                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                                }
                                // A StringParametr2 that starts with the string from entry 1402 is
                                // used as written; anything else goes through GetAbilityValue with
                                // TvTbl, and the result is named after the upper-cased key.
                                if (cl.StringParametr2.StartsWith(StringTable.StringTable.GetString2(1402)))
                                {
                                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(8186),
                                        cl.StringParametr2, StringTable.StringTable.GetString2(8656), Col.Key.ToUpper());
                                }
                                else
                                {
                                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(8186),
                                        GetAbilityValue(Cr, cl.StringParametr2, TvTbl),
                                        StringTable.StringTable.GetString2(8656), Col.Key.ToUpper());
                                }
                            }
                            break;

                        // NumberView follows the DateView visibility rule.
                        case XtrColType.NumberView:
                            if ((Cr.BalanceInfo == null) || (Col.Visible))
                            {
                                if (ShowStatements.Length > 0)
                                {
                                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                                }
                                // StringParametr5 takes precedence when non-empty; otherwise
                                // StringParametr1 is used as written if it starts with entry 1402,
                                // or passed through GetAbilityValue.
                                if (cl.StringParametr5.Length > 0)
                                {
                                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(1402),
                                        cl.StringParametr5, StringTable.StringTable.GetString2(415052), Col.Key.ToUpper());
                                }
                                else if (cl.StringParametr1.StartsWith(StringTable.StringTable.GetString2(1402)))
                                {
                                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(129678),
                                        cl.StringParametr1, StringTable.StringTable.GetString2(415052), Col.Key.ToUpper());
                                }
                                else
                                {
                                    ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(129678),
                                        GetAbilityValue(Cr, cl.StringParametr1, TvTbl),
                                        StringTable.StringTable.GetString2(415052), Col.Key.ToUpper());
                                }
                            }
                            break;

                        // MultiChoices, Image and Attachment columns return TTbl's upper-cased key
                        // field as is.
                        case XtrColType.MultiChoices:
                        case XtrColType.Image:
                        case XtrColType.Attachment:
                            if (ShowStatements.Length > 0)
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                            }
                            ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(8186), TTbl,
                                StringTable.StringTable.GetString2(8414), Col.Key.ToUpper(),
                                StringTable.StringTable.GetString2(8656), Col.Key.ToUpper());
                            break;

                        // Formula text comes from Functions.IsEmpty over StringParametr5 and
                        // StringParametr1; an empty result after substitution drops the column
                        // entirely.
                        case XtrColType.Formula:
                            FormulaStatemants = Functions.IsEmpty(cl.StringParametr5, cl.StringParametr1);
                            // The lower-cased formula is checked for entry 749848 so user
                            // placeholders are replaced only when present.
                            if (FormulaStatemants.ToLower().IndexOf(StringTable.StringTable.GetString2(749848)) >= 0)
                            {
                                // Each CurrenctUserData item replaces the placeholder built from
                                // entry 749864, its Value1 and entry 6358 with Value2, or with
                                // entry 4992 when Value2 is empty.
                                foreach (TowStringsValue Crt in Dalratra.Classes.Database.UserProperties.Group.CurrenctUserData.Items)
                                {
                                    FormulaStatemants = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.Replace(
                                        FormulaStatemants,
                                        string.Concat(StringTable.StringTable.GetString2(749864), Crt.Value1,
                                            StringTable.StringTable.GetString2(6358)),
                                        Functions.IsEmpty(Crt.Value2, StringTable.StringTable.GetString2(4992)));
                                }
                            }
                            if (!Functions.NoText(FormulaStatemants))
                            {
                                // The placeholder from entry 6388 becomes TvTbl's MainField; these
                                // substitutions use the raw TvTbl argument rather than TTbl.
                                FormulaStatemants = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.Replace(
                                    FormulaStatemants, StringTable.StringTable.GetString2(6388),
                                    string.Concat(TvTbl, StringTable.StringTable.GetString2(8414), Cr.MainField));
                                // A second enumeration over all columns replaces each column
                                // placeholder, built from entries 208586 and 485798 around the
                                // key, with the TvTbl-qualified key; only the listed data types
                                // are substituted, so placeholders for other types stay in the
                                // text.
                                var noo = Cr.Cols.GetEnumerator();
                                try
                                {
                                    while (noo.MoveNext())
                                    {
                                        var fgc = ((iGCol)noo.Current);
                                        if (fgc.Tag is XtrColInformations)
                                        {
                                            switch (((XtrColInformations)fgc.Tag).ColType)
                                            {
                                                case XtrColType.Text:
                                                case XtrColType.Number:
                                                case XtrColType.SearshData:
                                                case XtrColType.Date:
                                                case XtrColType.CheckBox:
                                                case XtrColType.Como:
                                                case XtrColType.TimeAndDate:
                                                case XtrColType.TimeOnly:
                                                    FormulaStatemants = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools
                                                        .Replace(FormulaStatemants,
                                                            string.Concat(StringTable.StringTable.GetString2(208586),
                                                                fgc.Key, StringTable.StringTable.GetString2(485798)),
                                                            string.Concat(TvTbl, StringTable.StringTable.GetString2(8414),
                                                                fgc.Key));
                                                    break;
                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    if (noo is IDisposable)
                                    {
                                        ((IDisposable)noo).Dispose();
                                    }
                                }
                                // No separator from entry 5004 is added here; entry 136856
                                // precedes the formula, and entry 938080 with the upper-cased key
                                // follows it.
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(136856),
                                    FormulaStatemants, StringTable.StringTable.GetString2(938080), Col.Key.ToUpper());
                            }
                            break;

                        // TowValues emits two fields, the column key and StringParametr1, both
                        // qualified by the tag's source name when it has text, otherwise by TTbl.
                        case XtrColType.TowValues:
                            if (ShowStatements.Length > 0)
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                            }
                            if (!Functions.NoText(cl.SourceNameInShowStatement))
                            {
                                ShowStatements = string.Concat(ShowStatements, cl.SourceNameInShowStatement,
                                    StringTable.StringTable.GetString2(8414), Functions.CString((object)Col.Key),
                                    StringTable.StringTable.GetString2(5004), cl.SourceNameInShowStatement,
                                    StringTable.StringTable.GetString2(8414), cl.StringParametr1);
                            }
                            else
                            {
                                ShowStatements = string.Concat(ShowStatements, TTbl, StringTable.StringTable.GetString2(8414),
                                    Functions.CString((object)Col.Key), StringTable.StringTable.GetString2(5004), TTbl,
                                    StringTable.StringTable.GetString2(8414), cl.StringParametr1);
                            }
                            break;
                        // DataForm columns return TTbl's upper-cased key field under the same
                        // name.
                        case XtrColType.DataForm:
                            if (ShowStatements.Length > 0)
                            {
                                ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(5004));
                            }
                            ShowStatements = string.Concat(ShowStatements, StringTable.StringTable.GetString2(8186), TTbl,
                                StringTable.StringTable.GetString2(8414), Col.Key.ToUpper(),
                                StringTable.StringTable.GetString2(8656), Col.Key.ToUpper());
                            break;
                        // Any other ColType adds nothing to either list.
                        default:
                            break;
                    }
                }
            }
            finally
            {
                if (ii is IDisposable)
                {
                    ((IDisposable)ii).Dispose();
                }
            }
            // The parts are joined in a fixed order: entry 938094, the field list, entry 157600,
            // the wrapped select (empty for a plain table), TTbl, entry 938134, the joins and
            // Cr.ExtraCondition. An empty field list still yields the surrounding table strings.
            FullStatement = string.Concat(StringTable.StringTable.GetString2(938094), ShowStatements,
                StringTable.StringTable.GetString2(157600), PAddJoin, TTbl, StringTable.StringTable.GetString2(938134),
                JoinStatements, Cr.ExtraCondition);
            // The suffix with TvTbl and Cr.ViewLvl is added only when LoadWithSecurity is set and
            // Statics.IsAdminGroup is true, and it always comes after ExtraCondition.
            if (Cr.LoadWithSecurity && Statics.IsAdminGroup)
            {
                FullStatement = string.Concat(FullStatement, StringTable.StringTable.GetString2(18716), TvTbl,
                    StringTable.StringTable.GetString2(145626), Cr.ViewLvl.ToString());
            }
            return FullStatement;
        }
    }
}
