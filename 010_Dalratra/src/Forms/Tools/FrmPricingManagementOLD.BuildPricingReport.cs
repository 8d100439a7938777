/*
 * Recomputes item prices in bulk and writes them back to the database, showing per-row progress on
 * the form. The items come from one of four sources, chosen by the place and branch numeric inputs
 * and the tree and checked-items boxes. For each item, the selected pricing type decides the base
 * price. The formula text is evaluated against that base, passed through RoundPrice, and stored in
 * the field chosen in FieldCombo for each checked price box. Everything runs on the UI thread, so
 * the progress labels are repainted by hand on every row.
 */
using System.Data;
using System.Threading;
using Dalratra.Classes;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.Tools {
    public partial class FrmPricingManagementOLD {
        /// <summary>
        /// Picks the item rows, then runs one pass over them. Each pass issues update statements
        /// through Functions.ExcuteThis and advances the progress bar and labels. If no rows are
        /// found, the progress controls become visible at zero and nothing is written.
        /// </summary>
        private void BuildPricingReport()
        {
            // The progress controls are shown and reset before the item query runs, so a slow
            // query leaves the bar visible at zero.
            ObdavoProgressBar1.Visible = true;
            Label2.Visible = true;
            ObdavoProgressBar1.Value = 0;
            DataTable dataTable;
            // The numeric inputs are used only when both checkboxes are clear. If chkTree is
            // checked it wins over everything else, even when chkCheckedItems is also checked. A
            // zero in both numeric inputs with both boxes clear falls through to every item in
            // DItems_v, sorted by name.
            if (DNumericUpDown1.Value + DNumericUpDown11.Value > 0 &&
                !chkTree.Checked && !chkCheckedItems.Checked)
            {
                // A non-zero place value takes priority over the branch value. Only that single
                // place's items are loaded, and the branch input is ignored.
                if (DNumericUpDown11.Value > 0)
                    dataTable = Functions.GetTable(string.Concat("SELECT * FROM DPlaceItems_v WHERE PlaceID=", DNumericUpDown11.Value, Strings.GetString2(1378)), DataAccessingType.One);
                else
                    dataTable =
                        Functions.GetTable(
                            string.Concat(
                                "SELECT * FROM DPlaceItems_v WHERE PlaceID IN(SELECT WarehouseID FROM DWarehouses WHERE BranchID=",
                                DatabaseValues.GroupCondition(DNumericUpDown1.Value, Strings.GetString2(173672))), DataAccessingType.One);
            }
            else if (chkTree.Checked)
            {
                // BuildTreeTable and BuildCheckedItemsTable must return a table with an "ID"
                // column and a displayable value in column 1. The loop below reads both of these
                // by position and by name.
                dataTable = BuildTreeTable();
            }
            else if (chkCheckedItems.Checked)
            {
                dataTable = BuildCheckedItemsTable();
            }
            else
                dataTable = Functions.GetTable("SELECT * FROM DItems_v ORDER BY Name", DataAccessingType.One);
            // The row count is captured once and used as the denominator for the percentage label.
            int rowCount = dataTable.Rows.Count;
            double price = 0;
            double basePrice;
            string pricingType = Functions.CString(PricingCombo.SelectedItem);
            if (pricingType == @"پیش فاکتور فروش")
            {
                DatabaseVoids.CheckCostAvrgPrices();
            }
            // stype is shared across iterations. Each case that uses it resets it to empty before
            // building a new statement, so text never carries over from one item to the next.
            string stype = "";
            if (dataTable.Rows.Count > 0)
            {
                this.ObdavoProgressBar1.Maximum = dataTable.Rows.Count;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // The progress text joins the 1-based row number, the total and the item's
                    // column-1 value, with fixed fragments between them.
                    Label2.Text = string.Concat(new string[]
                    {
                        (i + 1).ToString(), Strings.GetString2(257228), rowCount.ToString(),
                        Strings.GetString2(129494), dataTable.Rows[i][1].ToString()
                    });
                    // The percentage uses the 0-based index, so it lags one row behind. For
                    // example, i = 49 with 200 rows gives 49 / 200 * 100 = 24.5, shown as "24.5%".
                    Label3.Text = (((double)i / (double)rowCount) * 100).ToString("#,#.##") + @"%";
                    // Refresh forces a repaint so the labels change while this loop blocks the UI
                    // thread. Thread.Sleep(10) adds at least 10 ms per row, so 1,000 items take at
                    // least 10 extra seconds.
                    Refresh();
                    Thread.Sleep(10);
                    // The combo is re-read on every row, so the switch follows whatever is
                    // selected at that moment.
                    pricingType = Functions.CString(PricingCombo.SelectedItem);
                    string itemId = dataTable.Rows[i]["ID"].ToString();
                    switch (pricingType)
                    {
                        // In this case no base price is read. The formula text is evaluated on its
                        // own, so every item receives the same computed value. Each checked box
                        // sends its own update statement.
                        case @"فاکتور فروش":
                            if (chkPrice1.Checked)
                            {
                                // The three checked-box branches differ only in the fragments
                                // around the field name and the item id. These fragments pick
                                // which of the three price columns gets the value.
                                Functions.ExcuteThis(string.Concat(new string[]
                                {
                                    Strings.GetString2(1523226), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(210238),
                                    RoundPrice(Functions.Calculate(FormulaTextBox.Text)).ToString(),
                                    Strings.GetString2(150032), itemId, Strings.GetString2(1378)
                                }));
                            }
                            if (chkPrice2.Checked)
                            {
                                Functions.ExcuteThis(string.Concat(new string[]
                                {
                                    Strings.GetString2(1523226), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(1523266),
                                    RoundPrice(Functions.Calculate(FormulaTextBox.Text)).ToString(),
                                    Strings.GetString2(1523276), itemId, Strings.GetString2(1378)
                                }));
                            }
                            if (chkPrice3.Checked)
                            {
                                Functions.ExcuteThis(string.Concat(new string[]
                                {
                                    Strings.GetString2(1523226), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(1523334),
                                    RoundPrice(Functions.Calculate(FormulaTextBox.Text)).ToString(),
                                    Strings.GetString2(1523344), itemId, Strings.GetString2(1378)
                                }));
                            }
                            break;
                        // The base price comes from DatabaseValues.ItemPrice, using the PriceType
                        // of this case and a second argument of 1. The formula text is appended
                        // directly to that number before evaluation, so it acts as a suffix. For
                        // example, a base of 1000 with formula "*1.1" evaluates "1000*1.1" = 1100
                        // before rounding.
                        case @"انتقال حواله":
                            stype = "";
                            basePrice = DatabaseValues.ItemPrice(itemId, 1, PriceType.ChangeHawalePriceFaktorForosh);
                            price = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                            // All checked boxes are combined into one assignment list. The first
                            // part has no leading separator, and the 5004 fragment is inserted
                            // between parts only when earlier text exists.
                            if (chkPrice1.Checked)
                                stype = string.Concat(Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(210238), price.ToString());
                            if (chkPrice2.Checked)
                            {
                                if (stype.Length > 0)
                                    stype = stype + Strings.GetString2(5004);
                                // This branch passes price directly to string.Concat, which
                                // formats it with ToString. The value is therefore the same as in
                                // the first branch.
                                stype = string.Concat(stype, Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem),
                                    Strings.GetString2(1523266), price, Strings.GetString2(1523402));
                            }
                            if (chkPrice3.Checked)
                            {
                                if (stype.Length > 0)
                                    stype = stype + Strings.GetString2(5004);
                                stype = string.Concat(stype, Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem),
                                    Strings.GetString2(1523334), price, Strings.GetString2(1523426));
                            }
                            // Exactly one update is sent per item, and only if at least one box
                            // added text. If all three boxes are clear, nothing is executed.
                            if (stype.Length > 0)
                                Functions.ExcuteThis(string.Concat(Strings.GetString2(1523450), stype, Strings.GetString2(150032), itemId, Strings.GetString2(1378)));
                            break;
                        // This case follows the same combined-statement pattern as the one above.
                        // It differs only in the PriceType used for the base price.
                        case @"مبایعه نامه":
                            stype = "";
                            basePrice = DatabaseValues.ItemPrice(itemId, 1, PriceType.MoabenehPriceFaktorForosh);
                            price = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                            if (chkPrice1.Checked)
                                stype = string.Concat(Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(210238), price.ToString());
                            if (chkPrice2.Checked)
                            {
                                if (stype.Length > 0)
                                    stype = stype + Strings.GetString2(5004);
                                stype = string.Concat(stype, Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem),
                                    Strings.GetString2(1523266), price, Strings.GetString2(1523402));
                            }
                            if (chkPrice3.Checked)
                            {
                                if (stype.Length > 0)
                                    stype = stype + Strings.GetString2(5004);
                                stype = string.Concat(stype, Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem),
                                    Strings.GetString2(1523334), price, Strings.GetString2(1523426));
                            }
                            if (stype.Length > 0)
                                Functions.ExcuteThis(string.Concat(Strings.GetString2(1523450), stype, Strings.GetString2(150032), itemId, Strings.GetString2(1378)));
                            break;
                        // This is the pricing type that triggered the cost-average check before
                        // the loop. From here it builds prices the same way, using its own
                        // PriceType.
                        case @"پیش فاکتور فروش":
                            stype = "";
                            basePrice = DatabaseValues.ItemPrice(itemId, 1, PriceType.PishPriceFaktorForosh);
                            price = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                            if (chkPrice1.Checked)
                                stype = string.Concat(Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(210238), price.ToString());
                            if (chkPrice2.Checked)
                            {
                                if (stype.Length > 0)
                                    stype = stype + Strings.GetString2(5004);
                                stype = string.Concat(stype, Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem),
                                    Strings.GetString2(1523266), price, Strings.GetString2(1523402));
                            }
                            if (chkPrice3.Checked)
                            {
                                if (stype.Length > 0)
                                    stype = stype + Strings.GetString2(5004);
                                stype = string.Concat(stype, Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem),
                                    Strings.GetString2(1523334), price, Strings.GetString2(1523426));
                            }
                            if (stype.Length > 0)
                                Functions.ExcuteThis(string.Concat(Strings.GetString2(1523450), stype, Strings.GetString2(150032), itemId, Strings.GetString2(1378)));
                            break;
                        // This case follows the same combined-statement pattern, using the
                        // SaleBarFaktorForosh price type.
                        case @"فاکتور صدور بار":
                            stype = "";
                            basePrice = DatabaseValues.ItemPrice(itemId, 1, PriceType.SaleBarFaktorForosh);
                            price = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                            if (chkPrice1.Checked)
                                stype = string.Concat(Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(210238), price.ToString());
                            if (chkPrice2.Checked)
                            {
                                if (stype.Length > 0)
                                    stype = stype + Strings.GetString2(5004);
                                stype = string.Concat(stype, Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem),
                                    Strings.GetString2(1523266), price, Strings.GetString2(1523402));
                            }
                            if (chkPrice3.Checked)
                            {
                                if (stype.Length > 0)
                                    stype = stype + Strings.GetString2(5004);
                                stype = string.Concat(stype, Strings.GetString2(208586), Functions.CString(FieldCombo.SelectedItem),
                                    Strings.GetString2(1523334), price, Strings.GetString2(1523426));
                            }
                            if (stype.Length > 0)
                                Functions.ExcuteThis(string.Concat(Strings.GetString2(1523450), stype, Strings.GetString2(150032), itemId, Strings.GetString2(1378)));
                            break;
                        // The base price is read with a separate query inside each checked branch,
                        // so up to three identical lookups run per item. Each branch then sends
                        // its own update.
                        case @"فاکتور صدور بار کالای درون شهری":
                            if (chkPrice1.Checked)
                            {
                                // Functions.GetNumber runs a query built around the item id and
                                // returns the number used as the base.
                                basePrice = Functions.GetNumber(string.Concat(Strings.GetString2(1523488), itemId, Strings.GetString2(1100300)), DataAccessingType.One);
                                basePrice = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                                Functions.ExcuteThis(string.Concat(new string[]
                                {
                                    Strings.GetString2(1523226), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(210238),
                                    basePrice.ToString(), Strings.GetString2(150032), itemId, Strings.GetString2(1378)
                                }));
                            }
                            if (chkPrice2.Checked)
                            {
                                basePrice = Functions.GetNumber(string.Concat(Strings.GetString2(1523488), itemId, Strings.GetString2(1100300)), DataAccessingType.One);
                                basePrice = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                                Functions.ExcuteThis(string.Concat(new string[]
                                {
                                    Strings.GetString2(1523226), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(1523266),
                                    basePrice.ToString(), Strings.GetString2(1523276), itemId, Strings.GetString2(1378)
                                }));
                            }
                            if (chkPrice3.Checked)
                            {
                                basePrice = Functions.GetNumber(string.Concat(Strings.GetString2(1523488), itemId, Strings.GetString2(1100300)), DataAccessingType.One);
                                basePrice = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                                Functions.ExcuteThis(string.Concat(new string[]
                                {
                                    Strings.GetString2(1523226), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(1523334),
                                    basePrice.ToString(), Strings.GetString2(1523344), itemId, Strings.GetString2(1378)
                                }));
                            }
                            break;
                        // This pricing type is matched on purpose so it skips the default branch.
                        // Its items are iterated but never updated.
                        case @"فاکتور خرید":
                            break;
                        // The base price is fetched once per item. The lookup query combines the
                        // item id, the FirstCombo selection and the AmountInput value. All three
                        // checked boxes then evaluate the same expression against that one base.
                        case @"رسید خرید":
                            basePrice = Functions.GetNumber(string.Concat(new object[]
                            {
                                Strings.GetString2(1523736), itemId, Strings.GetString2(1523854),
                                Functions.CString(FirstCombo.SelectedItem), Strings.GetString2(1523900), AmountInput.Value
                            }), DataAccessingType.One);
                            if (chkPrice1.Checked)
                            {
                                // The same base and formula give the same price in all three
                                // branches. Only the target column fragment differs.
                                price = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                                Functions.ExcuteThis(string.Concat(new string[]
                                {
                                    Strings.GetString2(1523226), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(210238),
                                    price.ToString(), Strings.GetString2(150032), itemId, Strings.GetString2(1378)
                                }));
                            }
                            if (chkPrice2.Checked)
                            {
                                price = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                                Functions.ExcuteThis(string.Concat(new string[]
                                {
                                    Strings.GetString2(1523226), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(1523266),
                                    price.ToString(), Strings.GetString2(1523276), itemId, Strings.GetString2(1378)
                                }));
                            }
                            if (chkPrice3.Checked)
                            {
                                price = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                                Functions.ExcuteThis(string.Concat(new string[]
                                {
                                    Strings.GetString2(1523226), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(1523334),
                                    price.ToString(), Strings.GetString2(1523344), itemId, Strings.GetString2(1378)
                                }));
                            }
                            break;
                        // Any other pricing type uses its own combo text inside the base-price
                        // query. Only the first price box is honoured here, and chkPrice2 and
                        // chkPrice3 are ignored.
                        default:
                            if (chkPrice1.Checked)
                            {
                                basePrice = Functions.GetNumber(string.Concat(new string[]
                                {
                                    Strings.GetString2(6482), Functions.CString(PricingCombo.SelectedItem), Strings.GetString2(1101064),
                                    itemId, Strings.GetString2(1378)
                                }), DataAccessingType.One);
                                // The base is overwritten with the computed price, and that value
                                // is what gets stored.
                                basePrice = RoundPrice(Functions.Calculate(basePrice.ToString() + FormulaTextBox.Text));
                                Functions.ExcuteThis(string.Concat(new string[]
                                {
                                    Strings.GetString2(1523226), Functions.CString(FieldCombo.SelectedItem), Strings.GetString2(210238),
                                    basePrice.ToString(), Strings.GetString2(150032), itemId, Strings.GetString2(1378)
                                }));
                            }
                            break;
                    }

                    ObdavoProgressBar1.Value = (ObdavoProgressBar1.Value + 1);
                }
                // The percentage label is only lifted to 100 % when there was at least one row. It
                // is set after the loop because the in-loop value stops one row short.
                Label3.Text = @"100 %";
            }
        }
    }
}
