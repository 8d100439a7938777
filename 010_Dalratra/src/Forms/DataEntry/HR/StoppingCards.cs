/*
 * Handles the stop-card form's events: after an insert or update, AfterSave calls
 * HRStaticsTools.CheckEmployee for the agent, unless the agent is empty or their last work date
 * falls on or after DateStart. After a delete, CheckEmployee runs with no date check. The save
 * handler only warns when the reason is empty.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.HR
{
    public partial class StoppingCards : FormDataEntryDalratra
    {
        public StoppingCards()
        {
            InitializeComponent();
            KeysToSave[FieldName.Code] = Searcher_Code.FullName;
            SecurityType = SecurityType.ByLevel;
            SecurityCardName = "StoppingCards";
        }

        private void EnterData_Attachment_ValueChanged(object sender, EventArgs e)
        {
            this.AfterSave();
        }

        private void SearcherData_Agent_ValueChanged(object sender, EventArgs e)
        {
            this.AfterSave();
        }

        private void AfterSave()
        {
            string Agent = this.SrhAgent.Value;
            if (Functions.NoText(Agent))
                return;
            // Single quotes in the agent code are doubled because it is joined straight into the
            // query text.
            object last_work_date = Functions.GetObject(TableNames.Name_Table1 + Agent.Replace("'", "''") + TableNames.Name_Table2, DataAccessingType.UseValue);
            // When no DateTime comes back, execution falls through to CheckEmployee.
            if (last_work_date is DateTime)
                if (Dalratra.Classes.Functions.GetDateValue((DateTime)last_work_date) >= DateStart.DateValue)
                    return;
            HRStaticsTools.CheckEmployee(SrhAgent.Value);
        }

        private void EnterDataNumber_Date_Handover_ValueChanged(object sender, EventArgs e)
        {
            HRStaticsTools.CheckEmployee(SrhAgent.Value);
        }
        private void StoppingCards_SaveButtonClicked(object c, EventArgs e)
        {
            // The handler only shows a message and sets nothing that stops the save.
            if (Functions.NoText(this.TxtReason.Text))
                MessageBox.Show(ProgramLanguage.Term("الرجاء أدخل سبب توقيف البطاقة"));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
