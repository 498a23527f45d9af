/*
 * Hosts a WebView that opens a portal page with JavaScript and DOM storage enabled. OnCreate calls
 * the virtual Url and CreaClient members, so a subclass such as AcquistiWebActivity changes the
 * page and its navigation handling by overriding just those two. Back and the up arrow close the
 * screen with the enter/leave animation.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Pagamento Rate", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PagamentoRateActivity : AppCompatActivity
    {
        Android.Webkit.WebView wv;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.BustaPrezzoLayout);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            this.wv = FindViewById<Android.Webkit.WebView>(Resource.Id.bustaPrezzoHtml);

            // The client is set before LoadUrl, so the first page load already goes through the
            // client chosen by CreaClient.
            this.wv.SetWebViewClient(CreaClient());
            this.wv.SetWebChromeClient(new ChromeClient());
            this.wv.Settings.JavaScriptEnabled = true;
            this.wv.Settings.DomStorageEnabled = true;
            this.wv.Settings.SetAppCacheEnabled(true);
            this.wv.Settings.SetLayoutAlgorithm(Android.Webkit.WebSettings.LayoutAlgorithm.SingleColumn);
            this.wv.LoadUrl(Url);
        }

        /// <summary>
        /// Read only once, by the LoadUrl call in OnCreate; an override decides the starting page.
        /// </summary>
        protected virtual string Url => Config.PAGAMENTO_ABBONAMENTO_LINK_INFORYOU;

        protected virtual Android.Webkit.WebViewClient CreaClient() => new Client(this);

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
        }
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                this.OnBackPressed();
            }

            return true;
        }
    }
}
