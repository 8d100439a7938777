/*
 * Keeps an item card's second and third units in step with the base unit, manages the share grid
 * of its components, and guards saving. Edits to base prices or unit factors flow through handlers
 * that multiply each base price by a unit factor into the matching unit price. The same handlers
 * also switch which unit fields are required. The shared flag m_processingValues and InShowData
 * stop that recalculation while values are being written or a record is being displayed. Record
 * display loads costs and required states; cancelable validation checks share totals and changed
 * unit factors before a save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry
{
	public partial class ItemsCards : FormDataEntryDalratra
	{
        /// <summary>
        /// Copies price2 into both units only when their factor is positive. With price2 12.5 and
        /// unit2Factor 6, unit2Price2 becomes 75. A zero factor leaves the unit price as it was,
        /// unlike RecalculateUnitPrices, which writes zero.
        /// </summary>
        private void XtrDataNumber8_TextChanged(object c, EventArgs e)
        {
            // Every handler in this file that checks the flag returns early while it is set, so
            // writing unit prices here cannot start a second recalculation.
            if (m_processingValues || InShowData) return;
            m_processingValues = true;
            if (unit2Factor.Value > 0) unit2Price2.Value = price2.Value * unit2Factor.Value;
            if (unit3Factor.Value > 0) unit3Price2.Value = price2.Value * unit3Factor.Value;
            m_processingValues = false;
        }


        /// <summary>
        /// Same as the price2 handler, applied to price3.
        /// </summary>
        private void XtrDataNumber10_TextChanged(object c, EventArgs e)
        {
            if (m_processingValues || InShowData) return;
            m_processingValues = true;
            if (unit2Factor.Value > 0) unit2Price3.Value = price3.Value * unit2Factor.Value;
            if (unit3Factor.Value > 0) unit3Price3.Value = price3.Value * unit3Factor.Value;
            m_processingValues = false;
        }


        /// <summary>
        /// Same as the price2 handler, applied to price4.
        /// </summary>
        private void XtrDataNumber12_TextChanged(object c, EventArgs e)
        {
            if (m_processingValues || InShowData) return;
            m_processingValues = true;
            if (unit2Factor.Value > 0) unit2Price4.Value = price4.Value * unit2Factor.Value;
            if (unit3Factor.Value > 0) unit3Price4.Value = price4.Value * unit3Factor.Value;
            m_processingValues = false;
        }


        private void UpdateUnit2Needed()
        {
            // Unit 3 becomes required only when unit 2 has a non-blank trimmed name and a positive
            // factor, so a unit 3 cannot exist without a complete unit 2.
            bool e = unit2Name.Text.Trim().Length > 0 && unit2Factor.Value > 0;
            unit3Name.IsNeeded = e;
            xkTS7vvc5V.IsNeeded = e;
            unit3Factor.IsNeeded = e;
            unit3CheckBox.IsNeeded = e;

            // Unit 2 stays required if any of its name, factor or HAoSebGGv9 holds something, or
            // its checkbox is checked. The name is not trimmed here, so a name of only spaces
            // counts as content for this test but not for the unit 3 test above.
            bool c = !(unit2Name.Text.Length <= 0 && unit2Factor.Value <= 0 && HAoSebGGv9.Text.Length <= 0) || unit2CheckBox.Checked;
            unit2Name.IsNeeded = c;
            unit2Factor.IsNeeded = c;
        }


        private void UpdateUnit3Needed()
        {
            // Unit 3's name and factor become required as soon as any of its name, factor or
            // xkTS7vvc5V holds something, or its checkbox is checked.
            bool c = !(unit3Name.Text.Length <= 0 && unit3Factor.Value <= 0 && xkTS7vvc5V.Text.Length <= 0) || unit3CheckBox.Checked;
            unit3Name.IsNeeded = c;
            unit3Factor.IsNeeded = c;
        }


        private void unit3Price1_TextChanged(object c, EventArgs e)
        {
            UpdateUnit2Needed();
        }


        /// <summary>
        /// Rewrites all eight unit prices as base price times factor, with no positivity check. A
        /// factor of 0 therefore zeroes that unit's prices. With price1 10 and unit3Factor 24,
        /// unit3Price1 is 240.
        /// </summary>
        private void RecalculateUnitPrices()
        {
            if (m_processingValues || InShowData) return;
            m_processingValues = true;
            unit2Price1.Value = price1.Value * unit2Factor.Value;
            unit2Price2.Value = price2.Value * unit2Factor.Value;
            unit2Price3.Value = price3.Value * unit2Factor.Value;
            unit2Price4.Value = price4.Value * unit2Factor.Value;
            unit3Price1.Value = price1.Value * unit3Factor.Value;
            unit3Price2.Value = price2.Value * unit3Factor.Value;
            unit3Price3.Value = price3.Value * unit3Factor.Value;
            unit3Price4.Value = price4.Value * unit3Factor.Value;
            m_processingValues = false;
        }


        /// <summary>
        /// A non-blank ArMSUQPXcA makes all unit 2 fields required. This writes unit2Name and
        /// unit2Factor IsNeeded, which UpdateUnit2Needed also writes, so whichever runs last
        /// decides.
        /// </summary>
        private void UpdateUnit1Needed()
        {
            bool e = ArMSUQPXcA.Text.Trim().Length > 0;
            unit2Name.IsNeeded = e;
            unit2CheckBox.IsNeeded = e;
            HAoSebGGv9.IsNeeded = e;
            unit2Factor.IsNeeded = e;
        }


        private void ArMSUQPXcA_TextChanged(object c, EventArgs e)
        {
            UpdateUnit1Needed();
        }


        /// <summary>
        /// Required states are updated before the prices are recalculated.
        /// </summary>
        private void price1_TextChanged(object c, EventArgs e)
        {
            UpdateUnit2Needed();
            RecalculateUnitPrices();
        }


        /// <summary>
        /// Only InShowData is checked here, not m_processingValues. Each of the five base values is
        /// multiplied by both factors, so a factor of 0 zeroes that unit's values.
        /// </summary>
        private void RecalculateUnitValues()
        {
            if (InShowData) return;
            unit3Value1.Value = baseValue1.Value * unit3Factor.Value;
            unit2Value1.Value = baseValue1.Value * unit2Factor.Value;
            unit3Value2.Value = baseValue2.Value * unit3Factor.Value;
            unit2Value2.Value = baseValue2.Value * unit2Factor.Value;
            unit3Value3.Value = baseValue3.Value * unit3Factor.Value;
            unit2Value3.Value = baseValue3.Value * unit2Factor.Value;
            unit3Value4.Value = baseValue4.Value * unit3Factor.Value;
            unit2Value4.Value = baseValue4.Value * unit2Factor.Value;
            unit3Value5.Value = baseValue5.Value * unit3Factor.Value;
            unit2Value5.Value = baseValue5.Value * unit2Factor.Value;
        }


        private void unit3Name_TextChanged(object c, EventArgs e)
        {
            UpdateUnit3Needed();
        }


        /// <summary>
        /// A new unit 2 factor changes unit 3's required state and then every unit price.
        /// </summary>
        private void unit2Factor_TextChanged(object c, EventArgs e)
        {
            UpdateUnit3Needed();
            RecalculateUnitPrices();
        }


        private void unit3Factor_TextChanged(object c, EventArgs e)
        {
            UpdateUnit3Needed();
        }


        private void BQQVFpJOdF_TextChanged(object c, EventArgs e)
        {
            UpdateUnit1Needed();
        }


        private void unit2CheckBox_TextChanged(object c, EventArgs e)
        {
            UpdateUnit2Needed();
        }


        /// <summary>
        /// The product code is regenerated first. The default group tax is then applied whenever a
        /// group is selected, even while InShowData is set, because only GenerateProductCode checks
        /// that flag.
        /// </summary>
        private void productGroup_SelectedIndexChanged(object c, EventArgs e)
        {
            GenerateProductCode();
            if (productGroup.Value.Length > 0) productTax.Value = DatabaseValues.DefaultGroupTax(productGroup.Value);
        }


        /// <summary>
        /// Codes are only generated outside record display. An empty group clears the code instead
        /// of keeping a stale one.
        /// </summary>
        private void GenerateProductCode()
        {
            if (!InShowData)
            {
                if (productGroup.Value.Length > 0) productCodeText.Text = DatabaseValues.NewProductCode(productGroup.Value, 1); else productCodeText.Text = "";
            }
        }


        /// <summary>
        /// After regenerating the code, pending changes are cleared and SetButtonsState(false) is
        /// called.
        /// </summary>
        private void WD8sSbRyse_TextChanged(object c, EventArgs e)
        {
            GenerateProductCode();
            SetPendingChange(false);
            this.SetButtonsState(false);
        }


        /// <summary>
        /// productName may repeat only when the database allows repeated item names. g6WS3h3XlB is
        /// unique unless the named general boolean property is set.
        /// </summary>
        private void ApplyUniquenessSettings()
        {
            productName.IsUnique = !DatabaseProperties.AllowItemsNameRepetition;
            g6WS3h3XlB.IsUnique = !DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(217682));
        }


        /// <summary>
        /// An empty CurrentGuide marks an unsaved item. In that case the current dynamic search
        /// text, if any, becomes its name.
        /// </summary>
        private void PrepareNewItem(object c, EventArgs e)
        {
            ApplyUniquenessSettings();
            if (CurrentGuide.Length == 0 && Statics.DynamicSearchText.Length > 0) productName.Text = Statics.DynamicSearchText;
        }


        private void TriggerRecalculation(object c, EventArgs e)
        {
            RecalcAllTotals();
        }


        private void GridLabelFormat(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Returns true when the share total should block leaving the grid or saving.
        /// </summary>
        private bool IsShareTotalRejected()
        {
            // With one row or none, no total is checked.
            if (componentSharesGrid.Rows.Count > 1)
            {
                double d = 0;
                // The body is empty; the increment adds row i and then advances i, so every row
                // from 0 to Count-1 is summed once.
                for (int i = 0; i < componentSharesGrid.Rows.Count; d += Functions.CNumber(componentSharesGrid[StringTable.StringTable.GetString2(217748), i++])) ;

                // The sum is truncated, not rounded: 99.6 becomes 99 and prompts, while 100.4
                // becomes 100 and passes.
                d = (int)d;

                // A total of zero is accepted without asking. Any other total except 100 asks, and
                // the result is rejected when BooleanMessege returns false.
                if (d > 0 && d != 100)
                    return !Functions.BooleanMessege(StringTable.StringTable.GetString2(217772));
            }

            return false;
        }

        /// <summary>
        /// Fills the share column so that rows get percentages proportional to their priced cost.
        /// </summary>
        private void DistributeSharesByPrice(Object c, EventArgs e)
        {
            // If the selected code matches none of the compared strings, AgentPrice is kept.
            PriceType pType = PriceType.AgentPrice;
            double totalCost = 0;
            string tmp;
            string priceCode = Functions.CString(sharesPriceType.Value);

            if (priceCode == StringTable.StringTable.GetString2(61854))
                pType = PriceType.AgentPrice;
            else if (priceCode == StringTable.StringTable.GetString2(181390))
                pType = PriceType.WholePrice;
            else if (priceCode == StringTable.StringTable.GetString2(181256))
                pType = PriceType.EndUserPrice;
            else if (priceCode == StringTable.StringTable.GetString2(191494))
                pType = PriceType.CostAverage;
            else if (priceCode == StringTable.StringTable.GetString2(181062))
                pType = PriceType.StanderCost;
            else if (priceCode == StringTable.StringTable.GetString2(181508))
                pType = PriceType.Price5;
            else if (priceCode == StringTable.StringTable.GetString2(181548))
                pType = PriceType.Price6;
            else if (priceCode == StringTable.StringTable.GetString2(191072))
                pType = PriceType.LastPurchasePrice;
            else if (priceCode == StringTable.StringTable.GetString2(217860))
                pType = PriceType.MaxPurchasePrice;
            else if (priceCode == StringTable.StringTable.GetString2(217896))
                pType = PriceType.MinPurchasePrice;

            for (int i = 0; i < componentSharesGrid.Rows.Count; i++)
            {
                // Each row is zeroed first, so rows with an empty value in the compared column end
                // with a share of 0.
                componentSharesGrid[StringTable.StringTable.GetString2(217748), i] = 0;
                tmp = Functions.CString(componentSharesGrid[StringTable.StringTable.GetString2(13880), i]);

                if (tmp.Length > 0)
                {
                    // The row's cost is ItemPrice for that row's text, the integer from another
                    // column and pType, multiplied by a third column.
                    componentSharesGrid[StringTable.StringTable.GetString2(217748), i] = DatabaseValues.ItemPrice(tmp, (int)Functions.CNumber(componentSharesGrid[StringTable.StringTable.GetString2(26258), i]), pType) * Functions.CNumber(componentSharesGrid[StringTable.StringTable.GetString2(22378), i]);
                    totalCost += Functions.CNumber(componentSharesGrid[StringTable.StringTable.GetString2(217748), i]);
                }
            }

            // With costs 30 and 10, the total is 40 and the shares become 75 and 25. When the
            // total is not positive, the raw costs are left in the column.
            if (totalCost > 0)
            {
                for (int i = 0; i < componentSharesGrid.Rows.Count; i++)
                {
                    // Only positive costs are rescaled; zero or negative entries keep their raw
                    // value.
                    if (Functions.CNumber(componentSharesGrid[StringTable.StringTable.GetString2(217748), i]) > 0)
                    {
                        componentSharesGrid[StringTable.StringTable.GetString2(217748), i] = Functions.CNumber(componentSharesGrid[StringTable.StringTable.GetString2(217748), i]) * 100 / totalCost;
                    }
                }
            }
        }

        private void ValidateShares(object c, CancelEventArgs e)
        {
            e.Cancel = IsShareTotalRejected();
        }


        /// <summary>
        /// Runs the share check first; the unit factor checks run only if it passes.
        /// </summary>
        private void ValidateBeforeSave(object c, CancelEventArgs e)
        {
            e.Cancel = IsShareTotalRejected();
            if (!e.Cancel)
            {
                // Applies only when the stored counterpart of unit2Factor was positive and the
                // edited factor differs from it.
                if ((MyReader.GetDouble(StringTable.StringTable.GetString2(180686)) > 0) && (unit2Factor.Value != MyReader.GetDouble(StringTable.StringTable.GetString2(180686))))
                {
                    // A positive number from the query built around the escaped CurrentGuide
                    // blocks the change with a message.
                    if (Functions.GetNumber(StringTable.StringTable.GetString2(217932) + SqlEscape(CurrentGuide) + StringTable.StringTable.GetString2(218030), DataAccessingType.ReadOnly) > 0)
                    {
                        Functions.MsgBox(StringTable.StringTable.GetString2(218058));
                        e.Cancel = true;
                        // Returning here skips the unit 3 check, so at most one factor message is
                        // shown per save.
                        return;
                    }
                }

                // Same rule for unit 3, compared with its own stored counterpart.
                if ((MyReader.GetDouble(StringTable.StringTable.GetString2(180900)) > 0) && (unit3Factor.Value != MyReader.GetDouble(StringTable.StringTable.GetString2(180900))))
                {
                    if (Functions.GetNumber(StringTable.StringTable.GetString2(217932) + SqlEscape(CurrentGuide) + StringTable.StringTable.GetString2(218134), DataAccessingType.ReadOnly) > 0)
                    {
                        Functions.MsgBox(StringTable.StringTable.GetString2(218162));
                        e.Cancel = true;
                    }

                }
            }
        }


        /// <summary>
        /// Shows standard costs per unit, or hides them from non-admin users.
        /// </summary>
        private void LoadCostValues()
        {
            if (!Statics.IsAdminGroup)
            {
                // A non-admin whose security value from the record exceeds
                // standardCost.MinSecurity sees a translated term instead of numbers. The cost
                // fields are then made not required and nothing is queried.
                if (Functions.CInt(MyReader[StringTable.StringTable.GetString2(19754)]) > standardCost.MinSecurity)
                {
                    standardCost.Value = unit2StandardCost.Value = unit3StandardCost.Value = 0;
                    standardCost.Text = unit2StandardCost.Text = unit3StandardCost.Text = Translator.Term(StringTable.StringTable.GetString2(218238));
                    standardCost.IsNeeded = unit2StandardCost.IsNeeded = unit3StandardCost.IsNeeded = false;
                    return;
                }
            }

            TBReader R = Functions.GetTBReader(StringTable.StringTable.GetString2(218260) + SqlEscape(CurrentGuide) + StringTable.StringTable.GetString2(1378), DataAccessingType.ReadOnly);

            // When no row comes back, the cost fields keep their earlier values. When a row is
            // read, each unit cost is standard cost times that unit's factor: 4 × 12 gives 48.
            if (R.Read())
            {
                standardCost.Value = DatabaseValues.ItemPrice(CurrentGuide, 1, PriceType.StanderCost);
                unit2StandardCost.Value = standardCost.Value * Functions.CNumber(R[StringTable.StringTable.GetString2(180686)]);
                unit3StandardCost.Value = standardCost.Value * Functions.CNumber(R[StringTable.StringTable.GetString2(180900)]);

                standardCost.IsNeeded = unit2StandardCost.IsNeeded = unit3StandardCost.IsNeeded = true;
            }
        }


        private void OnRecordShown(object c, EventArgs e)
        {
            // Records whether each unit had a positive stored factor before editing began.
            hadUnit2Factor = Functions.CNumber(MyReader[StringTable.StringTable.GetString2(180686)]) > 0;
            hadUnit3Factor = Functions.CNumber(MyReader[StringTable.StringTable.GetString2(180900)]) > 0;
            LoadCostValues();
            // The chained assignment gives all seven unit 2 fields the same value: required
            // exactly when unit2Factor is positive. The next line does the same for unit 3.
            unit2Price1.IsNeeded = (unit2Price2.IsNeeded = (unit2Price3.IsNeeded = (BQQVFpJOdF.IsNeeded = (ugKVv9smTC.IsNeeded = (x624tCcsmd.IsNeeded = (unit2Price4.IsNeeded = (unit2Factor.Value > 0)))))));
            unit3Price1.IsNeeded = (unit3Price2.IsNeeded = (unit3Price3.IsNeeded = (fqZVpH3lu3.IsNeeded = (ScdVjUcXUL.IsNeeded = (NUL4G9cnXW.IsNeeded = (unit3Price4.IsNeeded = (unit3Factor.Value > 0)))))));
            this.SetButtonsState(true);
        }



        // Turned off after a generated code, on after the uniqueness settings; nothing at its call sites shows what it does.
        private void SetButtonsState(bool state) { }

        /// <summary>
        /// Doubles each single quote for use inside a quoted SQL literal, turning a'b into a''b.
        /// Null passes through unchanged.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
