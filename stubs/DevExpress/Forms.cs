// Stand-in for DevExpress (not to be had): the appointment form controllers and the date
// navigator beside the scheduler.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>
    /// Edits a copy of an appointment; the source stays as it was.
    /// </summary>
    public class AppointmentFormControllerBase
    {
        public AppointmentFormControllerBase(SchedulerControl control, Appointment apt)
        {
            SourceAppointment = apt;
            EditedAppointmentCopy = apt.Copy();
        }

        public Appointment SourceAppointment { get; private set; }
        public Appointment EditedAppointmentCopy { get; private set; }

        public string Subject { get { return EditedAppointmentCopy.Subject; } set { EditedAppointmentCopy.Subject = value; } }
        public bool AllDay { get { return EditedAppointmentCopy.AllDay; } set { EditedAppointmentCopy.AllDay = value; } }
        public DateTime Start { get { return EditedAppointmentCopy.Start; } set { EditedAppointmentCopy.Start = value; } }
        public DateTime End { get { return EditedAppointmentCopy.End; } set { EditedAppointmentCopy.End = value; } }
        public int LabelId { get { return EditedAppointmentCopy.LabelId; } }
        public int StatusId { get { return EditedAppointmentCopy.StatusId; } }

        public virtual bool IsAppointmentChanged()
        {
            Appointment a = SourceAppointment, b = EditedAppointmentCopy;
            return a.Subject != b.Subject || a.AllDay != b.AllDay || a.Start != b.Start || a.End != b.End
                || a.Location != b.Location || a.Description != b.Description || a.LabelId != b.LabelId || a.StatusId != b.StatusId;
        }

        protected virtual void ApplyCustomFieldsValues()
        {
        }
    }

    public class AppointmentFormController : AppointmentFormControllerBase
    {
        public AppointmentFormController(SchedulerControl control, Appointment apt) : base(control, apt) { }
    }
}

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// A month calendar: the day chosen in it is shown and selected in its SchedulerControl, and
    /// it follows the day that control shows. Its small font fits a whole month in the pane.
    /// </summary>
    public class DateNavigator : MonthCalendar, ISupportInitialize
    {
        SchedulerControl scheduler;

        public DateNavigator()
        {
            MaxSelectionCount = 1;
            Font = new Font(FontFamily.GenericSansSerif, 6f);
            // A date that came from the scheduler is not handed back to it, so its selection stays.
            DateChanged += delegate { if (scheduler != null && SelectionStart != scheduler.Start) scheduler.GoToDate(SelectionStart); };
        }

        public SchedulerControl SchedulerControl
        {
            get { return scheduler; }
            set
            {
                scheduler = value;
                scheduler.VisibleIntervalChanged += delegate { if (SelectionStart != scheduler.Start) SetDate(scheduler.Start); };
            }
        }

        public DevExpress.XtraEditors.Controls.DateEditCalendarViewType View { get; set; }

        public DateTime DateTime
        {
            get { return SelectionStart; }
            set { SetDate(value); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
