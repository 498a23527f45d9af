/*
 * Shows a fixed set of eight bundled drawables in a vertical RecyclerView and opens a tapped photo
 * in a dialog. GalleryAdapter loads each drawable into its cell with Glide. GalleryAdapterHolder
 * reports a cell tap as its adapter position, which the adapter raises as its ItemClick event,
 * handled here by FotoClick. The activity and the adapter share the same foto array, so a position
 * coming from the list indexes straight into it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Com.Bumptech.Glide;

namespace ElraZo.Droid
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Exported = false, Theme = "@style/AppTheme", Label = "Gallery")]
    public class GalleryActivity : AppCompatActivity
    {
        /// <summary>
        /// Array order is display order; adding a drawable id here adds both its cell and its
        /// detail view with no other change.
        /// </summary>
        private static readonly int[] foto =
        {
            Resource.Drawable.gallery_1, Resource.Drawable.gallery_2, Resource.Drawable.gallery_3, Resource.Drawable.gallery_4,
            Resource.Drawable.gallery_5, Resource.Drawable.gallery_6, Resource.Drawable.gallery_7, Resource.Drawable.gallery_8
        };

        private RecyclerView lista;
        private GalleryAdapter adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_gallery);

            lista = FindViewById<RecyclerView>(Resource.Id.gallery);
            // Safe to declare a fixed size because the item count is the length of a static array
            // and never changes.
            lista.HasFixedSize = true;
            lista.SetLayoutManager(new LinearLayoutManager(this));
            adapter = new GalleryAdapter(this, foto);
            adapter.ItemClick += FotoClick;
            lista.SetAdapter(adapter);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        // dettaglio: la foto a tutto schermo, "indietro" la chiude
        private void FotoClick(object sender, int position)
        {
            Dialog dettaglio = new Dialog(this);
            dettaglio.SetContentView(Resource.Layout.DettaglioFotoLayout);
            ImageView immagine = (ImageView)dettaglio.FindViewById(Resource.Id.detail_image);
            // The clicked position indexes foto directly; Glide loads that drawable into the
            // dialog's image view.
            Glide.With(this).Load(foto[position]).Into(immagine);
            // A new Dialog is built on every tap; the backimg view is the only control wired to
            // close it.
            dettaglio.FindViewById(Resource.Id.backimg).Click += delegate { dettaglio.Dismiss(); };
            dettaglio.Show();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            return true;
        }
    }

    public class GalleryAdapter : RecyclerView.Adapter
    {
        Context context;
        int[] foto;

        public event EventHandler<int> ItemClick;
        void OnItemClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }

        public GalleryAdapter(Context context, int[] foto)
        {
            this.context = context;
            this.foto = foto;
        }

        public override int ItemCount
        {
            get { return foto.Length; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as GalleryAdapterHolder;
            // Glide's Into on a recycled ImageView replaces any earlier request for that view, so
            // a reused cell shows only its new photo.
            Glide.With(context).Load(foto[position]).Into(vh.immagine);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflated with attachToRoot false because RecyclerView attaches the cell itself.
            View itemView = LayoutInflater.From(parent.Context)
                                         .Inflate(Resource.Layout.cell_foto, parent, false);

            return new GalleryAdapterHolder(itemView, OnItemClick);
        }
    }

    public class GalleryAdapterHolder : RecyclerView.ViewHolder
    {
        public ImageView immagine { get; set; }

        public GalleryAdapterHolder(View itemview, Action<int> listener) : base(itemview)
        {
            immagine = itemview.FindViewById<ImageView>(Resource.Id.imageViewCell);
            // AdapterPosition is read at click time, not at creation, so a recycled holder reports
            // the position it currently shows.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
        }
    }
}
