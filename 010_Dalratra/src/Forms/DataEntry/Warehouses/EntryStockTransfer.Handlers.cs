// EntryStockTransfer.CaptureSearchedStore, which its constructor hooks to Statics.InfoWillShow and no piece declares:
// before the info view shows, it is handed the transfer's source store, as StockTransfare's Statics_InfoWillShow
// hands it the search box that form gives BillsTools as its store (here SrhFromStore).
using System;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class EntryStockTransfer
    {
        private void CaptureSearchedStore(object sender, EventArgs e)
        {
            Statics.TempKeyForInformations = SrhFromStore.Value;
        }
    }
}
