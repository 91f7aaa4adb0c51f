// Stands in for the Janus Windows Forms controls: the date box of namespace
// Janus.Windows.CalendarCombo, on a DateTimePicker that can be empty (IsNullDate).
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
    public enum DateFormat
    {
        ShortDate,
        DateTime
    }

    /// <summary>
    /// Settings of the drop-down calendar.
    /// </summary>
    public class DropDownCalendarSettings
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Date box. While IsNullDate is true it shows no date; setting Value, or the user picking a
    /// date, fills it. With ShowNullButton the box has a check box that empties and fills it.
    /// </summary>
    public class CalendarCombo : DateTimePicker
    {
        private bool isNullDate;
        private DateFormat dateFormat;
        private bool applying;

        public CalendarCombo()
        {
            ApplyState();
        }

        public DropDownCalendarSettings DropDownCalendar { get; } = new DropDownCalendarSettings();

        public bool Nullable { get; set; }

        public string NullButtonText { get; set; }

        public string TodayButtonText { get; set; }

        public bool ShowNullButton
        {
            get { return ShowCheckBox; }
            set { ShowCheckBox = value; ApplyState(); }
        }

        public DateFormat DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; ApplyState(); }
        }

        public bool IsNullDate
        {
            get { return isNullDate; }
            set { isNullDate = value; ApplyState(); }
        }

        public new DateTime Value
        {
            get { return base.Value; }
            set { base.Value = value; IsNullDate = false; }
        }

        // A change made by the user (a picked date, or the check box) fills or empties the box.
        protected override void OnValueChanged(EventArgs eventargs)
        {
            TakeUserState();
            base.OnValueChanged(eventargs);
        }

        // Mono's DateTimePicker raises no ValueChanged for its check box, so mouse and keys
        // check it too.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            TakeUserState();
            base.OnMouseUp(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            TakeUserState();
            base.OnKeyUp(e);
        }

        private void TakeUserState()
        {
            bool empty = ShowCheckBox && !Checked;
            if (!applying && empty != isNullDate)
            {
                IsNullDate = empty;
            }
        }

        private void ApplyState()
        {
            applying = true;
            if (ShowCheckBox)
            {
                Checked = !isNullDate;
            }
            Format = DateTimePickerFormat.Custom;
            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            if (isNullDate)
            {
                CustomFormat = " ";
            }
            else if (dateFormat == DateFormat.DateTime)
            {
                CustomFormat = info.ShortDatePattern + " " + info.LongTimePattern;
            }
            else
            {
                CustomFormat = info.ShortDatePattern;
            }
            applying = false;
        }
    }
}
