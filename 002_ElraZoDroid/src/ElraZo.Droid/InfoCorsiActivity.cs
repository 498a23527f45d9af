/*
 * Reuses NewsBaseActivity for course information, setting the Infocorsi ActivityType before
 * base.OnCreate runs.
 */
using Android.App;
using Android.OS;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Info Corsi", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class InfoCorsiActivity : NewsBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetActivityType((int)NewsBaseActivity.ActivityType.Infocorsi);
            base.OnCreate(savedInstanceState);
        }
    }
}
