// DataHandler.ValueKey, the value mark that GridAutoValueFromSelection removes from a statement's parameter before it reads
// the control's name; not shown by the code: it holds its own name.
namespace Dalratra.Classes
{
    public static class DataHandler
    {
        public const string ValueKey = "ValueKey";
    }
}
