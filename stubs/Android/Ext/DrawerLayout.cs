// Stand-in of AndroidX.DrawerLayout.Widget (Xamarin.AndroidX.DrawerLayout): DrawerLayout and its listener.
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
    // Keeps whether the drawer is open and tells its listeners.
    [Register("androidx/drawerlayout/widget/DrawerLayout", DoNotGenerateAcw = true)]
    public class DrawerLayout : ViewGroup
    {
        readonly List<IDrawerListener> listeners = new List<IDrawerListener>();
        bool open;

        public DrawerLayout(Context context) : base(context)
        {
        }

        public void AddDrawerListener(IDrawerListener listener)
        {
            listeners.Add(listener);
        }

        /// <summary>
        /// Ignores gravity; nothing sets open, so this is false, unlike DrawerLayout, which checks
        /// the drawer at that gravity.
        /// </summary>
        public bool IsDrawerOpen(int gravity)
        {
            return open;
        }

        public void CloseDrawer(int gravity)
        {
            if (open)
            {
                open = false;
                listeners.ForEach(l => l.OnDrawerClosed(this));
            }
        }

        public interface IDrawerListener : IJavaObject
        {
            void OnDrawerClosed(View drawerView);
        }
    }
}
