/*
 * Reuses NewsBaseActivity for the rules pages, setting the Regolamenti ActivityType before
 * base.OnCreate runs.
 */
using Android.App;
using Android.OS;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Regolamenti", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class RegolamentiActivity : NewsBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetActivityType((int)NewsBaseActivity.ActivityType.Regolamenti);
            base.OnCreate(savedInstanceState);
        }
    }
}
