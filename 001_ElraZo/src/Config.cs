/*
 * Holds application-wide settings as public static fields. These cover service base URLs and link
 * prefixes that callers complete by appending an id or query, tokens and login state that start
 * empty, and the current user objects. They also include JavaScript snippets that are formatted
 * with credentials and run in a web page to fill in and submit its login form. Every field except
 * the two constants is mutable and shared process-wide, so any assignment is seen by every reader.
 */
using ElraZo.Model;

namespace ElraZo
{
    public static class Config
    {    
        /// <summary>
        /// URLAPPTOKEN is built from GUIDAPP once, during static initialization, so assigning
        /// GUIDAPP later does not change URLAPPTOKEN.
        /// </summary>
        public static string GUIDAPP = "00000000-0000-0000-0000-000000000000";
        public static string URLAPPTOKEN = "http://iyes.inforyou.it/v1/token/" + GUIDAPP;

        public static string BASEURL = "http://gym-server.example:8085/v1/";
        public static string BASEURLAPI = "http://site-server.example/website/services/";
        /// <summary>
        /// Both endpoints end with an open query parameter (catid= or id=), so callers append the
        /// category or content id directly.
        /// </summary>
        public static string BASEWORDPRESSPAPI = "https://www.fitness-club.example/index.php?option=com_nlsppagebuilder&task=contenuto.getContents&format=json&catid=";
        public static string BASEWORDPRESSPAPIBYID = "https://www.fitness-club.example/index.php?option=com_nlsppagebuilder&task=contenuto.getContent&format=json&id=";
        public static string USERNAMEBASE = "test";
        public static string PASSWORDBASE = "<PASSWORD>";
        /// <summary>
        /// The tokens start empty and Login starts false, and they hold no other value until code
        /// assigns them at run time.
        /// </summary>
        public static string APPTOKEN = "";
        public static string AUTHTOKEN = "";

        public static bool Login = false;
        
        /// <summary>
        /// Constants are copied into calling code at compile time, so changing one requires
        /// rebuilding its callers.
        /// </summary>
        public const int PERSONALE_ENERGY = 29;
        public const int RECEPTIONIST = 48;

        /// <summary>
        /// These reference fields start null, and readers must handle null until they are assigned.
        /// </summary>
        public static Utente utente;
        public static Utente utenteCorrente;
        public static Utente utenteReceptionist;
        public static UtenteTS UtenteTS;
        public static AppConf Configuration;

        public static string PRESENZA_ONLINE_CLOUD_LINK = "https://attendance-cloud.example/";
        /// <summary>
        /// Ends with orderid= so an order id can be appended. The _NEW variant ends at a full path,
        /// and the CHECK_PW link ends at a bare ? awaiting a query.
        /// </summary>
        public static string PAGAMENTO_ABBONAMENTO_LINK = "https://gym-server.example:8084/Login.aspx?ReturnUrl=/Checkout.aspx?orderid=";
        public static string PAGAMENTO_ABBONAMENTO_LINK_NEW = "https://gym-server.example:8084/Login.aspx?ReturnUrl=/Payments.aspx";
        public static string CHECK_PW_ULTIMA_MODIFICA_LINK = "https://gym-server.example:8084/Login.aspx?";
        public static string REMEMBER_PSW_LINK = "https://gym-server.example:8084/LostPassword.aspx";
        /// <summary>
        /// This is meant for string.Format: literal JavaScript braces are doubled, {0} receives the
        /// password and {1} the username, each inserted inside single quotes. The script polls once
        /// a second. It makes up to 60 tries to find user-panel and add the open class, then up to
        /// 60 tries to find the inputs and submit. It sets the values and fires input events so the
        /// page's bindings see them, then clicks submit. Finally it makes up to 10 tries to strip
        /// open and logged from the panel and overlay. Each counter is decremented before its &gt;=
        /// 0 test, so a start of 60 gives 60 attempts.
        /// </summary>
        public static string LOGIN_ACCEDI_WEBAFIT_JAVASCRIPT = @"
            var countTryLogin = 60;
            var countTryOpenAccedi = 60;
            var countTryCloseAccedi= 10;
            function tryLogin() {{
                countTryLogin--;
                if (countTryLogin >= 0) {{
                    setTimeout(function() {{ doTryLogin(); }}, 1000);
                }}
            }}
            function doTryLogin() {{ 
                console.log('doTryLogin');
                var username = document.querySelectorAll('input[formcontrolname=""username""]')[0];
                var password = document.querySelectorAll('input[formcontrolname=""password""]')[0];
                var submit = document.querySelectorAll('button[type=""submit""]')[0];
                if (!username || !password || !submit) {{
                    tryLogin();
                }} else {{
                    password.value = '{0}';  
                    password.dispatchEvent(new Event('input'));
                    username.value = '{1}';
                    username.dispatchEvent(new Event('input'));
                    submit.click();
                    tryCloseAccedi();
                }}
            }}
            function tryOpenAccedi() {{
                countTryOpenAccedi--;
                if (countTryOpenAccedi >= 0) {{
                    setTimeout(function() {{ doTryOpenAccedi(); }}, 1000);
                }}
            }}
            function doTryOpenAccedi() {{ 

                var accedi = document.getElementById(""user-panel"");
                if (accedi) {{
                    accedi.classList.add(""open"");
                    tryLogin();
                }} else {{
                    tryOpenAccedi();
                }}
            }}
            function tryCloseAccedi() {{
                countTryCloseAccedi--;
                if (countTryCloseAccedi >= 0) {{
                    setTimeout(function() {{ doTryCloseAccedi(); }}, 1000);
                }}
            }}
            function doTryCloseAccedi() {{ 

                var userPanel = document.getElementById(""user-panel"");
                var userOverlay = document.getElementById(""user-overlay"");
                if (userPanel || userOverlay) {{
                    if (userPanel) userPanel.classList.remove(""open"");
                    if (userPanel) userPanel.classList.remove(""logged"");
                    if (userOverlay) userOverlay.classList.remove(""open"");
                    if (userOverlay) userOverlay.classList.remove(""logged"");
                }} else {{
                    tryCloseAccedi();
                }}
            }}
            tryOpenAccedi();
        ";

        /// <summary>
        /// Follows the same formatting contract and login polling as the previous script, but skips
        /// the panel-opening step. After submitting, it polls up to 10 times for a link to the
        /// subscriptions path and clicks it.
        /// </summary>
        public static string LOGIN_ABBONAMENTI_WEBAFIT_JAVASCRIPT = @"
            var countTryLogin = 60;
            var countTryClickAbbonamenti = 10;
            function tryLogin() {{
                countTryLogin--;
                if (countTryLogin >= 0) {{
                    setTimeout(function() {{ doTryLogin(); }}, 1000);
                }}
            }}
            function doTryLogin() {{ 
                var username = document.querySelectorAll('input[formcontrolname=""username""]')[0];
                var password = document.querySelectorAll('input[formcontrolname=""password""]')[0];
                var submit = document.querySelectorAll('button[type=""submit""]')[0];
                if (!username || !password || !submit) {{
                    tryLogin();
                }} else {{
                    password.value = '{0}';  
                    password.dispatchEvent(new Event('input'));
                    username.value = '{1}';
                    username.dispatchEvent(new Event('input'));
                    submit.click();
                    tryClickAbbonamenti();
                }}
            }}
            function tryClickAbbonamenti() {{
                console.log('tryClickAbbonamenti');
                countTryClickAbbonamenti--;
                if (countTryClickAbbonamenti >= 0) {{
                    setTimeout(function() {{ doTryClickAbbonamenti(); }}, 1000);
                }}
            }}
            function doTryClickAbbonamenti() {{ 
                var abbonamenti = document.querySelectorAll('a[href=""/webafit/subscriptions""]')[0];
                if (abbonamenti) {{
                    console.log('abbonamenti');
                    abbonamenti.click();
                }} else {{
                    tryClickAbbonamenti();
                }}
            }}
            tryLogin();
        ";

        /// <summary>
        /// A one-line script that calls a function the loaded page must define; unlike the two
        /// templates, it takes no format arguments.
        /// </summary>
        public static string LOGIN_WEBAFIT_NEALOGIC = "loginNealogic();";

        /// <summary>
        /// Full page addresses used as they are, with no parameter to append.
        /// </summary>
        public static string CHECK_PW_ULTIMA_MODIFICA_LINK_INFORYOU = "https://inforyou.teamsystem.com/webafit/";
        public static string PAGAMENTO_ABBONAMENTO_LINK_INFORYOU = "https://inforyou.teamsystem.com/webafit/subscriptions";
        public static string ACQUISTI_WEB_LINK_INFORYOU = "https://inforyou.teamsystem.com/webafit/store/2";

        public static string PRESENZE_ONLINE_URL = "http://www.attendance.example";

        /// <summary>
        /// Empty until assigned at run time.
        /// </summary>
        public static string BASEURL_BACKEND = "";
        public static string VIDEO_URL = "http://203.0.113.10:81/snapshot.cgi?user=<USER>&pwd=<PASSWORD>";

        /// <summary>
        /// These flags start false and can be changed by any caller.
        /// </summary>
        public static bool alertRateShow = false;

        public static bool CalendarPermission = false; 

        public static string ANDROID_PUSH_SENDER_ID = "<PUSH_SENDER_ID>";

        public static bool UTENTE_RECEPTIONIST = false;
    }
}
