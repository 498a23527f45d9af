/*
 * Reuses NewsBaseActivity for internal information, setting the Info ActivityType before
 * base.OnCreate runs.
 */
using Android.App;
using Android.OS;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Info Interne", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class InfoInterneActivity : NewsBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetActivityType((int)NewsBaseActivity.ActivityType.Info);
            base.OnCreate(savedInstanceState);
        }
    }
}
