// Names: the keys of FinalReport's report choices and bill sources (FinalReport.ShowAndButtons.cs). The code does not show their values;
// each constant holds its own name.
namespace Dalratra.Forms.Inherits
{
    public static class Names
    {
        public const string CstInv = "CstInv";
        public const string CstRls = "CstRls";
        public const string AssetsChecked = "AssetsChecked";
        public const string EndDet = "EndDet";
        public const string StaID = "StaID";
        public const string CardCS = "CardCS";
        public const string TpOcc = "TpOcc";
        public const string SharedBillCode = "SharedBillCode";
        public const string EntryBillsChoice = "EntryBillsChoice";
    }
}
