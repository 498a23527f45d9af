/*
 * Sets up a screen with a toolbar acting as the action bar with an up arrow, and a tab strip bound
 * to a view pager whose pages come from SectionsPagerAdapterAbbonamenti. SetupWithViewPager keeps
 * tab selection and page swiping in step. Back navigation, from the up arrow or the hardware key,
 * plays a slide-out-to-the-right transition.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using MaterialCalendarLibrary;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Abbonamenti", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AbbonamentiActivity : AppCompatActivity
    {
        SectionsPagerAdapterAbbonamenti mSectionsPagerAdapter;

        

        AndroidX.ViewPager.Widget.ViewPager mViewPager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // On Lollipop and later the window is flagged to draw the system bar backgrounds
            // itself, set before base.OnCreate builds the window content.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_storico_prenotazioni);

            AndroidX.AppCompat.Widget.Toolbar toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            // SupportActionBar is only available after SetSupportActionBar has installed the
            // toolbar, so this order is needed.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            mSectionsPagerAdapter = new SectionsPagerAdapterAbbonamenti(SupportFragmentManager);
            mViewPager = (AndroidX.ViewPager.Widget.ViewPager)FindViewById(Resource.Id.container);
            mViewPager.Adapter = mSectionsPagerAdapter;
            TabLayout tabLayout = (TabLayout)FindViewById(Resource.Id.tabs);
            tabLayout.SetupWithViewPager(mViewPager);
            tabLayout.SetSelectedTabIndicatorColor(ContextCompat.GetColor(this, Android.Resource.Color.White));
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Called right after the finish started by base.OnBackPressed so it replaces the
            // default exit animation.
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Returning false keeps the options menu from being shown at all.
            return false;
        }
    }
}
