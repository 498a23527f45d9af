/*
 * RecyclerView adapter that shows each purchased package (Acquisti) as a cardview_servizi card
 * with its booking counts and validity dates. ServiziHolder looks up the card's text views once
 * and reports taps through OnItemClick, which raises ItemClick with the tapped position.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.RecyclerView;
using AndroidX.RecyclerView.Widget;

namespace ElraZo.Droid
{
    public class ServiziAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {

        public event EventHandler<int> ItemClick;
        /// <summary>
        /// Raises ItemClick only when a handler is subscribed.
        /// </summary>
        void OnItemClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }

        List<Acquisti> servizi;
        public ServiziAdapter(List<Acquisti> servizi)
        {
            this.servizi = servizi;
        }

        public override int ItemCount => servizi.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ServiziHolder serviziholder = holder as ServiziHolder;
            Acquisti s = servizi[position];

            serviziholder.nome.Text = s.Descrizione;

            serviziholder.lezioni.Text = "Nr totale lezioni acquistate: " + s.OmaggiTotali.ToString();
            serviziholder.attive.Text = "Prenotazioni inserite attive: " + s.OmaggiFuturi.ToString();
            serviziholder.scadute.Text = "Prenotazioni usate: " + s.OmaggiUsati.ToString();
            // Remaining bookings are total minus used: 10 bought and 3 used shows 7. Active future
            // bookings (OmaggiFuturi) are shown on their own line and not subtracted.
            serviziholder.inserire.Text = "Prenotazioni da inserire: " + (s.OmaggiTotali - s.OmaggiUsati).ToString();
            // Dates are concatenated as the model holds them; no formatting is applied here.
            serviziholder.dal.Text = "Dal: " + s.DataInizioOmaggio;
            serviziholder.al.Text = "Al: " + s.DataFineOmaggio;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ServiziHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cardview_servizi, parent, false), OnItemClick);
        }

    }

    public class ServiziHolder : RecyclerView.ViewHolder
    {
        public TextView nome { get; set; }
        public TextView lezioni { get; set; }
        public TextView attive { get; set; }
        public TextView scadute { get; set; }
        public TextView inserire { get; set; }
        public TextView dal { get; set; }
        public TextView al { get; set; }
        public ServiziHolder(View itemview, Action<int> listener) : base(itemview)
        {
            lezioni = itemview.FindViewById<TextView>(Resource.Id.cardView_servizi_lezioni);
            nome = itemview.FindViewById<TextView>(Resource.Id.cardView_servizi_nome);
            attive = itemview.FindViewById<TextView>(Resource.Id.cardView_servizi_attive);
            scadute = itemview.FindViewById<TextView>(Resource.Id.cardView_servizi_scadute);
            // The inserire label is bound to the cardView_servizi_rimaste view.
            inserire = itemview.FindViewById<TextView>(Resource.Id.cardView_servizi_rimaste);
            dal = itemview.FindViewById<TextView>(Resource.Id.cardView_servizi_dal);
            al = itemview.FindViewById<TextView>(Resource.Id.cardView_servizi_al);
            // The position is read when the tap happens, so it follows the holder when it is
            // recycled to another row.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
        }
    }
}
