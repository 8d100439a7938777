// XtrForm.myStyler: the form's grid styler in the program's saved style; SpHTMLTools.GetHTMLFrom reads its main colour for
// the links of a form written as HTML (a file of its own: it needs ProgramProperties, still out of the build).
namespace Dalratra.Controls.Forms
{
    public partial class XtrForm
    {
        private Dalratra.Controls.DalratraControls.ControlsTools.CustomStyler formStyler;

        /// <summary>The form's styler in the program's saved style (the style combo's order, as the grids' stylers map it);
        /// SpHTMLTools colours a form's HTML links with its main colour.</summary>
        public Dalratra.Controls.DalratraControls.ControlsTools.CustomStyler myStyler
        {
            get
            {
                if (formStyler == null)
                {
                    formStyler = new Dalratra.Controls.DalratraControls.ControlsTools.CustomStyler(new TenTec.Windows.iGridLib.iGrid());
                    switch (Dalratra.Classes.ProgramProperties.DefaultStyle)
                    {
                        case 0: case 4: case 5: formStyler.Style = Dalratra.Controls.DalratraControls.ControlsTools.CustomStyler.CustomStyle.Office2007Blue; break;
                        case 2: case 6: formStyler.Style = Dalratra.Controls.DalratraControls.ControlsTools.CustomStyler.CustomStyle.Office2007Silver; break;
                        case 1: case 7: formStyler.Style = Dalratra.Controls.DalratraControls.ControlsTools.CustomStyler.CustomStyle.Office2007Black; break;
                        case 3: formStyler.Style = Dalratra.Controls.DalratraControls.ControlsTools.CustomStyler.CustomStyle.Office2003; break;
                        default: formStyler.Style = Dalratra.Controls.DalratraControls.ControlsTools.CustomStyler.CustomStyle.Default; break;
                    }
                }
                return formStyler;
            }
        }
    }
}
