using System.Data;
using System.Drawing;
using Dalratra.Classes;
namespace Dalratra.Forms.Reports {
    public partial class DailyActivity : Dalratra.Forms.Inherits.FinalReport {
        private Double7Values ComputeActivityTotals(string caption, DataTable table, Color rowColor, int factor, DataRow sourceRow, bool includeDetails, string groupKey) {
            if (table.Rows.Count < 1) { return new Double7Values(0, 0, 0, 0, 0, 0); }
            if (isDetailsEnabled) { factor = 1; }
            int multiplier = hasCount ? Functions.CInt(table.Rows[0][StringTable.StringTable.GetString2(24814)]) * selectedCount : 1;
            double sumAmount = 0, sumTotalGross = 0, sumColumn1 = 0, sumColumn2 = 0;
            double sumDeduction = 0, sumColumn3 = 0, amount = 0;
            if (isExportEnabled) { factor = 1; }
            TenTec.Windows.iGridLib.iGRow gridRow = null;
            for (int rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++) {
                DataRow dataRow = table.Rows[rowIndex];
                sumTotalGross = sumTotalGross + Functions.CNumber(dataRow[StringTable.StringTable.GetString2(1304204)]);
                if (showSubtotals) {
                    if (languageIndex == 0) savedLanguageIndex = (byte)Functions.CNumber(dataRow[StringTable.StringTable.GetString2(26258)]);
                    else if (languageIndex > 2)
                    {
                        if (Functions.CNumber(dataRow[StringTable.StringTable.GetString2(180900)]) > 0)
                            savedLanguageIndex = 3;
                        else
                        {
                            if (Functions.CNumber(dataRow[StringTable.StringTable.GetString2(180686)]) > 0) savedLanguageIndex = 2;
                            else savedLanguageIndex = 1;
                        }
                    }
                    else if (languageIndex > 1)
                    {
                        if (Functions.CNumber(dataRow[StringTable.StringTable.GetString2(180686)]) > 0) savedLanguageIndex = 2;
                        else savedLanguageIndex = 1;
                    }
                    gridRow = ReportGrid.Details.Rows.Add();
                    SlotHolderBB.Apply(gridRow, 1, SlotHolderBB.Slot07);
                    SlotHolderAC.Apply(gridRow, rowColor, SlotHolderAC.Slot03);
                    gridRow.Cells[StringTable.StringTable.GetString2(284868)].Value = dataRow[StringTable.StringTable.GetString2(299324)];
                    gridRow.Cells[StringTable.StringTable.GetString2(284896)].Value = dataRow[StringTable.StringTable.GetString2(284896)];
                    gridRow.Cells[StringTable.StringTable.GetString2(25644)].Value = dataRow[StringTable.StringTable.GetString2(25644)];
                    gridRow.Cells[StringTable.StringTable.GetString2(49400)].Value = dataRow[StringTable.StringTable.GetString2(427792)];
                    gridRow.Cells[StringTable.StringTable.GetString2(29954)].Value = dataRow[StringTable.StringTable.GetString2(29954)];
                    gridRow.Cells[StringTable.StringTable.GetString2(49440)].Value = dataRow[StringTable.StringTable.GetString2(49440)];
                    gridRow.Cells[StringTable.StringTable.GetString2(381056)].Value = dataRow[StringTable.StringTable.GetString2(381056)];
                    gridRow.Cells[StringTable.StringTable.GetString2(173546)].Value = dataRow[StringTable.StringTable.GetString2(173546)];
                    gridRow.Cells[StringTable.StringTable.GetString2(173422)].Value = dataRow[StringTable.StringTable.GetString2(173422)];
                    gridRow.Cells[StringTable.StringTable.GetString2(61930)].Value = dataRow[StringTable.StringTable.GetString2(61930)];
                    gridRow.Cells[StringTable.StringTable.GetString2(21970)].Value = dataRow[StringTable.StringTable.GetString2(284652)];
                    gridRow.Cells[StringTable.StringTable.GetString2(22000)].Value = dataRow[StringTable.StringTable.GetString2(284804)];
                    if (sourceRow != null) {
                        CommandHolder.Apply(gridRow, sourceRow[StringTable.StringTable.GetString2(6330)].ToString(), CommandHolder.Key);
                        gridRow.Cells[StringTable.StringTable.GetString2(25270)].Value = sourceRow[StringTable.StringTable.GetString2(25270)];
                        gridRow.Cells[StringTable.StringTable.GetString2(31484)].Value = sourceRow[StringTable.StringTable.GetString2(31484)];
                        gridRow.Cells[StringTable.StringTable.GetString2(1283248)].Value = sourceRow[StringTable.StringTable.GetString2(1283248)];
                        gridRow.Cells[StringTable.StringTable.GetString2(420664)].Value = ValuePairs[sourceRow[StringTable.StringTable.GetString2(32882)].ToString()];
                        gridRow.Cells[StringTable.StringTable.GetString2(31606)].Value = sourceRow[StringTable.StringTable.GetString2(31634)];
                        gridRow.Cells[StringTable.StringTable.GetString2(12554)].Value = sourceRow[StringTable.StringTable.GetString2(12554)];
                        gridRow.Cells[StringTable.StringTable.GetString2(30860)].Value = sourceRow[StringTable.StringTable.GetString2(12672)];
                        gridRow.Cells[StringTable.StringTable.GetString2(12572)].Value = sourceRow[StringTable.StringTable.GetString2(12572)];
                        gridRow.Cells[StringTable.StringTable.GetString2(12598)].Value = sourceRow[StringTable.StringTable.GetString2(12598)];
                        gridRow.Cells[StringTable.StringTable.GetString2(420588)].Value = sourceRow[StringTable.StringTable.GetString2(420588)];
                        gridRow.Cells[StringTable.StringTable.GetString2(33522)].Value = sourceRow[StringTable.StringTable.GetString2(145942)];
                        gridRow.Cells[StringTable.StringTable.GetString2(420694)].Value = sourceRow[StringTable.StringTable.GetString2(13206)];
                        gridRow.Cells[StringTable.StringTable.GetString2(32190)].Value = sourceRow[StringTable.StringTable.GetString2(32190)];
                        gridRow.Cells[StringTable.StringTable.GetString2(32044)].Value = sourceRow[StringTable.StringTable.GetString2(32044)];
                        gridRow.Cells[StringTable.StringTable.GetString2(163362)].Value = sourceRow[StringTable.StringTable.GetString2(163362)];
                        gridRow.Cells[StringTable.StringTable.GetString2(163216)].Value = sourceRow[StringTable.StringTable.GetString2(163216)];
                        gridRow.Cells[StringTable.StringTable.GetString2(301268)].Value = sourceRow[StringTable.StringTable.GetString2(542392)];
                        gridRow.Cells[StringTable.StringTable.GetString2(146304)].Value = sourceRow[StringTable.StringTable.GetString2(146304)];
                        gridRow.Cells[StringTable.StringTable.GetString2(146352)].Value = sourceRow[StringTable.StringTable.GetString2(146352)];
                        gridRow.Cells[StringTable.StringTable.GetString2(285020)].Value = sourceRow[StringTable.StringTable.GetString2(285020)];
                        gridRow.Cells[StringTable.StringTable.GetString2(285052)].Value = sourceRow[StringTable.StringTable.GetString2(285052)];
                        gridRow.Cells[StringTable.StringTable.GetString2(285084)].Value = sourceRow[StringTable.StringTable.GetString2(285084)];
                        gridRow.Cells[StringTable.StringTable.GetString2(285116)].Value = sourceRow[StringTable.StringTable.GetString2(285116)];
                        gridRow.Cells[StringTable.StringTable.GetString2(285148)].Value = sourceRow[StringTable.StringTable.GetString2(285148)];
                        gridRow.Cells[StringTable.StringTable.GetString2(1283462)].Value = sourceRow[StringTable.StringTable.GetString2(1283462)];
                        gridRow.Cells[StringTable.StringTable.GetString2(1283494)].Value = sourceRow[StringTable.StringTable.GetString2(1283494)];
                        gridRow.Cells[StringTable.StringTable.GetString2(1283526)].Value = sourceRow[StringTable.StringTable.GetString2(1283526)];
                        gridRow.Cells[StringTable.StringTable.GetString2(1283558)].Value = sourceRow[StringTable.StringTable.GetString2(1283558)];
                        if (hasExtraFields) FillRowFromDataRow(gridRow, sourceRow);
                    } else CommandHolder.Apply(gridRow, groupKey, CommandHolder.Key);
                    gridRow.Cells[StringTable.StringTable.GetString2(47912)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(299072)]) * multiplier;
                    gridRow.Cells[StringTable.StringTable.GetString2(284388)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(299094)]) * multiplier;
                    if (savedLanguageIndex > 2) {
                        priceFactor = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(180900)]);
                        gridRow.Cells[StringTable.StringTable.GetString2(146286)].Value = dataRow[StringTable.StringTable.GetString2(180858)];
                        gridRow.Cells[StringTable.StringTable.GetString2(26258)].Value = dataRow[StringTable.StringTable.GetString2(180828)];
                        if (hasCount) gridRow.Cells[StringTable.StringTable.GetString2(22378)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(22378)]) / priceFactor * factor * multiplier;
                        else gridRow.Cells[StringTable.StringTable.GetString2(22378)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(22378)]) / priceFactor * factor;
                    } else if (savedLanguageIndex > 1) {
                        priceFactor = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(180686)]);
                        gridRow.Cells[StringTable.StringTable.GetString2(146286)].Value = dataRow[StringTable.StringTable.GetString2(180644)];
                        gridRow.Cells[StringTable.StringTable.GetString2(26258)].Value = dataRow[StringTable.StringTable.GetString2(180614)];
                        if (hasCount) gridRow.Cells[StringTable.StringTable.GetString2(22378)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(22378)]) / priceFactor * factor * multiplier;
                        else gridRow.Cells[StringTable.StringTable.GetString2(22378)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(22378)]) / priceFactor * factor;
                    } else {
                        priceFactor = 1;
                        gridRow.Cells[StringTable.StringTable.GetString2(146286)].Value = dataRow[StringTable.StringTable.GetString2(146286)];
                        gridRow.Cells[StringTable.StringTable.GetString2(26258)].Value = dataRow[StringTable.StringTable.GetString2(434100)];
                        if (hasCount) gridRow.Cells[StringTable.StringTable.GetString2(22378)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(22378)]) * factor * multiplier;
                        else gridRow.Cells[StringTable.StringTable.GetString2(22378)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(22378)]) * factor;
                    }
                    gridRow.Cells[StringTable.StringTable.GetString2(27520)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(299360)]) * priceFactor;
                }
                if (showSubtotals) {
                    if (includeDetails) {
                        gridRow.Cells[StringTable.StringTable.GetString2(27558)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(767846)]) * priceFactor * multiplier;
                        gridRow.Cells[StringTable.StringTable.GetString2(284572)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(1304204)]) * factor * multiplier;
                        gridRow.Cells[StringTable.StringTable.GetString2(766482)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(1304240)]) * multiplier;
                    }
                }
                amount = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(434114)]) * factor * multiplier;
                if (showSubtotals) {
                    if (includeDetails) {
                        gridRow.Cells[StringTable.StringTable.GetString2(22416)].Value = amount;
                        gridRow.Cells[StringTable.StringTable.GetString2(79398)].Value = Functions.Ratio(amount, Functions.CNumber(dataRow[StringTable.StringTable.GetString2(22378)])) * priceFactor;
                    }
                }
                if (showSubtotals) {
                    if (includeDetails) {
                        gridRow.Cells[StringTable.StringTable.GetString2(978894)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(767908)]);
                        gridRow.Cells[StringTable.StringTable.GetString2(978960)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(767950)]);
                        gridRow.Cells[StringTable.StringTable.GetString2(1283208)].Value = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(767986)]);
                    }
                    sumDeduction = sumDeduction + Functions.CNumber(dataRow[StringTable.StringTable.GetString2(1304272)]);
                    sumColumn1 = sumColumn1 + Functions.CNumber(gridRow.Cells[StringTable.StringTable.GetString2(978894)].Value);
                    sumColumn2 = sumColumn2 + Functions.CNumber(gridRow.Cells[StringTable.StringTable.GetString2(978960)].Value);
                    sumColumn3 = sumColumn3 + Functions.CNumber(gridRow.Cells[StringTable.StringTable.GetString2(1283208)].Value);
                    if (sourceRow != null) gridRow.Cells[StringTable.StringTable.GetString2(502740)].Value = sourceRow[StringTable.StringTable.GetString2(66242)];
                    gridRow.Cells[StringTable.StringTable.GetString2(1283226)].Value = dataRow[StringTable.StringTable.GetString2(12624)];
                    gridRow.Cells[StringTable.StringTable.GetString2(31742)].Value = dataRow[StringTable.StringTable.GetString2(31742)];
                    gridRow.Cells[StringTable.StringTable.GetString2(190856)].Value = dataRow[StringTable.StringTable.GetString2(190856)];
                    gridRow.Cells[StringTable.StringTable.GetString2(190878)].Value = dataRow[StringTable.StringTable.GetString2(190878)];
                    gridRow.Cells[StringTable.StringTable.GetString2(90058)].Value = dataRow[StringTable.StringTable.GetString2(414852)];
                    gridRow.Cells[StringTable.StringTable.GetString2(380986)].Value = dataRow[StringTable.StringTable.GetString2(380986)];
                    gridRow.Cells[StringTable.StringTable.GetString2(45230)].Value = dataRow[StringTable.StringTable.GetString2(45230)];
                    gridRow.Cells[StringTable.StringTable.GetString2(11838)].Value = dataRow[StringTable.StringTable.GetString2(11838)];
                    gridRow.Cells[StringTable.StringTable.GetString2(30314)].Value = dataRow[StringTable.StringTable.GetString2(30314)];
                    gridRow.Cells[StringTable.StringTable.GetString2(30330)].Value = dataRow[StringTable.StringTable.GetString2(30330)];
                    gridRow.Cells[StringTable.StringTable.GetString2(30344)].Value = dataRow[StringTable.StringTable.GetString2(30344)];
                    gridRow.Cells[StringTable.StringTable.GetString2(61976)].Value = dataRow[StringTable.StringTable.GetString2(61976)];
                    gridRow.Cells[StringTable.StringTable.GetString2(62002)].Value = dataRow[StringTable.StringTable.GetString2(62002)];
                    gridRow.Cells[StringTable.StringTable.GetString2(62028)].Value = dataRow[StringTable.StringTable.GetString2(62028)];
                    gridRow.Cells[StringTable.StringTable.GetString2(62054)].Value = dataRow[StringTable.StringTable.GetString2(62054)];
                    gridRow.Cells[StringTable.StringTable.GetString2(62080)].Value = dataRow[StringTable.StringTable.GetString2(62080)];
                    gridRow.Cells[StringTable.StringTable.GetString2(30260)].Value = dataRow[StringTable.StringTable.GetString2(30260)];
                    gridRow.Cells[StringTable.StringTable.GetString2(30284)].Value = dataRow[StringTable.StringTable.GetString2(30284)];
                    gridRow.Cells[StringTable.StringTable.GetString2(1283312)].Value = dataRow[StringTable.StringTable.GetString2(285020)];
                    gridRow.Cells[StringTable.StringTable.GetString2(1283342)].Value = dataRow[StringTable.StringTable.GetString2(285052)];
                    gridRow.Cells[StringTable.StringTable.GetString2(1283372)].Value = dataRow[StringTable.StringTable.GetString2(285084)];
                    gridRow.Cells[StringTable.StringTable.GetString2(1283402)].Value = dataRow[StringTable.StringTable.GetString2(285116)];
                    gridRow.Cells[StringTable.StringTable.GetString2(1283432)].Value = dataRow[StringTable.StringTable.GetString2(285148)];
                    gridRow.Cells[StringTable.StringTable.GetString2(79798)].Value = dataRow[StringTable.StringTable.GetString2(79798)];
                    if (!Functions.NoText(dataRow[StringTable.StringTable.GetString2(36596)])) {
                        gridRow.Cells[StringTable.StringTable.GetString2(302870)].Value = dataRow[StringTable.StringTable.GetString2(302870)];
                        gridRow.Cells[StringTable.StringTable.GetString2(182958)].Value = dataRow[StringTable.StringTable.GetString2(182958)];
                        gridRow.Cells[StringTable.StringTable.GetString2(36596)].Value = dataRow[StringTable.StringTable.GetString2(768190)];
                    }
                    if (!Functions.NoText(dataRow[StringTable.StringTable.GetString2(36484)])) {
                        gridRow.Cells[StringTable.StringTable.GetString2(302924)].Value = dataRow[StringTable.StringTable.GetString2(302924)];
                        gridRow.Cells[StringTable.StringTable.GetString2(302974)].Value = dataRow[StringTable.StringTable.GetString2(302974)];
                        gridRow.Cells[StringTable.StringTable.GetString2(36484)].Value = dataRow[StringTable.StringTable.GetString2(768216)];
                    }
                    if (!Functions.NoText(dataRow[StringTable.StringTable.GetString2(30210)])) {
                        gridRow.Cells[StringTable.StringTable.GetString2(302734)].Value = dataRow[StringTable.StringTable.GetString2(302734)];
                        gridRow.Cells[StringTable.StringTable.GetString2(302802)].Value = dataRow[StringTable.StringTable.GetString2(302802)];
                        gridRow.Cells[StringTable.StringTable.GetString2(1283280)].Value = dataRow[StringTable.StringTable.GetString2(1283280)];
                    }
                }
                sumAmount = sumAmount + amount;
            }
            if (table.Rows.Count > 0) return new Double7Values(sumAmount, Functions.CNumber(table.Rows
            [0][StringTable.StringTable.GetString2(1304324)]) - Functions.CNumber(table.Rows[0][StringTable.StringTable.GetString2(1304272)]),
            sumDeduction, sumColumn1, sumColumn2, sumColumn3, sumTotalGross); else return new Double7Values(0, 0, 0, 0, 0, 0);
        }
    }
}
