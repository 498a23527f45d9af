// Stand-in of Java.Lang, Java.Lang.Annotation, Java.Util and Java.Interop (Mono.Android): the Java base types the code uses, no JVM.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public class Object : IJavaObject
    {
        readonly object value;

        public Object()
        {
        }

        protected Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        internal Object(object value)
        {
            this.value = value;
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass
        {
            get { return IntPtr.Zero; }
        }

        protected virtual System.Type ThresholdType
        {
            get { return GetType(); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing here. The real Dispose releases the JNI reference behind the handle.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        // No JVM: there is never a Java peer behind a handle.
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return null;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return null;
        }

        /// <summary>
        /// Compares the wrapped values, so two Objects made from the same int are equal. The real
        /// Object compares Java peers through Java's equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (value == null)
            {
                return base.Equals(obj);
            }
            return value.Equals(obj is Object other ? other.value : obj);
        }

        public override int GetHashCode()
        {
            return value != null ? value.GetHashCode() : base.GetHashCode();
        }

        public override string ToString()
        {
            return value != null ? value.ToString() : base.ToString();
        }

        public static implicit operator Object(int value)
        {
            return new Object(value);
        }
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override bool Equals(object obj)
        {
            return obj is String other ? value == other.value : value.Equals(obj);
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value;
        }
    }

    public sealed class Runnable : Object, IRunnable
    {
        readonly Action action;

        public Runnable(Action handler)
        {
            action = handler;
        }

        public void Run()
        {
            action();
        }
    }
}

namespace Java.Lang.Annotation
{
    public interface IAnnotation : IJavaObject
    {
    }
}

namespace Java.Util
{
    public enum CalendarField
    {
        Year = 1,
        Month = 2,
        DayOfMonth = 5,
        HourOfDay = 11,
        Minute = 12,
    }

    public class Date : Java.Lang.Object
    {
        public Date(long time)
        {
            Time = time;
        }

        // Milliseconds since the Unix epoch.
        public long Time { get; set; }
    }

    public class TimeZone : Java.Lang.Object
    {
        TimeZone(TimeZoneInfo info)
        {
            Info = info;
        }

        public TimeZoneInfo Info { get; }

        public static TimeZone Default
        {
            get { return new TimeZone(TimeZoneInfo.Local); }
        }
    }

    // Gregorian calendar on the BCL: Month is 0-based as in Java.
    public class Calendar : Java.Lang.Object
    {
        DateTime local;
        readonly TimeZoneInfo zone;

        Calendar(TimeZoneInfo zone)
        {
            this.zone = zone;
            local = TimeZoneInfo.ConvertTime(DateTime.UtcNow, zone);
        }

        public static Calendar GetInstance(TimeZone zone)
        {
            return new Calendar(zone.Info);
        }

        /// <summary>
        /// Handles only the five listed fields and silently ignores any other. Values go through
        /// DateTime arithmetic, which clamps instead of rolling over like Java's lenient Calendar.
        /// With local on 31 January, Set(Month, 1) adds one month and lands on 28 or 29 February,
        /// where Java would give early March.
        /// </summary>
        public void Set(CalendarField field, int value)
        {
            switch (field)
            {
                case CalendarField.Year:
                    local = local.AddYears(value - local.Year);
                    break;
                case CalendarField.Month:
                    local = local.AddMonths(value - (local.Month - 1));
                    break;
                case CalendarField.DayOfMonth:
                    local = local.AddDays(value - local.Day);
                    break;
                case CalendarField.HourOfDay:
                    local = local.AddHours(value - local.Hour);
                    break;
                case CalendarField.Minute:
                    local = local.AddMinutes(value - local.Minute);
                    break;
            }
        }

        public long TimeInMillis
        {
            get
            {
                DateTime utc = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(local, DateTimeKind.Unspecified), zone);
                return new DateTimeOffset(utc).ToUnixTimeMilliseconds();
            }
            set
            {
                local = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeMilliseconds(value).UtcDateTime, zone);
            }
        }
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }

    // Keeps one implementor per event source, as the Xamarin helper does.
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            TImplementor impl = null;
            if (implementor == null || (impl = implementor.Target as TImplementor) == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            TImplementor impl = implementor?.Target as TImplementor;
            if (impl == null)
            {
                return;
            }
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                implementor = null;
                impl.Dispose();
            }
        }
    }
}
