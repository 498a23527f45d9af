/*
 * Binds a list of Abbonamento records to RecyclerView rows, one row per entry, each showing the
 * name, the long description and the start and end of the period. The adapter keeps the caller's
 * list by reference, so the owner changes that list and then notifies the adapter. Each holder
 * looks up its four text views once and forwards row clicks by position to OnItemClick, which
 * raises ItemClick.
 */
using System;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;

namespace ElraZo.Droid
{
    public class AbbonamentiAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The caller's own list; ItemCount and binding always read its current contents.
        /// </summary>
        List<Abbonamento> abbonamenti;

        public event EventHandler<int> ItemClick;
        /// <summary>
        /// Raises ItemClick with the row position; if nothing has subscribed, the click is dropped.
        /// </summary>
        void OnItemClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }

        public AbbonamentiAdapter(List<Abbonamento> abbonamenti)
        {
            this.abbonamenti = abbonamenti;
        }

        public override int ItemCount
        {
            get { return abbonamenti.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as AbbonamentiAdapterHolder;
            Abbonamento abbonamento = abbonamenti[position];

            vh.nome.Text = abbonamento.NomeAbbonamento;
            vh.descrizione.Text = abbonamento.DescrizioneLunga;
            // The start comes from a method and the end from a property; both strings are shown
            // exactly as returned, after a fixed prefix.
            vh.dal.Text = "Dal: " + abbonamento.GetDataInizioAbb();
            vh.al.Text = "Al: " + abbonamento.DataFineAbb;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                                         .Inflate(Resource.Layout.item_abbonamento, parent, false);

            // OnItemClick is passed as the callback, so every holder reports clicks through this
            // adapter's ItemClick event.
            var vh = new AbbonamentiAdapterHolder(itemView, OnItemClick);
            return vh;
        }
    }

    public class AbbonamentiAdapterHolder : RecyclerView.ViewHolder
    {
        public TextView nome { get; set; }
        public TextView descrizione { get; set; }
        public TextView dal { get; set; }
        public TextView al { get; set; }

        public AbbonamentiAdapterHolder(View itemview, Action<int> listener) : base(itemview)
        {
            nome = itemview.FindViewById<TextView>(Resource.Id.nome);
            descrizione = itemview.FindViewById<TextView>(Resource.Id.descrizione);
            dal = itemview.FindViewById<TextView>(Resource.Id.dal);
            al = itemview.FindViewById<TextView>(Resource.Id.al);
            // AdapterPosition is read when the click happens, so it gives the row's position at
            // that moment rather than when the holder was built.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
        }

    }


}
