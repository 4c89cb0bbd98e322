// Stand-in for the DevComponents AdvTree/Editors library (no registry serves it): the date input over a WinForms DateTimePicker, with its calendar settings.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long = 1, Short = 2, Time = 4, Custom = 8 }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>A date input; Value, CustomFormat, ShowUpDown and ValueChanged are the picker's own.</summary>
    public class DateTimeInput : DateTimePicker, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private eDateTimePickerFormat format = eDateTimePickerFormat.Long;

        public DateTimeInput()
        {
            InputButtons.Host(this, ButtonCustom, "...", delegate { ButtonCustomClick?.Invoke(this, EventArgs.Empty); });
            InputButtons.Host(this, ButtonCustom2, "...", delegate { ButtonCustom2Click?.Invoke(this, EventArgs.Empty); });
        }

        private bool empty;

        /// <summary>As in the library, DateTime.MinValue is the empty input (a page's details that set no date).</summary>
        public new DateTime Value
        {
            get { return empty ? DateTime.MinValue : base.Value; }
            set { empty = value == DateTime.MinValue; if (!empty) base.Value = value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            empty = false;
            base.OnValueChanged(e);
        }

        public new eDateTimePickerFormat Format
        {
            get { return format; }
            set { format = value; base.Format = (DateTimePickerFormat)(int)value; }
        }

        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public object CommandParameter { get; set; }
        public bool AllowEmptyState { get; set; }
        public bool IsPopupCalendarOpen { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public event EventHandler ButtonCustomClick;
        public event EventHandler ButtonCustom2Click;
    }

    /// <summary>The drop-down calendar's settings; they only style.</summary>
    public class MonthCalendarItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public string[] DayNames { get; set; }
        public Size CalendarDimensions { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; }
        public object Tag { get; set; }
        public object CommandParameter { get; set; }
    }
}
