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
