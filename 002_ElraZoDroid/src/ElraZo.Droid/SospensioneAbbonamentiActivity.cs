/*
 * Lists the user's subscriptions and opens the suspension screen for the one tapped. The activity
 * loads the list from Service.PrendiAbbonamenti into a list it owns, which an AbbonamentiAdapter
 * displays. A tap copies the chosen subscription's fields into intent extras for
 * SospensioneAbbonamentoActivity. The same file also holds SospensioniAdapter and its holder,
 * which render suspensions as cards showing reason, dates and day counts.
 */
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Content;
using Android.Views;
using Android.App;
using AndroidX.RecyclerView.Widget;
using System;
using System.Collections.Generic;
using Android.Widget;

namespace ElraZo.Droid
{
    /// <summary>
    /// Card list over a caller-owned list of Sospensioni; row taps are reported as positions
    /// through ItemClick.
    /// </summary>
    public class SospensioniAdapter : RecyclerView.Adapter
    {
        private List<Sospensioni> sospensioni;
        public event EventHandler<int> ItemClick;

        private void OnItemClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }

        public SospensioniAdapter(List<Sospensioni> sospensioni)
        {
            this.sospensioni = sospensioni;
        }

        public override int ItemCount
        {
            get
            {
                return sospensioni.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var sospensioniHolder = holder as SospensioniAdapterHolder;
            var sospensione = sospensioni[position];


            sospensioniHolder.nome.Text = sospensione.Descrizione;
            // A null or empty Causale is shown as "Causale: Altro".
            if (string.IsNullOrEmpty(sospensione.Causale))
                sospensioniHolder.causale.Text = "Causale: Altro";
            else
                sospensioniHolder.causale.Text = "Causale: " + sospensione.Causale;

            sospensioniHolder.descrizione.Text = sospensione.DescrizioneLunga;
            // Both date lines are made visible again on every bind, because a recycled holder may
            // still carry Gone from an earlier row.
            sospensioniHolder.dal.Visibility = ViewStates.Visible;
            sospensioniHolder.al.Visibility = ViewStates.Visible;
            // A date line is hidden when its formatted text is empty; a suspension with no start
            // text loses the "Dal" line but keeps "Al".
            if (sospensione.GetDataInizio().Length > 0)
                sospensioniHolder.dal.Text = "Dal: " + sospensione.GetDataInizio();
            else
                sospensioniHolder.dal.Visibility = ViewStates.Gone;

            if (sospensione.GetDataFine().Length > 0)
                sospensioniHolder.al.Text = "Al: " + sospensione.GetDataFine();
            else
                sospensioniHolder.al.Visibility = ViewStates.Gone;

            sospensioniHolder.giorni.Text = "Giorni effettivi sospesi: " + sospensione.GetGiorniSospesi();
            sospensioniHolder.inizioAbb.Text = "Inizio abbonamento: " + sospensione.GetDataInizioAbb();
            sospensioniHolder.fineAbb.Text = "Fine abbonamento: " + sospensione.GetDataFineAbb();
            sospensioniHolder.fineOrigine.Text = "Fine abbonamento in origine: " + sospensione.GetDataFineOrigineAbb();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_card_new, parent, false);
            return new SospensioniAdapterHolder(itemview, OnItemClick);
        }
    }

    /// <summary>
    /// Holds the nine text views of an item_card_new card.
    /// </summary>
    public class SospensioniAdapterHolder : RecyclerView.ViewHolder
    {
        public TextView nome { get; set; }
        public TextView descrizione { get; set; }
        public TextView causale { get; set; }
        public TextView dal { get; set; }
        public TextView al { get; set; }
        public TextView giorni { get; set; }
        public TextView inizioAbb { get; set; }
        public TextView fineAbb { get; set; }
        public TextView fineOrigine { get; set; }

        public SospensioniAdapterHolder(View itemview, Action<int> listener) : base(itemview)
        {
            nome = itemview.FindViewById<TextView>(Resource.Id.nome);
            descrizione = itemview.FindViewById<TextView>(Resource.Id.descrizione);
            causale = itemview.FindViewById<TextView>(Resource.Id.causale);
            dal = itemview.FindViewById<TextView>(Resource.Id.dal);
            al = itemview.FindViewById<TextView>(Resource.Id.al);
            giorni = itemview.FindViewById<TextView>(Resource.Id.giorni);
            inizioAbb = itemview.FindViewById<TextView>(Resource.Id.data_inizio_abb);
            fineAbb = itemview.FindViewById<TextView>(Resource.Id.data_fine_abb);
            fineOrigine = itemview.FindViewById<TextView>(Resource.Id.data_fine_origine_abb);
            // AdapterPosition is read at tap time, so the reported index matches the row's current
            // place.
            itemview.Click += (s, e) => listener(AdapterPosition);
        }
    }

    [Activity(
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, 
        Exported = false, 
        Theme = "@style/AppTheme", 
        Label = "I tuoi Abbonamenti"
    )]
    public class SospensioneAbbonamentiActivity : AppCompatActivity
    {
        /// <summary>
        /// The adapter receives the same list instance as abbonamenti, which is why
        /// PrendiAbbonamenti refills that list instead of replacing it.
        /// </summary>
        private AbbonamentiAdapter abbonamentiAdapter;
        private RecyclerView lista;        
        List<Abbonamento> abbonamenti = new List<Abbonamento>();
        

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_card_list);
            
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);


            abbonamentiAdapter = new AbbonamentiAdapter(abbonamenti);
            lista = FindViewById<RecyclerView>(Resource.Id.lista);
            lista.SetLayoutManager(new LinearLayoutManager(this));
            lista.SetAdapter(abbonamentiAdapter);

            abbonamentiAdapter.ItemClick += AbbonamentoClick;
            // Android calls OnResume right after OnCreate, so on first start the list is requested
            // both here and there. OnResume also reloads it when the user comes back from the
            // suspension screen.
            PrendiAbbonamenti();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.push_right_in, Resource.Animation.push_right_out);
        }

        /// <summary>
        /// Home acts as back; every item is reported as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
                

            return true;
        }

        protected override void OnResume()
        {
            base.OnResume();
            PrendiAbbonamenti();
        }

        /// <summary>
        /// Callers do not wait for this async void method. A null result becomes an empty list.
        /// Only NullReferenceException is caught and ignored; other exceptions are not handled
        /// here.
        /// </summary>
        private async void PrendiAbbonamenti()
        {
            try
            {
                var abb = await Service.PrendiAbbonamenti();
                if (abb == null)
                    abb = new List<Abbonamento>();
                abbonamenti.Clear();
                abbonamenti.AddRange(abb);
                abbonamentiAdapter.NotifyDataSetChanged();
            }
            catch (NullReferenceException exc)
            {

            }

        }

        /// <summary>
        /// e is the tapped position; if it is no longer in the list, the exception is dropped by
        /// the empty catch.
        /// </summary>
        private void AbbonamentoClick(object sender, int e)
        {
            try
            {
                var abbonamento = abbonamenti[e];

                var intent = new Intent(this, typeof(SospensioneAbbonamentoActivity));
                // These keys must match those read in
                // SospensioneAbbonamentoActivity.SetAbbonamento. DataInizioAbb carries the
                // formatted value from GetDataInizioAbb, while DataFineAbb carries the raw field.
                intent.PutExtra("IDUtente", abbonamento.IDUtente);
                intent.PutExtra("IDIscrizione", abbonamento.IDIscrizione);
                intent.PutExtra("DataInizioAbb", abbonamento.GetDataInizioAbb());
                intent.PutExtra("DataFineAbb", abbonamento.DataFineAbb);
                intent.PutExtra("Descrizione", abbonamento.Descrizione);
                intent.PutExtra("DescrizioneLunga", abbonamento.DescrizioneLunga);
                intent.PutExtra("NomeAbbonamento", abbonamento.NomeAbbonamento);


                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
            }
            catch (Exception exc)
            {

            }
            
        }
    }
}
