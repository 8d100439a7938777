// FrmExportData.OnFormLoad finds the commission and withdrawn columns of its grids by these keys. Their values are not in
// the tree; each holds its own name.
namespace Dalratra.Forms.Tools.RelatedForms
{
    public static class LANG61
    {
        public static class LangID
        {
            public const string CommissionRateHeader = "CommissionRateHeader";
            public const string Withdrawn = "Withdrawn";
        }
    }
}
