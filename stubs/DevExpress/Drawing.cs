// Stand-in for DevExpress (not to be had): the headers that CustomDrawDayHeader and
// CustomDrawDayOfWeekHeader hand to their handlers; what a handler sets is what is drawn.
using System;
using System.Drawing;

namespace DevExpress.XtraScheduler.Drawing
{
    public class SchedulerHeader
    {
        public string Caption { get; set; }

        public AppearanceObject CaptionAppearance { get; } = new AppearanceObject();
    }

    public class AppearanceObject
    {
        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }

    public class DayHeader : SchedulerHeader
    {
        public DayHeader(DateTime day)
        {
            Interval = new TimeInterval(day, TimeSpan.FromDays(1));
        }

        public TimeInterval Interval { get; }
    }
}

namespace DevExpress.XtraScheduler
{
    public class TimeInterval
    {
        public TimeInterval(DateTime start, TimeSpan duration)
        {
            Start = start;
            Duration = duration;
        }

        public DateTime Start { get; }

        public TimeSpan Duration { get; }
    }
}
