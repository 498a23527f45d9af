/*
 * Shows a legend screen whose layout resource id the caller sends in the int extra "layout".
 * Without that extra, GetIntExtra returns the default 0 and the activity finishes at once instead
 * of calling SetContentView. The home button and back both just close it, with no slide animation.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(Label = "Legenda", Theme = "@style/AppTheme", Exported = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LegendaActivity : AppCompatActivity
    {
        private int layout;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            layout = this.Intent.GetIntExtra("layout", 0);
            // 0 means the extra was missing, since 0 is the default passed above.
            if (layout == 0)
            {
                this.Finish();
                // Returning here skips SetContentView and the action bar setup for an activity
                // that is already finishing.
                return;
            }
            SetContentView(layout);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            return true;

        }
    }
}
