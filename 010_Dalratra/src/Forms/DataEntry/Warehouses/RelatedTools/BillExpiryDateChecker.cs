/*
 * Stops a form from saving while any grid row has an item code and an empty expiry date cell, and
 * the items table marks that item as counting expiry dates. The constructor hooks the form's
 * BeforeDataSave event, and the handler cancels the save at the first such row.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class BillExpiryDateChecker
    {
        private DataForm DataForm;
        private XtrEnterDataGrid TransGrid;

        public BillExpiryDateChecker(DataForm _frm, XtrEnterDataGrid _tv)
        {
            DataForm = _frm;
            TransGrid = _tv;
            // Each instance adds its own handler, so every checker built for the same form runs
            // this check again on save.
            DataForm.BeforeDataSave += new System.ComponentModel.CancelEventHandler(DataForm_BeforeDataSave);
        }

        void DataForm_BeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            for (int i = 0; i < TransGrid.RowCount; i++)
            {
                string ItemCode = Functions.CString(TransGrid[ItbemsClass.ItemCode, i]);
                // Rows without an item code are skipped, and the item flag is read from the
                // database only after the cell checks pass.
                if (!Functions.NoText(ItemCode))
                    if (Functions.NoText(TransGrid[Columns.ExpireDate, i]))
                        if (Functions.GetBoolean(ItbemsClass.CountExpireDate, ItemCode, _Standards.StandardImage, AccessTables.Items))
                        {
                            Functions.MsgBox(InvMessages.CountExpireDateAutomatic);
                            e.Cancel = true;
                            // Returning at the first offending row shows the user one message per
                            // save attempt.
                            return;
                        }
            }
        }
    }

}
