/*
 * Turns the current record of a SqlDataReader into one new row of a ReportGrid for the
 * ProfitabilityOfSalesXtr report. It first settles a unit level and a unit factor from the
 * DataCombo selection and the record's own columns. It then scales quantities and per-unit values
 * by that factor and derives differences, a ratio, profit and priced amounts, before copying the
 * remaining columns across. Each call adds to the class fields totalQuantity and totalProfit, and
 * reads hasFilterSelection and HasExtraFields. The reader must already be positioned on a record
 * when this runs.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.ViewData.ObdavoReportView;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfSalesXtr : FinalReport
    {
        private void FillProfitabilityRow(SqlDataReader reader, ReportGrid grid)
        {
            // The row is added before any value is read, so an exception further down leaves a
            // partly filled row in the grid.
            var row = grid.Rows.Add();
            double unitDifference = 0;
            double valueDifference = 0;
            var rowKey = Functions.CString(reader[StringTable.StringTable.GetString2(6330)]);
            row.Key = rowKey;

            // The combo index is the requested unit level and is stepped down when the record
            // lacks the columns for it. For example, a request for 3 becomes 2 when the first
            // checked column is empty, and stays 2 when the second is not. A SelectedIndex of -1
            // passes none of the tests below, so the base columns are read with a factor of 1.
            int unitLevel = DataCombo.SelectedIndex;
            double unitFactor = 1;

            if (unitLevel > 2)
            {
                if (Functions.NoText(reader[StringTable.StringTable.GetString2(180828)])) unitLevel--;
            }

            if (unitLevel > 1)
            {
                if (Functions.NoText(reader[StringTable.StringTable.GetString2(180614)])) unitLevel--;
            }

            // Level 0 means the record supplies its own level. Any value the record gives that is
            // 1 or less keeps the base columns.
            if (unitLevel == 0)
            {
                unitLevel = (int)Functions.CNumber(reader[StringTable.StringTable.GetString2(224200)]);
            }

            // Level-specific columns are looked up by appending the formatted level to a base
            // column name. The same scheme is used for the name, price and unit columns further
            // down.
            if (unitLevel > 1)
            {
                unitFactor = Functions.CNumber(reader[StringTable.StringTable.GetString2(223794) + unitLevel.ToString(StringTable.StringTable.GetString2(10162))]);
            }

            // A zero factor would zero the values below and make the divisions by unitFactor fail,
            // so it falls back to 1.
            if (unitFactor == 0) unitFactor = 1;

            if (unitLevel > 1) row.Cells[StringTable.StringTable.GetString2(26258)].Value = reader[StringTable.StringTable.GetString2(26258) + unitLevel.ToString(StringTable.StringTable.GetString2(10162))];
            else row.Cells[StringTable.StringTable.GetString2(26258)].Value = reader[StringTable.StringTable.GetString2(26258)];

            // Each per-unit value comes from Functions.Ratio of a value column and its quantity
            // column. It is then multiplied up to the chosen unit, while the quantities below are
            // divided by the same factor.
            double costValue = Functions.Ratio(Functions.CNumber(reader[StringTable.StringTable.GetString2(561252)]), Functions.CNumber(reader[StringTable.StringTable.GetString2(381158)])) * unitFactor;
            double saleValue = Functions.Ratio(Functions.CNumber(reader[StringTable.StringTable.GetString2(561276)]), Functions.CNumber(reader[StringTable.StringTable.GetString2(381172)])) * unitFactor;
            // Profit is forced to 0 whenever there is no positive sale value.
            double profit = saleValue > 0 ? saleValue - costValue : 0;

            row.Cells[StringTable.StringTable.GetString2(560554)].Value = DivideByUnit(reader[StringTable.StringTable.GetString2(381158)], unitFactor);
            row.Cells[StringTable.StringTable.GetString2(560584)].Value = FormatAmount(costValue);
            row.Cells[StringTable.StringTable.GetString2(235154)].Value = ToRatio(reader[StringTable.StringTable.GetString2(561252)]);
            row.Cells[StringTable.StringTable.GetString2(560612)].Value = DivideByUnit(reader[StringTable.StringTable.GetString2(381172)], unitFactor);
            row.Cells[StringTable.StringTable.GetString2(381828)].Value = reader[StringTable.StringTable.GetString2(381828)];
            row.Cells[StringTable.StringTable.GetString2(381860)].Value = reader[StringTable.StringTable.GetString2(381860)];
            row.Cells[StringTable.StringTable.GetString2(381894)].Value = Functions.CNumber(reader[StringTable.StringTable.GetString2(381828)]) - Functions.CNumber(reader[StringTable.StringTable.GetString2(381860)]);

            // The running totals are class fields that grow with every row. They read back the
            // values just stored in the cells, not the raw reader values.
            totalQuantity += Functions.CNumber(row.Cells[StringTable.StringTable.GetString2(560554)].Value);
            totalProfit += Functions.CNumber(row.Cells[StringTable.StringTable.GetString2(560612)].Value);

            row.Cells[StringTable.StringTable.GetString2(560644)].Value = FormatAmount(saleValue);
            row.Cells[StringTable.StringTable.GetString2(235212)].Value = ToRatio(reader[StringTable.StringTable.GetString2(561276)]);

            // Both quantities are expressed in the chosen unit before subtracting. With a factor
            // of 12 and quantities of 120 and 48, the result is 10 − 4 = 6.
            unitDifference = Functions.CNumber(reader[StringTable.StringTable.GetString2(381158)]) / unitFactor - Functions.CNumber(reader[StringTable.StringTable.GetString2(381172)]) / unitFactor;
            row.Cells[StringTable.StringTable.GetString2(560684)].Value = unitDifference.ToString(DatabaseProperties.QuantityFormat);

            valueDifference = EnCoding.Val(row.Cells[StringTable.StringTable.GetString2(235154)].Value) - EnCoding.Val(row.Cells[StringTable.StringTable.GetString2(235212)].Value);
            row.Cells[StringTable.StringTable.GetString2(560804)].Value = FormatAmount(valueDifference);

            var ratioCell = row.Cells[StringTable.StringTable.GetString2(560718)];
            // The ratio divides the value difference by the unit difference computed just above.
            double ratio = Functions.Ratio(valueDifference, unitDifference);
            ratioCell.Value = ToRatio(ratio.ToString(DatabaseProperties.ValuesFormat));

            if (hasFilterSelection)
            {
                costValue = Functions.CNumber(reader[StringTable.StringTable.GetString2(561302)]);
                profit = saleValue > 0 ? saleValue - costValue : 0;
            }

            row.Cells[StringTable.StringTable.GetString2(235318)].Value = FormatAmount(profit);
            // These totals multiply the per-unit cost or profit by Functions.Ratio of the second
            // quantity column and unitFactor.
            row.Cells[StringTable.StringTable.GetString2(560858)].Value = FormatAmount(costValue * Functions.Ratio(reader[StringTable.StringTable.GetString2(381172)], unitFactor));
            row.Cells[StringTable.StringTable.GetString2(420928)].Value = FormatAmount(profit * Functions.Ratio(reader[StringTable.StringTable.GetString2(381172)], unitFactor));
            // The percentage multiplies profit and cost by the same quantity before taking their
            // Ratio and scaling by 100.
            row.Cells[StringTable.StringTable.GetString2(560882)].Value = FormatAmount(Functions.Ratio(profit * Functions.CNumber(reader[StringTable.StringTable.GetString2(381172)]), costValue * Functions.CNumber(reader[StringTable.StringTable.GetString2(381172)])) * 100);

            // The four price blocks run only for a positive unit difference. Otherwise their cells
            // keep whatever the new row was created with.
            if (unitDifference > 0)
            {
                double price = 0;
                double amount = 0;

                // A level-specific price of 0 falls back to the base price divided by the factor.
                // For example, a base price of 60 with a factor of 12 gives 5, and with a unit
                // difference of 6 the amount is 30.
                if (unitLevel > 1)
                {
                    price = Functions.CNumber(reader[StringTable.StringTable.GetString2(61854) + unitLevel.ToString(StringTable.StringTable.GetString2(10162))]);
                    if (price == 0) price = Functions.CNumber(reader[StringTable.StringTable.GetString2(61854)]) / unitFactor;
                }
                else price = Functions.CNumber(reader[StringTable.StringTable.GetString2(61854)]);

                row.Cells[StringTable.StringTable.GetString2(61854)].Value = RoundAmount(price, 1);
                amount = price * unitDifference;
                row.Cells[StringTable.StringTable.GetString2(560070)].Value = RoundAmount(amount, 1);
                // This second amount cell holds the priced amount minus valueDifference. The same
                // pattern repeats for each of the four price columns.
                row.Cells[StringTable.StringTable.GetString2(560128)].Value = RoundAmount(amount - valueDifference, 1);

                // Same lookup and fallback as the first price block, applied to the next price
                // column.
                if (unitLevel > 1)
                {
                    price = Functions.CNumber(reader[StringTable.StringTable.GetString2(181390) + unitLevel.ToString(StringTable.StringTable.GetString2(10162))]);
                    if (price == 0) price = Functions.CNumber(reader[StringTable.StringTable.GetString2(181390)]) / unitFactor;
                }
                else price = Functions.CNumber(reader[StringTable.StringTable.GetString2(181390)]);

                row.Cells[StringTable.StringTable.GetString2(181390)].Value = RoundAmount(price, 1);
                amount = price * unitDifference;
                row.Cells[StringTable.StringTable.GetString2(560188)].Value = RoundAmount(amount, 1);
                row.Cells[StringTable.StringTable.GetString2(560246)].Value = RoundAmount(amount - valueDifference, 1);

                // Same lookup and fallback, applied to the third price column.
                if (unitLevel > 1)
                {
                    price = Functions.CNumber(reader[StringTable.StringTable.GetString2(181256) + unitLevel.ToString(StringTable.StringTable.GetString2(10162))]);
                    if (price == 0) price = Functions.CNumber(reader[StringTable.StringTable.GetString2(181256)]) / unitFactor;
                }
                else price = Functions.CNumber(reader[StringTable.StringTable.GetString2(181256)]);

                row.Cells[StringTable.StringTable.GetString2(181256)].Value = RoundAmount(price, 1);
                amount = price * unitDifference;
                row.Cells[StringTable.StringTable.GetString2(560306)].Value = RoundAmount(amount, 1);
                row.Cells[StringTable.StringTable.GetString2(560368)].Value = RoundAmount(amount - valueDifference, 1);

                // Same lookup and fallback, applied to the fourth price column.
                if (unitLevel > 1)
                {
                    price = Functions.CNumber(reader[StringTable.StringTable.GetString2(181062) + unitLevel.ToString(StringTable.StringTable.GetString2(10162))]);
                    if (price == 0) price = Functions.CNumber(reader[StringTable.StringTable.GetString2(181062)]) / unitFactor;
                }
                else price = Functions.CNumber(reader[StringTable.StringTable.GetString2(181062)]);

                row.Cells[StringTable.StringTable.GetString2(181062)].Value = RoundAmount(price, 1);
                amount = price * unitDifference;
                row.Cells[StringTable.StringTable.GetString2(560432)].Value = RoundAmount(amount, 1);
                row.Cells[StringTable.StringTable.GetString2(560492)].Value = RoundAmount(amount - valueDifference, 1);
            }

            row.Cells[StringTable.StringTable.GetString2(560750)].Value = RoundAmount(Functions.CNumber(row.Cells[StringTable.StringTable.GetString2(560684)].Value) * Functions.CNumber(row.Cells[StringTable.StringTable.GetString2(560584)].Value), 1);

            row.Cells[StringTable.StringTable.GetString2(25644)].Value = reader[StringTable.StringTable.GetString2(25644)];
            // For these cells the grid column name differs from the reader column it copies,
            // unlike the direct copies that follow.
            row.Cells[StringTable.StringTable.GetString2(49400)].Value = reader[StringTable.StringTable.GetString2(49420)];
            row.Cells[StringTable.StringTable.GetString2(49440)].Value = reader[StringTable.StringTable.GetString2(46156)];

            if (unitLevel > 1) row.Cells[StringTable.StringTable.GetString2(146286)].Value = reader[StringTable.StringTable.GetString2(146286) + unitLevel.ToString(StringTable.StringTable.GetString2(10162))];
            else row.Cells[StringTable.StringTable.GetString2(146286)].Value = reader[StringTable.StringTable.GetString2(146286)];

            row.Cells[StringTable.StringTable.GetString2(90058)].Value = reader[StringTable.StringTable.GetString2(414852)];
            row.Cells[StringTable.StringTable.GetString2(380986)].Value = reader[StringTable.StringTable.GetString2(561328)];
            row.Cells[StringTable.StringTable.GetString2(45230)].Value = reader[StringTable.StringTable.GetString2(45230)];
            row.Cells[StringTable.StringTable.GetString2(145942)].Value = reader[StringTable.StringTable.GetString2(145942)];
            row.Cells[StringTable.StringTable.GetString2(284868)].Value = reader[StringTable.StringTable.GetString2(284868)];
            row.Cells[StringTable.StringTable.GetString2(302802)].Value = reader[StringTable.StringTable.GetString2(302802)];
            row.Cells[StringTable.StringTable.GetString2(302734)].Value = reader[StringTable.StringTable.GetString2(302734)];
            row.Cells[StringTable.StringTable.GetString2(182958)].Value = reader[StringTable.StringTable.GetString2(182958)];
            row.Cells[StringTable.StringTable.GetString2(302870)].Value = reader[StringTable.StringTable.GetString2(302870)];
            row.Cells[StringTable.StringTable.GetString2(302974)].Value = reader[StringTable.StringTable.GetString2(302974)];
            row.Cells[StringTable.StringTable.GetString2(302924)].Value = reader[StringTable.StringTable.GetString2(302924)];
            row.Cells[StringTable.StringTable.GetString2(11760)].Value = reader[StringTable.StringTable.GetString2(11760)];
            row.Cells[StringTable.StringTable.GetString2(30010)].Value = reader[StringTable.StringTable.GetString2(30010)];
            row.Cells[StringTable.StringTable.GetString2(30060)].Value = reader[StringTable.StringTable.GetString2(30060)];
            row.Cells[StringTable.StringTable.GetString2(30110)].Value = reader[StringTable.StringTable.GetString2(30110)];
            row.Cells[StringTable.StringTable.GetString2(30160)].Value = reader[StringTable.StringTable.GetString2(30160)];
            row.Cells[StringTable.StringTable.GetString2(31742)].Value = reader[StringTable.StringTable.GetString2(31742)];
            row.Cells[StringTable.StringTable.GetString2(381188)].Value = reader[StringTable.StringTable.GetString2(381188)];
            row.Cells[StringTable.StringTable.GetString2(381220)].Value = reader[StringTable.StringTable.GetString2(381220)];

            // The extra fields are filled only after every fixed cell above has been set.
            if (HasExtraFields) FillRowFromReader(row, reader);
        }
    }
}
