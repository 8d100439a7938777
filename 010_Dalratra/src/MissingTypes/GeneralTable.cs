// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.HR.HRRelatedClasses
{
    public static class GeneralTable
    {
        public const string RelatedJobCluster = "RelatedJobCluster";
        public const string RelatedJobDepartment = "RelatedJobDepartment";
        public const string RelatedReason = "RelatedReason";
        public const string RelatedLeaveType = "RelatedLeaveType";
    }
}
