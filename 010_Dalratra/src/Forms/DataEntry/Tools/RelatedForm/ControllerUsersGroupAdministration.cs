/*
 * Adjusts a users-groups administration form when the current group has separate branches included
 * in branches, cost centers or projects. The constructor subscribes to the form's save, delete and
 * load events. For each enabled area, it also locks the matching search box, unchecks its checkbox
 * and attaches handlers. From then on, those handlers keep the search box read-only and the
 * checkbox unchecked. They call Enable(true) on the checkbox when its search text changes or a
 * record loads, and run a group/rule query after each insert, update or delete. The form reference
 * is the only state, and it is set once in the constructor.
 */
using System;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    public class ControllerUsersGroupAdministration
    {
        private FrmUsersGroupsAdministration Frm;

        /// <summary>
        /// The insert, update, delete and load handlers are attached for every group. The click,
        /// double-click and text handlers are attached only for areas whose flag is set, so this
        /// class leaves unflagged areas untouched.
        /// </summary>
        public ControllerUsersGroupAdministration(FrmUsersGroupsAdministration _frm)
        {
            Frm = null;
            Frm = _frm;
            Frm.DataUpdateSuccessfully += 
                new EventHandler(Frm_DataUpdateSuccessfully);
            Frm.DataInsertedSuccessfully +=
                new EventHandler(Frm_DataInsertedSuccessfully);
            Frm.DataDeletedSuccessfully +=
                new EventHandler(Frm_DataDeletedSuccessfully);
            Frm.DataRecordLoaded +=
                new EventHandler(Frm_DataRecordLoaded);
            if (UserProperties.Group.SeparateBranchIncludedInBranches)
            {
                Frm.SrhSPBranch.ReadOnly = true;
                Frm.ChkSPBranch.Checked = false;
                Frm.SrhSPBranch.MouseDoubleClick +=
                    new System.Windows.Forms.MouseEventHandler(SrhSPBranch_MouseDoubleClick);
                Frm.ChkSPBranch.Click +=
                    new EventHandler(ChkSPBranch_Click);
                Frm.SrhSPBranch.TextChanged += 
                    new EventHandler(SrhSPBranch_TextChanged);
            }

            if (UserProperties.Group.SeparateBranchIncludedInCostCenters)
            {
                Frm.SrhSPCost.ReadOnly = true;
                Frm.ChkSPCost.Checked = false;
                Frm.SrhSPCost.MouseDoubleClick +=
                    new System.Windows.Forms.MouseEventHandler(SrhSPCost_MouseDoubleClick);
                Frm.ChkSPCost.Click +=
                  new EventHandler(ChkSPCost_Click);
                Frm.SrhSPCost.TextChanged += 
                    new EventHandler(SrhSPCost_TextChanged);
            }

            if (UserProperties.Group.SeparateBranchIncludedInProjects)
            {
                Frm.SrhSPProject.ReadOnly = true;
                Frm.ChkSPProject.Checked = false;
                Frm.SrhSPProject.MouseDoubleClick +=
                    new System.Windows.Forms.MouseEventHandler(SrhSPProject_MouseDoubleClick);
                Frm.ChkSPProject.Click += 
                   new EventHandler(ChkSPProject_Click);
                Frm.SrhSPProject.TextChanged += 
                    new EventHandler(SrhSPProject_TextChanged);
            }
        }

       
        /// <summary>
        /// This handler is attached regardless of the flags, so it checks each flag again before
        /// calling Enable(true) on that area's checkbox.
        /// </summary>
        void Frm_DataRecordLoaded(object sender, EventArgs e)
        {
            if (UserProperties.Group.SeparateBranchIncludedInBranches)
                Frm.ChkSPBranch.Enable(true);
            if (UserProperties.Group.SeparateBranchIncludedInCostCenters)
                Frm.ChkSPCost.Enable(true);
            if (UserProperties.Group.SeparateBranchIncludedInProjects)
                Frm.ChkSPProject.Enable(true);
        }

        /// <summary>
        /// Acts only while the checkbox is unchecked. The same pattern repeats for cost centers and
        /// branches below.
        /// </summary>
        void SrhSPProject_TextChanged(object sender, EventArgs e)
        {
            if (Frm.ChkSPProject.Checked == false) Frm.ChkSPProject.Enable(true);
        }

        void SrhSPCost_TextChanged(object sender, EventArgs e)
        {
            if (Frm.ChkSPCost.Checked == false) Frm.ChkSPCost.Enable(true);
        }

        void SrhSPBranch_TextChanged(object sender, EventArgs e)
        {
            if (Frm.ChkSPBranch.Checked == false) Frm.ChkSPBranch.Enable(true);
        }

        /// <summary>
        /// Any click is undone at once, so the user cannot leave this checkbox checked.
        /// </summary>
        void ChkSPProject_Click(object sender, EventArgs e)
        {
             Frm.ChkSPProject.Checked = false;
        }

        /// <summary>
        /// Double-clicking sets ReadOnly back to true, so the box stays locked even if something
        /// else cleared it.
        /// </summary>
        void SrhSPProject_MouseDoubleClick(object sender, EventArgs e)
        {
             Frm.SrhSPProject.ReadOnly = true;
        }

        void ChkSPCost_Click(object sender, EventArgs e)
        {
            Frm.ChkSPCost.Checked = false;
        }

        void SrhSPCost_MouseDoubleClick(object sender, EventArgs e)
        {
            Frm.SrhSPCost.ReadOnly = true;
        }

        void ChkSPBranch_Click(object sender, EventArgs e)
        {
            Frm.ChkSPBranch.Checked = false;
        }

        void SrhSPBranch_MouseDoubleClick(object sender, EventArgs e)
        {
            Frm.SrhSPBranch.ReadOnly = true;
        }

        /// <summary>
        /// Delete, insert and update all lead to the same refresh.
        /// </summary>
        void Frm_DataDeletedSuccessfully(object sender, EventArgs e)
        {
            Refresh_GrvData();
        }

        void Frm_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            Refresh_GrvData();
        }

        void Frm_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            Refresh_GrvData();
        }

        private void Refresh_GrvData()
        {
            // Lists each group assigned to the card in Frm.CurrentGuide, with the names of the
            // security actions linked to the assignee's user. GroupName joins code and name: code
            // G01 and name Sales give 'G01 - Sales'. The GUID is placed into the SQL text as is.
            Functions.ExcuteThis(" SELECT CONCAT(Grd.Code,\" - \",Grd.Name) as GroupName, Aut.Name as NameRule" +
                                 " FROM"
                                 + " Groups_Assignee as Asn inner Join "
                                 + "Users_Groups as Grd on Asn.GroupID = Grd.GUID" +
                                 " Inner Join  Security_Actions as Aut on Aut.LinkID = Asn.UserID" +
                                 " where Asn.CardID = '" + Frm.CurrentGuide + "'");
        }
    }
}
