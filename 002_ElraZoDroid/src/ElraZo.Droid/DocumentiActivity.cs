/*
 * Lists documents fetched from Service.GetDocumenti and opens a document's link in whatever app
 * handles it when its row is tapped. The activity owns a list that DocumentiAdapter holds by
 * reference. It starts an asynchronous fetch that refills that list in place and notifies the
 * adapter, and it subscribes to the adapter's ItemClick to launch an ACTION_VIEW intent for the
 * tapped document's Link.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;

namespace ElraZo.Droid
{
    [Activity(
        Label = "Documenti",
        Theme = "@style/AppTheme",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        Exported = false
        )]
    public class DocumentiActivity : AppCompatActivity
    {
        RecyclerView lista;
        DocumentiAdapter adapter;
        List<Service.Documento> documenti;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_listabasic);

            lista = FindViewById<RecyclerView>(Resource.Id.lista);

            documenti = new List<Service.Documento>();

            adapter = new DocumentiAdapter(documenti);
            // HasFixedSize tells the RecyclerView its own size does not depend on the adapter
            // contents, so content changes do not force a relayout of the list itself.
            lista.HasFixedSize = true;
            lista.SetLayoutManager(new LinearLayoutManager(this));
            lista.SetAdapter(adapter);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // prendiDocumenti returns at its first await, so the click handler below is attached
            // before any data arrives.
            prendiDocumenti();

            adapter.ItemClick += (sender, e) => {
                try
                {
                    // The link is parsed into a Uri and opened with ACTION_VIEW, letting the
                    // system pick a browser or viewer. If parsing or launching throws, for example
                    // when no app handles the Uri, the exception is caught and the tap does
                    // nothing.
                    Android.Net.Uri uri = Android.Net.Uri.Parse(e.Link);
                    Intent intent = new Intent(Android.Content.Intent.ActionView, uri);
                    StartActivity(intent);
                }
                catch (Exception)
                {
                }
            }; ;
        }

        private async void prendiDocumenti()
        {
            // The local list shadows the field; its contents are copied into the field with Clear
            // and AddRange so the adapter keeps the same instance.
            List<Service.Documento> documenti = await Service.GetDocumenti();
            this.documenti.Clear();
            this.documenti.AddRange(documenti);
            adapter.NotifyDataSetChanged();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.Slide_Left_Fade_In, Resource.Animation.Slide_Out_Left);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            // Up arrow goes through OnBackPressed for the slide animation; all items return true.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }
            return true;
        }
    }

    /// <summary>
    /// Binds Service.Documento items to the iscritto_item row layout, showing only Nome, and raises
    /// ItemClick with the tapped document.
    /// </summary>
    public class DocumentiAdapter : RecyclerView.Adapter
    {
        private List<Service.Documento> documenti;

        public event EventHandler<Service.Documento> ItemClick;

        private void OnItemClick(int position)
        {
            ItemClick?.Invoke(this, documenti[position]);
        }

        public DocumentiAdapter(List<Service.Documento> documenti)
        {
            this.documenti = documenti;
        }

        public override int ItemCount => documenti.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            DocumentiHolder viewHolder = holder as DocumentiHolder;
            viewHolder.iscritto.Text = documenti[position].Nome;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.iscritto_item, parent, false);
            return new DocumentiHolder(itemview, OnItemClick);
        }

    }

    public class DocumentiHolder : RecyclerView.ViewHolder
    {

        public TextView iscritto { get; set; }

        public DocumentiHolder(View itemview, Action<int> listener) : base(itemview)
        {
            iscritto = itemview.FindViewById<TextView>(Resource.Id.tv_iscritto);
            // The position is read when the row is tapped, since the holder may since have been
            // rebound to a different row.
            itemview.Click += (object s, EventArgs e) => listener(base.AdapterPosition);
        }
    }
}
