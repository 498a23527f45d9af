/*
 * Holds the views of one booking row, looked up once when the row is created, and forwards taps on
 * the whole row to the listener given by the adapter.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;
using Console = System.Console;

namespace ElraZo.Droid
{
    public class PrenotazioneAttiveHolder : RecyclerView.ViewHolder
    {
        public TextView nome { get; set; }
        public TextView giorno { get; set; }
        public TextView orario { get; set; }
        public TextView istruttore { get; set; }
        public Button elimina { get;set; }
        public TextView posizione { get; set; }

        public PrenotazioneAttiveHolder(View itemView, Action<int> listener) : base(itemView)
        {
            nome = itemView.FindViewById<TextView>(Resource.Id.nome);
            giorno = itemView.FindViewById<TextView>(Resource.Id.giorno);
            orario = itemView.FindViewById<TextView>(Resource.Id.orario);
            elimina = itemView.FindViewById<Button>(Resource.Id.elimina);
            istruttore = itemView.FindViewById<TextView>(Resource.Id.istruttore);
            posizione = itemView.FindViewById<TextView>(Resource.Id.posizione);
            // AdapterPosition is read at tap time, not at construction, so the index stays correct
            // after items are removed or moved.
            itemView.Click += (s, e) => listener(base.AdapterPosition);
        }

    }
}
