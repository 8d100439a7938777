// How DatabaseFactory writes a relation (CreateRelation, MadePhoneConection, WriteRelation); WhenConnect waits for the
// connection. Members used; no numbers shown.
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
