// Replacement of the club's servers: home screen (section switches, app version, instalments and payment orders, app configuration).
using System.Text.Json.Nodes;

namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static void MapHome(Srv s)
        {
            // section on/off by code; unknown code → false
            s.Api("GetSezioneByCode.aspx", r => r.D["sections"][r.Q("codice").Trim().ToUpperInvariant()]?.GetValue<bool>() == true ? "true" : "false");
            s.Get("/backend/GetAppConfig", r => r.D["sections"].DeepClone());

            // the latest build known for the platform if newer than the app's, else 0
            s.Api("Versione.aspx", r => (N(r.D["versions"], r.Q("os").ToLowerInvariant()) is int v && v > r.I("build", int.MaxValue) ? v : 0).ToString());

            s.Api("RateAbbonamento.aspx", r => Table(Rows(r.D, "instalments").Where(x => N(x, "IDUtente") == r.I("Id")).OrderBy(x => Dt(x, "DataRata"))
                .Select(x => Row(x, "IDRata", "DescrizioneAbbonamento", "DataRata", "DataPagato", "Importo", "Stato", "Pagabile"))));

            // payment order for some unpaid instalments of the user (legacy checkout flow): its id, or -1
            s.Api("CreaOrdineRata.aspx", r =>
            {
                var u = UserByLogin(r.D, r.Q("Username"));
                var ids = r.Q("idRate").Split(',', ';', '|').Select(x => int.TryParse(x.Trim(), out var n) ? n : 0).ToList();
                var rate = Rows(r.D, "instalments").Where(x => ids.Contains(N(x, "IDRata")) && N(x, "IDUtente") == N(u, "IDUtente") && S(x, "DataPagato") == "").ToList();
                if (u == null || rate.Count == 0 || rate.Count != ids.Count) return "-1";
                int id = NextId(r.D, "orders", "id", 1);
                r.D["orders"].AsArray().Add(new JsonObject { ["id"] = id, ["user"] = N(u, "IDUtente"), ["rate"] = new JsonArray(ids.Select(i => (JsonNode)i).ToArray()) });
                return id.ToString();
            });
        }
    }
}
