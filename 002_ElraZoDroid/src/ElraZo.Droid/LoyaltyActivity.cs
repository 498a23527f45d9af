/*
 * Shows the user's loyalty programmes with their point balances and one shared validity period.
 * The period comes from the last subscription returned by Service.PrendiAbbonamenti60GG: it starts
 * at that subscription's start and ends two months after its end. The adapter is created, and the
 * loyalty list loaded, only when at least one subscription exists; otherwise the list never gets
 * an adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;

namespace ElraZo.Droid
{
    [Activity(Label = "Premi fedeltà", Theme = "@style/AppTheme.NoActionBar", Exported = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LoyaltyActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        private RecyclerView lista;
        private LoyaltyAdapter adapter;
        private List<Loyalty> Loyaltys;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.loyalty);
            Toolbar toolbar = (Toolbar)FindViewById(Resource.Id.toolbar);

            // The theme has no action bar, so the layout's toolbar becomes SupportActionBar, which
            // aggiorna then uses.
            SetSupportActionBar(toolbar);
            Loyaltys = new List<Loyalty>();
            lista = FindViewById<RecyclerView>(Resource.Id.lista);
            lista.HasFixedSize = true;
            lista.SetLayoutManager(new LinearLayoutManager(this));
            aggiorna();
        }

        private async void aggiorna()
        {
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            List<Abbonamento> Abbonamenti = await Service.PrendiAbbonamenti60GG();
            // With no subscriptions the method stops before creating the adapter, so the list
            // shows nothing.
            if (Abbonamenti == null || Abbonamenti.Count == 0) return;
            // Last() is the final subscription in the order returned; both dates are strings
            // parsed by Funzioni.ParseDate.
            DateTime fine = Funzioni.ParseDate(Abbonamenti.Last().DataFineAbb);
            DateTime inizio = Funzioni.ParseDate(Abbonamenti.Last().GetDataInizioAbb());

            // AddMonths keeps the day of month and clamps it at month end: an end of 31 December
            // becomes the last day of February.
            adapter = new LoyaltyAdapter(Loyaltys, inizio, fine.AddMonths(2));
            lista.SetAdapter(adapter);

            List<Loyalty> Loyaltys2 = await Service.PrendiLoyalty();
            // A null result becomes an empty list, so the list is cleared.
            if (Loyaltys2 == null) Loyaltys2 = new List<Loyalty> { }; ;
            Loyaltys.Clear();
            Loyaltys.AddRange(Loyaltys2);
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
                return true;
            }

            // Both branches return true, so other items are consumed without any action.
            return true;

        }
    }
}
