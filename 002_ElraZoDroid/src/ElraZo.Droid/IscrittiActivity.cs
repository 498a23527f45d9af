/*
 * Lets the user pick a course category, a service and a calendar day, then lists that day's
 * courses; tapping one opens its enrolled names. Loading the categories fills the first spinner.
 * Choosing a category clears the lists and loads its services into the second spinner, after a
 * leading "Tutti" entry. "Tutti" fetches the category's courses for the current month into corsi
 * and corsiTutti, while a specific service narrows corsi to that service taken from corsiTutti.
 * Picking a day copies its courses from corsi into corsiLista, the list shown; a change of month
 * refetches and refilters with the last chosen day.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using MaterialCalendarLibrary;
using Java.Lang;
using System.Threading.Tasks;
using Android.Views;
using System.Linq;
using Google.Android.Material.Snackbar;
using AndroidX.AppCompat.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Graphics;

namespace ElraZo.Droid
{
    [Activity(Label = "Iscritti", Theme = "@style/AppTheme", Exported = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

    public class IscrittiActivity : AppCompatActivity
    {
        AppCompatSpinner categorie;
        AppCompatSpinner servizi;
        MaterialCalendarView calendarioView;
        private RecyclerView lista;
        private List<ServizioAttivo> serviziList;
        /// <summary>
        /// year and month hold the month last fetched, with month in 1–12; anno, mese and giorno
        /// hold the last day picked on the calendar, and mese keeps the calendar's zero-based
        /// month.
        /// </summary>
        public int year;
        public int month;
        public int anno;
        public int mese;
        public int giorno;
        private List<CategoriaAttiva> categorieCorsi;
        /// <summary>
        /// corsiLista is what the adapter displays, corsi holds the month's courses currently in
        /// use (all of them or one service), and corsiTutti keeps the whole month so a service
        /// filter can be applied again without refetching.
        /// </summary>
        public List<Corso> corsiLista = new List<Corso>();
        private Android.App.ProgressDialog progress;
        public List<Corso> corsi = new List<Corso>();
        public CorsiAdapter adapter;
        public List<Corso> corsiTutti = new List<Corso>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_iscritti);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            calendarioView = FindViewById<MaterialCalendarView>(Resource.Id.calendarioView);
            calendarioView.SetOnDateChangedListener(new DataListerIscritti(this));
            lista = FindViewById<RecyclerView>(Resource.Id.lista);

            categorie = FindViewById<AppCompatSpinner>(Resource.Id.categorie);
            servizi = FindViewById<AppCompatSpinner>(Resource.Id.servizi);

            year = DateTime.Now.Year;
            month = DateTime.Now.Month;


            adapter = new CorsiAdapter(corsiLista, true);

            adapter.ItemClick += (sender, e) =>
            {
                Intent a = new Intent(this, typeof(DettaglioIscrittiActivity));
                // e indexes corsiLista, the displayed list; the date is sent in the sortable "s"
                // pattern, yyyy-MM-ddTHH:mm:ss.
                a.PutExtra("Id", corsiLista[e].getBookingLessonID().ToString());
                a.PutExtra("Data", corsiLista[e].getStartDateTime().ToString("s"));
                StartActivity(a);
                OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
            };

            lista.SetLayoutManager(new LinearLayoutManager(this));
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                lista.NestedScrollingEnabled = false;
            }
            lista.HasFixedSize = true;    
            lista.SetAdapter(adapter);

            // The spinner handlers are attached only inside prendiCategorieCorsi, after the
            // category spinner has its adapter.
            prendiCategorieCorsi();

        }
        /// <summary>
        /// Called by the month listener with the month already in 1–12. It refetches the whole
        /// month for the selected category, then filters by the stored day. Because anno, mese and
        /// giorno still hold the last picked day, a day from another month matches nothing and the
        /// list ends up empty; before any day is picked anno is 0, so nothing matches either.
        /// </summary>
        public async void aggiorna(int y, int m)
        {
            year = y;
            month = m;
            // Awaited so the filter below runs on the corsi just fetched.
            await prendiCorsi(categorieCorsi[categorie.SelectedItemPosition].IDCategoriaPrenotazione, new DateTime(y, m, 1));

            corsiLista.Clear();

            // mese is the calendar's zero-based month, hence the +1 against DateTime.Month: a day
            // in March stores mese 2 and matches Month 3.
            corsiLista.AddRange(corsi.FindAll(obj => (obj.getDate().Year == anno && obj.getDate().Month == mese + 1 && obj.getDate().Day == giorno)));
            adapter.NotifyDataSetChanged();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }
            else
            {
                Intent a = new Intent(this, typeof(LegendaActivity));
                a.PutExtra("layout", Resource.Layout.activity_legenda_iscritti);
                StartActivity(a);
            }
            return true;
        }

        private async void prendiCategorieCorsi()
        {
            progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei dati in corso", true);
            this.categorieCorsi = await Service.PrendiCategorieCorsiAttive();
            List<string> nomiCategoria = new List<string>();
            foreach (CategoriaAttiva c in this.categorieCorsi)
            {
                // Trimmed names go in the same order as categorieCorsi, so spinner position i is
                // categorieCorsi[i], which spinner_ItemSelected relies on.
                nomiCategoria.Add(c.Descrizione.Trim());
            }
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, nomiCategoria.ToArray());
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

            this.categorie.Adapter = adapter;
            this.categorie.ItemSelected += spinner_ItemSelected;
            this.servizi.ItemSelected += spinner_ItemSelected2;

            progress.Dismiss();
        }
        private async void prendiServizi(int id)
        {
            progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei dati in corso", true);
            serviziList = await Service.PrendiServiziAttivi(id);
            List<string> nomiServizi = new List<string>();
            // Position 0 is always "Tutti", so a service at spinner position p is serviziList[p -
            // 1].
            nomiServizi.Add("Tutti");
            foreach (ServizioAttivo c in serviziList)
            {
                nomiServizi.Add(c.Descrizione.Trim());
            }
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, nomiServizi.ToArray());
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

            this.servizi.Adapter = adapter;
            progress.Dismiss();
        }

        private void resettaCalendario()
        {
            // Clears the displayed list and the month list; corsiTutti is kept.
            corsiLista.Clear();
            corsi.Clear();
            adapter.NotifyDataSetChanged();

        }
        /// <summary>
        /// Fetches a month of courses for a category, passes them through Funzioni.GetListaIscritti
        /// and copies the result into corsiTutti as well. The dialog is dismissed before the empty
        /// check; with no courses a snackbar is shown and settaCalendario is skipped.
        /// </summary>
        private async Task prendiCorsi(int idCategoria, DateTime date)
        {
            progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei corsi in corso", true);
            this.corsi = await Service.PrendiPrenotazioniTutteMensile(idCategoria, date);
            corsi = Funzioni.GetListaIscritti(corsi);
            corsiTutti.Clear();
            corsiTutti.AddRange(corsi);
            progress.Dismiss();

            if (this.corsi == null || this.corsi.Count == 0)
            {
                Snackbar.Make(FindViewById(Resource.Id.mainContent), "Nessuno corso disponibile", Snackbar.LengthShort).Show();
                return;
            }

            settaCalendario();
        }
        private void settaCalendario()
        {
            // Month changes are handled only once a fetch has returned courses.
            calendarioView.SetOnMonthChangedListener(new OnMonthChangedListenerIscritti(this));
        }

        /// <summary>
        /// Category chosen: clears the lists, then loads that category's services; categorie.Count
        /// is the spinner's item count, so an empty spinner stops here.
        /// </summary>
        void spinner_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            resettaCalendario();
            if (categorie == null || categorie.Count == 0) return;
            // e.Position indexes categorieCorsi because the spinner was filled in the same order.
            prendiServizi(categorieCorsi[e.Position].IDCategoriaPrenotazione);
        }
        /// <summary>
        /// Service chosen: "Tutti" refetches the whole month for the current category, and any
        /// other entry filters the month already held in corsiTutti.
        /// </summary>
        void spinner_ItemSelected2(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            resettaCalendario();
            if (servizi == null || servizi.Count == 0) return;

            if (servizi.GetItemAtPosition(e.Position).ToString().Equals("Tutti"))
            {
                // Not awaited: the handler returns at once and corsi changes when the fetch ends;
                // the displayed list, cleared above, stays empty until a day is picked or the
                // month changes.
                prendiCorsi(categorieCorsi[categorie.SelectedItemPosition].IDCategoriaPrenotazione, new DateTime(year, month, 1));
                return;
            }
            else
            {
                // Skips the "Tutti" entry: spinner position 3 reads serviziList[2].
                int id = serviziList[e.Position - 1].IDPrenotazione;
                // Filters corsiTutti, not corsi, so each service switch starts from the full
                // month.
                this.corsi = corsiTutti.FindAll(obj => obj.getBookingID() == id);
                corsiLista.Clear();
                List<Corso> c = new List<Corso>();
                c.AddRange(corsi.FindAll(obj => (obj.getDate().Year == anno && obj.getDate().Month == mese + 1 && obj.getDate().Day == giorno)));
                // The day's matches are sorted by start time before display.
                corsiLista.AddRange(c.OrderBy(arg => arg.StartDateTime));
            }
            adapter.NotifyDataSetChanged();
        }
    }
    /// <summary>
    /// Forwards calendar month changes to IscrittiActivity.aggiorna.
    /// </summary>
    class OnMonthChangedListenerIscritti : Java.Lang.Object, IOnMonthChangedListener
    {
        IscrittiActivity contex;
        public OnMonthChangedListenerIscritti(IscrittiActivity contex)
        {
            this.contex = contex;
        }

        public void OnMonthChanged(MaterialCalendarView p0, CalendarDay p1)
        {
            // Adds one so aggiorna and new DateTime(y, m, 1) get 1–12; a zero-based 11 becomes
            // December.
            contex.aggiorna(p1.Year, p1.Month + 1);

        }

    }
    /// <summary>
    /// Handles a day selection: stores the day on the activity and rebuilds corsiLista from corsi.
    /// </summary>
    class DataListerIscritti : Java.Lang.Object, IOnDateSelectedListener
    {

        IscrittiActivity contex;


        public DataListerIscritti(IscrittiActivity contex)
        {
            this.contex = contex;
        }
        public void OnDateSelected(MaterialCalendarView p0, CalendarDay p1, bool p2)
        {
            // Stored so aggiorna and the service spinner can later apply the same day filter.
            contex.anno = p1.Year;
            contex.mese = p1.Month;
            contex.giorno = p1.Day;
            contex.corsiLista.Clear();
            List<Corso> c = new List<Corso>();

            // The same day match the activity uses, with p1.Month + 1 because the calendar's month
            // starts at zero.
            c.AddRange(contex.corsi.FindAll(obj => (obj.getDate().Year == p1.Year && obj.getDate().Month == p1.Month + 1 && obj.getDate().Day == p1.Day)));
            contex.corsiLista.AddRange(c.OrderBy(arg => arg.StartDateTime));
            contex.adapter.NotifyDataSetChanged();
        }
    }

}
