/*
 * Logs in through the Home screen, opens each member section with a text command and checks the
 * screen dump that Do returns. Expected text comes from the seeded ServerReplacement data or is
 * fixed in the test. Dates are reparsed and formatted as dd/MM/yyyy, so the checks hold whatever
 * date form the seed uses. The gift code test also reads the server's code record after the app's
 * call, to check what was stored.
 */
using ElraZo.Server;

namespace ElraZo.Tests
{
    // J16-J21: wallets, tokens, loyalty, gift codes, documents, profile of a logged-in member.
    public class BorselliniTests : AppTest
    {
        // Home, logged in, with the dialogs of start and login closed; then a drawer item (or a Home tile).
        string Apri(string comando, string user = "mario.rossi", string pw = "Mario2024")
        {
            Entra(user, pw);
            // Only the dump after this last command is returned, so callers see the opened section
            // and none of the screens passed during login.
            return Do(comando);
        }

        // a date the server holds (ISO or dd/MM/yyyy), as the it-IT device shows it
        static DateTime Data(System.Text.Json.Nodes.JsonNode n) => DateTime.Parse((string)n, new System.Globalization.CultureInfo("it-IT"));

        /// <summary>
        /// Parsing with it-IT and formatting as dd/MM/yyyy turns an ISO value and a dd/MM/yyyy
        /// value into the same text the device shows.
        /// </summary>
        static string Dmy(System.Text.Json.Nodes.JsonNode n) => Data(n).ToString("dd/MM/yyyy");

        [Fact]
        public void WalletsShowTheirBalanceButNotTheBookingsOne()
        {
            var s = Apri("menu nav_borsellini");
            // Two rows, named BAR and SOLARIUM, and no PRENOTAZIONI text anywhere show that the
            // bookings wallet is left out of the list, not shown empty.
            Assert.Contains("lista [RecyclerView] 2 rows", s);
            // The "\n    " joins the name and balance lines of one row, so each balance is checked
            // against its own wallet; amounts use the comma decimal separator.
            Assert.Contains("nome [TextView] \"BORSELLINO BAR\"\n    sede [TextView] \"Importo residuo: 17,50 €\"", s);
            Assert.Contains("nome [TextView] \"BORSELLINO SOLARIUM\"\n    sede [TextView] \"Importo residuo: 30,00 €\"", s);
            Assert.DoesNotContain("PRENOTAZIONI", s);
            Assert.Contains("== LegendaActivity", Do("menu info"));
        }

        [Fact]
        public void TokenServicesShowDatesAndCounts()
        {
            var s = Apri("menu nav_gettoni");
            // The first seeded token service supplies the expected period, so this check follows
            // the seed's dates.
            var g = ServerReplacement.Data["gettoni"][0];
            Assert.Contains("lista [RecyclerView] 2 rows", s);
            // The remaining count 7 is the total 10 minus the 3 used.
            Assert.Contains("nome [TextView] \"BENESSERE - SOLARIUM\"\n    descrizione [TextView] \"Dal: " + Dmy(g["DataInizio"]) + " Al: " + Dmy(g["DataFine"])
                + "\"\n    attivazione [TextView] \"Gettoni totali: 10\"\n    dal [TextView] \"Gettoni usati: 3\"\n    al [TextView] \"Gettoni rimanenti: 7\"", s);
            Assert.Contains("nome [TextView] \"BENESSERE - SAUNA\"", s);
        }

        [Fact]
        public void LoyaltyShowsPointsOverTheLastSubscription()
        {
            var s = Apri("menu nav_loyalty");
            // Subscription 7002 gives the period: its start is shown as is, and its end moved two
            // months later, so an end on the 15th shows as the 15th two months on.
            var a = ServerReplacement.Data["subs"].AsArray().First(x => (int)x["IDIscrizione"] == 7002);
            Assert.Contains("nome [TextView] \"Punti Fedeltà\"\n    txtPunti [TextView] \"Saldo punti: 10,2\"\n    dal [TextView] \"Dal: " + Dmy(a["DataInizioAbb"])
                + "\"\n    al [TextView] \"Al: " + Data(a["DataFineAbb"]).AddMonths(2).ToString("dd/MM/yyyy") + "\"", s);
        }

        [Fact]
        public void LoyaltyWithoutARecentSubscriptionShowsNoList()
        {
            // The screen is still checked by its title, so an empty list cannot come from a failed
            // navigation.
            var s = Apri("menu nav_loyalty", "luca.rossi", "Luca2024");
            Assert.Contains("== LoyaltyActivity", s);
            Assert.Contains("lista [RecyclerView] 0 rows", s);
        }

        [Fact]
        public void AGiftCodeIsUsedOnceThenRefused()
        {
            // The spinner starts on item 0; item 1 is selected before the code is typed.
            Assert.Contains("selected 0 \"INGRESSO GRATUITO\"", Apri("menu nav_regali"));
            Do("select regali_chosing 1");
            Do("type codiceEdittext ELRAZO-PROVA-02");
            // The first tap only asks for confirmation; the registration message comes after its
            // OK.
            Assert.Contains("dialog \"Regali\": \"Sei sicuro di voler utilizzare il codice regalo?\" [NO] [OK]", Do("tap utilizzaButton"));
            Assert.Contains("dialog \"Regali\": \"Codice regalo registrato correttamente: LEZIONE DI PROVA\"", Do("dialog OK"));
            // After confirming, the seeded record carries member 5001 and device "AND", which
            // shows the app's request reached the server with both.
            var codice = ServerReplacement.Data["giftCodes"].AsArray().First(c => (string)c["code"] == "ELRAZO-PROVA-02");
            Assert.Equal(5001, (int)codice["usedBy"]);
            Assert.Equal("AND", (string)codice["device"]);
            // Without retyping, a second tap and OK reuse the same code and now get the
            // already-used refusal.
            Do("dialog OK");
            Do("tap utilizzaButton");
            Assert.Contains("dialog \"Regali\": \"Codice regalo già utilizzato\"", Do("dialog OK"));
        }

        [Fact]
        public void AnEmptyGiftCodeAsksNothing()
        {
            Apri("menu nav_regali");
            // With no code typed, the tap opens no dialog at all, not even the confirmation.
            Do("tap utilizzaButton");
            Assert.Empty(Android.Device.Dialogs);
            // The int? cast lets records with no usedBy pass, while any record marked 5001 fails.
            Assert.All(ServerReplacement.Data["giftCodes"].AsArray(), c => Assert.NotEqual(5001, (int?)c["usedBy"]));
        }

        [Fact]
        public void ADocumentOpensItsLinkOutsideTheApp()
        {
            var s = Apri("menu nav_documenti");
            // This order makes row 1 the club rules document.
            Assert.Contains("[0]\n    tv_iscritto [TextView] \"Contratto OPEN 12 MESI\"\n  [1]\n    tv_iscritto [TextView] \"Regolamento del club\"", s);
            Do("tap lista 1");
            var link = BaseUrl + "/docs/5001/regolamento.html";
            // The link is built from the test server's BaseUrl and member 5001. Single also checks
            // that exactly one thing was opened outside the app, through a VIEW intent.
            Assert.Equal("android.intent.action.VIEW " + link, Android.Device.OpenedOutside.Single());
        }

        [Fact]
        public void TheProfileShowsTheMemberAndThePhoto()
        {
            // The profile opens from a Home tile, not a drawer item.
            var s = Apri("tap profilo");
            var u = ServerReplacement.Data["users"].AsArray().First(x => (int)x["IDUtente"] == 5001);
            Assert.Contains("Nome [TextView] \"Mario\"", s);
            Assert.Contains("Cognome [TextView] \"Rossi\"", s);
            // Member number and certificate date come from user 5001's record; the card number is
            // fixed text.
            Assert.Contains("Membro [TextView] \"" + u["IDSocio"] + "\"", s);
            Assert.Contains("NumeroTessera [TextView] \"000501\"", s);
            Assert.Contains("ScadenzaCertificato [TextView] \"" + Dmy(u["DataCertificato"]) + "\"", s);
            // The photo id is 5001 padded with zeros to eight digits.
            Assert.Contains("profiloUtente [ImageView] " + BaseUrl + "/website/services/immagini.aspx?id=00005001", s);
        }
    }
}
