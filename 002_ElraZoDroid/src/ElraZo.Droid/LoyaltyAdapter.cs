/*
 * Binds Loyalty entries to rows showing the description, the point balance formatted by
 * Funzioni.formattaNumero, and a validity period. The start and end dates are fixed when the
 * adapter is built and are the same on every row, printed as the current culture's short date. The
 * list is the caller's own, so the activity fills it and then notifies the adapter.
 */
using System;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;

namespace ElraZo.Droid
{
    public class LoyaltyAdapter : RecyclerView.Adapter
    {
        List<Loyalty> loyalty;
        /// <summary>
        /// Set once by the constructor; every row shows these same two dates.
        /// </summary>
        DateTime fine;
        DateTime inizio;

        public event EventHandler<int> ItemClick;
        void OnItemClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }

        /// <summary>
        /// fine is used as given; LoyaltyActivity already passes the subscription end plus two
        /// months.
        /// </summary>
        public LoyaltyAdapter(List<Loyalty> loyalty, DateTime inizio, DateTime fine)
        {
            this.loyalty = loyalty;
            this.inizio = inizio;
            this.fine = fine;
        }

        public override int ItemCount
        {
            get { return loyalty.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as LoyaltyAdapterHolder;
            Loyalty l = loyalty[position];


            vh.nome.Text = l.Description;
            vh.punti.Text = "Saldo punti: " + Funzioni.formattaNumero(l.PointBalance);
            // "d" is the current culture's short date pattern.
            vh.dal.Text = "Dal: " + inizio.ToString("d");
            vh.al.Text = "Al: " + fine.ToString("d");


        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                                         .Inflate(Resource.Layout.item_loyalty, parent, false);

            var vh = new LoyaltyAdapterHolder(itemView, OnItemClick);
            return vh;
        }
    }

    public class LoyaltyAdapterHolder : RecyclerView.ViewHolder
    {
        public TextView nome { get; set; }
        public TextView punti { get; set; }
        public TextView dal { get; set; }
        public TextView al { get; set; }

        public LoyaltyAdapterHolder(View itemview, Action<int> listener) : base(itemview)
        {
            punti = itemview.FindViewById<TextView>(Resource.Id.txtPunti);
            nome = itemview.FindViewById<TextView>(Resource.Id.nome);
            dal = itemview.FindViewById<TextView>(Resource.Id.dal);
            al = itemview.FindViewById<TextView>(Resource.Id.al);
            // Clicks report AdapterPosition at click time to OnItemClick.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
        }

    }
}
