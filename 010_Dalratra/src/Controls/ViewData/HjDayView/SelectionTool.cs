/*
 * A mouse tool for a day view that moves or resizes the selected appointment by dragging.
 * MouseDown chooses the action from where the press lands on the appointment's rendered bounds and
 * records how far the press time is from the appointment's start. MouseMove applies that action
 * while the left button is held, and otherwise only sets a hover cursor. MouseUp raises Complete
 * on a left release and resets the action to a move. Locked appointments are never changed, and an
 * edit is skipped when an edge would land on a different day of the month.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.ViewData.HjDayView
{
    public class SelectionTool : ITool
    {
        private DayView _dayView;
        /// <summary>
        /// _moveCurrent holds the appointment's duration during a move; zero means the next move
        /// event must record origin and duration first.
        /// </summary>
        private DateTime _moveOrigin;
        private TimeSpan _moveCurrent = TimeSpan.Zero;
        /// <summary>
        /// 0 resizes the start, 1 resizes the end, 2 moves, and 3 means there is no rendered
        /// selection. MouseDown sets it and MouseUp resets it to 2.
        /// </summary>
        private int actionType;
        /// <summary>
        /// Offset from the appointment's start to the time under the press, so a moved appointment
        /// keeps the point where it was grabbed.
        /// </summary>
        private TimeSpan _moveDiff = TimeSpan.Zero;

        public event EventHandler Complete;

        public DayView DayView
        {
            get { return _dayView; }
            set { _dayView = value; }
        }

        /// <summary>
        /// Clears only the move state; actionType is kept.
        /// </summary>
        public void Reset()
        {
            this._moveCurrent = TimeSpan.Zero;
            this._moveDiff = TimeSpan.Zero;
        }

        public void MouseMove(MouseEventArgs e)
        {
            Appointment selectedAppointment = this._dayView.SelectedAppointment;
            if (selectedAppointment == null || selectedAppointment.Locked) return;

            // Hover feedback only; action 3 leaves the cursor unchanged.
            if (e.Button != MouseButtons.Left)
            {
                switch (this.GetActionType(e))
                {
                    case 0:
                    case 1:
                        this._dayView.Cursor = Cursors.SizeNS;
                        break;

                    case 2:
                        this._dayView.Cursor = Cursors.SizeAll;
                        break;
                }
            }
            else
            {
                DateTime dateTime = _dayView.GetTimeAt(e.X, e.Y);
                switch (this.actionType)
                {
                    case 2:
                        // Pressing at 10:30 on an appointment that starts at 10:00 gives a
                        // 30-minute offset, so dragging to 11:45 gives a start of 11:15.
                        dateTime = dateTime.Subtract(this._moveDiff);
                        // The first move event only records origin and duration; the appointment
                        // starts changing from the next event.
                        if (this._moveCurrent == TimeSpan.Zero)
                        {
                            this._moveOrigin = selectedAppointment.StartDate;
                            this._moveCurrent = selectedAppointment.EndDate.Subtract(this._moveOrigin);
                        }
                        else
                        {
                            DateTime dateTime2 = dateTime.Add(this._moveCurrent);
                            // With a one-hour duration, a start of 23:30 would end on the next
                            // day, so the move is dropped.
                            if (dateTime2.Day == dateTime.Day)
                            {
                                selectedAppointment.StartDate = dateTime;
                                selectedAppointment.EndDate = dateTime2;
                                this._dayView.Invalidate();
                                this._dayView.OnAppointmentResize(new AppointmentEventArgs(selectedAppointment));
                            }
                        }
                        break;

                    case 1:
                        // The new end must be after the start and on the same day of the month as
                        // the current end.
                        if (dateTime > selectedAppointment.StartDate)
                        {
                            DateTime date = selectedAppointment.EndDate;
                            if (date.Day == dateTime.Day)
                            {
                                selectedAppointment.EndDate = dateTime;
                                this._dayView.Invalidate();
                                this._dayView.OnAppointmentResize(new AppointmentEventArgs(selectedAppointment));
                            }
                        }
                        break;

                    case 0:
                        // The new start must be before the end and on the same day of the month as
                        // the current start.
                        if (dateTime < selectedAppointment.EndDate)
                        {
                            DateTime date = selectedAppointment.StartDate;
                            if (date.Day == dateTime.Day)
                            {
                                selectedAppointment.StartDate = dateTime;
                                this._dayView.Invalidate();
                                this._dayView.OnAppointmentResize(new AppointmentEventArgs(selectedAppointment));
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Returns 3 when nothing is selected or the selection has no render info. Otherwise the
        /// top 5-pixel strip gives 0, the bottom strip gives 1, and any other point, even one
        /// outside the bounds, gives 2. A point in both strips gives 0.
        /// </summary>
        private int GetActionType(MouseEventArgs e)
        {
            if (this._dayView.SelectedAppointment == null) return 3;
            else if (this._dayView.m_renderInfo.ContainsKey(this._dayView.SelectedAppointment))
            {
                DayView.RenderInfo renderInfo = this._dayView.m_renderInfo[this._dayView.SelectedAppointment];
                Rectangle rectangle = renderInfo.Bounds;
                Rectangle rectangle2 = renderInfo.Bounds;
                // For bounds at Y 100 with height 40, the bottom strip covers Y 135 to 139 and the
                // top strip Y 100 to 104.
                rectangle2.Y = rectangle2.Bottom - 5;
                rectangle2.Height = 5;
                rectangle.Height = 5;
                if (rectangle.Contains(e.Location)) return 0;
                else if (rectangle2.Contains(e.Location)) return 1;
                else return 2;
            }
            return 3;
        }

        public void MouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.Complete != null) this.Complete(this, EventArgs.Empty);
            }
            // Called after every release, whatever the button.
            this._dayView.OnIsSelecting(EventArgs.Empty);
            this.actionType = 2;
            this._moveDiff = TimeSpan.Zero;
        }

        public void MouseDown(MouseEventArgs e)
        {
            // A selected appointment that is still new is undone before the press is handled.
            if (_dayView.SelectedAppointmentIsNew)
            {
                _dayView.UndoLastAction();
            }
            // Any edit in progress is finished before the action is chosen.
            if (this._dayView.CurrentlyEditing) this._dayView.FinishEditing(false);
            this.actionType = GetActionType(e);
            if (this._dayView.SelectedAppointment != null)
            {
                DateTime newer = this._dayView.GetTimeAt(e.X, e.Y);
                this._moveDiff = newer.Subtract(this._dayView.SelectedAppointment.StartDate);
            }
            else
                this._moveDiff = TimeSpan.Zero;
            // Clearing the duration makes the next move event record origin and duration afresh.
            this._moveCurrent = TimeSpan.Zero;
        }
    }
}
