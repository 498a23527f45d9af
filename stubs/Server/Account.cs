// Replacement of the club's servers: password reset, family members, staff pages (categories, services, client search), push registrations.
using System.Text.Json.Nodes;

namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static void Device(Rq r, string key, params (string k, string v)[] f)
        {
            var dev = Rows(r.D, "devices").FirstOrDefault(x => S(x, "key") == key);
            if (dev == null) r.D["devices"].AsArray().Add(dev = new JsonObject { ["key"] = key, ["badge"] = 0 });
            foreach (var (k, v) in f) dev[k] = v;
            dev["updated"] = Iso(DateTime.Now);
        }

        // finds the account by login, or by e-mail and/or mobile: one → a reset link is issued; several → the club is told; none → not found
        static JsonObject Reset(Rq r, string login, string mail, string sms)
        {
            login = login.Trim(); mail = mail.Trim(); sms = new string(sms.Where(char.IsDigit).ToArray());
            if (login == "" && mail == "" && sms == "") return Ko("Nessun campo inserito");
            var found = login != "" ? Rows(r.D, "users").Where(u => S(u, "WebLogin").Equals(login, StringComparison.OrdinalIgnoreCase)).ToList()
                : Rows(r.D, "users").Where(u => (mail == "" || mail.Equals(S(u, "Email"), StringComparison.OrdinalIgnoreCase)) && (sms == "" || sms == S(u, "Sms"))).ToList();
            if (found.Count == 0) return Ko(login != "" ? "Nome utente non trovato." : sms != "" ? "Sms non trovato." : "Email non trovata.");
            var req = new JsonObject { ["at"] = Iso(DateTime.Now), ["webLogin"] = login, ["eMail"] = mail, ["sms"] = sms };
            r.D["resets"].AsArray().Add(req);
            if (found.Count > 1) { req["users"] = new JsonArray(found.Select(u => (JsonNode)N(u, "IDUtente")).ToArray()); return Ko("La tua richiesta è stata inviata al centro che provvederà a contattarti a breve."); }
            req["user"] = N(found[0], "IDUtente"); req["token"] = Guid.NewGuid().ToString("N");
            // No e-mail is sent here. The reset link is only stored on the request in resets, and
            // /webafit/reset later finds that request by its token.
            req["link"] = $"{r.Base}/webafit/reset?t={req["token"]}";   // the link the e-mail would carry
            return Ok(null, "Ti abbiamo inviato un'e-mail con il link per reimpostare la password.");
        }

        static void MapAccount(Srv s)
        {
            s.Get("/v1/WebUser/ResetPassword", r => Auth(r, true) ?? Reset(r, r.Q("webLogin"), r.Q("eMail"), r.Q("sms")));

            // the family of the head `Id` (the head is shown apart by the app)
            s.Api("MembriFamiglia.aspx", r => Table(Rows(r.D, "users").Where(u => N(u, "IDCapoFamiglia") == r.I("Id") && N(u, "IDUtente") != r.I("Id")).Select(UtenteRow)));

            // categories and services that have lessons (staff: enrolled lists)
            s.Api("PrenotazioniCategorieAttive.aspx", r => Table(Rows(r.D, "categories").Where(c => Rows(r.D, "services").Any(x => N(x, "CategoryID") == N(c, "CategoryID")))
                .Select(c => new JsonObject { ["IDCategoriaPrenotazione"] = N(c, "CategoryID"), ["Descrizione"] = S(c, "Description") })));
            s.Api("PrenotazioniAttiveByCategoria.aspx", r => Table(Rows(r.D, "services").Where(x => N(x, "CategoryID") == r.I("id") && Rows(r.D, "lessons").Any(l => N(l, "svc") == N(x, "ServiceID")))
                .Select(x => new JsonObject { ["IDPrenotazione"] = N(x, "ServiceID"), ["Descrizione"] = S(x, "Description") })));

            // members by name, surname or login (substring, case-insensitive)
            s.Api("SearchUtenti.aspx", r =>
            {
                var t = r.Q("text").Trim();
                return Table(t == "" ? Array.Empty<JsonNode>() : Rows(r.D, "users").Where(u => new[] { $"{S(u, "Nome")} {S(u, "Cognome")}", $"{S(u, "Cognome")} {S(u, "Nome")}", S(u, "WebLogin") }
                    .Any(x => x.Contains(t, StringComparison.OrdinalIgnoreCase))).OrderBy(u => S(u, "Cognome")).Select(UtenteRow));
            });

            // device registrations for push notifications (keyed by the device token)
            s.Api("UpdatePushUtenti.aspx", r =>
            {
                Device(r, r.Q("token") != "" ? r.Q("token") : "user:" + r.I("idUtente"), ("token", r.Q("token")), ("user", r.Q("idUtente")), ("name", r.Q("username")), ("osName", r.Q("osName")), ("osVersion", r.Q("osVersion")));
                return "OK";
            });
            s.Api("RegisterToPushNotifications.aspx", r =>
            {
                Device(r, r.Q("token"), ("token", r.Q("token")), ("os", r.Q("os")), ("osType", r.Q("osType")), ("osName", r.Q("osName")), ("username", r.Q("username")), ("osVersion", r.Q("osVersion")), ("uid", r.Q("uid")));
                return "OK";
            });
            s.Api("UpdateUtentiPushBadge.aspx", r =>
            {
                if (Rows(r.D, "devices").FirstOrDefault(x => S(x, "key") == r.Q("token")) is JsonObject dev) dev["badge"] = 0;
                return "OK";
            });
        }
    }
}
