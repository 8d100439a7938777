// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Controls.Report.DesignCard
{
    public static class DataBaseField
    {
        public const string C_Activation_Column = "C_Activation_Column";
    }
}
