// Stand-in for DevExpress (not to be had): appointments and their recurrence, written from the
// calling code in frmCalendar and frmSchedule.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Xml;

namespace DevExpress.XtraScheduler
{
    public class Appointment
    {
        public Appointment(DateTime start, TimeSpan duration)
        {
            Start = start;
            End = start + duration;
            CustomFields = new CustomFieldCollection();
            RecurrenceIndex = -1;
        }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        /// <summary>
        /// Read-only in this stub; in DevExpress, Appointment.Duration can also be set, and setting
        /// it moves End.
        /// </summary>
        public TimeSpan Duration { get { return End - Start; } }
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public bool AllDay { get; set; }
        public int LabelId { get; set; }
        public int StatusId { get; set; }
        public AppointmentType Type { get; internal set; }
        public CustomFieldCollection CustomFields { get; private set; }

        /// <summary>
        /// The series of an occurrence or a changed occurrence.
        /// </summary>
        public Appointment RecurrencePattern { get; internal set; }

        /// <summary>
        /// The series' recurrence, for a pattern and for each of its occurrences.
        /// </summary>
        public RecurrenceInfo RecurrenceInfo { get; internal set; }

        /// <summary>
        /// The position of an occurrence in its series, -1 for any other appointment.
        /// </summary>
        public int RecurrenceIndex { get; internal set; }

        public bool IsRecurring { get { return Type != AppointmentType.Normal; } }

        /// <summary>
        /// The data row the storage built this appointment from; null for a new appointment.
        /// </summary>
        internal DataRow Row { get; set; }

        internal Appointment Copy()
        {
            Appointment copy = (Appointment)MemberwiseClone();
            copy.CustomFields = new CustomFieldCollection();
            foreach (KeyValuePair<string, object> field in CustomFields.Fields)
                copy.CustomFields[field.Key] = field.Value;
            return copy;
        }

        /// <summary>
        /// The occurrence at one index of this pattern, starting on the given day.
        /// </summary>
        internal Appointment CreateOccurrence(DateTime day, int index)
        {
            Appointment occurrence = Copy();
            occurrence.Start = day + Start.TimeOfDay;
            occurrence.End = occurrence.Start + Duration;
            occurrence.Type = AppointmentType.Occurrence;
            occurrence.RecurrencePattern = this;
            occurrence.RecurrenceIndex = index;
            return occurrence;
        }
    }

    public class CustomFieldCollection
    {
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        public object this[string name]
        {
            get { object value; return fields.TryGetValue(name, out value) ? value : null; }
            set { fields[name] = value; }
        }

        internal IEnumerable<KeyValuePair<string, object>> Fields { get { return fields; } }
    }

    /// <summary>
    /// This stub keeps only a list with Add, AddRange and an indexer, whereas the DevExpress
    /// collection also offers Remove and Insert.
    /// </summary>
    public class AppointmentBaseCollection : IEnumerable<Appointment>
    {
        readonly List<Appointment> items = new List<Appointment>();

        public int Count { get { return items.Count; } }

        public Appointment this[int index] { get { return items[index]; } }

        public void Add(Appointment apt) { items.Add(apt); }

        public void AddRange(AppointmentBaseCollection appointments) { items.AddRange(appointments.items); }

        internal void Clear() { items.Clear(); }

        internal bool Contains(Appointment apt) { return items.Contains(apt); }

        public IEnumerator<Appointment> GetEnumerator() { return items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>
    /// A series: read from the RecurrenceInfo XML the calling code writes, it gives the days of
    /// its occurrences.
    /// </summary>
    public class RecurrenceInfo
    {
        public RecurrenceInfo()
        {
            Id = Guid.NewGuid();
            Start = DateTime.Today;
            End = DateTime.Today;
            Range = RecurrenceRange.OccurrenceCount;
            OccurrenceCount = 10;
            Periodicity = 1;
            DayNumber = 1;
            Month = 1;
            WeekDays = WeekDays.Monday;
        }

        public Guid Id { get; set; }
        public RecurrenceType Type { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public RecurrenceRange Range { get; set; }
        public int OccurrenceCount { get; set; }
        public int Periodicity { get; set; }
        public int DayNumber { get; set; }
        public int Month { get; set; }
        public WeekDays WeekDays { get; set; }
        public WeekOfMonth WeekOfMonth { get; set; }

        /// <summary>
        /// The Index attribute of a changed or deleted occurrence's XML, -1 when absent.
        /// </summary>
        internal int Index { get; private set; }

        internal static RecurrenceInfo FromXml(string xml)
        {
            RecurrenceInfo info = new RecurrenceInfo();
            info.Index = -1;
            if (string.IsNullOrEmpty(xml)) return null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try { doc.LoadXml(xml); }
            catch (XmlException) { return null; }
            foreach (XmlAttribute a in doc.DocumentElement.Attributes)
            {
                string v = a.Value.Trim();
                switch (a.Name)
                {
                    case "Id": info.Id = new Guid(v); break;
                    case "Index": info.Index = ToInt(v); break;
                    case "Type": info.Type = (RecurrenceType)ToInt(v); break;
                    case "Range": info.Range = (RecurrenceRange)ToInt(v); break;
                    case "Start": info.Start = ParseDate(v) ?? info.Start; break;
                    case "End": info.End = ParseDate(v) ?? info.End; break;
                    case "OccurrenceCount": info.OccurrenceCount = ToInt(v); break;
                    case "Periodicity": info.Periodicity = ToInt(v); break;
                    case "DayNumber": info.DayNumber = ToInt(v); break;
                    case "Month": info.Month = ToInt(v); break;
                    case "WeekDays": info.WeekDays = (WeekDays)ToInt(v); break;
                    case "WeekOfMonth": info.WeekOfMonth = (WeekOfMonth)ToInt(v); break;
                }
            }
            return info;
        }

        static int ToInt(string v)
        {
            decimal d;
            return decimal.TryParse(v, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
        }

        /// <summary>
        /// Dates are stored as text in the current culture's format, or an invariant one.
        /// </summary>
        internal static DateTime? ParseDate(object value)
        {
            if (value is DateTime) return (DateTime)value;
            if (value == null || value is DBNull) return null;
            DateTime d;
            string s = value.ToString().Trim();
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }

        /// <summary>
        /// The days of the series in order, from its first day, until the range ends.
        /// </summary>
        internal IEnumerable<DateTime> Days(DateTime first, DateTime until)
        {
            int step = Math.Max(1, Periodicity);
            int count = 0;
            foreach (DateTime day in Candidates(first, step))
            {
                if (Range == RecurrenceRange.OccurrenceCount && count >= OccurrenceCount) yield break;
                if (Range == RecurrenceRange.EndByDate && day > End.Date) yield break;
                if (day > until) yield break;
                count++;
                yield return day;
            }
        }

        IEnumerable<DateTime> Candidates(DateTime first, int step)
        {
            switch (Type)
            {
                case RecurrenceType.Daily:
                    for (DateTime d = first; d.Year < 9999; d = d.AddDays(step)) yield return d;
                    break;
                case RecurrenceType.Weekly:
                    WeekDays days = WeekDays == 0 ? DayFlag(first) : WeekDays;
                    for (DateTime week = first.AddDays(-(int)first.DayOfWeek); week.Year < 9999; week = week.AddDays(7 * step))
                        for (int i = 0; i < 7; i++)
                        {
                            DateTime d = week.AddDays(i);
                            if (d >= first && (days & DayFlag(d)) != 0) yield return d;
                        }
                    break;
                case RecurrenceType.Monthly:
                    for (DateTime m = new DateTime(first.Year, first.Month, 1); m.Year < 9999; m = m.AddMonths(step))
                    {
                        DateTime d = DayOfMonth(m);
                        if (d >= first) yield return d;
                    }
                    break;
                default:
                    for (int y = first.Year; y < 9999; y += step)
                    {
                        DateTime d = DayOfMonth(new DateTime(y, Math.Min(Math.Max(Month, 1), 12), 1));
                        if (d >= first) yield return d;
                    }
                    break;
            }
        }

        static WeekDays DayFlag(DateTime d)
        {
            return (WeekDays)(1 << (int)d.DayOfWeek);
        }

        /// <summary>
        /// DayNumber of the month (cut to its length), or its WeekOfMonth-th day of WeekDays.
        /// </summary>
        DateTime DayOfMonth(DateTime month)
        {
            int length = DateTime.DaysInMonth(month.Year, month.Month);
            if (WeekOfMonth == WeekOfMonth.None)
                return month.AddDays(Math.Min(Math.Max(DayNumber, 1), length) - 1);
            List<DateTime> matches = new List<DateTime>();
            for (int i = 0; i < length; i++)
                if ((WeekDays & DayFlag(month.AddDays(i))) != 0) matches.Add(month.AddDays(i));
            if (matches.Count == 0) return month;
            int n = (int)WeekOfMonth;
            return WeekOfMonth == WeekOfMonth.Last || n > matches.Count ? matches[matches.Count - 1] : matches[n - 1];
        }
    }
}
