/*
 * Shows one of three lists in a RecyclerView, chosen by the integer section number stored in the
 * fragment arguments: 1 shows the Abbonamento items, 2 the Sospensioni items, and any other value
 * the Rata items. Create it through newInstance, because OnCreate, OnCreateView, OnResume and the
 * menu code all read that argument. OnCreate builds the adapter for the chosen list and starts the
 * first load, and OnCreateView attaches that same adapter. OnResume reloads from Service each time
 * the fragment returns to the foreground. Only section 3 gets an options menu, whose item opens
 * PagamentoRateActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Java.Lang;
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;

namespace ElraZo.Droid
{
    public class AbbonamentiFragment : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Key under which newInstance stores the section number; every lifecycle method reads it
        /// back from Arguments.
        /// </summary>
        private static string ARG_SECTION_NUMBER = "section_number";
        /// <summary>
        /// Each list is created once and afterwards only cleared and refilled, so the instance
        /// passed to its adapter's constructor in OnCreate stays the one the loaders fill.
        /// </summary>
        private List<Abbonamento> abbonamenti = new List<Abbonamento>();
        private List<Sospensioni> sospensioni = new List<Sospensioni>();
        private List<Rata> Rate = new List<Rata>();
        /// <summary>
        /// Only the adapter that matches the section is created; the other two stay null for the
        /// fragment's lifetime.
        /// </summary>
        private AbbonamentiAdapter abbonamentiAdapter;
        private SospensioniAdapter sospensioniAdapter;
        private RateAdapter adapter;
        private RecyclerView lista;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The adapter must exist before OnCreateView runs, since that method hands it to the
            // RecyclerView; the load started here completes asynchronously and notifies the
            // adapter later.
            if (Arguments.GetInt(ARG_SECTION_NUMBER) == 1)
            {
                abbonamentiAdapter = new AbbonamentiAdapter(abbonamenti);
                PrendiAbbonamenti();
            }
            else if (Arguments.GetInt(ARG_SECTION_NUMBER) == 2)
            {
                sospensioniAdapter = new SospensioniAdapter(sospensioni);
                PrendiSospensioni();

            }
            else
            {
                adapter = new RateAdapter(Rate);
                PrendiRate();
            }

            // Without this Android would not call OnCreateOptionsMenu and OnOptionsItemSelected
            // for this fragment.
            HasOptionsMenu = true;
        }
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Section 3 is the Rata page; a section number of 0 or above 3 still shows Rata items
            // but gets the base menu instead.
            if (Arguments.GetInt(ARG_SECTION_NUMBER) == 3)
                   inflater.Inflate(Resource.Menu.informazioni, menu);
            else
                base.OnCreateOptionsMenu(menu, inflater);
           
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The Home (up) button behaves like the system back button of the hosting activity.
            if(item.ItemId == Android.Resource.Id.Home)
            {
                Activity.OnBackPressed();
                return true;
            }else if(item.ItemId == Resource.Id.polizza_informazioni)
            {
               this.GetOrdine();
            }

            // Every item, handled or not, is reported as consumed.
            return true;
        }

       

        public override void OnResume()
        {
            base.OnResume();
            // The first resume repeats the load that OnCreate started; later resumes refresh the
            // list from Service.
            if (Arguments.GetInt(ARG_SECTION_NUMBER) == 1)
                PrendiAbbonamenti();
            else if (Arguments.GetInt(ARG_SECTION_NUMBER) == 2)
                PrendiSospensioni();
            else
                PrendiRate();
               
        }

        private async void PrendiAbbonamenti()
        {
            // A NullReferenceException raised during the load or the notify is caught and dropped,
            // leaving the list as it was.
            try
            {
                  List<Abbonamento> a = await Service.PrendiAbbonamenti();
                // A null result is treated as an empty list, so the view is cleared rather than
                // keeping old rows.
                if (a == null)
                    a = new List<Abbonamento>();

                abbonamenti.Clear();
                abbonamenti.AddRange(a);

                abbonamentiAdapter.NotifyDataSetChanged();
            }
            catch(NullReferenceException e)
            {

            }
          
        }

        private async void PrendiSospensioni()
        {
            try
            {
                List<Sospensioni> a = await Service.PrendiSospensioni();
                if (a == null)
                    a = new List<Sospensioni>();

                sospensioni.Clear();
                sospensioni.AddRange(a);

                sospensioniAdapter.NotifyDataSetChanged();

            }catch(NullReferenceException e)
            {

            }
         
        }


        private async void PrendiRate()
        {
            // Same refill pattern as the other loaders: null becomes empty, the list is replaced
            // in place, then the adapter redraws.
            List<Rata> a = await Service.PrendiRate();
            if (a == null)
                a = new List<Rata>();

            Rate.Clear();
            Rate.AddRange(a);

            adapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Example: newInstance(2) stores 2 under section_number, so the fragment loads and shows
        /// Sospensioni.
        /// </summary>
        public static AbbonamentiFragment newInstance(int sectionNumber)
        {
            AbbonamentiFragment fragment = new AbbonamentiFragment();
            Bundle args = new Bundle();
            args.PutInt(ARG_SECTION_NUMBER, sectionNumber);
            fragment.Arguments = args;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            View v = inflater.Inflate(Resource.Layout.fragment_abbonamenti, container, false);
            lista = v.FindViewById<RecyclerView>(Resource.Id.listView);
            lista.SetLayoutManager(new LinearLayoutManager(Activity));
            if (Arguments.GetInt(ARG_SECTION_NUMBER) == 1)
                lista.SetAdapter(abbonamentiAdapter);
            else if (Arguments.GetInt(ARG_SECTION_NUMBER) == 2)
                lista.SetAdapter(sospensioniAdapter);
            else
                lista.SetAdapter(adapter);

            return v;
        }

        /// <summary>
        /// Opens PagamentoRateActivity and replaces the default transition with the enter/leave
        /// animations.
        /// </summary>
        public void GetOrdine()
        {
            var intent = new Intent(this.Activity, typeof(PagamentoRateActivity));
            this.StartActivity(intent);
            Activity.OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
        }


    }
}
