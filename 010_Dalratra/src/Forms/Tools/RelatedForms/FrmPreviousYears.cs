/*
 * Grid form whose combo column lists rows from Functions.RecentFiles; its constructor adds the key
 * pair the grid saves rows under.
 */
using Dalratra.Forms.InheritsXtra;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmPreviousYears : FrmAutoSaveGrid
    {
        public FrmPreviousYears()
        {
            InitializeComponent();
            /*Datatabase key*/
            this.DataGrid.KeysToSave.Add(new TowStringsValue("ID_BASEDATOS", "BASEDATOS"));
        }


    }
}
