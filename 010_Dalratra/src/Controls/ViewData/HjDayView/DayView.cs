/*
 * Holds the data types a day-view control uses for its appointments and for the events it raises.
 * Appointment stores a start and end time, a locked flag, colours, a title and a name. Setting the
 * start date, end date, locked flag or title stores the value first and then calls an empty
 * protected virtual hook, so a subclass can react after the new value is in place.
 * ResolveAppointmentsEventArgs carries a date range and a list that a handler fills with the
 * appointments for that range. NewAppointmentEventArgs carries a read-only title and time span for
 * a new appointment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;


namespace Dalratra.Controls.ViewData.HjDayView
{
    public class Appointment
    {
        private DateTime start;
        private DateTime end;
        private bool locked;
        private Color color;
        private Color textColor;
        private Color borderColor;
        private string title;
        private string name;
        internal int _Index;

        /// <summary>
        /// After construction an appointment is unlocked, has Azure fill, black text and a DarkGray
        /// border, an empty Name, and a non-empty placeholder Title rather than an empty one. The
        /// StartDate setter stores the value before it calls OnStartDateChanged, so an override
        /// already sees the new date.
        /// </summary>
        public Appointment() { this.locked = false; this.color = Color.Azure; this.textColor = Color.Black; this.borderColor = Color.DarkGray; this.title = ""; this.name = ""; this.color = Color.Azure; this.borderColor = Color.DarkGray; this.title = "Appoitment"; } public DateTime StartDate { get { return this.start; } set { this.start = value; this.OnStartDateChanged(); } } protected virtual void OnStartDateChanged() { }

        public DateTime EndDate
        {
            get { return this.end; }
            // The setter does not check the new end against StartDate, so an end earlier than the
            // start is stored as given.
            set { this.end = value; this.OnEndDateChanged(); }
        }
        protected virtual void OnEndDateChanged() { }

        /// <summary>
        /// DefaultValue only informs designers and serializers and does not set the field; the
        /// constructor is what makes the initial value false.
        /// </summary>
        [DefaultValue(false)]
        public bool Locked
        {
            get { return this.locked; }
            set { this.locked = value; this.OnLockedChanged(); }
        }
        protected virtual void OnLockedChanged() { }
        /// <summary>
        /// Color, TextColor, BorderColor and Name have no change hooks, so subclasses get no notice
        /// when they change.
        /// </summary>
        public Color Color { get { return this.color; } set { this.color = value; } }
        public Color TextColor { get { return this.textColor; } set { this.textColor = value; } }
        public Color BorderColor { get { return this.borderColor; } set { this.borderColor = value; } }
        public string Name { get { return name; } set { name = value; } }

        /// <summary>
        /// The constructor sets a non-empty title, so a new appointment does not hold the ""
        /// default declared here.
        /// </summary>
        [DefaultValue("")]
        public string Title
        {
            get { return this.title; }
            set { this.title = value; this.OnTitleChanged(); }
        }
        protected virtual void OnTitleChanged() { }
    }

    public class AppointmentEventArgs : EventArgs
    {
        private Appointment appointment;
        public AppointmentEventArgs(Appointment appointment) { this.appointment = appointment; }
        public Appointment Appointment { get { return this.appointment; } }
    }

    public delegate void ResolveAppointmentsEventHandler(object sender, ResolveAppointmentsEventArgs e);
    public class ResolveAppointmentsEventArgs : EventArgs
    {
        private DateTime startDate;
        private DateTime endDate;
        private List<Appointment> appointments;
        /// <summary>
        /// The list starts out empty and non-null, so a handler can Add to it at once; the setter
        /// can swap in another list.
        /// </summary>
        public ResolveAppointmentsEventArgs(DateTime start, DateTime end) { this.startDate = start; this.endDate = end; this.appointments = new List<Appointment>(); }
        public DateTime StartDate { get { return this.startDate; } set { this.startDate = value; } }
        public DateTime EndDate { get { return this.endDate; } set { this.endDate = value; } }
        public List<Appointment> Appointments
        {
            get { return this.appointments; }
            set { this.appointments = value; }
        }
    }

    public class NewAppointmentEventArgs : EventArgs
    {
        private string title;
        private DateTime start;
        private DateTime end;
        /// <summary>
        /// All three values are fixed here, and the type exposes only getters.
        /// </summary>
        public NewAppointmentEventArgs(string title, DateTime start, DateTime end) { this.title = title; this.start = start; this.end = end; }
        public string Title { get { return this.title; } }
        public DateTime StartDate { get { return this.start; } }
        public DateTime EndDate { get { return this.end; } }
    }
}
