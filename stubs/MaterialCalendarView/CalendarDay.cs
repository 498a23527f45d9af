// Replacement of the MaterialCalendarView Java library's generated binding half: CalendarDay, DayViewFacade, IDayViewDecorator, DayView, IDateRangeIndex.
using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace MaterialCalendarLibrary
{
    // A day as the library has it: the month is 0-based (January = 0).
    [Register("com/prolificinteractive/materialcalendarview/CalendarDay", DoNotGenerateAcw = true)]
    public sealed class CalendarDay : Java.Lang.Object
    {
        public CalendarDay(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
        }

        public int Year { get; }

        public int Month { get; }

        public int Day { get; }

        // Local midnight of the day, as java.util.Date.
        public Java.Util.Date Date
        {
            get { return new Java.Util.Date(new DateTimeOffset(new DateTime(Year, Month + 1, Day)).ToUnixTimeMilliseconds()); }
        }

        internal int Key
        {
            get { return Year * 10000 + Month * 100 + Day; }
        }

        public static CalendarDay Today()
        {
            DateTime now = DateTime.Now;
            return new CalendarDay(now.Year, now.Month - 1, now.Day);
        }

        public override bool Equals(object obj)
        {
            return obj is CalendarDay other && other.Key == Key;
        }

        public override int GetHashCode()
        {
            return Key;
        }

        public override string ToString()
        {
            return $"{Year:D4}-{Month + 1:D2}-{Day:D2}";
        }
    }

    // What a decorator sets for the days it decorates.
    [Register("com/prolificinteractive/materialcalendarview/DayViewFacade", DoNotGenerateAcw = true)]
    public sealed class DayViewFacade : Java.Lang.Object
    {
        readonly List<Java.Lang.Object> spans = new List<Java.Lang.Object>();

        internal DayViewFacade()
        {
        }

        internal Drawable SelectionDrawable { get; private set; }

        internal IList<Java.Lang.Object> Spans
        {
            get { return spans; }
        }

        /// <summary>
        /// Spans are only kept in a list that MaterialCalendarView.GetDecorations copies; unlike
        /// the library, nothing is applied to a day's text.
        /// </summary>
        public void AddSpan(Java.Lang.Object span)
        {
            spans.Add(span);
        }

        public void SetSelectionDrawable(Drawable drawable)
        {
            SelectionDrawable = drawable;
        }
    }

    [Register("com/prolificinteractive/materialcalendarview/DayViewDecorator")]
    public interface IDayViewDecorator : IJavaObject
    {
        bool ShouldDecorate(CalendarDay day);

        void Decorate(DayViewFacade view);
    }

    [Register("com/prolificinteractive/materialcalendarview/DateRangeIndex")]
    public interface IDateRangeIndex : IJavaObject
    {
        int Count { get; }

        int IndexOf(CalendarDay day);

        CalendarDay GetItem(int position);
    }

    // One day cell of the Java pager (no JVM here: never created).
    [Register("com/prolificinteractive/materialcalendarview/DayView", DoNotGenerateAcw = true)]
    public class DayView : Java.Lang.Object
    {
    }
}
