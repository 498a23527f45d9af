/*
 * Binds a list of Utente to RecyclerView rows showing first and last name, and raises ItemClick
 * with the tapped Utente. The adapter keeps the caller's list by reference, so the caller changes
 * that list in place and then notifies the adapter.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Android.Views;
using Google.Android.Material.Snackbar;
using Newtonsoft.Json;

namespace ElraZo.Droid
{
    public class ClientiAdapter : RecyclerView.Adapter
    {
        private List<Utente> iscritti;

        public event EventHandler<Utente> ItemClick;

        private void OnItemClick(int position)
        {
            // The position comes from the holder at click time, so it indexes the current list
            // contents.
            ItemClick?.Invoke(this, iscritti[position]);
        }

        public ClientiAdapter(List<Utente> iscritti)
        {
            this.iscritti = iscritti;
        }

        public override int ItemCount => iscritti.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ClientiHolder viewHolder = holder as ClientiHolder;
            viewHolder.iscritto.Text = iscritti[position].Nome +" "+ iscritti[position].Cognome;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.iscritto_item, parent, false);
            return new ClientiHolder(itemview, OnItemClick);
        }

    }

    public class ClientiHolder : RecyclerView.ViewHolder
    {

        public TextView iscritto { get; set; }

        public ClientiHolder(View itemview, Action<int> listener) : base(itemview)
        {
            iscritto = itemview.FindViewById<TextView>(Resource.Id.tv_iscritto);
            // AdapterPosition is read when the tap happens rather than captured when the holder is
            // built, because holders are reused for different rows.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
        }
    }
}
