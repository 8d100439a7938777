// A table of the known panel colours that a colour scheme fills in InitColors.
using System.Collections.Generic;
using System.Drawing;

namespace BSE.Windows.Forms
{
    public class PanelColors
    {
        private readonly Dictionary<KnownColors, Color> rgbTable = new Dictionary<KnownColors, Color>();

        public BasePanel Panel { get; private set; }

        public PanelColors()
        {
            InitColors(rgbTable);
        }

        public PanelColors(BasePanel basePanel)
            : this()
        {
            Panel = basePanel;
        }

        /// <summary>The colour the scheme gives to a known colour (Color.Empty where it gives none).</summary>
        public Color this[KnownColors knownColor]
        {
            get
            {
                Color c;
                return rgbTable.TryGetValue(knownColor, out c) ? c : Color.Empty;
            }
        }

        protected virtual void InitColors(Dictionary<KnownColors, Color> rgbTable)
        {
        }
    }

    /// <summary>The Office look; its blue, black and silver variants override InitColors.</summary>
    public class PanelColorsOffice : PanelColors
    {
        public PanelColorsOffice()
        {
        }

        public PanelColorsOffice(BasePanel basePanel)
            : base(basePanel)
        {
        }
    }
}
