/*
 * Reuses NewsBaseActivity for the Convenzioni content, setting that ActivityType through
 * SetActivityType before base.OnCreate runs.
 */
using Android.App;
using Android.OS;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Esercizi convenzionati", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ConvenzioniActivity : NewsBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetActivityType((int)NewsBaseActivity.ActivityType.Convenzioni);
            base.OnCreate(savedInstanceState);
        }
    }
}
