// Profactor: the detail column and the form commands FrmReportViewer opens a movement's bill, bond or entry with
// (Forms/Inherits/FrmReportViewer.cs). The code does not show their values; each constant holds its own name.
namespace Dalratra.Forms.Inherits
{
    public static class Profactor
    {
        public const string DocClr = "DocClr";
        public const string RepBillForm = "RepBillForm";
        public const string RepBondForm = "RepBondForm";
        public const string RepEntryForm = "RepEntryForm";
    }
}
