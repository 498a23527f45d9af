/*
 * Checks the Home screen and login flow of the app. It covers the tiles, the drawer entries before
 * and after login, the update offer, and the messages for login errors, a stopped server, a
 * section switched off on the server and an offline device. The login and logout tests also read
 * the stored preferences and Config, to check the state the app keeps.
 */
namespace ElraZo.Tests
{
    public class HomeTests : AppTest
    {
        [Fact]
        public void StartShowsTheTilesTheLoggedOutDrawerAndTheUpdateOffer()
        {
            // This test resets and launches the device itself, so the dump is the one straight
            // after start, with the update dialog still open.
            Android.Device.Reset();
            Android.Device.Launch(typeof(ElraZo.Droid.MainActivity).Assembly);
            var home = Android.Device.Screen();
            Assert.Contains("nav_prenotazioni [LinearLayout]", home);
            Assert.Contains("nav_login \"Login\"", home);
            Assert.DoesNotContain("nav_logout", home);
            Assert.DoesNotContain("nav_cambiamembro", home);
            Assert.DoesNotContain("nav_amministrazione", home);
            Assert.Contains("ElraZo Update", home);
            // Answering SI leads to a market URL for the app's package id.
            Assert.Contains("market://details?id=it.elrazo.app", Do("dialog SI"));
        }

        [Fact]
        public void LoginFromTheDrawerShowsTheMemberAndSavesTheCredentials()
        {
            Avvia();
            var home = Accedi("mario.rossi", "Mario2024");
            Assert.Contains("\"Login effettuato con successo\"", home);
            // The header shows the member as surname then name.
            Assert.Contains("header_text [TextView] \"Rossi Mario\"", home);
            Assert.Contains("nav_logout", home);
            // Username and password are stored in the preferences exactly as typed.
            Assert.Equal("mario.rossi", Android.Device.Preferences["Username"]);
            Assert.Equal("Mario2024", Android.Device.Preferences["Password"]);
        }

        [Fact]
        public void LoginRefusesAnEmptyUsernameAndAWrongPassword()
        {
            Avvia();
            Do("menu nav_login");
            // An empty username is stopped with a field error on the device; the wrong password
            // then comes back as a dialog message and leaves Config.Login false.
            Assert.Contains("error \"Inserisci username\"", Do("tap accedi"));
            Do("type username mario.rossi");
            Do("type password sbagliata");
            Assert.Contains("\"Nome utente o password errati.\"", Do("tap accedi"));
            Assert.False(Config.Login);
        }

        [Fact]
        public async Task LoginWithTheServerDownShowsTheConnectionMessage()
        {
            Avvia();
            Do("menu nav_login");
            // The server is stopped after the login screen opens, so only the accedi request meets
            // it down.
            await Server.StopAsync();
            Do("type username mario.rossi");
            Do("type password Mario2024");
            Assert.Contains("connessione", Do("tap accedi"));
        }

        [Fact]
        public void LogoutClearsThePrefsAndAuthenticatesTheBaseAccountAgain()
        {
            Avvia();
            Accedi("mario.rossi", "Mario2024");
            ChiudiDialoghi();
            // The member's token is kept so the check below can tell that a new, non-empty token
            // replaced it after logout, not the old one kept or an empty one.
            var tokenDelMembro = Config.AUTHTOKEN;
            var home = Do("menu nav_logout");
            Assert.Contains("nav_login", home);
            Assert.DoesNotContain("nav_logout", home);
            Assert.False(Config.Login);
            // Logout leaves the stored username as an empty string.
            Assert.Equal("", Android.Device.Preferences["Username"]);
            Assert.NotEqual(tokenDelMembro, Config.AUTHTOKEN);
            Assert.NotEmpty(Config.AUTHTOKEN);
        }

        [Fact]
        public void ATileThatNeedsLoginAsksForItAndOpensLogin()
        {
            Avvia();
            // The prompt's Login button leads straight to the login screen.
            Assert.Contains("\"Effettua il login per accedere.\"", Do("tap nav_prenotazioni"));
            Assert.Contains("== LoginActivity", Do("dialog Login"));
        }

        [Fact]
        public void ASectionSwitchedOffOrAnOfflineDeviceShowItsMessage()
        {
            Avvia();
            // Switching GALLERIA off in the seed makes its tile show the unavailable dialog; after
            // that dialog closes, the offline switch makes another tile report no connection.
            ElraZo.Server.ServerReplacement.Data["sections"]["GALLERIA"] = false;
            Assert.Contains("\"Presto disponibile\": \"Sezione momentaneamente non disponibile.\"", Do("tap nav_gallery"));
            Do("dialog Ok");
            Do("set offline");
            Assert.Contains("Connessione internet assente", Do("tap nav_altro"));
        }

        [Fact]
        public void TheSubMenusOpenTheirTilesScreens()
        {
            Avvia();
            Do("tap nav_altro");
            // nav_altro opens a sub-menu, and its regolamenti tile opens the rules screen.
            Assert.Contains("== RegolamentiActivity", Do("tap regolamenti"));
        }
    }
}
