/*
 * Shows the profile of the member held in Config.utenteCorrente: name, member id, family relation,
 * card number, certificate expiry and photo. OnCreate binds the views and calls aggiorna once.
 * When there is no current user, the fields keep their layout contents. The photo comes through
 * Glide from Service.prendiURLProfilo, with a male or female default image, chosen from Sesso,
 * shown while it loads and when it fails.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;

namespace ElraZo.Droid
{
    [Activity(Label = "Area utente", Theme = "@style/AppTheme", Exported = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProfiloActivity : AppCompatActivity
    {
        private ImageView foto;
        private TextView nome, cognome, membro, membroTipo, numeroTessera, scadenzaCertificato;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_profilo);

            foto = FindViewById<ImageView>(Resource.Id.profiloUtente);
            nome = FindViewById<TextView>(Resource.Id.Nome);
            cognome = FindViewById<TextView>(Resource.Id.Cognome);
            membro = FindViewById<TextView>(Resource.Id.Membro);
            membroTipo = FindViewById<TextView>(Resource.Id.membroTipo);
            numeroTessera = FindViewById<TextView>(Resource.Id.NumeroTessera);
            scadenzaCertificato = FindViewById<TextView>(Resource.Id.ScadenzaCertificato);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            aggiorna();
        }

        // dati del membro corrente (anche un familiare dopo "Cambia membro") e la sua foto
        private void aggiorna()
        {
            Utente utente = Config.utenteCorrente;
            // With no current user, nothing is filled in, not even the photo.
            if (utente == null) return;

            nome.Text = utente.Nome;
            cognome.Text = utente.Cognome;
            // Missing optional values become empty strings instead of leaving the layout's own
            // text in place.
            membro.Text = utente.IDSocio?.ToString() ?? "";
            membroTipo.Text = utente.RelazioneFamiglia ?? "";
            numeroTessera.Text = utente.NumTessera ?? "";
            // The expiry is formatted only when DataCertificato has text, using the current
            // culture's short date pattern.
            scadenzaCertificato.Text = string.IsNullOrEmpty(utente.DataCertificato) ? "" : utente.GetDataScadenzaCertificato().ToString("d");

            // Any Sesso starting with F in either case gives defaultF; null, empty or any other
            // value gives defaultM.
            int segnaposto = utente.Sesso != null && utente.Sesso.StartsWith("F", StringComparison.OrdinalIgnoreCase) ? Resource.Drawable.defaultF : Resource.Drawable.defaultM;
            // DiskCacheStrategy.All keeps both the downloaded and the resized image on disk, so
            // later openings can load the photo without the network.
            Glide.With(this).Load(Service.prendiURLProfilo()).Apply(RequestOptions.ErrorOf(segnaposto)).Apply(RequestOptions.PlaceholderOf(segnaposto)).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.All)).Into(foto);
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
}
