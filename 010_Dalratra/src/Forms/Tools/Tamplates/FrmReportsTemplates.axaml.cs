/*
 * Constructs the form and builds all its controls through the partial class's InitializeComponent.
 */
using Dalratra.Controls.Forms;

namespace Dalratra.Forms.Tools.Tamplates
{
    public partial class FrmReportsTemplates : XtrForm
    {
        public FrmReportsTemplates()
        {
            InitializeComponent();
        }
    }
}
