/*
 * Shows a list of strings, one per row of item_iscritto, in the txtNomeCognome text view. It reads
 * the caller's list directly, so the owner refills that list and calls NotifyDataSetChanged. Row
 * clicks raise ItemClick with the adapter position at click time.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace ElraZo.Droid
{
    public class IscrittiAdapter : RecyclerView.Adapter
    {
        List<string> iscritti;

        public event EventHandler<int> ItemClick;
        /// <summary>
        /// With no subscriber the click is dropped.
        /// </summary>
        void OnItemClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }

        public IscrittiAdapter(List<string> iscritti)
        {
            this.iscritti = iscritti;
        }

        public override int ItemCount
        {
            get { return iscritti.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // OnCreateViewHolder below only builds IscrittiHolder, so the cast gives that type.
            var vh = holder as IscrittiHolder;
            vh.iscritto.Text = iscritti[position];

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                                         .Inflate(Resource.Layout.item_iscritto, parent, false);

            var vh = new IscrittiHolder(itemView, OnItemClick);
            return vh;
        }
    }

    public class IscrittiHolder : RecyclerView.ViewHolder
    {
        public TextView iscritto { get; set; }

        public IscrittiHolder(View itemview, Action<int> listener) : base(itemview)
        {
            iscritto = itemview.FindViewById<TextView>(Resource.Id.txtNomeCognome);
            // The position is read when the click happens, not when the holder is created.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
        }

    }


}
