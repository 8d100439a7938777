/*
 * Event data and delegate signatures for grid cell events: a plain notice carrying the row and
 * column positions, and a cancelable form whose handlers can set Cancel or supply NewKey; the two
 * delegates expect different sender grid types.
 */
using System;

namespace Dalratra.Controls.EnterDataDalratra.RelatedClasses
{
    public delegate void CellEventHandler(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, CellEventArgs e);
    public class CellEventArgs : EventArgs
    {
        public int RowIndex;
        public int ColIndex;
        public CellEventArgs(int Rw,int Cl)
           : base()
        {
            RowIndex = Rw;
            ColIndex = Cl;
        }
    }

    public delegate void CancelCellEventHandler(Dalratra.Controls.EnterDataDalratra.XtrEditableGrid sender, CancelCellEventArgs e);
    public class CancelCellEventArgs : EventArgs
    {
        /// <summary>
        /// Not set by the constructor, so it stays null unless a handler assigns it.
        /// </summary>
        public string NewKey;
        public int RowIndex;
        public int ColIndex;
        public bool Cancel;
        public CancelCellEventArgs(int Rw, int Cl)
           : base()
        {
            // Starts false on every new instance, so only a handler can raise it.
            this.Cancel = false;
            RowIndex = Rw;
            ColIndex = Cl;
        }
    }

}
