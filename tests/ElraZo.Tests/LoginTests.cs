/*
 * Calls the login and section services directly, without the UI, and checks the ServiceResults
 * value and the Config state they leave. Most tests fetch the app token with PrendiAPPTOKEN first.
 * Without it, the server refuses the login as Fail.
 */
using ElraZo.Model;

namespace ElraZo.Tests
{
    public class LoginTests : AppTest
    {
        [Fact]
        public async Task LoginWithTheRightPasswordFillsTheUser()
        {
            await Service.PrendiAPPTOKEN();
            Assert.Equal(ServiceResults.Success, await Funzioni.login("mario.rossi", "Mario2024"));
            Assert.True(Config.Login);
            Assert.Equal("Mario", Config.utente.Nome);
            // Nome and IDUtente both come from member 5001's record.
            Assert.Equal(5001, Config.utenteCorrente.IDUtente);
        }

        [Fact]
        public async Task APasswordWithSymbolsReachesTheServerAsTyped()
        {
            // The + and & change meaning in a query or form body; a Success shows the server got
            // the password as typed.
            ElraZo.Server.ServerReplacement.Data["users"].AsArray().First(u => (string)u["WebLogin"] == "mario.rossi")["Password"] = "Mario+2024&";
            await Service.PrendiAPPTOKEN();
            Assert.Equal(ServiceResults.Success, await Funzioni.login("mario.rossi", "Mario+2024&"));
        }

        [Fact]
        public async Task LoginWithAWrongPasswordFails()
        {
            await Service.PrendiAPPTOKEN();
            Assert.Equal(ServiceResults.Fail, await Funzioni.login("mario.rossi", "sbagliata"));
            Assert.False(Config.Login);
        }

        [Fact]
        public async Task LoginWithNoServerIsAnError()
        {
            await Server.StopAsync();
            // A stopped server gives Error, while a refused login gives Fail.
            Assert.Equal(ServiceResults.Error, await Funzioni.login("mario.rossi", "Mario2024"));
        }

        [Fact]
        public async Task WithoutTheAppTokenTheServerRefusesTheLogin()
        {
            // No PrendiAPPTOKEN call comes first here.
            Assert.Equal(ServiceResults.Fail, await Funzioni.login("mario.rossi", "Mario2024"));
        }

        [Fact]
        public async Task SectionsFollowTheirSwitchOnTheServer()
        {
            // Only GALLERIA is switched off, so news stays Success while the gallery check turns
            // to Fail.
            ElraZo.Server.ServerReplacement.Data["sections"]["GALLERIA"] = false;
            Assert.Equal(ServiceResults.Success, await Service.IsNewsAvailable());
            Assert.Equal(ServiceResults.Fail, await Service.IsGalleriaAvailable());
        }
    }
}
