/*
 * Defines a blue panel color scheme: the overridden InitColors lets the PanelColorsOffice base
 * fill the key-to-color table first, then overwrites border, caption, content and XPanderPanel
 * entries with fixed RGB values.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BSE.Windows.Forms 
{
	public class PanelColorsOffice2007Blue : PanelColorsOffice
	{
        public PanelColorsOffice2007Blue()
        {
        }

        /// <summary>
        /// Passes the panel on to the PanelColorsOffice constructor unchanged.
        /// </summary>
        public PanelColorsOffice2007Blue(BasePanel basePanel)
            : base(basePanel)
        {
        }

        protected override void InitColors(Dictionary<KnownColors, Color> rgbTable)
        {
            // The base call runs first so that every key not assigned here keeps its base value,
            // while each assignment below replaces the base value for that key.
            base.InitColors(rgbTable);

            rgbTable[KnownColors.BorderColor] = Color.FromArgb(101, 147, 207);
            rgbTable[KnownColors.InnerBorderColor] = Color.White;

            rgbTable[KnownColors.PanelCaptionCloseIcon] = Color.Black;
            rgbTable[KnownColors.PanelCaptionExpandIcon] = Color.FromArgb(21, 66, 139);
            rgbTable[KnownColors.PanelCaptionGradientBegin] = Color.FromArgb(227, 239, 255);
            rgbTable[KnownColors.PanelCaptionGradientEnd] = Color.FromArgb(173, 209, 255);
            // The caption gradient runs from a light tone (227,239,255) to a darker one
            // (173,209,255), with this middle tone between them; the XPanderPanel caption below
            // swaps the middle and end tones.
            rgbTable[KnownColors.PanelCaptionGradientMiddle] = Color.FromArgb(199, 224, 255);

            // Begin and end are the same color, so the content gradient has a single tone.
            rgbTable[KnownColors.PanelContentGradientBegin] = Color.FromArgb(227, 239, 255);
            rgbTable[KnownColors.PanelContentGradientEnd] = Color.FromArgb(227, 239, 255);

            rgbTable[KnownColors.PanelCaptionText] = Color.FromArgb(22, 65, 139);
            rgbTable[KnownColors.PanelCollapsedCaptionText] = Color.FromArgb(21, 66, 139);

            rgbTable[KnownColors.XPanderPanelBackColor] = Color.White;

            rgbTable[KnownColors.XPanderPanelCaptionCloseIcon] = Color.Black;

            rgbTable[KnownColors.XPanderPanelCaptionExpandIcon] = Color.FromArgb(21, 66, 139);
            rgbTable[KnownColors.XPanderPanelCaptionText] = Color.FromArgb(21, 66, 139);

            rgbTable[KnownColors.XPanderPanelCaptionGradientBegin] = Color.FromArgb(227, 239, 255);
            rgbTable[KnownColors.XPanderPanelCaptionGradientEnd] = Color.FromArgb(199, 224, 255);
            rgbTable[KnownColors.XPanderPanelCaptionGradientMiddle] = Color.FromArgb(173, 209, 255);

            rgbTable[KnownColors.XPanderPanelFlatCaptionGradientBegin] = Color.FromArgb(214, 232, 255);
            rgbTable[KnownColors.XPanderPanelFlatCaptionGradientEnd] = Color.FromArgb(253, 253, 254);
        }
    }
}
