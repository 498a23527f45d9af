/*
 * Shows the "Altro" menu, a screen of four tappable rows. Each row opens its section screen only
 * after a server check says the section is available. On every tap the matching
 * Service.Is...Available call is awaited, and its ServiceResults value picks one of three
 * outcomes: KO shows the server error dialog, OK starts the section activity with a slide-in
 * animation, and any other value shows the coming-soon dialog. Back and the action bar Up button
 * both leave the screen with the reverse slide animation.
 */
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Content;
using Android.Views;
using Android.App;
using Android.Widget;
using System;
using ElraZo.Model;

namespace ElraZo.Droid
{
    /// <summary>
    /// Locked to portrait and not exported, so only intents from inside the app can open it.
    /// </summary>
    [Activity(
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, 
        Exported = false, 
        Theme = "@style/AppTheme", 
        Label = "Altro"
    )]
    public class AltroMenuActivity : AppCompatActivity
    {
        /// <summary>
        /// Row containers looked up in OnCreate; they are used there only to attach the click
        /// handlers.
        /// </summary>
        LinearLayout contatti;
        LinearLayout faq;
        LinearLayout regolamenti;
        LinearLayout notifiche;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // DrawsSystemBarBackgrounds exists only from API 21 (Lollipop), so older devices skip
            // adding the flag.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_altro_menu);

            contatti = FindViewById<LinearLayout>(Resource.Id.contatti);
            regolamenti = FindViewById<LinearLayout>(Resource.Id.regolamenti);
            faq = FindViewById<LinearLayout>(Resource.Id.faq);
            notifiche = FindViewById<LinearLayout>(Resource.Id.notifiche);

            // The handler is async and awaits the server before reacting, so a slow reply delays
            // the outcome, and repeated taps each start their own check.
            regolamenti.Click += async (a, c) => {

                var Visibile = await Service.IsRegolamentiAvailable();
                if (Visibile == ServiceResults.KO)
                {
                    UtilityCSharp.ShowServerError(this);
                }
                else if (Visibile == ServiceResults.OK)
                {
                    StartActivity(typeof(RegolamentiActivity));
                    // The slide-left pair used when opening a section matches the slide-right pair
                    // in OnBackPressed, so entering and leaving look like opposite moves.
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            faq.Click += async (a, c) => {

                var Visibile = await Service.IsFaqAvailable();
                if (Visibile == ServiceResults.KO)
                {
                    UtilityCSharp.ShowServerError(this);
                }
                else if (Visibile == ServiceResults.OK)
                {
                    StartActivity(typeof(FaqActivity));
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            contatti.Click += async (a, c) => {

                var Visibile = await Service.IsContattiAvailable();
                if (Visibile == ServiceResults.KO)
                {
                    UtilityCSharp.ShowServerError(this);
                }
                else if (Visibile == ServiceResults.OK)
                {
                    StartActivity(typeof(ContattiActivity));
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            notifiche.Click += async (a, c) => {

                var Visibile = await Service.IsNotificheAvailable();
                if (Visibile == ServiceResults.KO)
                {
                    UtilityCSharp.ShowServerError(this);
                }
                else if (Visibile == ServiceResults.OK)
                {
                    StartActivity(typeof(NotificheActivity));
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        /// <summary>
        /// Builds and shows a coming-soon dialog whose Ok button only dismisses it.
        /// </summary>
        private void comingSoon()
        {
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);

            alert.SetTitle("Presto disponibile");
            alert.SetMessage("Sezione momentaneamente non disponibile ");
            alert.SetPositiveButton("Ok", (senderAlert, args) =>
            {
                return;
            });

            Dialog dialog = alert.Create();
            dialog.Show();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // The transition is set after base.OnBackPressed so it applies to this activity
            // finishing.
            OverridePendingTransition(Resource.Animation.push_right_in, Resource.Animation.push_right_out);
        }

        /// <summary>
        /// Only Home is acted on, by behaving like the back key; true is returned for every item,
        /// so no item is passed on to the base handling.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            return true;
        }

    }
}
