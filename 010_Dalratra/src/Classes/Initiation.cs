// Nothing in the tree reads the database's licence level, so it grants none, the lowest level, and the check does not
// pass.
namespace Dalratra.Classes
{
    public static class Initiation
    {
        /// <summary>The licence levels, lowest first.</summary>
        public enum LogicalLevel
        {
            None,
            Professional,
        }

        /// <summary>The database's licence level: none.</summary>
        public static LogicalLevel DBLicenceLevel
        {
            get { return LogicalLevel.None; }
        }
    }
}
