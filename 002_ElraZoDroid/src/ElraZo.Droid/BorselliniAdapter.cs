/*
 * Binds Borsellino entries to rows showing the description and a remaining amount. The amount is
 * the sum of ImportoOmaggio and Importo, formatted as currency in the current culture. The adapter
 * reads the caller's list directly, and each holder forwards row clicks by position to ItemClick.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace ElraZo.Droid
{
    public class BorselliniAdapter : RecyclerView.Adapter
    {
        List<Borsellino> borsellini;

        public event EventHandler<int> ItemClick;
        void OnItemClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }

        public BorselliniAdapter(List<Borsellino> borsellini)
        {
            this.borsellini = borsellini;
        }

        public override int ItemCount
        {
            get { return borsellini.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as BorselliniAdapterHolder;
            Borsellino borsellino = borsellini[position];

            vh.nome.Text = borsellino.Descrizione;
            // Both parts are added before formatting: ImportoOmaggio 5 and Importo 12.5 give 17.5,
            // shown in the current culture's currency format.
            vh.dovuto.Text = "Importo residuo: " + (borsellino.ImportoOmaggio + borsellino.Importo).ToString("C");


        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                                         .Inflate(Resource.Layout.item_borselllino, parent, false);

            var vh = new BorselliniAdapterHolder(itemView, OnItemClick);
            return vh;
        }
    }

    public class BorselliniAdapterHolder : RecyclerView.ViewHolder
    {
        public TextView nome { get; set; }
        public TextView dovuto { get; set; }
        

        public BorselliniAdapterHolder(View itemview, Action<int> listener) : base(itemview)
        {
            nome = itemview.FindViewById<TextView>(Resource.Id.nome);
            // The amount text view is looked up by the id sede in item_borselllino.
            dovuto = itemview.FindViewById<TextView>(Resource.Id.sede);
            // AdapterPosition is taken at click time, so the reported position matches the row as
            // it is then.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
        }

    }


}
