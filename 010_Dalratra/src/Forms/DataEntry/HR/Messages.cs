// The status captions RpEmployeeAttendance shows for a card's status code (GetStatusLabel). Their texts are not in
// the tree, so each constant holds its own name.
namespace Dalratra.Forms.DataEntry.HR
{
    public static class Messages
    {
        public const string Recorded = "Recorded";
        public const string OnSearch = "OnSearch";
        public const string Doing = "Doing";
        public const string Done = "Done";
        public const string Canceled = "Canceled";
        public const string Closed = "Closed";
        public const string Archived = "Archived";
        public const string Rejected = "Rejected";
        public const string Events = "Events";
        public const string Evaluated = "Evaluated";
        public const string UnKnown = "UnKnown";
    }
}
