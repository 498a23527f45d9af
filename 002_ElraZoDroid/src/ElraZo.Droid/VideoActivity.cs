/*
 * Shows a stream of still images. A timer fires every 100 ms, and on each tick, on the UI thread,
 * the activity fetches image bytes from Service.GetVideo, decodes them into a bitmap and puts it
 * in the ImageView. The inCaricamento flag drops ticks that arrive while a fetch is still in
 * progress, so one request runs at a time. The timer is disposed in OnDestroy.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using static Android.Views.View;

namespace ElraZo.Droid
{
    [Activity(Label = "VideoActivity", Exported = false)]
    public class VideoActivity : AppCompatActivity
    {
        private ImageView image;
        private System.Timers.Timer timer;
        private bool inCaricamento;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_video);

            image = FindViewById<ImageView>(Resource.Id.image);

            UpdateTimer();
        }

        protected override void OnDestroy()
        {
            timer.Dispose();
            base.OnDestroy();
        }

        private void UpdateTimer()
        {
            timer = new System.Timers.Timer();
            // Elapsed is raised on a thread-pool thread, so the work is moved to the UI thread;
            // the flag is only read and written there, so the check and set need no lock.
            timer.Elapsed += (a, b) => RunOnUiThread(async () =>
            {
                if (inCaricamento)
                    return;
                inCaricamento = true;
                var bytes = await Service.GetVideo();
                var bmp = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
                image.SetImageBitmap(bmp);
                inCaricamento = false;
            }); ;
            // Interval is in milliseconds.
            timer.Interval = 100;
            timer.Start();
        }
    }
}
