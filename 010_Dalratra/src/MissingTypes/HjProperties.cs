// Missing class of 010 (declared nowhere in the tree), written from its call sites: what an account tree node's Tag says about
// its records (the table and the key field that AccountTreeView counts in).
namespace Dalratra.Controls.EnterData.ViewData
{
    public class HjProperties
    {
        public string MainTable = "";
        public string KeyField = "";
    }
}
