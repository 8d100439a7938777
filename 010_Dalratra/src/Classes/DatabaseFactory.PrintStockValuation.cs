/*
 * Builds a stock valuation for the selected store and writes it out through database commands.
 * PrintStockValuation loads a material list and a priced stock list, then processes each material
 * in turn. For each material it writes one header command, then splits each stock row's quantity
 * into largeRatio, middleRatio and remaining single parts and writes one detail command per
 * non-empty part. It then runs follow-up commands against matching balance rows.
 * SwitchBalanceStockPriceType turns the chosen price option into the case number that selects
 * which price query is assembled. The progress bar on financeCycle is advanced as stock rows are
 * processed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Microsoft.VisualBasic;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Runs as one pass: it builds a shared filter and column lists, loads materials, prices
        /// and balances, then issues commands material by material. The header command for a
        /// material is sent before its detail commands, because the details reuse the same batchId.
        /// If no store is selected or no materials come back, nothing is written, but the progress
        /// bar is still shown and AdvanceProgress3 still runs at the end.
        /// </summary>
        private void PrintStockValuation()
        {
            // Query for the priced stock rows; set by the switch below, either built from pieces
            // or taken whole from PriceTypeWhereToSql.
            string priceQuery = "";
            // True only for price cases 8 and 9; it switches part prices to a per-unit price
            // multiplied by the part's ratio.
            bool flag = false;
            // Only cases 8 and 9 set this; its length decides whether each part price comes from
            // an extra lookup or from a column of the stock row.
            string costQuery = "";
            // Holds the scalar fetched per material key before the follow-up commands on its
            // balance rows.
            string openingKey = "";
            // Stays empty when both financeCycle flags tested below are equal, whether both true
            // or both false; it is then appended to the queries as nothing.
            string priceFilter = "";
            // The filter is set only when exactly one of the two flags is on, and which text is
            // used depends on the first flag.
            if (financeCycle[Resources2.ResourceLookup.GetString2(129028)] != financeCycle[Resources2.ResourceLookup.GetString2(129650)])
            {
                if (financeCycle[Resources2.ResourceLookup.GetString2(129028)])
                {
                    priceFilter = Resources2.ResourceLookup.GetString2(1639626);
                }
                else
                {
                    priceFilter = Resources2.ResourceLookup.GetString2(1639670);
                }
            }

            // The material query reuses priceFilter with one substring swapped, so the same filter
            // choice narrows the material list as well as the price list.
            DataTable materials = Functions.GetTable(Resources2.ResourceLookup.GetString2(1639714) + priceFilter.Replace(Resources2.ResourceLookup.GetString2(8702), Resources2.ResourceLookup.GetString2(18716)) + Resources2.ResourceLookup.GetString2(1640002), DataAccessingType.Rationed);

            string currency = DatabaseProperties.DefaultCurrency;
            // The rate is looked up once for the default currency and then written into every
            // header command.
            double currencyRate = DatabaseValues.CurrencyRate(currency);
            // One more than the end date's numeric value, embedded as text in the price, balance
            // and header commands.
            double endDate = financeCycle.eDDate.DateValue + 1.0;
            // A fresh GUID per material row; it ties the header command to that material's detail
            // commands.
            string batchId = "";
            // Count that limits how many balance rows get a follow-up command; it is overwritten
            // by each detail insert that runs.
            int remainingCount = 0;
            int rowIndex = 0;
            string selectColumns = "";
            string groupColumns = "";
            // Each triple holds a financeCycle flag key in Value1, a stock row column in Value2
            // and a target column in Value3. The first seven have the same Value2 and Value3; the
            // last two do not.
            var propertiesAndFields = new List<ThreeStringsValues>();
            propertiesAndFields.Add(new ThreeStringsValues(Resources2.ResourceLookup.GetString2(632438), Resources2.ResourceLookup.GetString2(30210), Resources2.ResourceLookup.GetString2(30210)));
            propertiesAndFields.Add(new ThreeStringsValues(Resources2.ResourceLookup.GetString2(632500), Resources2.ResourceLookup.GetString2(30260), Resources2.ResourceLookup.GetString2(30260)));
            propertiesAndFields.Add(new ThreeStringsValues(Resources2.ResourceLookup.GetString2(632552), Resources2.ResourceLookup.GetString2(11760), Resources2.ResourceLookup.GetString2(11760)));
            propertiesAndFields.Add(new ThreeStringsValues(Resources2.ResourceLookup.GetString2(632602), Resources2.ResourceLookup.GetString2(30010), Resources2.ResourceLookup.GetString2(30010)));
            propertiesAndFields.Add(new ThreeStringsValues(Resources2.ResourceLookup.GetString2(632652), Resources2.ResourceLookup.GetString2(30060), Resources2.ResourceLookup.GetString2(30060)));
            propertiesAndFields.Add(new ThreeStringsValues(Resources2.ResourceLookup.GetString2(632702), Resources2.ResourceLookup.GetString2(30110), Resources2.ResourceLookup.GetString2(30110)));
            propertiesAndFields.Add(new ThreeStringsValues(Resources2.ResourceLookup.GetString2(632752), Resources2.ResourceLookup.GetString2(30160), Resources2.ResourceLookup.GetString2(30160)));
            propertiesAndFields.Add(new ThreeStringsValues(Resources2.ResourceLookup.GetString2(632802), Resources2.ResourceLookup.GetString2(284868), Resources2.ResourceLookup.GetString2(27494)));
            propertiesAndFields.Add(new ThreeStringsValues(Resources2.ResourceLookup.GetString2(79680), Resources2.ResourceLookup.GetString2(284896), Resources2.ResourceLookup.GetString2(79680)));
            // Builds the select and group column lists from the flags. The ninth entry is skipped
            // here because its Value1 is the string excluded below, but it still takes part in the
            // per-row value list further down.
            foreach (ThreeStringsValues field in propertiesAndFields)
            {
                if (field.Value1 != Resources2.ResourceLookup.GetString2(79680))
                {
                    // A flag that is on adds the column to both lists, so the prices are grouped
                    // by it. A flag that is off adds the column, with a different prefix, to the
                    // select list only.
                    if (financeCycle[field.Value1])
                    {
                        selectColumns = selectColumns + Resources2.ResourceLookup.GetString2(1640154) + field.Value2;
                        groupColumns = groupColumns + Resources2.ResourceLookup.GetString2(1640154) + field.Value2;
                        // The eighth entry gets an extra suffix in both branches, a different one
                        // in each.
                        if (field.Value1 == Resources2.ResourceLookup.GetString2(632802))
                        {
                            selectColumns = selectColumns + Resources2.ResourceLookup.GetString2(1640174);
                        }
                    }
                    else
                    {
                        selectColumns = selectColumns + Resources2.ResourceLookup.GetString2(821844) + field.Value2;
                        if (field.Value1 == Resources2.ResourceLookup.GetString2(632802))
                        {
                            selectColumns = selectColumns + Resources2.ResourceLookup.GetString2(1640344);
                        }
                    }
                }
            }
            // This setting only matters for cases 6, 7, 10 and 11. When it is off, those cases
            // take their whole query from PriceTypeWhereToSql instead of assembling it.
            bool togetherPriceAndCostValue = DatabaseProperties.GeneralProperties.GetBoolean(Resources2.ResourceLookup.GetString2(15980));
            string whStore = Functions.CString(financeCycle.CmbBills.SelectedValue);
            // An empty store selection skips the whole valuation.
            if (Strings.Len(whStore) > 0)
            {
                if (materials.Rows.Count > 0)
                {
                    string priceChoice = Functions.CString(financeCycle.CmbPrice.SelectedValue);
                    // Each assembled query has the same pattern: a case-specific head, the select
                    // columns, a middle part, the end date, priceFilter, a case-specific tail and
                    // the group columns. The result -1, for a null or unknown choice, falls to
                    // default.
                    switch (DatabaseFactory.SwitchBalanceStockPriceType(priceChoice))
                    {
                        case 0:
                            priceQuery = Resources2.ResourceLookup.GetString2(1640400) + selectColumns + Resources2.ResourceLookup.GetString2(1640926) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1641186) + groupColumns;
                            break;
                        case 1:
                            priceQuery = Resources2.ResourceLookup.GetString2(1641526) + selectColumns + Resources2.ResourceLookup.GetString2(1640926) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1642052) + groupColumns;
                            break;
                        case 2:
                            priceQuery = Resources2.ResourceLookup.GetString2(1642392) + selectColumns + Resources2.ResourceLookup.GetString2(1640926) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1642924) + groupColumns;
                            break;
                        case 3:
                            priceQuery = Resources2.ResourceLookup.GetString2(1643270) + selectColumns + Resources2.ResourceLookup.GetString2(1640926) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1643796) + groupColumns;
                            break;
                        case 4:
                            priceQuery = Resources2.ResourceLookup.GetString2(1644136) + selectColumns + Resources2.ResourceLookup.GetString2(1640926) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1644662) + groupColumns;
                            break;
                        case 5:
                            priceQuery = Resources2.ResourceLookup.GetString2(1645002) + selectColumns + Resources2.ResourceLookup.GetString2(1640926) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1645540) + groupColumns;
                            break;
                        case 6:
                            if (togetherPriceAndCostValue)
                            {
                                priceQuery = Resources2.ResourceLookup.GetString2(1645892) + selectColumns + Resources2.ResourceLookup.GetString2(1646448) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1646886) + groupColumns;
                            }
                            else
                            {
                                priceQuery = PriceTypeWhereToSql(PriceType.CostAverage);
                            }
                            break;
                        case 7:
                            if (togetherPriceAndCostValue)
                            {
                                priceQuery = Resources2.ResourceLookup.GetString2(1647154) + selectColumns + Resources2.ResourceLookup.GetString2(1647710) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1648148) + groupColumns;
                            }
                            else
                            {
                                priceQuery = PriceTypeWhereToSql(PriceType.LastPurchasePrice);
                            }
                            break;
                        // Cases 8 and 9 build the same price query and differ only in costQuery.
                        case 8:
                            priceQuery = Resources2.ResourceLookup.GetString2(1648418) + selectColumns + Resources2.ResourceLookup.GetString2(1640926) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1648718) + groupColumns;
                            costQuery = Resources2.ResourceLookup.GetString2(1648942);
                            flag = true;
                            break;
                        case 9:
                            priceQuery = Resources2.ResourceLookup.GetString2(1648418) + selectColumns + Resources2.ResourceLookup.GetString2(1640926) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1648718) + groupColumns;
                            costQuery = Resources2.ResourceLookup.GetString2(1648966);
                            flag = true;
                            break;
                        case 10:
                            if (togetherPriceAndCostValue)
                            {
                                priceQuery = Resources2.ResourceLookup.GetString2(1648990) + selectColumns + Resources2.ResourceLookup.GetString2(1649546) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1649984) + groupColumns;
                            }
                            else
                            {
                                priceQuery = PriceTypeWhereToSql(PriceType.CostByDate);
                            }
                            break;
                        case 11:
                            if (togetherPriceAndCostValue)
                            {
                                priceQuery = Resources2.ResourceLookup.GetString2(1650252) + selectColumns + Resources2.ResourceLookup.GetString2(1650808) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1651246) + groupColumns;
                            }
                            else
                            {
                                priceQuery = PriceTypeWhereToSql(PriceType.FIFO);
                            }
                            break;
                        // Uses its own head but the same tail as case 0.
                        default:
                            priceQuery = Resources2.ResourceLookup.GetString2(1651514) + selectColumns + Resources2.ResourceLookup.GetString2(1640926) + endDate.ToString() + priceFilter + Resources2.ResourceLookup.GetString2(1641186) + groupColumns;
                            break;
                    }
                    // The balance rows loaded here are filtered per material key later, to choose
                    // which rows get follow-up commands.
                    string text = Resources2.ResourceLookup.GetString2(1651940) + endDate.ToString() + priceFilter.Replace(Resources2.ResourceLookup.GetString2(1652762), Resources2.ResourceLookup.GetString2(36930)) + Resources2.ResourceLookup.GetString2(1652778);
                    DataView dataView = new DataView(Functions.GetTable(text, DataAccessingType.Rationed));
                    int sequence = 1;
                    // The progress maximum is taken from this table's row count. The value moves
                    // by one for each row processed across all materials.
                    DataTable priceTable = Functions.GetTable(priceQuery, DataAccessingType.Rationed);
                    DataView priceView = new DataView(priceTable);
                    // The translated term is inserted into the header and every detail command.
                    string postedTerm = Translator.Term(Resources2.ResourceLookup.GetString2(1308286));
                    double middleCount = 0.0;
                    double largeCount = 0.0;
                    double smallPrice = 0.0;
                    double middlePrice = 0.0;
                    double largePrice = 0.0;
                    double middleRatio = 0.0;
                    double largeRatio = 0.0;
                    double quantity = 0.0;
                    string materialKey = "";
                    // The bar is reset and shown even when the price table is empty. In that case
                    // Maximum is left unchanged and AdvanceProgress3 is not called here.
                    financeCycle.TGS.Value = 0;
                    financeCycle.TGS.Visible = true;
                    if (priceTable.Rows.Count > 0)
                    {
                        financeCycle.TGS.Maximum = priceTable.Rows.Count;
                        AdvanceProgress3();
                    }
                    // sequence starts at 1 and rises by one per material row, whether or not that
                    // material had any stock rows.
                    foreach (DataRow dataRow in materials.Rows)
                    {
                        batchId = Guid.NewGuid().ToString();
                        // The account value is embedded in quotes only when it is longer than five
                        // characters. Otherwise a fixed alternative text takes its place.
                        ExecuteCommand(Resources2.ResourceLookup.GetString2(1652944) + batchId + Resources2.ResourceLookup.GetString2(3056) + whStore + Resources2.ResourceLookup.GetString2(3056) + dataRow[0].ToString() + Resources2.ResourceLookup.GetString2(4984) + endDate.ToString() + Resources2.ResourceLookup.GetString2(5004) + Functions.TodayValue().ToString() + Resources2.ResourceLookup.GetString2(5020) + currency + Resources2.ResourceLookup.GetString2(4984) + sequence.ToString() + Resources2.ResourceLookup.GetString2(5004) + currencyRate.ToString() + Resources2.ResourceLookup.GetString2(5004) + (Strings.Len(financeCycle.SrhInvAccount.Value) > 5 ? Resources2.ResourceLookup.GetString2(1378) + financeCycle.SrhInvAccount.Value + Resources2.ResourceLookup.GetString2(1378) : Resources2.ResourceLookup.GetString2(4992)) + Resources2.ResourceLookup.GetString2(5010) + postedTerm + Resources2.ResourceLookup.GetString2(2094));
                        // Narrows the price view to the current material. ToTable copies the
                        // matching rows, so this material's loop works on a snapshot.
                        priceView.RowFilter = Resources2.ResourceLookup.GetString2(764248) + dataRow[0].ToString() + Resources2.ResourceLookup.GetString2(1378);
                        DataTable materialRows = priceView.ToTable();
                        for (int rowNumber = 0; rowNumber < materialRows.Rows.Count; rowNumber++)
                        {
                            DataRow priceRow = materialRows.Rows[rowNumber];
                            materialKey = priceRow[Resources2.ResourceLookup.GetString2(6330)].ToString();
                            quantity = Functions.CNumber(priceRow[Resources2.ResourceLookup.GetString2(22378)]);
                            // These variables live outside the loop, so they are reset for each
                            // row. A previous row's counts or prices must not produce or price an
                            // extra insert.
                            middleCount = 0.0;
                            largeCount = 0.0;
                            smallPrice = 0.0;
                            middlePrice = 0.0;
                            largePrice = 0.0;
                            largeRatio = Functions.CNumber(priceRow[Resources2.ResourceLookup.GetString2(180900)]);
                            middleRatio = Functions.CNumber(priceRow[Resources2.ResourceLookup.GetString2(180686)]);
                            // A ratio of zero or less, or a quantity below the ratio, skips this
                            // part. Example: quantity 27 with largeRatio 12 gives largeCount (27 -
                            // 3) / 12 = 2 and leaves quantity 3.
                            if (largeRatio > 0.0 && quantity >= largeRatio)
                            {
                                largeCount = (quantity - quantity % largeRatio) / largeRatio;
                                quantity %= largeRatio;
                                // With flag set, the stored price is per single unit, so it is
                                // multiplied by the ratio to price one large part. Example: a unit
                                // price of 4 with ratio 12 gives 48.
                                if (flag)
                                {
                                    if (Strings.Len(costQuery) > 3)
                                    {
                                        // Runs one extra query per part that is present, so up to
                                        // three per stock row.
                                        largePrice = Functions.GetNumber(Resources2.ResourceLookup.GetString2(6482) + costQuery + Resources2.ResourceLookup.GetString2(663884) + materialKey + Resources2.ResourceLookup.GetString2(2094), DataAccessingType.Rationed) * largeRatio;
                                    }
                                    else
                                    {
                                        largePrice = Functions.CNumber(priceRow[Resources2.ResourceLookup.GetString2(90522)]) * largeRatio;
                                    }
                                }
                                else
                                {
                                    // Without flag, the row's own large-part price column is used
                                    // unchanged.
                                    largePrice = Functions.CNumber(priceRow[Resources2.ResourceLookup.GetString2(1653196)]);
                                }
                            }
                            // Works on what is left after the large split. Continuing the example,
                            // a remainder of 3 with middleRatio 5 leaves middleCount 0, so the 3
                            // units fall through to the single part.
                            if (middleRatio > 0.0 && quantity >= middleRatio)
                            {
                                middleCount = (quantity - quantity % middleRatio) / middleRatio;
                                quantity %= middleRatio;
                                if (flag)
                                {
                                    if (Strings.Len(costQuery) > 3)
                                    {
                                        middlePrice = Functions.GetNumber(Resources2.ResourceLookup.GetString2(6482) + costQuery + Resources2.ResourceLookup.GetString2(663884) + materialKey + Resources2.ResourceLookup.GetString2(2094), DataAccessingType.Rationed) * middleRatio;
                                    }
                                    else
                                    {
                                        middlePrice = Functions.CNumber(priceRow[Resources2.ResourceLookup.GetString2(90522)]) * middleRatio;
                                    }
                                }
                                else
                                {
                                    middlePrice = Functions.CNumber(priceRow[Resources2.ResourceLookup.GetString2(1653212)]);
                                }
                            }
                            // Whatever remains after both splits is priced as single units. No
                            // ratio is applied on either path.
                            if (quantity > 0.0)
                            {
                                if (flag)
                                {
                                    if (Strings.Len(costQuery) > 3)
                                    {
                                        smallPrice = Functions.GetNumber(Resources2.ResourceLookup.GetString2(6482) + costQuery + Resources2.ResourceLookup.GetString2(663884) + materialKey + Resources2.ResourceLookup.GetString2(2094), DataAccessingType.Rationed);
                                    }
                                    else
                                    {
                                        smallPrice = Functions.CNumber(priceRow[Resources2.ResourceLookup.GetString2(90522)]);
                                    }
                                }
                                else
                                {
                                    smallPrice = Functions.CNumber(priceRow[Resources2.ResourceLookup.GetString2(1653228)]);
                                }
                            }
                            // These two lists are built in step, each item with the same leading
                            // separator. The column names in expression then line up with the
                            // values in expression2.
                            string expression = "";
                            string expression2 = "";
                            foreach (ThreeStringsValues field in propertiesAndFields)
                            {
                                // Empty values are left out of both lists, so each insert names
                                // only the columns that have data.
                                if (!Functions.NoText(priceRow[field.Value2]))
                                {
                                    expression = expression + Resources2.ResourceLookup.GetString2(5004) + field.Value3;
                                    if (priceRow[field.Value2] is DateTime)
                                    {
                                        // Dates are converted with GetDateValue, and numbers are
                                        // formatted with a fixed format string.
                                        expression2 = expression2 + Resources2.ResourceLookup.GetString2(5004) + Functions.GetDateValue((DateTime)priceRow[field.Value2]);
                                    }
                                    else if (Functions.IsNumber(priceRow[field.Value2]))
                                    {
                                        expression2 = expression2 + Resources2.ResourceLookup.GetString2(5004) + Functions.CNumber(priceRow[field.Value2]).ToString(Resources2.ResourceLookup.GetString2(31042));
                                    }
                                    else
                                    {
                                        // Text values are wrapped in quote strings, with embedded
                                        // single quotes doubled so the value stays inside its
                                        // literal.
                                        expression2 = expression2 + Resources2.ResourceLookup.GetString2(5020) + Functions.CString(priceRow[field.Value2]).Replace("'", "''") + Resources2.ResourceLookup.GetString2(1378);
                                    }
                                }
                            }
                            if (largeCount > 0.0)
                            {
                                // The total written is count times part price. With flag set in
                                // the example above, 2 parts at 48 give 96.
                                ExecuteCommand(Resources2.ResourceLookup.GetString2(1653244) + expression + Resources2.ResourceLookup.GetString2(1653406) + materialKey + Resources2.ResourceLookup.GetString2(3056) + batchId + Resources2.ResourceLookup.GetString2(4984) + largeCount.ToString() + Resources2.ResourceLookup.GetString2(1653432) + (largeCount * largePrice).ToString() + Resources2.ResourceLookup.GetString2(5010) + postedTerm + Resources2.ResourceLookup.GetString2(1378) + expression2 + Resources2.ResourceLookup.GetString2(8254));
                                // The cast drops any fraction. Because the single and middle
                                // inserts run after this one, remainingCount ends up as the count
                                // of the last part actually written.
                                remainingCount = (int)largeCount;
                            }
                            if (middleCount > 0.0)
                            {
                                ExecuteCommand(Resources2.ResourceLookup.GetString2(1653244) + expression + Resources2.ResourceLookup.GetString2(1653406) + materialKey + Resources2.ResourceLookup.GetString2(3056) + batchId + Resources2.ResourceLookup.GetString2(4984) + middleCount.ToString() + Resources2.ResourceLookup.GetString2(1653442) + (middleCount * middlePrice).ToString() + Resources2.ResourceLookup.GetString2(5010) + postedTerm + Resources2.ResourceLookup.GetString2(1378) + expression2 + Resources2.ResourceLookup.GetString2(8254));
                                remainingCount = (int)middleCount;
                            }
                            if (quantity > 0.0)
                            {
                                ExecuteCommand(Resources2.ResourceLookup.GetString2(1653244) + expression + Resources2.ResourceLookup.GetString2(1653406) + materialKey + Resources2.ResourceLookup.GetString2(3056) + batchId + Resources2.ResourceLookup.GetString2(4984) + quantity.ToString() + Resources2.ResourceLookup.GetString2(1653452) + (quantity * smallPrice).ToString() + Resources2.ResourceLookup.GetString2(5010) + postedTerm + Resources2.ResourceLookup.GetString2(1378) + expression2 + Resources2.ResourceLookup.GetString2(8254));
                                remainingCount = (int)quantity;
                            }
                            // After the splits, quantity holds only the remainder. The sum is
                            // positive only if at least one detail insert ran above.
                            if (quantity + middleCount + largeCount > 0.0)
                            {
                                dataView.RowFilter = Resources2.ResourceLookup.GetString2(1103526) + materialKey + Resources2.ResourceLookup.GetString2(1378);
                                DataTable balanceRows = dataView.ToTable();
                                rowIndex = 0;
                                // Fetched once per stock row and reused for each follow-up command
                                // in the loop below.
                                openingKey = ExecuteScalarText(Resources2.ResourceLookup.GetString2(1653462) + materialKey + Resources2.ResourceLookup.GetString2(2094));
                                // Stops at whichever comes first, remainingCount or the number of
                                // matching balance rows. Example: a count of 3 with 2 matching
                                // rows sends 2 commands.
                                while (remainingCount > 0 && rowIndex < balanceRows.Rows.Count)
                                {
                                    ExecuteCommand(Resources2.ResourceLookup.GetString2(449018) + openingKey + Resources2.ResourceLookup.GetString2(4972) + Functions.CString(balanceRows.Rows[rowIndex][Resources2.ResourceLookup.GetString2(939442)]) + Resources2.ResourceLookup.GetString2(2094));
                                    remainingCount--;
                                    rowIndex++;
                                }
                            }
                            // Refresh and the 10 ms pause run for every stock row. For example,
                            // 1000 rows add about 10 seconds of sleep.
                            ObdavoProgressBar progressBar = financeCycle.TGS;
                            progressBar.Value = progressBar.Value + 1;
                            financeCycle.Refresh();
                            Thread.Sleep(10);
                        }
                        sequence++;
                    }
                }
            }
            // Runs whether or not any work was done, so the bar ends visible and AdvanceProgress3
            // is called on every path.
            financeCycle.TGS.Visible = true;
            AdvanceProgress3();
        }

        /// <summary>
        /// Maps the chosen price option text to a case number from 0 to 11. The match is exact and
        /// case-sensitive with the default comparer. A null choice, or any text not in the table,
        /// gives -1.
        /// </summary>
        private static int SwitchBalanceStockPriceType(string priceChoice)
        {
            // Checked first because TryGetValue throws on a null key.
            if (priceChoice == null)
            {
                return -1;
            }
            // The table is rebuilt on each call. Add throws if two looked-up keys are equal, so
            // the twelve strings must be distinct.
            var priceTypes = new Dictionary<string, int>(12);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(61854), 0);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(181390), 1);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(181062), 2);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(181532), 3);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(181572), 4);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(181256), 5);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(191494), 6);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(191072), 7);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(217860), 8);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(217896), 9);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(385880), 10);
            priceTypes.Add(Resources2.ResourceLookup.GetString2(385918), 11);
            int index;
            return priceTypes.TryGetValue(priceChoice, out index) ? index : -1;
        }
    }
}
