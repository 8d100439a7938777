/*
 * Builds the columns of the two grids on a bill-entry form. It then shows or hides the bill grid's
 * columns from a settings row, loads the grid styles and hooks row changes. The settings row is
 * read once, by a query that includes the form's Name. It supplies the visible-column list, the
 * price type and the enter-column list. Small event handlers recalculate totals or call
 * DatabaseValues.CheckBill on the current guide. SetItemsCost fills one row's price and amount
 * using myPriceType, which InitializeGrids assigns.
 */
using System;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBorrowBillOLD:FormDataEntry
    {
        private void InitializeGrids()
        {
            // Only the first returned row is used, and Rows[0] throws if the query returns no
            // rows.
            DataRow Rw = Functions.GetTable("*23416" + Name + "*1378", DataAccessingType.Normal).Rows[0];

            BillGrid.AddSearchColumn("*010123", Translator.Term("*24987"), "*218394", "*2", "*2", true, "", null, "", "", "*23521", "", "", "", 175, false, "*23710", SearchControlType.Items);
            BillGrid.AddExtraCol("*23658", Translator.Term("*23702"), "*23715", "*2");
            BillGrid.AddExtraCol("*23657", Translator.Term("*23706"), "*23725", "*2");
            BillGrid.AddExtraCol("*23728", Translator.Term("*13581"), "*23687", "*2");

            BillGrid.AddExtraCol("*23574", Translator.Term("*23575"), "*23680", "*2");
            // This column uses QuantityFormat, and SetItemsCost multiplies it by the unit price
            // column.
            BillGrid.AddNumber("*23641", true, DatabaseProperties.QuantityFormat, "", "", "*23682");
            BillGrid.AddSearchColumn("*23521", Translator.Term("*23521"), "*23689", "*23787", "*23787", false, "", null, "*23683", "*23686", "*23699", "*23693", "", "*2", 100, false, "", SearchControlType.None);
            BillGrid.AddNumberViewOnly("*23554", Translator.Term("*23683"), 125, DatabaseProperties.ValuesFormat, "*23697", "*23797", "", "");
            BillGrid.AddNumber("*23635", Translator.Term("*23681"), false, 125, DatabaseProperties.ValuesFormat, "", "*23680", "*23699");

            BillGrid.AddRatioViewOnly("*23529", Translator.Term("*23684"), 100, DatabaseProperties.RatioFormat, "*2303", "*2313", "*2173", "*23666");
            BillGrid.AddRatioViewOnly("*23568", Translator.Term("*23688"), 100, DatabaseProperties.RatioFormat, "*23670", "*2343", "*2173", "*23402");
            BillGrid.AddRatioViewOnly("*23614", Translator.Term("*23678"), 100, DatabaseProperties.RatioFormat, "*23713", "*23517", "*2173", "*23746");

            BillGrid.AddNumber("*23633", Translator.Term("*23679"), false, 100, DatabaseProperties.ValuesFormat, "*23674", "*23697", "*23699");
            BillGrid.AddNumber("*23674", Translator.Term("*23684"), false, 100, DatabaseProperties.ValuesFormat, "*23633", "*23697", "*23699");
            BillGrid.AddNumber("*23517", Translator.Term("*23718"), false, 100, DatabaseProperties.ValuesFormat, "", "*23697", "*23699");

            BillGrid.AddNumberViewOnly("*23744", Translator.Term("*2205"), 100, DatabaseProperties.ValuesFormat, "*23700", "", "*23700", "");

            BillGrid.AddSearchColumn("*23760", Translator.Term("*23710"), "*23660", "*23666", "*23666", false, "", StoreSearch, 125, SearchControlType.Stors);
            BillGrid.AddText("*23744");
            BillGrid.AddText("*23676");
            BillGrid.AddText("*23694");
            BillGrid.AddText("*23712");
            BillGrid.AddText("*23642");
            BillGrid.AddText("*62080");

            BillGrid.AddExtraCol("*23482", Translator.Term("*23651"), "*23482", "*2");

            LowerGrid.AddSearchColumn("*23664", Translator.Term("*23662"), "*23706", "*23674", "*23674", true, "", null, 150, SearchControlType.Accounts);
            LowerGrid.AddNumber("*23702", Translator.Term("*23715"), true, 125, DatabaseProperties.ValuesFormat, "*23688", "*23773", "*23677");
            LowerGrid.AddNumber("*23688", Translator.Term("*23657"), true, 125, DatabaseProperties.ValuesFormat, "*23702", "*23774", "*23676");
            LowerGrid.AddSearchColumn("*23666", Translator.Term("*23625"),
                "*23706", "*23674", "*23674", false, "", null, 150, SearchControlType.Accounts);
            LowerGrid.AddText("*23682");

            LowerGrid.AddSearchColumn("*23646", Translator.Term("*23678"), "*23590", "*23642", "*23642", true, "", SrhCurrency, (string)null, 150, "", SearchControlType.Currencies);
            LowerGrid.AddNumberViewOnly("*23734", Translator.Term("*23734"), 125, DatabaseProperties.RateFormat, "*23675", "*23784", "*23712", "*23751", NmbRate, false);
            LowerGrid.AddNumber("*23628", Translator.Term("*23783"), true, 125, DatabaseProperties.ValuesFormat, "*23626", "*23784", "*23700");
            LowerGrid.AddNumber("*23626", Translator.Term("*23732"), true, 125, DatabaseProperties.ValuesFormat, "*23628", "*23732", "*23694");

            // The setting is split on commas into column keys, with no trimming, so a space after
            // a comma stays part of the next key.
            string[] Ax = Rw["*58064"].ToString().Split(',');

            // Columns at index 0 and the column keyed "*23720" are skipped and keep their current
            // visibility. Every other bill-grid column takes its visibility from Functions.InRange
            // of its key against the list.
            foreach (iGCol Cl in BillGrid.Cols)
                if (Cl.Index>0 && Cl.Key!="*23720")
                    Cl.Visible = Functions.InRange(Cl.Key, Ax);

            // The price type is stored for SetItemsCost, which passes it to
            // DatabaseValues.ItemPrice.
            myPriceType = DatabaseValues.GetPriceType(Rw["PriceType"]);
            BillGrid.LoadStyle();
            LowerGrid.LoadStyle();
            // The handler is added each time this method runs, so a second call would make
            // OnGridRowChanged fire twice per row change.
            BillGrid.CurRowChanged += OnGridRowChanged;
            BillGrid.EntersColumns = Functions.CString(Rw["*23692"]).Split(',');
        }

        private void IgnoreEvent(object c, EventArgs e)
        {
        }

        private void RecalculateTotals(object c, EventArgs e)
        {
            SetTotals();
        }

        private void ValidateBill(object c, EventArgs e)
        {
            // The third argument is false here, while ValidateAndSaveBill passes true; otherwise
            // the two calls match.
            DatabaseValues.CheckBill(CurrentGuide, false, false, InDate.DateValue);
        }

        private void ValidateAndSaveBill(object c, EventArgs e)
        {
            DatabaseValues.CheckBill(CurrentGuide, false, true, InDate.DateValue);
            // Runs after CheckBill so the guide button reflects the state left by that check.
            UpdateGuideButton();
        }

        /// <summary>
        /// Rx is a BillGrid row index; the method overwrites that row's unit price and amount.
        /// </summary>
        public void SetItemsCost(int Rx)
        {
            // The unit price is looked up from the item key and the value in column "*23521", cast
            // to int so any fraction is dropped.
            BillGrid["*23554", Rx] = DatabaseValues.ItemPrice(BillGrid["*010123", Rx].ToString(), (int)EnCoding.Val(BillGrid["*23521", Rx]), myPriceType);
            // This reads the price written on the line above, so the two lines must stay in this
            // order. For example, a price of 12.5 and a quantity of 4 give 50.
            BillGrid["*23635", Rx] = EnCoding.Val(BillGrid["*23554", Rx]) * EnCoding.Val(BillGrid["*23641", Rx]);
        }
    }
}
