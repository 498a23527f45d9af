/*
 * Injects a login script into a WebView page once it has finished loading, using the username and
 * password stored in the app's default SharedPreferences under "Username" and "Password". By
 * default the script is Config.LOGIN_ABBONAMENTI_WEBAFIT_JAVASCRIPT and it runs on pages whose
 * address ends in "/webafit/". The three-argument constructor swaps in another script and page
 * suffix.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;

namespace ElraZo.Droid
{
    class Client : WebViewClient
    {
        Context Context;

        string oldUrl;
        /// <summary>
        /// Defaults used by the one-argument constructor; the other constructor chains to it and
        /// then overwrites both.
        /// </summary>
        string Script = Config.LOGIN_ABBONAMENTI_WEBAFIT_JAVASCRIPT, Pagina = "/webafit/";

        public Client(Context c)
        {
            Context = c;
        }

        // un altro script di login, iniettato alla fine di un'altra pagina
        public Client(Context c, string script, string pagina) : this(c)
        {
            Script = script;
            Pagina = pagina;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            System.Console.WriteLine("OnPageFinished: " + url);
            if (url.EndsWith(Pagina, StringComparison.InvariantCulture))
            {
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Context);

                // Credentials are read again on every matching page load, so values saved to
                // preferences apply from the next load, and a missing key yields an empty string.
                // Password fills {0} and username {1}.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
                    view.EvaluateJavascript(
                        string.Format(Script, 
                        EscapeJavascriptString(prefs.GetString("Password", "")), 
                        EscapeJavascriptString(prefs.GetString("Username",""))), 
                            null
                        );
                else
                    view.LoadUrl(
                        "javascript:"+string.Format(Script,
                        EscapeJavascriptString(prefs.GetString("Password", "")),
                                EscapeJavascriptString(prefs.GetString("Username", ""))));

            }
        }

        private static string EscapeJavascriptString(string value)
        {
            if (value == null)
                return "";
            var sb = new System.Text.StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (char.IsLetterOrDigit(ch) || ch == ' ')
                    sb.Append(ch);
                else
                    sb.Append("\\u").Append(((int)ch).ToString("x4"));
            }
            return sb.ToString();
        }
    }
}
