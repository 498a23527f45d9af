/*
 * Lists the names of the people enrolled in one lesson. The lesson id and date come in as the
 * string extras "Id" and "Data", which IscrittiActivity fills with the booking lesson id and the
 * start time in sortable form. Both are passed unchanged to Service.PrendiIscritti. The returned
 * names replace the contents of the list that IscrittiAdapter holds, and the adapter is then
 * notified.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(Label = "Iscritti", Theme = "@style/AppTheme", Exported = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

    public class DettaglioIscrittiActivity : AppCompatActivity
    {
        private AndroidX.RecyclerView.Widget.RecyclerView lista;
        private IscrittiAdapter adapter;
        private List<string> iscritti;
        /// <summary>
        /// Kept as fields so the asynchronous load, started at the end of OnCreate, can use them.
        /// </summary>
        private String id;
        private String data;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_dettaglio_iscritti);
            // GetStringExtra returns null when the extra is missing.
            id = this.Intent.GetStringExtra("Id");
            data = this.Intent.GetStringExtra("Data");
    
            this.lista = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.lista);


            iscritti = new List<string>();

            // The adapter shares the iscritti list, so prendiIscritti only has to refill it and
            // notify.
            adapter = new IscrittiAdapter(iscritti);
            lista.HasFixedSize = true;
            lista.SetLayoutManager(new LinearLayoutManager(this));
            lista.SetAdapter(adapter);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            prendiIscritti();
        }

        /// <summary>
        /// async void started from OnCreate; the list stays empty until the names arrive.
        /// </summary>
        private async void prendiIscritti()
        {
            List<string> nomi = await Service.PrendiIscritti(id, data);
            iscritti.Clear();
            iscritti.AddRange(nomi);
            adapter.NotifyDataSetChanged();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            // Returns true for every item, so no item is passed on to the base class.
            return true;

        }
    }

}
