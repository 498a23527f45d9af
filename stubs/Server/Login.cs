// Replacement of the club's servers: app token, login (security/authenticate), user/me, Utente.aspx digest check, GDPR password check.
using System.Text.Json.Nodes;

namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static readonly string[] UtenteKeys = { "IDUtente", "Nome", "Cognome", "WebLogin", "PWUltimaModifica", "DataCertificato", "IDCategoriaUtente",
            "IDOperatore", "IDCapoFamiglia", "RelazioneFamiglia", "Sesso", "ScadenzaIscrizione", "NumTessera", "IDSocio" };
        static JsonObject UtenteRow(JsonNode u) => Row(u, UtenteKeys);

        static void MapLogin(Srv s)
        {
            s.Get("/token/{guid}", r => string.Equals(r.C.Request.RouteValues["guid"]?.ToString(), S(r.D["app"], "guid"), StringComparison.OrdinalIgnoreCase)
                ? Ok(S(r.D["app"], "token")) : Ko("App non registrata"));

            s.Get("/v1/security/authenticate", r =>
            {
                if (Auth(r, true) is object no) return no;
                var u = UserByLogin(r.D, r.Q("login"));
                return u != null && S(u, "Password") == r.Q("password") ? Ok(NewToken(r, u)) : Ko("Credenziali non valide");
            });

            s.Get("/v1/user/me", r => Auth(r) ?? Ok(new JsonObject
            {
                ["UserID"] = N(r.U, "UserID"), ["FirstName"] = S(r.U, "Nome"), ["LastName"] = S(r.U, "Cognome"),
                ["BirthDate"] = S(r.U, "BirthDate"), ["Gender"] = S(r.U, "Sesso"), ["Email"] = S(r.U, "Email")
            }));

            // digest = md5(md5("<TS UserID>_<lower-case username>")) (Service.PrendiInformazioniUtente); LoginCliente hashes the username as typed
            s.Api("Utente.aspx", r =>
            {
                var name = r.Q("username");
                var u = UserByLogin(r.D, name);
                bool ok = u != null && (r.Q("digest").Equals(Md5(Md5($"{N(u, "UserID")}_{name.ToLowerInvariant()}")), StringComparison.OrdinalIgnoreCase)
                                     || r.Q("digest").Equals(Md5(Md5($"{N(u, "UserID")}_{name}")), StringComparison.OrdinalIgnoreCase));
                return Table(ok ? new[] { UtenteRow(u) } : Array.Empty<JsonNode>());
            });

            // true when the password was changed after the GDPR cut-off (PWUltimaModifica set)
            s.Api("checkpwultimamodifica.aspx", r => S(UserByLogin(r.D, r.Q("username")), "PWUltimaModifica") is string p && p != "" ? "true" : "false");
        }
    }
}
