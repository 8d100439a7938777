/*
 * Keeps a manufacturing entry's two sides, materials and products, in balance and lays out the
 * form. On load, each side gets its own BillsTools built over an item grid and a summary grid.
 * Every NeedToRecalc a tool raises comes back to CalculateBalance, which totals that side into the
 * input or output quantity box and sets the adjustment to output minus input. Two ratio routines
 * scale the cost figures of matching products or materials rows after the user confirms, and they
 * share the ColChange flag so they do not run nested. Splitter moves re-run the layout, and tab
 * order is set by position at load.
 */
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Controls.EnterDataXtra;
using System.Data;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Manufacture
{
    public partial class ManufacturingForm : FormDataEntryDalratra
    {
        /// <summary>
        /// In is a side's item grid and Out its summary grid. Input picks which quantity box
        /// receives the total; the adjustment is refreshed from both boxes, so the side not
        /// recalculated keeps its last value.
        /// </summary>
        private void CalculateBalance(XtrEnterDataGrid In,XtrEnterDataGrid Out,bool Input)
        {
            double TotalValue = 0;
            int ColValueIn = In.Cols[XtrEnterDataGrid.cnValue].Index;
            int ColCostIn = In.Cols[HeaderBillsTableColumnNames.Cost].Index;
            int ColAllowedDiscountIn = In.Cols[HeaderBillsTableColumnNames.AllowedDiscount].Index;
            int ColAllowedVAtIn = In.Cols[HeaderBillsTableColumnNames.AllowedVat].Index;

            int ColValueOut = Out.Cols[XtrEnterDataGrid.cnValue].Index;
            int ColAllowedDiscountOut = Out.Cols[HeaderBillsTableColumnNames.AllowedDiscount].Index;
            int ColAllowedVAtOut = Out.Cols[HeaderBillsTableColumnNames.AllowedVat].Index;
            int ColAllowedTaxOut = Out.Cols[HeaderBillsTableColumnNames.AllowedTax].Index;

            double Rate = baseAmountBox.Value;
            // Each item row adds its value, allowed VAT and allowed discount, minus its cost; e.g.
            // 100 + 15 + 5 - 20 adds 100.
            for (int i = 0; i < In.Rows.Count; i++)
            {
                TotalValue += Functions.CNumber(In.Cells[i, ColValueIn].Value) + Functions.CNumber(In.Cells[i, ColAllowedVAtIn].Value) + Functions.CNumber(In.Cells[i, ColAllowedDiscountIn].Value) - Functions.CNumber(In.Cells[i, ColCostIn].Value);
            }
            // Summary rows whose description equals searchBox take off their value and give back
            // their discount. All other rows take off VAT and add tax. Each figure is passed with
            // Rate through Functions.Ratio.
            for (int i = 0; i < Out.Rows.Count; i++)
            {
                if (Functions.IsEqualString(searchBox.Value, Out[HeaderBillsSaverOut.ItemsDetailsDesc, i]))
                {
                    TotalValue -= Functions.Ratio(Out[ColValueOut, i], Rate);
                    TotalValue += Functions.Ratio(Out[ColAllowedDiscountOut, i], Rate);
                }
                else
                {
                    TotalValue -= Functions.Ratio(Out.Cells[i, ColAllowedVAtOut].Value, Rate);
                    TotalValue += Functions.Ratio(Out.Cells[i, ColAllowedTaxOut].Value, Rate);
                }
            }
            if (Input) inputQuantityBox.Value = TotalValue;
            else outputQuantityBox.Value = TotalValue;
            // E.g. output 480 and input 500 give an adjustment of -20.
            adjustmentBox.Value = outputQuantityBox.Value - inputQuantityBox.Value;
        }

        private void ApplyRatioToRows(double Rt, int Index)
        {
            // ColChange stays set until the end, so a call reached while rows are changing returns
            // at once instead of scaling rows a second time. It is cleared even when the user
            // declines.
            if (ColChange) return;
            ColChange = true;
            if (Functions.BooleanMessegeYesNo("هل تريد تغيير قيم الاخرى باستخدام القائمة المحددة؟"))
            {
                for (int i = 0; i < productsGrid.Rows.Count; i++)
                {
                    // A row is scaled only when all of these hold: it is not the source row; it
                    // shares the source row's method number, or either number is blank; it has an
                    // item code; and it has no tag, or a NumberAndBoolean tag whose Optiion1 is
                    // false. Since && binds tighter than ||, the tag test reads (tag set and
                    // Optiion1 false) or tag empty.
                    if ((Index != i) && IsBlankOrEqual(productsGrid["Mether_no", Index], productsGrid["Mether_no", i]) && (!Functions.NoText(productsGrid[HeaderBillsTableColumnNames.ItemCode, i]) && (!Functions.NoText(productsGrid.Rows[i].Tag) && !((NumberAndBoolean)productsGrid.Rows[i].Tag).Optiion1 || Functions.NoText(productsGrid.Rows[i].Tag))))
                    {
                        // Products rows scale only their cost; e.g. Rt 1.1 turns 200 into 220.
                        // RecalcRow then recomputes the row from the cost column.
                        productsGrid[HeaderBillsTableColumnNames.Cost, i] = Functions.CNumber(productsGrid[HeaderBillsTableColumnNames.Cost, i]) * Rt;
                        XtrGridTools.RecalcRow(i, (XtrColInformations)productsGrid.Cols[HeaderBillsTableColumnNames.Cost].Tag, productsGrid);
                    }
                }
            }
            ColChange = false;
        }

        /// <summary>
        /// A blank value on either side counts as a match, so unassigned rows or an unset method
        /// never filter anything out.
        /// </summary>
        /// <summary>Gives the form's controls their tab order by place: top to bottom, then left to right, in each container.</summary>
        private void ResetAllChildrenTabIndex()
        {
            ResetChildrenTabIndex(this);
        }

        /// <summary>
        /// Children are copied to a list so they can be sorted, then numbered from 0 within each
        /// container, and each child's own children are numbered in turn. E.g. controls at (top 10,
        /// left 200), (10, 50) and (40, 0) get 1, 0 and 2. Controls at the same position may come
        /// out in either order, since List.Sort is not stable.
        /// </summary>
        private static void ResetChildrenTabIndex(System.Windows.Forms.Control parent)
        {
            System.Collections.Generic.List<System.Windows.Forms.Control> children = new System.Collections.Generic.List<System.Windows.Forms.Control>();
            foreach (System.Windows.Forms.Control child in parent.Controls) children.Add(child);
            children.Sort((a, b) => a.Top != b.Top ? a.Top.CompareTo(b.Top) : a.Left.CompareTo(b.Left));
            for (int i = 0; i < children.Count; i++)
            {
                children[i].TabIndex = i;
                ResetChildrenTabIndex(children[i]);
            }
        }

        private bool IsBlankOrEqual(object c, object e)
        {
            if (Functions.NoText(c) || Functions.NoText(e)) return true;
            else return Functions.IsEqualString(c, e);
        }

        private void ApplyRatioToColumns(double Rt, int Index)
        {
            if (ColChange) return;
            ColChange = true;
            if (Functions.BooleanMessegeYesNo("هل تريد تغيير قيم الاخرى باستخدام القائمة المحددة؟"))
            {
                for (int i = 0; i < materialsGrid.Rows.Count; i++)
                {
                    if ((Index != i) && IsBlankOrEqual(materialsGrid["Mether_no", Index], materialsGrid["Mether_no", i]) && (!Functions.NoText(materialsGrid[HeaderBillsTableColumnNames.ItemCode, i]) && (!Functions.NoText(materialsGrid.Rows[i].Tag) && !((NumberAndBoolean)materialsGrid.Rows[i].Tag).Optiion1 || Functions.NoText(materialsGrid.Rows[i].Tag))))
                    {
                        // Materials rows scale cost, discount, ratio, price, total price and tax
                        // all by Rt, which keeps their proportions. RecalcRow then runs from the
                        // cost column.
                        materialsGrid[HeaderBillsTableColumnNames.Cost, i] = Functions.CNumber(materialsGrid[HeaderBillsTableColumnNames.Cost, i]) * Rt;
                        materialsGrid[HeaderBillsTableColumnNames.AllowedDiscount, i] = Functions.CNumber(materialsGrid[HeaderBillsTableColumnNames.AllowedDiscount, i]) * Rt;
                        materialsGrid[HeaderBillsTableColumnNames.ItemsRatio, i] = Functions.CNumber(materialsGrid[HeaderBillsTableColumnNames.ItemsRatio, i]) * Rt;
                        materialsGrid[HeaderBillsTableColumnNames.ItemPrice, i] = Functions.CNumber(materialsGrid[HeaderBillsTableColumnNames.ItemPrice, i]) * Rt;
                        materialsGrid[HeaderBillsTableColumnNames.ItemsTotalPrice, i] = Functions.CNumber(materialsGrid[HeaderBillsTableColumnNames.ItemsTotalPrice, i]) * Rt;
                        materialsGrid[HeaderBillsTableColumnNames.AllowedTax, i] = Functions.CNumber(materialsGrid[HeaderBillsTableColumnNames.AllowedTax, i]) * Rt;
                        XtrGridTools.RecalcRow(i, (XtrColInformations)materialsGrid.Cols[HeaderBillsTableColumnNames.Cost].Tag, materialsGrid);
                    }
                }
            }
            ColChange = false;
        }

        void OnSplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            LayoutControls();
        }
        private void LayoutControls()
        {
            // Right-pane controls start 5 pixels past the splitter; e.g. split control left 10 and
            // distance 300 give 315.
            int GN = SplitControlVertical.Left + SplitControlVertical.SplitterDistance + 5;
            productsAgentSearch.Left = GN;
            productsStoreSearch.Left = GN;
            headerLabel.Left = GN;
            saveAndPrintButton.Left = GN;
            InDate2.Left = GN;
            headerTextBox.Left = GN;
            headerSearch3.Left = GN;
            headerSearch2.Left = GN;
            headerSearch1.Left = GN;
            int LeftWidth = SplitControlVertical.SplitterDistance;
            txtNotes.Width = LeftWidth;
            issueButton.Width = LeftWidth;
            // E.g. width 800 and distance 300 give the right pane 496.
            int RightWidth = SplitControlVertical.Width - SplitControlVertical.SplitterDistance - 4;
            headerLabel.Width = RightWidth;
            saveAndPrintButton.Width = RightWidth;
            int ButtonsTop = SplitControlVertical.Top + SplitControlVertical.Height + 5;
            saveAndPrintButton.Top = ButtonsTop;
            issueButton.Top = ButtonsTop;
            // These two widths are read from controls sized above, so they must stay after those
            // assignments.
            notesLabel.Width = issueButton.Width - 5;
            headerTextBox.Width = saveAndPrintButton.Width - 5;
        }
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            ResetAllChildrenTabIndex();

            Warehouses.RelatedTools.AccountingPublicTools.SetAgentsCondition(materialsAgentSearch, materialsReader);
            Warehouses.RelatedTools.AccountingPublicTools.SetAgentsCondition(productsAgentSearch, productsReader);

            // Materials feed the output quantity box and products the input box, which matches the
            // Input flag that OnNeedToRecalc passes.
            CreateBillsTools(ref billsTools, materialsGrid, materialsSummaryGrid, materialsReader, materialsStoreSearch, materialsAgentSearch, outputQuantityBox);
            CreateBillsTools(ref secondBillsTools, productsGrid, productsSummaryGrid, productsReader, productsStoreSearch, productsAgentSearch, inputQuantityBox);

            // Hidden after CreateBillsTools, which already added a search column with this key to
            // the grid.
            productsGrid.Cols["Mether_no"].Visible = false;
            // Each grid saves an operation type with its rows: 1 for products, 0 for materials.
            productsGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, HeaderBillsTableColumnNames.ItemsDetailsOperationType, 1));
            materialsGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, HeaderBillsTableColumnNames.ItemsDetailsOperationType, 0));
            productsSummaryGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, HeaderBillsTableColumnNames.ItemsDetailsOperationType, 1));
            materialsSummaryGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, HeaderBillsTableColumnNames.ItemsDetailsOperationType, 0));
        }

        /// <summary>
        /// Tool is passed by ref so the new BillsTools lands in the caller's field. Both instances
        /// get the same header fields, baseAmountBox and searchBox, so both sides read the same
        /// rate and description.
        /// </summary>
        private void CreateBillsTools(ref Dalratra.Forms.DataEntry.Warehouses.RelatedTools.BillsTools Tool, XtrEnterDataGrid Grid, XtrEnterDataGrid ItemGrid, TBReader Store, XtrSearchData StoreInuse, XtrSearchData Store2, XtrDataNumber ValueItems)
        {
            Tool = new BillsTools(this, Grid, StoreInuse, Store2, headerField1, headerField2, headerField3, Store, baseAmountBox, null, searchBox, "Twdib_bills", false, SpBoolean.NotSet, true, null, true);
            Tool.AddAccountsGrid(ItemGrid, ValueItems);
            Tool.SerachInVariableUnits = settingsReader.GetBoolean(HeaderNames.Taswic);
            // This handler routes every recalculation of this side into CalculateBalance.
            Tool.NeedToRecalc += new System.EventHandler(OnNeedToRecalc);
            Tool.AddItemsGeneralMenues();
            Tool.PrepareValueBuilder(Store.GetString(BillsHeaderT.RemainingConfirmedType));
            Tool.LoadItemsStyle();
            // A hidden but editable ConfirmNumber search column is added first. The Mether_no
            // method column that the ratio routines compare is added after it.
            iGCol r = Grid.AddSearchColumn(HeaderBillsTableColumnNames.ConfirmNumber, "رقم البونص", false, ICardType.AllOperationsBills);
            r.CellStyle.ReadOnly = iGBool.False;
            r.Visible = false;
            Grid.AddSearchColumn("Mether_no", "الطريقة", false, ICardType.MunefactureMethod);
        }

        private void OnNeedToRecalc(object sender, System.EventArgs e)
        {
            BillsTools B = (BillsTools)sender;
            // AccountGrids[0] is the summary grid given to AddAccountsGrid. The grid name tells
            // whether this is the products side, which fills the input box.
            CalculateBalance(B.EGDetails, B.AccountGrids[0], B.EGDetails.Name == productsGrid.Name);
        }

        private void OnEntryChanged(object sender, System.EventArgs e)
        {
            // Changes made while a new record is being set up or data is being shown are skipped,
            // so only changes outside those phases call PrepareNewRecord(false).
            if (!InSetNewRecord && !InShowData) PrepareNewRecord(false);
        }
    }
}
