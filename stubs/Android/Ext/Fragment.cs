// Stand-in of AndroidX.Fragment.App (Xamarin.AndroidX.Fragment): FragmentActivity, Fragment, FragmentManager, FragmentPagerAdapter.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
    [Register("androidx/fragment/app/FragmentActivity", DoNotGenerateAcw = true)]
    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager supportFragmentManager;

        public FragmentManager SupportFragmentManager
        {
            get { return supportFragmentManager ??= new FragmentManager(this); }
        }
    }

    // The fragments an activity hosts; the device attaches them and runs their lifecycle (all public, as in the binding).
    [Register("androidx/fragment/app/FragmentManager", DoNotGenerateAcw = true)]
    public class FragmentManager : Java.Lang.Object
    {
        readonly List<Fragment> fragments = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity)
        {
            Activity = activity;
        }

        internal FragmentActivity Activity { get; }

        public IList<Fragment> Fragments
        {
            get { return fragments.AsReadOnly(); }
        }

        internal void Add(Fragment fragment)
        {
            if (!fragments.Contains(fragment))
            {
                fragment.Activity = Activity;
                fragments.Add(fragment);
            }
        }
    }

    [Register("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object
    {
        public Fragment()
        {
        }

        public Bundle Arguments { get; set; }

        public FragmentActivity Activity { get; internal set; }

        public bool HasOptionsMenu { get; set; }

        // The view OnCreateView returned, kept by the device.
        public View View { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        /// <summary>
        /// With no Activity this throws NullReferenceException; a detached Fragment throws
        /// IllegalStateException instead.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }
    }

    // One fragment per page, made once by GetItem and added to the activity's fragment manager.
    [Register("androidx/fragment/app/FragmentPagerAdapter", DoNotGenerateAcw = true)]
    public abstract class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        readonly FragmentManager fragmentManager;
        readonly Dictionary<int, Fragment> pages = new Dictionary<int, Fragment>();

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            fragmentManager = fm;
        }

        public abstract Fragment GetItem(int position);

        /// <summary>
        /// Caches by position in a dictionary; FragmentPagerAdapter instead finds an existing
        /// fragment in the manager by a tag made from the container id and item id.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            if (!pages.TryGetValue(position, out Fragment fragment))
            {
                fragment = GetItem(position);
                pages[position] = fragment;
            }
            fragmentManager?.Add(fragment);
            return fragment;
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return @object is Fragment fragment && fragment.View == view;
        }
    }
}
