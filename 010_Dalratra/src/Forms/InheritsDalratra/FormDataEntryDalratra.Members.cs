// Members of FormDataEntryDalratra that the HR and service cards' designers set and no piece declares (FullAttendance: MCaption,
// TechnicalsCards: MainTable, SectionCards: DataTableIndexConst); nothing reads them, so each is kept with the form.
namespace Dalratra.Forms.InheritsDalratra
{
    public partial class FormDataEntryDalratra
    {
        /// <summary>The card's caption (FullAttendance gives it the same text as the form's Text).</summary>
        public string MCaption { get; set; }

        /// <summary>The card's main table, beside SaveInTable (TechnicalsCards).</summary>
        public string MainTable { get; set; }

        /// <summary>The constant naming the card's data table (SectionCards sets it from a resource text).</summary>
        public string DataTableIndexConst { get; set; }

        /// <summary>The card's code, as ManagmentForm's (FrmNotificationsMessages sets its class path); nothing reads it.</summary>
        public string FormCode { get; set; }
    }
}
