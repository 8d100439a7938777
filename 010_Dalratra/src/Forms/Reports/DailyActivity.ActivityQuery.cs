/*
 * Assembles the report title, the filter header lines and two query strings for the daily activity
 * report of the DailyActivity form. On load the title is set and the report fields are built.
 * AddSearchCriteria turns each search control that passes its Compare check into a header entry
 * and groups those entries by link number. BuildActivityQuery joins a user-dependent prefix, the
 * extra fields, currency-dependent account conditions and BuildFilterCondition.
 * BuildFullReportQuery joins table-aliased pieces, reportFields statements and BuildReportFilter.
 * GetColumnExpression and HasFieldDetail choose each column's prefix from grid column state and a
 * static key table that every instance shares.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// نموذج تقرير التصريف اليومي
    /// </summary>
    public partial class DailyActivity : FinalReport
    {
            /// <summary>
            /// Static, so every DailyActivity instance shares one table. It is built on the first
            /// GetColumnExpression call whose derived key is non-null and is never rebuilt after
            /// that. It maps ten key strings to 0–9, and GetColumnExpression treats all ten values
            /// alike.
            /// </summary>
            private static Dictionary<string, int> columnKeys;

            #region "إجراءات وإحداثي التغيير"
                /// <summary>
                /// The title is assigned before BuildReportFields runs, and both happen on each
                /// load event.
                /// </summary>
                private void OnFormLoad(object sender, EventArgs e)
                {
                    reportTitle = ProgramLanguage.Term(StringTable.StringTable.GetString2(1283152));
                    BuildReportFields();
                }           
            #endregion
            
            #region "جملة التقرير"
                /// <summary>
                /// Builds the filter description shown in the report header, one entry per active
                /// search control. Entries are grouped by LinkNo into header lines of at most
                /// three. With all six controls active, Account, FromCode and CostCenter go to link
                /// 0. Department then finds FilterCount 3, moves to link 1 and resets the count, so
                /// Department, Reference and Group land on link 1.
                /// </summary>
                private void AddSearchCriteria()
                {
                    // LinkNo selects the header line for AddHeaderText2. FilterCount counts
                    // entries already placed on the current line.
                    int LinkNo = 0;
                    int FilterCount = 0;

                    // The first three controls skip the FilterCount check because at most three
                    // entries can precede them, so they always stay on link 0.
                    if (ProductCategories.Compare(AccountSearch.Value, ProductCategories.Length) > 0)
                    {
                        // Each entry is built from two ToUpperText results of the control, with
                        // one fixed separator string between them.
                        AddHeaderText2(LinkNo, InstanceHolder26.Concatenate(TextHolder.ToUpperText(AccountSearch, TextHolder.Slot17), StringTable.StringTable.GetString2(236232), TextHolder.ToUpperText(AccountSearch, TextHolder.Text), InstanceHolder26.Concat));
                        FilterCount++;
                    }
                    if (ProductCategories.Compare(FromCodeSearch.Value, ProductCategories.Length) > 0)
                    {
                        AddHeaderText2(LinkNo, InstanceHolder26.Concatenate(TextHolder.ToUpperText(FromCodeSearch, TextHolder.Slot17), StringTable.StringTable.GetString2(236232), TextHolder.ToUpperText(FromCodeSearch, TextHolder.Text), InstanceHolder26.Concat));
                        FilterCount++;
                    }
                    if (ProductCategories.Compare(CostCenterSearch.Value, ProductCategories.Length) > 0)
                    {
                        AddHeaderText2(LinkNo, InstanceHolder26.Concatenate(TextHolder.ToUpperText(CostCenterSearch, TextHolder.Slot17), StringTable.StringTable.GetString2(236232), TextHolder.ToUpperText(CostCenterSearch, TextHolder.Text), InstanceHolder26.Concat));
                        FilterCount++;
                    }

                    // From here on each entry checks the count first. For example, with only
                    // Account and Department active, FilterCount is 1 at this point, so Department
                    // stays on link 0.
                    if (ProductCategories.Compare(DepartmentSearch.Value, ProductCategories.Length) > 0)
                    {
                        // The test is "> 2" and not ">= 3" on a reset line, which still caps each
                        // line at three entries because the count is reset to 0 before the new
                        // entry is added.
                        if (FilterCount > 2)
                        {
                            LinkNo++;
                            FilterCount = 0;
                        }
                        AddHeaderText2(LinkNo, InstanceHolder26.Concatenate(TextHolder.ToUpperText(DepartmentSearch, TextHolder.Slot17), StringTable.StringTable.GetString2(236232), TextHolder.ToUpperText(DepartmentSearch, TextHolder.Text), InstanceHolder26.Concat));
                        FilterCount++;
                    }
                    if (ProductCategories.Compare(ReferenceSearch.Value, ProductCategories.Length) > 0)
                    {
                        if (FilterCount > 2)
                        {
                            LinkNo++;
                            FilterCount = 0;
                        }
                        AddHeaderText2(LinkNo, InstanceHolder26.Concatenate(TextHolder.ToUpperText(ReferenceSearch, TextHolder.Slot17), StringTable.StringTable.GetString2(236232), TextHolder.ToUpperText(ReferenceSearch, TextHolder.Text), InstanceHolder26.Concat));
                        FilterCount++;
                    }
                    if (ProductCategories.Compare(GroupSearch.Value, ProductCategories.Length) > 0)
                    {
                        if (FilterCount > 2)
                        {
                            LinkNo++;
                            FilterCount = 0;
                        }
                        AddHeaderText2(LinkNo, InstanceHolder26.Concatenate(TextHolder.ToUpperText(GroupSearch, TextHolder.Slot17), StringTable.StringTable.GetString2(236232), TextHolder.ToUpperText(GroupSearch, TextHolder.Text), InstanceHolder26.Concat));
                        FilterCount++;
                    }
                }
                /// <summary>
                /// Supplies the two string pairs that GetExtraFielsStatement turns into the
                /// extra-field part of the activity query. Each call returns a new list.
                /// </summary>
                private List<TowStringsValue> BuildExtraFieldList()
                {
                    List<TowStringsValue> List = new List<TowStringsValue>();

                    List.Add(new TowStringsValue(StringTable.StringTable.GetString2(286226), StringTable.StringTable.GetString2(1283928)));
                    List.Add(new TowStringsValue(StringTable.StringTable.GetString2(380542), StringTable.StringTable.GetString2(1283962)));
                    
                    return List;
                }

                /// <summary>
                /// Builds the activity query as one joined string in a fixed order: user prefix,
                /// fixed text, extra fields, account conditions, account field, filter condition,
                /// closing text. It then returns the result of PublisherHolder.Invoke with
                /// ReplaceCall on that string.
                /// </summary>
                private string BuildActivityQuery()
                {
                    string Statement = "";

                    // The prefix, which includes the name of view 3 from GroupOperations, is added
                    // only for users with LockAccounts. For other users Statement stays empty and
                    // adds nothing to the join.
                    if (DatabaseProperties.CurrentUser.LockAccounts)
                        Statement = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1192280), DatabaseValues.GroupOperations.GetViewName(3), StringTable.StringTable.GetString2(754348), InstanceHolder26.Concat);

                    // This field is also tied to LockAccounts, so the prefix and the account field
                    // are both present or both absent.
                    string AccountField = DatabaseProperties.CurrentUser.LockAccounts ? StringTable.StringTable.GetString2(1283994) : "";

                    // This sets the inherited hasExtraFields flag as a side effect, before
                    // GetExtraFielsStatement is called.
                    hasExtraFields = (ExtraFields.Length > 0);
                    string _extraFieldsStatement = GetExtraFielsStatement(BuildExtraFieldList());
                    string AccountConditions = "";

                    string SubstringAcc;
                    // The account condition text differs by currency. The default-currency branch
                    // embeds the formatted GetAmount value, and the other branch embeds
                    // CurrencySearch2.Value a second time instead.
                    if (IsDefaultCurrency())
                    {
                        // This is copied to a local because SessionToken.Invoke takes the value by
                        // ref.
                        double accountLength = GetAmount();
                        SubstringAcc = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(1284228)
                            , CurrencySearch2.Value
                            , StringTable.StringTable.GetString2(1284298), SessionToken.Invoke(ref accountLength, SessionToken.ToStringCall), StringTable.StringTable.GetString2(701296) }, PrinterSetup.Concat);
                    }
                    else
                    {
                        // No amount is used here. The currency value appears twice, each time
                        // followed by its own fixed string.
                        SubstringAcc = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(1284228)
                            , CurrencySearch2.Value
                            , StringTable.StringTable.GetString2(1284350), CurrencySearch2.Value, StringTable.StringTable.GetString2(1284426) }, PrinterSetup.Concat);
                    }

                    // Whichever branch ran, the same trailing string is merged onto SubstringAcc
                    // to form the conditions.
                    AccountConditions = UploadLimiter.MergeText(SubstringAcc, StringTable.StringTable.GetString2(1284484), UploadLimiter.Concat);
                    
                    // BuildFilterCondition is evaluated here, during the join, after all earlier
                    // pieces have been computed.
                    string statement = PrinterSetup.Join(new string[] {
                         Statement
                        ,StringTable.StringTable.GetString2(90890)
                        ,_extraFieldsStatement
                        ,StringTable.StringTable.GetString2(1284518)
                        ,AccountConditions
                        ,StringTable.StringTable.GetString2(1286662)
                        ,AccountField
                        ,StringTable.StringTable.GetString2(392176), BuildFilterCondition()
                        ,StringTable.StringTable.GetString2(1296224) }, PrinterSetup.Concat);

                    // BuildFullReportQuery passes the same first string to this call, but with a
                    // different third argument.
                    return PublisherHolder.Invoke(statement, StringTable.StringTable.GetString2(1298624), StringTable.StringTable.GetString2(1298640), PublisherHolder.ReplaceCall);
                }
                /// <summary>
                /// Returns the column text for insertTable, framed by fixed strings. If useTable
                /// ends true, TableAlias comes before the column; otherwise a fixed prefix takes
                /// its place. A column whose key is not in columnKeys always gets TableAlias.
                /// </summary>
                private string GetColumnExpression(string insertTable)
                {
                    bool useTable = true;
                    // The lookup key is derived from insertTable through two ToUpperText calls. If
                    // the result is null, the key table is skipped and useTable stays true.
                    string NewString = TextHolder.ToUpperText(TextHolder.ToUpperText(insertTable, TextHolder.Slot10), TextHolder.Slot11);

                    if (NewString != null)
                    {
                        // The table is created lazily on first use and then kept for every later
                        // call and instance.
                        if (columnKeys == null)
                        {
                            columnKeys = new Dictionary<string, int>(10)
                            {
                                {StringTable.StringTable.GetString2(1298676),0},
                                {StringTable.StringTable.GetString2(1298704),1},
                                {StringTable.StringTable.GetString2(1298736),2},
                                {StringTable.StringTable.GetString2(1298784),3},
                                {StringTable.StringTable.GetString2(1298816),4},
                                {StringTable.StringTable.GetString2(1298844),5},
                                {StringTable.StringTable.GetString2(1298880),6},
                                {StringTable.StringTable.GetString2(1298916),7},
                                {StringTable.StringTable.GetString2(1298954),8},
                                {StringTable.StringTable.GetString2(1298986),9}
                            };
                        }
                        int NewValue;
                        // Only a key found in the table can change useTable. Unknown keys leave it
                        // true.
                        if(columnKeys.TryGetValue(NewString, out NewValue)) {
                            switch (NewValue)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                    // All ten keys take the same branch. The alias is kept if any
                                    // of the nine listed grid columns passes HasFieldDetail. If
                                    // none pass, for example when none of those columns meet both
                                    // checks, the fixed prefix form is returned.
                                    useTable = HasFieldDetail(StringTable.StringTable.GetString2(27558)) || HasFieldDetail(StringTable.StringTable.GetString2(284572)) 
                                        || HasFieldDetail(StringTable.StringTable.GetString2(427692)) || HasFieldDetail(StringTable.StringTable.GetString2(79398)) 
                                            || HasFieldDetail(StringTable.StringTable.GetString2(22416)) 
                                            || HasFieldDetail(StringTable.StringTable.GetString2(27520)) || HasFieldDetail(StringTable.StringTable.GetString2(978894)) || HasFieldDetail(StringTable.StringTable.GetString2(978960))
                                            || HasFieldDetail(StringTable.StringTable.GetString2(1283208));
                                    break;
                            }
                        }
                    }

                    // The alias form passes TableAlias, a fixed separator, the column and a fixed
                    // closing string to SlotHolderD.Invoke.
                    if (useTable) return SlotHolderD.Invoke(TableAlias, StringTable.StringTable.GetString2(8414)
                        ,insertTable,StringTable.StringTable.GetString2(5004), SlotHolderD.ConcatOperation);
                    // Same column and closing string as the alias form, but with a fixed leading
                    // string in place of TableAlias and the separator.
                    return InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1299014),insertTable,StringTable.StringTable.GetString2(5004),InstanceHolder26.Concat);
                }

                /// <summary>
                /// Looks up the grid column named str in ReportGrid.Details and returns true only
                /// when it passes two checks. Because of short-circuit evaluation, the
                /// GatewayHolder check runs only after the WorkbookHolder check passes.
                /// </summary>
                private bool HasFieldDetail(string str)
                {
                    // The column is looked up again for each check. The second check needs the
                    // GatewayHolder result to be strictly greater than 1, so a result of exactly 1
                    // fails.
                    return WorkbookHolder.MoveNext(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), str, FieldHolder.Item), WorkbookHolder.Visible) 
                        && GatewayHolder.Invoke(FieldHolder.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), str, FieldHolder.Item), GatewayHolder.Iota) > 1;
                }

                /// <summary>
                /// Builds the full report query. Fixed fragments alternate with TableAlias, and
                /// then come 54 GetColumnExpression results, the reportFields statements, statment
                /// and BuildReportFilter. All are joined in array order.
                /// </summary>
                private string BuildFullReportQuery()
                {
                    // Statement 0 is the only field statement that receives the currency, the
                    // GetAmount value and RateByDate. The other GetFieldStatament calls pass only
                    // TableAlias.
                    string statment = reportFields.GetFieldStatament(0, TableAlias, CurrencySearch2.Value, GetAmount(), RateByDate);

                    // The array elements are evaluated left to right, so every GetColumnExpression
                    // grid check runs before reportFields.GetFieldStatament and BuildReportFilter
                    // are called. Statement 4 is requested three times, each time followed by a
                    // different fixed string.
                    string complitQ1 = PrinterSetup.Join(new string[] {
                        StringTable.StringTable.GetString2(1299028), TableAlias, StringTable.StringTable.GetString2(1300326), TableAlias, StringTable.StringTable.GetString2(1300366),
                        TableAlias, StringTable.StringTable.GetString2(1300400), TableAlias, StringTable.StringTable.GetString2(1300446), TableAlias, StringTable.StringTable.GetString2(1300474),
                        TableAlias, StringTable.StringTable.GetString2(1300504), TableAlias, StringTable.StringTable.GetString2(1300542), TableAlias, StringTable.StringTable.GetString2(431244),
                        TableAlias, StringTable.StringTable.GetString2(1300584), TableAlias, StringTable.StringTable.GetString2(1300612),
                        GetColumnExpression(StringTable.StringTable.GetString2(427764)), GetColumnExpression(StringTable.StringTable.GetString2(26258)),
                        GetColumnExpression(StringTable.StringTable.GetString2(299324)), GetColumnExpression(StringTable.StringTable.GetString2(284896)),
                        GetColumnExpression(StringTable.StringTable.GetString2(27520)), GetColumnExpression(StringTable.StringTable.GetString2(25644)),
                        GetColumnExpression(StringTable.StringTable.GetString2(427792)), GetColumnExpression(StringTable.StringTable.GetString2(29954)),
                        GetColumnExpression(StringTable.StringTable.GetString2(49440)), GetColumnExpression(StringTable.StringTable.GetString2(381056)),
                        GetColumnExpression(StringTable.StringTable.GetString2(299072)), GetColumnExpression(StringTable.StringTable.GetString2(299094)),
                        GetColumnExpression(StringTable.StringTable.GetString2(22378)), GetColumnExpression(StringTable.StringTable.GetString2(27558)),
                        GetColumnExpression(StringTable.StringTable.GetString2(679696)), GetColumnExpression(StringTable.StringTable.GetString2(427446)),
                        GetColumnExpression(StringTable.StringTable.GetString2(766302)), GetColumnExpression(StringTable.StringTable.GetString2(777370)),
                        GetColumnExpression(StringTable.StringTable.GetString2(777334)), GetColumnExpression(StringTable.StringTable.GetString2(299524)),
                        GetColumnExpression(StringTable.StringTable.GetString2(299562)), GetColumnExpression(StringTable.StringTable.GetString2(427478)),
                        GetColumnExpression(StringTable.StringTable.GetString2(427552)), GetColumnExpression(StringTable.StringTable.GetString2(12624)),
                        GetColumnExpression(StringTable.StringTable.GetString2(31742)), GetColumnExpression(StringTable.StringTable.GetString2(190856)),
                        GetColumnExpression(StringTable.StringTable.GetString2(190878)), GetColumnExpression(StringTable.StringTable.GetString2(414852)),
                        GetColumnExpression(StringTable.StringTable.GetString2(380986)), GetColumnExpression(StringTable.StringTable.GetString2(45230)),
                        GetColumnExpression(StringTable.StringTable.GetString2(11838)), GetColumnExpression(StringTable.StringTable.GetString2(30314)),
                        GetColumnExpression(StringTable.StringTable.GetString2(30330)), GetColumnExpression(StringTable.StringTable.GetString2(30344)),
                        GetColumnExpression(StringTable.StringTable.GetString2(61976)), GetColumnExpression(StringTable.StringTable.GetString2(62002)),
                        GetColumnExpression(StringTable.StringTable.GetString2(62028)), GetColumnExpression(StringTable.StringTable.GetString2(62054)),
                        GetColumnExpression(StringTable.StringTable.GetString2(62080)), GetColumnExpression(StringTable.StringTable.GetString2(30260)),
                        GetColumnExpression(StringTable.StringTable.GetString2(30284)), GetColumnExpression(StringTable.StringTable.GetString2(285020)),
                        GetColumnExpression(StringTable.StringTable.GetString2(285052)), GetColumnExpression(StringTable.StringTable.GetString2(285084)),
                        GetColumnExpression(StringTable.StringTable.GetString2(285116)), GetColumnExpression(StringTable.StringTable.GetString2(285148)),
                        GetColumnExpression(StringTable.StringTable.GetString2(36596)), GetColumnExpression(StringTable.StringTable.GetString2(36484)),
                        GetColumnExpression(StringTable.StringTable.GetString2(30210)), GetColumnExpression(StringTable.StringTable.GetString2(11784)),
                        GetColumnExpression(StringTable.StringTable.GetString2(31012)), GetColumnExpression(StringTable.StringTable.GetString2(427660)),
                        GetColumnExpression(StringTable.StringTable.GetString2(427692)), GetColumnExpression(StringTable.StringTable.GetString2(61930)),
                        reportFields.GetFieldStatament(1, TableAlias), StringTable.StringTable.GetString2(1300640),
                        reportFields.GetFieldStatament(2, TableAlias), StringTable.StringTable.GetString2(1300680),
                        reportFields.GetFieldStatament(4, TableAlias), StringTable.StringTable.GetString2(1300728),
                        reportFields.GetFieldStatament(4, TableAlias), StringTable.StringTable.GetString2(1300774),
                        reportFields.GetFieldStatament(4, TableAlias), StringTable.StringTable.GetString2(1300820),
                        TableAlias, StringTable.StringTable.GetString2(1300880),
                        TableAlias, StringTable.StringTable.GetString2(1300938),
                        TableAlias, StringTable.StringTable.GetString2(1300976),
                        TableAlias, StringTable.StringTable.GetString2(1301032),
                        TableAlias, StringTable.StringTable.GetString2(1301080),
                        statment, StringTable.StringTable.GetString2(1301136),
                        TableAlias, StringTable.StringTable.GetString2(1301720),
                        TableAlias, StringTable.StringTable.GetString2(429328),
                        TableAlias, StringTable.StringTable.GetString2(1302434),
                        TableAlias, StringTable.StringTable.GetString2(1302576),
                        TableAlias, StringTable.StringTable.GetString2(771952),
                        TableAlias, StringTable.StringTable.GetString2(1302712),
                        TableAlias, StringTable.StringTable.GetString2(1302866),
                        BuildReportFilter(), StringTable.StringTable.GetString2(1302932) }, PrinterSetup.Concat);

                    // This uses the same first string argument as BuildActivityQuery. Here the
                    // third argument is TableAlias merged with a fixed string, so the result
                    // depends on the current TableAlias.
                    return PublisherHolder.Invoke(complitQ1, StringTable.StringTable.GetString2(1298624), UploadLimiter.MergeText(TableAlias, StringTable.StringTable.GetString2(1303040), UploadLimiter.Concat), PublisherHolder.ReplaceCall);
                }           
            
            #endregion                

    }
}
