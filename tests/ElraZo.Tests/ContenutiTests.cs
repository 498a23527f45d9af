using System.Globalization;
using System.Text.Json.Nodes;
using ElraZo.Server;

namespace ElraZo.Tests
{
    // Club content: CMS sections, notifications, timetable, aquafitness, reception, contacts, gallery, camera.
    public class ContenutiTests : AppTest
    {
        static JsonNode Dati => ServerReplacement.Data;

        [Fact]
        public void OgniSezioneElencaISuoiArticoliEIlDettaglioMostraTitoloETesto()
        {
            Avvia();
            Assert.Contains("== NewsActivity \"News\"", Do("tap nav_contatti"));
            string s = Do("tap lista 0");
            Assert.Contains("== NewsActivityDetail \"Nuovo corso di Yoga\"", s);
            Assert.Contains("Da questa settimana il corso di Yoga raddoppia.", s);
            Do("back");
            Do("back");
            // Each drawer item is paired with its CMS category. The list must hold exactly that
            // category's articles.
            foreach (var (voce, cat) in new[] { ("nav_promozioni", "92"), ("nav_istruttori", "96"), ("nav_orari_corsi", "97"), ("nav_convenzioni", "94"), ("nav_faq", "95"), ("nav_regolamenti", "93") })
            {
                s = Do("menu " + voce);
                var articoli = Dati["news"].AsArray().Where(n => (string)n["cat"] == cat).ToList();
                Assert.Contains("lista [RecyclerView] " + articoli.Count + " rows", s);
                articoli.ForEach(n => Assert.Contains("nomeTextView [TextView] \"" + n["title"] + "\"", s));
                Do("back");
            }
            // A section switched off on the server is refused when it is opened.
            Dati["sections"]["FAQ"] = false;
            Assert.Contains("dialog \"Presto disponibile\": \"Sezione momentaneamente non disponibile.\"", Do("menu nav_faq"));
        }

        [Fact]
        public void NotificaEliminataRestaNascostaDopoLaRiapertura()
        {
            Avvia();
            string s = Do("menu nav_notifiche");
            Assert.Contains("lista [RecyclerView] 3 rows", s);
            Assert.Contains("Rata in scadenza\\nRicordati di pagare", s);
            // Taps the delete control of row 1, not the row itself.
            Assert.Contains("Vuoi eliminare questa notifica dalla lista ?", Do("tap lista 1 deleteNotification"));
            Assert.DoesNotContain("Rata in scadenza", Do("dialog Si"));
            Do("back");
            s = Do("menu nav_notifiche");
            Assert.Contains("lista [RecyclerView] 2 rows", s);
            Assert.DoesNotContain("Rata in scadenza", s);
            // Deleted ids are kept in this preference, which hides the notification after
            // reopening even though the server still sends it.
            Assert.Contains("\"IDNotifica\":78", Android.Device.Preferences["Notifiche_Eliminate"]);
        }

        [Fact]
        public void LeNewsTornandoDalleNotificheSiAggiornanoComeNews()
        {
            Avvia();
            Do("tap nav_contatti");
            Do("start NotificheActivity");
            Do("back");
            Dati["news"].AsArray().RemoveAt(0);
            // After returning from the notifications, reload must refresh the news. The removed
            // first article leaves one row.
            string s = Do("menu reload");
            Assert.Contains("lista [RecyclerView] 1 rows", s);
            Assert.Contains("Chiusura per festività", s);
        }

        [Fact]
        public void OrarioDellaSettimanaEPerIlPersonaleGliIscritti()
        {
            // Next Sunday, always in the future: on a Sunday (0) it is 7 days on, on a Monday (1)
            // 6 days on.
            var domenica = DateTime.Today.AddDays(7 - (int)DateTime.Today.DayOfWeek);
            var lezione = Dati["lessons"].AsArray().First(l => (int)l["svc"] == 14 && DateTime.Parse((string)l["start"]).Date == domenica);
            // A booking by user 5002 is added before launch, so it appears in the staff attendee
            // list.
            Dati["bookings"].AsArray().Add(new JsonObject { ["id"] = 99, ["user"] = 5002, ["lesson"] = (int)lezione["id"], ["created"] = DateTime.Now.ToString("s") });
            Avvia();
            Assert.Contains("txtdata [TextView] \"" + domenica.ToString("D", new CultureInfo("it-IT")) + "\"", Do("menu nav_orari"));
            string s = Do("select spinnerServizio 2");
            Assert.Contains("listView [RecyclerView] 7 rows", s);
            Assert.DoesNotContain("txtnome [TextView] \"PILATES\"", s);
            // A logged-out tap opens the timetable detail. Staff get the attendees instead.
            Assert.Contains("== OrariActivity", Do("tap listView 0"));
            Do("back");
            Accedi("giulia.neri", "Giulia2024");
            Do("dialog Ok");
            Do("menu nav_orari");
            Do("select spinnerServizio 2");
            s = Do("tap listView 0");
            Assert.Contains("== DettaglioIscrittiActivity", s);
            Assert.Contains("\"ROSSI ANNA\"", s);
        }

        [Fact]
        public void ProgrammaAcquafitnessDalServer()
        {
            Avvia();
            Do("tap nav_orari_corsi");
            string s = Do("tap Programma");
            // The programme lists only lessons of services from 20 up that start after now.
            int n = Dati["lessons"].AsArray().Count(l => (int)l["svc"] >= 20 && DateTime.Parse((string)l["start"]) > DateTime.Now);
            Assert.Contains("== ProgrammaAcquafitnessActivity", s);
            Assert.Contains("lista [RecyclerView] " + n + " rows", s);
            Assert.Contains("txtnome [TextView] \"ACQUAGYM\"", s);
        }

        [Fact]
        public void OrariReceptionDalServer()
        {
            // The change is made before launch, so the first fetch already returns it.
            Dati["reception"]["Domenica"] = "09:00-13:00";
            Avvia();
            string s = Do("menu nav_reception");
            Assert.Contains("ologo3 [TextView] \"08:30-12:30\\n15:00-20:30\"", s);
            Assert.Contains("ologo7 [TextView] \"09:00-13:00\"", s);
        }

        [Fact]
        public void ContattiMostraIRecapitiEChiama()
        {
            Avvia();
            Do("tap nav_altro");
            string s = Do("tap contatti");
            Assert.Contains("telefono [TextView] \"+39 02 1234 5678\"", s);
            Assert.Contains("email [TextView] \"info@fitness-club.example\"", s);
            Do("tap telefono");
            // The number is dialled without spaces: "+39 02 1234 5678" gives "+390212345678".
            Assert.Contains("tel:+390212345678", Android.Device.OpenedOutside.Single());
        }

        [Fact]
        public void GalleriaMostraLeFotoEIlDettaglio()
        {
            Avvia();
            Assert.Contains("gallery [RecyclerView] 8 rows", Do("tap nav_gallery"));
            Assert.Contains("detail_image [ImageView] @drawable/gallery_3", Do("tap gallery 2"));
            Assert.DoesNotContain("detail_image", Do("tap backimg"));
        }

        [Fact]
        public async Task TelecameraMostraLeIstantanee()
        {
            // The snapshot is fetched first, so its size can be compared with the bitmap shown.
            int dim = (await new HttpClient().GetByteArrayAsync(Config.VIDEO_URL)).Length;
            Avvia();
            Do("start VideoActivity");
            // The wait gives the screen time to load the snapshot.
            Assert.Contains("image [ImageView] bitmap " + dim + " bytes", Do("wait 1000"));
        }
    }
}
