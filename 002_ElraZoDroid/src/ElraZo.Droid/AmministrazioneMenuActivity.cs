/*
 * Administration menu that sends each tile to another screen or to an external link. The presenze
 * and clienti tiles are hidden as soon as they are found, though their click handlers are still
 * attached. The iscritti and infoInterne tiles first ask the service whether their section is
 * available and branch on the answer, while the cloud tile opens Config.PRESENZA_ONLINE_CLOUD_LINK
 * in whichever app handles it. Back and the toolbar Up arrow both leave with the pull-up
 * animation.
 */
using System;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.App;
using Android.Content;
using Android.Content.PM;
using ElraZo.Model;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace ElraZo.Droid
{
    [Activity(Label = "Amministrazione", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait, Exported = false)]
    public class AmministrazioneMenuActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        LinearLayout iscritti, infoInterne, presenze, clienti,presenza_online_cloud;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Asks the window to draw the system bar backgrounds, a flag present from Lollipop on;
            // set before base.OnCreate and the content view.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.amministrazione_menu);

            iscritti = FindViewById<LinearLayout>(Resource.Id.iscrittiId);
            infoInterne = FindViewById<LinearLayout>(Resource.Id.infoInterneId);
            presenze = FindViewById<LinearLayout>(Resource.Id.presenzeId);
            // Gone hides the tile and also removes its space from the layout.
            presenze.Visibility= Android.Views.ViewStates.Gone;
            presenza_online_cloud = FindViewById<LinearLayout>(Resource.Id.presenza_online_cloud);
            clienti = FindViewById<LinearLayout>(Resource.Id.clientiId);
            clienti.Visibility = ViewStates.Gone;

            clienti.Click += delegate (object sender, EventArgs e) {
                StartActivity(typeof(ListaClientiActivity));
                OverridePendingTransition(Resource.Animation.pull_down_in, Resource.Animation.pull_down_out);
            };

            presenza_online_cloud.Click += delegate (object sender, EventArgs e) {
                try
                {
                    // When no app can view the URI, the ActivityNotFoundException is only logged,
                    // so the tap has no visible effect.
                    var uri = Android.Net.Uri.Parse(Config.PRESENZA_ONLINE_CLOUD_LINK);
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.pull_down_in, Resource.Animation.pull_down_out);
                }catch(ActivityNotFoundException ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
                
            };

            // Three outcomes: SERVER_DOWN shows the server error, SUCCESS opens IscrittiActivity,
            // and any other result shows the coming-soon notice.
            iscritti.Click += async delegate (object sender, EventArgs e) {
                var available = await Service.IsIscrittiAvailable();
                if (available == ServiceResults.SERVER_DOWN)
                {
                    UtilityCSharp.ShowServerError(this);  
                }else if(available == ServiceResults.SUCCESS)
                {               
                    StartActivity(typeof(IscrittiActivity));
                    OverridePendingTransition(Resource.Animation.pull_down_in, Resource.Animation.pull_down_out);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }

            };

            presenze.Click += delegate (object sender, EventArgs e) {
                // Reuses the news detail screen: the URL is passed as DESCRIPTION and IS_LINK is
                // set to true.
                Intent intent = new Intent(this, typeof(NewsActivityDetail));
                intent.PutExtra(NewsActivityDetail.TITLE, "Presenze Online");
                intent.PutExtra(NewsActivityDetail.DESCRIPTION, Config.PRESENZE_ONLINE_URL);
                intent.PutExtra(NewsActivityDetail.IS_LINK, true);

                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.pull_down_in, Resource.Animation.pull_down_out);

            };

            // Same three-way check as iscritti, against the info-interne availability call.
            infoInterne.Click += async delegate (object sender, EventArgs e) {
                var available = await Service.IsInfoInterneAvailable();

                if (available == ServiceResults.SERVER_DOWN)
                {
                    UtilityCSharp.ShowServerError(this);
                    
                }
                else if(available == ServiceResults.SUCCESS)
                {
                    StartActivity(typeof(InfoInterneActivity));
                    OverridePendingTransition(Resource.Animation.pull_down_in, Resource.Animation.pull_down_out);
                }
                else
                {
                    UtilityCSharp.ShowComingSoon(this);
                }

            };
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.pull_up_in, Resource.Animation.pull_up_out);

        }
        /// <summary>
        /// Every item returns true; only Home triggers back navigation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }
            return true;
        }

        /// <summary>
        /// Shows a coming-soon dialog whose OK button only closes it.
        /// </summary>
        private void comingSoon()
        {
            AlertDialog.Builder warning = new AlertDialog.Builder(this);
            warning.SetTitle("Presto disponibile");
            warning.SetMessage("Sezione momentaneamente non disponibile ");

            warning.SetPositiveButton("Ok", (senderAlert, args) => { });
            Dialog d = warning.Create();
            d.Show();
        }


    }
}
