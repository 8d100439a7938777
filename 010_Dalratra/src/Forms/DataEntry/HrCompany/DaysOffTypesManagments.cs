/*
 * Edit form for records saved to the DayOffTypes table. When the form loads, the request-status
 * combo gets three items, and each new record resets the combo to the first one. A button runs a
 * database update on the current record.
 */
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.HrCompany
{
    public partial class DaysOffTypesManagments : FormDataEntryDalratra
    {
        public DaysOffTypesManagments()
        {
            InitializeComponent();
            KeysToSave["DayOffTypeId"] = "DayOffTypeId";
        }

        private void xtrButton1_Click(object sender, System.EventArgs e)
        {
            // The update is skipped when CurrentGuide has no text.
            if (Functions.NoText(CurrentGuide)) return;
            var cm = DatabaseVoids.RunCommand("UPDATE DayOffTypes SET DayOffTypeNotes = @txt WHERE (DayOffTypeId = @DayOffTypeId)", 0,"",CurrentGuide);
        }

        public void ShowMe(string OnID)
        {
            base.ShowMe(OnID);
        }

        private void DaysOffTypes_FormLoaded(object sender, System.EventArgs e)
        {
            FillRequestStatus();
        }

        private void FillRequestStatus()
        {
            // The values "0", "1" and "2" are saved as numbers because the designer sets
            // ValueMemberType to Number.
            RequestStatus.AddItem((object)"0", "رفض");
            RequestStatus.AddItem((object)"1", "طلب");
            RequestStatus.AddItem((object)"2", "قبول");
        }

        private void DaysOffTypes_DataRecordNew(object sender, System.EventArgs e)
        {
            // Index 0 is the first item added, with value "0". The designer sets ClearOnNew to
            // false for this combo, so it is reset here.
            RequestStatus.SelectedIndex = 0;
        }
    }
}
