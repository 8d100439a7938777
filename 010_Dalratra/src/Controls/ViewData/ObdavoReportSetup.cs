/*
 * Holds a report's page size, four margins and header height as public integer fields that callers
 * set directly.
 */
namespace Dalratra.Controls.ViewData
{
    public class ObdavoReportSetup
    {
        public int ReportWidth;
        public int ReportHight;
        public int TopMargo;
        public int LeftMargo;
        public int RightMargo;
        public int BottomMargo;
        public int HeaderHight;

        /// <summary>
        /// Constructor 
        /// </summary>
        public ObdavoReportSetup()
        {
            // Width and height are not set here, so they stay 0 until a caller assigns them.
            TopMargo = 25;
            LeftMargo = 25;
            RightMargo = 25;
            BottomMargo = 25;
            HeaderHight = 5;
        }
    }
}
