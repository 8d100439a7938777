/*
 * Button that, on every click, runs XtrGridTools.SearchinGrid on the xGrid passed to its
 * constructor.
 */
using System;
using System.Windows.Forms;
using Elegant.Ui;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public class XtrGridSearcher : Elegant.Ui.Button
    {
        Dalratra.Controls.XtraControls.XtrGrid.xGrid GrdResults;

        public XtrGridSearcher(Dalratra.Controls.XtraControls.XtrGrid.xGrid Grd)
        {
            GrdResults = Grd;
            this.Click += BtnSearch_Click;
        }

        private void BtnSearch_Click(object c, EventArgs e)
        {
            XtrGridTools.SearchinGrid(GrdResults);
        }

    }
}
