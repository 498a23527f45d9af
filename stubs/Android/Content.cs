// Stand-in of Android.Content, Android.Content.PM and Android.Content.Res (Mono.Android): contexts, intents, preferences and the content provider, in memory.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Database;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string NotificationService = "notification";

        ContentResolver contentResolver;

        protected Context()
        {
        }

        public string PackageName { get; set; }

        public ContentResolver ContentResolver
        {
            get { return contentResolver ??= new ContentResolver(); }
        }

        public PackageManager PackageManager
        {
            get { return new PackageManager(); }
        }

        public Resources Resources
        {
            get { return new Resources(); }
        }

        public Resources.Theme Theme
        {
            get { return new Resources.Theme(); }
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService:
                    return new ConnectivityManager();
                case NotificationService:
                    return new NotificationManager();
                default:
                    // Any other service name gives null in this stub, whereas Android returns the
                    // service for every name it knows.
                    return null;
            }
        }

        // From Resources/values/*.xml.
        public string GetString(int resId)
        {
            return AppResources.GetString(resId);
        }

        // As the device's permissions setting says (granted by default).
        public Permission CheckSelfPermission(string permission)
        {
            // The permission argument is ignored: one device-wide switch answers for every
            // permission, unlike Android, which grants each permission separately.
            return Device.Permissions ? Permission.Granted : Permission.Denied;
        }

        public void StartActivity(Intent intent)
        {
            Launch(intent, -1);
        }

        public void StartActivity(Type type)
        {
            Launch(new Intent(this, type), -1);
        }

        // Every start goes through here: the device creates the activity (or opens the intent outside the app).
        internal void Launch(Intent intent, int requestCode)
        {
            Device.Launch(this, intent, requestCode);
        }
    }

    public class ActivityNotFoundException : Exception
    {
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent(Context packageContext, Type type)
        {
            PackageContext = packageContext;
            Component = type;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        internal Context PackageContext { get; }

        // The activity class to start (null for intents that leave the app).
        internal Type Component { get; }

        public Intent PutExtra(string name, bool value)
        {
            Extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            Extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            Extras[name] = value;
            return this;
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            return Extras.TryGetValue(name, out object value) && value is bool b ? b : defaultValue;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return Extras.TryGetValue(name, out object value) && value is int i ? i : defaultValue;
        }

        public string GetStringExtra(string name)
        {
            return Extras.TryGetValue(name, out object value) ? value as string : null;
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public interface IDialogInterface : IJavaObject
    {
    }

    public interface IDialogInterfaceOnClickListener : IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);

        bool Commit();
    }

    public interface ISharedPreferences : IJavaObject
    {
        ISharedPreferencesEditor Edit();

        string GetString(string key, string defValue);
    }

    // One store for the whole run (the default preferences).
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        public string GetString(string key, string defValue)
        {
            lock (Values)
            {
                return Values.TryGetValue(key, out string value) ? value : defValue;
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly Dictionary<string, string> pending = new Dictionary<string, string>();

            public Editor(SharedPreferences owner)
            {
                this.owner = owner;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                pending[key] = value;
                return this;
            }

            public bool Commit()
            {
                lock (owner.Values)
                {
                    foreach (KeyValuePair<string, string> entry in pending)
                    {
                        owner.Values[entry.Key] = entry.Value;
                    }
                }
                // Values live only in this process's memory, and Commit always returns true, while
                // Android writes them to a file that outlives the app and can report a failed
                // write.
                return true;
            }
        }
    }

    public class ContentValues : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public void Put(string key, int value)
        {
            Values[key] = value;
        }

        public void Put(string key, long value)
        {
            Values[key] = value;
        }

        public void Put(string key, string value)
        {
            Values[key] = value;
        }
    }

    // The providers the app writes to (the calendar), as rows in memory for the run.
    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly Dictionary<string, List<ContentValues>> Tables = new Dictionary<string, List<ContentValues>>();

        internal static List<ContentValues> Table(Android.Net.Uri uri)
        {
            lock (Tables)
            {
                string key = uri.ToString();
                if (!Tables.TryGetValue(key, out List<ContentValues> rows))
                {
                    Tables[key] = rows = new List<ContentValues>();
                }
                return rows;
            }
        }

        public Android.Net.Uri Insert(Android.Net.Uri url, ContentValues values)
        {
            List<ContentValues> rows = Table(url);
            lock (rows)
            {
                rows.Add(values);
                // The returned uri ends in the table's row count, so the third insert gives .../3,
                // rather than an id chosen by the provider as on Android.
                return Android.Net.Uri.Parse(url + "/" + rows.Count);
            }
        }

        // Only "column = ?" selections, as the app writes them.
        public int Delete(Android.Net.Uri url, string where, string[] selectionArgs)
        {
            List<ContentValues> rows = Table(url);
            // Only the text before the first = names the column, and only selectionArgs[0] is
            // compared as a string; a null where removes every row. On Android the provider
            // evaluates the full selection.
            string column = where?.Split('=')[0].Trim();
            lock (rows)
            {
                return rows.RemoveAll(row => column == null || (row.Values.TryGetValue(column, out object value) && selectionArgs != null && selectionArgs.Length > 0 && Convert.ToString(value) == selectionArgs[0]));
            }
        }

        internal ICursor Query(Android.Net.Uri uri, string[] projection)
        {
            List<ContentValues> rows = Table(uri);
            lock (rows)
            {
                return new Cursor(rows.ToArray(), projection);
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public class PackageInfo : Java.Lang.Object
    {
        public int VersionCode { get; set; }

        public string VersionName { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        // The device reads versionCode/versionName from Properties/AndroidManifest.xml.
        internal static int VersionCode = 1;
        internal static string VersionName = "1.0";

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // The package name and flags are ignored, so any name gets the app's version, where
            // Android throws NameNotFoundException for an unknown package.
            return new PackageInfo { VersionCode = VersionCode, VersionName = VersionName };
        }
    }
}

namespace Android.Content.Res
{
    public class ColorStateList : Java.Lang.Object
    {
    }

    public class Resources : Java.Lang.Object
    {
        public Drawable GetDrawable(int id, Theme theme)
        {
            return new Drawable { ResourceId = id };
        }

        public class Theme : Java.Lang.Object
        {
        }
    }
}
