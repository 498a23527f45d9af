/*
 * Binds ElraZo.Model.Gettone records to rows of the gettoniitem layout. Each row shows the
 * category and token name, the validity dates, and the total, used and remaining token counts.
 * Taps raise ItemClick with the row position rather than the item, so the subscriber looks it up
 * in its own copy of the list. The list is held by reference and must be changed in place by its
 * owner.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Android.Views;
using Google.Android.Material.Snackbar;
using Newtonsoft.Json;
using Android.Content.Res;

namespace ElraZo.Droid
{
    public class GettoneAdapter : RecyclerView.Adapter
    {
        private List<ElraZo.Model.Gettone> gettoni;

        public event EventHandler<int> ItemClick;

        private void OnItemClick(int position)
        {
            // Passes the position, not the Gettone; the handler must look the item up in the same
            // list.
            ItemClick?.Invoke(this, position);
        }

        public GettoneAdapter(List<ElraZo.Model.Gettone> gettoni)
        {
            this.gettoni = gettoni;
        }

        public override int ItemCount => gettoni.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            GettoneAdapterHolder viewHolder = holder as GettoneAdapterHolder;
            ElraZo.Model.Gettone gettone = gettoni[position];
            // For a token with NomeCategoria "Nuoto" and NomeGettone "Ingresso", nome reads "Nuoto
            // - Ingresso".
            viewHolder.nome.Text = gettone.NomeCategoria+" - "+ gettone.NomeGettone;
            // ToString("d") uses the short date pattern of the current culture, so the format
            // follows the device locale.
            viewHolder.descrizione.Text = "Dal: "+ gettone.DataInizio.ToString("d") + " Al: " + gettone.DataFine.ToString("d");
            // attivazione holds the total, dal the used count and al the remaining count.
            viewHolder.attivazione.Text = "Gettoni totali: "+ gettone.GettoniTotale.ToString();
            viewHolder.dal.Text = "Gettoni usati: " + gettone.GettoniUsati.ToString();
            viewHolder.al.Text = "Gettoni rimanenti: " + gettone.GettoniRimanenti.ToString();
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.gettoniitem, parent, false);
            return new GettoneAdapterHolder(itemview, OnItemClick);
        }

    }

    public class GettoneAdapterHolder : RecyclerView.ViewHolder
    {

        public  TextView nome { get; set; }
        public TextView descrizione { get; set; }
        public TextView dal { get; set; }
        public TextView al { get; set; }
        public TextView attivazione { get; set; }

        public GettoneAdapterHolder(View itemview, Action<int> listener) : base(itemview)
        {
            nome = itemview.FindViewById<TextView>(Resource.Id.nome);
            descrizione = itemview.FindViewById<TextView>(Resource.Id.descrizione);
            attivazione = itemview.FindViewById<TextView>(Resource.Id.attivazione);
            dal = itemview.FindViewById<TextView>(Resource.Id.dal);
            al = itemview.FindViewById<TextView>(Resource.Id.al);
            // AdapterPosition is read at tap time so a recycled holder reports its current row.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
        }
    }
}
