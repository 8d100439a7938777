/*
 * Mutable value type bundling one job's sort key, command kind, location, subkey and attached
 * object.
 */
namespace MissionsExecuting.Classes
{
    public struct yJobToWork
    {
        public double SortNumber;
        public CommandType CommandType;
        public string Location;
        public yRegMissionFolder MySubKey;
        public object RelatedObject;
    }
}
