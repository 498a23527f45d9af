// Replacement of the MaterialCalendarView Java library's generated binding half: the calendar widget (selection, shown month, minimum date, decorators, listeners).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace MaterialCalendarLibrary
{
    [Register("com/prolificinteractive/materialcalendarview/MaterialCalendarView", DoNotGenerateAcw = true)]
    public partial class MaterialCalendarView : Android.Views.ViewGroup
    {
        IOnDateSelectedListener dateListener;
        IOnMonthChangedListener monthListener;
        IOnRangeSelectedListener rangeListener;
        readonly List<IDayViewDecorator> decorators = new List<IDayViewDecorator>();

        public MaterialCalendarView(Context context) : base(context)
        {
            CalendarDay today = CalendarDay.Today();
            CurrentDate = new CalendarDay(today.Year, today.Month, 1);
        }

        // The day chosen last (null when none), the first day of the shown month, and the first day that can be chosen.
        public CalendarDay SelectedDate { get; private set; }

        public CalendarDay CurrentDate { get; private set; }

        public CalendarDay MinimumDate { get; private set; }

        public void SetOnDateChangedListener(IOnDateSelectedListener listener)
        {
            dateListener = listener;
        }

        public void SetOnMonthChangedListener(IOnMonthChangedListener listener)
        {
            monthListener = listener;
        }

        public void SetOnRangeSelectedListener(IOnRangeSelectedListener listener)
        {
            rangeListener = listener;
        }

        public void AddDecorator(IDayViewDecorator decorator)
        {
            decorators.Add(decorator);
        }

        public void RemoveDecorators()
        {
            decorators.Clear();
        }

        public State InvokeState()
        {
            return new State(this);
        }

        // What a user's tap on a day does: shows its month, selects it and tells the listener. Days before the minimum are ignored.
        public void SetSelectedDate(CalendarDay day)
        {
            if (day == null || (MinimumDate != null && day.Key < MinimumDate.Key))
            {
                return;
            }
            SetCurrentDate(day);
            SelectedDate = day;
            dateListener?.OnDateSelected(this, day, true);
        }

        // What a swipe to another month does: shows the month of the day and tells the listener. Months before the minimum's are ignored.
        public void SetCurrentDate(CalendarDay day)
        {
            if (day == null)
            {
                return;
            }
            CalendarDay first = new CalendarDay(day.Year, day.Month, 1);
            if (first.Equals(CurrentDate) || (MinimumDate != null && first.Key / 100 < MinimumDate.Key / 100))
            {
                return;
            }
            CurrentDate = first;
            monthListener?.OnMonthChanged(this, first);
        }

        // Draws the shown month as the library does: each decorator decorates a facade once, then is asked about each day.
        public IList<Decoration> GetDecorations()
        {
            List<Decoration> result = new List<Decoration>();
            int days = DateTime.DaysInMonth(CurrentDate.Year, CurrentDate.Month + 1);
            foreach (IDayViewDecorator decorator in decorators.ToArray())
            {
                DayViewFacade facade = new DayViewFacade();
                decorator.Decorate(facade);
                for (int d = 1; d <= days; d++)
                {
                    CalendarDay day = new CalendarDay(CurrentDate.Year, CurrentDate.Month, d);
                    if (decorator.ShouldDecorate(day))
                    {
                        result.Add(new Decoration(decorator, day, facade.SelectionDrawable, new List<Java.Lang.Object>(facade.Spans)));
                    }
                }
            }
            return result;
        }

        // One decorated day: the decorator, the day, and what the decorator had set on its facade for it.
        public sealed class Decoration
        {
            internal Decoration(IDayViewDecorator decorator, CalendarDay day, Drawable selectionDrawable, IList<Java.Lang.Object> spans)
            {
                Decorator = decorator;
                Day = day;
                SelectionDrawable = selectionDrawable;
                Spans = spans;
            }

            public IDayViewDecorator Decorator { get; }

            public CalendarDay Day { get; }

            public Drawable SelectionDrawable { get; }

            public IList<Java.Lang.Object> Spans { get; }
        }

        public class State : Java.Lang.Object
        {
            readonly MaterialCalendarView view;

            internal State(MaterialCalendarView view)
            {
                this.view = view;
            }

            public StateBuilder Edit()
            {
                return new StateBuilder(view);
            }
        }

        public class StateBuilder : Java.Lang.Object
        {
            readonly MaterialCalendarView view;
            CalendarDay minimumDate;

            internal StateBuilder(MaterialCalendarView view)
            {
                this.view = view;
                minimumDate = view.MinimumDate;
            }

            public StateBuilder SetMinimumDate(CalendarDay day)
            {
                minimumDate = day;
                return this;
            }

            public void Commit()
            {
                view.MinimumDate = minimumDate;
                if (minimumDate == null)
                {
                    return;
                }
                if (view.SelectedDate != null && view.SelectedDate.Key < minimumDate.Key)
                {
                    view.SelectedDate = null;
                }
                if (view.CurrentDate.Key / 100 < minimumDate.Key / 100)
                {
                    view.SetCurrentDate(minimumDate);
                }
            }
        }
    }
}
