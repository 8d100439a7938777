/*
 * When the details grid has an IdAgent column, rows being saved without a key get an agent account
 * created and written into their AccountID cell before saving. The handler is attached on the
 * grid's Load, and SaveAgentAccount reads and writes the same grid row.
 */
using System;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class DetailsDataEntryToolsForAgents : DetailsDataEntryTools
    {
        public DetailsDataEntryToolsForAgents(DetailsDataEntry _frm)
            : base(_frm)
        {
            // The column check waits for Load, when the grid's columns exist.
            _Grd.Load += new EventHandler(DataEntry_Load);
        }

        void DataEntry_Load(object sender, EventArgs e)
        {
            if (_Grd.DetailsGrid.Cols.KeyExists("IdAgent"))
            {
                _Grd.DetailsGrid.RowWillBeSaved += new RowEventHandler(Grid_RowWillBeSaved);
            }
        }

        void Grid_RowWillBeSaved(XtrEnterDataGrid sender, RowEventArgs e)
        {
            // Rows already cancelled by another handler are left untouched.
            if (e.Cancel) return;
            if (Functions.NoText(e.RowKey))
                SaveAgentAccount(e.RowIndex);
        }

        private void SaveAgentAccount(int Location)
        {
            string AgentNo = Functions.CString(_Grd.DetailsGrid["IdAgent", Location]);

            if (Functions.NoText(AgentNo)) return;

            // An existing AccountID is kept, and nothing is created unless ExtraValuesToSave has
            // at least one entry, whose first value is passed as the third argument.
            if (Functions.NoText(_Grd.DetailsGrid["AccountID", Location]) && _Grd.DetailsGrid.ExtraValuesToSave.Count > 0)
                _Grd.DetailsGrid["AccountID", Location] = DatabaseValues.AddAgentAccount(AgentNo, "", Functions.CString(_Grd.DetailsGrid.ExtraValuesToSave[0].Value));
        }
    }
}
