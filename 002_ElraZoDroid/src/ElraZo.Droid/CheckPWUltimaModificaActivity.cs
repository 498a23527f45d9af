/*
 * Opens a web page in a WebView and takes credentials from the intent extras PWUsername and
 * PWPassword. When a page whose address ends in "/webafit/" finishes loading, it runs
 * Config.LOGIN_ACCEDI_WEBAFIT_JAVASCRIPT with those credentials formatted into it. The activity
 * configures the WebView and hands the credentials to ClientCheckPWUltimaModifica, which escapes
 * them and injects the script.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(
        Label = "Reimposta Password",
        Theme = "@style/AppTheme",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        Exported = false
    )]
    public class CheckPWUltimaModificaActivity : AppCompatActivity
    {
        WebView wv;
        string PWPassword;
        string PWUsername;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_checkpw);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            PWUsername = Intent.GetStringExtra("PWUsername");
            PWPassword = Intent.GetStringExtra("PWPassword");

            wv = FindViewById<WebView>(Resource.Id.wv);
            // The client is set before LoadUrl so OnPageFinished also sees the first page load.
            wv.SetWebViewClient(new ClientCheckPWUltimaModifica(this, PWUsername, PWPassword));
            wv.SetWebChromeClient(new ChromeClientCheckPWUltimaModifica());
            // JavaScript has to be enabled for the injected script to run.
            wv.Settings.JavaScriptEnabled = true;
            wv.Settings.DomStorageEnabled = true;
            wv.Settings.SetAppCacheEnabled(true);
            wv.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);

            wv.LoadUrl(Config.CHECK_PW_ULTIMA_MODIFICA_LINK_INFORYOU);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.Slide_Left_Fade_In, Resource.Animation.Slide_Out_Left);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Home goes through OnBackPressed for the slide animation; every item is reported
                // handled.
                OnBackPressed();
            }
            return true;
        }
    }

    class ClientCheckPWUltimaModifica : WebViewClient
    {
        Context Context;
        string User;
        string Password;

        public ClientCheckPWUltimaModifica(Context c, string user, string password)
        {
            Context = c;
            User = user;
            Password = password;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            System.Console.WriteLine("OnPageFinished: " + url);
            // EndsWith matches only when the address ends exactly in "/webafit/". For example,
            // ".../webafit/" triggers the script and ".../webafit/login" does not, and every later
            // load of that page triggers it again.
            if (url.EndsWith("/webafit/", StringComparison.InvariantCulture))
            {
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Context);

                // EvaluateJavascript exists from API 19 (KitKat); older versions run the same code
                // through a javascript: URL. The password fills argument {0} and the username
                // argument {1} of the format string.
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Kitkat)
                    view.EvaluateJavascript(
                        string.Format(Config.LOGIN_ACCEDI_WEBAFIT_JAVASCRIPT, EscapeJavascriptString(Password), EscapeJavascriptString(User)),
                            null
                        );
                else
                    view.LoadUrl(
                        "javascript:" + string.Format(Config.LOGIN_ACCEDI_WEBAFIT_JAVASCRIPT, EscapeJavascriptString(Password), EscapeJavascriptString(User)));
            }
        }

        private static string EscapeJavascriptString(string value)
        {
            if (value == null)
                return "";
            var sb = new System.Text.StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (char.IsLetterOrDigit(ch) || ch == ' ')
                    sb.Append(ch);
                else
                    sb.Append("\\u").Append(((int)ch).ToString("x4"));
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Adds no overrides, so all browser-chrome callbacks keep WebChromeClient's default behavior.
    /// </summary>
    class ChromeClientCheckPWUltimaModifica : WebChromeClient
    {
        public ChromeClientCheckPWUltimaModifica()
        {
        }
    }
}
