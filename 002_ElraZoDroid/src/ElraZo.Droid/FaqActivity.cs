/*
 * Reuses NewsBaseActivity for the FAQ content, setting the Faq ActivityType before base.OnCreate
 * runs.
 */
using Android.App;
using Android.OS;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "FAQ", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class FaqActivity : NewsBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetActivityType((int)NewsBaseActivity.ActivityType.Faq);
            base.OnCreate(savedInstanceState);
        }
    }
}
