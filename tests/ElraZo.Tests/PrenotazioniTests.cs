/*
 * Tests the bookings section. It covers the active list with its calendar, the subscriptions and
 * past pages, new bookings saved to the device calendar and then cancelled, the waiting list of a
 * full lesson, error dialogs after the session tokens are cleared or the server stops, and the
 * refused cancel and booking. Tests reach the section through Prenotazioni, work the new-booking
 * screen through Scegli, find list rows by their text, and check the server's bookings and waiting
 * tables. Entries there are compared as service id plus start time, the form Spinning builds.
 */
using System.Text.RegularExpressions;
using ElraZo.Server;

namespace ElraZo.Tests
{
    public class PrenotazioniTests : AppTest
    {
        /// <summary>
        /// Device rows under this calendar provider URI show which events the app saved.
        /// </summary>
        const string Eventi = "content://com.android.calendar/events";
        // read when used, as the seed of each test is laid out: the full SPINNING is on day 4, a day with none of Mario's bookings
        static DateTime GiornoPieno => DateTime.Today.AddDays(4);
        /// <summary>
        /// Two days ahead is the day on which booking SPINNING succeeds in these tests.
        /// </summary>
        static DateTime Dopodomani => DateTime.Today.AddDays(2);

        // Home → login → Prenotazioni, closing the dialogs on the way (login done, instalments).
        string Prenotazioni(string utente = "mario.rossi", string password = "Mario2024")
        {
            Entra(utente, password);
            return Do("tap nav_prenotazioni");
        }

        // New booking: the first subscription (if asked), the service of the spinner, the day on the calendar.
        static string Scegli(int servizio, DateTime giorno)
        {
            Do("tap sfida");
            // Dialogs are counted right after the tap, so the choice is made only when one is
            // open.
            if (Android.Device.Dialogs.Count > 0) Do("dialog item 0");
            Do("select spinnerServizi " + servizio);
            // The day goes in as yyyy-MM-dd, and the dump after picking it is returned so callers
            // can find lessons in corsiRV.
            return Do("date calendarioView " + giorno.ToString("yyyy-MM-dd"));
        }

        // The row of the list whose texts contain the given one.
        static string Riga(string screen, string testo) =>
            (Regex.Matches(screen[..screen.IndexOf(testo)], @"^  \[\d+\]", RegexOptions.Multiline).Count - 1).ToString();

        // Mario's entries (bookings or waiting) on the server, as service + start.
        static List<string> DiMario(string tabella) => ServerReplacement.Data[tabella].AsArray().Where(b => (int)b["user"] == 5001)
            .Select(b => ServerReplacement.Data["lessons"].AsArray().First(l => (int)l["id"] == (int)b["lesson"]))
            .Select(l => l["svc"] + " " + l["start"]).ToList();

        /// <summary>
        /// Gives the form the server tables are compared in: service 14 and the 19:00 start on that
        /// day, as "14 " plus the day's yyyy-MM-dd and "T19:00:00".
        /// </summary>
        static string Spinning(DateTime giorno) => "14 " + giorno.ToString("yyyy-MM-dd") + "T19:00:00";

        [Fact]
        public void AttiveCalendarioServiziEPassate()
        {
            string s = Prenotazioni();
            Assert.Contains("nome [TextView] \"YOGA\"", s);
            Assert.Contains("Istruttore: Giulia", s);
            Assert.Contains("elimina [Button] \"Elimina prenotazione\"", s);
            // The PILATES date is read from the active list, so the calendar can move to that day
            // without knowing the seed's offset.
            string pilates = Regex.Match(s, "PILATES\"\\s+giorno \\[TextView\\] \"([\\d/]+)\"").Groups[1].Value;
            // After this tap the list has no rows until a day is picked.
            Assert.Contains("lista_prenotazioni [RecyclerView] 0 rows", Do("tap text"));
            s = Do("date calendarView " + DateTime.ParseExact(pilates, "dd/MM/yyyy", null).ToString("yyyy-MM-dd"));
            // The booked day is drawn with the rounded white border background and lists only its
            // one booking.
            Assert.Matches("calendarView .*days: .*rounded_border_background_white_border", s);
            Assert.Contains("lista_prenotazioni [RecyclerView] 1 rows", s);
            Assert.Contains("PILATES", s);
            // Page 1 shows the subscription: 10 lessons bought, 5 used, 5 left, ending 150 days
            // from today.
            s = Do("page container 1");
            Assert.Contains("PACCHETTO 10 LEZIONI PILATES E YOGA", s);
            Assert.Contains("Nr totale lezioni acquistate: 10", s);
            Assert.Contains("Prenotazioni usate: 5", s);
            Assert.Contains("Prenotazioni da inserire: 5", s);
            Assert.Contains("Al: " + DateTime.Today.AddDays(150).ToString("dd/MM/yyyy"), s);
            // Page 2 holds the past bookings: three rows, none with a delete button.
            s = Do("page container 2");
            Assert.Contains("lista_prenotazioni [RecyclerView] 3 rows", s);
            Assert.DoesNotContain("elimina", s);
        }

        [Fact]
        public void PrenotaSalvaNelCalendarioEPoiCancella()
        {
            Prenotazioni();
            // Service item 2 on that day puts SPINNING first in corsiRV, which is why row 0 is
            // tapped.
            Scegli(2, Dopodomani);
            string s = Do("tap corsiRV 0");
            Assert.Contains("dialog \"Conferma Prenotazione\"", s);
            Assert.Contains("dialog \"Successo\": \"Prenotazione effettuata con successo\"", Do("dialog Prenota"));
            Assert.Contains(Spinning(Dopodomani), DiMario("bookings"));
            Do("dialog OK");
            // OK closes the success dialog and SI accepts the calendar save, which leaves one
            // event titled "ElraZo SPINNING".
            Do("dialog SI");
            Assert.Equal("ElraZo SPINNING", Assert.Single(Android.Device.Rows(Eventi))["title"]);
            s = Do("back");
            Assert.Contains("SPINNING", s);
            // The row is found by its text, so the check does not depend on where SPINNING falls
            // in the list. Cancelling removes both the server booking and the calendar event.
            s = Do("tap lista_prenotazioni " + Riga(s, "SPINNING") + " elimina");
            Assert.Contains("Vuoi davvero eliminare questa prenotazione?", s);
            s = Do("dialog Elimina");
            Assert.Contains("dialog \"Successo\"", s);
            Assert.DoesNotContain("SPINNING", s);
            Assert.DoesNotContain(Spinning(Dopodomani), DiMario("bookings"));
            Assert.Empty(Android.Device.Rows(Eventi));
        }

        [Fact]
        public void ConTuttiIServiziSalvaNelCalendarioLaLezionePrenotata()
        {
            Prenotazioni();
            // Takes the first weekday among 2, 3 and 4 days ahead. Three days in a row always hold
            // at least one day that is not Saturday or Sunday, so First always finds one.
            var giorno = Enumerable.Range(2, 3).Select(n => DateTime.Today.AddDays(n)).First(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday);
            Do("tap sfida");
            Do("dialog item 0");
            // The row is found by text because other lessons can come before ACQUAGYM.
            Do("select spinnerCategoria 2");
            string s = Do("date calendarioView " + giorno.ToString("yyyy-MM-dd"));
            Do("tap corsiRV " + Riga(s, "txtnome [TextView] \"ACQUAGYM\""));
            Do("dialog Prenota");
            Do("dialog OK");
            Do("dialog SI");
            Assert.Equal("ElraZo ACQUAGYM", Assert.Single(Android.Device.Rows(Eventi))["title"]);
        }

        [Fact]
        public void LezionePienaListaDiAttesaEUscita()
        {
            Prenotazioni();
            Scegli(2, GiornoPieno);
            // On the full day the tap offers the waiting list instead of a booking.
            Assert.Contains("dialog \"Posti Esauriti\"", Do("tap corsiRV 0"));
            Assert.Contains("Sei stato aggiunto alla lista di attesa", Do("dialog Aggiungimi nella lista di attesa"));
            Assert.Contains(Spinning(GiornoPieno), DiMario("waiting"));
            Do("dialog OK");
            string s = Do("back");
            // The member joins the waiting list second.
            Assert.Contains("posizione [TextView] \"Posizione n°2\"", s);
            s = Do("tap lista_prenotazioni " + Riga(s, "SPINNING") + " elimina");
            Assert.Contains("Vuoi davvero uscire dalla lista di attesa?", s);
            Assert.Contains("Sei stato tolto dalla lista di attesa", Do("dialog Esci"));
            // After leaving, member 5001 has no entry left in the waiting table.
            Assert.Empty(DiMario("waiting"));
        }

        [Fact]
        public async Task PrenotazioneCorsiECategorieSenzaRispostaMostranoLErrore()
        {
            Prenotazioni();
            Scegli(2, Dopodomani);
            Do("tap corsiRV 0");
            // Clearing the server's token table ends the session, so the booking call gets an
            // Errore dialog.
            ServerReplacement.Data["tokens"].AsObject().Clear();
            Assert.Contains("dialog \"Errore\"", Do("dialog Prenota"));
            Do("dialog OK");
            await Server.StopAsync();
            // With the server stopped, neither loading message may stay on screen; the snackbar
            // reports no course, and no error is recorded on the device.
            Assert.DoesNotContain("Caricamento dei corsi in corso", Do("select spinnerServizi 0"));
            Assert.Contains("Nessuno corso disponibile", Android.Device.Snackbars);
            Do("back");
            Assert.DoesNotContain("Caricamento dei dati in corso", Do("tap sfida"));
            Assert.Empty(Android.Device.Errors);
        }

        [Fact]
        public void ConLaSessioneScadutaLaListaDiAttesaMostraLErrore()
        {
            Prenotazioni();
            Scegli(2, GiornoPieno);
            Do("tap corsiRV 0");
            // The session is cleared in the same way before joining the waiting list, which gives
            // an error and adds no waiting entry.
            ServerReplacement.Data["tokens"].AsObject().Clear();
            Assert.Contains("dialog \"Errore\"", Do("dialog Aggiungimi nella lista di attesa"));
            Assert.Empty(DiMario("waiting"));
        }

        [Fact]
        public void LezioneEntroDueOreNonSiCancella()
        {
            string s = Prenotazioni();
            // The YOGA delete gets the time-limit message, and an entry with service 13 stays on
            // the server.
            s = Do("tap lista_prenotazioni " + Riga(s, "YOGA") + " elimina");
            Assert.Contains("sei fuori tempo massimo per procedere all’eliminazione", s);
            Assert.Contains(DiMario("bookings"), b => b.StartsWith("13 "));
        }

        [Fact]
        public void SenzaAbbonamentoIlServerRifiuta()
        {
            Prenotazioni("luca.rossi", "Luca2024");
            // luca.rossi has no active subscription. The certificate warning can be dismissed with
            // OK, and Prenota still reaches the server, which refuses it, so user 5003 gets no
            // booking.
            Assert.Contains("variableIndexLabel [TextView] \"Nessun Abbonamento attivo\"", Scegli(2, Dopodomani));
            Assert.Contains("il tuo certificato medico è scaduto", Do("tap corsiRV 0"));
            Do("dialog OK");
            string s = Do("dialog Prenota");
            Assert.Contains("dialog \"Errore\": \"Non hai un abbonamento valido per prenotare questa lezione.\"", s);
            Assert.DoesNotContain(ServerReplacement.Data["bookings"].AsArray(), b => (int)b["user"] == 5003);
        }

        [Fact]
        public void LaLegendaSiApreDallaNuovaPrenotazione()
        {
            Prenotazioni();
            Do("tap sfida");
            // Dialogs opened by the new-booking tap are closed before the menu is used.
            ChiudiDialoghi();
            string s = Do("menu Legenda");
            Assert.Contains("== LegendaActivity \"Legenda\" ==", s);
            Assert.Contains("Lezione in lista di attesa", s);
        }
    }
}
