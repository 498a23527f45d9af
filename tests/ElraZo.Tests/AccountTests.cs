/*
 * Runs account flows through the app against the in-memory server and checks three kinds of
 * result: screen text, device state (intent extras, preferences, links opened outside,
 * notifications) and the server's data arrays. Several tests edit ServerReplacement.Data in the
 * middle of a flow, changing a password or a user category. This checks that the next step is
 * decided by the server's current data. The ids 5001 and 5002 are the ones these tests see for
 * mario.rossi and anna.rossi.
 */
using ElraZo.Server;

namespace ElraZo.Tests
{
    // Account, family, staff and push: GDPR renewal, recovery, switch member, administration, attendees, clients, notifications.
    public class AccountTests : AppTest
    {
        /// <summary>
        /// Logs in as a staff member, requires the administration entry in the menu, then opens it
        /// and returns that screen.
        /// </summary>
        string Amministrazione()
        {
            Assert.Contains("nav_amministrazione", Entra("giulia.neri", "Giulia2024"));
            return Do("menu nav_amministrazione");
        }

        [Fact]
        public void MaiCambiataPasswordApreIlPortaleConLoScriptDiAccesso()
        {
            Avvia();
            // This user's password was never changed, so login stops at a GDPR dialog instead of
            // completing.
            Assert.Contains("GDPR", Accedi("paolo.verdi", "Paolo2018"));
            string s = Do("dialog REIMPOSTA");
            Assert.Contains("CheckPWUltimaModificaActivity", s);
            Assert.Contains("url " + BaseUrl + "/webafit/ (200) \"WebAFit\" scripts 1", s);
            // The typed password reaches the portal activity through the intent, and the saved
            // username stays empty.
            Assert.Equal("Paolo2018", Android.Device.Current.Intent.GetStringExtra("PWPassword"));
            Assert.Equal("", Android.Device.Preferences["Username"]);
        }

        [Fact]
        public void RecuperoRifiutaCampiVuotiEdEmailNonValida()
        {
            Avvia();
            Do("menu nav_login");
            Do("tap remember_password");
            // Empty fields and a malformed email are both refused on the device, so the reset list
            // stays empty.
            Assert.Contains("Nessun campo inserito", Do("tap recovery_psw"));
            Do("back");
            Do("type input_email_psw mario@");
            Assert.Contains("error \"Email non valida\"", Do("tap recovery_psw"));
            Assert.Empty(ServerReplacement.Data["resets"].AsArray());
        }

        [Fact]
        public void RecuperoDiUnUtenteNotoMostraLaRispostaDelServer()
        {
            Avvia();
            Do("menu nav_login");
            Do("tap remember_password");
            Do("type input_user_psw mario.rossi");
            Assert.Contains("Ti abbiamo inviato un'e-mail", Do("tap recovery_psw"));
            // A known login creates exactly one reset entry, for user 5001.
            Assert.Equal(5001, (int)ServerReplacement.Data["resets"][0]["user"]);
        }

        [Fact]
        public void CambioMembroChiedeLaPasswordPoiLaRicorda()
        {
            Assert.DoesNotContain("nav_amministrazione", Entra("mario.rossi", "Mario2024"));
            Assert.Contains("text_membro [TextView] \"Moglie\"", Do("menu nav_cambiamembro"));
            // The first switch to a member always prompts for that member's password.
            Do("tap listaMembri 0");
            Assert.Contains("textView2 [TextView] \"anna.rossi\"", Do("dialog Si"));
            Do("type editText1 Anna2024");
            Assert.Contains("header_text [TextView] \"Rossi Anna\"", Do("tap button1"));
            Assert.Equal(5002, Config.utenteCorrente.IDUtente);
            Do("dialog Ok");
            Do("menu nav_cambiamembro");
            Do("tap membro_utente_principale");
            Assert.Contains("\"Rossi Mario\"", Do("dialog Si"));
            Do("dialog Ok");
            Do("menu nav_cambiamembro");
            // The third switch to Anna succeeds without a prompt, using the password kept from the
            // first switch.
            Do("tap listaMembri 0");
            Assert.Contains("Cambio membro effettuato con successo", Do("dialog Si"));
            Assert.Equal(5002, Config.utenteCorrente.IDUtente);
            // her password changed since: the one kept is refused, then asked for again
            Do("dialog Ok");
            Do("menu nav_cambiamembro");
            Do("tap membro_utente_principale");
            Do("dialog Si");
            Do("dialog Ok");
            // Changing Anna's password on the server makes the kept one fail, and the next attempt
            // prompts again.
            ServerReplacement.Data["users"].AsArray().First(u => (string)u["WebLogin"] == "anna.rossi")["Password"] = "Anna2025";
            Do("menu nav_cambiamembro");
            Do("tap listaMembri 0");
            Assert.Contains("Non è stato possibile cambiare membro della famiglia", Do("dialog Si"));
            Do("dialog Ok");
            Do("tap listaMembri 0");
            Assert.Contains("textView2 [TextView] \"anna.rossi\"", Do("dialog Si"));
            Do("type editText1 Anna2025");
            Assert.Contains("header_text [TextView] \"Rossi Anna\"", Do("tap button1"));
        }

        [Fact]
        public void CambioMembroProvaSoloLUltimoMembroScelto()
        {
            Entra();
            Do("menu nav_cambiamembro");
            Do("tap listaMembri 0");
            Do("dialog Si");
            // Anna's prompt is cancelled and Luca is chosen instead. Anna's password is then typed
            // for Luca and refused, and the current user stays 5001.
            Do("tap button3");
            Do("tap listaMembri 1");
            Assert.Contains("textView2 [TextView] \"luca.rossi\"", Do("dialog Si"));
            Do("type editText1 Anna2024");
            Assert.Contains("Non è stato possibile cambiare membro della famiglia", Do("tap button1"));
            Assert.Equal(5001, Config.utenteCorrente.IDUtente);
        }

        [Fact]
        public void IlPersonaleEntraInAmministrazione()
        {
            Assert.Contains("AmministrazioneMenuActivity", Amministrazione());
        }

        [Fact]
        public void ChiNonEPiuPersonaleVieneRespinto()
        {
            Entra("giulia.neri", "Giulia2024");
            // The user's category is lowered after login; the permission check on opening the menu
            // then refuses access.
            ServerReplacement.Data["users"].AsArray().First(u => (string)u["WebLogin"] == "giulia.neri")["IDCategoriaUtente"] = 1;
            Assert.Contains("Non hai i permessi per poter accedere", Do("menu nav_amministrazione"));
        }

        [Fact]
        public void IscrittiDiUnCorsoInUnaData()
        {
            Amministrazione();
            Assert.Contains("\"Tutti\"", Do("tap iscrittiId"));
            // Four days ahead the timetable has a SPINNING lesson with two seeded attendees, and
            // the detail screen lists both.
            string s = Do("date calendarioView " + DateTime.Today.AddDays(4).ToString("yyyy-MM-dd"));
            Assert.Contains("txtnome [TextView] \"SPINNING\"", s);
            Assert.Contains("txt_numero_iscritti [TextView] \" NR2\"", s);
            s = Do("tap lista 0");
            Assert.Contains("DettaglioIscrittiActivity", s);
            Assert.Contains("\"ROSSI ANNA\"", s);
            Assert.Contains("\"NERI GIULIA\"", s);
        }

        [Fact]
        public void InfoInterneElencaISuoiArticoli()
        {
            Amministrazione();
            Assert.Contains("Turni reception di luglio", Do("tap infoInterneId"));
        }

        [Fact]
        public void PresenzeOnlineSiApronoFuoriDallApp()
        {
            Amministrazione();
            Do("tap presenza_online_cloud");
            // The cloud attendance link is handed to the system rather than shown in a WebView
            // inside the app.
            Assert.Contains(Config.PRESENZA_ONLINE_CLOUD_LINK, Android.Device.OpenedOutside.Last());
        }

        [Fact]
        public void LaReceptionAgisceComeUnClientePoiTorna()
        {
            Entra("sara.bianchi", "Sara2024");
            Do("start ListaClientiActivity");
            Assert.Contains("\"Mario Rossi\"", Do("search search mario"));
            Do("tap lista 0");
            Do("dialog SI");
            Do("type editText1 Mario2024");
            string s = Do("tap button1");
            Assert.Contains("Perfetto adesso sei Mario Rossi", s);
            Assert.Contains("utenteLabel [TextView] \"Utente: Mario Rossi\"", s);
            Do("dialog OK");
            Assert.Contains("\"Rossi Mario\"", Do("back"));
            // While acting as the client, the receptionist flag stays set; leaving through
            // esci_cliente clears it and going back restores the staff member.
            Assert.True(Config.UTENTE_RECEPTIONIST);
            Do("start ListaClientiActivity");
            Assert.DoesNotContain("utenteLabel", Do("menu esci_cliente"));
            Assert.False(Config.UTENTE_RECEPTIONIST);
            Assert.Contains("\"Bianchi Sara\"", Do("back"));
        }

        [Fact]
        public void IlTokenDelDispositivoVieneInviatoAlLogin()
        {
            Avvia();
            Accedi("mario.rossi", "Mario2024");
            string token = Firebase.Iid.FirebaseInstanceId.Instance.Token;
            Assert.NotEmpty(token);
            // Exactly one device row carries the token, with the user id stored as a string.
            var dev = ServerReplacement.Data["devices"].AsArray().Single(d => (string)d["token"] == token);
            Assert.Equal("5001", (string)dev["user"]);
        }

        [Fact]
        public void UnaNotificaApreLaNewsOLeRate()
        {
            Avvia();
            // The push text is split on "|" into title and body, and an open notification without
            // a third field leads to the news detail.
            Assert.Contains("on my_notification_channel: \"Chiusura\" \"Il club resta chiuso\"", Do("push message Chiusura|Il club resta chiuso"));
            string s = Do("notification open 0");
            Assert.Contains("NewsActivityDetail", s);
            Assert.Contains("Il club resta chiuso", s);
            Entra("mario.rossi", "Mario2024");
            // The third field "rate" sends the open notification to the instalment payment screen;
            // this is done after login.
            Do("push message Rata|Paga la rata|rate");
            Assert.Contains("PagamentoRateActivity", Do("notification open 0"));
        }
    }
}
