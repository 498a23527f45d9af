using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Acquisti Web", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AcquistiWebActivity : AppCompatActivity
    {
        Android.Webkit.WebView wv;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_acquisti_web);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            this.wv = FindViewById<Android.Webkit.WebView>(Resource.Id.webView);

            // login automatico nel portale con le credenziali salvate (Client), poi il negozio
            this.wv.SetWebViewClient(new Client(this));
            this.wv.SetWebChromeClient(new ChromeClient());
            this.wv.Settings.JavaScriptEnabled = true;
            this.wv.Settings.DomStorageEnabled = true;
            this.wv.Settings.SetLayoutAlgorithm(Android.Webkit.WebSettings.LayoutAlgorithm.SingleColumn);
            this.wv.LoadUrl(Config.ACQUISTI_WEB_LINK_INFORYOU);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == 16908332)
            {
                this.OnBackPressed();
            }

            return true;
        }
    }
}
