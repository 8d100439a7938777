// Dalratra.Controls.Report.ForFastReport.ReportEditGroup, taken in by yFastController.cs with
// `using static`: the attribute names and values it writes on a report's nodes (a node's title, its tag, the "not listed"
// flag and its yes value, the data band's tag). The texts are not in the tree, so each holds its own name.
namespace Dalratra.Controls.Report.ForFastReport
{
    public static class ReportEditGroup
    {
        public const string TitleWord = "TitleWord";
        public const string TagWord = "TagWord";
        public const string YesWord = "YesWord";
        public const string NotToListai = "NotToListai";
        public const string Metadata_BandWord = "Metadata_BandWord";
    }
}
