// The colours of an XPanderPanel drawn with ColorScheme.Custom (the designers set these on XPanderPanel.CustomColors).
using System.Drawing;

namespace BSE.Windows.Forms
{
    public class CustomXPanderPanelColors : CustomColors
    {
        private Color backColor = SystemColors.Control;
        private Color flatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
        private Color flatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
        private Color captionSelectedText = Color.Black;
        private Color captionSelectedGradientBegin = Color.FromArgb(255, 233, 187);
        private Color captionSelectedGradientEnd = Color.FromArgb(255, 208, 126);
        private Color captionSelectedGradientMiddle = Color.FromArgb(255, 220, 156);
        private Color captionPressedGradientBegin = Color.FromArgb(255, 189, 105);
        private Color captionPressedGradientEnd = Color.FromArgb(255, 165, 60);
        private Color captionPressedGradientMiddle = Color.FromArgb(255, 177, 82);
        private Color captionCheckedGradientBegin = Color.FromArgb(255, 217, 170);
        private Color captionCheckedGradientEnd = Color.FromArgb(255, 187, 110);
        private Color captionCheckedGradientMiddle = Color.FromArgb(255, 202, 140);

        public Color BackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Color FlatCaptionGradientBegin { get { return flatCaptionGradientBegin; } set { Set(ref flatCaptionGradientBegin, value); } }
        public Color FlatCaptionGradientEnd { get { return flatCaptionGradientEnd; } set { Set(ref flatCaptionGradientEnd, value); } }
        public Color CaptionSelectedText { get { return captionSelectedText; } set { Set(ref captionSelectedText, value); } }
        public Color CaptionSelectedGradientBegin { get { return captionSelectedGradientBegin; } set { Set(ref captionSelectedGradientBegin, value); } }
        public Color CaptionSelectedGradientEnd { get { return captionSelectedGradientEnd; } set { Set(ref captionSelectedGradientEnd, value); } }
        public Color CaptionSelectedGradientMiddle { get { return captionSelectedGradientMiddle; } set { Set(ref captionSelectedGradientMiddle, value); } }
        public Color CaptionPressedGradientBegin { get { return captionPressedGradientBegin; } set { Set(ref captionPressedGradientBegin, value); } }
        public Color CaptionPressedGradientEnd { get { return captionPressedGradientEnd; } set { Set(ref captionPressedGradientEnd, value); } }
        public Color CaptionPressedGradientMiddle { get { return captionPressedGradientMiddle; } set { Set(ref captionPressedGradientMiddle, value); } }
        public Color CaptionCheckedGradientBegin { get { return captionCheckedGradientBegin; } set { Set(ref captionCheckedGradientBegin, value); } }
        public Color CaptionCheckedGradientEnd { get { return captionCheckedGradientEnd; } set { Set(ref captionCheckedGradientEnd, value); } }
        public Color CaptionCheckedGradientMiddle { get { return captionCheckedGradientMiddle; } set { Set(ref captionCheckedGradientMiddle, value); } }
    }
}
