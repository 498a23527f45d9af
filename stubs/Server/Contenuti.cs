// Replacement of the club's servers: CMS articles, push notification list, timetable (Prenotazioni.aspx), reception hours, camera snapshot, images.
using System.Text.Json.Nodes;

namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static JsonObject News(Rq r, JsonObject n)
        {
            var img = $"{r.Base}/media/news-{N(n, "id")}.jpg";
            return new JsonObject
            {
                ["id"] = N(n, "id"), ["title"] = S(n, "title"), ["content"] = S(n, "content") + $"<p><img src=\"{img}\"></p>", ["date"] = S(n, "date"),
                ["featured_image"] = new JsonObject { ["source"] = img }
            };
        }

        static void MapContenuti(Srv s)
        {
            // Joomla page-builder: task=contenuto.getContents&catid=<cat> (list, newest first) or task=contenuto.getContent&id=<id> (one article)
            s.Get("/index.php", r =>
            {
                if (!r.Q("option").Equals("com_nlsppagebuilder", StringComparison.OrdinalIgnoreCase)) return Results.NotFound();
                if (r.Q("task").Equals("contenuto.getContents", StringComparison.OrdinalIgnoreCase))
                    return new JsonArray(Rows(r.D, "news").Where(n => S(n, "cat").Equals(r.Q("catid").Trim(), StringComparison.OrdinalIgnoreCase))
                        .OrderByDescending(n => T(S(n, "date"))).Select(n => (JsonNode)News(r, n)).ToArray());
                if (r.Q("task").Equals("contenuto.getContent", StringComparison.OrdinalIgnoreCase) && Rows(r.D, "news").FirstOrDefault(n => N(n, "id") == r.I("id")) is JsonObject a)
                    return News(r, a);
                return Results.NotFound();
            });
            // The file name is ignored, so every media path, including the news-<id>.jpg address
            // that News builds for each article, gets the result of Image(), which takes nothing
            // from the request.
            s.Get("/media/{file}", r => Image());

            s.Api("GetPushList.aspx", r => new JsonArray(Rows(r.D, "notifications").OrderByDescending(n => T(S(n, "DataNotifica"))).Select(n => (JsonNode)n.DeepClone()).ToArray()));
            s.Api("GetOrariReception.aspx", r => r.D["reception"].DeepClone());

            // timetable of every lesson of a category from Data (dd/MM/yy) for Giorni days; Iniziate=False leaves out the ones already started
            s.Api("Prenotazioni.aspx", r =>
            {
                var from = (D(r.Q("Data")) ?? DateTime.Today).Date;
                var to = from.AddDays(r.I("Giorni", 7));
                bool started = r.Q("Iniziate").Equals("true", StringComparison.OrdinalIgnoreCase);
                return Table(Rows(r.D, "lessons").Where(l => N(Svc(r.D, N(l, "svc")), "CategoryID") == r.I("IdCategoria") && Start(l) >= from && Start(l) < to && (started || Start(l) > DateTime.Now))
                    .OrderBy(Start).Select(l => Corso(r.D, l, null)));
            });

            // camera: the configurable path
            s.Get("/camera/snapshot.jpg", r => Image());
        }
    }
}
