/*
 * Reuses NewsBaseActivity for current promotions, setting the Promozioni ActivityType before
 * base.OnCreate runs.
 */
using Android.App;
using Android.OS;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Promozioni in corso", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PromozioniActivity : NewsBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetActivityType((int)NewsBaseActivity.ActivityType.Promozioni);
            base.OnCreate(savedInstanceState);
        }
    }
}
