/*
 * Lets users log calls for one chosen day. FormWillBeLoad builds the columns of both grids. The
 * load handler then subscribes to date changes before setting the picker to today, so that
 * assignment can run the first query. Each date change fills the main grid with rows whose
 * CallingDT falls on that day and empties the footer grid. Typing an agent call number fills in
 * the agent ID from AgentsCards. A value picked in the main grid becomes the CallingLogID key that
 * the footer grid shows and saves under.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.SP.Marketing
{
    /// <summary>
    /// Form class for Calling Log
    /// </summary>
    public partial class FrmCallingLog : Dalratra.Controls.Forms.XtrForm
    {
        #region CONSTRUCTOR ---------------------
        /// <summary>
        /// Construct a class of calling log
        /// </summary>
        public FrmCallingLog()
        {
            this.InitializeComponent();

            c1Button_Cancel.Image = Dalratra.Classes.ProgramResource.BtCancel;
            btnSave.Image = Dalratra.Classes.ProgramResource.FileSave;

            this.FooterDG.ActiveNewRowEvent = this.DG.ActiveNewRowEvent = true;

        }
        #endregion

        #region EVENTS DEFINITION ---------------

        private void FormLoaded_EventHandler(object sender, EventArgs e)
        {
            //Setting Events
            this.dtpkCalling.ValueChanged += new EventHandler(this.dtpkCalling_ValueChanged);

            //Loading Date
            this.dtpkCalling.Value = DateTime.Now.Date;

            //Setting Events
            this.DG.CellValueChanged += new CellEventHandler(this.DG_CellValueChanged);

        }

        private void DG_CellValueChanged(XtrEnterDataGrid GridControl, CellEventArgs e)
        {
            string CallNo;
            string CallNoType;

            // Only edits in the AgentCallNo column go on to the lookup; every other column returns
            // here.
            CallNoType = this.DG.Cols[e.ColIndex].Key;
            if (CallNoType != "AgentCallNo") return;

            CallNo = Dalratra.Classes.Functions.CString(this.DG["AgentCallNo", e.RowIndex]);
            // The lookup runs only for call numbers longer than two characters: "123" is looked
            // up, "12" is not.
            if (CallNo.Length > 2)
            {
                // An AgentID that already has text is left as it is; only an empty one is filled.
                if (Dalratra.Classes.Functions.NoText(this.DG["AgentID", e.RowIndex]))
                {
                    // Doubling single quotes keeps a value such as O'Neil inside the SQL string
                    // literal.
                    TBReader r = Dalratra.Classes.Functions.GetTBReader("Select Top 1 * From AgentsCards Where AgentCallNo = '" + CallNo.Replace("'", "''") + "'", DataAccessingType.Text);

                    // If no card matches, AgentID stays empty.
                    if (r.Read())
                    {
                        // Falls back in turn: AgentID, then AgentCallNo, then AgentTradeCode,
                        // stopping at the first that gives text.
                        this.DG["AgentID", e.RowIndex] = r.GetString("AgentID");
                        if (Dalratra.Classes.Functions.NoText(this.DG["AgentID", e.RowIndex])) this.DG["AgentID", e.RowIndex] = r.GetString("AgentCallNo");
                        if (Dalratra.Classes.Functions.NoText(this.DG["AgentID", e.RowIndex])) this.DG["AgentID", e.RowIndex] = r.GetString("AgentTradeCode");
                    }
                }
            }

        }

        private void chkAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            // Both grids follow the checkbox together, and the manual Save button is shown only
            // while autosave is off.
            this.DG.AutoSave = this.FooterDG.AutoSave = this.chkAutoSave.Checked;
            this.btnSave.Visible = !this.DG.AutoSave;
        }
        private void FormWillBeLoad_EventHandler(object sender, EventArgs e)
        {
            //Setting Card Columns
            this.DG.AddTextColumn("CallingLogID", Translator.Term("CallingLogID"), 150, false);

            this.DG.AddSearchColumn("AgentCallNo", Translator.Term("AgentCallNo"), false, ICardType.AgentsCards);
            this.DG.AddTextColumn("AgentID", Translator.Term("AgentID"), 150, true);

            // Read-only because DG_NewRowAdded stamps this value.
            this.DG.AddDateColumn("CallingDT", Translator.Term("Date"), 100, true, "dd-MM-yyyy").CellStyle.ReadOnly = iGBool.True;
            this.DG.AddSearchColumn("EMail_Mob", Translator.Term("Method"), false, ICardType.Category, 150, "", null, "", "", "EMailOrMobile");
            this.DG.AddTextColumn("CustomerID", Translator.Term("CustomerID"), 150, false);

            this.DG.AddSearchColumn("CompanyKey", Translator.Term("CompanyKey"), false, ICardType.Category, 150, "", null, "", "", "Companies");
            this.DG.AddTextColumn("CustomerFirstName", Translator.Term("CustomerFirstName"), 150, false);
            this.DG.AddTextColumn("CustomerSurName", Translator.Term("CustomerSurName"), 150, false);
            // EntryUserID is read-only and disabled; its value comes from the new-row handler as
            // the current user.
            TenTec.Windows.iGridLib.iGCol c = this.DG.AddSearchColumn("EntryUserID", Translator.Term("EntryUserID"), true, ICardType.Users);
            c.CellStyle.ReadOnly = iGBool.True;
            c.Enabled = false;

            this.DG.AddSearchColumn("CostCenterID", Translator.Term("CostCenterID"), false, ICardType.CostCenters);
            this.DG.AddBoolean("IsCustomerCall", "Customer Call");

            this.DG.NewRowAdded += new RowEventHandler(this.DG_NewRowAdded);

            // Called after all main-grid columns exist.
            this.DG.LoadStyle();

            //FOOTER
            this.FooterDG.AddDateColumn("CallingDT", Translator.Term("Date"), 100, true, "dd-MM-yyyy").CellStyle.ReadOnly = iGBool.True;
            // NextCallDT is the only editable date in the footer and uses the database's short
            // date format.
            this.FooterDG.AddDateColumn("NextCallDT", Translator.Term("Next Call"), 100, false, Dalratra.DatabaseProperties.ShortDateFormat);
            this.FooterDG.AddTextColumn("CallingLogID", Translator.Term("Card No"), 150, false);
            this.FooterDG.AddTextColumn("AgentID", Translator.Term("Card ID"), 150, false);
            this.FooterDG.AddTextColumn("CustomerID", Translator.Term("Customer ID"), 150, false);
            this.FooterDG.AddTextColumn("CustomerFirstName", Translator.Term("Customer Call No"), 150, false);

            TenTec.Windows.iGridLib.iGCol c2 = this.FooterDG.AddSearchColumn("EntryUserID", Translator.Term("EntryUserID"), true, ICardType.Users);
            c2.CellStyle.ReadOnly = iGBool.True;
            c2.Enabled = false;

            this.FooterDG.NewRowAdded += new RowEventHandler(this.FooterDG_NewRowAdded);

            // Links a selection in the main grid to the footer, handled by DG_SelDateChanged.
            this.DG.SelDateChanged += new EventHandler(this.DG_SelDateChanged);

            this.FooterDG.LoadStyle();
        }

        //When Date is selected
        void DG_SelDateChanged(object sender, EventArgs e)
        {
            // Ignores a null or blank NewSelectedDate, so the footer keeps its current rows.
            if (this.DG.NewSelectedDate != null && !Dalratra.Classes.Functions.NoText(this.DG.NewSelectedDate.ToString()))
            {
                //Clearing Additional Auto Saving List
                this.FooterDG.ExtraValuesToSave.Clear();
                this.FooterDG.ExtraValuesToSave.Add(new ObjectValue(ValueType.Text, "CallingLogID", this.DG.NewSelectedDate.ToString()));

                //Showing Data
                XtrGridTools.ShowGridData(this.FooterDG, this.DG.NewSelectedDate.ToString().Trim());
            }
        }

        private void FooterDG_NewRowAdded(XtrEnterDataGrid GridControl, RowEventArgs e)
        {
            // Each new footer row gets the current time and user, matching the read-only columns.
            this.FooterDG["CallingDT", e.RowIndex] = DateTime.Now;
            this.FooterDG["EntryUserID", e.RowIndex] = Dalratra.Classes.Statics.CurrentUser;
        }
        private void dtpkCalling_ValueChanged(object sender, EventArgs e)
        {
            //Showing Card Display
            double d = Dalratra.Classes.Functions.GetDateValue(this.dtpkCalling.Value);
            // For d = 41663 the filter reads ">= 41663 And < 41664", which selects that single
            // day's calls.
            XtrGridTools.ShowGridData(this.DG, Dalratra.Classes.Functions.GetTable(this.DG.ShowStatement + "  Where dbo.fn_GetDayTime(CallingDT) >= " + d + " And dbo.fn_GetDayTime(CallingDT) < " + (d + 1), DataAccessingType.Text));

            // Footer rows belong to a key picked from the previous day's list, so they are dropped
            // when the day changes.
            this.FooterDG.Rows.Clear();
        }
        private void DG_NewRowAdded(XtrEnterDataGrid GridControl, RowEventArgs e)
        {
            this.DG["CallingDT", e.RowIndex] = DateTime.Now;
            this.DG["EntryUserID", e.RowIndex] = Dalratra.Classes.Statics.CurrentUser;
        }

        private void FrmCallingLog_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void btnShowFooter_Click(object sender, EventArgs e)
        {
            // The designer starts the footer panel collapsed; a checked toggle shows it and an
            // unchecked one hides it again.
            this.SeperateBase.Panel2Collapsed = !this.btnShowFooter.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Manual save for when autosave is off; both grids are saved.
            this.DG.SaveAll();
            this.FooterDG.SaveAll();
        }


        #endregion


    }
}
