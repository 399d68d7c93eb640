// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>A date and time input with a drop-down calendar, built on the date time picker.</summary>
    [ToolboxItem(true)]
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();

        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();

        public eDotNetBarStyle Style { get; set; }

        /// <summary>Whether the calendar is dropped down (setting it in code changes nothing here).</summary>
        public bool IsPopupCalendarOpen { get; set; }

        /// <summary>Begins the designer's initialization (nothing is held back here).</summary>
        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>Ends the designer's initialization.</summary>
        void ISupportInitialize.EndInit()
        {
        }
    }
}
