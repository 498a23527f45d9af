/*
 * Shows the centre's phone, email, website and address, read from string resources, and makes each
 * one tappable. OnCreate binds the four TextViews and fills them. It then gives each a click
 * handler that builds a tel:, mailto:, web or geo: URI from the text as shown. Apri hands that URI
 * to the system as a view intent. Back and the action bar's up arrow both end in OnBackPressed,
 * which closes the screen with a slide animation.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Exported = false, Theme = "@style/AppTheme", Label = "Contatti")]
    public class ContattiActivity : AppCompatActivity
    {
        private TextView telefono, email, sito, via;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The flag for drawing system bar backgrounds exists only from Lollipop on, so older
            // versions skip it.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_contatti);

            telefono = FindViewById<TextView>(Resource.Id.telefono);
            email = FindViewById<TextView>(Resource.Id.email);
            sito = FindViewById<TextView>(Resource.Id.sito);
            via = FindViewById<TextView>(Resource.Id.via);

            // i contatti del centro sono nelle risorse (values/contenuti.xml)
            telefono.Text = GetString(Resource.String.numero_telefono);
            email.Text = GetString(Resource.String.email);
            sito.Text = GetString(Resource.String.sito);
            via.Text = GetString(Resource.String.via);

            // Spaces are stripped so the dialer gets an unbroken number, e.g. "02 123 456" becomes
            // "tel:02123456".
            telefono.Click += delegate { Apri("tel:" + telefono.Text.Replace(" ", "")); };
            email.Click += delegate { Apri("mailto:" + email.Text); };
            sito.Click += delegate { Apri(sito.Text.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? sito.Text : "http://" + sito.Text); };
            // The address is escaped into the geo query, so spaces and commas survive inside the
            // URI.
            via.Click += delegate { Apri("geo:0,0?q=" + Uri.EscapeDataString(via.Text)); };

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        private void Apri(string link)
        {
            try
            {
                // When no installed app can open the URI, the exception is caught and the tap
                // simply does nothing.
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(link)));
            }
            catch (ActivityNotFoundException)
            {
                //NESSUNA APP PER APRIRE IL LINK
            }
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
