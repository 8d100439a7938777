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
            string condition = accountSearch.Value;
            if (Functions.NoText(condition) && !accountSearch2.IsEmpty)
                condition = DatabaseValues.AgentAccount(accountSearch2.Value);

            if (Functions.NoText(condition))
                return 0.0;
            else
            {
                string sql = PrinterSetup.Join(new string[]
				{
					GetString2(286300), 
					BuildStatementQuery(1),
					GetString2(286334),
					SqlText(condition),
					GetString2(2094)
				}, PrinterSetup.Default);

                sql = PrinterSetup.Join(new string[]{
					GetString2(286414),
					CurrencySearch2.Value,
					GetString2(286484),
					CurrencySearch2.Value,
					GetString2(286684),
					sql,
					GetString2(286848)					
				}, PrinterSetup.Default);
                sql = InstanceHolder26.Concatenate(
                    GetString2(286856),
                    sql,
                    GetString2(286848),
                    InstanceHolder26.Slot01
                );
                return Functions.GetNumber(sql, DataAccessingType.Server);
            }
        }
        private string BuildStatementQuery(int mode)
        {
            string sqlR, sqlE, condition;

            if (IsDefaultCurrency() || !RateByDate)
                sqlR = PrinterSetup.Join(new string[]{
					GetString2(286946),
					CurrencySearch2.Value,
					GetString2(287004),
					CurrencySearch2.Value,
					GetString2(287098)
				}, PrinterSetup.Default);
            else
                sqlR = PrinterSetup.Join(new string[]{
					GetString2(286946),
					CurrencySearch2.Value,
					GetString2(287162),
					CurrencySearch2.Value,
					GetString2(287228)
				}, PrinterSetup.Default);
            sqlE = sqlR;
            UseRowIndex = ExtraFields.Length > 0;
            condition = GetExtraFielsStatement(ExtraFieldChoices);
            condition = PrinterSetup.Join(new string[]{
				GetString2(287300),
				sqlE,
				GetString2(287692),
				condition,
				GetString2(291326),
				ProductCategories.Compare(accountSearch.Value, ProductCategories.Produce) > 5 ? InstanceHolder26.Concatenate(GetString2(1378), SqlText(accountSearch.Value), GetString2(1378), InstanceHolder26.Slot01) : GetString2(291368),
		        GetString2(5004),
		        ProductCategories.Compare(accountSearch2.Value, ProductCategories.Produce) > 5 ? InstanceHolder26.Concatenate(GetString2(1378), SqlText(accountSearch2.Value), GetString2(1378), InstanceHolder26.Slot01) : GetString2(291368),
				GetString2(291380),
                BuildConditions(mode),
                GetString2(292278),
                BuildPrefixClause(),
				mode == 0 ? GetString2(292302) : ""
            }, PrinterSetup.Default);
            return condition;
        }
        private string BuildPrefixClause()
        {
            string sql = "";
            WrapWithWildcards(ref sql, GetConditionText(0));
            WrapWithWildcards(ref sql, GetConditionText(2));
            return sql;
        }
        private string BuildSuffixClause()
        {
            string sql = "";
            WrapWithWildcards(ref sql, GetConditionText(1));
            WrapWithWildcards(ref sql, GetConditionText(2));
            return sql;
        }
        private string BuildMainQuery()
        {
            dateColumn = WorkbookHolder.MoveNext(CheckBoxes[GetString2(285846)], WorkbookHolder.Epsilon) ? GetString2(292450) : GetString2(292434);
            string sqlAct;
            if (IsDefaultCurrency() || !RateByDate)
            {
                double rate = GetAmount();
                sqlAct = PrinterSetup.Join(new string[]{
					GetString2(286946),
					CurrencySearch2.Value,
					GetString2(15772),
					dateColumn,
					GetString2(292466),
                    SessionToken.ToText(ref rate, SessionToken.Current),
					GetString2(15814)
				}, PrinterSetup.Default);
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
				}, PrinterSetup.Default);
            string sqlE = sqlAct;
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
			}, PrinterSetup.Default);
            return sql;
        }
        private string BuildExtraConditions()
        {
            string community = LocalSourceCondition(UploadLimiter.MergeText(dateColumn, GetString2(297534), UploadLimiter.Default), GetString2(236802), "");
            if (ProductCategories.Compare(community, ProductCategories.Produce) > 5 && !ShapeLibrary.HasFlag(community, GetString2(1402), ShapeLibrary.Circle))
                community = InstanceHolder26.Concatenate(GetString2(1402), community, GetString2(8254), InstanceHolder26.Slot01);
            community = UploadLimiter.MergeText(community, WrapAndClause(BuildDateRangeCondition(UploadLimiter.MergeText(dateColumn, GetString2(297566), UploadLimiter.Default))), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, BuildSearchClause(startDateSearch.Value, UploadLimiter.MergeText(dateColumn, GetString2(297588), UploadLimiter.Default)), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, BuildSearchClause(accountSearch2.Value, UploadLimiter.MergeText(dateColumn, GetString2(87858), UploadLimiter.Default)), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, BuildFilteredSearchClause(accountSearch.Value, UploadLimiter.MergeText(dateColumn, GetString2(297614), UploadLimiter.Default), UploadLimiter.MergeText(dateColumn, GetString2(297656), UploadLimiter.Default)), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, BuildSearchClause(startDateSearch.Value, UploadLimiter.MergeText(dateColumn, GetString2(297588), UploadLimiter.Default)), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, WrapAndClause(CurrencyCondition(UploadLimiter.MergeText(dateColumn, GetString2(297692), UploadLimiter.Default))), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, WrapAndClause(FundCondition(UploadLimiter.MergeText(dateColumn, GetString2(297710), UploadLimiter.Default))), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, WrapAndClause(GetConditionText(1)), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, WrapAndClause(GetConditionText(2)), UploadLimiter.Default);
            return UploadLimiter.MergeText(GetString2(18716), community, UploadLimiter.Default);
        }
        private string BuildConditions(int mode)
        {
            string community = LocalSourceCondition(GetString2(297734), GetString2(297754), GetString2(297786));
            if (ProductCategories.Compare(community, ProductCategories.Produce) > 5 && !ShapeLibrary.HasFlag(community, GetString2(1402), ShapeLibrary.Circle))
                community = InstanceHolder26.Concatenate(GetString2(1402), community, GetString2(8254), InstanceHolder26.Slot01);
            community = UploadLimiter.MergeText(community, WrapAndClause(mode == 1 ? BuildSingleDateCondition(GetString2(297810)) : BuildDateRangeCondition(GetString2(297810))), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, BuildSearchClause(startDateSearch.Value, GetString2(297830)), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, BuildSearchClause(categorySearch.Value, GetString2(297858)), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, BuildSearchClause(endDateSearch.Value, GetString2(297880)), UploadLimiter.Default);
            community = UploadLimiter.MergeText(community, WrapAndClause(CurrencyCondition(GetString2(297786))), UploadLimiter.Default);
            if (mode == 1)
                community = UploadLimiter.MergeText(community, WrapAndClause(GetString2(297900)), UploadLimiter.Default);

            string fond = FundCondition(GetString2(297992));
            if (!Functions.NoText(fond))
            {
                fond = InstanceHolder26.Concatenate(GetString2(298028), fond, GetString2(8254), InstanceHolder26.Slot01);
                community = UploadLimiter.MergeText(community, WrapAndClause(fond), UploadLimiter.Default);
            }

            community = UploadLimiter.MergeText(community, WrapAndClause(BuildDynamicCondition()), UploadLimiter.Default);

            if (!WorkbookHolder.MoveNext(CheckBoxes[GetString2(285642)], WorkbookHolder.Epsilon))
                community = UploadLimiter.MergeText(community, WrapAndClause(GetString2(298108)), UploadLimiter.Default);

            if (!(WorkbookHolder.MoveNext(CheckBoxes[GetString2(285298)], WorkbookHolder.Epsilon) == WorkbookHolder.MoveNext(CheckBoxes[GetString2(285412)], WorkbookHolder.Epsilon)))
            {
                if (!WorkbookHolder.MoveNext(CheckBoxes[GetString2(285298)], WorkbookHolder.Epsilon))
                    community = UploadLimiter.MergeText(community, WrapAndClause(GetString2(298320)), UploadLimiter.Default);
                else
                    community = UploadLimiter.MergeText(community, WrapAndClause(GetString2(298376)), UploadLimiter.Default);
            }

            return UploadLimiter.MergeText(GetString2(18716), community, UploadLimiter.Default);
        }
        private string BuildDynamicCondition()
        {
            if (ProductCategories.Compare(branchSearch.Value, ProductCategories.Produce) > 5)
                return DatabaseValues.DynamicAccountCondition(branchSearch.Value, GetString2(298424));
            return "";
        }
        private string BuildSearchClause(string value, string column)
        {
            return BuildFilteredSearchClause(value, column, "");
        }
        private string BuildFilteredSearchClause(string value, string column, string column2)
        {
            if (ProductCategories.Compare(value, ProductCategories.Produce) > 1)
            {
                string community = SlotHolderD.Combine(column, GetString2(18708), SqlText(value), GetString2(1378), SlotHolderD.Primary);
                if (!Functions.NoText(column2))
                {
                    string sql = community;
                    community = PrinterSetup.Join(new string[]{sql, GetString2(130158), column2, GetString2(18708), SqlText(value), GetString2(1378)}, PrinterSetup.Default);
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
                return SlotHolderD.Combine(column, GetString2(18708), SqlText(currencyText.Value), GetString2(1378), SlotHolderD.Primary);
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
            if (ProductCategories.Compare(condition, ProductCategories.Produce) > 2)
                return InstanceHolder26.Concatenate(GetString2(298446), condition, GetString2(8254), InstanceHolder26.Slot01);
            else return "";
        }
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        private void RefreshReport()
        {
            if (Totals == null)
                Totals = new System.Collections.Generic.List<double>();
            else Totals.Clear();
            for (int i = 0; i < 4; i++)
                Totals.Add(0.0);
            isDetailed = WorkbookHolder.MoveNext(CheckBoxes[GetString2(285992)], WorkbookHolder.Epsilon);
            if (ShapeLibrary.HasFlag(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Instance01), GetString2(284340), ShapeLibrary.Triangle))
                SlotHolderBB.Apply(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Instance01), GetString2(284340), FieldHolder.Default), 200, SlotHolderBB.Slot13);
            InstanceHolder67.Set(ValidatorHolder.Get(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);
            ControlInitializer.Apply(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Slot01), ControlInitializer.Default);
            PrepareGrid(true);
            LoadReportData();
        }
    }
}
