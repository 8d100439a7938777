/*
 * Adds products to an invoice grid from a floating quick-pick list. Pressing the toggle opens a
 * FrmFastListItems window, and releasing it closes that window. Double-clicking a row in the list
 * bumps that product's quantity in MyGrid, using ProductField and QuantityField as column names.
 * Cost and totals are then recalculated on the host bill form. Closing the window un-presses the
 * button, so the button and the window stay in step.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.DataEntry.Tools;
using Dalratra.Controls.Explorer;
using Dalratra.Forms.Rated;

namespace Dalratra.Controls.Explorer
{
    public class BtSearchInFastItemList : ObdavoToggleButton
    {
        /// <summary>
        /// The open quick-pick window; it is replaced on every press.
        /// </summary>
        FrmFastListItems fm;
        EnterDataGrid fGrid;
        string fFld = "", fQntFld = "";
        /// <summary>
        /// Host bill form, captured on the first press and reused after that.
        /// </summary>
        ObdavoRibbonForm gm;

        public BtSearchInFastItemList()
        {
            this.Word = "جستجو";

            this.Click += BtSearchInFastItemList_Click;

            // Opening and closing are driven by the pressed state, not by Click, so setting
            // Pressed in code also opens or closes the window.
            this.PressedChanged += BtSearchInFastItemList_ConvertClick;
        }
        public EnterDataGrid MyGrid {
            get { return fGrid; }
            set { fGrid = value; }
        }
        public string ProductField {
            set { fFld = value; }
            get { return fFld; }
        }
        public string QuantityField {
            set { fQntFld = value; }
            get { return fQntFld; }
        }
        public string UnitField = "", PriceField = "";
        void BtSearchInFastItemList_ConvertClick(object c, EventArgs e) {
            if (this.Pressed) {
                FShowFM();
                this.Text = Translator.Term("فعال");
            } else {
                if (fm != null)
                    fm.Close();
                this.Text = Translator.Term("جستجو");
            }
        }
        void BtSearchInFastItemList_Click(object c, EventArgs e) {
        }
        /// <summary>
        /// Returns the first row whose product cell is empty or equals key, so an earlier blank row
        /// wins over a later match. If no row qualifies, a row is appended and its index returned.
        /// For example, with rows [A, "", B], key B gives 1, not 2.
        /// </summary>
        private int FindRow(string key) {
            for (int i = 0; i < fGrid.Rows.Count; i++)
                if (Functions.NoText(fGrid[fFld, i]) || Functions.CString(fGrid[fFld, i]) == key)
                    return i;
            fGrid.Rows.Add();
            return fGrid.Rows.Count - 1;
        }
        void FShowFM() {
            // The window is given the current form; FindForm returns null if the button is not on
            // a form yet.
            fm = new FrmFastListItems(this.FindForm());
            ObdavoRibbonForm f = (ObdavoRibbonForm)this.FindForm();
            if (gm == null) {
                // The host must be FrmBillOLD or FrmBorrowBillOLD; any other form type makes the
                // cast throw InvalidCastException.
                if (f.GetType() == typeof(Dalratra.Forms.DataEntry.Warehouses.FrmBillOLD))
                    gm = (Dalratra.Forms.DataEntry.Warehouses.FrmBillOLD)this.FindForm();
                else
                    gm = (Dalratra.Forms.DataEntry.Warehouses.FrmBorrowBillOLD)this.FindForm();
            }
            fm.eGrd.CellDoubleClick += FastGrid_CellDoubleClick;
            fm.FormClosed += FastForm_FormClosed;
            Voids.PrepareForLanguage(fm);
            fm.SetMe();
            fm.Show();
        }

        void FastGrid_CellDoubleClick(object c, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e) {
            // A negative RowIndex means no data row, such as a header, so it is ignored.
            if (e.RowIndex > -1) {
                AddItem(fm.eGrd.Rows[e.RowIndex].Key);
            }
        }

        private void FastForm_FormClosed(object c, FormClosedEventArgs e) {
            // Releases the toggle when the user closes the window directly.
            this.Pressed = false;
        }

        private void AddItem(string Ky) {
            int Rw = FindRow(Ky);
            // A reused blank row gets the key written in; a matched row keeps its value.
            if (Functions.NoText(fGrid[fFld, Rw]))
                fGrid[fFld, Rw] = Ky;
            fGrid[fQntFld, Rw] = Dalratra.Classes.EnCoding.Val(fGrid[fQntFld, Rw]) + 1;

            // The row's cost must be set before SetTotals, so the totals include the updated line.
            if (gm.GetType() == typeof(Dalratra.Forms.DataEntry.Warehouses.FrmBillOLD)) {
                ((Dalratra.Forms.DataEntry.Warehouses.FrmBillOLD)gm).SetItemsCost(Rw);
            ((Dalratra.Forms.DataEntry.Warehouses.FrmBillOLD)gm).SetTotals();
            } else {
                ((Dalratra.Forms.DataEntry.Warehouses.FrmBorrowBillOLD)gm).SetItemsCost(Rw);
                ((Dalratra.Forms.DataEntry.Warehouses.FrmBorrowBillOLD)gm).SetTotals();

            }
        }
    }
}
