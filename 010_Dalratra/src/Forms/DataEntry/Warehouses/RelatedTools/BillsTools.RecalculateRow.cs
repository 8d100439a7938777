/*
 * Recalculates rows of the bill details grid EGDetails and sums its total. When a row's Ptype is
 * set, RecalculateRow fills price, tax and discount from either the last customer price lookup or
 * ResolveUnitPrice, then runs RecalcRow so dependent columns follow. It then applies the pending
 * CachedTotalOne and BaseDiscount overrides, and CachedTotalThree is cleared once it is used.
 * Helpers fill a row from barcode components, look up a description and lazily build the compact
 * barcode settings.
 */
using TALNEVAN.EmployeeController;
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;
    using TenTec.Windows.iGridLib;
    using Dalratra.Controls.EnterData;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Classes;

    public partial class BillsTools
    {
        private void HandleRecalculate(object sender, EventArgs e)
        {
            RaiseRecalculate();
        }

        private void HandleEmptyEvent(object sender, EventArgs e)
        { 
            
        }

        /// <summary>
        /// Passes null event args, so the handler must not depend on them.
        /// </summary>
        private void RaiseRecalculate()
        {
            RecalcTotalsHandler(this, null);
        }

        /// <summary>
        /// Each row adds Total2 + Value5 - Value3, plus Value6 only when tax is not already in the
        /// value. Example: 100 + 5 - 10 with Value6 = 15 gives 95, or 110 when TaxInludeInValue is
        /// false. An empty grid returns 0.
        /// </summary>
        public double GetTableTotal()
        {
            double total = 0;
            for (int row = 0; row < EGDetails.Rows.Count; row++)
            {
                total += GetCellNumber("Total2", row) + GetCellNumber("Value5", row) - GetCellNumber("Value3", row);
                if (!TaxInludeInValue) total += GetCellNumber("Value6", row);
            }
            return total;
        }
        private double GetCellNumber(string ColName, int row)
        {
            return Functions.CNumber(GetCellValue(ColName, row));
        }
        /// <summary>
        /// Hands both the cell's Value and its ValueText to Functions.IsNull, which picks the
        /// result; GetCellNumber converts it with Functions.CNumber.
        /// </summary>
        private object GetCellValue(string ColName, int row)
        {
            return Functions.IsNull(EGDetails.Cells[row, ColName].Value, EGDetails.Cells[row, ColName].ValueText);
        }
        #region MyRegion
        private string LookupDescription(string prodCode)
        {
            DataTable Para = Functions.GetTable( prodCode, DataAccessingType.SqlORM ) ;
            // A description comes back only when exactly one row is found; zero or several rows
            // give an empty string.
            if (Para.Rows.Count == 1) return Functions.CString(Para.Rows[0][0]);
            return "";
        }
        private void ReadShowName(object sender, ColEventArgs e)
        {
            ShowNameB = EGDetails.Cols["ProdName"].Visible;
        }

        private void RecalculateRow(int i)
        {
            // Nothing is recalculated when AlternateTotal is null or its value is not positive.
            if (AlternateTotal == null) return;
            EGDetails.InRecalcRow = false;
            if (AlternateTotal.Value > 0)
            {
                string item = Functions.CString(EGDetails["Ptype", i]);
                if (!Functions.NoText(item))
                {
                    // CachedTotalThree is consumed by one row. It is written as the discount, the
                    // cell's Calc flag is cleared, and it is reset to 0 so later rows keep their
                    // own discount.
                    if (CachedTotalThree > 0)
                    {
                        EGDetails["Discount", i] = CachedTotalThree;
                        EGDetails.Cells[i, "Discount", EGColumnEvents.Calc] = false;
                        CachedTotalThree = 0;
                    }
                    // The unit number comes from the Unit column; 2 gives "Unit2", while 0 or 1
                    // give an empty string.
                    int n = (int)EGDetails.GetNumber(i, "Unit");
                    string unit = n > 1 ? "Unit" + n.ToString() : "";
                    if (myPriceType == PriceType.LastCostomerPriceWithDetails)
                    {
                        // Lasts holds the price at index 0, and tax and discount as fractions that
                        // are scaled by 100 below, so 0.15 is stored as 15. With no items, the row
                        // keeps its earlier values.
                        IntAndDoubleCollection Lasts = DatabaseValues.GetLastCustomerPrice(item, AgentSearch.Value, n, GInfo.Value, AlternateTotal.Value);
                        if (Lasts.Items.Count > 0)
                        {
                            EGDetails["Value1", i] = Lasts[0];
                            EGDetails["Tax", i] = Lasts[1] * 100;
                            EGDetails["Discount", i] = Lasts[2] * 100;
                        }
                    }
                    else
                    {
                        Double4Values r = ResolveUnitPrice(i, n);
                        // A positive Value4 writes price, tax and discount as both Value and
                        // formatted ValueText. Otherwise only the price is written, and the Tax
                        // and Discount cells are cleared to null.
                        if (r.Value4 > 0)
                        {
                            EGDetails.Cells[i, "Value1"].Value = r.Value1;
                            EGDetails.Cells[i, "Value1"].ValueText = r.Value1.ToString(DatabaseProperties.ValuesFormat);
                            EGDetails.Cells[i, "Tax"].Value = r.Value2;
                            EGDetails.Cells[i, "Tax"].ValueText = r.Value2.ToString(DatabaseProperties.ValuesFormat);
                            EGDetails.Cells[i, "Discount"].Value = r.Value3;
                            EGDetails.Cells[i, "Discount"].ValueText = r.Value3.ToString(DatabaseProperties.ValuesFormat);
                        }
                        else
                        {
                            EGDetails.Cells[i, "Value1"].Value = r.Value1;
                            EGDetails.Cells[i, "Value1"].ValueText = r.Value1.ToString(DatabaseProperties.ValuesFormat);
                            iGCell c1 = EGDetails.Cells[i, "Tax"];
                            iGCell c = EGDetails.Cells[i, "Tax"];
                            object v = null;
                            c.ValueText = null;
                            c1.Value = v;
                            iGCell c2 = EGDetails.Cells[i, "Discount"];
                            iGCell c3 = EGDetails.Cells[i, "Discount"];
                            v = null;
                            c3.ValueText = null;
                            c2.Value = v;
                        }
                        
                    }
                    EGDetails.InRecalcRow = false;
                    // The first pass starts from Value1's column information so that derived
                    // columns follow the new price. The later overrides each rerun RecalcRow from
                    // their own column, so the one applied last wins.
                    RecalcRow(i, (XtrColInformations)EGDetails.Cols["Value1"].Tag, EGDetails);
                    if (CachedTotalOne > 0)
                    {
                        EGDetails["Total2", i] = CachedTotalOne;
                        RecalcRow(i, (XtrColInformations)EGDetails.Cols["Total2"].Tag, EGDetails);
                    }
                    if (BaseDiscount > 0)
                    {
                        EGDetails["Tax", i] = BaseDiscount;
                        RecalcRow(i, (XtrColInformations)EGDetails.Cols["Tax"].Tag, EGDetails);
                    }
                }
                else
                {
                    // An empty Ptype zeroes the row's price, total and discount columns, and the
                    // row is recalculated below.
                    EGDetails["Value1", i] = 0;
                    EGDetails["Total2", i] = 0;
                    EGDetails["Value6", i] = 0;
                    EGDetails["Value5", i] = 0;
                    EGDetails["Value3", i] = 0;
                    EGDetails["Value7", i] = 0;
                    EGDetails["Discount", i] = 0;
                }
                if (Functions.NoText(item)) RecalcRow(i, (XtrColInformations)EGDetails.Cols["Value1"].Tag, EGDetails);
            }
        } 

        private bool FillBarcodeRow(int i, string prodCode)
        {
            // Returns false when there is no finder or it finds no components.
            if (BarcodeFinder == null) return false;
            List<StringAndObject> Comps = BarcodeFinder.FindThis(prodCode);
            if (Comps.Count > 0)
            {
                // Ptype is cleared before components are copied, so a component named Ptype can
                // still set it. Each component's value is written to the column with its name.
                EGDetails["Ptype", i] = null;
                foreach (StringAndObject s in Comps)
                    EGDetails[s.Name, i] = s.Value;
                return true;
            }
            else
                return false;
        }
        #endregion
        #region My Region
        private TowIntAndString CompactBarcodeSettings
        {
            get
            {
                // Built on first access from DatabaseProperties and cached in LastSelectedItem.
                // Later reads return the cached value even if those properties change.
                if (!LastSelectedItem.HasValue) LastSelectedItem = new System.Nullable<TowIntAndString>(new TowIntAndString(DatabaseProperties.CompactBarcode.IntKey, DatabaseProperties.CompactBarcode.IntValue, DatabaseProperties.CompactBarcodeStartWith));
                return LastSelectedItem.Value;
            }
        }
        #endregion
    }

}
