// Stand-in of Android.Text(.Style), Android.Util, Android.Net, Android.Provider, Android.Preferences and Android.Database (Mono.Android): small services the app reads.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Runtime;
using Java.Lang;

namespace Android.Text
{
    public interface ISpanned : ICharSequence
    {
    }

    public static class Html
    {
        // The text of the markup: line breaks for <br> and paragraph ends, tags dropped, entities decoded.
        public static ISpanned FromHtml(string source)
        {
            string text = Regex.Replace(source ?? string.Empty, @"<\s*br\s*/?>|</\s*(p|div)\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            // Keeps no styling spans and trims the result. The real FromHtml keeps bold, links and
            // the like as spans and leaves trailing paragraph breaks.
            return new SpannedString(WebUtility.HtmlDecode(text).Trim());
        }
    }

    internal sealed class SpannedString : Java.Lang.Object, ISpanned
    {
        readonly string text;

        public SpannedString(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Android.Graphics.Color color)
        {
            ForegroundColor = color.ToArgb();
        }

        public int ForegroundColor { get; }
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            System.Diagnostics.Debug.WriteLine(tag + ": " + msg);
            // Always returns 0. The real Log.d returns the number of bytes written.
            return 0;
        }
    }
}

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString)
        {
            return new StringUri(uriString);
        }

        sealed class StringUri : Uri
        {
            readonly string text;

            public StringUri(string text)
            {
                this.text = text;
            }

            public override string ToString()
            {
                return text;
            }

            public override bool Equals(object obj)
            {
                return obj is StringUri other && other.text == text;
            }

            public override int GetHashCode()
            {
                return text.GetHashCode();
            }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnectedOrConnecting { get; set; } = true;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        // A device setting: off makes the app take its "offline" paths.
        internal static bool Connected = true;

        public NetworkInfo ActiveNetworkInfo
        {
            get { return Connected ? new NetworkInfo() : null; }
        }
    }
}

namespace Android.Provider
{
    public static class CalendarContract
    {
        public static class Calendars
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/calendars");

            public static class InterfaceConsts
            {
                public const string Id = "_id";
                public const string CalendarDisplayName = "calendar_displayName";
                public const string AccountName = "account_name";
            }
        }

        public static class Events
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/events");

            public static class InterfaceConsts
            {
                public const string Id = "_id";
                public const string CalendarId = "calendar_id";
                public const string Title = "title";
                public const string Description = "description";
                public const string Dtstart = "dtstart";
                public const string Dtend = "dtend";
                public const string HasAlarm = "hasAlarm";
                public const string EventTimezone = "eventTimezone";
                public const string EventEndTimezone = "eventEndTimezone";
            }
        }

        public static class Reminders
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/reminders");
        }
    }

    public static class Settings
    {
        public static class System
        {
            public static string GetString(ContentResolver resolver, string name)
            {
                // Answers only device_name, with the host machine's name. Any other setting gives
                // null, where the real call reads the device's system settings.
                return name == "device_name" ? global::System.Environment.MachineName : null;
            }
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        static readonly SharedPreferences defaults = new SharedPreferences();

        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return defaults;
        }
    }
}

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
        bool MoveToFirst();

        long GetLong(int columnIndex);
    }

    // Rows of the in-memory content provider, read through a projection.
    internal sealed class Cursor : Java.Lang.Object, ICursor
    {
        readonly ContentValues[] rows;
        readonly string[] projection;
        int position = -1;

        public Cursor(ContentValues[] rows, string[] projection)
        {
            this.rows = rows;
            this.projection = projection;
        }

        public bool MoveToFirst()
        {
            position = 0;
            return rows.Length > 0;
        }

        public long GetLong(int columnIndex)
        {
            object value = null;
            if (projection != null && columnIndex < projection.Length)
            {
                rows[position].Values.TryGetValue(projection[columnIndex], out value);
            }
            // Reads as 0 when there is no projection, when the index is past the projection, or
            // when the row lacks the column. A real cursor returns all columns for a null
            // projection and throws for a bad index.
            return Convert.ToInt64(value ?? 0L);
        }
    }
}
