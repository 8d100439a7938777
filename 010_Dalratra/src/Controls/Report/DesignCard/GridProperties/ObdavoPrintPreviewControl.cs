using System.Windows.Forms;

namespace Dalratra.Controls.Report.DesignCard.GridProperties
{
    public partial class ObdavoPrintPreviewControl : PrintPreviewControl
    {
        private byte ReadyForPrint = 0;

       
        public ObdavoPrintPreviewControl()
        {
            this.DoubleClick += new System.EventHandler(this.On_DblClick);
        }

       
        /// <summary>
        /// Each double-click moves one step through a three-state cycle. 0 shows the page at
        /// zoom 1.0, 1 at zoom 2.0, and 2 fits it to the control again and resets to 0.
        /// </summary>
        private void On_DblClick(object sender, System.EventArgs e)
        {
          
            if (ReadyForPrint == 0)
            {
                this.AutoZoom = false;
                ReadyForPrint = 1;
                this.Zoom = 1.0;

            }
            else if (ReadyForPrint == 1)
            {
                this.AutoZoom = false;
                ReadyForPrint = 2;
                this.Zoom = 2.0;

            }
            else
            {
                this.AutoZoom = true;
                ReadyForPrint = 0;
            }

        }
    }
}
