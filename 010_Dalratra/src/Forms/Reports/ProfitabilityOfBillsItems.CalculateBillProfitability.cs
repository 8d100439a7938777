/*
 * Fills the report grid with one child row per bill item and rolls the item figures up into the
 * bill's own row. For each item it picks a unit level, shows the quantity in that unit, and works
 * out the buy cost, total sale and direct profit. Prices are hidden from non-admin users above the
 * security level. The fields BuyPrice, SalePrice and AvgCost are reset at the start, then hold the
 * bill's sums, which are also added to the shared rowAmount and rowAltAmount running totals.
 */
using System;
using System.Drawing;
using System.Data;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfBillsItems : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Returns the bill's summed direct profit. The parent row's totals are the sums multiplied
        /// by rowNumber, so a rowNumber of 0 writes zeros there while the returned value and
        /// running totals are unaffected.
        /// </summary>
        private double CalculateBillProfitability(
            string packingKind, DataTable table, Color rowColor, iGRow row, int rowNumber
            )
        {
            // Whatever their names suggest, BuyPrice sums DIRECT_PROFIT, SalePrice sums
            // TOTAL_BUY_PRICE and AvgCost sums TOTAL_SALE_PRICE.
            BuyPrice = 0;
            SalePrice = 0;
            AvgCost = 0;

            double extraCost = 0;

            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Option 0 takes the unit level stored on the row. Option 3 or more picks level 3
                // when GIFT is positive, else level 2 when IS_SUPPLEMENTAL is positive, else level
                // 1. Option 2 checks only IS_SUPPLEMENTAL. Any other value leaves lastOption as it
                // was, from an earlier row or call.
                if (selectedOption == 0) 
                    lastOption = (byte)Functions.CNumber(table.Rows[i]["PriceLevel"]);
                else 
                    if (selectedOption > 2)
                         if (Functions.CNumber(table.Rows[i]["GIFT"]) > 0)
                             lastOption = 3;
                         else if (Functions.CNumber(table.Rows[i]["IS_SUPPLEMENTAL"]) > 0)
                            lastOption = 2;
                        else
                            lastOption = 1;
                    else if (selectedOption > 1)
                        if (Functions.CNumber(table.Rows[i]["IS_SUPPLEMENTAL"]) > 0)
                            lastOption = 2;
                        else
                            lastOption = 1;

                // Level 1 nests the item under the bill row passed in.
                iGRow gridRow = ReportGrid.Details.Rows.Add();

                gridRow.Level = 1;
                gridRow.CellForeColor = rowColor;
                gridRow.Key = table.Rows[i]["ITEM_CODE"].ToString();

                gridRow.Cells["NAME"].Value =
                    table.Rows[i]["NAME"];

                gridRow.Cells["INVOICE_PRICE"].Value =
                    table.Rows[i]["PRICE"];

                gridRow.Cells["GROUP_NAME"].Value =
                    table.Rows[i]["GROUP_NAME"];

                gridRow.Cells["PROFIT_LEVEL"].Value =
                    table.Rows[i]["PROFIT_LEVEL"];

                Quantity = Functions.CNumber(table.Rows[i]["QUANT"]);

                // GIFT and IS_SUPPLEMENTAL hold the number of base units in the level 3 and level
                // 2 units. QUANT is in base units, so 24 with a factor of 12 shows 2.
                if (lastOption > 2)
                {
                    UnitFactor = Functions.CNumber(table.Rows[i]["GIFT"]);

                    gridRow.Cells["UNIT_NAME"].Value =
                        table.Rows[i]["UNIT_NAME3"];

                    gridRow.Cells["PriceLevel"].Value =
                        table.Rows[i]["PriceLevel3"];

                    gridRow.Cells["QUANT"].Value =
                        Quantity / UnitFactor;
                }
                else if (lastOption > 1)
                {
                    UnitFactor = Functions.CNumber(table.Rows[i]["IS_SUPPLEMENTAL"]);

                    gridRow.Cells["UNIT_NAME"].Value =
                        table.Rows[i]["UNIT_NAME2"];

                    gridRow.Cells["PriceLevel"].Value =
                        table.Rows[i]["PriceLevel2"];

                    gridRow.Cells["QUANT"].Value =
                        Quantity / UnitFactor;
                }
                else
                {
                    UnitFactor = 1;

                    gridRow.Cells["UNIT_NAME"].Value =
                        table.Rows[i]["UNIT_NAME"];

                    gridRow.Cells["PriceLevel"].Value =
                        table.Rows[i]["PriceLevel1"];

                    gridRow.Cells["QUANT"].Value =
                        Quantity;
                }

                // Users outside the admin group see zero prices when the item's COST_PRICE value
                // exceeds securityLevel, and the row then adds nothing to the sale or buy sums.
                if (!Statics.IsAdminGroup && Convert.ToInt32(table.Rows[i]["COST_PRICE"]) > securityLevel)
                {
                    gridRow.Cells["SALE_PRICE"].Value =
                        gridRow.Cells["TOTAL_SALE_PRICE"].Value =
                        gridRow.Cells["TOTAL_BUY_PRICE"].Value =
                        gridRow.Cells["DIRECT_PROFIT"].Value =
                        gridRow.Cells["RATIO_AVG"].Value = 0;
                }
                else
                {
                    gridRow.Cells["TOTAL_SALE_PRICE"].Value =
                        table.Rows[i]["TOTAL_SALE"];

                    // Sale price per base unit. A zero Quantity gives infinity or NaN, since
                    // double division does not throw.
                    gridRow.Cells["SALE_PRICE"].Value =
                        Functions.CNumber(gridRow.Cells["TOTAL_SALE_PRICE"].Value) / Quantity;

                    if (IsCompact)
                    {
                        // Compact mode reads the PP_PRICE column of the chosen level, e.g.
                        // PP_PRICE2, and divides it by UNIT_FACTOR. RATIO_AVG here is profit per
                        // base unit.
                        extraCost =
                            Functions.CNumber(table.Rows[i]["PP_PRICE" + lastOption.ToString()]) /
                            Functions.CNumber(table.Rows[i]["UNIT_FACTOR"]);
                        gridRow.Cells["BUY_PRICE"].Value = extraCost;

                        extraCost *= Functions.Ratio(Quantity, UnitFactor);
                        SalePrice += extraCost;
                        gridRow.Cells["TOTAL_BUY_PRICE"].Value = extraCost;

                        extraCost = Functions.CNumber(gridRow.Cells["TOTAL_SALE_PRICE"].Value) - extraCost;
                        gridRow.Cells["DIRECT_PROFIT"].Value = extraCost;
                        gridRow.Cells["RATIO_AVG"].Value = extraCost / Quantity;
                    }
                    else
                    {
                        // Buy price per displayed unit: PP_PRICE 5 with factor 12 gives 60, and 60
                        // times 24/12 gives a total of 120. A sale total of 150 then leaves 30
                        // profit, or 15 per displayed unit.
                        extraCost = Functions.CNumber(table.Rows[i]["PP_PRICE"]) * UnitFactor;
                        gridRow.Cells["BUY_PRICE"].Value = extraCost;

                        extraCost *= Quantity / UnitFactor;
                        SalePrice += extraCost;
                        gridRow.Cells["TOTAL_BUY_PRICE"].Value = extraCost;

                        extraCost = Functions.CNumber(gridRow.Cells["TOTAL_SALE_PRICE"].Value) - extraCost;
                        gridRow.Cells["DIRECT_PROFIT"].Value = extraCost;
                        gridRow.Cells["RATIO_AVG"].Value = extraCost / (Quantity / UnitFactor);
                    }
                }

                AvgCost += Functions.CNumber(gridRow.Cells["TOTAL_SALE_PRICE"].Value);

                gridRow.Cells["RATIO_PROFIT"].Value =
                    Functions.Ratio(gridRow.Cells["RATIO_AVG"].Value, gridRow.Cells["BUY_PRICE"].Value) * 100;

                gridRow.Cells["AVG_COST"].Value =
                    table.Rows[i]["AVG_COST"];

                gridRow.Cells["COST_PRICE_VAT"].Value =
                    table.Rows[i]["COST_PRICE_VAT"];

                gridRow.Cells["ITEM_TOTAL_DISCOUNT"].Value =
                    table.Rows[i]["ITEM_TOTAL_DISCOUNT"];

                gridRow.Cells["EXTRA_COST"].Value =
                    table.Rows[i]["BILL_EXTRAS"];

                gridRow.Cells["BILL_DISCOUNT"].Value =
                    table.Rows[i]["BILL_DISCOUNT"];

                gridRow.Cells["SALE_PRICE_NO_VAT"].Value =
                    table.Rows[i]["SALE_PRICE_NO_VAT"];

                // A negative profit per unit tints the row light red.
                if (Functions.CNumber(gridRow.Cells["RATIO_AVG"].Value) < 0)
                    SetRowColor(gridRow.CellStyle, Color.FromArgb(255, 198, 198));

                BuyPrice += Functions.CNumber(gridRow.Cells["DIRECT_PROFIT"].Value);
            }

            // rowAmount and rowAltAmount keep growing across calls and are not reset here.
            rowAmount += AvgCost;
            rowAltAmount += SalePrice;

            row.Cells["TOTAL_BUY_PRICE"].Value =
                SalePrice * rowNumber;

            row.Cells["DIRECT_PROFIT"].Value =
                BuyPrice * rowNumber;

            row.Cells["TOTAL_SALE_PRICE"].Value =
                AvgCost * rowNumber;

            return BuyPrice;
        }

        // Tints a row through its cell style (the loss lines above).
        private void SetRowColor(iGCellStyle style, Color color)
        {
            style.BackColor = color;
        }
    }
}
