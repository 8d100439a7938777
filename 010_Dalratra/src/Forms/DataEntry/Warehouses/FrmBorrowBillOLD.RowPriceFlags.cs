/*
 * Keeps the price-edit flags on each bill grid row in step with the row's item for non-admin
 * users, and sets up the form on load. Loading prepares the grids, default store, splitter layout,
 * totals recalculation and save permission. Changing rows then calls UpdateRowPriceFlags, which
 * sets both flags from one database check.
 */
using System;
using System.Data.Sql;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.DataEntry.Warehouses {
    public partial class FrmBorrowBillOLD : FormDataEntry {

        private void UpdateRowPriceFlags(TenTec.Windows.iGridLib.iGRow row)
        {
            string ItemID = Functions.CString(this.BillGrid["*010123", row.RowIndex]);
            // Rows whose item ID is not a positive number are skipped, so their flags keep any
            // earlier value.
            if (Functions.CNumber(ItemID) > 0)
            {
                // Both flags always get the same answer. The form's Name is passed along with the
                // item ID.
                if (Dalratra.Classes.DatabaseValues.CanChangeItemPrice(ItemID, Name))
                {
                    this.BillGrid.Cells[row.Cells["CanChangePrice"].RowIndex, row.Cells["CanChangePrice"].Column.Index].Value = iGBool.True;
                    this.BillGrid.Cells[row.Cells["CanChangeOneTimePrice"].RowIndex, row.Cells["CanChangeOneTimePrice"].Column.Index].Value = iGBool.True;
                }
                else
                {
                    this.BillGrid.Cells[row.Cells["CanChangePrice"].RowIndex, row.Cells["CanChangePrice"].Column.Index].Value = iGBool.False;
                    this.BillGrid.Cells[row.Cells["CanChangeOneTimePrice"].RowIndex, row.Cells["CanChangeOneTimePrice"].Column.Index].Value = iGBool.False;
                }

            }
        }

        private void OnGridRowChanged(object sender, EventArgs e)
        {
            if (this.BillGrid.CurRow != null)
                if (!Classes.DatabaseValues.IsAdminGroup)
                UpdateRowPriceFlags(this.BillGrid.CurRow);
                
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
            {
                this.InitializeGrids(); this.StoreSearch.DefaultKey = Dalratra.Classes.DatabaseValues.BillDefaultStore(Name);
                this.BillSearch.Value = Name;
                
                this.SplitContainer.SplitterDistance = 886;
                this.SplitContainer.SplitterPosition = 271;
                this.BillGrid.NeedToRecalc += new System.EventHandler(this.RecalculateTotals);
                // Saving needs Inserting rights when the bill posts dynamically, and
                // InsertingUnPosted rights otherwise.
                SetSaveEnabled(((Dalratra.Classes.DatabaseValues.BillDynamicPost(Name) && MyAccessLevel.Inserting > 0) || (!Dalratra.Classes.DatabaseValues.BillDynamicPost(Name) && MyAccessLevel.InsertingUnPosted > 0)));

            }
            // These lines run even when the program is not loaded. Cells[0, 1] needs at least one
            // row and two columns.
            BillGrid.Focus();
            BillGrid.CurCell = BillGrid.Cells[0, 1];
        }
    }
}
