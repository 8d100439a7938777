// The calendar day view FrmHallReservations shows its halls' lessons in. It shows DaysToShow days from StartDate in half-hour rows, asks
// its owner for the appointments of those days (ResolveAppointments), draws them, selects the one clicked, and hands the
// other mouse actions to its ActiveTool (DrawTool marks a time range).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.ViewData.HjDayView;

namespace Dalratra.Controls.ViewData
{
    public class DayView : Control
    {
        private const int HeaderHeight = 20;
        private const int HourLabelWidth = 50;
        private const int SlotHeight = 18;
        private const int SlotCount = 48;

        private readonly VScrollBar scrollbar;
        private DateTime startDate = DateTime.Today;
        private int daysToShow = 1;
        private Appointment selectedAppointment;
        private bool toolIsActing;

        /// <summary>Where an appointment was last drawn (SelectionTool reads its edges).</summary>
        public class RenderInfo
        {
            public Rectangle Bounds;
        }

        internal Dictionary<Appointment, RenderInfo> m_renderInfo = new Dictionary<Appointment, RenderInfo>();

        /// <summary>Asks the owner for the appointments of the days shown.</summary>
        public event ResolveAppointmentsEventHandler ResolveAppointments;

        public DayView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            WeekHoleday = new List<DayOfWeek>();
            scrollbar = new VScrollBar();
            scrollbar.Dock = DockStyle.Right;
            scrollbar.Minimum = 0;
            scrollbar.Maximum = SlotCount * SlotHeight;
            scrollbar.SmallChange = SlotHeight;
            // The day opens at 8:00.
            scrollbar.Value = 16 * SlotHeight;
            scrollbar.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scrollbar);
        }

        /// <summary>The first day shown.</summary>
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value.Date; Invalidate(); }
        }

        /// <summary>How many days are shown side by side (at least one).</summary>
        public int DaysToShow
        {
            get { return daysToShow; }
            set { daysToShow = Math.Max(1, value); Invalidate(); }
        }

        /// <summary>The start of the marked time range (DrawTool sets it).</summary>
        public DateTime SelectionStart { get; set; }

        /// <summary>The end of the marked time range (DrawTool sets it).</summary>
        public DateTime SelectionEnd { get; set; }

        /// <summary>The week days drawn as days off.</summary>
        public List<DayOfWeek> WeekHoleday { get; set; }

        /// <summary>The tool that takes the mouse actions outside the appointments.</summary>
        public ITool ActiveTool { get; set; }

        /// <summary>The appointment last clicked; null when none.</summary>
        public Appointment SelectedAppointment
        {
            get { return selectedAppointment; }
        }

        // The view makes no appointment itself (the owner does), so the selected one is never a new one.
        public bool SelectedAppointmentIsNew
        {
            get { return false; }
        }

        // The view has no in-place title editor, so nothing is being edited.
        public bool CurrentlyEditing
        {
            get { return false; }
        }

        // No in-place title editor: nothing to finish.
        public void FinishEditing(bool cancel)
        {
        }

        // The view makes no appointment itself: nothing to undo.
        public void UndoLastAction()
        {
        }

        public void OnSelectionComplete(EventArgs e)
        {
            Invalidate();
        }

        public void OnAppointmentResize(AppointmentEventArgs e)
        {
            Invalidate();
        }

        public void OnIsSelecting(EventArgs e)
        {
            Invalidate();
        }

        private int DayWidth
        {
            get { return Math.Max(1, (ClientSize.Width - scrollbar.Width - HourLabelWidth) / daysToShow); }
        }

        /// <summary>The day and half hour under a point of the view.</summary>
        public DateTime GetTimeAt(int x, int y)
        {
            int day = Math.Min(daysToShow - 1, Math.Max(0, (x - HourLabelWidth) / DayWidth));
            int slot = Math.Min(SlotCount - 1, Math.Max(0, (y - HeaderHeight + scrollbar.Value) / SlotHeight));
            return startDate.AddDays(day).AddMinutes(slot * 30);
        }

        private int TimeToY(DateTime time)
        {
            return HeaderHeight - scrollbar.Value + (int)(time.TimeOfDay.TotalMinutes * SlotHeight / 30);
        }

        private Appointment AppointmentAt(Point p)
        {
            foreach (KeyValuePair<Appointment, RenderInfo> item in m_renderInfo)
            {
                if (item.Value.Bounds.Contains(p)) return item.Key;
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            selectedAppointment = AppointmentAt(e.Location);
            toolIsActing = selectedAppointment == null && ActiveTool != null;
            if (toolIsActing) ActiveTool.MouseDown(e);
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (toolIsActing) ActiveTool.MouseMove(e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (toolIsActing) ActiveTool.MouseUp(e);
            toolIsActing = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int value = scrollbar.Value - Math.Sign(e.Delta) * SlotHeight * 2;
            scrollbar.Value = Math.Max(scrollbar.Minimum, Math.Min(Math.Max(0, scrollbar.Maximum - scrollbar.LargeChange + 1), value));
            base.OnMouseWheel(e);
        }

        protected override void OnResize(EventArgs e)
        {
            scrollbar.LargeChange = Math.Max(1, ClientSize.Height - HeaderHeight);
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int dayWidth = DayWidth;
            int right = HourLabelWidth + dayWidth * daysToShow;

            // The days: days off shaded, the marked range highlighted, a line each half hour.
            for (int d = 0; d < daysToShow; d++)
            {
                DateTime day = startDate.AddDays(d);
                int x = HourLabelWidth + d * dayWidth;
                if (WeekHoleday != null && WeekHoleday.Contains(day.DayOfWeek))
                    g.FillRectangle(Brushes.WhiteSmoke, x, HeaderHeight, dayWidth, ClientSize.Height - HeaderHeight);
                if (SelectionEnd > SelectionStart && SelectionStart.Date == day)
                {
                    int top = TimeToY(SelectionStart);
                    int bottom = SelectionEnd.Date > day ? TimeToY(day.AddDays(1).AddTicks(-1)) : TimeToY(SelectionEnd);
                    g.FillRectangle(SystemBrushes.Highlight, x + 1, top, dayWidth - 1, Math.Max(1, bottom - top));
                }
            }
            for (int s = 0; s <= SlotCount; s++)
            {
                int y = HeaderHeight - scrollbar.Value + s * SlotHeight;
                if (y < HeaderHeight || y > ClientSize.Height) continue;
                g.DrawLine(s % 2 == 0 ? Pens.Silver : Pens.Gainsboro, HourLabelWidth, y, right, y);
                if (s % 2 == 0 && s < SlotCount)
                    TextRenderer.DrawText(g, (s / 2).ToString("00") + ":00", Font, new Point(2, y + 1), ForeColor);
            }
            for (int d = 0; d <= daysToShow; d++)
            {
                int x = HourLabelWidth + d * dayWidth;
                g.DrawLine(Pens.Silver, x, 0, x, ClientSize.Height);
            }

            // The appointments the owner gives for the days shown, each in its day's column.
            m_renderInfo.Clear();
            if (ResolveAppointments != null)
            {
                ResolveAppointmentsEventArgs args = new ResolveAppointmentsEventArgs(startDate, startDate.AddDays(daysToShow));
                ResolveAppointments(this, args);
                if (args.Appointments != null)
                {
                    foreach (Appointment appointment in args.Appointments)
                    {
                        int d = (int)(appointment.StartDate.Date - startDate).TotalDays;
                        if (d < 0 || d >= daysToShow) continue;
                        int top = TimeToY(appointment.StartDate);
                        int bottom = appointment.EndDate.Date > appointment.StartDate.Date ? TimeToY(appointment.StartDate.Date.AddDays(1).AddTicks(-1)) : TimeToY(appointment.EndDate);
                        Rectangle bounds = new Rectangle(HourLabelWidth + d * dayWidth + 4, top, dayWidth - 8, Math.Max(SlotHeight / 2, bottom - top));
                        using (SolidBrush fill = new SolidBrush(appointment.Color))
                            g.FillRectangle(fill, bounds);
                        using (Pen border = new Pen(appointment.BorderColor, appointment == selectedAppointment ? 3 : 1))
                            g.DrawRectangle(border, bounds);
                        TextRenderer.DrawText(g, appointment.Title, Font, bounds, appointment.TextColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
                        RenderInfo info = new RenderInfo();
                        info.Bounds = bounds;
                        m_renderInfo[appointment] = info;
                    }
                }
            }
            if (selectedAppointment != null && !m_renderInfo.ContainsKey(selectedAppointment)) selectedAppointment = null;

            // The day names over the columns.
            g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, HeaderHeight);
            for (int d = 0; d < daysToShow; d++)
            {
                Rectangle cell = new Rectangle(HourLabelWidth + d * dayWidth, 0, dayWidth, HeaderHeight);
                TextRenderer.DrawText(g, startDate.AddDays(d).ToString("ddd d"), Font, cell, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                g.DrawRectangle(Pens.Silver, cell);
            }
            base.OnPaint(e);
        }
    }
}
