// Stand-in for the festival's servers: a Prismic repository over a data folder, on 127.0.0.1.
//   GET <api>                   the refs: one master ref, a hash of the documents
//   GET <api>/documents/search  ?ref=&access_token=&q=[[at(document.type,"X")]]&pageSize=N[&page=P]: the documents
//                               of type X; 400 for a ref that is not the master ref
//   GET <any other path>        the file at that path in the data folder (images, the app-status JSON)
// Documents are the Prismic-shaped JSON files under <data>/documents (one document or an array per file);
// an image "url" that starts with "/" is answered as a URL on this server.
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Prismic;

public class PrismicServer : IDisposable
{
    public const string ApiPath = "/api/v2";
    private readonly HttpListener Listener = new();
    private readonly string DataFolder;
    public string BaseUrl { get; }
    public string ApiUrl => BaseUrl + ApiPath;

    public PrismicServer(int port, string dataFolder)
    {
        DataFolder = Path.GetFullPath(dataFolder);
        BaseUrl = $"http://127.0.0.1:{port}";
        Listener.Prefixes.Add(BaseUrl + "/");
        Listener.Start();
        Task.Run(Serve);
    }

    private async Task Serve()
    {
        while (Listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await Listener.GetContextAsync(); }
            catch (Exception) { return; }
            try { Answer(context); }
            catch (Exception e) { Write(context.Response, 500, "text/plain", e.Message); }
        }
    }

    private void Answer(HttpListenerContext context)
    {
        var path = context.Request.Url.AbsolutePath.TrimEnd('/');
        var documents = Documents();
        var masterRef = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(documents.ToString(Formatting.None)))).ToLowerInvariant();
        if (path == ApiPath)
        {
            var refs = new JObject { ["refs"] = new JArray(new JObject { ["id"] = "master", ["ref"] = masterRef, ["label"] = "Master", ["isMasterRef"] = true }) };
            Write(context.Response, 200, "application/json", refs.ToString());
        }
        else if (path == ApiPath + "/documents/search")
            Search(context, documents, masterRef);
        else
        {
            var file = Path.GetFullPath(Path.Combine(DataFolder, Uri.UnescapeDataString(path).TrimStart('/')));
            if (file.StartsWith(DataFolder + Path.DirectorySeparatorChar) && File.Exists(file))
                Write(context.Response, 200, file.EndsWith(".json") ? "application/json" : "application/octet-stream", File.ReadAllBytes(file));
            else Write(context.Response, 404, "text/plain", "Not found");
        }
    }

    private void Search(HttpListenerContext context, JArray documents, string masterRef)
    {
        var query = context.Request.QueryString;
        if (query["ref"] != masterRef)
        {
            Write(context.Response, 400, "application/json", new JObject { ["type"] = "api_notfound_error", ["message"] = $"Master ref is: {masterRef}" }.ToString());
            return;
        }
        // Only an at(document.type, ...) query is read; any other q, or none, matches all
        // documents, unlike Prismic, which applies every predicate.
        var type = Regex.Match(query["q"] ?? "", @"^\[\[at\(document\.type,\s*""([^""]+)""\)\]\]$").Groups[1].Value;
        var matching = documents.Where(d => type == "" || (string)d["type"] == type).ToList();
        var pageSize = int.TryParse(query["pageSize"], out var size) && size > 0 ? size : 20;
        var page = int.TryParse(query["page"], out var number) && number > 0 ? number : 1;
        var pages = Math.Max(1, (matching.Count + pageSize - 1) / pageSize);
        var results = new JArray(matching.Skip((page - 1) * pageSize).Take(pageSize));
        foreach (var url in results.SelectTokens("$..url").OfType<JValue>().Where(v => ((string)v)?.StartsWith("/") == true))
            url.Value = BaseUrl + url.Value;
        var answer = new JObject
        {
            ["page"] = page,
            ["results_per_page"] = pageSize,
            ["results_size"] = results.Count,
            ["total_results_size"] = matching.Count,
            ["total_pages"] = pages,
            ["next_page"] = page < pages ? context.Request.Url.ToString().Replace("&page=" + page, "") + "&page=" + (page + 1) : null,
            ["prev_page"] = null,
            ["results"] = results,
        };
        Write(context.Response, 200, "application/json", answer.ToString());
    }

    private JArray Documents()
    {
        var documents = new JArray();
        var folder = Path.Combine(DataFolder, "documents");
        if (!Directory.Exists(folder)) return documents;
        foreach (var file in Directory.GetFiles(folder, "*.json").OrderBy(f => f, StringComparer.Ordinal))
        {
            var json = JToken.Parse(File.ReadAllText(file));
            foreach (var document in json is JArray array ? array : new JArray(json)) documents.Add(document);
        }
        return documents;
    }

    private static void Write(HttpListenerResponse response, int status, string contentType, string body) => Write(response, status, contentType, Encoding.UTF8.GetBytes(body));

    private static void Write(HttpListenerResponse response, int status, string contentType, byte[] body)
    {
        response.StatusCode = status;
        response.ContentType = contentType;
        response.OutputStream.Write(body);
        response.Close();
    }

    public void Dispose() => Listener.Close();
}
