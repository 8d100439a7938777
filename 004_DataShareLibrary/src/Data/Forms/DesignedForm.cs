/*
 * Builds a data-entry form for card CID: it sets CardName and Type, then loads the form's
 * definition through FormsLibraries.LoadFromTable.
 */
namespace DataShareLibrary.Data.Forms
{
    public class DesignedForm : Form
    {
        public DesignedForm(string CID)
        {
            CardName = CID;
            Type = FormType.DataEntry;
            FormsLibraries.LoadFromTable(this, CID);
        }
    }
}
