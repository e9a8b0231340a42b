// Stand-in for DevExpress (not to be had): the scheduler's enums, with the values the calling
// code fixes by its ints and hand-written RecurrenceInfo XML.
using System;

namespace DevExpress.XtraScheduler
{
    public enum AppointmentType { Normal = 0, Pattern = 1, Occurrence = 2, ChangedOccurrence = 3, DeletedOccurrence = 4 }

    public enum RecurrenceType { Daily = 0, Weekly = 1, Monthly = 2, Yearly = 3 }

    public enum RecurrenceRange { NoEndDate = 0, OccurrenceCount = 1, EndByDate = 2 }

    public enum WeekOfMonth { None = 0, First = 1, Second = 2, Third = 3, Fourth = 4, Last = 5 }

    /// <summary>
    /// DevExpress's WeekDays also has WeekendDays and EveryDay; this stub defines WorkDays as its
    /// only combined value.
    /// </summary>
    [Flags]
    public enum WeekDays
    {
        Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64,
        WorkDays = Monday | Tuesday | Wednesday | Thursday | Friday
    }

    public enum SchedulerViewType { Day, WorkWeek, Week, Month }

    public enum SchedulerMenuItemId { DefaultMenu, NewAppointment, NewRecurringAppointment, NewAllDayEvent, NewRecurringEvent, EditSeries, GotoToday, GotoDate, Custom }

    public enum FieldValueType { String, Integer, Boolean }

    public enum UsedAppointmentType { None, All }

    public enum NavigationButtonVisibility { Never, Auto }

    public enum ResourceNavigatorVisibility { Never, Auto }

    public enum RecurrentAppointmentAction { Ask, Occurrence, Series }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum DateEditCalendarViewType { MonthInfo }
}
