// Stand-in of AndroidX.Core (Xamarin.AndroidX.Core): ContextCompat, NotificationManagerCompat, NestedScrollView, and the AndroidX.Core.Graphics namespace.
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace AndroidX.Core.App
{
    [Register("androidx/core/app/NotificationManagerCompat", DoNotGenerateAcw = true)]
    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        NotificationManagerCompat()
        {
        }

        // Device setting: whether the user lets the app notify (on by default).
        public static bool Enabled { get; set; } = true;

        public static NotificationManagerCompat From(Context context)
        {
            return new NotificationManagerCompat();
        }

        public bool AreNotificationsEnabled()
        {
            return Enabled;
        }

        // Shown on the device unless the user turned the app's notifications off; one with the same id is replaced.
        public void Notify(int id, Android.App.Notification notification)
        {
            if (Enabled)
            {
                notification.Id = id;
                Android.Device.Posted(notification);
            }
        }
    }

    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly Android.App.Notification notification = new Android.App.Notification();

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetSmallIcon(int icon)
            {
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                notification.AutoCancel = autoCancel;
                return this;
            }

            public Builder SetContentIntent(Android.App.PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            /// <summary>
            /// Gives the builder's one notification each time, so later setters change a built one;
            /// AndroidX makes a new Notification per call.
            /// </summary>
            public Android.App.Notification Build()
            {
                return notification;
            }
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        // Colour values by resource id: android's white and black; the device adds the app's (Resources/values).
        internal static readonly Dictionary<int, int> Colors = new Dictionary<int, int>
        {
            [17170443] = -1,
            [17170444] = unchecked((int)0xFF000000),
        };

        /// <summary>
        /// An id not in Colors gives 0 here; Android throws Resources.NotFoundException.
        /// </summary>
        public static int GetColor(Context context, int id)
        {
            lock (Colors)
            {
                return Colors.TryGetValue(id, out int argb) ? argb : 0;
            }
        }
    }
}

namespace AndroidX.Core.Widget
{
    [Register("androidx/core/widget/NestedScrollView", DoNotGenerateAcw = true)]
    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context)
        {
        }

        public int ScrollX { get; private set; }

        public int ScrollY { get; private set; }

        /// <summary>
        /// Jumps at once, without the animation or the clamping to the content's scroll range that
        /// NestedScrollView applies.
        /// </summary>
        public void SmoothScrollTo(int x, int y)
        {
            ScrollX = x;
            ScrollY = y;
        }
    }
}

namespace AndroidX.Core.Graphics
{
    // Nothing here is called; the app only imports the namespace.
    public static class ColorUtils
    {
    }
}
