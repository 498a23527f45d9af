/*
 * Shows one news item in a WebView, with its title in the action bar. The caller passes a title, a
 * body and an optional link flag as intent extras under the three static keys. When the flag is
 * set, the body is treated as a URL and loaded; otherwise it is rendered as HTML.
 */
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Content;
using Android.Views;
using Android.App;
using Android.Webkit;

namespace ElraZo.Droid
{
    [Activity(
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, 
        Exported = false, 
        Theme = "@style/AppTheme", 
        Label = ""
    )]
    public class NewsActivityDetail : AppCompatActivity
    {
        /// <summary>
        /// Extra keys shared with callers; NewsBaseActivity.NewsClick fills TITLE and DESCRIPTION
        /// but never sets IS_LINK.
        /// </summary>
        public static string TITLE = "TITLE";
        public static string DESCRIPTION = "DESCRIPTION";
        public static string IS_LINK = "IS_LINK";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_news_detail);           
        
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);



            WebView webView = FindViewById<WebView>(Resource.Id.webView);            
            SupportActionBar.Title = Intent.GetStringExtra(TITLE);
            // JavaScript is turned on so scripts inside the loaded page or HTML body can run.
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);

            // A missing IS_LINK extra reads as false, so the HTML branch is the default.
            if (Intent.GetBooleanExtra(IS_LINK, false))
            {
                webView.LoadUrl(Intent.GetStringExtra(DESCRIPTION));
            }
            else
            {
                // The prepended style keeps images inline and no wider than the view, and height
                // auto keeps their aspect ratio; the content is loaded with a null base URL.
                webView.LoadDataWithBaseURL(null, "<style>img{display: inline;height: auto;max-width: 100%;}</style>" + Intent.GetStringExtra(DESCRIPTION), "text/html", "utf-8", null);
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.push_right_in, Resource.Animation.push_right_out);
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
