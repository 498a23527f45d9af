// Stand-in of Android.Gms.Common (Xamarin.GooglePlayServices.Basement): Play services always report available.
using Android.Content;
using Android.Runtime;

namespace Android.Gms.Common
{
    [Register("com/google/android/gms/common/ConnectionResult", DoNotGenerateAcw = true)]
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
    }

    [Register("com/google/android/gms/common/GoogleApiAvailability", DoNotGenerateAcw = true)]
    public class GoogleApiAvailability : Java.Lang.Object
    {
        GoogleApiAvailability()
        {
        }

        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context)
        {
            // Always returns Success here. The real method checks the device and can return error
            // codes.
            return ConnectionResult.Success;
        }

        public bool IsUserResolvableError(int errorCode)
        {
            return errorCode != ConnectionResult.Success;
        }
    }
}
