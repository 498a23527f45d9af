// Stand-in of Firebase.Iid and Firebase.Messaging (Xamarin.Firebase.Iid, Xamarin.Firebase.Messaging): a device token and the topics subscribed.
using System.Collections.Generic;
using Android.Runtime;

namespace Firebase.Iid
{
    [Register("com/google/firebase/iid/FirebaseInstanceId", DoNotGenerateAcw = true)]
    public class FirebaseInstanceId : Java.Lang.Object
    {
        FirebaseInstanceId()
        {
        }

        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        internal const string DeviceToken = "standin-device-token";

        // This device's registration token (handed to the app's messaging service at launch); settable as a device setting.
        public string Token { get; set; } = DeviceToken;
    }
}

namespace Firebase.Messaging
{
    [Register("com/google/firebase/messaging/FirebaseMessaging", DoNotGenerateAcw = true)]
    public class FirebaseMessaging : Java.Lang.Object
    {
        readonly List<string> topics = new List<string>();

        FirebaseMessaging()
        {
        }

        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        // The real call returns a Task; nothing waits on it here.
        public Java.Lang.Object SubscribeToTopic(string topic)
        {
            lock (topics)
            {
                if (!topics.Contains(topic))
                {
                    topics.Add(topic);
                }
            }
            return new Java.Lang.Object();
        }
    }

    // The app's messaging service: the device hands it its token at launch, a new token or a message (`push token <t>`, `push message <title>|<body>[|rate]`).
    [Register("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
    public class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnNewToken(string token)
        {
        }

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }

    [Register("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
    public sealed class RemoteMessage : Java.Lang.Object
    {
        readonly Notification notification;

        internal RemoteMessage(string title, string body, IDictionary<string, string> data)
        {
            notification = new Notification { Title = title, Body = body };
            Data = data;
        }

        public IDictionary<string, string> Data { get; }

        /// <summary>
        /// Never null here. The real one gives null for a data-only message.
        /// </summary>
        public Notification GetNotification()
        {
            return notification;
        }

        public class Notification : Java.Lang.Object
        {
            public string Title { get; internal set; }

            public string Body { get; internal set; }
        }
    }
}
