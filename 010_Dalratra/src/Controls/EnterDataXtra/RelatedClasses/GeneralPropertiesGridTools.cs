/*
 * Keeps a per-cell type descriptor, a TowIntAndString holding a column type, a card type and a
 * text, in a side table keyed by row index and column Key. When a cell has no descriptor, defaults
 * come from the column's Tag. The constructor subscribes to the grid's AfterCommitEdit and
 * EllipsisButtonClick. Both handlers pass the cell to TheNextStep, which reads the descriptor and
 * updates the cell according to its type.
 */
#region
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;
using TALNEVAN.EmployeeController;
#endregion

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public class GeneralPropertiesGridTools
    {
        private yDataTable dataTable;
        private xGrid masterGrid;

        public GeneralPropertiesGridTools(xGrid Grd)
        {
            masterGrid = Grd;
            dataTable = new yDataTable();
            masterGrid.AfterCommitEdit += GlAfterCommitEdit;
            masterGrid.EllipsisButtonClick += GlEllipsisButtonClick;
        }

        public XtrColType GetCellType(int Rw, int Fw)
        {
            // FirstNumber holds the type as a byte, matching the (byte) cast SetCellType uses when
            // it stores it.
            return (XtrColType) (byte) GetCellInfo(Rw, Fw).FirstNumber;
        }

        public ICardType GetCellSource(int Rw, int Fw)
        {
            return (ICardType) GetCellInfo(Rw, Fw).SecondNumber;
        }

        public TowIntAndString GetCellInfo(int Rw, int Fw)
        {
            object obj = (object) dataTable[Rw, masterGrid.Cols[Fw].Key];
            // A descriptor stored for the cell takes precedence over the column's defaults.
            if (obj is TowIntAndString) return (TowIntAndString) obj;
            
            if (masterGrid.Cols[Fw].Tag is XtrColInformations)
            {
                XtrColInformations xtrColInformations = (XtrColInformations) masterGrid.Cols[Fw].Tag;
                return new TowIntAndString((byte)xtrColInformations.ColType, (int)xtrColInformations.CardType, "");
            }
            // Used when the cell has no stored entry and the column Tag is not XtrColInformations:
            // type 0, card type -1, empty text.
            return new TowIntAndString(0, -1, "");
        }

        public void SetCellType(int Rw, int Fw, XtrColType Tp, ICardType CTp, string TextParam1)
        {
            var towIntAndString = new TowIntAndString((byte) Tp, (int) CTp, TextParam1);
            dataTable[Rw, masterGrid.Cols[Fw].Key] = (object) towIntAndString;
        }

        private void GlEllipsisButtonClick(object c, iGEllipsisButtonClickEventArgs e)
        {
            TheNextStep(e.RowIndex, e.ColIndex);
        }

        private void GlAfterCommitEdit(object c, iGAfterCommitEditEventArgs e)
        {
            TheNextStep(e.RowIndex, e.ColIndex);
        }

        /// <summary>
        /// Despite the names, c is the row index and e is the column index, as the handlers pass
        /// them.
        /// </summary>
        private void TheNextStep(int c, int e)
        {
            TowIntAndString cellInfo = GetCellInfo(c, e);
            var xtrColType = (XtrColType) (byte) cellInfo.FirstNumber;
            var cardType = (ICardType) cellInfo.SecondNumber;
            switch (xtrColType)
            {
                case XtrColType.Formula:
                    XtrGridTools.WriteScriptValue(masterGrid.Cells[c, e],
                        DatabaseValues.GetTableFieldsForParametrs(ICardType.None), cellInfo.Text);
                    break;
                case XtrColType.Como:
                    // SetComboCellValue takes the column before the row, while ReadComboCell takes
                    // the row first, so the arguments are swapped on purpose.
                    XtrGridTools.SetComboCellValue(masterGrid, e, c,
                        XtrGridTools.ReadComboCell(masterGrid, c, e));
                    break;
                case XtrColType.Text:
                    // Replaces Value with the result of Functions.IsNull over the current Value
                    // and the displayed Text.
                    masterGrid.Cells[c, e].Value =
                        Functions.IsNull(masterGrid.Cells[c, e].Value, masterGrid.Cells[c, e].Text);
                    break;
                // Image cells, like any type not listed, are left unchanged.
                case XtrColType.Image:
                    break;
            }
        }
    }
}
