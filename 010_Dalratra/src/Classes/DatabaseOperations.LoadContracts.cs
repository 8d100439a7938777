/*
 * Rebuilds the contracts ribbon panel from the database. It clears the panel's controls, queries
 * contract rows (limited by the current group's access unless the user is in the admin group) and
 * adds one command button per row that passes the note-paper permission check. The panel stays
 * hidden when no row qualifies. A nested context class calls the notification display again once a
 * notification form closes.
 */
using Launcher;
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Tools.RelatedForms;
using CommandType = Dalratra.Controls.Ribbon.CommandType;
using Functions = Dalratra.Classes.Functions;

namespace Dalratra.Classes
{
    public partial class DatabaseOperations
    {
        #region Methods

        /// <summary>
        /// Sets the first-load flag once, before any other member of the class is used.
        /// </summary>
        static DatabaseOperations()
        {
            DatabaseOperations.isFirstLoad = true;
        }

        public static void LoadContracts()
        {
            Functions.CleanPanel(((Control)ProgramEntry.MainForm.TbContracts).Controls);
            DataTable dataTable;
            string ViewName = "Contract";
            string groupViewName = DatabaseValues.GroupOperations.GetViewName(25);
            if (!Statics.IsAdminGroup)
            {
                // Condition starts with ViewName, so after groupViewName the FROM clause reads
                // groupViewName followed by "Contract Where Exists(...)". This keeps only
                // contracts that have a non-deleted Contract_Access_Group row for
                // Statics.CurrentGroup.
                string Condition = ViewName + " Where Exists(" + "Select ID " + " From Contract_Access_Group " + " Where Delete_Tag=0 " + " AND Contract_Access_Group.Contract_ID= Contract.ID " + " And Contract_Access_Group.Group_ID =" + Statics.CurrentGroup + ")";
                dataTable = Functions.GetTable("SELECT Contract." + "ID,Contract.Start_Time,Contract.End_Time,Contract.Description,Contract.Name," + "Contract.Status,Contract.Auto_Secondlang," + "Contract.Type,Contract.Client,Contract.Service,Contract.Project,Contract.HoursPerDay,ExtinguishType," + "Contract.Secondlang,Contract.OtherData," + "Contract.Notal,Contract.DbPlus,Contract.DbRef,Contract.Follow_Holidays,Contract.Enable_Mobile," + "Contract.RowID, Contract.RowIdParent,Contract.IsActive,Contract.Service_Start_Date," + "Contract.AR_Name From " + groupViewName + Condition, DataAccessingType.ContractsForm);
            }
            else
            {
                // The admin path reads every row of the Contract view with no access filter, and
                // it tags the read as DataAccessingType.Contracts rather than ContractsForm.
                dataTable = Functions.GetTable("SELECT ID,Start_Time,End_Time,Description,Name,Status,Auto_Secondlang,Type,Client,Service,Project,HoursPerDay,ExtinguishType," + "Secondlang,OtherData, Notal,DbPlus,DbRef,Follow_Holidays,Enable_Mobile,RowID, RowIdParent," + "IsActive,Service_Start_Date,AR_Name From " + ViewName, DataAccessingType.Contracts);
            }

            // The panel is hidden first and made visible only when the first allowed button is
            // added. An empty result, or rows that all fail the check, leave it hidden.
            ProgramEntry.MainForm.TbContracts.Visible = false;
            if (dataTable.Rows.Count <= 0)
                return;
            foreach (DataRow row in dataTable.Rows)
            {
                // RowID serves both as the key for the permission check and as the button's
                // command.
                if (DatabaseValues.AllowBtnNotePaper(row["RowID"].ToString()))
                {
                    if (!ProgramEntry.MainForm.TbContracts.Visible)
                        ProgramEntry.MainForm.TbContracts.Visible = true;
                    ObdavoButton button = new ObdavoButton();
                    button.CommandType = CommandType.Contract;
                    button.Image = ProgramIcons.Contract;
                    button.LargeImage = ProgramIcons.ContractS;
                    button.MyCommand = row["RowID"].ToString();
                    // With the second language on, AR_Name is preferred and an empty value falls
                    // back to Name; otherwise the order is reversed.
                    if (ProgramLanguage.IsSecondLang)
                    {
                        button.Text = row["AR_Name"].ToString();
                        if (button.Text.Length == 0)
                            button.Text = row["Name"].ToString();
                    }
                    else
                    {
                        button.Text = row["Name"].ToString();
                        if (button.Text.Length == 0)
                            button.Text = row["AR_Name"].ToString();
                    }

                    ((Control)ProgramEntry.MainForm.TbContracts).Controls.Add(button);
                }
            }
        }

        #endregion

        private sealed class NotificationContext
        {
            public FrmNotification NotificationForm;

            public void OnFormClosed(object sender, EventArgs e)
            {
                // The handler detaches itself before showing notifications again, so this closed
                // form keeps no reference to the context.
                this.NotificationForm.FormClosed -= new FormClosedEventHandler(this.OnFormClosed);
                DatabaseOperations.ShowNotificationForm();
            }
        }
    }
}
