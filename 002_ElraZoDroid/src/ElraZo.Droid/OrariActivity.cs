/*
 * Lets the user pick a course category and then a service from two spinners, and lists the
 * matching Corso items for one week. Loading is chained: prendiCategorieCorsi fills the category
 * spinner and only then subscribes both selection handlers, and choosing a category calls
 * prendiServizi, which fills the service spinner with "Tutti" in front. Choosing "Tutti" calls
 * prendiCorsi to fetch the week from Service, while choosing a specific service filters the
 * already fetched corsiTutti without a new request. For logged-in users whose category is
 * PERSONALE_ENERGY, tapping a course opens DettaglioIscrittiActivity.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content.PM;
using Google.Android.Material.Snackbar;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Orari", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OrariActivity : AndroidX.AppCompat.App.AppCompatActivity
    {

        AppCompatSpinner categorie, servizi;
        RecyclerView lista;
        /// <summary>
        /// Spinner position minus one indexes this list, because "Tutti" occupies position 0 of the
        /// service spinner.
        /// </summary>
        List<Servizio> serviziList;
        List<CategoriaCorso> categorieCorsi;
        /// <summary>
        /// corsi is what CorsiAdapter displays and may be filtered; corsiTutti keeps the last
        /// unfiltered fetch that filtering starts from.
        /// </summary>
        List<Corso> corsi = new List<Corso>();
        List<Corso> corsiTutti = new List<Corso>();
        ProgressDialog progress;
        CorsiAdapter adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            }
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_corsi);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);


            // When logged in, the stored "Password" preference (empty string if absent) is copied
            // into Config.utente before asking Service for the user's details; that call is not
            // awaited, so setup continues at once.
            if (Config.Login)
            {
                var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                Config.utente.WebPassword = prefs.GetString("Password", "");
                Service.PrendiInformazioniUtente(Config.utente.WebLogin, true);
            }

            lista = FindViewById<RecyclerView>(Resource.Id.listView);
            categorie = FindViewById<AppCompatSpinner>(Resource.Id.spinnerCategoria);
            servizi = FindViewById<AppCompatSpinner>(Resource.Id.spinnerServizio);
            // Created without the amministrazione flag, so rows here never show the enrolled
            // count.
            adapter = new CorsiAdapter(corsi);

            lista.SetLayoutManager(new LinearLayoutManager(this));
            lista.HasFixedSize = true;
            lista.SetAdapter(adapter);

            prendiCategorieCorsi();
            // e is the tapped position in corsi, the possibly filtered list on screen, so indexing
            // corsi rather than corsiTutti matches the row the user touched. Other users, or users
            // not logged in, get no reaction.
            adapter.ItemClick += (sender, e) =>
            {
                if (Config.Login)
                {

                    if (Config.utente.IDCategoriaUtente == Config.PERSONALE_ENERGY)
                    {

                        Intent i = new Intent(this, typeof(DettaglioIscrittiActivity));
                        i.PutExtra("Id", corsi[e].getBookingLessonID().ToString());
                        // The "s" format produces a sortable timestamp such as
                        // 2000-01-31T09:00:00.
                        i.PutExtra("Data", corsi[e].getStartDateTime().ToString("s"));
                        StartActivity(i);
                        OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);

                    }
                }
                return;
            };

        }
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.back_in, Resource.Animation.back_out);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }
            return true;
        }
        /// <summary>
        /// The selection handlers are attached only after categorieCorsi is filled and set on the
        /// spinner, so spinner_ItemSelected can safely index it.
        /// </summary>
        private async void prendiCategorieCorsi()
        {
            progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei dati in corso", true);
            categorieCorsi = await Service.PrendiCategorieCorsi();
            List<string> nomi = new List<string>();

            // Names are added in the same order as categorieCorsi, so spinner position i maps to
            // categorieCorsi[i].
            foreach (var p in categorieCorsi)
            {
                nomi.Add(p.Description.Trim());
            }

            var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, nomi.ToArray());

            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            categorie.Adapter = adapter;
            categorie.ItemSelected += spinner_ItemSelected;
            servizi.ItemSelected += spinner_ItemSelected2;
            progress.Dismiss();

        }

        private async void prendiServizi(int id)
        {
            progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei dati in corso", true);
            serviziList = await Service.PrendiServizi(id);


            List<string> nomi = new List<string>();
            // "Tutti" shifts every service by one: spinner position 3 maps to serviziList[2].
            nomi.Add("Tutti");
            foreach (var p in serviziList)
            {
                nomi.Add(p.Description.Trim());
            }

            var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, nomi.ToArray());

            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            servizi.Adapter = adapter;

            progress.Dismiss();


        }

        private async void prendiCorsi(int idServizio, int idCategoria, bool tutti = false)
        {
            progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei corsi in corso", true);
            List<Corso> listaCorsi = new List<Corso>();
            DateTime oggi = DateTime.Now;
            // Worked values: Monday (1) gives 6, Wednesday (3) gives 4, Sunday (0) gives 7, so the
            // date passed is always a Sunday: the one closing the current Monday-to-Sunday week,
            // or the following Sunday when today is Sunday.
            int diff = ((1 - (int)oggi.DayOfWeek) + 6);
            // The request is made per category only; narrowing to a service happens afterwards in
            // spinner_ItemSelected2.
            listaCorsi = await Service.PrendiPrenotazioniTutte(idCategoria, oggi.AddDays(diff), 7, false);

            progress.Dismiss();


            corsi.Clear();
            corsiTutti.Clear();
            // Both lists were cleared first, so a null or empty result leaves the list empty and
            // shows a short Snackbar.
            if (listaCorsi == null || listaCorsi.Count == 0)
            {
                Snackbar.Make(FindViewById(Resource.Id.main_content), "Nessuno corso disponibile", Snackbar.LengthShort).Show();


            }
            else
            {
                corsi.AddRange(listaCorsi);
                corsiTutti.AddRange(listaCorsi);
            }
            adapter.NotifyDataSetChanged();
        }

        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Count here is the number of items in the spinner's adapter.
            if (categorie == null || categorie.Count == 0)
                return;
            prendiServizi(categorieCorsi[e.Position].CategoryID);


        }
        private void spinner_ItemSelected2(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (servizi == null || servizi.Count == 0)
                return;
            // "Tutti" is recognised by its displayed text and triggers a fresh fetch for the
            // selected category.
            if (servizi.GetItemAtPosition(e.Position).ToString().Equals("Tutti"))
            {
                prendiCorsi(0, categorieCorsi[categorie.SelectedItemPosition].CategoryID, true);
                return;
            }
            else
            {
                // Filters the cached week by matching getBookingID against the chosen ServiceID;
                // corsiTutti stays untouched, so switching between services needs no new fetch.
                int id = serviziList[e.Position - 1].ServiceID;
                var listaFiltrata = corsiTutti.FindAll(obj => obj.getBookingID() == id);
                corsi.Clear();
                corsi.AddRange(listaFiltrata);

            }
            adapter.NotifyDataSetChanged();

        }
    }
}
