/*
 * Collects the report's bands (title, page header, column header, report footer, page footer) as
 * FastBlankControl nodes, plus a FastGridReport detail built from the owner form's grid, and
 * serializes them into one string wrapped in report tags. Bands start null, and AddValue creates
 * each one when a first control is placed in it. The constructor loads the detail part and then
 * adds a title text control taken from the form caption. ToString emits the parts in a fixed
 * order, with the detail grid inside master_details tags in the middle.
 */
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using System.Windows.Forms;
using XPExplorerBar;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.Report.ForFastReport
{
    public class FastReportPreviewTools
    {
        public FastBlankControl ReportTitle;
        public FastBlankControl PageHeader;
        public FastBlankControl ColumnsHeader;
        public FastGridReport Details;
        public FastBlankControl ReportFooter;
        public FastBlankControl PageFooter;
        private Form OwnerForm;        
        /// <summary>
        /// Empties the child lists but keeps the band objects, so they still count and still
        /// serialize afterwards.
        /// </summary>
        public void Clear()
        {
            ClearItems(ReportTitle);
            ClearItems(PageHeader);          
            ClearItems(Details);
            ClearItems(ReportFooter);
            ClearItems(PageFooter);
        }

        private void ClearItems(FastBlankControl c)
        {
            if (c != null)
            {
                if (c.Items != null)
                {
                    c.Items.Clear();
                }
            }
        }

        /// <summary>
        /// Starts at -1 and adds, for each non-null band, one for the band plus one for each direct
        /// child; nested children are not counted. Example: Details with 3 children and a title
        /// band with 1 control gives -1 + 4 + 2 = 5.
        /// </summary>
        public int GetControlsCount()
        {
            int Result = -1;
            Result +=CountControls(ReportTitle);
            Result +=CountControls(PageHeader);
            Result += CountControls(Details);
            Result += CountControls(ReportFooter);
            Result += CountControls(PageFooter);
            return Result;
        }

        private int CountControls(FastBlankControl c)
        {
            int R = 0;
            if (c != null)
            {
                R++;
                if (c.Items != null)
                    R += c.Items.Count;
            }
            return R;
        }

        /// <summary>
        /// Builds a name from the given prefix (or the default from informazioni_strings.oggetto
        /// when empty) followed by the control count plus one; e.g. count 5 with prefix "Label"
        /// gives "Label6".
        /// </summary>
        public string GetTempName(string CrName)
        {
            if (Functions.NoText(CrName))
                CrName = informazioni_strings.oggetto;
            int Counter = GetControlsCount() + 1;
            CrName =  CrName + Counter.ToString();
            return CrName;
        }

        /// <summary>
        /// Order matters: Details is created and fully loaded before the title control is added, so
        /// the generated title name counts the detail items.
        /// </summary>
        public FastReportPreviewTools(FinalReport _frm)
        {
            ReportTitle = null;
            PageHeader = null;
            ColumnsHeader = null;            
            Details = null;
            ReportFooter = null;
            PageFooter = null;
            OwnerForm = _frm;           
            Details = new FastGridReport(_frm.ReportGrid.Details, this, "");

            Details.FullLoad();

            //Titolo 
            FastGeneralControl Cr = new FastGeneralControl(FastControlObject.TextObject);
            // The title text comes from the owner form's caption and is docked to fill its band.
            Cr["TEXTO"] = _frm.Text;
            Cr.Dock = DockStyle.Fill;
            AddValue(FastCategoryObject.ReportTitle, Cr);
        }

        public string ToString()
        {
            // Fixed output order; the detail grid is not read through GetSection but wrapped
            // separately by GetMasterDetails.
            string R = string.Concat(new string[] { "<report>",
                GetSectionText(FastCategoryObject.ReportTitle),
                GetSectionText(FastCategoryObject.PageHeader),
                GetSectionText(FastCategoryObject.ColumnHeaderBand),                
                GetMasterDetails(),
                GetSectionText(FastCategoryObject.ReportFooter),
                GetSectionText(FastCategoryObject.PageFooter),
                "</report>" });
            return R;
        }

        /// <summary>
        /// Bands never created yield an empty string, so missing parts are simply omitted.
        /// </summary>
        private string GetSectionText(FastCategoryObject c)
        {
            FastBlankControl Cr;
            Cr = GetSection(c);
            if (Cr != null)            
                return "<" + Cr.ToString();
            else return "";
        }

        private FastBlankControl GetSection(FastCategoryObject c)
        {
            switch (c)
            {
                case FastCategoryObject.TableDataSource:
                    return Details;
                case FastCategoryObject.PageFooter:
                    return PageFooter;                
                case FastCategoryObject.PageHeader:
                    return PageHeader;
                case FastCategoryObject.ColumnHeaderBand:
                    return ColumnsHeader;
                case FastCategoryObject.ReportFooter:
                    return ReportFooter;
                case FastCategoryObject.ReportTitle:
                    return ReportTitle;
                default:
                    return null;
            }            
        }

        /// <summary>
        /// The master_details wrapper is written even when Details is null, leaving an empty pair.
        /// </summary>
        private string GetMasterDetails()
        {
            string R = "<master_details>";
            if (Details != null)
            {
                R = R + Details.ToString();
            }
            R = R + "</master_details>";
            return R;
        }

        /// <summary>
        /// Places a control in the band matching IntoSection, creating the band on first use.
        /// </summary>
        public void AddValue(FastCategoryObject IntoSection,  FastGeneralControl Cr)
        {
            // The cast keeps the numeric value, so each FastCategoryObject member must share its
            // number with the matching FastObjectType band member; a value matching no case below
            // adds nothing.
            FastObjectType TPC = (FastObjectType)IntoSection;
            // Se non è specificato il nome ne genera uno
            if (Functions.NoText(Cr["Nome"]))
                Cr["Nome"] = GetTempName("");
            // The name is assigned before the switch, so a control that falls through still
            // receives one; "Nome" is looked up ignoring case.
            switch (TPC)
            {
                case FastObjectType.ReportTitleBand:
                    if (ReportTitle == null)
                        ReportTitle = new FastBlankControl(FastObjectType.ReportTitleBand);
                    ReportTitle.AddControl(Cr);
                    break;
                case FastObjectType.ColumnHeaderBand:
                    if (ColumnsHeader == null)
                        ColumnsHeader = new FastBlankControl(FastObjectType.ColumnHeaderBand);
                    ColumnsHeader.AddControl(Cr);
                    break;
                case FastObjectType.PageHeaderBand:
                    if (PageHeader == null)
                        PageHeader = new FastBlankControl(FastObjectType.PageHeaderBand);
                    PageHeader.AddControl(Cr);
                    break;
                case FastObjectType.PageFooterBand:
                    if (PageFooter == null)
                        PageFooter = new FastBlankControl(FastObjectType.PageFooterBand);
                    PageFooter.AddControl(Cr);
                    break;
                // ReportSummaryBand is stored in the ReportFooter field.
                case FastObjectType.ReportSummaryBand:
                    if (ReportFooter == null)
                        ReportFooter = new FastBlankControl(FastObjectType.ReportSummaryBand);
                    ReportFooter.AddControl(Cr);
                    break;                
            }
        }
    }
}
