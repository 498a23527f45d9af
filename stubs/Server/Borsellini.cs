// Replacement of the club's servers: wallets, token services, loyalty points, gifts and gift codes, documents, profile photo.
using System.Text.Json.Nodes;

namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static void MapBorsellini(Srv s)
        {
            s.Api("borsellini.aspx", r => Table(Rows(r.D, "wallets").Where(w => N(w, "IDUtente") == N(SiteUser(r), "IDUtente")).Select(w => Row(w, "Descrizione", "Importo", "ImportoOmaggio"))));

            s.Api("GetGettoni.aspx", r => new JsonArray(Rows(r.D, "gettoni").Where(g => N(g, "IDUtente") == r.I("Id")).Select(g => (JsonNode)g.DeepClone()).ToArray()));

            // the contests the user takes part in, with the user's balance
            s.Get("/v1/loyalty/contest", r => Auth(r) ?? Items(Rows(r.D, "points").Where(p => N(p, "IDUtente") == N(r.U, "IDUtente")).Select(p =>
            {
                var o = Row(Rows(r.D, "contests").First(c => N(c, "ContestID") == N(p, "ContestID")), "ContestID", "Description", "StartDate", "EndDate", "PrizeExpireDate");
                o["PointBalance"] = M(p, "PointBalance"); o["UserPointsID"] = N(p, "UserPointsID");
                return o;
            })));

            s.Api("GetOmaggi.aspx", r => new JsonArray(r.D["giftTypes"].AsArray().Select(t => (JsonNode)new JsonObject { ["tipo_regalo"] = t.ToString() }).ToArray()));

            // redeems a gift code once; plain-text answer shown as is by the app
            s.Api("SetRegalo.aspx", r =>
            {
                var g = Rows(r.D, "giftCodes").FirstOrDefault(g => string.Equals(S(g, "code"), r.Q("codice_regalo").Trim(), StringComparison.OrdinalIgnoreCase));
                if (g == null) return "Codice regalo non valido";
                if (!string.Equals(S(g, "type"), r.Q("nome_regalo").Trim(), StringComparison.OrdinalIgnoreCase)) return "Il codice inserito non corrisponde al regalo scelto";
                if (g["usedBy"] != null) return "Codice regalo già utilizzato";
                if (User(r.D, r.I("id_utente")) == null) return "Utente non riconosciuto";
                g["usedBy"] = r.I("id_utente"); g["usedAt"] = Iso(DateTime.Now); g["device"] = r.Q("device"); g["token"] = r.Q("token");
                return $"Codice regalo registrato correttamente: {S(g, "type")}";
            });

            s.Api("GetDocumenti.aspx", r => new JsonArray(Rows(r.D, "documents").Where(x => N(x, "IDUtente") == r.I("id"))
                .Select(x => (JsonNode)new JsonObject { ["Nome"] = S(x, "Nome"), ["Link"] = $"{r.Base}/docs/{N(x, "IDUtente")}/{S(x, "File")}" }).ToArray()));
            // The file name only picks the document record. The answer is an HTML page built from
            // its Nome and Testo fields, not the content of a stored file.
            s.Get("/docs/{user:int}/{file}", r => Rows(r.D, "documents").FirstOrDefault(x => N(x, "IDUtente").ToString() == r.C.Request.RouteValues["user"]?.ToString()
                && S(x, "File") == r.C.Request.RouteValues["file"]?.ToString()) is JsonObject x ? Html($"<h1>{E(S(x, "Nome"))}</h1><p>{E(S(x, "Testo"))}</p>", E(S(x, "Nome"))) : Results.NotFound());

            // profile photo (immagini.aspx?id=00005001): the placeholder image for a known member
            s.Api("immagini.aspx", r => User(r.D, r.I("id")) != null ? Image() : Results.NotFound());
        }
    }
}
