/*
 * Byte-backed enum of mission kinds; None is zero and therefore the default.
 */
namespace MissionsExecuting.Classes
{
    public enum yMissionType : byte
    {
        None = 0,
        FolderFilesPosting = 1,
        APIExecuting = 2,
        ExecuteStatement = 3
    }
}
