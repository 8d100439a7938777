// Stand-in for the Elegant.Ui library: the enumerations that 010 names.
namespace Elegant.Ui
{
    public enum SeparatorOrientation { Horizontal, Vertical, Bottom }
    public enum Orientation { Horizontal, Vertical }
    public enum DateTimePickerFormat { Long, Short, Time, Custom, DateTime, LongDate, ShortDateTime }
    public enum PopupPlacementMode { Bottom, BottomFixed, BelowRightAlign, BelowApplicationButton, Center, ScreenCenter, Left, LeftFixed, Right, Mouse }
    public enum PopupPlacementArea { Screen, WorkingArea }
    public enum PopupMenuImageBoxMeasurementMode { Auto, None }
    public enum SizeToContentMode { None, Width, Horizontal, WidthAndHeight, Snap }
    public enum AnimationKind { None, Fade, Slide }
    public enum AlphaMode { None, Custom }
    public enum QuickAccessToolbarPlacementMode { Above, Below, BelowRibbon, Custom }
    public enum RibbonApplicationButtonStyle { Office2007, Office2010, LogoPicture }
}
