// Replacement of the MaterialCalendarView Java library's generated binding half: the formatter interfaces and the missing halves of the formatter classes.
using System;
using System.Globalization;
using Android.Runtime;
using Java.Lang;
using MaterialCalendarLibrary;

namespace Com.Prolificinteractive.Materialcalendarview.Format
{
    [Register("com/prolificinteractive/materialcalendarview/format/DayFormatter", "", "Com.Prolificinteractive.Materialcalendarview.Format.IDayFormatterInvoker")]
    public interface IDayFormatter : IJavaObject
    {
        string Format(CalendarDay day);
    }

    [Register("com/prolificinteractive/materialcalendarview/format/TitleFormatter", "", "Com.Prolificinteractive.Materialcalendarview.Format.ITitleFormatterInvoker")]
    public interface ITitleFormatter : IJavaObject
    {
        ICharSequence FormatFormatted(CalendarDay day);
    }

    [Register("com/prolificinteractive/materialcalendarview/format/WeekDayFormatter", "", "Com.Prolificinteractive.Materialcalendarview.Format.IWeekDayFormatterInvoker")]
    public interface IWeekDayFormatter : IJavaObject
    {
        ICharSequence FormatFormatted(int dayOfWeek);
    }

    public partial class ArrayWeekDayFormatter
    {
        readonly ICharSequence[] weekDayLabels;

        // dayOfWeek as java.util.Calendar: Sunday = 1.
        public virtual ICharSequence FormatFormatted(int p0)
        {
            return weekDayLabels[p0 - 1];
        }
    }

    public partial class CalendarWeekDayFormatter
    {
        public virtual ICharSequence FormatFormatted(int p0)
        {
            // Names come from the .NET current culture, not from Java's default locale; (p0 - 1) %
            // 7 maps Calendar's Sunday = 1 to index 0 of AbbreviatedDayNames.
            return new Java.Lang.String(CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames[(p0 - 1) % 7]);
        }
    }

    public partial class DateFormatDayFormatter
    {
        public virtual string Format(CalendarDay p0)
        {
            return p0.Day.ToString(CultureInfo.CurrentCulture);
        }
    }

    public partial class DateFormatTitleFormatter
    {
        public virtual ICharSequence FormatFormatted(CalendarDay p0)
        {
            return new Java.Lang.String(new DateTime(p0.Year, p0.Month + 1, 1).ToString("MMMM yyyy", CultureInfo.CurrentCulture));
        }
    }

    // The invokers wrap a Java formatter; there is no JVM, so there is never one to call.
    internal partial class IDayFormatterInvoker
    {
        public string Format(CalendarDay p0)
        {
            // Always null here, where a Xamarin binding invoker calls the Java object's method
            // through JNI.
            return null;
        }
    }

    internal partial class ITitleFormatterInvoker
    {
        public ICharSequence FormatFormatted(CalendarDay p0)
        {
            return null;
        }
    }

    internal partial class IWeekDayFormatterInvoker
    {
        public ICharSequence FormatFormatted(int p0)
        {
            return null;
        }
    }
}
