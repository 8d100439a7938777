/*
 * Disposal for the form: it releases the components container, if one exists, before the base form
 * disposes.
 */
using System.Windows.Forms;

using Dalratra.Controls.EnterData;
using Dalratra.Forms;

using TenTec.Windows.iGridLib;

using ComponentFactory.Krypton.Toolkit;


namespace Dalratra.Forms
{
    partial class FrmMainPage
    {
        
        protected override void Dispose(bool disposing)
        {
            // A null check covers forms that never created a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
