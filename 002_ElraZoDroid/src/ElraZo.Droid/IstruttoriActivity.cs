/*
 * Reuses NewsBaseActivity for the staff list, setting the Istruttori ActivityType before
 * base.OnCreate runs.
 */
using Android.App;
using Android.OS;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Istruttori e Collaboratori", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class IstruttoriActivity : NewsBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetActivityType((int)NewsBaseActivity.ActivityType.Istruttori);
            base.OnCreate(savedInstanceState);
        }
    }
}
