// Stand-in of AndroidX.AppCompat (Xamarin.AndroidX.AppCompat): AppCompatActivity, ActionBar, AlertDialog, Toolbar, SearchView, AppCompatSpinner, ActionBarDrawerToggle.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        ActionBar supportActionBar;

        public AppCompatActivity()
        {
        }

        // Without a toolbar the theme's own bar stands in, so the app's SupportActionBar calls always find one.
        public ActionBar SupportActionBar
        {
            // Never returns null here. In AppCompat, this property is null under a theme without
            // an action bar until a toolbar is set with SetSupportActionBar.
            get { return supportActionBar ??= new ActionBar(null); }
        }

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            supportActionBar = new ActionBar(toolbar) { Title = supportActionBar?.Title ?? toolbar?.Title };
        }
    }

    // Keeps its title (on the toolbar it wraps, if any) and the up button.
    public class ActionBar : Java.Lang.Object
    {
        string title;

        internal ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            Toolbar = toolbar;
        }

        internal AndroidX.AppCompat.Widget.Toolbar Toolbar { get; }

        internal bool DisplayHomeAsUpEnabled { get; private set; }

        public string Title
        {
            get { return Toolbar != null ? Toolbar.Title : title; }
            set
            {
                title = value;
                if (Toolbar != null)
                {
                    Toolbar.Title = value;
                }
            }
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            DisplayHomeAsUpEnabled = showHomeAsUp;
        }
    }

    [Register("androidx/appcompat/app/AppCompatDialog", DoNotGenerateAcw = true)]
    public class AppCompatDialog : Android.App.Dialog
    {
        public AppCompatDialog(Context context) : base(context)
        {
        }
    }

    // What the builder collected: title, message, list items and buttons, which the device can show and press.
    [Register("androidx/appcompat/app/AlertDialog", DoNotGenerateAcw = true)]
    public class AlertDialog : AppCompatDialog, IDialogInterface
    {
        internal readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();
        internal EventHandler<DialogClickEventArgs> itemsHandler;

        protected AlertDialog(Context context) : base(context)
        {
        }

        internal string Title { get; set; }

        internal string Message { get; set; }

        internal IList<string> Items { get; set; } = new string[0];

        // In screen order: neutral, negative, positive.
        internal IEnumerable<string> ButtonTexts
        {
            get { return buttons.OrderBy(b => b.Which).Select(b => b.Text); }
        }

        // Presses the button with this text: runs the app's handler, then the dialog goes away.
        public bool PressButton(string text)
        {
            foreach (var button in buttons)
            {
                if (string.Equals(button.Text, text, StringComparison.OrdinalIgnoreCase))
                {
                    button.Handler?.Invoke(this, new DialogClickEventArgs(button.Which));
                    Dismiss();
                    return true;
                }
            }
            return false;
        }

        public void PressItem(int position)
        {
            itemsHandler?.Invoke(this, new DialogClickEventArgs(position));
            Dismiss();
        }

        [Register("androidx/appcompat/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            const int Positive = -1, Negative = -2, Neutral = -3;
            readonly Context context;
            readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();
            string title, message;
            string[] items = new string[0];
            EventHandler<DialogClickEventArgs> itemsHandler;

            public Builder(Context context)
            {
                this.context = context;
            }

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                this.items = items;
                itemsHandler = handler;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return Button(Positive, text, handler);
            }

            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener)
            {
                return Button(Positive, text, listener == null ? null : (s, e) => listener.OnClick((IDialogInterface)s, e.Which));
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return Button(Negative, text, handler);
            }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return Button(Neutral, text, handler);
            }

            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons.RemoveAll(b => b.Which == which);
                buttons.Add((which, text, handler));
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context) { Title = title, Message = message, Items = items, itemsHandler = itemsHandler };
                dialog.buttons.AddRange(buttons);
                return dialog;
            }

            public AlertDialog Show()
            {
                AlertDialog dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    [Register("androidx/appcompat/app/ActionBarDrawerToggle", DoNotGenerateAcw = true)]
    public class ActionBarDrawerToggle : Java.Lang.Object, AndroidX.DrawerLayout.Widget.DrawerLayout.IDrawerListener
    {
        /// <summary>
        /// Every argument is ignored. In AppCompat, the toggle with a toolbar sets its navigation
        /// icon and makes a tap on it open or close the drawer. In this stub, nothing is wired.
        /// </summary>
        public ActionBarDrawerToggle(Android.App.Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
        }

        /// <summary>
        /// Does nothing. In AppCompat, it matches the drawer indicator to whether the drawer is
        /// open.
        /// </summary>
        public virtual void SyncState()
        {
        }

        /// <summary>
        /// Does nothing. In AppCompat, it moves the drawer indicator back to its closed position.
        /// </summary>
        public virtual void OnDrawerClosed(View drawerView)
        {
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    [Register("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        public string Title { get; set; }
    }

    [Register("androidx/appcompat/widget/AppCompatSpinner", DoNotGenerateAcw = true)]
    public class AppCompatSpinner : Android.Widget.Spinner
    {
        public AppCompatSpinner(Context context) : base(context)
        {
        }
    }

    [Register("androidx/appcompat/widget/SearchView", DoNotGenerateAcw = true)]
    public class SearchView : Android.Widget.LinearLayout
    {
        public SearchView(Context context) : base(context)
        {
        }

        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        public string Query { get; private set; } = "";

        public string QueryHint { get; set; }

        internal bool IconifiedByDefault { get; private set; } = true;

        public void SetIconifiedByDefault(bool iconified)
        {
            IconifiedByDefault = iconified;
        }

        // The device types a query and, with submit, raises QueryTextSubmit as the keyboard's search key does.
        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            if (submit)
            {
                // Raised even when the query is empty or blank. AppCompat's SearchView passes a
                // submit to the listener only when the query has non-blank text.
                QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(true, Query));
            }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query)
            {
                Handled = handled;
                Query = query;
            }

            public bool Handled { get; set; }

            public string Query { get; }
        }
    }
}
