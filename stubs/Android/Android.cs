// Stand-in of the Android namespace (Mono.Android): Manifest permissions and the framework's own resource ids (android.R).
namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ReadCalendar = "android.permission.READ_CALENDAR";
            public const string WriteCalendar = "android.permission.WRITE_CALENDAR";
        }
    }

    /// <summary>
    /// Declares only six framework resource ids, whereas Mono.Android's Android.Resource declares
    /// all of them.
    /// </summary>
    public static class Resource
    {
        public static class Color
        {
            public const int Black = 17170444;
            public const int White = 17170443;
        }

        public static class Id
        {
            public const int Home = 16908332;
            public const int Text1 = 16908308;
        }

        public static class Layout
        {
            public const int SimpleSpinnerDropDownItem = 17367049;
            public const int SimpleSpinnerItem = 17367048;
        }
    }
}
