// Replacement of the club's servers: bookings (TS reservation/* and waitinglist/*, site pages for packages, subscriptions, past bookings, logs).
using System.Text.Json.Nodes;

namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static JsonObject Lez(JsonObject d, int id) => Rows(d, "lessons").FirstOrDefault(l => N(l, "id") == id);
        // an occurrence by service + start (the waiting list and its position name it that way)
        static JsonObject LezAt(JsonObject d, int svc, string start) => D(start) is DateTime t ? Rows(d, "lessons").FirstOrDefault(l => N(l, "svc") == svc && T(S(l, "start")) == t) : null;
        static JsonObject Svc(JsonObject d, int id) => Rows(d, "services").FirstOrDefault(x => N(x, "ServiceID") == id);
        static List<JsonObject> Booked(JsonObject d, int lesson) => Rows(d, "bookings").Where(b => N(b, "lesson") == lesson).OrderBy(b => T(S(b, "created"))).ToList();
        static List<JsonObject> Waiting(JsonObject d, int lesson) => Rows(d, "waiting").Where(b => N(b, "lesson") == lesson).OrderBy(b => T(S(b, "created"))).ToList();
        static DateTime Start(JsonNode l) => T(S(l, "start"));
        static JsonObject SiteUser(Rq r, string key = "Id")
        {   // site pages name the user by id (and login, when sent)
            var u = User(r.D, r.I(key));
            return u != null && (r.Q("Username") == "" || string.Equals(r.Q("Username").Trim(), S(u, "WebLogin"), StringComparison.OrdinalIgnoreCase)) ? u : null;
        }

        // a lesson occurrence in both the TS (English) and the site (Italian) naming
        static JsonObject Corso(JsonObject d, JsonObject l, JsonObject u, int waitingList = 0)
        {
            int id = N(l, "id"), max = N(l, "max"), uid = N(u, "IDUtente");
            var sv = Svc(d, N(l, "svc"));
            var booked = Booked(d, id); var waiting = Waiting(d, id);
            DateTime st = Start(l), en = T(S(l, "end"));
            return new JsonObject
            {
                ["BookingID"] = N(l, "svc"), ["BookingLessonID"] = id, ["Date"] = Iso(st.Date), ["StartDate"] = Iso(st), ["EndDate"] = Iso(en),
                ["StartDateTime"] = Iso(st), ["EndDateTime"] = Iso(en), ["MaxBookings"] = max, ["BookNumber"] = booked.Count, ["WaitNumber"] = waiting.Count,
                ["AvailablePlaces"] = Math.Max(0, max - booked.Count), ["UserBooked"] = booked.Any(b => N(b, "user") == uid) ? 1 : 0,
                ["UserWaiting"] = waiting.Any(b => N(b, "user") == uid) ? 1 : 0, ["WaitingList"] = waitingList, ["Description"] = S(sv, "Description"),
                ["Note"] = S(l, "note"), ["CategoryDescription"] = S(Rows(d, "categories").FirstOrDefault(c => N(c, "CategoryID") == N(sv, "CategoryID")), "Description"),
                ["Price"] = M(sv, "Price"), ["IDPrenotazione"] = N(l, "svc"), ["IDPrenotazioneLezione"] = id, ["Data"] = Iso(st.Date),
                ["DataOraInizio"] = Iso(st), ["DataOraFine"] = Iso(en), ["Descrizione"] = S(sv, "Description"), ["NumeroIscritti"] = booked.Count, ["ListaAttesaPosizione"] = 0
            };
        }

        static bool Has(JsonNode list, int svc) => list is JsonArray a && a.Any(x => (int)x == svc);
        static bool Suspended(JsonObject d, int isc, DateTime day) => Rows(d, "suspensions").Any(x => N(x, "IDIscrizione") == isc && Dt(x, "DataInizio") <= day && day <= Dt(x, "DataFine"));
        static int Used(JsonObject d, JsonObject p, bool futureOnly) =>
            (futureOnly ? 0 : N(p, "UsatiPrima")) + Rows(d, "bookings").Count(b => N(b, "isc") == N(p, "IDIscrizione") && (!futureOnly || Start(Lez(d, N(b, "lesson"))) > DateTime.Now));

        // the subscription (unlimited for its services) or the package with credit left that lets the user take lesson l; 0 + the reason otherwise
        static int Titolo(JsonObject d, int user, JsonObject l, out string why)
        {
            int svc = N(l, "svc"); var day = Start(l).Date;
            why = "Non hai un abbonamento valido per prenotare questa lezione.";
            foreach (var a in Rows(d, "subs").Where(a => N(a, "IDUtente") == user && Has(a["svc"], svc) && Dt(a, "DataInizioAbb") <= day && day <= Dt(a, "DataFineAbb")))
                if (Suspended(d, N(a, "IDIscrizione"), day)) why = "Il tuo abbonamento è sospeso in questa data.";
                else return N(a, "IDIscrizione");
            foreach (var p in Rows(d, "packs").Where(p => N(p, "IDUtente") == user && Has(p["svc"], svc)))
                if (day < Dt(p, "DataInizioOmaggio") || day > Dt(p, "DataFineOmaggio")) why = "Stai prenotando oltre la data di scadenza del tuo abbonamento.";
                else if (Suspended(d, N(p, "IDIscrizione"), day)) why = "Il tuo abbonamento è sospeso in questa data.";
                else if (N(p, "OmaggiTotali") - Used(d, p, false) <= 0) why = "Hai terminato tutte le prenotazioni del tuo pacchetto.";
                else return N(p, "IDIscrizione");
            return 0;
        }

        static void Book(JsonObject d, int user, JsonObject l, int isc, string note)
        {
            d["bookings"].AsArray().Add(new JsonObject { ["id"] = NextId(d, "bookings", "id", 1), ["user"] = user, ["lesson"] = N(l, "id"), ["isc"] = isc, ["note"] = note, ["created"] = Iso(DateTime.Now) });
            foreach (var w in Waiting(d, N(l, "id")).Where(w => N(w, "user") == user)) d["waiting"].AsArray().Remove(w);
        }

        static void Log(JsonObject d, string type, Rq r, params string[] keys)
        {
            var o = new JsonObject { ["type"] = type, ["at"] = Iso(DateTime.Now) };
            foreach (var k in keys) o[k] = r.Q(k);
            d["log"].AsArray().Add(o);
        }

        static void MapPrenotazioni(Srv s)
        {
            // catalogue: usable without login (empty AuthToken)
            s.Get("/v1/reservation/categories", r => Auth(r, true) ?? Items(Rows(r.D, "categories").Select(c => Row(c, "CategoryID", "Description"))));
            s.Get("/v1/reservation/services", r => Auth(r, true) ?? Items(Rows(r.D, "services").Where(x => N(x, "CategoryID") == r.I("bookingCategoryID")).Select(x =>
            {
                var o = Row(x, "ServiceID", "Description", "Price", "Type");
                o["Category"] = S(Rows(r.D, "categories").FirstOrDefault(c => N(c, "CategoryID") == N(x, "CategoryID")), "Description");
                return o;
            })));

            // occurrences of a service (or of every service of the category when bookingID=0) in [startdate, startdate+daysinterval), time of day in [starttime, endtime]
            s.Get("/v1/reservation/slots", r =>
            {
                if (Auth(r, true) is object no) return no;
                var from = (D(r.Q("startdate")) ?? DateTime.Today).Date;
                var to = from.AddDays(r.I("daysinterval", 7));
                var t0 = (D(r.Q("starttime")) ?? DateTime.MinValue).TimeOfDay; var t1 = D(r.Q("endtime")) is DateTime e ? e.TimeOfDay : TimeSpan.FromDays(1);
                int svc = r.I("bookingID"), cat = r.I("bookingcategoryid");
                return Items(Rows(r.D, "lessons").Where(l => (svc != 0 ? N(l, "svc") == svc : N(Svc(r.D, N(l, "svc")), "CategoryID") == cat)
                        && Start(l) >= from && Start(l) < to && Start(l).TimeOfDay >= t0 && Start(l).TimeOfDay <= t1)
                    .OrderBy(Start).Select(l => Corso(r.D, l, r.U)));
            });

            s.Post("/v1/reservation/add", r =>
            {
                if (Auth(r) is object no) return no;
                var l = Lez(r.D, r.I("BookingLessonID"));
                if (l == null || (D(r.Q("StartDate")) is DateTime t && t != Start(l))) l = LezAt(r.D, r.I("BookingID"), r.Q("StartDate"));
                int uid = N(r.U, "IDUtente");
                if (l == null) return Ko("Lezione non trovata.");
                if (Start(l) <= DateTime.Now) return Ko("La lezione è già iniziata: non è più possibile prenotarla.");
                if (N(l, "max") <= 0) return Ko("Questa lezione non può essere prenotata.");
                var booked = Booked(r.D, N(l, "id"));
                if (booked.Any(b => N(b, "user") == uid)) return Ko("Sei già prenotato a questa lezione.");
                if (Rows(r.D, "waiting").Any(w => N(w, "user") == uid && N(w, "lesson") != N(l, "id") && Start(Lez(r.D, N(w, "lesson"))).Date == Start(l).Date))
                    return Ko("In questa giornata hai già una lezione in lista di attesa. Elimina la lezione in lista di attesa per prenotarti.");
                if (booked.Count >= N(l, "max")) return Ko("Posti esauriti: puoi inserirti in lista di attesa.");
                int isc = Titolo(r.D, uid, l, out var why);
                if (isc == 0) return Ko(why);
                Book(r.D, uid, l, isc, r.Q("Note"));
                return Ok(null, "Prenotazione effettuata con successo");
            });

            s.Post("/v1/reservation/cancel", r =>
            {
                if (Auth(r) is object no) return no;
                var l = Lez(r.D, r.I("BookingLessonID"));
                if (l == null || (D(r.Q("StartDate")) is DateTime t && t != Start(l))) l = LezAt(r.D, r.I("BookingID"), r.Q("StartDate"));
                var b = l == null ? null : Booked(r.D, N(l, "id")).FirstOrDefault(b => N(b, "user") == N(r.U, "IDUtente"));
                if (b == null) return Ko("Prenotazione non trovata.");
                if (Start(l) < DateTime.Now.AddHours(2)) return Ko("Non è possibile cancellare la prenotazione a meno di 2 ore dall'inizio della lezione.");
                if (Svc(r.D, N(l, "svc"))?["totem"]?.GetValue<bool>() == false) return Ko("Per cancellare questa prenotazione rivolgiti alla segreteria.");
                r.D["bookings"].AsArray().Remove(b);
                // the first of the waiting list who can take the lesson gets the place
                foreach (var w in Waiting(r.D, N(l, "id")))
                    if (Titolo(r.D, N(w, "user"), l, out _) is int isc && isc != 0) { Book(r.D, N(w, "user"), l, isc, S(w, "note")); break; }
                return Ok(null, "Prenotazione cancellata con successo");
            });

            s.Post("/v1/waitinglist/add", r =>
            {
                if (Auth(r) is object no) return no;
                var l = LezAt(r.D, r.I("BookingID"), r.Q("StartDate"));
                int uid = N(r.U, "IDUtente");
                if (l == null) return Ko("Lezione non trovata.");
                if (Start(l) <= DateTime.Now) return Ko("La lezione è già iniziata.");
                if (N(l, "max") <= 0) return Ko("Questa lezione non può essere prenotata.");
                if (Booked(r.D, N(l, "id")).Count < N(l, "max")) return Ko("Ci sono ancora posti disponibili: prenota la lezione.");
                if (Rows(r.D, "bookings").Any(b => N(b, "user") == uid && Start(Lez(r.D, N(b, "lesson"))).Date == Start(l).Date))
                    return Ko("Hai una lezione già prenotata in questa giornata. Per poterti aggiungere in lista d'attesa devi eliminare quella prenotazione.");
                if (Waiting(r.D, N(l, "id")).Any(w => N(w, "user") == uid)) return Ko("Sei già in lista di attesa per questa lezione.");
                if (Titolo(r.D, uid, l, out var why) == 0) return Ko(why);
                r.D["waiting"].AsArray().Add(new JsonObject { ["id"] = NextId(r.D, "waiting", "id", 1), ["user"] = uid, ["lesson"] = N(l, "id"), ["note"] = r.Q("Note"), ["created"] = Iso(DateTime.Now) });
                return Ok(null, "Sei stato aggiunto alla lista di attesa");
            });

            s.Post("/v1/waitinglist/cancel", r =>
            {
                if (Auth(r) is object no) return no;
                var l = LezAt(r.D, r.I("BookingID"), r.Q("StartDate"));
                var w = l == null ? null : Waiting(r.D, N(l, "id")).FirstOrDefault(w => N(w, "user") == N(r.U, "IDUtente"));
                if (w == null) return Ko("Non sei in lista di attesa per questa lezione.");
                r.D["waiting"].AsArray().Remove(w);
                return Ok(null, "Sei stato tolto dalla lista di attesa");
            });

            // future bookings (WaitingList 0) and waiting entries (WaitingList 1), newest first
            s.Get("/v1/reservation/myreservations", r =>
            {
                if (Auth(r) is object no) return no;
                int uid = N(r.U, "IDUtente");
                IEnumerable<(JsonObject l, int w)> mine(string name, int w) => Rows(r.D, name).Where(b => N(b, "user") == uid).Select(b => (Lez(r.D, N(b, "lesson")), w));
                return Items(mine("bookings", 0).Concat(mine("waiting", 1)).Where(x => Start(x.l) >= DateTime.Now).OrderByDescending(x => Start(x.l)).Select(x => Corso(r.D, x.l, r.U, x.w)));
            });

            // 1-based position in the waiting list of the occurrence (service + start), 0 if not waiting
            s.Api("ListaAttesaPosizione.aspx", r =>
            {
                var l = LezAt(r.D, r.I("IdPrenotazione"), r.Q("startDate"));
                return (l == null ? 0 : Waiting(r.D, N(l, "id")).FindIndex(w => N(w, "user") == r.I("IdUtente")) + 1).ToString();
            });

            s.Api("prenotazioni_old.aspx", r =>
            {
                var u = SiteUser(r);
                return Table(Rows(r.D, "bookings").Where(b => u != null && N(b, "user") == N(u, "IDUtente")).Select(b => Lez(r.D, N(b, "lesson")))
                    .Where(l => Start(l) < DateTime.Now).OrderByDescending(Start).Select(l => Corso(r.D, l, u)));
            });

            // lesson packages with live counters: Usati = before + every booking charged (past and future), Futuri = future bookings charged
            JsonObject Pack(JsonObject d, JsonObject p)
            {
                var o = Row(p, "IDUtente", "IDIscrizione", "Descrizione", "DataInizioOmaggio", "DataFineOmaggio", "OmaggiTotali");
                o["OmaggiUsati"] = Used(d, p, false); o["OmaggiFuturi"] = Used(d, p, true);
                return o;
            }
            s.Api("Servizi_acqu.aspx", r => Table(Rows(r.D, "packs").Where(p => N(p, "IDUtente") == N(SiteUser(r), "IDUtente")).Select(p => Pack(r.D, p))));
            s.Api("ServiziPrenotazioni.aspx", r => Table(Rows(r.D, "packs").Where(p => N(p, "IDUtente") == N(SiteUser(r), "IDUtente")
                && Dt(p, "DataFineOmaggio") >= DateTime.Today && N(p, "OmaggiTotali") > Used(r.D, p, false)).Select(p => Pack(r.D, p))));

            s.Api("IsPrenotazioneVisibileTotem.aspx", r => Svc(r.D, r.I("BookingID"))?["totem"]?.GetValue<bool>() == false ? "false" : "true");
            s.Api("IsPrenotazioneVisibileWeb.aspx", r => (Lez(r.D, r.I("BookingLessonID")) is JsonObject l ? N(l, "max") > 0 : Svc(r.D, r.I("BookingID")) != null) ? "true" : "false");

            // names ("COGNOME NOME") of the members booked into the occurrence, in booking order, joined by '\r'
            s.Api("iscritti.aspx", r =>
            {
                var l = Lez(r.D, r.I("Id"));
                if (l == null || (D(r.Q("Data")) is DateTime t && t != Start(l))) return Table(Array.Empty<JsonNode>());
                var names = Booked(r.D, N(l, "id")).Select(b => User(r.D, N(b, "user"))).Select(u => $"{S(u, "Cognome")} {S(u, "Nome")}".ToUpperInvariant()).ToList();
                return Table(names.Count == 0 ? Array.Empty<JsonNode>() : new[] { new JsonObject { ["nominativi"] = string.Join("\r", names) } });
            });

            // audit trail written by the app (answers ignored by the app)
            s.Api("log.aspx", r => { Log(r.D, "log", r, "Id", "Nome", "Descrizione", "Op", "IdOp"); return "OK"; });
            s.Api("ModificaLog.aspx", r => { Log(r.D, r.I("N") == 1 ? "prenotazione" : r.I("N") == 2 ? "cancellazione" : "azione", r, "Id", "N", "Op", "IdOp"); return "OK"; });
            s.Api("ModificaPrenotazione.aspx", r => { Log(r.D, "modifica", r, "Id"); return "OK"; });
            s.Api("ModificaAttesa.aspx", r => { Log(r.D, "attesa", r, "IdPrenotazione", "Nome", "IDUtente"); return "OK"; });
        }
    }
}
