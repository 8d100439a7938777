// Missing nested enum of 010 (declared nowhere in the tree), written from its call sites: how DatabaseFactory writes a relation
// (CreateRelation, MadePhoneConection, WriteRelation); WhenConnect waits for the connection. Members used; no numbers shown.
namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        public enum ErrorLevel
        {
            None,
            Warning,
            WhenConnect,
            SecurityNumber,
        }
    }
}
