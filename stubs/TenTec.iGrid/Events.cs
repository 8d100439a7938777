// Stand-in for TenTec iGrid.NET (TenTec.Windows.iGridLib): the event arguments and handlers of the grid.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
    public class iGCellEventArgs : EventArgs
    {
        public iGCellEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    public class iGAfterCommitEditEventArgs : iGCellEventArgs
    {
        public iGAfterCommitEditEventArgs(int rowIndex, int colIndex) : base(rowIndex, colIndex) { }
        public iGAfterCommitEditEventArgs(iGRow row, iGCol col) : base(row.Index, col.Index) { }
    }
    public delegate void iGAfterCommitEditEventHandler(object sender, iGAfterCommitEditEventArgs e);

    public enum iGEditResult { Commit, Cancel, Proceed }

    public class iGBeforeCommitEditEventArgs : iGCellEventArgs
    {
        public iGBeforeCommitEditEventArgs(int rowIndex, int colIndex, string newText, object newValue) : base(rowIndex, colIndex)
        { NewText = newText; NewValue = newValue; Result = iGEditResult.Commit; }
        public string NewText { get; set; }
        public object NewValue { get; set; }
        public iGEditResult Result { get; set; }
    }
    public delegate void iGBeforeCommitEditEventHandler(object sender, iGBeforeCommitEditEventArgs e);

    public class iGCellDoubleClickEventArgs : iGCellEventArgs
    {
        public iGCellDoubleClickEventArgs(int rowIndex, int colIndex) : base(rowIndex, colIndex) { }
    }
    public delegate void iGCellDoubleClickEventHandler(object sender, iGCellDoubleClickEventArgs e);

    public class iGCellMouseDownEventArgs : iGCellEventArgs
    {
        public iGCellMouseDownEventArgs(int rowIndex, int colIndex, MouseButtons button, Point mousePos, Rectangle bounds) : base(rowIndex, colIndex)
        { Button = button; MousePos = mousePos; Bounds = bounds; }
        public MouseButtons Button { get; private set; }
        public Point MousePos { get; private set; }
        public Rectangle Bounds { get; private set; }
        public bool DoDefault { get; set; } = true;
    }
    public delegate void iGCellMouseDownEventHandler(object sender, iGCellMouseDownEventArgs e);

    public class iGCellMouseUpEventArgs : iGCellEventArgs
    {
        public iGCellMouseUpEventArgs(int rowIndex, int colIndex, MouseButtons button, Point mousePos, Rectangle bounds) : base(rowIndex, colIndex)
        { Button = button; MousePos = mousePos; Bounds = bounds; }
        public MouseButtons Button { get; private set; }
        public Point MousePos { get; private set; }
        public Rectangle Bounds { get; private set; }
    }
    public delegate void iGCellMouseUpEventHandler(object sender, iGCellMouseUpEventArgs e);

    public class iGCellMouseMoveEventArgs : iGCellEventArgs
    {
        public iGCellMouseMoveEventArgs(int rowIndex, int colIndex, MouseButtons button, Point mousePos) : base(rowIndex, colIndex)
        { Button = button; MousePos = mousePos; }
        public MouseButtons Button { get; private set; }
        public Point MousePos { get; private set; }
    }
    public delegate void iGCellMouseMoveEventHandler(object sender, iGCellMouseMoveEventArgs e);

    public class iGCellMouseEnterLeaveEventArgs : iGCellEventArgs
    {
        public iGCellMouseEnterLeaveEventArgs(int rowIndex, int colIndex, Rectangle bounds) : base(rowIndex, colIndex) { Bounds = bounds; }
        public Rectangle Bounds { get; private set; }
    }
    public delegate void iGCellMouseEnterLeaveEventHandler(object sender, iGCellMouseEnterLeaveEventArgs e);

    public class iGCellDynamicFormattingEventArgs : iGCellEventArgs
    {
        public iGCellDynamicFormattingEventArgs(int rowIndex, int colIndex, Color backColor, Color foreColor) : base(rowIndex, colIndex)
        { BackColor = backColor; ForeColor = foreColor; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }
    public delegate void iGCellDynamicFormattingEventHandler(object sender, iGCellDynamicFormattingEventArgs e);

    public class iGEllipsisButtonClickEventArgs : iGCellEventArgs
    {
        public iGEllipsisButtonClickEventArgs(int rowIndex, int colIndex) : base(rowIndex, colIndex) { }
        public bool DoDefault { get; set; } = true;
    }
    public delegate void iGEllipsisButtonClickEventHandler(object sender, iGEllipsisButtonClickEventArgs e);

    public class iGTextBoxFilterCharEventArgs : iGCellEventArgs
    {
        public iGTextBoxFilterCharEventArgs(int rowIndex, int colIndex, char ch) : base(rowIndex, colIndex) { Char = ch; }
        public char Char { get; set; }
    }
    public delegate void iGTextBoxFilterCharEventHandler(object sender, iGTextBoxFilterCharEventArgs e);

    public class iGColHdrMouseEnterLeaveEventArgs : EventArgs
    {
        public iGColHdrMouseEnterLeaveEventArgs(int colIndex) { ColIndex = colIndex; }
        public int ColIndex { get; private set; }
    }
    public delegate void iGColHdrMouseEnterLeaveEventHandler(object sender, iGColHdrMouseEnterLeaveEventArgs e);

    public class iGColHdrMouseUpEventArgs : EventArgs
    {
        public iGColHdrMouseUpEventArgs(int colIndex, MouseButtons button, Point mousePos) { ColIndex = colIndex; Button = button; MousePos = mousePos; }
        public int ColIndex { get; private set; }
        public MouseButtons Button { get; private set; }
        public Point MousePos { get; private set; }
    }
    public delegate void iGColHdrMouseUpEventHandler(object sender, iGColHdrMouseUpEventArgs e);

    public class iGColOrderChangedEventArgs : EventArgs { }
    public delegate void iGColOrderChangedEventHandler(object sender, iGColOrderChangedEventArgs e);

    public class iGAfterAutoGroupRowCreatedEventArgs : EventArgs
    {
        public iGAfterAutoGroupRowCreatedEventArgs(int autoGroupRowIndex, int groupedColIndex) { AutoGroupRowIndex = autoGroupRowIndex; GroupedColIndex = groupedColIndex; }
        public int AutoGroupRowIndex { get; private set; }
        public int GroupedColIndex { get; private set; }
    }
    public delegate void iGAfterAutoGroupRowCreatedEventHandler(object sender, iGAfterAutoGroupRowCreatedEventArgs e);

    public class iGBeforeRowStateChangedEventArgs : EventArgs
    {
        public iGBeforeRowStateChangedEventArgs(int rowIndex, bool expanded) { RowIndex = rowIndex; Expanded = expanded; }
        public int RowIndex { get; private set; }
        public bool Expanded { get; private set; }
        public bool DoDefault { get; set; } = true;
    }
    public delegate void iGBeforeRowStateChangedEventHandler(object sender, iGBeforeRowStateChangedEventArgs e);

    public class iGAfterRowStateChangedEventArgs : EventArgs
    {
        public iGAfterRowStateChangedEventArgs(int rowIndex, bool expanded) { RowIndex = rowIndex; Expanded = expanded; }
        public int RowIndex { get; private set; }
        public bool Expanded { get; private set; }
    }
    public delegate void iGAfterRowStateChangedEventHandler(object sender, iGAfterRowStateChangedEventArgs e);
}
