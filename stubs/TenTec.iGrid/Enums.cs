// Stand-in for TenTec iGrid.NET (TenTec.Windows.iGridLib): the enumerations that 010 names.
using System;

namespace TenTec.Windows.iGridLib
{
    public enum iGBool { NotSet, True, False }
    public enum iGBorderStyle { None, Standard, Flat, Sunken, Raised, Fixed3D, FixedSingle, Single, SingleFlat, Simple, Solid, Thin, ThreeD, Double, Etched, Etched3D, Light3D, Custom, System, ControlBorder3D, ManagerColored, Office2007GrayThin }
    public enum iGCellType { NotSet, Text, Check }
    [Flags]
    public enum iGCellTypeFlags { NotSet = 0, None = 0x1000, Text = 0x2000, NoTextEdit = 1, HasEllipsisButton = 2, DisableEllipsisButton = 4, ComboPreferValue = 8, DropDown = 16, ThreeStateCheckBox = 32, Button = 64, DisplayData = 128, FireSelectableKeys = 256, SelectableKeysOnMouseUp = 512 }
    [Flags]
    public enum iGCellFlags { NotSet = 0, DisplayText = 1, DisplayImage = 2 }
    public enum iGContentAlignment { NotSet, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    [Flags]
    public enum iGCustomDrawFlags { None = 0, Background = 1, Foreground = 2 }
    public enum iGGridLinesMode { None, Horizontal, Vertical, Both, ExtendToClientArea }
    public enum iGAutoHeightRowMode { Cell, Hierarchical }
    public enum iGAutoWidthColMode { Cells, Header, HeaderAndCells }
    public enum iGHdrAutoHeightFlags { None, Never, Always }
    public enum iGMatchRule { StartsWith, Contains, Equals }
    public enum iGRowType { Normal, AutoGroupRow, ManualGroupRow }
    public enum iGRowSelectionInCellModeTypes { None, SingleRow, MultipleRows }
    public enum iGSelectionMode { One, MultiSimple, MultiExtended }
    public enum iGSortType { None, ByText, ByValue, DateTime, Custom }
    public enum iGSortOrder { NotSet, Ascending, Descending }
    public enum iGTreeButtonState { NotSet, Absent, Hidden, Visible, Expanded }
    public enum iGTextPosToImage { NotSet, Horizontally, Vertically }
    public enum iGStringTrimming { None, Character, Word, EllipsisCharacter }
    [Flags]
    public enum iGStringFormatFlags { None = 0, NoWrap = 1, WordWrap = 2, DirectionVertical = 4 }
    public enum iGControlPaintAppearance { System, StyleFlat, Style3D }
    public enum iGControlState { Normal, Hot, Pressed, Disabled, Focused }
    public enum iGHeaderPart { Header, SortUp, SortDown }
    public enum iGScrollBarVisibility { Auto, Always, Hide }
    public enum iGFindVisibleRowMode { Guaranteed, Visible }
    public enum iGColType { Default }
    public enum iGAggregateFunction { None, Sum, Count, Average, Min, Max }
}
