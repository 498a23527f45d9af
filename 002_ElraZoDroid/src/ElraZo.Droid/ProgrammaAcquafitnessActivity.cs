/*
 * Lists upcoming courses. OnCreate wires an empty list to a CorsiAdapter built with false as its
 * flag, then starts prendiProgramma. That call asks the service for bookings from now with the
 * fixed arguments 32, 90 and false, and replaces the list contents. Nothing subscribes to
 * ItemClick, so tapping a row does nothing.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(Label = "Programma Acquafitness", Theme = "@style/AppTheme", Exported = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProgrammaAcquafitnessActivity : AppCompatActivity
    {
        private RecyclerView lista;
        private CorsiAdapter adapter;
        private List<Corso> corsi;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            // Borrows the subscribers detail layout for its RecyclerView with id lista.
            SetContentView(Resource.Layout.activity_dettaglio_iscritti);

            lista = FindViewById<RecyclerView>(Resource.Id.lista);
            corsi = new List<Corso>();

            adapter = new CorsiAdapter(corsi, false);
            lista.HasFixedSize = true;
            lista.SetLayoutManager(new LinearLayoutManager(this));
            lista.SetAdapter(adapter);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            prendiProgramma();


        }

        private async void prendiProgramma()
        {
            // This local lista hides the RecyclerView field and holds the fetched courses.
            List<Corso> lista = await Service.PrendiPrenotazioniTutte(32, DateTime.Now, 90, false);
            corsi.Clear();
            // The contents are replaced in place, so the adapter, which holds this same list,
            // shows them after the notify.
            corsi.AddRange(lista);
            adapter.NotifyDataSetChanged();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            // Returns true for every item, home included.
            return true;

        }
    }
}
