/*
 * Lists the subscription instalments returned by Service.PrendiRate and leads to the web payment
 * page. The activity owns the list Rate and hands that same List instance to RateAdapter. After
 * the async fetch it refills the list in place and notifies the adapter, so the adapter always
 * reads the current data. Both the action_chose_rate menu item and a tap on any row open
 * PagamentoRateActivity. Each row shows the description, the amount in currency format and the
 * date, drawn in red when the instalment is due and unpaid.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Rate", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class RateActivity : AppCompatActivity
    {
        private AndroidX.RecyclerView.Widget.RecyclerView lista;
        private RateAdapter adapter;
        /// <summary>
        /// Replaced in OnCreate before the adapter is built; from then on the adapter keeps that
        /// instance, so assigning a new list here later would leave the adapter reading the old
        /// one.
        /// </summary>
        List<Rata> Rate = new List<Rata>();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            // Reuses ConvenzioniLayout and its commentiListView RecyclerView for the instalment
            // list.
            SetContentView(Resource.Layout.ConvenzioniLayout);
            this.lista = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.commentiListView);

            this.Rate = new List<Rata>();
            this.adapter = new RateAdapter(this.Rate);

            this.lista.HasFixedSize = true;
            this.lista.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(this));
            this.lista.SetAdapter(this.adapter);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            this.PrendiRate();
        }

        /// <summary>
        /// Started from OnCreate without being awaited; the code after the await resumes on the UI
        /// thread, where touching the adapter is allowed. A null result leaves the list empty.
        /// </summary>
        private async void PrendiRate()
        {
            var l = await Service.PrendiRate();
            if (l == null) return;

            // Clear plus AddRange keeps the list object the adapter holds, and
            // NotifyDataSetChanged then redraws every row.
            this.Rate.Clear();
            this.Rate.AddRange(l);
            this.adapter.NotifyDataSetChanged();
        }
        /// <summary>
        /// Every item is reported as handled, but only Home and action_chose_rate do anything.
        /// </summary>
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                this.OnBackPressed();
            }
            else if (item.ItemId == Resource.Id.action_chose_rate)
            {
                this.GetOrdine();
            }

            return true;
        }

        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.rataDaPagareMenu, menu);
            return true;
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
        }

        private void GetOrdine()
        {
            Intent i = new Intent(this, typeof(PagamentoRateActivity));
            this.StartActivity(i);
            this.OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
        }
    }

    public class RateAdapter : RecyclerView.Adapter

    {
        public event EventHandler<int> ItemClick;
        List<Rata> rate;

        void OnItemClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }

        public RateAdapter(List<Rata> rate)
        {
            this.rate = rate;
        }
        public override int ItemCount
        {
            get
            {
                return this.rate.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            RateAdapterHolder viewHolder = (RateAdapterHolder)holder;
            Rata p = this.rate[position];

            viewHolder.nome.Text = p.DescrizioneAbbonamento;
            // "C" formats with the current culture's currency, so an Importo of 50 in an Italian
            // culture shows as a euro amount with two decimals.
            viewHolder.importo.Text = p.Importo.ToString("C");
            viewHolder.data.Text = p.GetDataRata();

            // se è scaduta, il testo della data è rosso
            var dataInScadenza = Funzioni.ParseDate(p.DataRata);
            // Red means the parsed DataRata is now or earlier and DataPagato is empty. For
            // example, a due date already passed with no payment date gives red, while the same
            // date with a payment date gives black. The else branch is needed because holders are
            // recycled, so a red view reused for a paid row would otherwise stay red.
            if (dataInScadenza <= DateTime.Now && string.IsNullOrEmpty(p.DataPagato))
            {
                viewHolder.data.SetTextColor(Android.Graphics.Color.Red);
            }
            else
            {
                viewHolder.data.SetTextColor(Android.Graphics.Color.Black);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflated with attachToRoot false because RecyclerView attaches the row itself.
            return new RateAdapterHolder(Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RataListItem, parent, false), OnItemClick);
        }

    }

    public class RateAdapterHolder : RecyclerView.ViewHolder
    {
        public TextView nome { get; set; }
        public TextView importo { get; set; }
        public TextView data { get; set; }
        public ImageView selected { get; set; }

        public RateAdapterHolder(Android.Views.View itemview, System.Action<int> listener) : base(itemview)
        {
            nome = itemview.FindViewById<TextView>(Resource.Id.nomeTextView);
            importo = itemview.FindViewById<TextView>(Resource.Id.abbonamentoTextView);
            data = itemview.FindViewById<TextView>(Resource.Id.dataTextView);
            selected = itemview.FindViewById<ImageView>(Resource.Id.checkImageView);

            // Two handlers are attached, and both run on every tap in the order added: first the
            // position goes to the adapter, then PagamentoRateActivity is started from the row's
            // context.
            itemview.Click += (s, e) => listener(AdapterPosition);
            itemview.Click += (a, c) =>
            {
                itemview.Context.StartActivity(typeof(PagamentoRateActivity));
            };
        }
    }
}
