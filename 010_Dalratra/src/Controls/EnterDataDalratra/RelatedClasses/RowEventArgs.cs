/*
 * Event data and delegate signature for grid row events, carrying the row's index, its key and a
 * Cancel flag that handlers may set.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Design;

using TenTec.Windows.iGridLib;  
#endregion
namespace Dalratra.Controls.EnterDataDalratra.RelatedClasses
{
    public delegate void RowEventHandler(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, RowEventArgs e);
    public class RowEventArgs : EventArgs
    {
        public bool Cancel;
        public int RowIndex;
        public string RowKey;
        public RowEventArgs(int  Rw ,string RwName )
            : base()
        {
            Cancel = false;            
            RowIndex = Rw;
            // Holds the name passed as RwName unchanged, so it may be null.
            RowKey = RwName;
        }
    }
 }
