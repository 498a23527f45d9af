/*
 * Holds the views of one news cell (name, date, image and delete button), each looked up once when
 * the holder is created. A tap on the whole cell is passed to the given listener as the holder's
 * current adapter position; the elimina button gets no handler here.
 */
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace ElraZo.Droid
{
    public class NewsAdapterHolder : RecyclerView.ViewHolder
    {
        public TextView nome { get; set; }
        public TextView data { get; set; }
        public ImageView image { get; set; }
        public Button elimina { get; set; }

        public NewsAdapterHolder(Android.Views.View itemview, System.Action<int> listener) : base(itemview)
        {
            nome = itemview.FindViewById<TextView>(Resource.Id.nomeTextView);
            data = itemview.FindViewById<TextView>(Resource.Id.dataTextView);
            image = itemview.FindViewById<ImageView>(Resource.Id.imageView);
            elimina = itemview.FindViewById<Button>(Resource.Id.deleteNotification);

            itemview.Click += (s, e) => listener(AdapterPosition);
        }
    }
}
