/*
 * Shows a menu of five course-related tiles. Tapping a tile first asks the server whether that
 * section is available, and only then opens the matching screen. Every tap handler branches three
 * ways on the returned ServiceResults: ConnectionError shows a server error, Success starts the
 * target activity with a fade, and any other value shows a coming-soon notice. Back navigation
 * goes through OnBackPressed, whether it comes from the system button or the toolbar home arrow,
 * so both use the same slide-back animation.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using System;
using AndroidX.AppCompat.App;
using Square.Picasso;
using Intent = Android.Content.Intent;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Environment = Android.OS.Environment;
using File = System.IO.File;
using Android.OS;
using Android.Preferences;


namespace ElraZo.Droid
{
    [Activity(Label = "Orari e Corsi", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme", Exported = false)]
    public class CorsiMenuActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        private LinearLayout orario, programma, info, reception, istruttori;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // DrawsSystemBarBackgrounds exists only from Lollipop (API 21) on, so older versions
            // skip setting the flag.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.corsimenu_activity);

            // These lookups need SetContentView to have run first. Each id must exist in
            // corsimenu_activity, or the field stays null and the Click subscription below throws.
            orario = FindViewById<LinearLayout>(Resource.Id.Orario);
            info = FindViewById<LinearLayout>(Resource.Id.Info);
            programma = FindViewById<LinearLayout>(Resource.Id.Programma);
            reception = FindViewById<LinearLayout>(Resource.Id.Reception);
            istruttori = FindViewById<LinearLayout>(Resource.Id.Istruttori);

            // The handlers are async delegates, so the availability check does not block the UI
            // thread and the branch runs when the await resumes. Nothing stops repeated taps, so
            // each tap starts its own check.
            info.Click += async delegate
            {
                Model.ServiceResults results = await Service.IsInfoCorsiAvailable();
                if (results == Model.ServiceResults.ConnectionError)
                {
                    UtilityCSharp.ShowServerError(this);
                    return;
                }
                else if (results == Model.ServiceResults.Success)
                {
                    // OverridePendingTransition replaces the default transition only because it is
                    // called right after StartActivity.
                    StartActivity(typeof(InfoCorsiActivity));
                    OverridePendingTransition(Resource.Animation.FadeIn, Resource.Animation.FadeOut);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                    return;
                }


            };

            istruttori.Click += async delegate
            {
                Model.ServiceResults results = await Service.IsIstruttoriAvailable();
                if (results == Model.ServiceResults.ConnectionError)
                {
                    UtilityCSharp.ShowServerError(this);
                    return;
                }
                else if (results == Model.ServiceResults.Success)
                {
                    StartActivity(typeof(IstruttoriActivity));
                    OverridePendingTransition(Resource.Animation.FadeIn, Resource.Animation.FadeOut);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                    return;
                }
            };

            // The programma tile is gated by the acquafitness availability check and opens
            // ProgrammaAcquafitnessActivity.
            programma.Click += async delegate
            {
                Model.ServiceResults results = await Service.IsAcquafitnessAvailable();
                if (results == Model.ServiceResults.ConnectionError)
                {
                    UtilityCSharp.ShowServerError(this);
                    return;
                }
                else if (results == Model.ServiceResults.Success)
                {
                    StartActivity(typeof(ProgrammaAcquafitnessActivity));
                    OverridePendingTransition(Resource.Animation.FadeIn, Resource.Animation.FadeOut);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            orario.Click += async delegate
            {
                Model.ServiceResults results = await Service.IsOrariCorsiAvailable();
                if (results == Model.ServiceResults.ConnectionError)
                {
                    UtilityCSharp.ShowServerError(this);
                    return;
                }
                else if (results == Model.ServiceResults.Success)
                {
                    StartActivity(typeof(OrariActivity));
                    OverridePendingTransition(Resource.Animation.FadeIn, Resource.Animation.FadeOut);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            reception.Click += async delegate
            {
                Model.ServiceResults results = await Service.IsReceptionAvailable();
                if (results == Model.ServiceResults.ConnectionError)
                {
                    UtilityCSharp.ShowServerError(this);
                    return;
                }
                else if (results == Model.ServiceResults.Success)
                {
                    StartActivity(typeof(OrariReceptionActivity));
                    OverridePendingTransition(Resource.Animation.FadeIn, Resource.Animation.FadeOut);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }
            };

            //enable back button
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

        }


        /// <summary>
        /// Base is called first so the activity finishes, then the slide-back animation is applied
        /// to that finish.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.SlideInBack, Resource.Animation.SlideOutBack);

        }

        /// <summary>
        /// Returns true for every item, so any menu item, not just Home, is reported as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            //top toolbar back button enable
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Routing the toolbar arrow through OnBackPressed gives it the same finish and
                // animation as the hardware back key.
                OnBackPressed();
            }
            return true;
        }
    }
}
