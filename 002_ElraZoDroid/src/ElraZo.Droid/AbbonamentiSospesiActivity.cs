/*
 * Shows the user's subscriptions on two swipeable tabs. The activity wires a ViewPager to
 * SectionsPagerAdapterAbbonamentiSospesi and a TabLayout. The adapter creates one
 * AbbonamentiSospesiFragment per page with a section number of position plus one, and each
 * fragment reads that number to list either subscriptions (section 1) or suspensions (section 2).
 * Each fragment keeps a list that its RecyclerView adapter holds by reference, refills it in place
 * from Service on create and on every resume, and then notifies the adapter. Tapping a
 * subscription opens SospensioneAbbonamentoActivity with that subscription's details as intent
 * extras.
 */
using System.Collections.Generic;
using System.Runtime;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using Java.Lang;

namespace ElraZo.Droid
{
    [Activity(
        Label = "I tuoi Abbonamenti",
        Theme = "@style/AppTheme.NoActionBar",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        Exported = false
        )]

    public class AbbonamentiSospesiActivity : AppCompatActivity
    {
        /// <summary>
        /// Created in OnCreate and handed to the ViewPager; it builds the page fragments through
        /// SupportFragmentManager.
        /// </summary>
        SectionsPagerAdapterAbbonamentiSospesi mSectionsPagerAdapter;

        AndroidX.ViewPager.Widget.ViewPager mViewPager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
           
            // DrawsSystemBarBackgrounds exists only from API 21 (Lollipop), so older devices skip
            // the flag.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            
            SetContentView(Resource.Layout.activity_abbonamenti_sospesi);

            AndroidX.AppCompat.Widget.Toolbar toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            // The toolbar from the layout becomes the support action bar, which is why
            // SupportActionBar is set on the next line and the up arrow can be enabled on it.
            SetSupportActionBar(toolbar);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            mSectionsPagerAdapter = new SectionsPagerAdapterAbbonamentiSospesi(SupportFragmentManager);

            mViewPager = (AndroidX.ViewPager.Widget.ViewPager)FindViewById(Resource.Id.container);
            mViewPager.Adapter = mSectionsPagerAdapter;

            TabLayout tabLayout = (TabLayout)FindViewById(Resource.Id.tabs);

            // SetupWithViewPager creates one tab per adapter page and takes each tab label from
            // GetPageTitleFormatted, giving "Attivi" and "Sospesi".
            tabLayout.SetupWithViewPager(mViewPager);

            tabLayout.SetSelectedTabIndicatorColor(AndroidX.Core.Content.ContextCompat.GetColor(this, Android.Resource.Color.White));
            // QUESTA SERVE A TOGLIERE IL GIALLO E METTERE IL BIANCO
        }

        public override void OnBackPressed()
        {
            // The slide animation is applied after the activity starts finishing, replacing the
            // default exit transition.
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.Slide_Left_Fade_In, Resource.Animation.Slide_Out_Left);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toolbar's up arrow arrives as Android.Resource.Id.Home and goes through
            // OnBackPressed so it gets the same animation; any other item is left unhandled by
            // returning false.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }     

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return false;
        }

    }
    /// <summary>
    /// One page of the pager. The int stored under ARG_SECTION_NUMBER by newInstance selects its
    /// mode, with 1 meaning subscriptions and other values meaning suspensions, and that test is
    /// repeated in OnCreate, OnResume and OnCreateView.
    /// </summary>
    public class AbbonamentiSospesiFragment : AndroidX.Fragment.App.Fragment
    {
        private AbbonamentiAdapter abbonamentiAdapter;
        private SospensioniAdapter sospensioniAdapter;
        /// <summary>
        /// Both lists are created once and handed to the adapters by reference, so they must be
        /// refilled in place rather than replaced, or the adapters would keep showing the old
        /// instance.
        /// </summary>
        List<Abbonamento> abbonamenti = new List<Abbonamento>();
        List<Sospensioni> sospensioni = new List<Sospensioni>();
        private AndroidX.RecyclerView.Widget.RecyclerView lista;
        
        public override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            // Only the adapter for this fragment's section is created and the other stays null;
            // PrendiAbbonamenti and PrendiSospensioni each touch only their own adapter.
            if (Arguments.GetInt(ARG_SECTION_NUMBER) == 1)
            {
                abbonamentiAdapter = new AbbonamentiAdapter(abbonamenti);
                // The handler receives a row position, which AbbonamentoClick uses as an index
                // into abbonamenti.
                abbonamentiAdapter.ItemClick += AbbonamentoClick;
                PrendiAbbonamenti();
            } else
            {
                sospensioniAdapter = new SospensioniAdapter(sospensioni);
                PrendiSospensioni();
            }
            // HasOptionsMenu makes the fragment manager call OnCreateOptionsMenu and
            // OnOptionsItemSelected on this fragment.
            HasOptionsMenu = true;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Section 3 inflates NotificheMenu; other sections fall through to the base
            // implementation.
            if(Arguments.GetInt(ARG_SECTION_NUMBER) == 3)
            {
                inflater.Inflate(Resource.Menu.NotificheMenu, menu);
            } else
            {
                base.OnCreateOptionsMenu(menu, inflater);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Up goes through the host activity's OnBackPressed so it gets the same slide
                // animation; every item, Home or not, is reported as handled.
                Activity.OnBackPressed();
                return true;
            }
            return true;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Reloading on resume refreshes the page each time the user comes back to it, for
            // example from SospensioneAbbonamentoActivity; on first display OnCreate and OnResume
            // each start a fetch.
            if(Arguments.GetInt(ARG_SECTION_NUMBER) == 1)
            {
                PrendiAbbonamenti();
            } else
            {
                PrendiSospensioni();
            }
        }

        private async void PrendiAbbonamenti()
        {
            try
            {
               // The local list shadows the field. A null result is treated as empty, so the page
               // clears instead of keeping stale rows.
               List<Abbonamento> abbonamenti = await Service.PrendiAbbonamenti();
                if (abbonamenti == null)
                    abbonamenti = new List<Abbonamento>();

                // Clear then AddRange keeps the same List instance that abbonamentiAdapter holds,
                // and NotifyDataSetChanged redraws every row from it.
                this.abbonamenti.Clear();
                this.abbonamenti.AddRange(abbonamenti);
                abbonamentiAdapter.NotifyDataSetChanged();
            }
            catch (System.NullReferenceException) { }
        }

        private async void PrendiSospensioni()
        {
            try
            {
                // Same in-place refill as PrendiAbbonamenti, for sospensioni and
                // sospensioniAdapter; a NullReferenceException anywhere in the block is caught and
                // ignored.
                List<Sospensioni> sospensioni = await Service.PrendiSospensioni();
                if (sospensioni == null)
                    sospensioni = new List<Sospensioni>();

                this.sospensioni.Clear();
                this.sospensioni.AddRange(sospensioni);
                sospensioniAdapter.NotifyDataSetChanged();
            }
            catch (System.NullReferenceException) { }
        }

        private void AbbonamentoClick(object sender, int e)
        {
            try
            {
                // e is the tapped row's position, and the subscription at that index supplies the
                // extras; an out-of-range index or any other exception is caught and the tap does
                // nothing.
                Abbonamento abbonam = abbonamenti[e];
                Intent intent = new Intent(Activity, typeof(SospensioneAbbonamentoActivity));
                intent.PutExtra("IDUtente", abbonam.IDUtente);
                intent.PutExtra("IDIscrizione", abbonam.IDIscrizione);
                intent.PutExtra("DataInizioAbb", abbonam.GetDataInizioAbb());
                intent.PutExtra("DataFineAbb", abbonam.DataFineAbb);
                intent.PutExtra("Descrizione", abbonam.Descrizione);
                intent.PutExtra("DescrizioneLunga", abbonam.DescrizioneLunga);
                intent.PutExtra("NomeAbbonamento", abbonam.NomeAbbonamento);
                StartActivity(intent);
                // Called after StartActivity so the new screen slides in from the right, the
                // mirror of the slide used when going back.
                Activity.OverridePendingTransition(Resource.Animation.Slide_Right_Fade_In, Resource.Animation.Slide_Left_Out);
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Bundle key shared by newInstance and every section check in this fragment.
        /// </summary>
        private static string ARG_SECTION_NUMBER = "section_number";

        public static AbbonamentiSospesiFragment newInstance(int sectionNumber)
        {
            AbbonamentiSospesiFragment fragment = new AbbonamentiSospesiFragment();
            Bundle args = new Bundle();
            // The section number is kept in Arguments rather than a field so it is still there
            // when the fragment manager recreates the fragment.
            args.PutInt(ARG_SECTION_NUMBER, sectionNumber);
            fragment.Arguments = args;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Both modes share one layout. Section 1 also makes tvDati and divider2 visible; other
            // sections leave them as the layout defines them.
            View rootView = inflater.Inflate(Resource.Layout.fragment_sospensioneabbonamento, container, false);
            lista = rootView.FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.lista);
            lista.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(Activity));
            if (Arguments.GetInt(ARG_SECTION_NUMBER) == 1)
            {
                TextView tvDati = rootView.FindViewById<TextView>(Resource.Id.tvDati);
                tvDati.Visibility = ViewStates.Visible;

                View view = rootView.FindViewById<View>(Resource.Id.divider2);
                view.Visibility = ViewStates.Visible;

                // The adapter was built in OnCreate, which runs before OnCreateView, so it is
                // already set here for the matching section.
                lista.SetAdapter(abbonamentiAdapter);
            } else
            {
                lista.SetAdapter(sospensioniAdapter);
            }
            return rootView;
        }
    }

    /// <summary>
    /// Fixed two-page adapter that feeds the ViewPager in AbbonamentiSospesiActivity.
    /// </summary>
    public class SectionsPagerAdapterAbbonamentiSospesi : FragmentPagerAdapter
    {

        public SectionsPagerAdapterAbbonamentiSospesi(AndroidX.Fragment.App.FragmentManager fm) : base(fm)
        {

        }

        public override int Count
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Page 0 becomes section 1 (Attivi) and page 1 becomes section 2 (Sospesi).
        /// </summary>
        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            // getItem is called to instantiate the fragment for the given page.
            return AbbonamentiSospesiFragment.newInstance(position+1);
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            // Titles match the sections built by GetItem; any other position returns null.
            switch (position)
            {
                case 0:
                    return new Java.Lang.String("Attivi");
                case 1:
                    return new Java.Lang.String("Sospesi");
            }
            return null;
        }
    }
}
