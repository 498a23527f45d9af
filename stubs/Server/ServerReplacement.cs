// Replacement of the club's servers: start, in-memory data, request parsing, token checks and helpers.
// One origin serves every base URL. Config field → path (B = the base URL returned by Start, e.g. http://127.0.0.1:5123):
//   URLAPPTOKEN                            = B + "/token/" + GUIDAPP   (GUIDAPP must be the "app.guid" of data.json)
//   BASEURL                                = B + "/v1/"
//   BASEURLAPI                             = B + "/website/services/"
//   BASEWORDPRESSPAPI                      = B + "/index.php?option=com_nlsppagebuilder&task=contenuto.getContents&format=json&catid="
//   BASEWORDPRESSPAPIBYID                  = B + "/index.php?option=com_nlsppagebuilder&task=contenuto.getContent&format=json&id="
//   BASEURL_BACKEND                        = B + "/backend/"
//   CHECK_PW_ULTIMA_MODIFICA_LINK_INFORYOU = B + "/webafit/"
//   PAGAMENTO_ABBONAMENTO_LINK_INFORYOU    = B + "/webafit/subscriptions"
//   ACQUISTI_WEB_LINK_INFORYOU             = B + "/webafit/store/2"
//   PAGAMENTO_ABBONAMENTO_LINK             = B + "/portal/Login.aspx?ReturnUrl=/Checkout.aspx?orderid="
//   PAGAMENTO_ABBONAMENTO_LINK_NEW         = B + "/portal/Login.aspx?ReturnUrl=/Payments.aspx"
//   CHECK_PW_ULTIMA_MODIFICA_LINK          = B + "/portal/Login.aspx?"
//   REMEMBER_PSW_LINK                      = B + "/portal/LostPassword.aspx"
//   PRESENZA_ONLINE_CLOUD_LINK             = B + "/presenze/"
//   PRESENZE_ONLINE_URL                    = B + "/presenze/"
//   VIDEO_URL (the camera snapshot)        = B + "/camera/snapshot.jpg"
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static JsonObject last;
        public static JsonNode Data => last;

        public static WebApplication Start(int port, out string baseUrl)
        {
            var dir = Path.GetDirectoryName(typeof(ServerReplacement).Assembly.Location);
            var d = Seed(JsonNode.Parse(File.ReadAllText(Path.Combine(dir, "data.json")), null, new System.Text.Json.JsonDocumentOptions { CommentHandling = System.Text.Json.JsonCommentHandling.Skip }).AsObject());
            var b = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = dir });
            b.Logging.ClearProviders();
            b.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = b.Build();
            var s = new Srv { App = app, D = d };
            MapLogin(s); MapHome(s); MapPrenotazioni(s); MapAbbonamenti(s); MapBorsellini(s); MapContenuti(s); MapAccount(s); MapPortale(s);
            app.StartAsync().GetAwaiter().GetResult();
            baseUrl = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First().TrimEnd('/');
            last = d;
            return app;
        }

        // ---- seed: "@N" = today+N days (dd/MM/yyyy), "@NTHH:mm" = that day at that time (ISO); lessons expanded from the weekly timetable
        static JsonObject Seed(JsonObject d)
        {
            Rel(d);
            var lessons = new JsonArray();
            int id = 1000;
            var today = DateTime.Today;
            foreach (var t in Rows(d, "timetable"))
            {
                if (t["soon"] != null)
                {   // one lesson starting within the next 2 hours
                    var st = DateTime.Now.AddMinutes(N(t, "soon"));
                    st = new DateTime(st.Year, st.Month, st.Day, st.Hour, st.Minute / 5 * 5, 0);
                    lessons.Add(Lesson(++id, t, st, true));
                    continue;
                }
                var at = TimeSpan.Parse(S(t, "at"), CultureInfo.InvariantCulture);
                for (var day = today.AddDays(-28); day <= today.AddDays(42); day = day.AddDays(1))
                    if (S(t, "days").Contains(((int)day.DayOfWeek).ToString())) lessons.Add(Lesson(++id, t, day + at, false));
            }
            d["lessons"] = lessons;
            JsonArray Resolve(string name)
            {   // seed bookings name a service and a day offset (or "soon"): the first lesson of that service from that day
                var res = new JsonArray();
                foreach (var x in Rows(d, name))
                {
                    var from = today.AddDays(N(x, "day"));
                    var l = Rows(d, "lessons").Where(l => N(l, "svc") == N(x, "svc") && (x["soon"] != null ? l["soon"] != null : T(S(l, "start")) >= from && l["soon"] == null))
                        .OrderBy(l => T(S(l, "start"))).FirstOrDefault();
                    if (l == null) continue;
                    res.Add(new JsonObject { ["id"] = res.Count + 1, ["user"] = N(x, "user"), ["lesson"] = N(l, "id"), ["isc"] = x["isc"]?.DeepClone(),
                        ["note"] = S(x, "note") ?? "", ["created"] = Iso(new[] { T(S(l, "start")).AddDays(-2), DateTime.Now.AddDays(-1) }.Min().AddMinutes(res.Count)) });
                }
                return res;
            }
            d["bookings"] = Resolve("bookings");
            d["waiting"] = Resolve("waiting");
            d["tokens"] = new JsonObject();
            foreach (var k in new[] { "log", "devices", "resets", "orders" }) d[k] ??= new JsonArray();
            return d;
        }

        static JsonObject Lesson(int id, JsonNode t, DateTime st, bool soon) => new()
        {
            ["id"] = id, ["svc"] = N(t, "svc"), ["start"] = Iso(st), ["end"] = Iso(st.AddMinutes(N(t, "min"))),
            ["max"] = N(t, "max"), ["note"] = S(t, "note") ?? "", ["soon"] = soon ? true : null
        };

        static void Rel(JsonNode n)
        {
            if (n is JsonObject o) foreach (var k in o.Select(p => p.Key).ToList()) { if (Rd(o[k]) is string v) o[k] = v; else Rel(o[k]); }
            else if (n is JsonArray a) for (int i = 0; i < a.Count; i++) { if (Rd(a[i]) is string v) a[i] = v; else Rel(a[i]); }
        }

        static string Rd(JsonNode n)
        {
            if (n is not JsonValue v || !v.TryGetValue<string>(out var s) || !s.StartsWith('@')) return null;
            var p = s[1..].Split('T');
            var day = DateTime.Today.AddDays(int.Parse(p[0], CultureInfo.InvariantCulture));
            return p.Length == 1 ? Dmy(day) : Iso(day + TimeSpan.Parse(p[1], CultureInfo.InvariantCulture));
        }

        // ---- hosting: every handler runs under one lock on the data; it returns a JsonNode (JSON), a string (plain text) or an IResult
        sealed class Srv
        {
            public WebApplication App; public JsonObject D;
            public void Get(string path, Func<Rq, object> h) => App.MapGet(path, (HttpContext c) => Run(c, h, false));
            public void Post(string path, Func<Rq, object> h) => App.MapPost(path, (HttpContext c) => Run(c, h, true));
            public void Api(string name, Func<Rq, object> h) => Get("/website/services/" + name, h);
            async Task Run(HttpContext c, Func<Rq, object> h, bool body)
            {
                var r = new Rq(c, D);
                if (body) await r.ReadBody();
                object o;
                lock (D) o = h(r);
                await (o switch
                {
                    IResult x => x,
                    JsonNode n => Results.Text(n.ToJsonString(Json), "application/json; charset=utf-8"),
                    _ => Results.Text(o?.ToString() ?? "", "text/plain; charset=utf-8")
                }).ExecuteAsync(c);
            }
        }

        static readonly System.Text.Json.JsonSerializerOptions Json = new() { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        // a request: raw query parsed by hand (keys case-insensitive, %XX decoded as UTF-8, '+' kept literal), form or JSON body
        sealed class Rq
        {
            public HttpContext C; public JsonObject D; public JsonObject U;
            readonly Dictionary<string, string> q = new(StringComparer.OrdinalIgnoreCase);
            public Rq(HttpContext c, JsonObject d)
            {
                C = c; D = d;
                foreach (var part in (c.Request.QueryString.Value ?? "").TrimStart('?').Split('&'))
                {
                    if (part == "") continue;
                    int i = part.IndexOf('=');
                    q.TryAdd(Un(i < 0 ? part : part[..i]), i < 0 ? "" : Un(part[(i + 1)..]));
                }
            }
            static string Un(string s) { try { return Uri.UnescapeDataString(s); } catch { return s; } }
            public async Task ReadBody()
            {
                if (C.Request.HasFormContentType)
                    foreach (var f in await C.Request.ReadFormAsync()) q[f.Key] = f.Value.ToString();
                else
                {
                    var text = await new StreamReader(C.Request.Body).ReadToEndAsync();
                    try { foreach (var p in JsonNode.Parse(text).AsObject()) q[p.Key] = p.Value?.ToString() ?? ""; } catch { }
                }
            }
            public string Q(string k) => q.TryGetValue(k, out var v) ? v : "";
            public int I(string k, int def = 0) => int.TryParse(Q(k).Trim(), out var n) ? n : def;
            public string Base => $"{C.Request.Scheme}://{C.Request.Host}";
        }

        // ---- token checks: BASEURL calls need the app token issued by URLAPPTOKEN and (unless anonymous is allowed) a valid AuthToken
        static object Auth(Rq r, bool anonymous = false)
        {
            if (r.C.Request.Headers["AppToken"].ToString() != S(r.D["app"], "token"))
                return Results.Text(Ko("AppToken non valido").ToJsonString(), "application/json", statusCode: 401);
            var tok = r.C.Request.Headers["AuthToken"].ToString();
            r.U = tok != "" && r.D["tokens"][tok] != null ? User(r.D, N(r.D["tokens"], tok)) : null;
            if (r.U == null && !anonymous)
                return Results.Text(Ko("AuthToken non valido").ToJsonString(), "application/json", statusCode: 401);
            return null;
        }

        static string NewToken(Rq r, JsonObject u)
        {
            var t = Guid.NewGuid().ToString("N");
            r.D["tokens"][t] = N(u, "IDUtente");
            return t;
        }

        // ---- reply shapes
        static JsonObject Ok(JsonNode item = null, string comment = null) => new() { ["Successful"] = true, ["Comment"] = comment, ["Item"] = item };
        static JsonObject Ko(string comment) => new() { ["Successful"] = false, ["Comment"] = comment };
        static JsonObject Items(IEnumerable<JsonNode> items) => new() { ["Successful"] = true, ["Comment"] = null, ["Items"] = new JsonArray(items.ToArray()) };
        static JsonObject Table(IEnumerable<JsonNode> rows) => new() { ["Table"] = new JsonArray(rows.ToArray()) };
        static JsonObject Row(JsonNode n, params string[] keys) { var o = new JsonObject(); foreach (var k in keys) o[k] = n[k]?.DeepClone(); return o; }
        static IResult Html(string body, string title = "ElraZo") =>
            Results.Text($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><meta name=\"viewport\" content=\"width=device-width\"><title>{title}</title></head><body>{body}</body></html>", "text/html; charset=utf-8");
        static string E(string s) => System.Net.WebUtility.HtmlEncode(s ?? "");

        // ---- data access
        static IEnumerable<JsonObject> Rows(JsonObject d, string name) => (d[name] as JsonArray ?? new JsonArray()).Select(x => x.AsObject());
        static JsonObject User(JsonObject d, int id) => Rows(d, "users").FirstOrDefault(u => N(u, "IDUtente") == id);
        static JsonObject UserByLogin(JsonObject d, string login) => Rows(d, "users").FirstOrDefault(u => string.Equals(S(u, "WebLogin"), login?.Trim(), StringComparison.OrdinalIgnoreCase));
        static string S(JsonNode n, string k) => n?[k]?.ToString();
        static int N(JsonNode n, string k) => n?[k] is JsonValue v && (v.TryGetValue<int>(out var i) || int.TryParse(v.ToString(), out i)) ? i : 0;
        static decimal M(JsonNode n, string k) => n?[k] is JsonValue v && (v.TryGetValue<decimal>(out var m) || decimal.TryParse(v.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out m)) ? m : 0;
        static int NextId(JsonObject d, string name, string key, int first) => Rows(d, name).Select(x => N(x, key)).DefaultIfEmpty(first - 1).Max() + 1;

        // ---- dates: ISO (no offset) for DateTime fields, dd/MM/yyyy for string dates; parsing tolerant of it-IT short dates and 2-digit years
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static string Iso(DateTime t) => t.ToString("s", Inv);
        static string Dmy(DateTime t) => t.ToString("dd/MM/yyyy", Inv);
        static DateTime T(string s) => DateTime.TryParse(s, Inv, DateTimeStyles.None, out var t) ? t : DateTime.MinValue;
        static DateTime? D(string s)
        {
            s = (s ?? "").Trim().Replace('-', '/').Replace('.', '/');
            if (DateTime.TryParseExact(s, new[] { "d/M/yyyy", "d/M/yy", "yyyy/M/d", "s", "d/M/yyyy H:mm:ss", "d/M/yyyy H:mm" }, Inv, DateTimeStyles.None, out var t)) return t;
            return DateTime.TryParse(s, Inv, DateTimeStyles.None, out t) ? t : null;
        }
        static DateTime Dt(JsonNode n, string k) => D(S(n, k)) ?? DateTime.MinValue;

        static string Md5(string s) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(s)));

        // the blank placeholder image (camera, profile photos, news pictures): an 8x8 white baseline JPEG
        static readonly byte[] Blank = Convert.FromBase64String("/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDABALDA4MChAODQ4SERATGCgaGBYWGDEjJR0oOjM9PDkzODdASFxOQERXRTc4UG1RV19iZ2hnPk1xeXBkeFxlZ2P/wAALCAAIAAgBAREA/8QAFAABAAAAAAAAAAAAAAAAAAAAB//EABQQAQAAAAAAAAAAAAAAAAAAAAD/2gAIAQEAAD8AQH//2Q==");
        static IResult Image() => Results.Bytes(Blank, "image/jpeg");
    }
}
