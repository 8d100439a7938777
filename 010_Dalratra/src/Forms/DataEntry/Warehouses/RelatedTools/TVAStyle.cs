/*
 * Reshapes a bill form for a tax-invoice layout. The constructor removes the form's discount, tax
 * and total controls and resizes and moves its buttons and net-total display. It turns off
 * automatic load and save on EGOthers and builds a TVAInvoice totals grid over the item grid,
 * EGOthers and net-total box. A Disposed handler reads the rounding amount again. POSTVAStyle's
 * constructor does nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.VSControls;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    /// <summary>
    /// Bill TVA Toolka
    /// </summary>
    public class BillTVAStyle
    {
        private TVAInvoice mtotalsGrid;

        /// <summary>
        /// Returns the grid built in the constructor; the field is not reassigned anywhere else.
        /// </summary>
        public TVAInvoice TotalsGrid
        {
            get
            {
                return mtotalsGrid;
            }
        }

        private FrmBill frmBill;

        public BillTVAStyle(FrmBill _Frm)
        {
            frmBill = _Frm;

            _Frm.Controls.Remove(_Frm.LpDisc);
            _Frm.Controls.Remove(_Frm.NmbDisc);
            _Frm.Controls.Remove(_Frm.LpDiscRatio);

            _Frm.Controls.Remove(_Frm.NbDiscRatio);
            _Frm.Controls.Remove(_Frm.LpDs);
            _Frm.Controls.Remove(_Frm.TaxableTotal);

            _Frm.Controls.Remove(_Frm.LpTotal);
            _Frm.Controls.Remove(_Frm.TaxableTotal);
            _Frm.Controls.Remove(_Frm.LpEx);

            _Frm.Controls.Remove(_Frm.ExemptTotal);
            _Frm.Controls.Remove(_Frm.NmbLcTax);
            _Frm.Controls.Remove(_Frm.NmbTotal);
            _Frm.Controls.Remove(_Frm.LplTax);

            _Frm.Controls.Remove(_Frm.NmbTax);

            ObdavoSplitContainer Sp = (ObdavoSplitContainer)_Frm.SpBill;

            // Leaves 30 pixels below the splitter for the second panel.
            Sp.SplitterDistance = Sp.Height - 30;

            _Frm.BtEntry.Size = _Frm.BtRBill.Size;

            _Frm.BtPayment.Size = new Size(_Frm.BtBrowse.Width, _Frm.BtEntry.Height);
            _Frm.BtnPrint.Size = new Size(_Frm.BtBrowse.Width, _Frm.BtEntry.Height);

            // BtEntry now matches BtRBill's height, so it sits one button height plus 5 pixels
            // above BtRBill; with BtRBill at Y=400 and height 30, BtEntry lands at Y=365.
            _Frm.BtEntry.Location = new Point(_Frm.BtRBill.Location.X, _Frm.BtRBill.Location.Y - (_Frm.BtEntry.Height + 5));
            _Frm.BtPayment.Location = new Point(_Frm.BtnUpdate.Location.X, _Frm.BtEntry.Location.Y);

            _Frm.BtnPrint.Location = new Point(_Frm.BtPayment.Location.X, _Frm.BtRBill.Location.Y);
            // Shrinking the width and shifting the left edge by the same amount keeps the right
            // edge in place; width 200 with an image width of 40 gives width 155 and left +45.
            _Frm.BtBrowse.Width = _Frm.BtBrowse.Width - (_Frm.enterImageData1.Width + 5);

            _Frm.BtBrowse.Left = _Frm.BtBrowse.Left + (_Frm.enterImageData1.Width + 5);
            _Frm.enterImageData1.Left = _Frm.enterImageData1.Left + (_Frm.enterImageData1.Width + 5);

            _Frm.LpNetTotal.Font = _Frm.NmbNetTotal.Font = new Font(_Frm.NmbNetTotal.Font.FontFamily, 14);
            // The label starts 23 pixels below BtEntry's top, and the number box goes under the
            // label with a 5 pixel gap.
            _Frm.LpNetTotal.Location = new Point(_Frm.BtnInsert.Location.X, _Frm.BtEntry.Location.Y + 23);

            _Frm.NmbNetTotal.Size = _Frm.LpNetTotal.Size = new Size(_Frm.BtnInsert.Width + _Frm.BtnNew.Width + 5, 30);
            _Frm.NmbNetTotal.Location = new Point(_Frm.LpNetTotal.Location.X, _Frm.LpNetTotal.Location.Y + _Frm.LpNetTotal.Height + 5);
            _Frm.NmbNetTotal.Anchor = _Frm.LpNetTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            Sp.Panel2Collapsed = true;

            _Frm.EGOthers.AutoLoadData = _Frm.EGOthers.AutoSaveData = false;

            // The handler uses mtotalsGrid, assigned below; it only runs on disposal, after the
            // constructor has finished.
            _Frm.Disposed += new EventHandler(frmBill_Disposed);

            mtotalsGrid = new TVAInvoice(_Frm, _Frm.GridItems, _Frm.EGOthers, _Frm.NmbNetTotal);
            mtotalsGrid.Name = "kFM";
            mtotalsGrid.RoundUP = _Frm.Reader.GetDouble("RoundUP");
            // The grid takes the split container's X and BtEntry's Y, sized 390 by 120 and
            // anchored bottom-left.
            mtotalsGrid.Location = new Point(_Frm.SpBill.Location.X, _Frm.BtEntry.Location.Y);
            mtotalsGrid.Size = new Size(390, 120);
            mtotalsGrid.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        }

        void frmBill_Disposed(object c, EventArgs e)
        {
            // The rounding amount, read from the form's Reader under "RoundUP", is given to the
            // totals grid when it is built and once more when the form is disposed.
            mtotalsGrid.RoundUP = frmBill.Reader.GetDouble("RoundUP");
        }
    }

    public class POSTVAStyle
    {
        public POSTVAStyle(POS _Frm)
        {
        }
    }
}
