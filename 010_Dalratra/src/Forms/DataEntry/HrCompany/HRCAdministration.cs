/*
 * Admin form whose two buttons run database maintenance commands. One updates leave types; the
 * other looks up a URL and passes it to a library refresh. Closing the form reloads days-off data.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.HrCompany
{
    public partial class HRCAdministration : Dalratra.Forms.InheritsXtra.ManagmentForm
    {
        public HRCAdministration()
        {
            InitializeComponent();
        }

        private void HRCAdministration_FormClosing(object c, FormClosingEventArgs e)
        {
        }

        private void btnUpdateTypes_Click(object c, EventArgs e)
        {
            Dalratra.Classes.DatabaseVoids.RunCommand("Hr.A10_UpdateHrLeavesTypes");
        }

        private void HRCAdministration_FormClosed(object c, FormClosedEventArgs e)
        {
            // This runs on every close, even if neither button was clicked.
            DatabaseOperations.LoadCHrDaysOff();
        }

        private void BtResetReportsSettings_Click(object c, EventArgs e)
        {
            // The URL comes from the row flagged BGbl = 1 and is passed as the refresh command's
            // last argument.
            var url = Functions.GetString("SELECT BConUrl FROM CScObjectsPublished WHERE BGbl = 1;", DataAccessingType.SQLCommand);
            Dalratra.Classes.DatabaseVoids.RunCommand("Bas.RefreshLibraries_Go", 0, "", url);
        }
    }
}
