using ElraZo.Server;
using Microsoft.AspNetCore.Builder;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ElraZo.Tests
{
    // Each test gets a fresh server replacement on a free loopback port, with Config pointed at it.
    public abstract class AppTest : IDisposable
    {
        protected readonly WebApplication Server;
        protected readonly string BaseUrl;

        protected AppTest()
        {
            Android.Device.Reset(); // the device first: its clock (Italian time) is the one the server's data are laid out on
            // Port 0 lets the server take a free port. BaseUrl receives the address it listens on.
            Server = ServerReplacement.Start(0, out BaseUrl);
            Start.Program.PuntaConfig(BaseUrl);
            // Config fields are static and outlive a test, so they are reset here. Turning off
            // parallelization for the assembly keeps two tests from sharing them at once.
            Config.Login = Config.alertRateShow = Config.CalendarPermission = Config.UTENTE_RECEPTIONIST = false;
            Config.APPTOKEN = Config.AUTHTOKEN = "";
            Config.utente = Config.utenteCorrente = Config.utenteReceptionist = null;
        }

        // The app as the device starts it: the launcher activity (Home), idle, the server's update offer declined.
        protected string Avvia()
        {
            // The launch starts from a fresh device. The server and its data keep any changes the
            // test made before.
            Android.Device.Reset();
            Android.Device.Launch(typeof(ElraZo.Droid.MainActivity).Assembly);
            // Declines the update offer shown at every start.
            return Do("dialog NO");
        }

        // Logs in from the drawer as a user does; returns the screen after the login.
        protected string Accedi(string username, string password)
        {
            Do("menu nav_login");
            Do("type username " + username);
            Do("type password " + password);
            return Do("tap accedi");
        }

        // Closes every dialog on the screen, as back does on a device.
        protected static string ChiudiDialoghi()
        {
            // Loops until none remain, since closing one dialog can reveal another.
            while (Android.Device.Dialogs.Count > 0)
                Do("back");
            return Android.Device.Screen();
        }

        // Home, logged in, with the dialogs of start and login closed.
        protected string Entra(string username = "mario.rossi", string password = "Mario2024")
        {
            Avvia();
            Accedi(username, password);
            return ChiudiDialoghi();
        }

        protected static string Do(string command) => Android.Device.Do(command);

        /// <summary>
        /// Blocks until the server has stopped, before the next test starts its own.
        /// </summary>
        public virtual void Dispose() => Server.StopAsync().Wait();
    }
}
