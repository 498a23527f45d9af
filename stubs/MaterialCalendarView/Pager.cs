// Replacement of the MaterialCalendarView Java library's generated binding half: the missing halves of its pager classes (CalendarPagerAdapter, WeekPagerAdapter, CalendarPagerView, WeekView, BetterViewPager).
// In the real library these run in Java behind the calendar; with no JVM none of them is ever created, so they only answer with defaults.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using Com.Prolificinteractive.Materialcalendarview.Format;
using Java.Util;

namespace MaterialCalendarLibrary
{
    public abstract partial class CalendarPagerAdapter
    {
        public override bool IsViewFromObject(View p0, Java.Lang.Object p1)
        {
            return p0 == p1;
        }

        /// <summary>
        /// Every day gives -1 here, while the library returns the index of the page that holds the
        /// day.
        /// </summary>
        public virtual int GetIndexForDay(CalendarDay p0)
        {
            return -1;
        }

        /// <summary>
        /// Always null here, while the library returns the day that opens the page at that
        /// position.
        /// </summary>
        public virtual CalendarDay GetItem(int p0)
        {
            return null;
        }

        public virtual void SetDateSelected(CalendarDay p0, bool p1)
        {
        }

        public virtual void SetDateTextAppearance(int p0)
        {
        }

        public virtual void SetDayFormatter(IDayFormatter p0)
        {
        }

        public virtual void SetDecorators(IList<IDayViewDecorator> p0)
        {
        }

        public virtual void SetRangeDates(CalendarDay p0, CalendarDay p1)
        {
        }

        public virtual void SetSelectionColor(int p0)
        {
        }

        public virtual void SetSelectionEnabled(bool p0)
        {
        }

        public virtual void SetTitleFormatter(ITitleFormatter p0)
        {
        }

        public virtual void SetWeekDayFormatter(IWeekDayFormatter p0)
        {
        }

        public virtual void SetWeekDayTextAppearance(int p0)
        {
        }
    }

    public partial class WeekPagerAdapter
    {
        /// <summary>
        /// Nothing is created here, while the library builds a WeekView for the page.
        /// </summary>
        protected virtual WeekView CreateView(int p0)
        {
            return null;
        }

        protected virtual int IndexOf(WeekView p0)
        {
            return -1;
        }

        protected override bool IsInstanceOfView(Java.Lang.Object p0)
        {
            return p0 is WeekView;
        }

        public partial class Weekly
        {
            public virtual CalendarDay GetItem(int p0)
            {
                return null;
            }

            public virtual int IndexOf(CalendarDay p0)
            {
                return -1;
            }
        }
    }

    public abstract partial class CalendarPagerView
    {
        public virtual void OnClick(View p0)
        {
        }

        /// <summary>
        /// Nothing is laid out here, while the library places the day views in a grid.
        /// </summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        protected virtual void AddDayView(ICollection<DayView> dayViews, Calendar calendar)
        {
        }

        public virtual void SetDateTextAppearance(int p0)
        {
        }

        public virtual void SetDayFormatter(IDayFormatter formatter)
        {
        }

        public virtual void SetMaximumDate(CalendarDay maximumDate)
        {
        }

        public virtual void SetMinimumDate(CalendarDay minimumDate)
        {
        }

        public virtual void SetSelectedDates(ICollection<CalendarDay> dates)
        {
        }

        public virtual void SetSelectionColor(int p0)
        {
        }

        public virtual void SetSelectionEnabled(bool p0)
        {
        }

        public virtual void SetShowOtherDates(int p0)
        {
        }

        public virtual void SetWeekDayFormatter(IWeekDayFormatter weekDayFormatter)
        {
        }

        public virtual void SetWeekDayTextAppearance(int p0)
        {
        }
    }

    // One week page of the Java pager.
    [Register("com/prolificinteractive/materialcalendarview/WeekView", DoNotGenerateAcw = true)]
    public class WeekView : CalendarPagerView
    {
        protected WeekView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int Rows
        {
            get { return DayNamesRow + 1; }
        }

        /// <summary>
        /// No day views are built here, while the library adds one for each day of the week.
        /// </summary>
        protected override void BuildDayViews(ICollection<DayView> dayViews, Calendar tempWorkingCalendar)
        {
        }

        protected override bool IsDayEnabled(CalendarDay day)
        {
            return true;
        }
    }
}

namespace Android.Support.V4.View
{
    public partial class BetterViewPager
    {
        public virtual void SetChildrenDrawingOrderEnabledCompat(bool p0)
        {
        }
    }
}
