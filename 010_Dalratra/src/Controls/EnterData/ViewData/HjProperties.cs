// What an account tree node's Tag says about its records (the table and the key field that AccountTreeView counts in).
namespace Dalratra.Controls.EnterData.ViewData
{
    public class HjProperties
    {
        public string MainTable = "";
        public string KeyField = "";
    }
}
