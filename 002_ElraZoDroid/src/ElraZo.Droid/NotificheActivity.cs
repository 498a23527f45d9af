/*
 * NotificheActivity is a NewsBaseActivity that only sets its activity type to NOTIFICHE_ACTIVITY,
 * and NotificationsUtils reports whether the app may post notifications.
 */
using Android.Content;
using AndroidX.AppCompat.App;
using Android.OS;
using System;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Snackbar;
using Google.Android.Material.Tabs;
using Java.Lang;
using Newtonsoft.Json;

namespace ElraZo.Droid
{
    [Activity(Label = "Notifiche", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Exported = false)]

    public  class NotificheActivity : NewsBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Set before base.OnCreate so the type is already in place when
            // NewsBaseActivity.OnCreate runs.
            SetActivityType(NewsBaseActivity.NOTIFICHE_ACTIVITY);

            base.OnCreate(savedInstanceState);
        }
    }

    public class NotificationsUtils
    {
        /// <summary>
        /// Asks NotificationManagerCompat whether notifications are enabled for the app; if the
        /// check throws, it answers true, treating notifications as enabled.
        /// </summary>
        public static bool IsNotificationEnabled(Context context)
        {
            try
            {
                NotificationManagerCompat n = NotificationManagerCompat.From(context);

                return n.AreNotificationsEnabled();
            }
            catch(System.Exception)
            {
                return true;
            }
        }
    }
}
