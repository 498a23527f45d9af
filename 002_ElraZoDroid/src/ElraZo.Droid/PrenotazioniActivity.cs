/*
 * Shows the user's bookings in three pager tabs: active bookings, which can be switched to a month
 * calendar, purchased services, and past bookings. PrenotazioniActivity also checks calendar read
 * and write permission on start and records the outcome in Config.CalendarPermission. Each
 * PrenotazioniFragment reads its section number from its arguments to pick adapter and loader,
 * refills a list its adapter holds, and reloads on every resume. Calendar listeners route date and
 * month events back to the fragment or to NuovaPrenotazioneActivity, where DecorazioneGiorni marks
 * days by booking, waiting-list, subscription and suspension state. PhotoDepthPage is a
 * fade-and-shrink page transition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using Java.Lang;
using MaterialCalendarLibrary;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Prenotazioni", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait,
         ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class PrenotazioniActivity : AppCompatActivity
    {
        SectionsPagerAdapterPrenotazioni mSectionsPagerAdapter;
        AndroidX.ViewPager.Widget.ViewPager mViewPager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Same system-bar flag as the other screens, set before base.OnCreate.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            // The permission check starts before the layout is set; when a dialog is needed, its
            // answer arrives later through OnRequestPermissionsResult.
            TryCalendarAsync();
            SetContentView(Resource.Layout.activity_prenotazioni);
            AndroidX.AppCompat.Widget.Toolbar toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            // Only valid after SetSupportActionBar has installed the toolbar.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            mSectionsPagerAdapter = new SectionsPagerAdapterPrenotazioni(SupportFragmentManager);
            mViewPager = (AndroidX.ViewPager.Widget.ViewPager)FindViewById(Resource.Id.container);
            mViewPager.Adapter = mSectionsPagerAdapter;
            TabLayout tabLayout = (TabLayout)FindViewById(Resource.Id.tabs);
            tabLayout.SetupWithViewPager(mViewPager);
            tabLayout.SetSelectedTabIndicatorColor(ContextCompat.GetColor(this, Android.Resource.Color.White));
        }

        /// <summary>
        /// Opens the new-booking screen with a slide-in-from-the-right transition; the back
        /// handlers here use the mirror animation.
        /// </summary>
        public void apriNuovaPrenotazione()
        {
            StartActivity(typeof(NuovaPrenotazioneActivity));
            OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Inflate the menu; this adds items to the action bar if it is present.
            MenuInflater.Inflate(Resource.Menu.prenotazioni, menu);
            return true;
        }
        /// <summary>
        /// Order matters: OnRequestPermissionsResult reads the results at index 0 and 1 in this
        /// order, read then write.
        /// </summary>
        readonly string[] PermissionsCalendar =
 {
            Manifest.Permission.ReadCalendar,
             Manifest.Permission.WriteCalendar
};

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
                return true;
            }
            // Any item other than Home opens a new booking.
            apriNuovaPrenotazione();
            return true;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Request code 0 is the one passed to RequestPermissions in
            // GetCalendarPermissionAsync.
            if (requestCode == 0)
            {
                // Both permissions must be granted; an empty result array, which Android can
                // deliver when the request is interrupted, sets the flag to false.
                if (grantResults.Length > 1 && grantResults[0] == Permission.Granted && grantResults[1] == Permission.Granted)
                {
                    Config.CalendarPermission = true;
                }
                else
                {
                    Config.CalendarPermission = false;
                }
            }
        }

        public void TryCalendarAsync()
        {
            // Below Android 6.0 permissions are granted at install time, so no runtime request is
            // made.
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                Config.CalendarPermission = true;
            }
            else
            {
                GetCalendarPermissionAsync();
            }
        }

        public void GetCalendarPermissionAsync()
        {
           
            // When both are already granted no dialog is shown; otherwise the result comes back
            // asynchronously with request code 0.
            if (CheckSelfPermission(Manifest.Permission.WriteCalendar) == Permission.Granted && CheckSelfPermission(Manifest.Permission.ReadCalendar) == Permission.Granted)
            {

                Config.CalendarPermission = true;
            }
            else
            { 
                RequestPermissions(PermissionsCalendar, 0);
            }
        }
    }

    /// <summary>
    /// One tab page: section 1 shows active bookings with the calendar toggle, section 2 purchased
    /// services, and any other value past bookings.
    /// </summary>
    public class PrenotazioniFragment : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// prenotazioni is the list the adapter displays; it is cleared and refilled in place,
        /// never replaced, so the adapter keeps seeing the same instance. prenotazioniList keeps
        /// the full active set for the calendar and for restoring the list view.
        /// </summary>
        private List<Corso> prenotazioni = new List<Corso>();
        List<Corso> prenotazioniList = new List<Corso>();
        List<Acquisti> servizi = new List<Acquisti>();

        /// <summary>
        /// Redraws the booking markers whenever the calendar moves to another month.
        /// </summary>
        private class OnMonthChangedListener : Java.Lang.Object, IOnMonthChangedListener
        {
            private PrenotazioniFragment contex;
            public OnMonthChangedListener(PrenotazioniFragment contex)
            {
                this.contex = contex;
            }

            public void OnMonthChanged(MaterialCalendarView p0, CalendarDay p1)
            {
                contex.UpdateCalendar();
            }
        }


        private class DataLister : Java.Lang.Object, IOnDateSelectedListener
        {
            private PrenotazioniFragment contex;
            public DataLister(PrenotazioniFragment contex)
            {
                this.contex = contex;
            }

            public void OnDateSelected(MaterialCalendarView p0, CalendarDay p1, bool p2)
            {
                // Calendar months are zero-based, hence the +1 before comparing with DateTime.
                // Days in an earlier year or an earlier month of this year are ignored: with the
                // current month 6, a tap in zero-based month 4 gives 5 < 6 and returns, while
                // earlier days of the current month still pass.
                if (p1.Year < DateTime.Now.Year || (p1.Year == DateTime.Now.Year && p1.Month + 1 < DateTime.Now.Month))
                {
                    return;
                }
                contex.DateSelected(p1.Year, p1.Month + 1, p1.Day);
            }
         }
        #region Lifecycle
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The adapter is built here, before OnCreateView attaches it to the list; the load
            // started here fills it once the service call returns.
            if (Arguments.GetInt(ARG_SECTION_NUMBER) == 1)
            {
                adapter = new PrenotazioneAttiveAdapter(Activity, prenotazioni, false);
                PrendiPrenotazioni();
            }
            else if (Arguments.GetInt(ARG_SECTION_NUMBER) == 2) {
                adapter2 = new ServiziAdapter(servizi);
                PrendiServizi();
            }
            else
            {
                // Past bookings reuse the same adapter type with true as the third argument and
                // share the prenotazioni list.
                adapter = new PrenotazioneAttiveAdapter(Activity, prenotazioni, true);
                PrendiPrenotazioniPassate();
            }
        }

        /// <summary>
        /// Reloads on every return to the page, so changes made on other screens are picked up when
        /// coming back.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (Arguments.GetInt(ARG_SECTION_NUMBER) == 1)
            {
                PrendiPrenotazioni();
            }
            else if (Arguments.GetInt(ARG_SECTION_NUMBER) == 2)
            {
                PrendiServizi();
            }
            else
            {
                PrendiPrenotazioniPassate();
            }
        }
        #endregion

        #region Caricamento dati
        private async void PrendiPrenotazioni()
        {
            // A NullReferenceException, for example from a null service result reaching Reverse,
            // is swallowed and the displayed list keeps its previous contents.
            try
            {
                prenotazioniList = await Service.PrendiPrenotazioniAttive();
                // Reverse works in place on the returned list before it is copied into the
                // displayed list, and the reversed order is also what prenotazioniList keeps.
                prenotazioniList.Reverse();
                prenotazioni.Clear();
                prenotazioni.AddRange(prenotazioniList);
                adapter.NotifyDataSetChanged();
            }
            catch (NullReferenceException) {

            }
        }

        private async void PrendiPrenotazioniPassate()
        {
            try
            {
                var list = await Service.PrendiPrenotazioniVecchie();

                 prenotazioni.Clear();

                 // A null result empties the displayed list instead of throwing.
                 prenotazioni.AddRange(list ?? new List<Corso>());

                 adapter.NotifyDataSetChanged();
            }
            catch (NullReferenceException)
            {

            }
        }

        private async void PrendiServizi()
        {
            try
            {
                // Needs Config.utenteCorrente to be set; a null user ends in the catch below and
                // leaves the services list as it was.
                var list = await Service.PrendiServizi(Config.utenteCorrente.IDUtente.ToString(), Config.utenteCorrente.WebLogin);
                // Sorted ascending by the date from GetDataInizioOmaggio, earliest first.
                if (list != null) list = list.OrderBy(arg => arg.GetDataInizioOmaggio()).ToList();

                servizi.Clear();

                servizi.AddRange(list ?? new List<Acquisti>());

                adapter2.NotifyDataSetChanged();
            }
            catch (NullReferenceException)
            {

            }
        }

        #endregion
        

        private RecyclerView lista;
        TextView textView;
        private MaterialCalendarView CalendarView;
        NestedScrollView nestedScrollView;
        /// <summary>
        /// Bundle key shared by newInstance and every section check in this fragment.
        /// </summary>
        private static string ARG_SECTION_NUMBER = "section_number";
        bool IsCalendar;
        private PrenotazioneAttiveAdapter adapter;
        private ServiziAdapter adapter2;

        /// <summary>
        /// Stores the section number in the arguments bundle, which the framework keeps when it
        /// recreates the fragment, rather than in a field.
        /// </summary>
        public static PrenotazioniFragment newInstance(int sectionNumber)
        {
            PrenotazioniFragment fragment = new PrenotazioniFragment();
            Bundle args = new Bundle();
            args.PutInt(ARG_SECTION_NUMBER, sectionNumber);
            fragment.Arguments = args;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.prenotazioni_fragment, container, false);
            lista = rootView.FindViewById<RecyclerView>(Resource.Id.lista_prenotazioni);
            textView = rootView.FindViewById<TextView>(Resource.Id.text);
            nestedScrollView = rootView.FindViewById<NestedScrollView>(Resource.Id.nestedScrollView);
            CalendarView = rootView.FindViewById<MaterialCalendarView>(Resource.Id.calendarView);
            // Both listener objects hold this fragment and call back into it.
            CalendarView.SetOnDateChangedListener(new DataLister(this));
            CalendarView.SetOnMonthChangedListener(new OnMonthChangedListener(this));
            lista.SetLayoutManager(new LinearLayoutManager(Activity));
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                // The list sits inside a NestedScrollView, so its own nested scrolling is turned
                // off to let the outer view scroll everything together.
                lista.NestedScrollingEnabled = false;
            }
            textView.Text = "Visualizza il Calendario";
            textView.TextAlignment = TextAlignment.Center;
            textView.SetTypeface(null, TypefaceStyle.Bold);
            TextView Prenota = (TextView)rootView.FindViewById(Resource.Id.sfida);
            // Same transition as PrenotazioniActivity.apriNuovaPrenotazione, started from the
            // fragment's host activity.
            Prenota.Click += delegate {
                Activity.StartActivity(typeof(NuovaPrenotazioneActivity));
                Activity.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
            };
            textView.Click += (sender, e) =>
   {
       // IsCalendar starts false, so the first tap shows the calendar. In calendar mode the list
       // is emptied until a day is picked; switching back restores the whole prenotazioniList.
       IsCalendar = !IsCalendar;
       textView.Text = IsCalendar ? "Visualizza la Lista" : "Visualizza il Calendario";
       CalendarView.Visibility = IsCalendar ? ViewStates.Visible : ViewStates.Gone;
       if (IsCalendar)
       {
           UpdateCalendar();
           prenotazioni.Clear();
           adapter.NotifyDataSetChanged();
       }
       else
       {
           prenotazioni.Clear();
           prenotazioni.AddRange(prenotazioniList);
           adapter.NotifyDataSetChanged();
       }
   };

            // Only section 1 shows the booking button and the calendar toggle; the other sections
            // hide both and the calendar as well.
            if (Arguments.GetInt(ARG_SECTION_NUMBER) == 1)
            { 
                Prenota.Visibility = ViewStates.Visible;
                textView.Visibility = ViewStates.Visible;
                lista.SetAdapter(adapter);
            }
            else if (Arguments.GetInt(ARG_SECTION_NUMBER) == 2)
            {
                Prenota.Visibility = ViewStates.Gone;
                textView.Visibility = ViewStates.Gone;
                CalendarView.Visibility = ViewStates.Gone;
                lista.SetAdapter(adapter2);
            }
            else
            {
                Prenota.Visibility = ViewStates.Gone;
                textView.Visibility = ViewStates.Gone;
                CalendarView.Visibility = ViewStates.Gone;
                lista.SetAdapter(adapter);
            }
            return rootView;
        }

        /// <summary>
        /// Adds a decorator built from the full active list on each call, which happens on every
        /// toggle into calendar mode and every month change.
        /// </summary>
        public void UpdateCalendar()
        {
            CalendarView.AddDecorator(new ElraZo.Droid.Utility.DecorazionePrenotazioni(prenotazioniList, Activity));
        }

        public void DateSelected(int year, int month, int day)
        {
                // Only the first booking that starts on the picked day is kept, so the list then
                // shows just that one entry.
                Corso prenotazione = prenotazioniList.Find(obj => obj.StartDate.Year == year
                      && obj.StartDate.Month == month
                      && obj.StartDate.Day == day);


                prenotazioni.Clear();
                prenotazioni.AddRange(new List<Corso>{ prenotazione});
                adapter.NotifyDataSetChanged();

            // The scroll is posted to the view's queue so it runs after the list change, bringing
            // the top of the list, just below the calendar, into view.
            if (prenotazione != null)
            {
                nestedScrollView.Post(new Java.Lang.Runnable(() =>
                {
                    nestedScrollView.SmoothScrollTo((int)nestedScrollView.GetX(), CalendarView.Bottom);
                })); 
            }
        }
    }

    /// <summary>
    /// Maps pager positions 0 to 2 to section numbers 1 to 3 through position+1, and gives each tab
    /// its title.
    /// </summary>
    public class SectionsPagerAdapterPrenotazioni : FragmentPagerAdapter
    {

        public SectionsPagerAdapterPrenotazioni(AndroidX.Fragment.App.FragmentManager fm) : base(fm)
        {
        }


        public override int Count
        {
            get
            {
                // Show 3 total pages.
                return 3;
            }
        }

        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            // getItem is called to instantiate the fragment for the given page.
            return PrenotazioniFragment.newInstance(position+1);
        }


        public override ICharSequence GetPageTitleFormatted(int position)
        {
            switch (position)
            {
                case 0:
                    return new Java.Lang.String("Attive");
                case 1:
                    return new Java.Lang.String("Servizi acquistati");
                case 2:
                    return new Java.Lang.String("Passate");
                default:
                    // Positions beyond the three pages have no title.
                    return null;
            }
        }
    }

    /// <summary>
    /// Listener for NuovaPrenotazioneActivity's calendar; converts the zero-based month to 1 to 12
    /// before calling aggiorna.
    /// </summary>
    internal class OnMonthChangedListener : Java.Lang.Object, IOnMonthChangedListener
    {
        private NuovaPrenotazioneActivity contex;
        public OnMonthChangedListener(NuovaPrenotazioneActivity contex)
        {
            this.contex = contex;
        }

        public void OnMonthChanged(MaterialCalendarView p0, CalendarDay p1)
        {
            contex.aggiorna(p1.Year, p1.Month + 1);
        }
    }

    internal class DataLister : Java.Lang.Object, IOnDateSelectedListener
    {
        private NuovaPrenotazioneActivity contex;
        public DataLister(NuovaPrenotazioneActivity contex)
        {
            this.contex = contex;
        }

        public void OnDateSelected(MaterialCalendarView p0, CalendarDay p1, bool p2)
        {
            // Same past-month filter as the fragment's DataLister.
            if (p1.Year < DateTime.Now.Year || (p1.Year == DateTime.Now.Year && p1.Month + 1 < DateTime.Now.Month))
            {
                return;
            }
            // mese receives the calendar's zero-based month, while the course filter below
            // compares with Month + 1.
            contex.anno = p1.Year;
            contex.mese = p1.Month;
            contex.giorno = p1.Day;
            contex.corsiLista.Clear();
            List<Corso> corsiGiorno = new List<Corso>();
            // Courses on the picked day are collected and added ordered by StartDateTime into
            // corsiLista, refilled in place, then the activity's adapter is told to refresh.
            corsiGiorno.AddRange(contex.corsi.FindAll(obj => obj.getDate().Year == p1.Year
                   && obj.getDate().Month == p1.Month + 1
                   && obj.getDate().Day == p1.Day));
            contex.corsiLista.AddRange(corsiGiorno.OrderBy(arg => arg.StartDateTime));
            contex.adapter.NotifyDataSetChanged();
            if (contex.corsiLista != null && contex.corsiLista.Count > 0)
            {
                // Only scrolls when there is at least one course to show below the calendar.
                contex.nestedScrollView.Post(new Java.Lang.Runnable(() =>
                {
                    contex.nestedScrollView.SmoothScrollTo((int)contex.nestedScrollView.GetX(), contex.calendarioView.Bottom);
                }));
            }
        }
    }

    /// <summary>
    /// Marks days of NuovaPrenotazioneActivity's current month: white text on every decorated day,
    /// plus a background drawable chosen per day from bookings, waiting lists, the chosen
    /// subscription and its suspensions.
    /// </summary>
    public class DecorazioneGiorni : Java.Lang.Object, IDayViewDecorator
    {
        private DayViewFacade dayViewFacade;
        List<Corso> corsi;
        List<Corso> corsiGiorno;
        List<Sospensioni> sospensioni;
        Abbonamento abbonamentoScelto;
        NuovaPrenotazioneActivity activity;
        public DecorazioneGiorni(List<Corso> corsi, List<Sospensioni> sospensioni, NuovaPrenotazioneActivity activity, bool checkAbbonamento = true)
        {
            this.corsi = corsi;
            this.sospensioni = sospensioni;
            this.activity = activity;
            corsiGiorno = new List<Corso>();
            // With checkAbbonamento true, CheckSingleAbbonamento runs for the first day of the
            // activity's year and month before the chosen subscription is read.
            if (checkAbbonamento)
              activity.CheckSingleAbbonamento(new DateTime(activity.year, activity.month, 1), false);
            if (activity.abbonamenti != null && activity.abbonamenti.Count > 0)
            {
                // AbbonamentiIndex must be a valid index into abbonamenti; with no subscriptions
                // abbonamentoScelto stays null and the subscription and suspension checks are
                // skipped.
                abbonamentoScelto = activity.abbonamenti[activity.AbbonamentiIndex];
            }
        }
        public void Decorate(DayViewFacade dayViewFacade)
        {
            // Kept so SetDecorator can change this facade's drawable from ShouldDecorate; Decorate
            // must therefore have run before ShouldDecorate reaches SetDecorator.
            this.dayViewFacade = dayViewFacade;
            dayViewFacade.AddSpan(new ForegroundColorSpan(Color.White));
        }

        public bool ShouldDecorate(CalendarDay calendarDay)
        {
            // activity.month is 1 to 12 while the calendar month is zero-based; days shown from
            // neighbouring months are left plain.
            if (calendarDay.Month + 1 != activity.month) return false;
            bool pren = false;
            bool lista = false;
            bool abbonamento = false;
            corsiGiorno.Clear();
            corsiGiorno = corsi.FindAll(obj => obj.getDate().Year == calendarDay.Year
                   && obj.getDate().Month - 1 == calendarDay.Month
                   && obj.getDate().Day == calendarDay.Day);
            // The Java date's epoch milliseconds become a UTC DateTime, then the following day at
            // midnight: a day at 23:00 UTC becomes the next day at 00:00, and that value is what
            // the range checks below compare.
            DateTime dateMod = DateToDateTime(calendarDay.Date);
            dateMod = dateMod.AddDays(1);
            dateMod = new DateTime(dateMod.Year, dateMod.Month, dateMod.Day, 0, 0, 0);
            // Days in months before the current one get no marker.
            if (dateMod.Year < DateTime.Now.Year || (dateMod.Year == DateTime.Now.Year && dateMod.Month < DateTime.Now.Month))
            {
                return false;
            }
            // Inside the subscription range the subscription drawable is set first, so booking and
            // suspension drawables below replace it.
            if (abbonamentoScelto != null && abbonamentoScelto.GetDataInizio() <= dateMod && dateMod <= abbonamentoScelto.GetDataFine())
            {
                abbonamento = true;
                SetDecorator(Resource.Drawable.calendario_abbonamento);


            }
            // A booking or waiting flag decides the drawable; a day with courses but neither flag
            // returns false even inside the subscription. For example, one booked course and one
            // waiting course give the combined drawable.
            if (corsiGiorno.Count > 0)
            {
                foreach (Corso c in corsiGiorno)
                {
                    if (c.UserBooked == 1)
                    {
                        pren = true;
                    }
                    else if (c.UserWaiting == 1)
                    {
                        lista = true;
                    }
                }
                if (!pren && !lista) return false;
                if (pren && !lista)
                {
                    SetDecorator(Resource.Drawable.calendario_pren_singola);
                }
                else if (!pren && lista)
                {
                    SetDecorator(Resource.Drawable.calendario_lista_singola);
                }
                else
                {
                    SetDecorator(Resource.Drawable.calendario_combinato);
                }
                return true;
            }
            else if (sospensioni != null && sospensioni.Count > 0)
            {
                // Suspensions are only checked on days without courses, and only those matching
                // the chosen subscription's IDIscrizione.
                foreach (Sospensioni s in sospensioni)
                {
                    if (abbonamentoScelto != null && s.IDIscrizione == abbonamentoScelto.IDIscrizione && dateMod >= s.GetDataInizioSospensione() && dateMod <= s.GetDataFineSospensione())
                    {
                        SetDecorator(Resource.Drawable.calendario_sospeso);
                        return true;
                    }
                }
            }
            // A subscription day with no courses and no matching suspension keeps the subscription
            // drawable.
            if (abbonamento)
            {
                return true;
            }
            return false;
        }

        public DateTime DateToDateTime(Java.Util.Date date)
        {
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return start.AddMilliseconds(date.Time);
        }

        void SetDecorator(int res)
        {
            // From Lollipop the theme-aware GetDrawable is used; older versions load the drawable
            // through VectorDrawableCompat.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                dayViewFacade.SetSelectionDrawable(activity.Resources.GetDrawable(res, activity.Theme));
            }
            else
            {
                dayViewFacade.SetSelectionDrawable(AndroidX.VectorDrawable.Graphics.Drawable.VectorDrawableCompat.Create(activity.Resources, res, activity.Theme));
            }
        }
    }

    /// <summary>
    /// Page transformer: pages moving to the left slide normally, while the page on the right stays
    /// in place, fading and shrinking toward MIN_SCALE.
    /// </summary>
    public class PhotoDepthPage : Java.Lang.Object, AndroidX.ViewPager.Widget.ViewPager.IPageTransformer
    {
        private static float MIN_SCALE = 0.75f;
        public PhotoDepthPage()
        {
        }

        public void TransformPage(View page, float position)
        {
            var pageWidth = page.Width;
               if (position < -1f)
            { // [-Infinity,-1)
              // This page is way off-screen to the left.
                page.Alpha = 0;
            }
            else if (position <= 0f)
            { // [-1,0]
              // Use the default slide transition when moving to the left page
                page.Alpha = 1;
                page.TranslationX = 0;
                page.ScaleX = 1;
                page.ScaleY = 1;
            }
            else if (position <= 1f)
            { // (0,1]
              // Fade the page out.
                page.Alpha = 1f - position;
                // Cancels the pager's own slide so the page stays put underneath; at position 0.5
                // alpha is 0.5, the offset is minus half the width, and the scale is 0.75 + 0.25 ×
                // 0.5 = 0.875.
                page.TranslationX = pageWidth * -position;
                float scaleFactor = MIN_SCALE
                        + (1f - MIN_SCALE) * (1f - System.Math.Abs(position));
                page.ScaleX = scaleFactor;
                page.ScaleY = scaleFactor;
            }
            
       else { // (1,+Infinity]
    // This page is way off-screen to the right.
    page.Alpha = 0;
        }
        }
    }
}
