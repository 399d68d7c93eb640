// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Drawing;
using DevComponents.DotNetBar;

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>The settings of a date input's drop-down calendar.</summary>
    public class MonthCalendarItem
    {
        internal MonthCalendarItem()
        {
        }

        /// <summary>
        /// Settings are only stored here and no calendar is drawn, while DotNetBar's
        /// MonthCalendarItem renders the month view from them.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();

        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();

        public DateTime[] AnnuallyMarkedDates { get; set; } = new DateTime[0];

        public DateTime[] MarkedDates { get; set; } = new DateTime[0];

        public DateTime[] MonthlyMarkedDates { get; set; } = new DateTime[0];

        public DayOfWeek[] WeeklyMarkedDays { get; set; } = new DayOfWeek[0];

        public Size CalendarDimensions { get; set; } = new Size(1, 1);

        public bool ClearButtonVisible { get; set; }

        public bool TodayButtonVisible { get; set; }

        public DateTime DisplayMonth { get; set; } = DateTime.Today;
    }
}
