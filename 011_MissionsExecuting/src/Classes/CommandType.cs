/*
 * Byte-backed enum of command kinds a job can run; None (zero) is the default.
 */
namespace MissionsExecuting.Classes
{
    public enum CommandType : byte
    {
        None = 0,
        ImportData = 1,
        ExecuteAPI = 2,
        ExecuteStatement = 3
    }
}
