/*
 * Builds the SQL text for an agent statement report by joining string-table pieces with values
 * from the form's search boxes and check boxes, then resets the report state and reloads it.
 * GetOpeningBalance wraps BuildStatementQuery(1) in an account filter and two currency layers, and
 * runs the result on the server as a single number. BuildStatementQuery and BuildMainQuery each
 * choose a rate expression from IsDefaultCurrency and RateByDate, then append their condition
 * builders, which chain small clauses through WrapAndClause. BuildMainQuery sets the shared
 * dateColumn field before calling BuildExtraConditions, which reads it throughout. RefreshReport
 * zeroes Totals, adjusts the Details grid and then calls LoadReportData.
 */
namespace Dalratra.Forms.Reports
{
    using System;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls;
    using Dalratra.Controls.EnterDataXtra;
    using System.Collections.Generic;
    using Dalratra.Forms.Inherits;
    using static StringTable.StringTable;

    public partial class AgentStatementXtra : FinalReport
    {
        private double GetOpeningBalance()
        {
            // The account filter comes from accountSearch; only when that is empty and
            // accountSearch2 has a value is the agent account looked up from accountSearch2
            // instead.
            string condition = accountSearch.Value;
            if (Functions.NoText(condition) && !accountSearch2.IsEmpty)
                condition = DatabaseValues.AgentAccount(accountSearch2.Value);

            // With no account from either box the balance is 0.0 and no query is run.
            if (Functions.NoText(condition))
                return 0.0;
            else
            {
                // Mode 1 is used here, so BuildConditions applies a single-date condition plus its
                // extra mode-1 clause, and no trailing mode-0 piece is added.
                string sql = PrinterSetup.Join(new string[]
				{
					GetString2(286300), 
					BuildStatementQuery(1),
					GetString2(286334),
					SqlText(condition),
					GetString2(2094)
				}, PrinterSetup.Concat);

                // The inner query is wrapped with the selected currency value, inserted twice.
                sql = PrinterSetup.Join(new string[]{
					GetString2(286414),
					CurrencySearch2.Value,
					GetString2(286484),
					CurrencySearch2.Value,
					GetString2(286684),
					sql,
					GetString2(286848)					
				}, PrinterSetup.Concat);
                sql = InstanceHolder26.Concatenate(
                    GetString2(286856),
                    sql,
                    GetString2(286848),
                    InstanceHolder26.Concat
                );
                // The finished text runs on the server, and its scalar result is the opening
                // balance.
                return Functions.GetNumber(sql, DataAccessingType.Server);
            }
        }
        private string BuildStatementQuery(int mode)
        {
            string sqlR, sqlE, condition;

            // With the default currency, or when rates are not taken by date, one rate expression
            // is used; otherwise a date-based one. Both start with the same piece and insert the
            // currency value twice.
            if (IsDefaultCurrency() || !RateByDate)
                sqlR = PrinterSetup.Join(new string[]{
					GetString2(286946),
					CurrencySearch2.Value,
					GetString2(287004),
					CurrencySearch2.Value,
					GetString2(287098)
				}, PrinterSetup.Concat);
            else
                sqlR = PrinterSetup.Join(new string[]{
					GetString2(286946),
					CurrencySearch2.Value,
					GetString2(287162),
					CurrencySearch2.Value,
					GetString2(287228)
				}, PrinterSetup.Concat);
            sqlE = sqlR;
            // Setting UseRowIndex here is a side effect of building the query: it is true only
            // when ExtraFields has entries.
            UseRowIndex = ExtraFields.Length > 0;
            condition = GetExtraFielsStatement(ExtraFieldChoices);
            // Each account box is embedded between two copies of piece 1378 with its quotes
            // escaped, but only when the ProductCategories.Compare check on it exceeds 5;
            // otherwise a fixed piece stands in its place. Only mode 0 gets the final trailing
            // piece.
            condition = PrinterSetup.Join(new string[]{
				GetString2(287300),
				sqlE,
				GetString2(287692),
				condition,
				GetString2(291326),
				ProductCategories.Compare(accountSearch.Value, ProductCategories.Length) > 5 ? InstanceHolder26.Concatenate(GetString2(1378), SqlText(accountSearch.Value), GetString2(1378), InstanceHolder26.Concat) : GetString2(291368),
		        GetString2(5004),
		        ProductCategories.Compare(accountSearch2.Value, ProductCategories.Length) > 5 ? InstanceHolder26.Concatenate(GetString2(1378), SqlText(accountSearch2.Value), GetString2(1378), InstanceHolder26.Concat) : GetString2(291368),
				GetString2(291380),
                BuildConditions(mode),
                GetString2(292278),
                BuildPrefixClause(),
				mode == 0 ? GetString2(292302) : ""
            }, PrinterSetup.Concat);
            return condition;
        }
        /// <summary>
        /// Combines condition texts 0 and 2 through WrapWithWildcards, in that order, on a string
        /// that starts empty.
        /// </summary>
        private string BuildPrefixClause()
        {
            string sql = "";
            WrapWithWildcards(ref sql, GetConditionText(0));
            WrapWithWildcards(ref sql, GetConditionText(2));
            return sql;
        }
        /// <summary>
        /// Like BuildPrefixClause, but with condition texts 1 and 2.
        /// </summary>
        private string BuildSuffixClause()
        {
            string sql = "";
            WrapWithWildcards(ref sql, GetConditionText(1));
            WrapWithWildcards(ref sql, GetConditionText(2));
            return sql;
        }
        private string BuildMainQuery()
        {
            // dateColumn is a field and not a local because BuildExtraConditions reads it, so it
            // must be assigned before that call at the end of this method.
            dateColumn = WorkbookHolder.MoveNext(CheckBoxes[GetString2(285846)], WorkbookHolder.Checked) ? GetString2(292450) : GetString2(292434);
            string sqlAct;
            if (IsDefaultCurrency() || !RateByDate)
            {
                // In the non-date case the rate comes from GetAmount and is written into the SQL
                // as text through SessionToken.ToText.
                double rate = GetAmount();
                sqlAct = PrinterSetup.Join(new string[]{
					GetString2(286946),
					CurrencySearch2.Value,
					GetString2(15772),
					dateColumn,
					GetString2(292466),
                    SessionToken.ToText(ref rate, SessionToken.ToStringCall),
					GetString2(15814)
				}, PrinterSetup.Concat);
            }
            else
                sqlAct = PrinterSetup.Join(new string[]{
					GetString2(286946),
					CurrencySearch2.Value,
					GetString2(15772),
					dateColumn,
					GetString2(292492),
					CurrencySearch2.Value,
					GetString2(292542)
				}, PrinterSetup.Concat);
            string sqlE = sqlAct;
            // dateColumn is spliced in eight times, and the where-part from BuildExtraConditions
            // comes last before the closing piece.
            string sql = PrinterSetup.Join(new string[]{
				GetString2(292614),
				dateColumn,
				GetString2(296030),
				sqlE,
				GetString2(296038),
				dateColumn,
				GetString2(296488),
				dateColumn,
				GetString2(296598),
				dateColumn,
				GetString2(296762),
				dateColumn,
				GetString2(296926),
				dateColumn,
				GetString2(297090),
				dateColumn,
				GetString2(297254),
				dateColumn,
				GetString2(297406),
				BuildExtraConditions(),
				GetString2(297476)
			}, PrinterSetup.Concat);
            return sql;
        }
        private string BuildExtraConditions()
        {
            // The source condition is wrapped between pieces 1402 and 8254 only when it passes the
            // Compare check and does not already start with piece 1402, which keeps an existing
            // wrapping from being doubled.
            string community = LocalSourceCondition(UploadLimiter.MergeText(dateColumn, GetString2(297534), UploadLimiter.Concat), GetString2(236802), "");
            if (ProductCategories.Compare(community, ProductCategories.Length) > 5 && !ShapeLibrary.HasFlag(community, GetString2(1402), ShapeLibrary.StartsWith))
                community = InstanceHolder26.Concatenate(GetString2(1402), community, GetString2(8254), InstanceHolder26.Concat);
            community = UploadLimiter.MergeText(community, WrapAndClause(BuildDateRangeCondition(UploadLimiter.MergeText(dateColumn, GetString2(297566), UploadLimiter.Concat))), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, BuildSearchClause(startDateSearch.Value, UploadLimiter.MergeText(dateColumn, GetString2(297588), UploadLimiter.Concat)), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, BuildSearchClause(accountSearch2.Value, UploadLimiter.MergeText(dateColumn, GetString2(87858), UploadLimiter.Concat)), UploadLimiter.Concat);
            // accountSearch is matched against two columns; BuildFilteredSearchClause joins the
            // two tests with piece 130158.
            community = UploadLimiter.MergeText(community, BuildFilteredSearchClause(accountSearch.Value, UploadLimiter.MergeText(dateColumn, GetString2(297614), UploadLimiter.Concat), UploadLimiter.MergeText(dateColumn, GetString2(297656), UploadLimiter.Concat)), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, BuildSearchClause(startDateSearch.Value, UploadLimiter.MergeText(dateColumn, GetString2(297588), UploadLimiter.Concat)), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, WrapAndClause(CurrencyCondition(UploadLimiter.MergeText(dateColumn, GetString2(297692), UploadLimiter.Concat))), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, WrapAndClause(FundCondition(UploadLimiter.MergeText(dateColumn, GetString2(297710), UploadLimiter.Concat))), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, WrapAndClause(GetConditionText(1)), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, WrapAndClause(GetConditionText(2)), UploadLimiter.Concat);
            // Every clause is appended to community, and piece 18716 is put in front of the whole.
            return UploadLimiter.MergeText(GetString2(18716), community, UploadLimiter.Concat);
        }
        private string BuildConditions(int mode)
        {
            string community = LocalSourceCondition(GetString2(297734), GetString2(297754), GetString2(297786));
            if (ProductCategories.Compare(community, ProductCategories.Length) > 5 && !ShapeLibrary.HasFlag(community, GetString2(1402), ShapeLibrary.StartsWith))
                community = InstanceHolder26.Concatenate(GetString2(1402), community, GetString2(8254), InstanceHolder26.Concat);
            // Mode 1 filters on a single date and mode 0 on a date range, both against the same
            // column piece.
            community = UploadLimiter.MergeText(community, WrapAndClause(mode == 1 ? BuildSingleDateCondition(GetString2(297810)) : BuildDateRangeCondition(GetString2(297810))), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, BuildSearchClause(startDateSearch.Value, GetString2(297830)), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, BuildSearchClause(categorySearch.Value, GetString2(297858)), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, BuildSearchClause(endDateSearch.Value, GetString2(297880)), UploadLimiter.Concat);
            community = UploadLimiter.MergeText(community, WrapAndClause(CurrencyCondition(GetString2(297786))), UploadLimiter.Concat);
            // Mode 1, used by the opening balance, adds one more fixed condition.
            if (mode == 1)
                community = UploadLimiter.MergeText(community, WrapAndClause(GetString2(297900)), UploadLimiter.Concat);

            string fond = FundCondition(GetString2(297992));
            // The fund condition is wrapped and appended only when FundCondition returns text.
            if (!Functions.NoText(fond))
            {
                fond = InstanceHolder26.Concatenate(GetString2(298028), fond, GetString2(8254), InstanceHolder26.Concat);
                community = UploadLimiter.MergeText(community, WrapAndClause(fond), UploadLimiter.Concat);
            }

            community = UploadLimiter.MergeText(community, WrapAndClause(BuildDynamicCondition()), UploadLimiter.Concat);

            // Leaving this check box unchecked adds a fixed restriction.
            if (!WorkbookHolder.MoveNext(CheckBoxes[GetString2(285642)], WorkbookHolder.Checked))
                community = UploadLimiter.MergeText(community, WrapAndClause(GetString2(298108)), UploadLimiter.Concat);

            // Only when the two check boxes differ is one of two fixed conditions added, chosen by
            // the first box; when both are checked or both unchecked, nothing is added.
            if (!(WorkbookHolder.MoveNext(CheckBoxes[GetString2(285298)], WorkbookHolder.Checked) == WorkbookHolder.MoveNext(CheckBoxes[GetString2(285412)], WorkbookHolder.Checked)))
            {
                if (!WorkbookHolder.MoveNext(CheckBoxes[GetString2(285298)], WorkbookHolder.Checked))
                    community = UploadLimiter.MergeText(community, WrapAndClause(GetString2(298320)), UploadLimiter.Concat);
                else
                    community = UploadLimiter.MergeText(community, WrapAndClause(GetString2(298376)), UploadLimiter.Concat);
            }

            return UploadLimiter.MergeText(GetString2(18716), community, UploadLimiter.Concat);
        }
        private string BuildDynamicCondition()
        {
            // The branch filter is delegated to DatabaseValues.DynamicAccountCondition only when
            // branchSearch passes the Compare check; otherwise it is empty.
            if (ProductCategories.Compare(branchSearch.Value, ProductCategories.Length) > 5)
                return DatabaseValues.DynamicAccountCondition(branchSearch.Value, GetString2(298424));
            return "";
        }
        /// <summary>
        /// A single-column search, with an empty second column.
        /// </summary>
        private string BuildSearchClause(string value, string column)
        {
            return BuildFilteredSearchClause(value, column, "");
        }
        private string BuildFilteredSearchClause(string value, string column, string column2)
        {
            // The threshold here is 1, lower than the 5 used for the account and branch boxes.
            if (ProductCategories.Compare(value, ProductCategories.Length) > 1)
            {
                // The clause is column, piece 18708, the escaped value, then piece 1378, so the
                // value is not quoted at this step.
                string community = SlotHolderD.Combine(column, GetString2(18708), SqlText(value), GetString2(1378), SlotHolderD.ConcatOperation);
                // A second column repeats the same test with the same value.
                if (!Functions.NoText(column2))
                {
                    string sql = community;
                    community = PrinterSetup.Join(new string[]{sql, GetString2(130158), column2, GetString2(18708), SqlText(value), GetString2(1378)}, PrinterSetup.Concat);
                }
                return WrapAndClause(community);
            }
            else return "";
        }
        // The currency filter: column = the value of currencyText (the currency box on
        // TbMoreOptions, read nowhere else), built as BuildFilteredSearchClause builds its
        // clause; empty when the box is empty.
        private string CurrencyCondition(string column)
        {
            if (!Functions.NoText(currencyText.Value))
                return SlotHolderD.Combine(column, GetString2(18708), SqlText(currencyText.Value), GetString2(1378), SlotHolderD.ConcatOperation);
            return "";
        }
        // Nothing on the form or at its call sites shows which fund the statement is limited to: no condition.
        private string FundCondition(string column)
        {
            return "";
        }
        // Nothing at its call site shows what the grid needs before the rows are loaded: does nothing.
        private void PrepareGrid(bool clear)
        {
        }
        private string WrapAndClause(string condition)
        {
            // Text that fails the Compare check against 2 yields an empty string, so callers can
            // merge it in without a check of their own.
            if (ProductCategories.Compare(condition, ProductCategories.Length) > 2)
                return InstanceHolder26.Concatenate(GetString2(298446), condition, GetString2(8254), InstanceHolder26.Concat);
            else return "";
        }
        private static string SqlText(string value)
        {
            // Single quotes are doubled so a value stays inside its SQL string literal; for
            // example, O'Neil becomes O''Neil. A null value stays null.
            return value == null ? null : value.Replace("'", "''");
        }
        private void RefreshReport()
        {
            // The existing list is cleared and reused rather than replaced.
            if (Totals == null)
                Totals = new System.Collections.Generic.List<double>();
            else Totals.Clear();
            // Totals always holds exactly four zero slots before loading.
            for (int i = 0; i < 4; i++)
                Totals.Add(0.0);
            // isDetailed is read from the check box before the rows are loaded.
            isDetailed = WorkbookHolder.MoveNext(CheckBoxes[GetString2(285992)], WorkbookHolder.Checked);
            // The width of 200 is applied only when the column check on the Details grid finds
            // piece 284340.
            if (ShapeLibrary.HasFlag(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), GetString2(284340), ShapeLibrary.Triangle))
                SlotHolderBB.Apply(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), GetString2(284340), FieldHolder.Default), 200, SlotHolderBB.Width);
            InstanceHolder67.Set(ValidatorHolder.Get(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);
            ControlInitializer.Apply(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), ControlInitializer.Default);
            // The grid is prepared before LoadReportData fills it.
            PrepareGrid(true);
            LoadReportData();
        }
    }
}
