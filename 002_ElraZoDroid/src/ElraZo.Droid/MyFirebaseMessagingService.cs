/*
 * Receives Firebase push events: each new registration token is stored in the default shared
 * preferences under GCM_REGISTRATION_TOKEN, and each incoming message becomes a local notification
 * whose tap opens MainActivity. The notification's title and body and a rate flag travel to
 * MainActivity as intent extras.
 */
using Android.App;
using Android.Content;
using Android.Preferences;
using AndroidX.Core.App;
using Firebase.Messaging;

namespace ElraZo.Droid
{
    // Riceve il token e i messaggi push: salva il token per il login e mostra la notifica che apre la Home
    [Service(Exported = false)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        public override void OnNewToken(string token)
        {
            // Commit writes synchronously, and each new token overwrites the previous one, so a
            // later read gets the latest token.
            PreferenceManager.GetDefaultSharedPreferences(this).Edit().PutString("GCM_REGISTRATION_TOKEN", token).Commit();
        }

        public override void OnMessageReceived(RemoteMessage message)
        {
            // GetNotification is null for a data-only message, so title and body are then passed
            // on as null.
            var notifica = message.GetNotification();
            var intent = new Intent(this, typeof(MainActivity));
            // The flag is true whenever the data payload has the key NOTIFICA_RATE, whatever its
            // value.
            intent.PutExtra("NOTIFICA_RATE", message.Data.ContainsKey("NOTIFICA_RATE"));
            intent.PutExtra(NewsActivityDetail.TITLE, notifica?.Title);
            intent.PutExtra(NewsActivityDetail.DESCRIPTION, notifica?.Body);
            // The request code and the notification id are both the fixed NOTIFICATION_ID, so with
            // UpdateCurrent a newer message replaces the extras and the shown notification of an
            // earlier one.
            var pendingIntent = PendingIntent.GetActivity(this, MainActivity.NOTIFICATION_ID, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
            var builder = new NotificationCompat.Builder(this, MainActivity.CHANNEL_ID)
                .SetSmallIcon(Resource.Drawable.nuovologotondo)
                .SetContentTitle(notifica?.Title)
                .SetContentText(notifica?.Body)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent);
            NotificationManagerCompat.From(this).Notify(MainActivity.NOTIFICATION_ID, builder.Build());
        }
    }
}
