// Stand-in of Google.Android.Material (Xamarin.Google.Android.Material): NavigationView, TabLayout, Snackbar.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;

namespace Google.Android.Material.Navigation
{
    // Keeps its menu (filled from app:menu by the device), its headers (app:headerLayout) and the item listener.
    [Register("com/google/android/material/navigation/NavigationView", DoNotGenerateAcw = true)]
    public class NavigationView : FrameLayout
    {
        readonly List<View> headers = new List<View>();
        IOnNavigationItemSelectedListener listener;

        public NavigationView(Context context) : base(context)
        {
        }

        public IMenu Menu { get; } = new global::Android.Views.Menu();

        public ColorStateList ItemIconTintList { get; set; }

        public int HeaderCount
        {
            get { return headers.Count; }
        }

        public void AddHeaderView(View view)
        {
            headers.Add(view);
        }

        public View GetHeaderView(int index)
        {
            return index >= 0 && index < headers.Count ? headers[index] : null;
        }

        public void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener)
        {
            this.listener = listener;
        }

        // The device taps a menu item: the listener decides, as on a device.
        public bool SelectItem(IMenuItem item)
        {
            return listener != null && listener.OnNavigationItemSelected(item);
        }

        public interface IOnNavigationItemSelectedListener : IJavaObject
        {
            bool OnNavigationItemSelected(IMenuItem menuItem);
        }
    }
}

namespace Google.Android.Material.Tabs
{
    // Tabs follow the pager it was set up with: one per page, titled by the adapter's page titles.
    [Register("com/google/android/material/tabs/TabLayout", DoNotGenerateAcw = true)]
    public class TabLayout : FrameLayout
    {
        public TabLayout(Context context) : base(context)
        {
        }

        internal ViewPager ViewPager { get; private set; }

        internal int SelectedTabIndicatorColor { get; private set; }

        public void SetupWithViewPager(ViewPager viewPager)
        {
            ViewPager = viewPager;
        }

        public void SetSelectedTabIndicatorColor(int color)
        {
            SelectedTabIndicatorColor = color;
        }
    }
}

namespace Google.Android.Material.Snackbar
{
    // Keeps the view it was made on, its text and length; Show raises Shown for the device to put it on the screen.
    [Register("com/google/android/material/snackbar/Snackbar", DoNotGenerateAcw = true)]
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthShort = -1;

        Snackbar(View view, string text, int duration)
        {
            Anchor = view;
            Text = text;
            Duration = duration;
        }

        internal static event EventHandler Shown;

        internal View Anchor { get; }

        internal string Text { get; }

        internal int Duration { get; }

        public bool IsShown { get; private set; }

        public static Snackbar Make(View view, string text, int duration)
        {
            return new Snackbar(view, text, duration);
        }

        public void Show()
        {
            IsShown = true;
            Shown?.Invoke(this, EventArgs.Empty);
        }
    }
}
