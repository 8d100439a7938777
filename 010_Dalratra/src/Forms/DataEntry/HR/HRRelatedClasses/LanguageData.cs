// The column captions RelatedLeavesAndEntrances gives its grid; their texts are not in the tree, so each constant holds
// its own name.
namespace Dalratra.Forms.DataEntry.HR.HRRelatedClasses
{
    public static class LanguageData
    {
        public const string JobCluster = "JobCluster";
        public const string JobDepartment = "JobDepartment";
        public const string LeaveType = "LeaveType";
    }
}
