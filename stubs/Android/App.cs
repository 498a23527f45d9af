// Stand-in of Android.App (Mono.Android): activities, dialogs and notifications; lifecycle is protected internal so the device can drive it.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public enum NotificationImportance
    {
        Default = 3,
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public bool Exported { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }

        public SoftInput WindowSoftInputMode { get; set; }
    }

    public class Activity : Context
    {
        View content;

        public Activity()
        {
        }

        public Intent Intent { get; set; }

        public Window Window { get; } = new Window();

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public MenuInflater MenuInflater
        {
            get { return new MenuInflater(this); }
        }

        public bool IsFinishing { get; private set; }

        // What SetResult gave, handed to the caller's OnActivityResult when this one finishes.
        internal Result ResultCode { get; private set; } = Result.Canceled;

        // Kept by the device: who started it for a result, results waiting for it, its state and options menu.
        internal Activity Caller;
        internal int RequestCode = -1;
        internal readonly System.Collections.Generic.List<(int Code, Result Result)> Results = new System.Collections.Generic.List<(int, Result)>();
        internal bool Resumed, Destroyed, MenuDirty;
        internal Menu OptionsMenu;

        // The root of the content view (SetContentView).
        internal View Content
        {
            get { return content; }
        }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnResume()
        {
        }

        protected internal virtual void OnDestroy()
        {
        }

        protected internal virtual void OnNewIntent(Intent intent)
        {
        }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public void SetContentView(int layoutResID)
        {
            content = LayoutInflater.Inflate(layoutResID, null, false);
        }

        public View FindViewById(int id)
        {
            return content?.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        // The device pops this activity and returns to the previous one.
        public void Finish()
        {
            IsFinishing = true;
            Device.Finishing(this);
        }

        public void SetResult(Result resultCode)
        {
            ResultCode = resultCode;
        }

        public void StartActivityForResult(Type activityType, int requestCode)
        {
            Launch(new Intent(this, activityType), requestCode);
        }

        /// <summary>
        /// Does nothing in this stub. On Android it sets the enter and exit animations for the
        /// activity switch that has just been started or finished.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        // The user answers as the device's permissions setting says.
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // Unlike Android, no system dialog is shown. Every permission gets the same answer
            // from Device.Permissions, and the callback is posted, so it runs after the current
            // handler.
            Permission[] results = new Permission[permissions.Length];
            Array.Fill(results, Device.Permissions ? Permission.Granted : Permission.Denied);
            Loop.Post(() => OnRequestPermissionsResult(requestCode, permissions, results));
        }

        // Runs now on the UI thread, else is posted to it; dropped once the activity is gone.
        public void RunOnUiThread(Action action)
        {
            // Android's runOnUiThread has no destroyed check: it runs the action at once on the UI
            // thread or posts it. This stub drops the action once Destroyed is set, both before
            // posting and when the post runs.
            if (Loop.OnUiThread && !Destroyed)
            {
                action();
            }
            else if (!Destroyed)
            {
                Loop.Post(() =>
                {
                    if (!Destroyed)
                    {
                        action();
                    }
                });
            }
        }

        public ICursor ManagedQuery(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            // This stub ignores selection, selectionArgs and sortOrder and hands only the uri and
            // projection to ContentResolver.Query. Android applies the filter and the ordering to
            // the query.
            return ContentResolver.Query(uri, projection);
        }
    }

    public class Dialog : Java.Lang.Object
    {
        View content;
        bool created;

        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public bool IsShowing { get; private set; }

        internal View Content
        {
            get { return content; }
        }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public bool RequestWindowFeature(int featureId)
        {
            // Always true with no effect here. On Android the result says whether the feature is
            // enabled, and the call must come before the content is set.
            return true;
        }

        public void SetContentView(int layoutResID)
        {
            content = LayoutInflater.From(Context).Inflate(layoutResID, null, false);
        }

        public View FindViewById(int id)
        {
            return content?.FindViewById(id);
        }

        // The device puts the shown dialog on the screen.
        public void Show()
        {
            if (!created)
            {
                created = true;
                OnCreate(null);
            }
            IsShowing = true;
            Device.DialogShown(this);
        }

        public void Dismiss()
        {
            IsShowing = false;
            Device.DialogDismissed(this);
        }
    }

    public class ProgressDialog : Dialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        internal string Title { get; private set; }

        internal string Message { get; private set; }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            ProgressDialog dialog = new ProgressDialog(context) { Title = title, Message = message };
            dialog.Show();
            return dialog;
        }
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }

        public string Name { get; }

        public NotificationImportance Importance { get; }

        public string Description { get; set; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        /// <summary>
        /// An empty body in this stub, so channels are not registered anywhere. On Android this
        /// creates or updates the channel for the app.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel)
        {
        }
    }

    // What NotificationCompat.Builder built: the device lists it and `notification open <n>` taps it.
    public class Notification : Java.Lang.Object
    {
        internal int Id;
        internal string ChannelId, Title, Text;
        internal bool AutoCancel;
        internal PendingIntent ContentIntent;
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728,
        Immutable = 67108864,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Intent intent;

        PendingIntent(Intent intent)
        {
            this.intent = intent;
        }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // This stub ignores context, requestCode and flags and keeps only the intent. On
            // Android, requestCode and flags decide whether an existing PendingIntent is reused or
            // updated and whether it is immutable.
            return new PendingIntent(intent);
        }

        // Starts the intent's activity, as a tap on the notification does.
        public void Send()
        {
            Device.Launch(null, intent, -1);
        }
    }

    public class Service : Context
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
        }
    }
}
