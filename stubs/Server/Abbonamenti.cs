// Replacement of the club's servers: subscriptions and suspensions (abbonamento, Sospensioni, GiorniSospensione, CalcolaData, SospendiAbbonamento, holidays).
using System.Text.Json.Nodes;

namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static JsonObject Sub(JsonObject d, int isc) => Rows(d, "subs").FirstOrDefault(a => N(a, "IDIscrizione") == isc);
        static JsonObject AbbRow(JsonObject a) => Row(a, "IDUtente", "IDIscrizione", "NomeAbbonamento", "Descrizione", "DescrizioneLunga", "DataInizioAbb", "DataFineAbb", "DataInizioAbbSosp", "DataFineAbbSosp");
        static IEnumerable<JsonObject> SubsOf(JsonObject d, JsonObject u) => Rows(d, "subs").Where(a => u != null && N(a, "IDUtente") == N(u, "IDUtente")).OrderBy(a => Dt(a, "DataInizioAbb"));
        static int Festivi(JsonObject d, DateTime a, DateTime b)
        {
            var set = d["holidays"].AsArray().Select(x => x.ToString()).ToHashSet();
            int n = 0;
            for (var x = a.Date; x <= b.Date; x = x.AddDays(1)) if (set.Contains(x.ToString("dd/MM", Inv))) n++;
            return n;
        }
        // suspension days still available: allowance minus the days of the suspensions already made
        static int Residui(JsonObject d, JsonObject a) => N(a, "GGSosp") - Rows(d, "suspensions").Where(x => N(x, "IDIscrizione") == N(a, "IDIscrizione"))
            .Sum(x => (int)(Dt(x, "DataFine") - Dt(x, "DataInizio")).TotalDays + 1);

        // checks a suspension of `giorni` days from `start`; null + computed dates, or the error text (longer than 5 characters, as the app expects)
        static string Verifica(JsonObject d, JsonObject a, DateTime? start, int giorni, out DateTime end, out int netti)
        {
            end = DateTime.MinValue; netti = 0;
            if (a == null) return "Abbonamento non trovato";
            if (start is not DateTime st) return "Data di inizio sospensione non valida";
            if (giorni <= 0 || giorni % 15 != 0) return "La sospensione deve essere di 15 giorni o di un multiplo di 15 giorni";
            if (st.Date < DateTime.Today) return "La sospensione non può iniziare prima di oggi";
            if (st < Dt(a, "DataInizioAbb") || st > Dt(a, "DataFineAbb")) return "La sospensione può essere effettuata solo nei giorni compresi nell'abbonamento";
            if (giorni > Residui(d, a)) return $"Non hai abbastanza giorni di sospensione: ne restano {Math.Max(0, Residui(d, a))}";
            var en = end = st.AddDays(giorni - 1);
            if (Rows(d, "suspensions").Any(x => N(x, "IDIscrizione") == N(a, "IDIscrizione") && Dt(x, "DataInizio") <= en && st <= Dt(x, "DataFine")))
                return "Il periodo scelto si sovrappone a una sospensione già presente";
            if (Rows(d, "bookings").Any(b => N(b, "isc") == N(a, "IDIscrizione") && Start(Lez(d, N(b, "lesson"))) is DateTime t && t >= st && t < en.AddDays(1)))
                return "Prima di sospendere l'abbonamento è necessario eliminare le prenotazioni presenti nel periodo di sospensione";
            netti = giorni - Festivi(d, st, en);   // closure days fall within the suspension but are not given back
            return null;
        }

        static void MapAbbonamenti(Srv s)
        {
            s.Api("abbonamento.aspx", r => Table(SubsOf(r.D, SiteUser(r)).Where(a => Dt(a, "DataFineAbb") >= DateTime.Today).Select(AbbRow)));
            // active now or ended within the last 60 days, oldest first
            s.Api("GetAbbonamenti60GG.aspx", r => Table(SubsOf(r.D, SiteUser(r))
                .Where(a => Dt(a, "DataFineAbb") >= DateTime.Today.AddDays(-60) && Dt(a, "DataInizioAbb") <= DateTime.Today).Select(AbbRow)));

            s.Api("Sospensioni.aspx", r => Table(Rows(r.D, "suspensions").Select(x => (x, a: Sub(r.D, N(x, "IDIscrizione")))).Where(p => N(p.a, "IDUtente") == r.I("id"))
                .OrderByDescending(p => Dt(p.x, "DataInizio")).Select(p =>
                {
                    var o = Row(p.x, "IDAbbonamentoSospensioni", "IDIscrizione", "Causale", "DataInizio", "DataFine", "GGNetti", "DataInizioAbb", "DataFineAbb", "DataFineOrigineAbb");
                    o["Descrizione"] = S(p.a, "Descrizione"); o["DescrizioneLunga"] = S(p.a, "DescrizioneLunga");
                    return o;
                })));

            s.Api("GiorniSospensione.aspx", r => Table(new[] { new JsonObject { ["GGMaxSospensione"] = Sub(r.D, r.I("Id")) is JsonObject a ? Math.Max(0, Residui(r.D, a)) : 0 } }));

            s.Api("GetGiorniFestivi.aspx", r => (D(r.Q("DataInizio")) is DateTime a && D(r.Q("DataFine")) is DateTime b ? Festivi(r.D, a, b) : 0).ToString());

            s.Api("CalcolaData.aspx", r =>
            {
                var a = Sub(r.D, r.I("idIscrizione"));
                var st = D(r.Q("dataInizio"));
                int giorni = r.I("giorni");
                var err = Verifica(r.D, a, st, giorni, out var end, out var netti);
                return Table(new[] { err != null ? new JsonObject { ["NrErrore"] = err } : new JsonObject
                {
                    ["DataInizioSospensione"] = Dmy(st.Value), ["DataFineSospensione"] = Dmy(end), ["NuovaDataInizioAbb"] = Dmy(end.AddDays(1)),
                    ["NuovaDataFineAbb"] = Dmy(Dt(a, "DataFineAbb").AddDays(netti)), ["GiorniNettiDaAccodare"] = netti.ToString(), ["NrErrore"] = "0",
                    ["GiorniResiduiSospensione"] = (Residui(r.D, a) - giorni).ToString()
                } });
            });

            // stores the suspension, pushes the subscription (and its lesson package) end by the net days, resets loyalty points outside 1/12-31/12 and 15/06-31/07
            s.Api("SospendiAbbonamento.aspx", r =>
            {
                var a = Sub(r.D, r.I("idIscrizione"));
                var st = D(r.Q("dataInizio"));
                int giorni = D(r.Q("dataFine")) is DateTime f && st != null ? (int)(f - st.Value).TotalDays + 1 : 0;
                var err = Verifica(r.D, a, st, giorni, out var end, out var netti) ?? (N(a, "IDUtente") != r.I("idUtente") ? "utente" : r.Q("giorni") != "" && r.I("giorni", -1) != netti ? "giorni" : null);
                if (err != null) return Table(new[] { new JsonObject { ["Esito"] = "NO", ["Messaggio"] = err } });
                var oldEnd = Dt(a, "DataFineAbb");
                a["DataFineAbb"] = Dmy(oldEnd.AddDays(netti)); a["DataInizioAbbSosp"] = Dmy(st.Value); a["DataFineAbbSosp"] = Dmy(end);
                foreach (var p in Rows(r.D, "packs").Where(p => N(p, "IDIscrizione") == N(a, "IDIscrizione"))) p["DataFineOmaggio"] = Dmy(Dt(p, "DataFineOmaggio").AddDays(netti));
                r.D["suspensions"].AsArray().Add(new JsonObject
                {
                    ["IDAbbonamentoSospensioni"] = NextId(r.D, "suspensions", "IDAbbonamentoSospensioni", 9001), ["IDIscrizione"] = N(a, "IDIscrizione"),
                    ["Causale"] = r.Q("causa").Trim() == "" ? null : r.Q("causa"), ["DataInizio"] = Dmy(st.Value), ["DataFine"] = Dmy(end), ["GGNetti"] = netti,
                    ["DataInizioAbb"] = S(a, "DataInizioAbb"), ["DataFineAbb"] = S(a, "DataFineAbb"), ["DataFineOrigineAbb"] = Dmy(oldEnd), ["Creata"] = Iso(DateTime.Now)
                });
                var md = st.Value.Month * 100 + st.Value.Day;
                if (!(md >= 1201 || (md >= 615 && md <= 731)))
                    foreach (var p in Rows(r.D, "points").Where(p => N(p, "IDUtente") == N(a, "IDUtente"))) p["PointBalance"] = 0;
                return Table(new[] { new JsonObject { ["Esito"] = "SI" } });
            });
        }
    }
}
