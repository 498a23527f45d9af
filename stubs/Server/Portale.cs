// Replacement of the club's servers: web portal pages the app opens in WebViews (WebAFit login, password change, subscriptions and instalment payment, store), legacy portal links, staff attendance page.
using System.Text.Json.Nodes;

namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static JsonObject WebUser(Rq r) => r.C.Request.Cookies["webafit"] is string t && r.D["tokens"][t] != null ? User(r.D, N(r.D["tokens"], t)) : null;

        // the WebAFit layout: nav link href="/webafit/subscriptions", #user-overlay, #user-panel with the username/password inputs and submit button that
        // Config.LOGIN_*_WEBAFIT_JAVASCRIPT look for; the form logs in by fetch (no page change), as the Angular portal does
        static IResult Page(JsonObject u, string main) => Html($@"<style>#user-panel{{display:none}}#user-panel.open{{display:block}}</style>
<nav><a href=""/webafit/"">Home</a> | <a href=""/webafit/subscriptions"">Abbonamenti</a> | <a href=""/webafit/store/2"">Negozio</a>{(u != null ? " | <a href=\"/webafit/logout\">Esci</a>" : "")}</nav>
<div id=""user-overlay""></div>
<div id=""user-panel"" class=""{(u != null ? "logged" : "")}""><form id=""login""><input formcontrolname=""username"" name=""username"" placeholder=""Nome utente"">
<input formcontrolname=""password"" name=""password"" type=""password"" placeholder=""Password""><button type=""submit"">Accedi</button><span id=""msg""></span></form></div>
<main id=""main"">{main}</main>
<script>document.getElementById('login').onsubmit=async function(e){{e.preventDefault();
var res=await fetch('/webafit/login',{{method:'POST',body:new URLSearchParams(new FormData(e.target))}});
if(res.ok){{if(location.pathname=='/webafit/')document.getElementById('main').innerHTML=await res.text();document.getElementById('user-panel').classList.add('logged');}}
else document.getElementById('msg').textContent='Credenziali non valide';}};</script>", "WebAFit");

        static string Welcome(JsonObject u) => u == null ? "<p>Accedi per vedere il tuo profilo.</p>" :
            $@"<h2>Ciao {E(S(u, "Nome"))} {E(S(u, "Cognome"))}</h2>{(S(u, "PWUltimaModifica") == null ? "<p>Per continuare a usare l'app devi reimpostare la password.</p>" : "")}
<form method=""post"" action=""/webafit/password""><input name=""nuova"" formcontrolname=""newPassword"" type=""password"" placeholder=""Nuova password"">
<input name=""conferma"" formcontrolname=""confirmPassword"" type=""password"" placeholder=""Conferma password""><button>Cambia password</button></form>
<p><a href=""/webafit/subscriptions"">I tuoi abbonamenti e le rate</a></p>";

        static string SetPassword(JsonObject u, string nuova, string conferma)
        {
            if (nuova.Length < 6) return "La password deve avere almeno 6 caratteri";
            if (nuova != conferma) return "Le due password non coincidono";
            if (nuova == S(u, "Password")) return "La nuova password deve essere diversa dalla precedente";
            u["Password"] = nuova; u["PWUltimaModifica"] = Dmy(DateTime.Today);
            return null;
        }

        static void MapPortale(Srv s)
        {
            s.Get("/webafit/", r => Page(WebUser(r), Welcome(WebUser(r))));
            s.Post("/webafit/login", r =>
            {
                var u = UserByLogin(r.D, r.Q("username"));
                if (u == null || S(u, "Password") != r.Q("password")) return Results.Text("Credenziali non valide", statusCode: 401);
                r.C.Response.Cookies.Append("webafit", NewToken(r, u), new CookieOptions { Path = "/", HttpOnly = true });
                return Results.Text(Welcome(u), "text/html; charset=utf-8");
            });
            s.Get("/webafit/logout", r =>
            {
                if (r.C.Request.Cookies["webafit"] is string t) r.D["tokens"].AsObject().Remove(t);
                r.C.Response.Cookies.Delete("webafit");
                return Results.Redirect("/webafit/");
            });
            s.Post("/webafit/password", r => WebUser(r) is JsonObject u
                ? Page(u, $"<p>{E(SetPassword(u, r.Q("nuova"), r.Q("conferma")) ?? "Password modificata: ora puoi accedere all'app con la nuova password.")}</p><p><a href=\"/webafit/\">Torna al profilo</a></p>")
                : Results.Redirect("/webafit/"));

            // subscriptions and instalments; a visitor with no session goes to the login page
            s.Get("/webafit/subscriptions", r =>
            {
                if (WebUser(r) is not JsonObject u) return Results.Redirect("/webafit/");
                var subs = string.Concat(SubsOf(r.D, u).Where(a => Dt(a, "DataFineAbb") >= DateTime.Today).Select(a => $"<li>{E(S(a, "NomeAbbonamento"))}: dal {S(a, "DataInizioAbb")} al {S(a, "DataFineAbb")}</li>"));
                var rate = string.Concat(Rows(r.D, "instalments").Where(x => N(x, "IDUtente") == N(u, "IDUtente")).OrderBy(x => Dt(x, "DataRata")).Select(x =>
                    $"<tr><td>{E(S(x, "DescrizioneAbbonamento"))}</td><td>{S(x, "DataRata")}</td><td>{M(x, "Importo"):0.00} €</td><td>" +
                    (S(x, "DataPagato") != "" ? $"pagata il {S(x, "DataPagato")}" : x["Pagabile"]?.GetValue<bool>() == true
                        ? $"<form method=\"post\" action=\"/webafit/pay\"><input type=\"hidden\" name=\"rata\" value=\"{N(x, "IDRata")}\"><button>Paga</button></form>" : "da pagare in segreteria") + "</td></tr>"));
                return Page(u, $"<h2>Abbonamenti</h2><ul>{subs}</ul><h2>Rate</h2><table>{rate}</table>");
            });
            s.Post("/webafit/pay", r =>
            {
                if (WebUser(r) is not JsonObject u) return Results.Redirect("/webafit/");
                if (Rows(r.D, "instalments").FirstOrDefault(x => N(x, "IDRata") == r.I("rata") && N(x, "IDUtente") == N(u, "IDUtente") && S(x, "DataPagato") == "" && x["Pagabile"]?.GetValue<bool>() == true) is JsonObject x)
                { x["DataPagato"] = Dmy(DateTime.Today); x["Stato"] = 1; x["Pagabile"] = false; }
                return Results.Redirect("/webafit/subscriptions");
            });
            s.Get("/webafit/store/2", r => Page(WebUser(r), "<h2>Negozio</h2><ul>" + string.Concat(Rows(r.D, "services").Select(x => $"<li>{E(S(x, "Description"))}: {M(x, "Price"):0.00} €</li>")) + "</ul>"));

            // the link of the password-reset e-mail (WebUser/ResetPassword)
            JsonObject ResetReq(Rq r) => Rows(r.D, "resets").FirstOrDefault(x => S(x, "token") == r.Q("t") && r.Q("t") != "" && x["done"] == null);
            s.Get("/webafit/reset", r => ResetReq(r) == null ? Page(null, "<p>Link non valido o già usato.</p>") : Page(null,
                $"<form method=\"post\" action=\"/webafit/reset?t={E(r.Q("t"))}\"><input name=\"nuova\" type=\"password\" placeholder=\"Nuova password\"><input name=\"conferma\" type=\"password\" placeholder=\"Conferma password\"><button>Reimposta</button></form>"));
            s.Post("/webafit/reset", r =>
            {
                if (ResetReq(r) is not JsonObject q) return Page(null, "<p>Link non valido o già usato.</p>");
                var err = SetPassword(User(r.D, N(q, "user")), r.Q("nuova"), r.Q("conferma"));
                if (err == null) q["done"] = Iso(DateTime.Now);
                return Page(null, $"<p>{E(err ?? "Password reimpostata: ora puoi accedere con la nuova password.")}</p>");
            });

            // legacy portal links of Config (PAGAMENTO_ABBONAMENTO_LINK*, CHECK_PW_ULTIMA_MODIFICA_LINK, REMEMBER_PSW_LINK): served by the pages above
            s.Get("/portal/Login.aspx", r => Results.Redirect(r.Q("ReturnUrl").Contains("Checkout", StringComparison.OrdinalIgnoreCase) || r.Q("ReturnUrl").Contains("Payments", StringComparison.OrdinalIgnoreCase) ? "/webafit/subscriptions" : "/webafit/"));
            s.Get("/portal/LostPassword.aspx", r => Page(null, "<form method=\"post\"><input name=\"webLogin\" placeholder=\"Nome utente\"><input name=\"eMail\" placeholder=\"E-mail\"><input name=\"sms\" placeholder=\"Cellulare\"><button>Recupera password</button></form>"));
            s.Post("/portal/LostPassword.aspx", r => Page(null, $"<p>{E(S(Reset(r, r.Q("webLogin"), r.Q("eMail"), r.Q("sms")), "Comment"))}</p>"));

            // staff attendance (PRESENZA_ONLINE_CLOUD_LINK, PRESENZE_ONLINE_URL): today's lessons, instructor and bookings
            s.Get("/presenze/", r => Html("<h1>Presenze di oggi</h1><ul>" + string.Concat(Rows(r.D, "lessons").Where(l => Start(l).Date == DateTime.Today).OrderBy(Start)
                .Select(l => $"<li>{Start(l):HH:mm} {E(S(Svc(r.D, N(l, "svc")), "Description"))} ({E(S(l, "note"))}): {Booked(r.D, N(l, "id")).Count} prenotati</li>")) + "</ul>", "Presenze"));
        }
    }
}
