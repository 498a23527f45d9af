/*
 * Binds a list of Corso items into rows of the listview_provinciali layout and reports row taps as
 * an ItemClick event carrying the row position. CorsiHolder looks up the row's text views once and
 * forwards clicks to OnItemClick, which raises the event only if something subscribed. The
 * amministrazione flag, fixed at construction, decides whether each row also shows the number from
 * getBookNumber.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Java.Interop;
using Java.Lang;

namespace ElraZo.Droid
{
    public class CorsiAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        /// <summary>
        /// The caller's list is stored, not copied, so ItemCount and binding read its current
        /// contents after the caller changes it and calls NotifyDataSetChanged.
        /// </summary>
        List<Corso> corsi;

        bool amministrazione;

        private void OnItemClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }

        public CorsiAdapter(List<Corso> corsi, bool amministrazione = false)
        {
            this.corsi = corsi;
            this.amministrazione = amministrazione;
        }


        public override int ItemCount
        {

            get { return corsi.Count; }

        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            CorsiHolder temp = holder as CorsiHolder;

            Corso c = corsi[position];

            // In amministrazione mode the iscritti view is shown and filled, e.g. a book number of
            // 12 yields " NR12"; otherwise it is hidden. Both branches set visibility because
            // recycled holders may carry the other state.
            if (amministrazione)
            {
                temp.iscritti.Visibility = ViewStates.Visible;
                temp.nome.Text = c.getDescription();
                temp.iscritti.Text = " NR"+c.getBookNumber().ToString();



            }
            else
            {
                temp.nome.Text = c.getDescription();
                temp.iscritti.Visibility = ViewStates.Gone;

            }


            // "D" is the current culture's long date pattern and "t" its short time, giving for
            // example "09:00 - 10:00" for the time range.
            temp.giorno.Text = c.getDate().ToString("D");
            temp.orario.Text = c.getStartDateTime().ToString("t") + " - " + c.getEndDateTime().ToString("t");
            


            // A null or empty Note hides the instructor line; any other value is shown after the
            // "Istruttore: " prefix.
            if (string.IsNullOrEmpty(c.Note))
            {
                temp.istruttore.Visibility = ViewStates.Gone;
            }
            else
            {
                temp.istruttore.Visibility = ViewStates.Visible;
                temp.istruttore.Text = "Istruttore: " + c.Note;
            }






        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.listview_provinciali, parent, false);
            CorsiHolder h = new CorsiHolder(itemView, OnItemClick);
            return h;

        }

    }

    public class CorsiHolder : RecyclerView.ViewHolder
    {
        public TextView nome { get; set; }
        public TextView giorno { get; set; }
        public TextView orario { get; set; }
        public TextView istruttore { get; set; }
        public TextView iscritti { get; set; }

        public CorsiHolder(View itemview, Action<int> listener) : base(itemview)
        {
            nome = itemview.FindViewById<TextView>(Resource.Id.txtnome);
            giorno = itemview.FindViewById<TextView>(Resource.Id.txtdata);
            orario = itemview.FindViewById<TextView>(Resource.Id.txtorario);
            istruttore = itemview.FindViewById<TextView>(Resource.Id.txtistruttore);
            iscritti = itemview.FindViewById<TextView>(Resource.Id.txt_numero_iscritti);

            // AdapterPosition is read at click time rather than captured, so the reported index
            // follows the item currently bound to this recycled row.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
        }
        
    }
}
