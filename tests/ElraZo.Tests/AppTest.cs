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
            Server = ServerReplacement.Start(0, out BaseUrl);
            Start.Program.PuntaConfig(BaseUrl);
            Config.Login = false;
            Config.APPTOKEN = Config.AUTHTOKEN = "";
            Config.utente = Config.utenteCorrente = Config.utenteReceptionist = null;
        }

        public virtual void Dispose() => Server.StopAsync().Wait();
    }
}
