/*
 * Builds the data-entry form for vacation types. The designer sets up code, title, formula and
 * unit fields plus a grid saved to tbl_vacations_types, and the constructor then adds key mapping
 * and security settings. Grid columns are added later, when FormWillBeLoad fires.
 */
#pragma warning disable

using Dalratra.Controls.EnterDataXtra.RelatedClasses;
namespace Dalratra.Forms.DataEntry.HR
{
    using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

    /// <summary>
    /// تعریف انواع مرخصی استحقاقی2021
    /// </summary>
    public partial class FrmVacationsTypes : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FrmVacationsTypes()
        {
            components = null;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            KeysToSave["18"] = "otpt.types_id";
            this.SecurityType = global::SecurityType.ByLevel;
            SecurityCardName = "عناوین مرخصی استحقاقی";
        }
        /// <summary>
        /// Wired to FormWillBeLoad in InitializeComponent, so the columns are added after
        /// construction rather than by the designer.
        /// </summary>
        private void FrmVacationsTypes_FormWillBeLoad(object c, System.EventArgs e)
        {
            AddNewCols();
        }
        private void AddNewCols()
        {
            XGrid1.AddSearchColumn("اطلاعات مرخصی", "emvtypes", true, ICardType.HRGeneral_Vacation);
            // Each script column offers the function list from HRStaticsTools; only this first one
            // passes true.
            XtrGridTools.AddScriptCol(XGrid1, "ضریب تبدیل", "otpt.convert_factor", "", 100, true, HRStaticsTools.GetFunctions());
            XtrGridTools.AddScriptCol(XGrid1, "حداکثر تجمیعی سال", "otpt.types_max_total_year", "", 100, false, HRStaticsTools.GetFunctions());
            XtrGridTools.AddScriptCol(XGrid1, "عدم شمول تعطیل", "otpt.types_lack_of_holidays", "", 100, false, HRStaticsTools.GetFunctions());
            // Uses the same unit_text field that XUnit saves into.
            XGrid1.AddTextColumn("فرمول", "unit_text", 150, false);

        }
    }
}
