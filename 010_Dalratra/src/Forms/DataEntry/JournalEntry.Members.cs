// Members of the journal entry form (Forms/DataEntry/JournalEntry.cs) that the reports call and no piece declares:
// AgentsBalances opens a journal entry and hands it the handler that fills its rows from the report (Addon).
using System;

namespace Dalratra.Forms.DataEntry
{
    public partial class JournalEntry
    {
        /// <summary>
        /// Runs the handler, with the entry as sender, when the entry starts a new record: as RateExchangesReport,
        /// SalariesReport and InventoryCheckListXtra fill the entry forms they open, on DataRecordNew.
        /// </summary>
        public void Addon(EventHandler handler)
        {
            DataRecordNew += handler;
        }
    }
}
