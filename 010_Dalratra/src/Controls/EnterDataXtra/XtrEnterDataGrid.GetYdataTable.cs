// XtrEnterDataGrid.GetYdataTable: the grid's rows as the yDataTable Functions.EnterData (Functions.TypeConversions) gives back.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrEnterDataGrid
    {
        /// <summary>
        /// The grid's visible rows as a yDataTable (Functions.EnterData hides the blank rows first), one column per grid
        /// column keyed as the grid's, captioned with its header text; EnterData writes it back by the same keys.
        /// </summary>
        public Dalratra.Classes.yDataTable GetYdataTable()
        {
            Dalratra.Classes.yDataTable TBL = new Dalratra.Classes.yDataTable();
            foreach (TenTec.Windows.iGridLib.iGCol C in Cols)
                TBL.AddColumn(C.Key, System.Convert.ToString(C.Text), global::OptionType.None);
            int I = 0;
            for (int R = 0; R < Rows.Count; R++)
            {
                if (!Rows[R].Visible) continue;
                TBL.AddRow();
                foreach (TenTec.Windows.iGridLib.iGCol C in Cols)
                    TBL[I, C.Key] = this[C.Key, R];
                I++;
            }
            return TBL;
        }
    }
}
