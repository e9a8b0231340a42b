// Stand-in for DevExpress (not to be had): the scheduler control. It draws the days of the active
// view with their appointments, selects a day or an appointment with the mouse, and raises the
// events the calling code handles (edit and delete forms, go to date, popup menu, header drawing).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    public delegate void GotoDateFormEventHandler(object sender, GotoDateFormEventArgs e);
    public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);
    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);
    public delegate void EditRecurrentAppointmentFormEventHandler(object sender, EditRecurrentAppointmentFormEventArgs e);
    public delegate void DeleteRecurrentAppointmentFormEventHandler(object sender, DeleteRecurrentAppointmentFormEventArgs e);
    public delegate void PreparePopupMenuEventHandler(object sender, PreparePopupMenuEventArgs e);

    /// <summary>
    /// Handled is never read here, so no built-in form appears; DevExpress shows its own go-to-date
    /// form when a handler leaves Handled false.
    /// </summary>
    public class GotoDateFormEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class AppointmentFormEventArgs : EventArgs
    {
        public AppointmentFormEventArgs(Appointment apt) { Appointment = apt; }

        public Appointment Appointment { get; private set; }
        /// <summary>
        /// Handled is never read in this stub, so an unhandled event opens nothing; DevExpress
        /// shows its built-in appointment form when Handled stays false.
        /// </summary>
        public bool Handled { get; set; }
    }

    public class EditRecurrentAppointmentFormEventArgs : AppointmentFormEventArgs
    {
        public EditRecurrentAppointmentFormEventArgs(Appointment apt) : base(apt) { }
    }

    public class DeleteRecurrentAppointmentFormEventArgs : AppointmentFormEventArgs
    {
        public DeleteRecurrentAppointmentFormEventArgs(Appointment apt) : base(apt) { }
    }

    /// <summary>
    /// Carries only ObjectInfo and is raised while laying out, not while drawing; the DevExpress
    /// arguments also give Graphics, Bounds and Handled for custom painting.
    /// </summary>
    public class CustomDrawObjectEventArgs : EventArgs
    {
        public CustomDrawObjectEventArgs(object objectInfo) { ObjectInfo = objectInfo; }

        public object ObjectInfo { get; private set; }
    }

    public class PreparePopupMenuEventArgs : EventArgs
    {
        public PreparePopupMenuEventArgs(SchedulerPopupMenu menu) { Menu = menu; }

        public SchedulerPopupMenu Menu { get; private set; }
    }

    public class SchedulerPopupMenu : DXPopupMenu
    {
        public SchedulerPopupMenu(SchedulerMenuItemId id) { Id = id; }

        public SchedulerMenuItemId Id { get; private set; }

        public void RemoveMenuItem(SchedulerMenuItemId id)
        {
            for (int i = Items.Count - 1; i >= 0; i--)
                if (Items[i] is SchedulerMenuItem && ((SchedulerMenuItem)Items[i]).Id == id) Items.RemoveAt(i);
        }
    }

    public class SchedulerMenuItem : DXMenuItem
    {
        public SchedulerMenuItem(SchedulerMenuItemId id, string caption, EventHandler click) : base(caption, click) { Id = id; }

        public SchedulerMenuItemId Id { get; private set; }
    }

    /// <summary>
    /// Empty in this stub; a DevExpress time ruler has settings such as its caption and visibility.
    /// </summary>
    public class TimeRuler
    {
    }

    /// <summary>
    /// Stored but never read: this stub always raises EditRecurrentAppointmentFormShowing, while
    /// DevExpress uses this action to edit the series or the occurrence without asking.
    /// </summary>
    public class SchedulerOptionsBehavior
    {
        public RecurrentAppointmentAction RecurrentAppointmentEditAction { get; set; }
    }

    /// <summary>
    /// This stub stores these options but never reads them, and it offers no dragging or in-place
    /// editing at all; in DevExpress they govern those features.
    /// </summary>
    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }
        public UsedAppointmentType AllowInplaceEditor { get; set; }
        public bool AllowAppointmentMultiSelect { get; set; }
    }

    public class NavigationButtonOptions
    {
        public NavigationButtonVisibility Visibility { get; set; }
    }

    /// <summary>
    /// Like the resource navigator and timeline settings, these are only stored; this control draws
    /// no navigation buttons or resource navigator, unlike DevExpress.
    /// </summary>
    public class SchedulerOptionsView
    {
        public NavigationButtonOptions NavigationButtons { get; } = new NavigationButtonOptions();
    }

    public class ResourceNavigator
    {
        public ResourceNavigatorVisibility Visibility { get; set; }
    }

    public class DayView
    {
        public List<TimeRuler> TimeRulers { get; } = new List<TimeRuler>();
    }

    public class TimelineView
    {
        public bool Enabled { get; set; }
        public NavigationButtonVisibility NavigationButtonVisibility { get; set; }
        public bool ShowMoreButtons { get; set; }
    }

    public class SchedulerViewRepository
    {
        public DayView DayView { get; } = new DayView();
        public DayView WorkWeekView { get; } = new DayView();
        public TimelineView TimelineView { get; } = new TimelineView();
    }

    public class SchedulerControl : Control, ISupportInitialize
    {
        /// <summary>
        /// Captions always use this fixed culture whatever the current one is; DevExpress formats
        /// its headers by the current culture.
        /// </summary>
        static readonly CultureInfo Chinese = new CultureInfo("zh-CN");
        const int HeaderHeight = 20;

        SchedulerStorage storage;
        SchedulerViewType viewType = SchedulerViewType.Day;
        DateTime start = DateTime.Today;
        TimeInterval selectedInterval = new TimeInterval(DateTime.Today, TimeSpan.FromDays(1));
        readonly AppointmentBaseCollection selectedAppointments = new AppointmentBaseCollection();

        // What the last layout drew: the cells of the days (or time slots) and the appointments.
        readonly List<KeyValuePair<Rectangle, TimeInterval>> cells = new List<KeyValuePair<Rectangle, TimeInterval>>();
        readonly List<KeyValuePair<Rectangle, Appointment>> boxes = new List<KeyValuePair<Rectangle, Appointment>>();
        readonly List<KeyValuePair<Rectangle, SchedulerHeader>> headers = new List<KeyValuePair<Rectangle, SchedulerHeader>>();
        ContextMenuStrip popup;

        public SchedulerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            WorkDays = new WorkDaysCollection();
            WorkDays.Add(WeekDays.WorkDays);
        }

        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public ResourceNavigator ResourceNavigator { get; } = new ResourceNavigator();
        public SchedulerViewRepository Views { get; } = new SchedulerViewRepository();
        public WorkDaysCollection WorkDays { get; private set; }

        public event GotoDateFormEventHandler GotoDateFormShowing;
        public event CustomDrawObjectEventHandler CustomDrawDayHeader;
        public event CustomDrawObjectEventHandler CustomDrawDayOfWeekHeader;
        public event EditRecurrentAppointmentFormEventHandler EditRecurrentAppointmentFormShowing;
        public event PreparePopupMenuEventHandler PreparePopupMenu;
        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        public event DeleteRecurrentAppointmentFormEventHandler DeleteRecurrentAppointmentFormShowing;
        public event EventHandler SelectionChanged;
        public event EventHandler VisibleIntervalChanged;

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage != null) storage.Appointments.Changed -= OnDataChanged;
                storage = value;
                if (storage != null) storage.Appointments.Changed += OnDataChanged;
                Invalidate();
            }
        }

        void OnDataChanged(object sender, EventArgs e)
        {
            selectedAppointments.Clear();
            Invalidate();
        }

        /// <summary>
        /// Switching views shows the selected day's day, week or month.
        /// </summary>
        public SchedulerViewType ActiveViewType
        {
            get { return viewType; }
            set { viewType = value; Start = selectedInterval.Start; }
        }

        /// <summary>
        /// A day the active view shows.
        /// </summary>
        public DateTime Start
        {
            get { return start; }
            set
            {
                start = value.Date;
                Invalidate();
                if (VisibleIntervalChanged != null) VisibleIntervalChanged(this, EventArgs.Empty);
            }
        }

        public TimeInterval SelectedInterval { get { return selectedInterval; } }

        public AppointmentBaseCollection SelectedAppointments { get { return selectedAppointments; } }

        public void GoToToday()
        {
            GoToDate(DateTime.Today);
        }

        public void GoToDate(DateTime date)
        {
            Start = date;
            Select(new TimeInterval(date.Date, TimeSpan.FromDays(1)), null);
        }

        /// <summary>
        /// BeginUpdate does nothing, so changes repaint as they come; DevExpress holds repainting
        /// until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { Invalidate(); }
        public void BeginInit() { }
        public void EndInit() { }

        void Select(TimeInterval interval, Appointment apt)
        {
            selectedInterval = interval;
            selectedAppointments.Clear();
            if (apt != null) selectedAppointments.Add(apt);
            Invalidate();
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        static DateTime Monday(DateTime d)
        {
            return d.AddDays(-(((int)d.DayOfWeek + 6) % 7));
        }

        /// <summary>
        /// The first day the view shows and how many.
        /// </summary>
        void VisibleDays(out DateTime first, out int count)
        {
            switch (viewType)
            {
                case SchedulerViewType.Day: first = start; count = 1; break;
                case SchedulerViewType.WorkWeek: first = Monday(start); count = 5; break;
                case SchedulerViewType.Week: first = Monday(start); count = 7; break;
                default: first = Monday(new DateTime(start.Year, start.Month, 1)); count = 42; break;
            }
        }

        /// <summary>
        /// Lays out the active view: day cells with their headers, and the appointments in them.
        /// </summary>
        void BuildLayout()
        {
            cells.Clear();
            boxes.Clear();
            headers.Clear();
            DateTime first;
            int count;
            VisibleDays(out first, out count);
            List<Appointment> appointments = storage == null ? new List<Appointment>() : storage.Appointments.GetAppointments(first, first.AddDays(count));
            Rectangle area = ClientRectangle;
            if (area.Width <= 0 || area.Height <= 0) return;
            if (viewType == SchedulerViewType.Month) LayoutMonth(first, area, appointments);
            else if (viewType == SchedulerViewType.Week) LayoutWeek(first, area, appointments);
            else LayoutDays(first, count, area, appointments);
        }

        void LayoutMonth(DateTime first, Rectangle area, List<Appointment> appointments)
        {
            // Six columns, Monday to Friday and Saturday/Sunday sharing the last one.
            int width = area.Width / 6, height = (area.Height - HeaderHeight) / 6;
            for (int column = 0; column < 6; column++)
            {
                SchedulerHeader header = new SchedulerHeader { Caption = Chinese.DateTimeFormat.DayNames[(column + 1) % 7] };
                if (CustomDrawDayOfWeekHeader != null) CustomDrawDayOfWeekHeader(this, new CustomDrawObjectEventArgs(header));
                headers.Add(new KeyValuePair<Rectangle, SchedulerHeader>(new Rectangle(column * width, 0, width, HeaderHeight), header));
            }
            for (int week = 0; week < 6; week++)
                for (int i = 0; i < 7; i++)
                {
                    DateTime day = first.AddDays(week * 7 + i);
                    int top = HeaderHeight + week * height;
                    Rectangle cell = i < 5 ? new Rectangle(i * width, top, width, height)
                        : new Rectangle(5 * width, top + (i - 5) * height / 2, width, height / 2);
                    AddDay(day, cell, appointments, 16);
                }
        }

        void LayoutWeek(DateTime first, Rectangle area, List<Appointment> appointments)
        {
            int width = area.Width / 7;
            for (int i = 0; i < 7; i++)
                AddDay(first.AddDays(i), new Rectangle(i * width, 0, width, area.Height), appointments, 16);
        }

        /// <summary>
        /// A day cell: its header, then one line per appointment of that day.
        /// </summary>
        void AddDay(DateTime day, Rectangle cell, List<Appointment> appointments, int lineHeight)
        {
            DayHeader header = new DayHeader(day) { Caption = day.Day == 1 ? day.ToString("M月d日", Chinese) : day.Day.ToString() };
            if (CustomDrawDayHeader != null) CustomDrawDayHeader(this, new CustomDrawObjectEventArgs(header));
            headers.Add(new KeyValuePair<Rectangle, SchedulerHeader>(new Rectangle(cell.X, cell.Y, cell.Width, lineHeight), header));
            cells.Add(new KeyValuePair<Rectangle, TimeInterval>(cell, new TimeInterval(day, TimeSpan.FromDays(1))));
            int top = cell.Y + lineHeight;
            foreach (Appointment apt in appointments)
            {
                if (apt.Start >= day.AddDays(1) || (apt.End <= day && apt.Start < day)) continue;
                if (top + lineHeight > cell.Bottom) break;
                boxes.Add(new KeyValuePair<Rectangle, Appointment>(new Rectangle(cell.X + 2, top, cell.Width - 4, lineHeight - 1), apt));
                top += lineHeight;
            }
        }

        /// <summary>
        /// Day and work week: a column per day, an all-day line, then half-hour slots.
        /// </summary>
        void LayoutDays(DateTime first, int count, Rectangle area, List<Appointment> appointments)
        {
            const int ruler = 40;
            int width = (area.Width - ruler) / count;
            int slotTop = HeaderHeight * 2;
            float slot = Math.Max(1f, (area.Height - slotTop) / 48f);
            for (int i = 0; i < count; i++)
            {
                DateTime day = first.AddDays(i);
                int x = ruler + i * width;
                DayHeader header = new DayHeader(day) { Caption = day.ToString("M月d日 dddd", Chinese) };
                if (CustomDrawDayHeader != null) CustomDrawDayHeader(this, new CustomDrawObjectEventArgs(header));
                headers.Add(new KeyValuePair<Rectangle, SchedulerHeader>(new Rectangle(x, 0, width, HeaderHeight), header));
                cells.Add(new KeyValuePair<Rectangle, TimeInterval>(new Rectangle(x, HeaderHeight, width, HeaderHeight), new TimeInterval(day, TimeSpan.FromDays(1))));
                for (int s = 0; s < 48; s++)
                    cells.Add(new KeyValuePair<Rectangle, TimeInterval>(new Rectangle(x, slotTop + (int)(s * slot), width, (int)slot), new TimeInterval(day.AddMinutes(30 * s), TimeSpan.FromMinutes(30))));
                int allDay = 0;
                foreach (Appointment apt in appointments)
                {
                    if (apt.Start >= day.AddDays(1) || (apt.End <= day && apt.Start < day)) continue;
                    if (apt.AllDay || apt.Start < day || apt.End > day.AddDays(1))
                    {
                        int w = width / Math.Max(1, ++allDay);
                        boxes.Add(new KeyValuePair<Rectangle, Appointment>(new Rectangle(x + 2 + (allDay - 1) * w, HeaderHeight + 2, w - 4, HeaderHeight - 4), apt));
                        continue;
                    }
                    float top = slotTop + (float)(apt.Start - day).TotalMinutes / 30f * slot;
                    float bottom = slotTop + (float)Math.Max(30, (apt.End - day).TotalMinutes) / 30f * slot;
                    boxes.Add(new KeyValuePair<Rectangle, Appointment>(new Rectangle(x + 4, (int)top, width - 8, Math.Max((int)slot, (int)(bottom - top))), apt));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            BuildLayout();
            Graphics g = e.Graphics;
            foreach (KeyValuePair<Rectangle, TimeInterval> cell in cells)
            {
                bool selected = cell.Value.Start >= selectedInterval.Start && cell.Value.Start < selectedInterval.Start + selectedInterval.Duration;
                if (selected) g.FillRectangle(SystemBrushes.GradientInactiveCaption, cell.Key);
                g.DrawRectangle(Pens.LightGray, cell.Key);
            }
            if (viewType == SchedulerViewType.Day || viewType == SchedulerViewType.WorkWeek)
                for (int h = 0; h < 24; h++)
                {
                    KeyValuePair<Rectangle, TimeInterval> slot = cells[1 + h * 2];
                    g.DrawString(h.ToString("00") + ":00", Font, Brushes.Gray, 2, slot.Key.Y);
                }
            foreach (KeyValuePair<Rectangle, SchedulerHeader> header in headers)
            {
                g.FillRectangle(SystemBrushes.Control, header.Key);
                g.DrawRectangle(Pens.Gray, header.Key);
                using (Brush brush = new SolidBrush(header.Value.CaptionAppearance.ForeColor))
                    g.DrawString(header.Value.Caption, Font, brush, header.Key);
            }
            foreach (KeyValuePair<Rectangle, Appointment> box in boxes)
            {
                Appointment apt = box.Value;
                List<AppointmentLabel> labels = storage.Appointments.Labels;
                Color color = apt.LabelId > 0 && apt.LabelId < labels.Count ? labels[apt.LabelId].Color : Color.AliceBlue;
                using (Brush brush = new SolidBrush(color)) g.FillRectangle(brush, box.Key);
                g.DrawRectangle(selectedAppointments.Contains(apt) ? Pens.Black : Pens.SteelBlue, box.Key);
                string text = (apt.AllDay ? "" : apt.Start.ToString("HH:mm") + " ") + apt.Subject + (apt.IsRecurring ? " ↻" : "");
                g.DrawString(text, Font, Brushes.Black, box.Key);
            }
        }

        Appointment AppointmentAt(Point p)
        {
            for (int i = boxes.Count - 1; i >= 0; i--)
                if (boxes[i].Key.Contains(p)) return boxes[i].Value;
            return null;
        }

        TimeInterval CellAt(Point p)
        {
            for (int i = cells.Count - 1; i >= 0; i--)
                if (cells[i].Key.Contains(p)) return cells[i].Value;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            BuildLayout();
            Appointment apt = AppointmentAt(e.Location);
            TimeInterval cell = CellAt(e.Location);
            if (apt != null) Select(new TimeInterval(apt.Start.Date, TimeSpan.FromDays(1)), apt);
            else if (cell != null) Select(cell, null);
            if (e.Button == MouseButtons.Right) ShowPopup(e.Location);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (selectedAppointments.Count > 0) ShowEditForm(selectedAppointments[0]);
            else NewAppointment(false);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Delete || selectedAppointments.Count == 0) return;
            Appointment apt = selectedAppointments[0];
            if (apt.IsRecurring)
            {
                // With no handler nothing is deleted; DevExpress then shows its own dialog to
                // delete the occurrence or the whole series.
                if (DeleteRecurrentAppointmentFormShowing != null) DeleteRecurrentAppointmentFormShowing(this, new DeleteRecurrentAppointmentFormEventArgs(apt));
            }
            else if (storage != null) storage.Delete(apt);
        }

        void ShowEditForm(Appointment apt)
        {
            // Without a handler no form opens, whereas DevExpress shows its built-in forms.
            if (apt.IsRecurring && EditRecurrentAppointmentFormShowing != null)
                EditRecurrentAppointmentFormShowing(this, new EditRecurrentAppointmentFormEventArgs(apt));
            else if (!apt.IsRecurring && EditAppointmentFormShowing != null)
                EditAppointmentFormShowing(this, new AppointmentFormEventArgs(apt));
        }

        /// <summary>
        /// Opens the edit form on a new appointment for the selected interval.
        /// </summary>
        void NewAppointment(bool allDay)
        {
            Appointment apt = new Appointment(selectedInterval.Start, selectedInterval.Duration) { AllDay = allDay };
            if (EditAppointmentFormShowing != null) EditAppointmentFormShowing(this, new AppointmentFormEventArgs(apt));
        }

        /// <summary>
        /// Builds the default menu, lets PreparePopupMenu change it, and shows what remains.
        /// </summary>
        void ShowPopup(Point location)
        {
            SchedulerPopupMenu menu = new SchedulerPopupMenu(SchedulerMenuItemId.DefaultMenu);
            menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewAppointment, "新建约会", delegate { NewAppointment(false); }));
            menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewAllDayEvent, "新建全天事件", delegate { NewAppointment(true); }));
            // The recurring items open the plain edit form with no recurrence; in DevExpress they
            // start an appointment with a recurrence pattern.
            menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewRecurringAppointment, "新建定期约会", delegate { NewAppointment(false); }));
            menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewRecurringEvent, "新建定期事件", delegate { NewAppointment(true); }));
            if (selectedAppointments.Count > 0 && selectedAppointments[0].IsRecurring)
            {
                Appointment pattern = selectedAppointments[0].RecurrencePattern;
                menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.EditSeries, "编辑序列", delegate
                {
                    if (EditAppointmentFormShowing != null) EditAppointmentFormShowing(this, new AppointmentFormEventArgs(pattern));
                }));
            }
            menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.GotoToday, "转到今天", delegate { GoToToday(); }) { BeginGroup = true });
            menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.GotoDate, "转到日期...", delegate
            {
                if (GotoDateFormShowing != null) GotoDateFormShowing(this, new GotoDateFormEventArgs());
            }));
            if (PreparePopupMenu != null) PreparePopupMenu(this, new PreparePopupMenuEventArgs(menu));

            if (popup != null) popup.Dispose();
            popup = new ContextMenuStrip();
            foreach (DXMenuItem item in menu.Items)
            {
                if (item.BeginGroup && popup.Items.Count > 0) popup.Items.Add(new ToolStripSeparator());
                DXMenuItem current = item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled };
                menuItem.Click += delegate { current.OnClick(); };
                popup.Items.Add(menuItem);
            }
            popup.Show(this, location);
        }
    }
}
