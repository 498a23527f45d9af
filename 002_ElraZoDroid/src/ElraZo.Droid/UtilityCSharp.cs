/*
 * Static helpers shared by the app's screens: an MD5 hex digest, a connectivity check that also
 * warns the user, the Firebase instance-ID token, and three ready-made alert dialogs. The dialog
 * helpers build an AppCompat AlertDialog on the given context and show it at once, so they need an
 * activity context on the UI thread.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Firebase.Iid;
using Android.Webkit;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace ElraZo.Droid
{
    public class UtilityCSharp
    {
        public static string CalculateMD5Hash(string input)
        {
            // step 1, calculate MD5 hash from input
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            // Encoding.ASCII replaces every non-ASCII char with '?', so "è" and "?" give the same
            // hash; a null input throws.
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // step 2, convert byte array to hex string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // Each of the 16 hash bytes becomes two uppercase hex digits, giving 32
                // characters; a byte of 10 becomes "0A".
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        public static bool IsOnline(Activity activity)
        {
            ConnectivityManager connectivityManager;
            NetworkInfo activeConnection;
            connectivityManager = (ConnectivityManager)activity.GetSystemService(Context.ConnectivityService);
            activeConnection = connectivityManager.ActiveNetworkInfo;
            // ActiveNetworkInfo is null when no network is active, which counts as offline; a
            // connection still being set up counts as online.
            bool isOnline = (activeConnection != null) && activeConnection.IsConnectedOrConnecting;
            // The dialog is shown but not waited on, so the method returns false right away and
            // the caller has to stop its own work.
            if (!isOnline)
            {
                AlertDialog.Builder alertConfirm = new AlertDialog.Builder(activity);
                alertConfirm.SetTitle("Attenzione");
                alertConfirm.SetMessage("Connessione internet assente. Controlla la connessione e riprova.");
                alertConfirm.SetPositiveButton("Ok", (senderAlert, args) => { });
                alertConfirm.Create().Show();
            }
            return isOnline;

        }

        public static string GetToken()
        {
            string token = "";
            try
            {
                // Token is null until Firebase has issued one. Both that case and any exception
                // give an empty string, so callers never receive null.
                if (FirebaseInstanceId.Instance.Token != null)
                    token = FirebaseInstanceId.Instance.Token;
            }
            catch(Exception)
            {
                token = "";
            }
            Console.WriteLine("UtilitySharp - GetToken(): " + token);

            return token;
        }

        public static void ShowComingSoon(Context ctx)
        {
            AlertDialog.Builder alertConfirm = new AlertDialog.Builder(ctx);
            alertConfirm.SetTitle("Presto disponibile");
            alertConfirm.SetMessage("Sezione momentaneamente non disponibile.");
            alertConfirm.SetPositiveButton("Ok", (senderAlert, args) => { });
            alertConfirm.Create().Show();
        }

        public static void ShowServerError(Context ctx)
        {
            AlertDialog.Builder alertConfirm = new AlertDialog.Builder(ctx);
            alertConfirm.SetTitle("Presto disponibile");
            alertConfirm.SetMessage("Non è possibile collegarsi al server. Verifica la connessione internet e riprova.");
            alertConfirm.SetPositiveButton("Ok", (senderAlert, args) => { });
            alertConfirm.Create().Show();
        }

        public static void ShowLoginAlert(Context ctx)
        {
            AlertDialog.Builder alertConfirm = new AlertDialog.Builder(ctx);
            alertConfirm.SetTitle("Attenzione");
            alertConfirm.SetMessage("Effettua il login per accedere.");
            alertConfirm.SetNegativeButton("Chiudi", (senderAlert, args) => { });
            // Login opens LoginActivity from the given context; Chiudi only closes the dialog.
            alertConfirm.SetPositiveButton("Login", (senderAlert, args) => {
                ctx.StartActivity(typeof(LoginActivity));
            });
            alertConfirm.Create().Show();
        }
    }
}
