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
