// Stand-in of the Android device: the console's commands (what a user does: tap, type, pick, go back) and the console itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Navigation;

namespace Android
{
    public static partial class Device
    {
        const string Help = "commands: tap <id> [<row> [<id>]], type <id> <text>, menu <item>|home, date <id> <yyyy-MM-dd>, month <id> <yyyy-MM>, page <id> <n>, search <id> <text>, select <id> <n>, dialog <button>|item <n>, back, screen, wait <ms>, start <Activity>, push token <t>|message <title>|<body>[|rate], notification open <n>, set offline|online|notifications on|off|permissions on|off, quit";

        // A command that cannot be done as asked (no such view, a dialog in the way...).
        sealed class CommandException : ArgumentException
        {
            public CommandException(string message) : base(message)
            {
            }
        }

        // Runs one command, waits until the app is idle and returns the screen. Throws ArgumentException if the command cannot be done.
        public static string Do(string command)
        {
            Execute(command);
            return Screen();
        }

        // Prints the screen, then for each line: the command, and the screen after it ("? ..." when it cannot be done). Ends at quit.
        public static void RunConsole(TextReader input, TextWriter output)
        {
            output.WriteLine(Screen());
            string line;
            while ((line = input.ReadLine()?.Trim()) != null && line != "quit" && line != "exit")
            {
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                output.WriteLine("> " + line);
                try
                {
                    Execute(line);
                }
                catch (ArgumentException e)
                {
                    output.WriteLine("? " + e.Message);
                }
                output.WriteLine(Screen());
                output.Flush();
            }
        }

        static void Execute(string command)
        {
            string[] words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string verb = words.FirstOrDefault()?.ToLowerInvariant();
            string arg = words.Length > 1 ? words[1] : null;
            string Rest(int from) => string.Join(" ", words.Skip(from));
            switch (verb)
            {
                case "screen":
                    return;
                case "set" when arg == "offline" || arg == "online":
                    Online = arg == "online";
                    return;
                case "set" when (arg == "notifications" || arg == "permissions") && words.Length == 3:
                    if (arg == "notifications")
                    {
                        Notifications = words[2] == "on";
                    }
                    else
                    {
                        Permissions = words[2] == "on";
                    }
                    return;
                case "wait" when int.TryParse(arg, out int millis):
                    // Real time passes, for screens that poll on a timer (the camera).
                    System.Threading.Thread.Sleep(millis);
                    return;
                case "start" when arg != null:
                    Start(AppResources.App?.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && (t.Name == arg || t.FullName == arg)) ?? throw Fail("no activity " + arg));
                    return;
                case null:
                case "set":
                case "wait":
                case "start":
                    throw Fail(Help);
            }
            if (arg == null && verb != "back")
            {
                throw Fail(Help);
            }
            Loop.Invoke(() =>
            {
                try
                {
                    Act(stack.LastOrDefault() ?? throw Fail("no activity on the screen"), verb, arg, words, Rest);
                }
                catch (Exception e) when (!(e is CommandException))
                {
                    Crash(e);
                }
                return 0;
            });
        }

        static void Act(Activity top, string verb, string arg, string[] words, Func<int, string> rest)
        {
            Dialog dialog = dialogs.LastOrDefault(d => d.IsShowing && d.Context == top);
            switch (verb)
            {
                case "tap":
                    View target = Find(top, arg);
                    if (words.Length > 2)
                    {
                        List<View> rows = (target as RecyclerView ?? throw Fail(arg + " is not a list")).Kids().Where(v => v.Visibility == ViewStates.Visible).ToList();
                        target = rows[Index(words, 2, rows.Count)];
                        target = words.Length > 3 ? Shown(target).FirstOrDefault(v => NameOf(v) == words[3]) ?? throw Fail("no " + words[3] + " in row " + words[2]) : target;
                    }
                    // The touch goes to the view or to the nearest parent that handles clicks.
                    View clicked = target;
                    while (clicked != null && !clicked.Clickable)
                    {
                        clicked = clicked.Parent;
                    }
                    if (clicked == null || !clicked.Enabled)
                    {
                        // A disabled target is reported as a failed command, while on a device a
                        // tap on a disabled view is silently ignored.
                        throw Fail((NameOf(target) ?? "[" + target.GetType().Name + "] " + State(target)) + (clicked == null ? " does not respond to taps" : " is disabled"));
                    }
                    clicked.PerformClick();
                    break;
                case "type":
                    EditText field = Find(top, arg) as EditText ?? throw Fail(arg + " is not a text field");
                    field.Error = null;
                    field.Text = rest(2);
                    break;
                case "search":
                    (Find(top, arg) as AndroidX.AppCompat.Widget.SearchView ?? throw Fail(arg + " is not a search view")).SetQuery(rest(2), true);
                    break;
                case "select":
                    Spinner spinner = Find(top, arg) as Spinner ?? throw Fail(arg + " is not a spinner");
                    spinner.SetSelection(Index(words, 2, spinner.Count));
                    break;
                case "page":
                    ViewPager pager = Find(top, arg) as ViewPager ?? throw Fail(arg + " is not a pager");
                    pager.CurrentItem = Index(words, 2, pager.Adapter?.Count ?? 0);
                    break;
                case "date":
                case "month":
                    View calendar = Find(top, arg);
                    string format = verb == "date" ? "yyyy-MM-dd" : "yyyy-MM";
                    if (!IsCalendar(calendar) || words.Length < 3 || !DateTime.TryParseExact(words[2], format, null, System.Globalization.DateTimeStyles.None, out DateTime day))
                    {
                        throw Fail(verb + " <calendar id> <" + format + ">");
                    }
                    // The calendar lives in the binding's assembly (built on this one): reached dynamically.
                    dynamic calendarDay = Activator.CreateInstance(calendar.GetType().Assembly.GetType("MaterialCalendarLibrary.CalendarDay"), day.Year, day.Month - 1, day.Day);
                    if (verb == "date")
                    {
                        ((dynamic)calendar).SetSelectedDate(calendarDay);
                    }
                    else
                    {
                        ((dynamic)calendar).SetCurrentDate(calendarDay);
                    }
                    break;
                case "menu":
                    if (dialog != null)
                    {
                        throw Fail("a dialog is open: use dialog <button>, dialog item <n> or back");
                    }
                    Menu(top, arg);
                    break;
                case "dialog":
                    AlertDialog alert = dialog as AlertDialog ?? throw Fail("no alert dialog open");
                    if (arg == "item" && words.Length == 3)
                    {
                        alert.PressItem(Index(words, 2, alert.Items.Count));
                    }
                    else if (!alert.PressButton(rest(1)))
                    {
                        throw Fail("no button " + rest(1) + " on dialog \"" + alert.Title + "\"");
                    }
                    break;
                case "back":
                    if (dialog != null)
                    {
                        // Back calls Dismiss on the dialog directly, whereas Android's back key
                        // calls cancel, and only on a cancelable dialog.
                        dialog.Dismiss();
                    }
                    else
                    {
                        top.OnBackPressed();
                    }
                    break;
                case "push" when arg == "token" || arg == "message":
                    // Firebase hands the app's messaging service a new token, or a message (its data NOTIFICA_RATE with "rate").
                    var service = MessagingService() ?? throw Fail("the app has no FirebaseMessagingService");
                    if (arg == "token")
                    {
                        service.OnNewToken(Firebase.Iid.FirebaseInstanceId.Instance.Token = rest(2));
                    }
                    else
                    {
                        string[] parts = rest(2).Split('|');
                        var data = new Dictionary<string, string>();
                        // The data can only ever hold NOTIFICA_RATE, set by a third part "rate",
                        // while a real Firebase message can carry any key-value data.
                        if (parts.ElementAtOrDefault(2) == "rate")
                        {
                            data["NOTIFICA_RATE"] = "true";
                        }
                        service.OnMessageReceived(new Firebase.Messaging.RemoteMessage(parts[0], parts.ElementAtOrDefault(1), data));
                    }
                    break;
                case "notification" when arg == "open":
                    Notification tapped = Notified[Index(words, 2, Notified.Count)];
                    if (tapped.AutoCancel)
                    {
                        Notified.Remove(tapped);
                    }
                    tapped.ContentIntent?.Send();
                    break;
                default:
                    throw Fail("unknown command " + verb + "; " + Help);
            }
        }

        static CommandException Fail(string message)
        {
            return new CommandException(message);
        }

        static int Index(string[] words, int at, int count)
        {
            if (words.Length <= at || !int.TryParse(words[at], out int n) || n < 0 || n >= count)
            {
                throw Fail("give a number from 0 to " + (count - 1));
            }
            return n;
        }

        // An item of the options menu ("home" is the up button), else of a drawer's menu on the screen; by id name or title.
        static void Menu(Activity top, string name)
        {
            MenuItem item = name == "home" ? new MenuItem(Android.Resource.Id.Home, "up") : OptionsMenu(top).Items.FirstOrDefault(i => i.IsVisible && MenuNamed(i, name));
            if (item != null)
            {
                if (!top.OnOptionsItemSelected(item))
                {
                    ShownFragments(top).Any(f => f.HasOptionsMenu && f.OnOptionsItemSelected(item));
                }
                return;
            }
            foreach (NavigationView drawer in Shown(top).OfType<NavigationView>())
            {
                item = ((Menu)drawer.Menu).Items.FirstOrDefault(i => i.IsVisible && MenuNamed(i, name));
                if (item != null)
                {
                    drawer.SelectItem(item);
                    return;
                }
            }
            throw Fail("no menu item " + name);
        }

        static bool MenuNamed(MenuItem item, string name)
        {
            return item.Name == name || AppResources.Name("Id", item.ItemId) == name || string.Equals(item.Title, name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
