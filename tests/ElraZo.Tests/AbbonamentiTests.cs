/*
 * Drives the app through the subscription screens as a logged-in member and checks two things: the
 * screen text returned by each Do step, and the in-memory server data in ServerReplacement.Data.
 * Expected end dates and the saved suspension are read back from that data, so the assertions
 * follow whatever the server computed. Dates typed or compared are built relative to today with
 * Giorno, which lines them up with the "@N" day offsets the server seed resolves when it starts.
 * One test marks an instalment paid by writing straight into the shared data between two steps.
 */
using System.Text.Json.Nodes;
using ElraZo.Server;

namespace ElraZo.Tests
{
    // Subscriptions, suspensions, instalments and the web portal (J12-J15, X4), as mario.rossi.
    public class AbbonamentiTests : AppTest
    {
        /// <summary>
        /// Read on every access rather than cached, because each server Start replaces the data
        /// object this points to.
        /// </summary>
        static JsonNode Dati => ServerReplacement.Data;

        /// <summary>
        /// The default dd/MM/yyyy matches how the server writes string dates. Tests pass
        /// "yyyy-MM-dd" only when typing into a calendar view.
        /// </summary>
        static string Giorno(int n, string f = "dd/MM/yyyy") => DateTime.Today.AddDays(n).ToString(f);

        // Home (update offer declined); with `promemoria` the overdue reminder is still to be shown in this process.
        void Home(bool promemoria = false)
        {
            // Set before Avvia so the home screen starts with the reminder state the test asks
            // for.
            Config.alertRateShow = !promemoria;
            Avvia();
        }

        // Home as Mario, logged in.
        string Mario(bool promemoria = false)
        {
            Home(promemoria);
            string s = Accedi("mario.rossi", "Mario2024");
            // With promemoria the reminder dialog is left open for the caller, so the login output
            // is returned as is. Otherwise the "Ok" dialog is dismissed first.
            return promemoria ? s : Do("dialog Ok");
        }

        // The scripts the app handed to the WebView on the screen (recorded by the device, not run).
        static string Script(int webView) => string.Concat(Android.Device.Current.FindViewById<Android.Webkit.WebView>(webView).Scripts);

        static void AccessoAutomatico(string s, string url, int webView)
        {
            Assert.Contains("url " + url + "/webafit/ (200) \"WebAFit\" scripts 1", s);
            Assert.Contains("password.value = 'Mario2024'", Script(webView));
            Assert.Contains(@"username.value = 'mario\u002erossi'", Script(webView));
        }

        [Fact]
        public void J12_LeTreSchedeMostranoAbbonamentiSospensioniERate()
        {
            Mario();
            string s = Do("menu nav_abbonamenti");
            Assert.Contains("\"OPEN 12 MESI\"", s);
            // The expected end date is taken from the second seeded subscription rather than
            // written out, so the check follows the seed.
            Assert.Contains("\"Al: " + Dati["subs"][1]["DataFineAbb"] + "\"", s);
            Assert.Contains("PILATES E YOGA 10 LEZIONI", s);
            Assert.DoesNotContain("OPEN 6 MESI", s);
            // Each "page container" step switches tab and returns the new screen; tab 1 holds
            // suspensions and tab 2 holds instalments.
            s = Do("page container 1");
            Assert.Contains("\"Causale: Viaggio\"", s);
            Assert.Contains("\"Dal: " + Giorno(-90) + "\"", s);
            s = Do("page container 2");
            Assert.Contains("\"OPEN 12 MESI - rata 2/3\"", s);
            Assert.Contains("\"160,00 €\"", s);
            Assert.Contains("polizza_informazioni", s);
        }

        [Fact]
        public void J13_SospensioneCalcolaLaNuovaFineLaSalvaELaElenca()
        {
            Mario();
            Do("tap nav_sospensioni");
            Do("tap lista 0");
            // A suspension starting 10 days ahead ends on day 39 and the subscription restarts on
            // day 40. That makes 30 days counted inclusively, followed by the restart the next
            // day.
            Do("date calendarView " + Giorno(10, "yyyy-MM-dd"));
            Do("select giorni_spinner 1");
            Do("type causaleEdittext Lavoro");
            string s = Do("tap button1");
            Assert.Contains("L'abbonamento ripartirà il " + Giorno(40) + " e terminerà il ", s);
            Assert.Contains("Sospensione avvenuta con successo", Do("dialog SI"));
            // Read only after confirming, since the server moves DataFineAbb when it saves the
            // suspension.
            var sub = Dati["subs"][1];
            Assert.Contains("terminerà il " + sub["DataFineAbb"], s);
            var sosp = Dati["suspensions"][1];
            // 7001 is the enrolment the suspension must be attached to, the first entry in the
            // list.
            Assert.Equal(("Lavoro", Giorno(10), Giorno(39), 7001), ((string)sosp["Causale"], (string)sosp["DataInizio"], (string)sosp["DataFine"], (int)sosp["IDIscrizione"]));
            Assert.Contains("\"Al: " + sub["DataFineAbb"] + "\"", Do("dialog OK"));
            Assert.Contains("\"Causale: Lavoro\"", Do("page container 1"));
        }

        [Fact]
        public void J13_IlModuloRifiutaGiorniEsauritiDateFuoriEPrenotazioniNelPeriodo()
        {
            Mario();
            Do("tap nav_sospensioni");
            // The second subscription has fewer days left than the 15-day minimum, so it is
            // refused before the form opens.
            Assert.Contains("inferiore ai 15 MINIMI consentiti", Do("tap lista 1"));
            Assert.Contains("AbbonamentiSospesiActivity", Do("dialog OK"));
            Do("tap lista 0");
            // Yesterday lies outside the subscription and is rejected as soon as it is picked.
            Assert.Contains("solo nei giorni compresi nell'abbonamento", Do("date calendarView " + Giorno(-1, "yyyy-MM-dd")));
            Do("dialog OK");
            Do("date calendarView " + Giorno(1, "yyyy-MM-dd"));
            // Tomorrow is accepted as a date, but seeded bookings fall inside the period, so
            // saving is blocked.
            Assert.Contains("eliminare le prenotazioni presenti nel periodo di sospensione", Do("tap button1"));
            // Only the seeded suspension remains, which shows that none of the refused attempts
            // reached the server.
            Assert.Single(Dati["suspensions"].AsArray());
        }

        [Fact]
        public void J14_RataScadutaPromemoriaPallinoEPortaleConAccessoAutomatico()
        {
            string s = Mario(promemoria: true);
            // The dialog text appears with escaped newlines in the screen dump, hence the doubled
            // backslashes.
            Assert.Contains("Ci sono delle rate in scadenza:\\nOPEN 12 MESI - rata 2/3\\n\" [CHIUDI] [VAI ALLE RATE]", s);
            Assert.Contains("nav_pagaRateDot", s);
            s = Do("dialog VAI ALLE RATE");
            Assert.Contains("PagamentoRateActivity", s);
            AccessoAutomatico(s, BaseUrl, ElraZo.Droid.Resource.Id.bustaPrezzoHtml);
            // Paying the overdue instalment directly in the server data lets the test check that
            // the app re-reads it on return.
            Dati["instalments"][1]["DataPagato"] = Giorno(0);
            s = Do("back");
            Assert.Contains("nav_pagaRate \"", s);
            Assert.DoesNotContain("nav_pagaRateDot", s);
            // After the instalment is paid, dismissing the login dialog no longer brings up the
            // reminder.
            Assert.DoesNotContain("VAI ALLE RATE", Do("dialog Ok"));
        }

        [Fact]
        public void J15_NegozioChiedeIlLoginPoiAccedeRestandoNelNegozio()
        {
            Home();
            // The store needs a logged-in user; without one it only shows this message.
            Assert.Contains("Effettua il login per accedere.", Do("menu nav_acquistai"));
            Do("dialog Chiudi");
            Accedi("mario.rossi", "Mario2024");
            Do("dialog Ok");
            string s = Do("menu nav_acquistai");
            Assert.Contains("AcquistiWebActivity", s);
            Assert.Contains("url " + BaseUrl + "/webafit/store/2 (200) \"WebAFit\" scripts 1", s);
            // The whole injected script must equal the configured template with the password first
            // and the escaped login second.
            Assert.Equal(string.Format(Config.LOGIN_ACCEDI_WEBAFIT_JAVASCRIPT, "Mario2024", @"mario\u002erossi"), Script(ElraZo.Droid.Resource.Id.bustaPrezzoHtml));
        }
    }
}
