/*
 * Shows the user's token-based services in a list. OnCreate wires a RecyclerView to a
 * GettoneAdapter that shares the gettoni list. getGettoni then shows a progress dialog, awaits
 * Service.GetGettoni, dismisses the dialog and refills the shared list in place before notifying
 * the adapter. A null result is treated as an empty list.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Views;
using Android.Webkit;

namespace ElraZo.Droid
{
    [Activity(
    Label = "Servizi a gettone",
    Theme = "@style/AppTheme",
   ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
    Exported = false
    )]
    public class GettoniActivity : AppCompatActivity
    {
        AndroidX.RecyclerView.Widget.RecyclerView lista;
        GettoneAdapter adapter;
        List<ElraZo.Model.Gettone> gettoni;
        ProgressDialog progress;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_listabasic);
            lista = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.lista);
            gettoni = new List<ElraZo.Model.Gettone>();
            adapter = new GettoneAdapter(gettoni);
            lista.HasFixedSize = true;
            lista.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(this));
            lista.SetAdapter(adapter);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // getGettoni is async void, so OnCreate returns while the fetch is still running.
            getGettoni();
        }

        private async void getGettoni()
        {
            // The last argument makes the progress indeterminate; the dialog is dismissed right
            // after the await, before the list is touched.
            progress = ProgressDialog.Show(this, "Attendere", "Recupero informazioni", true);
            List<ElraZo.Model.Gettone> gettoni = await Service.GetGettoni();
            progress.Dismiss();
            if (gettoni == null)
                gettoni = new List<ElraZo.Model.Gettone>();
            // Clear and AddRange keep the same List instance the adapter was built with; assigning
            // a new list to the field would leave the adapter showing the old one.
            this.gettoni.Clear();
            this.gettoni.AddRange(gettoni);
            adapter.NotifyDataSetChanged();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.Slide_Left_Fade_In, Resource.Animation.Slide_Out_Left);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            // The up arrow reuses OnBackPressed and its slide animation; true is returned for any
            // item.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }
            return true;
        }
    }
}
