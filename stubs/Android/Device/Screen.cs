// Stand-in of the Android device: the screen as text (activity, visible views by id, list rows, dialogs, what happened since the last look).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Navigation;

namespace Android
{
    public static partial class Device
    {
        // One view per line: `name [Type] state`; texts of views without an id show on the line of the nearest one with an id.
        public static string Screen()
        {
            bool idle = WaitIdle();
            return Loop.Invoke(() =>
            {
                List<string> lines = new List<string>();
                Activity top = stack.LastOrDefault();
                if (top == null)
                {
                    lines.Add("(no activity)");
                }
                else
                {
                    string label = top.GetType().GetCustomAttribute<ActivityAttribute>()?.Label;
                    string title = (top as AppCompatActivity)?.SupportActionBar.Title ?? label;
                    lines.Add("== " + top.GetType().Name + " " + Quote(title) + " ==");
                    List<string> items = OptionsMenu(top).Items.Where(i => i.IsVisible).Select(i => MenuLabel(i)).ToList();
                    if ((top as AppCompatActivity)?.SupportActionBar.DisplayHomeAsUpEnabled == true)
                    {
                        items.Insert(0, "home");
                    }
                    if (items.Count > 0)
                    {
                        lines.Add("menu: " + string.Join(" | ", items));
                    }
                    if (top.Content != null)
                    {
                        Walk(top.Content, "", lines, null);
                    }
                    foreach (Dialog dialog in dialogs.Where(d => d.IsShowing && d.Context == top).ToList())
                    {
                        if (dialog is AlertDialog alert)
                        {
                            lines.Add("dialog " + Quote(alert.Title) + (alert.Message == null ? "" : ": " + Quote(alert.Message)) + string.Concat(alert.ButtonTexts.Select(b => " [" + b + "]")));
                            lines.AddRange(alert.Items.Select((item, i) => "  item " + i + " " + Quote(item)));
                        }
                        else if (dialog is ProgressDialog progress)
                        {
                            lines.Add("progress " + Quote(progress.Title) + ": " + Quote(progress.Message));
                        }
                        else
                        {
                            lines.Add("dialog [" + dialog.GetType().Name + "]");
                            if (dialog.Content != null)
                            {
                                Walk(dialog.Content, "  ", lines, null);
                            }
                        }
                    }
                }
                lock (news)
                {
                    lines.AddRange(news);
                    news.Clear();
                }
                if (!idle)
                {
                    lines.Add("(still busy)");
                }
                return string.Join("\n", lines) + "\n";
            });
        }

        static void Walk(View view, string indent, List<string> lines, List<string> fold)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                return;
            }
            string name = NameOf(view);
            if (name == null && view is TextView text && !(view is EditText) && (fold != null || text.Text.Length == 0))
            {
                if (text.Text.Length > 0)
                {
                    fold.Add(Quote(text.Text));
                }
                return;
            }
            string state = State(view);
            if (name == null && (state == null || view is ImageView) && !view.Clickable)
            {
                Children(view, indent, lines, fold);
                return;
            }
            int at = lines.Count;
            lines.Add(null);
            List<string> own = new List<string>();
            Children(view, indent, lines, own);
            if (name == null || state != null || own.Count > 0 || view.Clickable || !(view is ViewGroup))
            {
                lines[at] = indent + (name == null ? "" : name + " ") + "[" + view.GetType().Name + "]" + (state == null ? "" : " " + state) + (own.Count == 0 ? "" : " " + string.Join(" | ", own));
            }
            else
            {
                lines.RemoveAt(at);
            }
        }

        static void Children(View view, string indent, List<string> lines, List<string> fold)
        {
            switch (view)
            {
                case RecyclerView list:
                    int row = 0;
                    foreach (View item in Kids(list))
                    {
                        int at = lines.Count;
                        List<string> own = new List<string>();
                        lines.Add(null);
                        if (item is TextView line)
                        {
                            own.Add(Quote(line.Text));
                        }
                        else
                        {
                            Children(item, indent + "    ", lines, own);
                        }
                        if (item.Visibility == ViewStates.Visible)
                        {
                            lines[at] = indent + "  [" + row++ + "]" + (NameOf(item) == null ? "" : " " + NameOf(item)) + (own.Count == 0 ? "" : " " + string.Join(" | ", own));
                        }
                        else
                        {
                            lines.RemoveAt(at);
                        }
                    }
                    break;
                case ViewPager pager:
                    if (pager.Pages.TryGetValue(pager.CurrentItem, out View page) && page != null)
                    {
                        Walk(page, indent, lines, null);
                    }
                    break;
                case NavigationView drawer:
                    for (int i = 0; i < drawer.HeaderCount; i++)
                    {
                        Walk(drawer.GetHeaderView(i), indent + "  ", lines, null);
                    }
                    lines.Add(indent + "  menu: " + string.Join(" | ", ((Menu)drawer.Menu).Items.Where(i => i.IsVisible).Select(MenuLabel)));
                    Kids(drawer).ForEach(v => Walk(v, indent + "  ", lines, null));
                    break;
                case ViewGroup group when !(view is WebView) && !IsCalendar(view) && !(view is Spinner):
                    Kids(group).ForEach(v => Walk(v, indent, lines, fold));
                    break;
            }
        }

        static List<View> Kids(this ViewGroup group)
        {
            return Enumerable.Range(0, group.ChildCount).Select(group.GetChildAt).ToList();
        }

        // What a view shows besides its id: text, image, selection, page, month...
        static string State(View view)
        {
            string state = null;
            switch (view)
            {
                case EditText edit:
                    state = Quote(edit.Text) + (edit.Text.Length == 0 && edit.Hint != null ? " hint " + Quote(edit.Hint) : "");
                    break;
                case TextView text:
                    state = Quote(text.Text);
                    break;
                case ImageView image when image.Source != null:
                    state = Image(image.Source);
                    break;
                case Spinner spinner:
                    List<string> items = Enumerable.Range(0, spinner.Count).Select(i => string.Join(" ", Shown(spinner.Adapter.GetDropDownView(i, null, spinner)).OfType<TextView>().Select(t => Quote(t.Text)))).ToList();
                    state = (spinner.SelectedItemPosition >= 0 && spinner.SelectedItemPosition < items.Count ? "selected " + spinner.SelectedItemPosition + " " + items[spinner.SelectedItemPosition] : "no selection")
                        + " (" + string.Join(" | ", items.Select((t, i) => i + " " + t)) + ")";
                    break;
                case RecyclerView list:
                    state = Kids(list).Count(v => v.Visibility == ViewStates.Visible) + " rows";
                    break;
                case ViewPager pager when pager.Adapter != null:
                    state = "page " + pager.CurrentItem + " of " + pager.Adapter.Count + ": " + string.Join(" | ", Enumerable.Range(0, pager.Adapter.Count).Select(i => (i == pager.CurrentItem ? "*" : "") + (pager.Adapter.GetPageTitleFormatted(i)?.ToString() ?? i.ToString())));
                    break;
                case WebView web when web.Url != null || web.Data != null:
                    state = web.Data != null ? "html " + Quote(Android.Text.Html.FromHtml(System.Text.RegularExpressions.Regex.Replace(web.Data, "<(style|script).*?</\\1>", "", System.Text.RegularExpressions.RegexOptions.Singleline)).ToString()) : "url " + web.Url + (web.Status == 0 ? "" : " (" + web.Status + ")") + (web.PageTitle == null ? "" : " " + Quote(web.PageTitle));
                    state += web.Scripts.Count == 0 ? "" : " scripts " + web.Scripts.Count;
                    break;
                case ViewGroup when IsCalendar(view):
                    dynamic calendar = view;
                    state = "month " + calendar.CurrentDate.ToString().Substring(0, 7) + (calendar.SelectedDate == null ? "" : " selected " + calendar.SelectedDate) + (calendar.MinimumDate == null ? "" : " min " + calendar.MinimumDate);
                    List<(int Day, string Look)> decorated = new List<(int, string)>();
                    foreach (dynamic decoration in calendar.GetDecorations())
                    {
                        decorated.Add(((int)decoration.Day.Day, Decoration(decoration.SelectionDrawable, decoration.Spans, (object)decoration.Decorator)));
                    }
                    var days = decorated.GroupBy(d => d.Day).OrderBy(g => g.Key).Select(g => (Day: g.Key, Look: string.Join("+", g.Select(d => d.Look).Distinct()))).ToList();
                    List<string> ranges = new List<string>();
                    for (int i = 0, j; i < days.Count; i = j)
                    {
                        for (j = i + 1; j < days.Count && days[j].Look == days[i].Look && days[j].Day == days[j - 1].Day + 1; j++)
                        {
                        }
                        ranges.Add(days[i].Day + (j - 1 > i ? "-" + days[j - 1].Day : "") + " " + days[i].Look);
                    }
                    state += ranges.Count == 0 ? "" : " days: " + string.Join(", ", ranges);
                    break;
                case AndroidX.AppCompat.Widget.SearchView search:
                    state = "query " + Quote(search.Query) + (search.QueryHint == null ? "" : " hint " + Quote(search.QueryHint));
                    break;
                case AndroidX.AppCompat.Widget.Toolbar toolbar when toolbar.Title != null:
                    state = Quote(toolbar.Title);
                    break;
                case NavigationView:
                    state = (view.Parent as AndroidX.DrawerLayout.Widget.DrawerLayout)?.IsDrawerOpen(0) == true ? "open" : "closed";
                    break;
            }
            if (view is TextView withError && withError.Error != null)
            {
                state += " error " + Quote(withError.Error);
            }
            if (!view.Enabled)
            {
                state += " disabled";
            }
            return state;
        }

        // The calendar widget lives in the binding's assembly, which builds on this one: it is reached by name.
        internal static bool IsCalendar(View view)
        {
            for (Type type = view.GetType(); type != null; type = type.BaseType)
            {
                if (type.FullName == "MaterialCalendarLibrary.MaterialCalendarView")
                {
                    return true;
                }
            }
            return false;
        }

        static string Decoration(Android.Graphics.Drawables.Drawable selection, IList<Java.Lang.Object> spans, object decorator)
        {
            int drawable = selection?.ResourceId ?? 0;
            string colors = string.Join("+", spans.OfType<Android.Text.Style.ForegroundColorSpan>().Select(s => new Android.Graphics.Color(s.ForegroundColor).ToString()));
            return drawable != 0 ? AppResources.Name("Drawable", drawable) ?? drawable.ToString() : colors.Length > 0 ? colors : decorator.GetType().Name;
        }

        static string Image(object source)
        {
            if (source is Android.Graphics.Bitmap bitmap)
            {
                return "bitmap " + bitmap.Data.Length + " bytes";
            }
            string text = source.ToString();
            return int.TryParse(text, out int id) && AppResources.Name("Drawable", id) is string drawable ? "@drawable/" + drawable : text;
        }

        static string MenuLabel(MenuItem item)
        {
            return (item.Name ?? AppResources.Name("Id", item.ItemId) ?? item.ItemId.ToString()) + " " + Quote(item.Title);
        }

        static string Quote(string text)
        {
            text = (text ?? "").Replace("\r", "").Replace("\n", "\\n").Replace("\"", "'");
            return "\"" + (text.Length > 400 ? text.Substring(0, 400) + "..." : text) + "\"";
        }

        internal static string NameOf(View view)
        {
            return view.Name ?? (view.Id != 0 ? AppResources.Name("Id", view.Id) : null);
        }

        static bool Named(View view, string name)
        {
            return NameOf(view) == name;
        }

        // The views a user sees, in order: open dialogs first (top one first), then the activity; only the current page of a pager.
        static List<View> Shown(Activity top)
        {
            List<View> views = new List<View>();
            foreach (Dialog dialog in dialogs.Where(d => d.IsShowing && d.Context == top && d.Content != null).Reverse())
            {
                views.AddRange(Shown(dialog.Content));
            }
            if (top.Content != null)
            {
                views.AddRange(Shown(top.Content));
            }
            return views;
        }

        static List<View> Shown(View view)
        {
            List<View> views = new List<View>();
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return views;
            }
            views.Add(view);
            if (view is ViewPager pager)
            {
                pager.Pages.TryGetValue(pager.CurrentItem, out View page);
                views.AddRange(Shown(page));
            }
            else if (view is ViewGroup group)
            {
                if (view is NavigationView drawer)
                {
                    for (int i = 0; i < drawer.HeaderCount; i++)
                    {
                        views.AddRange(Shown(drawer.GetHeaderView(i)));
                    }
                }
                Kids(group).ForEach(v => views.AddRange(Shown(v)));
            }
            return views;
        }

        // By id name, else by the text it shows; an open dialog takes the touches (only its own views can be reached).
        static View Find(Activity top, string name)
        {
            Dialog dialog = dialogs.LastOrDefault(d => d.IsShowing && d.Context == top);
            if (dialog != null && dialog.Content == null)
            {
                throw Fail("a dialog is open: use dialog <button>, dialog item <n> or back");
            }
            List<View> shown = dialog != null ? Shown(dialog.Content) : Shown(top);
            return shown.FirstOrDefault(v => Named(v, name))
                ?? shown.FirstOrDefault(v => v is TextView t && string.Equals(t.Text, name, StringComparison.OrdinalIgnoreCase))
                ?? throw Fail("no view " + name + " on the screen");
        }
    }
}
