// A mouse tool of the day view (DayView.ActiveTool), which DrawTool (HjDayView_Namespace.cs) and SelectionTool implement;
// the members they implement and the view calls.
using System;
using System.Windows.Forms;

namespace Dalratra.Controls.ViewData.HjDayView
{
    public interface ITool
    {
        DayView DayView { get; set; }

        event EventHandler Complete;

        void Reset();

        void MouseDown(MouseEventArgs e);

        void MouseMove(MouseEventArgs e);

        void MouseUp(MouseEventArgs e);
    }
}
