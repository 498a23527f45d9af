// Stand-in of the Android device: the app's resources read from Resources/** and Properties/AndroidManifest.xml next to its assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android
{
    // Ids map to names by reflection on the class the app's [ResourceDesigner] names: Resource.Layout.x is "x".
    internal static class AppResources
    {
        static readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
        static readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        static readonly Dictionary<string, XElement> files = new Dictionary<string, XElement>();
        static Dictionary<string, Type> viewTypes;
        static string dir;

        internal static Assembly App { get; private set; }

        // Reads the resource class of the app, its values and manifest.
        internal static void Load(Assembly app)
        {
            if (app == null || app == App)
            {
                return;
            }
            App = app;
            dir = Path.GetDirectoryName(app.Location);
            ids.Clear();
            names.Clear();
            strings.Clear();
            files.Clear();
            viewTypes = null;
            var designer = app.GetCustomAttribute<ResourceDesignerAttribute>();
            Type resource = designer == null ? null : app.GetType(designer.FullName);
            foreach (Type kind in resource?.GetNestedTypes() ?? new Type[0])
            {
                var byName = ids[kind.Name] = new Dictionary<string, int>();
                var byId = names[kind.Name] = new Dictionary<int, string>();
                foreach (FieldInfo field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    int value = (int)field.GetValue(null);
                    byName[field.Name] = value;
                    byId.TryAdd(value, field.Name);
                }
            }
            string values = Path.Combine(dir, "Resources", "values");
            foreach (string file in Directory.Exists(values) ? Directory.GetFiles(values, "*.xml") : new string[0])
            {
                foreach (XElement e in XElement.Load(file).Elements())
                {
                    string name = (string)e.Attribute("name");
                    if (e.Name == "string")
                    {
                        strings[name] = Unescape(e.Value);
                    }
                    else if (e.Name == "color" && Id("Color", name) is int id && e.Value.Trim() is string hex && hex.StartsWith("#")
                        && int.TryParse((hex.Length == 7 ? "FF" : "") + hex.Substring(1), System.Globalization.NumberStyles.HexNumber, null, out int argb))
                    {
                        lock (AndroidX.Core.Content.ContextCompat.Colors)
                        {
                            AndroidX.Core.Content.ContextCompat.Colors[id] = argb;
                        }
                    }
                }
            }
            string manifest = Path.Combine(dir, "Properties", "AndroidManifest.xml");
            if (File.Exists(manifest))
            {
                XElement m = XElement.Load(manifest);
                Package = (string)m.Attribute("package");
                Content.PM.PackageManager.VersionCode = int.TryParse(Attr(m, "versionCode"), out int code) ? code : 1;
                Content.PM.PackageManager.VersionName = Attr(m, "versionName") ?? "1.0";
            }
        }

        internal static string Package { get; private set; }

        static string Unescape(string text)
        {
            return text.Trim().Trim('"').Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
        }

        internal static int? Id(string kind, string name)
        {
            return ids.TryGetValue(kind, out var map) && map.TryGetValue(name, out int id) ? id : (int?)null;
        }

        internal static string Name(string kind, int id)
        {
            return names.TryGetValue(kind, out var map) && map.TryGetValue(id, out string name) ? name : null;
        }

        internal static string GetString(int id)
        {
            string name = Name("String", id);
            // An id with no string gives an empty string here, where Android throws
            // Resources.NotFoundException.
            return name != null && strings.TryGetValue(name, out string text) ? text : string.Empty;
        }

        // "@string/x" becomes its text, "@kind/x" the id; anything else is literal.
        static string Text(string value)
        {
            if (value != null && value.StartsWith("@string/"))
            {
                strings.TryGetValue(value.Substring(8), out string text);
                // An unknown @string/ reference stays as the literal reference text, where
                // Android's build rejects it.
                return text ?? value;
            }
            return value == null ? null : Unescape(value);
        }

        static int RefId(string value)
        {
            if (value == null || !value.StartsWith("@"))
            {
                return 0;
            }
            string[] parts = value.TrimStart('@', '+').Split('/');
            if (parts[0] == "android:id")
            {
                FieldInfo field = typeof(Android.Resource.Id).GetFields().FirstOrDefault(f => string.Equals(f.Name, parts[1], StringComparison.OrdinalIgnoreCase));
                return field == null ? 0 : (int)field.GetValue(null);
            }
            string kind = parts[0] == "anim" ? "Animation" : char.ToUpperInvariant(parts[0][0]) + parts[0].Substring(1);
            return Id(kind, parts[1]) ?? 0;
        }

        static string Attr(XElement e, string name)
        {
            return (string)e.Attributes().FirstOrDefault(a => a.Name.LocalName == name && a.Name.Namespace != XNamespace.None)
                ?? (string)e.Attribute(name);
        }

        static XElement Xml(string kind, string name)
        {
            string path = Path.Combine(dir ?? ".", "Resources", kind, name + ".xml");
            lock (files)
            {
                if (!files.TryGetValue(path, out XElement root))
                {
                    files[path] = root = File.Exists(path) ? XElement.Load(path) : null;
                }
                return root;
            }
        }

        // The view tree of Resources/layout/<name>.xml; a missing layout is an empty frame.
        internal static View Inflate(Context context, int layoutId)
        {
            string name = Name("Layout", layoutId);
            XElement root = name == null ? null : Xml("layout", name);
            if (root == null)
            {
                if (name != null || layoutId != 0)
                {
                    Device.Problem("no layout " + (name ?? layoutId.ToString()));
                }
                // A missing layout yields an empty FrameLayout and a reported problem, instead of
                // the exception Android's inflater throws.
                return new FrameLayout(context);
            }
            List<View> views = Build(context, root);
            if (views.Count == 1)
            {
                return views[0];
            }
            FrameLayout frame = new FrameLayout(context);
            views.ForEach(frame.AddView);
            return frame;
        }

        static List<View> Build(Context context, XElement e)
        {
            string tag = e.Name.LocalName;
            if (tag == "merge")
            {
                return e.Elements().SelectMany(c => Build(context, c)).ToList();
            }
            // These tags produce no view, so a fragment declared in a layout is never created,
            // unlike Android, which instantiates it in place.
            if (tag == "requestFocus" || tag == "tag" || tag == "fragment")
            {
                return new List<View>();
            }
            View view;
            if (tag == "include")
            {
                string layout = (string)e.Attribute("layout");
                view = Inflate(context, RefId(layout));
            }
            else
            {
                view = Create(context, tag == "view" ? (string)e.Attribute("class") : tag, e.HasElements);
                if (view is ViewGroup group)
                {
                    foreach (XElement child in e.Elements())
                    {
                        Build(context, child).ForEach(group.AddView);
                    }
                }
            }
            Apply(context, view, e);
            return new List<View> { view };
        }

        static void Apply(Context context, View view, XElement e)
        {
            // Only id, visibility, enabled, text, hint, src, title, headerLayout and menu are
            // applied; other attributes, such as sizes or an onClick handler, are ignored, unlike
            // on Android.
            string id = Attr(e, "id");
            if (id != null)
            {
                view.Id = RefId(id);
                view.Name = id.Substring(id.IndexOf('/') + 1);
            }
            string visibility = Attr(e, "visibility");
            if (visibility != null)
            {
                view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            }
            if (Attr(e, "enabled") == "false")
            {
                view.Enabled = false;
            }
            if (view is TextView text)
            {
                text.Text = Text(Attr(e, "text")) ?? text.Text;
                text.Hint = Text(Attr(e, "hint")) ?? text.Hint;
            }
            if (view is ImageView image && Attr(e, "src") is string src)
            {
                image.Source = RefId(src);
            }
            if (view is AndroidX.AppCompat.Widget.Toolbar toolbar && Attr(e, "title") is string title)
            {
                toolbar.Title = Text(title);
            }
            if (view is Google.Android.Material.Navigation.NavigationView nav)
            {
                if (Attr(e, "headerLayout") is string header)
                {
                    nav.AddHeaderView(Inflate(context, RefId(header)));
                }
                if (Attr(e, "menu") is string menu)
                {
                    InflateMenu(RefId(menu), nav.Menu);
                }
            }
        }

        // Short names are android.widget/webkit/view classes; full Java names go through the [Register] names of the loaded assemblies.
        static View Create(Context context, string tag, bool hasChildren)
        {
            if (viewTypes == null)
            {
                viewTypes = new Dictionary<string, Type>();
                foreach (AssemblyName reference in App?.GetReferencedAssemblies() ?? new AssemblyName[0])
                {
                    try
                    {
                        Assembly.Load(reference);
                    }
                    catch (Exception)
                    {
                    }
                }
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try
                    {
                        types = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        types = ex.Types.Where(t => t != null).ToArray();
                    }
                    foreach (Type type in types.Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(new[] { typeof(Context) }) != null))
                    {
                        string register = type.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                        if (register != null)
                        {
                            viewTypes.TryAdd(register.Replace('/', '.').Replace('$', '.'), type);
                            viewTypes.TryAdd(type.Name, type);
                        }
                        else if (type.Assembly == typeof(View).Assembly && (type.Namespace == "Android.Widget" || type.Namespace == "Android.Webkit" || type.Namespace == "Android.Views"))
                        {
                            viewTypes[type.Name] = type;
                        }
                    }
                }
            }
            if (!viewTypes.TryGetValue(tag ?? "", out Type found))
            {
                viewTypes.TryGetValue(tag?.Substring(tag.LastIndexOf('.') + 1) ?? "", out found);
            }
            // An unresolved tag falls back to FrameLayout when it has children, else to a plain
            // View, where Android's inflater throws InflateException for an unknown class.
            found ??= hasChildren ? typeof(FrameLayout) : typeof(View);
            return (View)Activator.CreateInstance(found, context);
        }

        // Adds the items of Resources/menu/<name>.xml (groups and sub-menus flattened).
        internal static void InflateMenu(int menuId, IMenu menu)
        {
            string name = Name("Menu", menuId);
            XElement root = name == null ? null : Xml("menu", name);
            if (root == null)
            {
                Device.Problem("no menu " + (name ?? menuId.ToString()));
                return;
            }
            // Descendants flattens groups and sub-menus into one list, so a sub-menu's items sit
            // beside the top-level ones rather than under their parent item as on Android.
            foreach (XElement item in root.Descendants().Where(x => x.Name.LocalName == "item"))
            {
                string id = Attr(item, "id");
                var entry = new MenuItem(RefId(id), Text(Attr(item, "title")) ?? "") { Name = id?.Substring(id.IndexOf('/') + 1) };
                entry.SetVisible(Attr(item, "visible") != "false");
                ((Menu)menu).Items.Add(entry);
            }
        }
    }
}
