/*
 * Shows the user's Borsellino entries in a vertical list. OnCreate builds an empty list, wraps it
 * in a BorselliniAdapter and starts the asynchronous load. PrendiBorsellini later refills that
 * same list in place and notifies the adapter. The home button goes back with a slide animation,
 * and any other menu item opens LegendaActivity with the borsellini legend layout.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(Label = "Borsellini", Theme = "@style/AppTheme", Exported = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class BorselliniActivity : AppCompatActivity
    {
        private RecyclerView lista;
        private BorselliniAdapter adapter;
        private List<Borsellino> borsellini;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            // Reuses the subscribers detail layout, which provides the RecyclerView with id lista.
            SetContentView(Resource.Layout.activity_dettaglio_iscritti);

            lista = FindViewById<RecyclerView>(Resource.Id.lista);

            borsellini = new List<Borsellino>();

            // The adapter shares this list instance, so the later Clear and AddRange calls appear
            // once NotifyDataSetChanged runs.
            adapter = new BorselliniAdapter(borsellini);
            lista.HasFixedSize = true;
            lista.SetLayoutManager(new LinearLayoutManager(this));
            lista.SetAdapter(adapter);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            PrendiBorsellini();
        }
        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_refresh, menu);
            return true;
        }

        /// <summary>
        /// async void called from OnCreate without waiting, so the screen first shows an empty list
        /// and fills it when the service returns.
        /// </summary>
        private async void PrendiBorsellini()
        {
            List<Borsellino> dati = await Service.PrendiBorsellini();
            // A null result is treated as empty, so the list is cleared rather than left with old
            // entries.
            if (dati == null) dati = new List<Borsellino> { }; ;
            borsellini.Clear();
            borsellini.AddRange(dati);
            adapter.NotifyDataSetChanged();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Applied after the base call so the closing screen slides out to the right.
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }
            else
            {
                // Every item other than home opens the legend; the layout id in the extra tells
                // LegendaActivity which legend to show.
                Intent a = new Intent(this, typeof(LegendaActivity));
                a.PutExtra("layout", Resource.Layout.activity_legenda_borsellini);
                StartActivity(a);
            }
            return true;
        }

    }
}
