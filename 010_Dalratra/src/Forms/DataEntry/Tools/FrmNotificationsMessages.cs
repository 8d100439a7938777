/*
 * Edits message records (code, date, title, body, a to_all flag and sender), with recipients
 * picked in a checkable tree that saves into Mail_MessageDestination. On load, the tree gets one
 * top-level node per subsystem and child nodes under each, and a save is cancelled when title and
 * body are both empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.SpControls;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Properties;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmNotificationsMessages : FormDataEntryDalratra
    {
        public FrmNotificationsMessages()
        {
            InitializeComponent();

            spDataTreeView21.AddImage(Resources.Pic012);
            spDataTreeView21.AddImage(ProgramIcons.Picture006);
            // New records default their sender to the current user.
            SearchData1326.DefaultValue = Statics.CurrentUser;
            SecurityCardName = "ShortMessageManagement";
        }

        private void FrmNotificationsMessages_FormLoaded(object sender, EventArgs e)
        {
            ShowSubSystems();
        }

        void ShowSubSystems()
        {
            // All rows are read once here, and the loop below filters them per subsystem.
            TBReader r = Functions.GetTBReader("SELECT  [ID], [SubSystem], [Name] FROM [Sys_SubSystems] order by [Name]",
                DataAccessingType.BeforeRecordLoad);
            foreach (DataRow dr in Functions.GetTable("Sys_SubSystems").Rows)
            {
                SpTreeNode item = spDataTreeView21.AddItem(Functions.CString(dr["Name"]),
                Functions.CString(dr["ID"]), 0);
                // Doubling single quotes keeps a name like O'Neil from breaking the filter
                // expression.
                foreach (DataRow dr2 in r.GetTable("SubSystem='" + Functions.CString(dr["Name"]).Replace("'", "''") + "'").Rows)
                {
                    spDataTreeView21.AddItem(Functions.CString(dr2["Name"]), item,
                    Functions.CString(dr2["ID"]), 1);
                }
            }

        }


        private void FrmNotificationsMessages_BeforeDataSave(object Sender, CancelEventArgs e)
        {
            // Either field alone is enough; only both empty blocks the save.
            if (Functions.NoText(DataText28.Text) && Functions.NoText(DataText2.Text))
            {
                ShowError(DataText28);
                ShowError(DataText2);
                e.Cancel = true;
                return;
            }
        }
    }


}
