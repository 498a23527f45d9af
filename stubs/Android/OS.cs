// Stand-in of Android.OS (Mono.Android): build version, bundles and the handler.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Kitkat = 19,
        Lollipop = 21,
        M = 23,
        O = 26,
        Q = 29,
    }

    public static class Build
    {
        public static class VERSION
        {
            // Settable so the older paths can be tried; on by default the NotificationChannel path runs.
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Q;

            public static string Sdk
            {
                get { return ((int)SdkInt).ToString(); }
            }
        }
    }

    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public void PutInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Environment
    {
    }

    public class Handler : Java.Lang.Object
    {
        readonly int generation = Loop.Generation;

        // Queued on the UI thread for the delay (which the device's idle wait may cut short).
        public bool PostDelayed(Action action, long delayMillis)
        {
            Loop.Post(action, delayMillis, generation);
            return true;
        }
    }
}
