// Stand-in of the Android device: its public face (settings, records, starting the app, commands) and the activity stack.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;

namespace Android
{
    // What tests and Start use: Reset, Launch/Start, Do(command) → the screen as text, the settings and records.
    public static partial class Device
    {
        static readonly List<Activity> stack = new List<Activity>();
        static readonly Queue<(Type Type, Intent Intent, Activity Caller, int Code)> starts = new Queue<(Type, Intent, Activity, int)>();
        static readonly List<Dialog> dialogs = new List<Dialog>();
        static readonly HashSet<View> layoutsDue = new HashSet<View>();
        static readonly List<string> news = new List<string>();

        static Device()
        {
            // The phone's clock is on Italian time (the app's calendar code counts on a zone east of UTC).
            Environment.SetEnvironmentVariable("TZ", "Europe/Rome");
            TimeZoneInfo.ClearCachedData();
            Google.Android.Material.Snackbar.Snackbar.Shown += (s, e) => Record("snackbar \"" + ((Google.Android.Material.Snackbar.Snackbar)s).Text + "\"", Snackbars, ((Google.Android.Material.Snackbar.Snackbar)s).Text);
        }

        // Device settings: network, the app's notifications, permissions; the longest wait for the app to be idle.
        public static bool Online
        {
            get { return Net.ConnectivityManager.Connected; }
            set { Net.ConnectivityManager.Connected = value; }
        }

        public static bool Notifications
        {
            get { return AndroidX.Core.App.NotificationManagerCompat.Enabled; }
            set { AndroidX.Core.App.NotificationManagerCompat.Enabled = value; }
        }

        public static bool Permissions { get; set; } = true;

        // The phone's language, used on the UI thread (formats of dates and amounts).
        public static System.Globalization.CultureInfo Locale { get; set; } = new System.Globalization.CultureInfo("it-IT");

        public static int IdleTimeoutMillis { get; set; } = 10000;

        // Records: intents that left the app ("action data"), snackbar texts, the app's unhandled exceptions, dialogs shown.
        public static List<string> OpenedOutside { get; } = new List<string>();

        public static List<string> Snackbars { get; } = new List<string>();

        public static List<Exception> Errors { get; } = new List<Exception>();

        // Notifications the app posted and the user has not opened (`notification open <n>`).
        public static List<Notification> Notified { get; } = new List<Notification>();

        public static AlertDialog LastDialog { get; private set; }

        public static IReadOnlyList<Dialog> Dialogs
        {
            get { return Loop.Invoke(() => dialogs.Where(d => d.IsShowing).ToList()); }
        }

        public static Activity Current
        {
            get { return Loop.Invoke(() => stack.LastOrDefault()); }
        }

        public static IDictionary<string, string> Preferences
        {
            get { return ((SharedPreferences)Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(null)).Values; }
        }

        // Rows the app put in a content provider (e.g. CalendarContract.Events.ContentUri), as column → value.
        public static List<Dictionary<string, object>> Rows(string uri)
        {
            List<ContentValues> rows = ContentResolver.Table(Android.Net.Uri.Parse(uri));
            lock (rows)
            {
                return rows.Select(r => new Dictionary<string, object>(r.Values)).ToList();
            }
        }

        // A fresh device: no activities, dialogs or records; empty preferences and providers; settings back on.
        public static void Reset()
        {
            Loop.Invoke(() =>
            {
                stack.ForEach(a => a.Destroyed = true);
                stack.Clear();
                starts.Clear();
                dialogs.Clear();
                layoutsDue.Clear();
                return 0;
            });
            Loop.Reset();
            lock (ContentResolver.Tables)
            {
                ContentResolver.Tables.Clear();
            }
            Preferences.Clear();
            OpenedOutside.Clear();
            Snackbars.Clear();
            Errors.Clear();
            Notified.Clear();
            news.Clear();
            LastDialog = null;
            Online = Notifications = Permissions = true;
            Firebase.Iid.FirebaseInstanceId.Instance.Token = Firebase.Iid.FirebaseInstanceId.DeviceToken;
            Locale = new System.Globalization.CultureInfo("it-IT");
        }

        // Starts the app: Firebase hands its messaging service the device token, then the launcher activity
        // ([Activity(MainLauncher = true)]) starts; waits until it is idle.
        public static void Launch(Assembly app)
        {
            AppResources.Load(app);
            Type main = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("no activity with MainLauncher = true in " + app.GetName().Name);
            Loop.Post(() => MessagingService()?.OnNewToken(Firebase.Iid.FirebaseInstanceId.Instance.Token));
            Start(main);
        }

        // A new instance of the app's FirebaseMessagingService, or null if it has none.
        static Firebase.Messaging.FirebaseMessagingService MessagingService()
        {
            Type type = AppResources.App?.GetTypes().FirstOrDefault(t => typeof(Firebase.Messaging.FirebaseMessagingService).IsAssignableFrom(t));
            if (type == null)
            {
                return null;
            }
            var service = (Firebase.Messaging.FirebaseMessagingService)Activator.CreateInstance(type);
            service.PackageName = AppResources.Package;
            return service;
        }

        // Starts any activity of the app, with the extras of the given intent, and waits until it is idle.
        public static void Start(Type activity, Intent extras = null)
        {
            if (AppResources.App == null && activity.Assembly.GetCustomAttribute<Runtime.ResourceDesignerAttribute>() != null)
            {
                AppResources.Load(activity.Assembly);
            }
            Intent intent = new Intent(null, activity);
            foreach (var extra in extras?.Extras ?? new Dictionary<string, object>())
            {
                intent.Extras[extra.Key] = extra.Value;
            }
            Loop.Post(() =>
            {
                starts.Enqueue((activity, intent, null, -1));
                Settle();
            });
            WaitIdle();
        }

        public static bool WaitIdle()
        {
            return Loop.WaitIdle(IdleTimeoutMillis);
        }

        // Every StartActivity: an activity of the app goes on the stack (after the current handler), anything else leaves the app.
        internal static void Launch(Context from, Intent intent, int requestCode)
        {
            if (intent.Component != null && typeof(Activity).IsAssignableFrom(intent.Component) && !intent.Component.IsAbstract)
            {
                starts.Enqueue((intent.Component, intent, from as Activity, requestCode));
                Loop.Post(Settle);
            }
            else
            {
                string outside = intent.Component != null ? intent.Component.FullName : ((intent.Action ?? "") + " " + intent.Data).Trim();
                // Android would resolve such an intent against other installed apps or throw if
                // none matches. This stub only records the component name, or the trimmed "action
                // data", and starts nothing.
                Record("opened outside: " + outside, OpenedOutside, outside);
            }
        }

        internal static void Finishing(Activity activity)
        {
            Loop.Post(Settle);
        }

        // Pops finished activities (their results wait for the caller), creates started ones, resumes the one on top.
        static void Settle()
        {
            while (stack.Any(a => a.IsFinishing) || starts.Count > 0)
            {
                foreach (Activity done in stack.Where(a => a.IsFinishing).ToList())
                {
                    stack.Remove(done);
                    done.Destroyed = true;
                    Safely(done.OnDestroy);
                    dialogs.RemoveAll(d => d.Context == done);
                    if (done.Caller != null && done.RequestCode >= 0)
                    {
                        done.Caller.Results.Add((done.RequestCode, done.ResultCode));
                    }
                }
                if (starts.Count > 0)
                {
                    var start = starts.Dequeue();
                    stack.ForEach(a => a.Resumed = false);
                    Activity activity;
                    try
                    {
                        activity = (Activity)Activator.CreateInstance(start.Type);
                    }
                    catch (Exception e)
                    {
                        // A constructor that throws is recorded as a crash and skipped, and the
                        // loop goes on with the stack as it was. On Android an unhandled exception
                        // here would end the app's process.
                        Crash(e.InnerException ?? e);
                        continue;
                    }
                    activity.Intent = start.Intent;
                    activity.PackageName = AppResources.Package;
                    activity.Caller = start.Caller;
                    activity.RequestCode = start.Code;
                    stack.Add(activity);
                    Safely(() => activity.OnCreate(null));
                    if (!activity.IsFinishing)
                    {
                        Resume(activity);
                    }
                }
            }
            Activity top = stack.LastOrDefault();
            if (top != null && !top.Resumed)
            {
                foreach (var result in top.Results.ToList())
                {
                    top.Results.Remove(result);
                    // Unlike Android, data is always null, because SetResult here keeps only the
                    // code. The results are delivered before OnResume, in the order the finished
                    // activities were popped.
                    Safely(() => top.OnActivityResult(result.Code, result.Result, null));
                }
                Resume(top);
            }
        }

        static void Resume(Activity activity)
        {
            activity.Resumed = true;
            activity.MenuDirty = true;
            Safely(activity.OnResume);
            foreach (AndroidX.Fragment.App.Fragment fragment in (activity as FragmentActivity)?.SupportFragmentManager.Fragments.Where(f => f.View != null).ToList() ?? new List<AndroidX.Fragment.App.Fragment>())
            {
                Safely(fragment.OnResume);
            }
        }

        /// <summary>
        /// Exceptions from app callbacks are caught, recorded through Crash, and execution
        /// continues. On Android an uncaught exception on the UI thread terminates the app.
        /// </summary>
        static void Safely(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Crash(e);
            }
        }

        internal static void DialogShown(Dialog dialog)
        {
            dialogs.Remove(dialog);
            dialogs.Add(dialog);
            if (dialog is AlertDialog alert)
            {
                LastDialog = alert;
            }
        }

        internal static void DialogDismissed(Dialog dialog)
        {
            dialogs.Remove(dialog);
        }

        // An exception the app did not handle (Android would close the app); shown on the next screen.
        internal static void Crash(Exception e)
        {
            string at = e.StackTrace?.Split('\n').FirstOrDefault(l => l.Contains(" ElraZo"))?.Trim();
            at = at == null ? "" : " (" + System.Text.RegularExpressions.Regex.Replace(at, @"\(.*?\)( in .*[/\\])?", "(): ").TrimEnd(':', ' ') + ")";
            Record("! " + e.GetType().Name + ": " + e.Message + at, null, null);
            lock (Errors)
            {
                Errors.Add(e);
            }
        }

        internal static void Problem(string text)
        {
            Record("? " + text, null, null);
        }

        internal static void Posted(Notification notification)
        {
            Notified.RemoveAll(n => n.Id == notification.Id);
            Record("notification " + Notified.Count + " on " + notification.ChannelId + ": " + Quote(notification.Title) + " " + Quote(notification.Text), null, null);
            Notified.Add(notification);
        }

        static void Record(string line, List<string> list, string value)
        {
            lock (news)
            {
                news.Add(line);
                list?.Add(value);
            }
        }

        // Adapters and pagers are laid out after the current handler, as Android does on its next layout pass.
        internal static void RequestLayout(View view)
        {
            lock (layoutsDue)
            {
                if (!layoutsDue.Add(view))
                {
                    return;
                }
            }
            Loop.Post(() =>
            {
                lock (layoutsDue)
                {
                    layoutsDue.Remove(view);
                }
                Layout(view);
            });
        }

        static void Layout(View view)
        {
            if (view is RecyclerView list)
            {
                list.RemoveAllViews();
                RecyclerView.Adapter adapter = list.GetAdapter();
                // Unlike Android's RecyclerView, which creates and binds only the rows that fit on
                // screen and recycles holders, this creates a fresh holder with view type 0 for
                // every item on each layout pass. A list of 50 items therefore makes 50 holders.
                for (int i = 0; adapter != null && i < adapter.ItemCount; i++)
                {
                    RecyclerView.ViewHolder holder = adapter.OnCreateViewHolder(list, 0);
                    holder.AdapterPosition = i;
                    adapter.OnBindViewHolder(holder, i);
                    list.AddView(holder.ItemView);
                }
            }
            else if (view is Widget.Spinner spinner && spinner.SelectedItemPosition != spinner.Reported && spinner.SelectedItemPosition < spinner.Count)
            {
                spinner.Reported = spinner.SelectedItemPosition;
                if (spinner.Reported >= 0)
                {
                    spinner.RaiseItemSelected();
                }
            }
            else if (view is ViewPager pager)
            {
                if (pager.Adapter != pager.LaidAdapter)
                {
                    pager.LaidAdapter = pager.Adapter;
                    pager.Pages.Clear();
                    pager.RemoveAllViews();
                }
                int count = pager.Adapter?.Count ?? 0;
                for (int i = Math.Max(0, pager.CurrentItem - 1); i < Math.Min(count, pager.CurrentItem + 2); i++)
                {
                    if (!pager.Pages.ContainsKey(i))
                    {
                        pager.Pages[i] = Page(pager, i);
                    }
                }
                if (pager.Context is Activity activity)
                {
                    activity.MenuDirty = true;
                }
            }
        }

        // One page: the adapter's object; a fragment gets created, its view made and added to the pager, and resumed.
        static View Page(ViewPager pager, int position)
        {
            Java.Lang.Object item = pager.Adapter.InstantiateItem(pager, position);
            if (item is AndroidX.Fragment.App.Fragment fragment)
            {
                if (fragment.View == null)
                {
                    Safely(() => fragment.OnCreate(null));
                    Safely(() => fragment.View = fragment.OnCreateView(LayoutInflater.From(pager.Context), pager, null));
                    if (fragment.View != null)
                    {
                        pager.AddView(fragment.View);
                    }
                    if ((pager.Context as Activity)?.Resumed == true)
                    {
                        Safely(fragment.OnResume);
                    }
                }
                return fragment.View;
            }
            if (item is View page && page.Parent == null)
            {
                pager.AddView(page);
            }
            return item as View;
        }

        // The options menu: the activity's items (if it shows them) and those of the fragments on the pages shown.
        static Menu OptionsMenu(Activity activity)
        {
            if (activity.OptionsMenu == null || activity.MenuDirty)
            {
                activity.MenuDirty = false;
                Menu menu = new Menu();
                bool show = false;
                Safely(() => show = activity.OnCreateOptionsMenu(menu));
                if (!show)
                {
                    menu.Items.Clear();
                }
                foreach (AndroidX.Fragment.App.Fragment fragment in ShownFragments(activity).Where(f => f.HasOptionsMenu))
                {
                    Safely(() => fragment.OnCreateOptionsMenu(menu, activity.MenuInflater));
                }
                activity.OptionsMenu = menu;
            }
            return activity.OptionsMenu;
        }

        static IEnumerable<AndroidX.Fragment.App.Fragment> ShownFragments(Activity activity)
        {
            return ((activity as FragmentActivity)?.SupportFragmentManager.Fragments ?? new List<AndroidX.Fragment.App.Fragment>())
                .Where(f => f.View != null && Shown(activity).Contains(f.View));
        }
    }
}
