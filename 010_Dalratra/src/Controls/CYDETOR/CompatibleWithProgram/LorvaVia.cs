/*
 * Holds a tab-focusable list of collapsible panels that passes setup calls on to its child
 * XtrAnderControl items, along with a helper that picks the caption gradient end color from the
 * selected program theme. Each child must be an XtrAnderControl, because the typed foreach casts
 * every control and throws on any other kind.
 */
using System.Windows.Forms;
using Dalratra.Classes;
using System.Drawing;
using Elegant.Ui;

namespace Dalratra.Controls.CYDETOR.CompatibleWithProgram
{
    public class XtrAnderControlList : BSE.Windows.Forms.XPanderPanelList
    {
        public XtrAnderControlList()
            : base()
        {
            // Lets the panel list receive focus through Tab navigation.
            this.TabStop = true;
        }

        public void PrepareMe()
        {
            this.BackColor = Color.Transparent;
            foreach (XtrAnderControl c in this.Controls)
            {
                c.PrepareMe();
            }
        }

        public void SetAllCanSet(bool Vlu)
        {
            foreach (XtrAnderControl c in this.Controls)
            {
                c.SetControlsToRight = Vlu;
            }
        }
    }

    public class XtrPanel : UserControl
    {
        public XtrPanel()
            : base()
        {
        }
    }

    public class BSEVoids
    {
        public static void PrepareCustomColors(BSE.Windows.Forms.CustomColors Vlu)
        {
            // Only the caption gradient end is set; the other colors on the passed set keep their
            // values.
            Vlu.CaptionGradientEnd = CaptionGradientEnd;
        }

        public static Color CaptionGradientEnd
        {
            get
            {
                // Read again on each access, so a theme change takes effect at the next call.
                switch (ProgramProperties.SelectedTheme)
                {
                    case SelectedTheme.Office2010Black: return Color.FromName("Office2010Black");
                    case SelectedTheme.Office2007Black: return Color.Gainsboro;
                    case SelectedTheme.Office2010Blue: return Color.CornflowerBlue;
                    // An alpha of 143 out of 255 gives about 56 percent opacity.
                    case SelectedTheme.Office2007Blue: return Color.FromArgb(143, 191, 219, 255);
                    case SelectedTheme.Office2010TP: return Color.Gainsboro;
                    case SelectedTheme.Office2007Silver: return Color.FromName("Office2010TP");
                    case SelectedTheme.Office2010Silver: return Color.Gainsboro;
                    case SelectedTheme.Windows7: return Color.FromArgb(219, 220, 231, 245);
                    // Any theme not listed falls back to Gainsboro.
                    default: return Color.Gainsboro;
                }
            }
        }
    }
}
