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
        /// Each double-click moves one step through a three-state cycle. 0 hides the control at
        /// zoom 1.0, 1 hides it at zoom 2.0, and 2 shows it again and resets to 0.
        /// </summary>
        private void On_DblClick(object sender, System.EventArgs e)
        {
          
            if (ReadyForPrint == 0)
            {
                this.Visible = false;
                ReadyForPrint = 1;
                this.Zoom = 1.0;

            }
            else if (ReadyForPrint == 1)
            {
                this.Visible = false;
                ReadyForPrint = 2;
                this.Zoom = 2.0;

            }
            else
            {
                this.Visible = true;
                ReadyForPrint = 0;
            }

        }
    }
}
