// Stand-in for DevExpress (not to be had): the appointment storage. Bound to a list of data rows
// through Mappings and CustomFieldMappings, it builds the appointments from the rows each time
// they are asked for, so a change in the data shows without another call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraScheduler
{
    public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);

    public class PersistentObjectCancelEventArgs : CancelEventArgs
    {
        public PersistentObjectCancelEventArgs(object obj) { Object = obj; }

        public object Object { get; private set; }
    }

    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage(IContainer container)
        {
            if (container != null) container.Add(this);
            Appointments = new AppointmentStorage();
        }

        public AppointmentStorage Appointments { get; private set; }

        public event PersistentObjectCancelEventHandler AppointmentDeleting;

        /// <summary>
        /// Asks AppointmentDeleting, then deletes the appointment's row unless cancelled.
        /// </summary>
        internal void Delete(Appointment apt)
        {
            PersistentObjectCancelEventArgs e = new PersistentObjectCancelEventArgs(apt);
            if (AppointmentDeleting != null) AppointmentDeleting(this, e);
            if (!e.Cancel && apt.Row != null && apt.Row.RowState != DataRowState.Deleted && apt.Row.RowState != DataRowState.Detached)
                apt.Row.Delete();
        }

        /// <summary>
        /// BeginUpdate does nothing and EndUpdate always raises Changed, whether or not anything
        /// changed; DevExpress batches changes between the two.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { Appointments.OnChanged(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class AppointmentMappingInfo
    {
        public string AllDay { get; set; }
        public string Description { get; set; }
        public string End { get; set; }
        public string Label { get; set; }
        public string Location { get; set; }
        public string RecurrenceInfo { get; set; }
        public string Start { get; set; }
        public string Status { get; set; }
        public string Subject { get; set; }
        public string Type { get; set; }
    }

    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping(string name, string member) : this(name, member, FieldValueType.String) { }

        public AppointmentCustomFieldMapping(string name, string member, FieldValueType valueType)
        {
            Name = name;
            Member = member;
            ValueType = valueType;
        }

        public string Name { get; private set; }
        public string Member { get; private set; }
        public FieldValueType ValueType { get; private set; }
    }

    public class AppointmentCustomFieldMappingCollection : List<AppointmentCustomFieldMapping>
    {
        public void AddRange(AppointmentCustomFieldMappingCollection mappings) { base.AddRange(mappings); }
    }

    public class AppointmentLabel
    {
        public AppointmentLabel(Color color, string displayName, string menuCaption)
        {
            Color = color;
            DisplayName = displayName;
            MenuCaption = menuCaption;
        }

        public Color Color { get; private set; }
        public string DisplayName { get; private set; }
        public string MenuCaption { get; private set; }
    }

    public class AppointmentStorage
    {
        object dataSource;

        public AppointmentStorage()
        {
            Mappings = new AppointmentMappingInfo();
            CustomFieldMappings = new AppointmentCustomFieldMappingCollection();
            // Starts empty, while DevExpress fills the labels with a default set.
            Labels = new List<AppointmentLabel>();
            // Items holds only appointments added by code; in DevExpress it also holds the bound
            // ones.
            Items = new AppointmentBaseCollection();
        }

        public AppointmentMappingInfo Mappings { get; private set; }
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; private set; }
        public List<AppointmentLabel> Labels { get; private set; }

        /// <summary>
        /// Appointments added by code rather than bound from the data.
        /// </summary>
        public AppointmentBaseCollection Items { get; private set; }

        internal event EventHandler Changed;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is IBindingList) ((IBindingList)dataSource).ListChanged -= OnListChanged;
                dataSource = value;
                if (dataSource is IBindingList) ((IBindingList)dataSource).ListChanged += OnListChanged;
                OnChanged();
            }
        }

        void OnListChanged(object sender, ListChangedEventArgs e) { OnChanged(); }

        internal void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// True only for an appointment that this storage did not build.
        /// </summary>
        public bool IsNewAppointment(Appointment apt)
        {
            return apt.Row == null && !Items.Contains(apt);
        }

        /// <summary>
        /// The appointments of [start, end): plain ones, the occurrences of each series with its
        /// changed occurrences in their place and its deleted ones left out.
        /// </summary>
        internal List<Appointment> GetAppointments(DateTime start, DateTime end)
        {
            // Every call builds new Appointment objects from the rows, so one row gives a
            // different object each time; DevExpress keeps one appointment per row.
            List<Appointment> bound = Build();
            Dictionary<Guid, Appointment> patterns = new Dictionary<Guid, Appointment>();
            foreach (Appointment apt in bound)
                if (apt.Type == AppointmentType.Pattern && apt.RecurrenceInfo != null) patterns[apt.RecurrenceInfo.Id] = apt;

            Dictionary<string, Appointment> exceptions = new Dictionary<string, Appointment>();
            List<Appointment> result = new List<Appointment>();
            foreach (Appointment apt in bound)
            {
                if (apt.Type != AppointmentType.ChangedOccurrence && apt.Type != AppointmentType.DeletedOccurrence) continue;
                Appointment pattern;
                if (apt.RecurrenceInfo == null || !patterns.TryGetValue(apt.RecurrenceInfo.Id, out pattern)) continue;
                exceptions[pattern.RecurrenceInfo.Id + "/" + apt.RecurrenceInfo.Index] = apt;
                if (apt.Type == AppointmentType.DeletedOccurrence) continue;
                apt.RecurrenceIndex = apt.RecurrenceInfo.Index;
                apt.RecurrencePattern = pattern;
                apt.RecurrenceInfo = pattern.RecurrenceInfo;
                if (Overlaps(apt, start, end)) result.Add(apt);
            }

            foreach (Appointment apt in bound.Concat(Items))
            {
                if (apt.Type == AppointmentType.Normal && Overlaps(apt, start, end)) result.Add(apt);
                if (apt.Type != AppointmentType.Pattern || apt.RecurrenceInfo == null) continue;
                DateTime first = apt.RecurrenceInfo.Start.Date;
                int index = 0;
                foreach (DateTime day in apt.RecurrenceInfo.Days(first, end.Date))
                {
                    Appointment occurrence = apt.CreateOccurrence(day, index);
                    if (!exceptions.ContainsKey(apt.RecurrenceInfo.Id + "/" + index) && Overlaps(occurrence, start, end)) result.Add(occurrence);
                    index++;
                }
            }
            result.Sort((a, b) => a.Start.CompareTo(b.Start));
            return result;
        }

        static bool Overlaps(Appointment apt, DateTime start, DateTime end)
        {
            return apt.Start < end && (apt.End > start || apt.Start >= start);
        }

        /// <summary>
        /// One appointment per current row of the bound list.
        /// </summary>
        List<Appointment> Build()
        {
            List<Appointment> list = new List<Appointment>();
            IEnumerable rows = dataSource as IEnumerable;
            if (rows == null || Mappings.Start == null) return list;
            foreach (object item in rows)
            {
                // Only DataRowView items are read; DevExpress binds lists of any objects through
                // the mappings.
                DataRowView view = item as DataRowView;
                if (view == null || view.IsNew || view.Row.RowState == DataRowState.Deleted || view.Row.RowState == DataRowState.Detached) continue;
                Appointment apt = FromRow(view.Row);
                if (apt != null) list.Add(apt);
            }
            return list;
        }

        Appointment FromRow(DataRow row)
        {
            DateTime? start = RecurrenceInfo.ParseDate(Value(row, Mappings.Start));
            if (start == null) return null;
            DateTime? end = RecurrenceInfo.ParseDate(Value(row, Mappings.End));
            Appointment apt = new Appointment(start.Value, end != null && end.Value > start.Value ? end.Value - start.Value : TimeSpan.Zero);
            apt.Row = row;
            apt.Subject = Convert.ToString(Value(row, Mappings.Subject));
            apt.Location = Convert.ToString(Value(row, Mappings.Location));
            apt.Description = Convert.ToString(Value(row, Mappings.Description));
            apt.AllDay = Convert.ToBoolean(Value(row, Mappings.AllDay) ?? false);
            apt.LabelId = Convert.ToInt32(Value(row, Mappings.Label) ?? 0);
            apt.StatusId = Convert.ToInt32(Value(row, Mappings.Status) ?? 0);
            apt.Type = (AppointmentType)Convert.ToInt32(Value(row, Mappings.Type) ?? 0);
            if (apt.IsRecurring)
                apt.RecurrenceInfo = RecurrenceInfo.FromXml(Convert.ToString(Value(row, Mappings.RecurrenceInfo)));
            // A custom field carries the row's value as it is, DBNull included.
            foreach (AppointmentCustomFieldMapping mapping in CustomFieldMappings)
                if (!string.IsNullOrEmpty(mapping.Member) && row.Table.Columns.Contains(mapping.Member)) apt.CustomFields[mapping.Name] = row[mapping.Member];
            return apt;
        }

        static object Value(DataRow row, string column)
        {
            if (string.IsNullOrEmpty(column) || !row.Table.Columns.Contains(column)) return null;
            object value = row[column];
            return value is DBNull ? null : value;
        }
    }

    public class Holiday
    {
        public Holiday(DateTime date, string displayName)
        {
            Date = date;
            DisplayName = displayName;
        }

        public DateTime Date { get; private set; }
        public string DisplayName { get; private set; }
    }

    public class HolidayBaseCollection : List<Holiday>
    {
    }

    /// <summary>
    /// The work days of the week and the holidays.
    /// </summary>
    public class WorkDaysCollection
    {
        internal WeekDays WeekDays { get; private set; }
        internal HolidayBaseCollection Holidays { get; private set; }

        public WorkDaysCollection()
        {
            Holidays = new HolidayBaseCollection();
        }

        public void Clear()
        {
            WeekDays = 0;
            Holidays.Clear();
        }

        public void Add(WeekDays days) { WeekDays |= days; }

        public void AddRange(HolidayBaseCollection holidays) { Holidays.AddRange(holidays); }
    }
}

namespace DevExpress.XtraScheduler.Native
{
    public static class HolidaysHelper
    {
        /// <summary>
        /// An all-day appointment for each holiday.
        /// </summary>
        public static AppointmentBaseCollection GenerateHolidayAppointments(SchedulerStorage storage, WorkDaysCollection workDays)
        {
            AppointmentBaseCollection result = new AppointmentBaseCollection();
            foreach (Holiday holiday in workDays.Holidays)
                result.Add(new Appointment(holiday.Date.Date, TimeSpan.FromDays(1)) { Subject = holiday.DisplayName, AllDay = true });
            return result;
        }
    }
}

namespace DevExpress.XtraScheduler.Xml
{
    public static class HolidayCollectionXmlPersistenceHelper
    {
        /// <summary>
        /// Reads &lt;Holiday Date="..." DisplayName="..."/&gt; elements.
        /// </summary>
        public static HolidayBaseCollection ObjectFromXml(string xml)
        {
            HolidayBaseCollection holidays = new HolidayBaseCollection();
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            foreach (System.Xml.XmlElement e in doc.GetElementsByTagName("Holiday"))
            {
                DateTime? date = RecurrenceInfo.ParseDate(e.GetAttribute("Date"));
                if (date != null) holidays.Add(new Holiday(date.Value, e.GetAttribute("DisplayName")));
            }
            return holidays;
        }
    }
}
