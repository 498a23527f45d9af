/*
 * Turns the calendar widget's Java listener setters into C# events. Each event keeps one listener
 * implementor per view, reached through a weak reference. The first handler added creates the
 * implementor and registers it with the Java view through its setter. Later handlers only join the
 * implementor's Handler delegate. Removing the last handler unregisters the Java listener by
 * passing null. The two nested interfaces bind existing Java annotation types.
 */
using System;
using Java.Util;
using Java.Lang;
using Java.Lang.Annotation;
using Android.Runtime;
using Android.Graphics;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;
using Com.Prolificinteractive.Materialcalendarview.Format;


namespace MaterialCalendarLibrary
{
    public partial class MaterialCalendarView
	{
        /// <summary>
        /// Each field weakly holds the live implementor for one event. EventHelper reads and writes
        /// it by ref to decide whether to reuse that implementor or build a new one.
        /// </summary>
        WeakReference weak_implementor_SetOnDateChangedListener;
        WeakReference weak_implementor_SetOnMonthChangedListener;
        WeakReference weak_implementor_SetOnRangeSelectedListener;

        /*
         * This method allows to add a callback event handler that will be fired
         * when an item is selected or removed
         */
        public event EventHandler<DateSelectedEventArgs> DateChanged
        {
            // When no live implementor exists, the factory builds one and SetOnDateChangedListener
            // registers it with the view. Otherwise the handler is only appended to Handler, so
            // two subscriptions still install one Java listener.
            add
            {
                Java.Interop.EventHelper.AddEventHandler<IOnDateSelectedListener, IOnDateSelectedListenerImplementor>(
                    ref weak_implementor_SetOnDateChangedListener,
                    __CreateIOnDateSelectedListenerImplementor,
                    (obj) => SetOnDateChangedListener(obj),
                    (impl) => impl.Handler += value
                    );
            }
            // The handler is removed first. If __IsEmpty then reports no handlers left, the Java
            // listener is set to null and the weak reference is cleared, so the next add registers
            // a fresh implementor.
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<IOnDateSelectedListener, IOnDateSelectedListenerImplementor>(
                    ref weak_implementor_SetOnDateChangedListener, 
                    IOnDateSelectedListenerImplementor.__IsEmpty, 
                    (obj) => SetOnDateChangedListener(null),
                    (impl) => impl.Handler -= value
                    );
            }
        }
        /// <summary>
        /// EventHelper calls this factory only when the DateChanged weak reference holds no live
        /// implementor. It passes this view to the new implementor.
        /// </summary>
        private IOnDateSelectedListenerImplementor __CreateIOnDateSelectedListenerImplementor()
        {
            return new IOnDateSelectedListenerImplementor(this);
        }

        /*
         * This method allows to add a callback event handler that will be fired
         * when the displayed month changes
         */
        public event EventHandler<MonthChangedEventArgs> MonthChanged
        {
            // This follows the same lazy path as DateChanged but uses its own weak field and
            // setter, so month listeners register and unregister separately from the other two
            // events.
            add
            {
                Java.Interop.EventHelper.AddEventHandler<IOnMonthChangedListener, IOnMonthChangedListenerImplementor>(
                    ref weak_implementor_SetOnMonthChangedListener,
                    __CreateIOnMonthChangedListenerImplementor,
                    (obj) => SetOnMonthChangedListener(obj),
                    (impl) => impl.Handler += value
                    );
            }
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<IOnMonthChangedListener, IOnMonthChangedListenerImplementor>(
                    ref weak_implementor_SetOnMonthChangedListener,
                    IOnMonthChangedListenerImplementor.__IsEmpty,
                    (obj) => SetOnMonthChangedListener(null),
                    (impl) => impl.Handler -= value
                    );
            }
        }
        private IOnMonthChangedListenerImplementor __CreateIOnMonthChangedListenerImplementor()
        {
            return new IOnMonthChangedListenerImplementor(this);
        }

        /*
         * This method allows to add a callback event handler that will be fired
         * when a range of dates is selected
         */
        public event EventHandler<RangeSelectedEventArgs> RangeSelected
        {
            // Range handlers share one implementor registered through SetOnRangeSelectedListener.
            // It is independent of the single-date listener.
            add
            {
                Java.Interop.EventHelper.AddEventHandler<IOnRangeSelectedListener, IOnRangeSelectedListenerImplementor>(
                    ref weak_implementor_SetOnRangeSelectedListener,
                    __CreateIOnRangeSelectedListenerImplementor,
                    (obj) => SetOnRangeSelectedListener(obj),
                    (impl) => impl.Handler += value
                    );
            }
            remove
            {
                // Passing null to SetOnRangeSelectedListener detaches the Java side once no C#
                // range handlers remain.
                Java.Interop.EventHelper.RemoveEventHandler<IOnRangeSelectedListener, IOnRangeSelectedListenerImplementor> (
                    ref weak_implementor_SetOnRangeSelectedListener,
                    IOnRangeSelectedListenerImplementor.__IsEmpty,
                    (obj) => SetOnRangeSelectedListener(null),
                    (impl) => impl.Handler -= value
                    );
            }
        }
        private IOnRangeSelectedListenerImplementor __CreateIOnRangeSelectedListenerImplementor()
        {
            return new IOnRangeSelectedListenerImplementor(this);
        }

        /// <summary>
        /// DoNotGenerateAcw binds this interface to the existing nested Java annotation type
        /// without generating a callable wrapper. It adds no members of its own.
        /// </summary>
        [Register("com/prolificinteractive/materialcalendarview/MaterialCalendarView$SelectionMode", DoNotGenerateAcw = true)]
        public interface ISelectionMode : IAnnotation, IJavaObject { }

        /// <summary>
        /// This is bound the same way as ISelectionMode, to the ShowOtherDates annotation type.
        /// </summary>
        [Register("com/prolificinteractive/materialcalendarview/MaterialCalendarView$ShowOtherDates", DoNotGenerateAcw = true)]
        public interface IShowOtherDates: IAnnotation, IJavaObject { }
    }

}
