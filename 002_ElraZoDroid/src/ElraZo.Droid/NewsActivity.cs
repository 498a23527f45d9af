/*
 * Opens the shared list screen in plain news mode. It only sets the list type and lets
 * NewsBaseActivity build the list and load the data.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using Java.Lang;
using Android.App;
using Android.Content;

namespace ElraZo.Droid
{
    [Activity(
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, 
        Exported = false, 
        Theme = "@style/AppTheme", 
        Label = "News"
    )]
    public class NewsActivity : NewsBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The type has to be set before base.OnCreate, because the base reads activity_type
            // there to choose the adapter and the service call.
            SetActivityType(NewsBaseActivity.NEWS_ACTIVITY);
            base.OnCreate(savedInstanceState);
        }
    }
}
