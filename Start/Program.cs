/*
 * Starts the replacement server and points every Config endpoint at the base URL it reports. It
 * then boots the device with the app's assembly and hands it the console until the user quits. The
 * server is stopped only after that.
 */
using System;
using ElraZo.Server;

namespace ElraZo.Start
{
    // The host's part: the club's servers on 127.0.0.1, Config pointed at them, the app on the stand-in device.
    public static class Program
    {
        public static void PuntaConfig(string baseUrl)
        {
            // Each endpoint is baseUrl followed by a fixed path or query prefix, so all of the
            // app's remote calls reach the one server.
            Config.URLAPPTOKEN = baseUrl + "/token/" + Config.GUIDAPP;
            Config.BASEURL = baseUrl + "/v1/";
            Config.BASEURLAPI = baseUrl + "/website/services/";
            Config.BASEWORDPRESSPAPI = baseUrl + "/index.php?option=com_nlsppagebuilder&task=contenuto.getContents&format=json&catid=";
            Config.BASEWORDPRESSPAPIBYID = baseUrl + "/index.php?option=com_nlsppagebuilder&task=contenuto.getContent&format=json&id=";
            Config.CHECK_PW_ULTIMA_MODIFICA_LINK_INFORYOU = baseUrl + "/webafit/";
            Config.PAGAMENTO_ABBONAMENTO_LINK_INFORYOU = baseUrl + "/webafit/subscriptions";
            Config.ACQUISTI_WEB_LINK_INFORYOU = baseUrl + "/webafit/store/2";
            Config.BASEURL_BACKEND = baseUrl + "/backend/";
            Config.PAGAMENTO_ABBONAMENTO_LINK = baseUrl + "/portal/Login.aspx?ReturnUrl=/Checkout.aspx?orderid=";
            Config.PAGAMENTO_ABBONAMENTO_LINK_NEW = baseUrl + "/portal/Login.aspx?ReturnUrl=/Payments.aspx";
            Config.CHECK_PW_ULTIMA_MODIFICA_LINK = baseUrl + "/portal/Login.aspx?";
            Config.REMEMBER_PSW_LINK = baseUrl + "/portal/LostPassword.aspx";
            Config.PRESENZA_ONLINE_CLOUD_LINK = baseUrl + "/presenze/";
            Config.PRESENZE_ONLINE_URL = baseUrl + "/presenze/";
            Config.VIDEO_URL = baseUrl + "/camera/snapshot.jpg";
        }

        public static void Main(string[] args)
        {
            Android.Device.Reset(); // the device first: its clock (Italian time) is the one the server's data are laid out on
            // The first argument, parsed with int.Parse, goes to ServerReplacement.Start, or 0 if
            // there is none; a non-numeric argument throws before anything starts.
            var server = ServerReplacement.Start(args.Length > 0 ? int.Parse(args[0]) : 0, out var baseUrl);
            // Done before Launch so that Config already holds the server's addresses when the app
            // starts.
            PuntaConfig(baseUrl);
            Console.WriteLine("Server: " + baseUrl);
            Android.Device.Launch(typeof(ElraZo.Droid.MainActivity).Assembly);
            // Blocks on standard input until quit, exit or end of input; only then is the server
            // stopped.
            Android.Device.RunConsole(Console.In, Console.Out);
            server.StopAsync().GetAwaiter().GetResult();
        }
    }
}
