/*
 * Shows the promotions menu with four rows, each checked against the server before its section
 * opens. A tap awaits the matching Service.Is...Available call. NULLA shows the server error
 * dialog, OK opens the section with a slide-in animation, and any other value shows the
 * coming-soon dialog. The gifts row also needs Config.Login to be true; otherwise the login alert
 * is shown in place of the screen. Back and Up leave with the reverse slide.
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
    [Activity(
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, 
        Exported = false, 
        Theme = "@style/AppTheme", 
        Label = "Promozioni e Convenzioni"
    )]
    public class PromozioniMenuActivity : AppCompatActivity
    {
        /// <summary>
        /// Row containers looked up in OnCreate and used there only to attach the click handlers.
        /// </summary>
        LinearLayout corso;
        LinearLayout fedelta;
        LinearLayout regali;
        LinearLayout convenzioni;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Same API 21 guard for the system-bar flag as the other screens.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_promozioni_menu);

            corso = FindViewById<LinearLayout>(Resource.Id.corso);
            fedelta = FindViewById<LinearLayout>(Resource.Id.fedelta);
            regali = FindViewById<LinearLayout>(Resource.Id.regali);
            convenzioni = FindViewById<LinearLayout>(Resource.Id.convenzioni);

            corso.Click += async (a, c) => {

                var Visibile = await Service.IsPromozioniAvailable();
                // In this menu NULLA, not KO, is the value that brings up the server error dialog.
                if (Visibile == ServiceResults.NULLA)
                {
                    UtilityCSharp.ShowServerError(this);
                }
                else if (Visibile == ServiceResults.OK)
                {
                    StartActivity(typeof(PromozioniActivity));
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            regali.Click += async (a, c) => {

                var Visibile = await Service.IsRegaliAvailable();
                if (Visibile == ServiceResults.NULLA)
                {
                    UtilityCSharp.ShowServerError(this);
                }
                else if (Visibile == ServiceResults.OK)
                {
                    // Availability is checked before login. A logged-out user sees the login alert
                    // only when the section is available; otherwise the error or coming-soon
                    // dialog appears regardless of login.
                    if (Config.Login)
                    {
                        StartActivity(typeof(RegaliActivity));
                        OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                    }
                    else
                        UtilityCSharp.ShowLoginAlert(this);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            convenzioni.Click += async (a, c) => {

                var Visibile = await Service.IsConvenzioniAvailable();
                if (Visibile == ServiceResults.NULLA)
                {
                    UtilityCSharp.ShowServerError(this);
                }
                else if (Visibile == ServiceResults.OK)
                {
                    StartActivity(typeof(ConvenzioniActivity));
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            fedelta.Click += async (a, c) => {

                var Visibile = await Service.IsFedeltaAvailable();
                if (Visibile == ServiceResults.NULLA)
                {
                    UtilityCSharp.ShowServerError(this);
                }
                else if (Visibile == ServiceResults.OK)
                {
                    StartActivity(typeof(LoyaltyActivity));
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            // Shows the Up arrow, which OnOptionsItemSelected turns into a back press.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.push_right_in, Resource.Animation.push_right_out);
        }

        /// <summary>
        /// Only Home does anything, but every item is reported as handled.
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
