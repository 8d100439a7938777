// Missing enum of 010 (declared nowhere in the tree), written from its call sites: the members used; numbers only where the code shows them.
namespace BSE.Windows.Forms
{
    public enum KnownColors
    {
        BorderColor,
        InnerBorderColor,
        PanelCaptionCloseIcon,
        PanelCaptionExpandIcon,
        PanelCaptionGradientBegin,
        PanelCaptionGradientEnd,
        PanelCaptionGradientMiddle,
        PanelContentGradientBegin,
        PanelContentGradientEnd,
        PanelCaptionText,
        PanelCollapsedCaptionText,
        XPanderPanelBackColor,
        XPanderPanelCaptionCloseIcon,
        XPanderPanelCaptionExpandIcon,
        XPanderPanelCaptionText,
        XPanderPanelCaptionGradientBegin,
        XPanderPanelCaptionGradientEnd,
        XPanderPanelCaptionGradientMiddle,
        XPanderPanelFlatCaptionGradientBegin,
        XPanderPanelFlatCaptionGradientEnd,
    }
}
