// Replacement of the MaterialCalendarView Java library's generated binding half: the listener event args, implementors (events) and invokers.
using System;
using System.Collections.Generic;

namespace MaterialCalendarLibrary
{
    public class DateSelectedEventArgs : EventArgs
    {
        public DateSelectedEventArgs(MaterialCalendarView p0, CalendarDay p1, bool p2)
        {
            P0 = p0;
            P1 = p1;
            P2 = p2;
        }

        public MaterialCalendarView P0 { get; }

        public CalendarDay P1 { get; }

        public bool P2 { get; }
    }

    public class MonthChangedEventArgs : EventArgs
    {
        public MonthChangedEventArgs(MaterialCalendarView p0, CalendarDay p1)
        {
            P0 = p0;
            P1 = p1;
        }

        public MaterialCalendarView P0 { get; }

        public CalendarDay P1 { get; }
    }

    public class RangeSelectedEventArgs : EventArgs
    {
        public RangeSelectedEventArgs(MaterialCalendarView p0, IList<CalendarDay> p1)
        {
            P0 = p0;
            P1 = p1;
        }

        public MaterialCalendarView P0 { get; }

        public IList<CalendarDay> P1 { get; }
    }

    // Turn a listener call into the C# event of MaterialCalendarView (DateChanged, MonthChanged, RangeSelected).
    internal sealed class IOnDateSelectedListenerImplementor : Java.Lang.Object, IOnDateSelectedListener
    {
        readonly object sender;
        public EventHandler<DateSelectedEventArgs> Handler;

        /// <summary>
        /// Unlike the generated binding, no Java peer is created for the implementor: it only keeps
        /// the sender that OnDateSelected passes to Handler, as the month and range implementors
        /// below also do.
        /// </summary>
        public IOnDateSelectedListenerImplementor(object sender)
        {
            this.sender = sender;
        }

        public void OnDateSelected(MaterialCalendarView p0, CalendarDay p1, bool p2)
        {
            Handler?.Invoke(sender, new DateSelectedEventArgs(p0, p1, p2));
        }

        internal static bool __IsEmpty(IOnDateSelectedListenerImplementor value)
        {
            return value.Handler == null;
        }
    }

    internal sealed class IOnMonthChangedListenerImplementor : Java.Lang.Object, IOnMonthChangedListener
    {
        readonly object sender;
        public EventHandler<MonthChangedEventArgs> Handler;

        public IOnMonthChangedListenerImplementor(object sender)
        {
            this.sender = sender;
        }

        public void OnMonthChanged(MaterialCalendarView p0, CalendarDay p1)
        {
            Handler?.Invoke(sender, new MonthChangedEventArgs(p0, p1));
        }

        internal static bool __IsEmpty(IOnMonthChangedListenerImplementor value)
        {
            return value.Handler == null;
        }
    }

    internal sealed class IOnRangeSelectedListenerImplementor : Java.Lang.Object, IOnRangeSelectedListener
    {
        readonly object sender;
        public EventHandler<RangeSelectedEventArgs> Handler;

        public IOnRangeSelectedListenerImplementor(object sender)
        {
            this.sender = sender;
        }

        public void OnRangeSelected(MaterialCalendarView p0, IList<CalendarDay> p1)
        {
            Handler?.Invoke(sender, new RangeSelectedEventArgs(p0, p1));
        }

        internal static bool __IsEmpty(IOnRangeSelectedListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
