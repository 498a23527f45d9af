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
    public class SospensioniAdapter : RecyclerView.Adapter
    {
        private List<Sospensioni> servizi;
        public event EventHandler<int> ItemClick;

        private void OnItemClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }

        public SospensioniAdapter(List<Sospensioni> servizi)
        {
            this.servizi = servizi;
        }

        public override int ItemCount
        {
            get
            {
                return servizi.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var abbonamentiHolder = holder as SospensioniAdapterHolder;
            var servizio = servizi[position];


            abbonamentiHolder.nome.Text = servizio.Descrizione;
            if (string.IsNullOrEmpty(servizio.Causale))
                abbonamentiHolder.causale.Text = "Causale: Altro";
            else
                abbonamentiHolder.causale.Text = "Causale: " + servizio.Causale;

            abbonamentiHolder.descrizione.Text = servizio.DescrizioneLunga;
            abbonamentiHolder.dal.Visibility = ViewStates.Visible;
            abbonamentiHolder.al.Visibility = ViewStates.Visible;
            if (servizio.GetDataInizio().Length > 0)
                abbonamentiHolder.dal.Text = "Dal: " + servizio.GetDataInizio();
            else
                abbonamentiHolder.dal.Visibility = ViewStates.Gone;

            if (servizio.GetDataFine().Length > 0)
                abbonamentiHolder.al.Text = "Al: " + servizio.GetDataFine();
            else
                abbonamentiHolder.al.Visibility = ViewStates.Gone;

            abbonamentiHolder.giorni.Text = "Giorni effettivi sospesi: " + servizio.GetGiorniSospesi();
            abbonamentiHolder.inizioAbb.Text = "Inizio abbonamento: " + servizio.GetDataInizioAbb();
            abbonamentiHolder.fineAbb.Text = "Fine abbonamento: " + servizio.GetDataFineAbb();
            abbonamentiHolder.fineOrigine.Text = "Fine abbonamento in origine: " + servizio.GetDataFineOrigineAbb();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_card_new, parent, false);
            return new SospensioniAdapterHolder(itemview, OnItemClick);
        }
    }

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
        private AbbonamentiAdapter abbonamentiAdapter;
        private RecyclerView lista;        
        List<Abbonamento> abbonamenti = new List<Abbonamento>();
        

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if ((int)Build.VERSION.SdkInt >= 21)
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
            PrendiAbbonamenti();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.push_right_in, Resource.Animation.push_right_out);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == 16908332)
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

        private void AbbonamentoClick(object sender, int e)
        {
            try
            {
                var abbonamento = abbonamenti[e];

                var serviziIntent = new Intent(this, typeof(SospensioneAbbonamentoActivity));
                serviziIntent.PutExtra("IDUtente", abbonamento.IDUtente);
                serviziIntent.PutExtra("IDIscrizione", abbonamento.IDIscrizione);
                serviziIntent.PutExtra("DataInizioAbb", abbonamento.GetDataInizioAbb());
                serviziIntent.PutExtra("DataFineAbb", abbonamento.DataFineAbb);
                serviziIntent.PutExtra("Descrizione", abbonamento.Descrizione);
                serviziIntent.PutExtra("DescrizioneLunga", abbonamento.DescrizioneLunga);
                serviziIntent.PutExtra("NomeAbbonamento", abbonamento.NomeAbbonamento);


                StartActivity(serviziIntent);
                OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
            }
            catch (Exception exc)
            {

            }
            
        }
    }
}
