// BSE.Windows.Forms is the project's own copy of the panel library (it calls Dalratra.Classes.ForStyle); this class was
// missing and is written from its callers: the caption and border colours every custom panel colour set shares.
using System;
using System.Drawing;

namespace BSE.Windows.Forms
{
    /// <summary>
    /// Colours of a panel drawn with ColorScheme.Custom; setting a different value raises CustomColorsChanged.
    /// </summary>
    public class CustomColors
    {
        private Color borderColor = Color.FromArgb(184, 184, 184);
        private Color innerBorderColor = Color.White;
        private Color captionCloseIcon = Color.Black;
        private Color captionExpandIcon = Color.Black;
        private Color captionGradientBegin = Color.FromArgb(252, 252, 252);
        private Color captionGradientEnd = Color.FromArgb(199, 199, 199);
        private Color captionGradientMiddle = Color.FromArgb(248, 248, 248);
        private Color captionText = Color.Black;

        public event EventHandler<EventArgs> CustomColorsChanged;

        public Color BorderColor { get { return borderColor; } set { Set(ref borderColor, value); } }
        public Color InnerBorderColor { get { return innerBorderColor; } set { Set(ref innerBorderColor, value); } }
        public Color CaptionCloseIcon { get { return captionCloseIcon; } set { Set(ref captionCloseIcon, value); } }
        public Color CaptionExpandIcon { get { return captionExpandIcon; } set { Set(ref captionExpandIcon, value); } }
        public Color CaptionGradientBegin { get { return captionGradientBegin; } set { Set(ref captionGradientBegin, value); } }
        public Color CaptionGradientEnd { get { return captionGradientEnd; } set { Set(ref captionGradientEnd, value); } }
        public Color CaptionGradientMiddle { get { return captionGradientMiddle; } set { Set(ref captionGradientMiddle, value); } }
        public Color CaptionText { get { return captionText; } set { Set(ref captionText, value); } }

        protected void Set(ref Color field, Color value)
        {
            if (value.Equals(field) == false)
            {
                field = value;
                OnCustomColorsChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnCustomColorsChanged(object sender, EventArgs e)
        {
            CustomColorsChanged?.Invoke(sender, e);
        }
    }
}
