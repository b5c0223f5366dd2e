// The Prismic stand-in's command line: Prismic [--port N] [--data folder]; serves until stopped.
using Prismic;

var port = 8787;
var data = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "sample");
for (var i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--port") port = int.Parse(args[i + 1]);
    if (args[i] == "--data") data = args[i + 1];
}
using var server = new PrismicServer(port, data);
Console.WriteLine($"Prismic stand-in: {server.ApiUrl} over {Path.GetFullPath(data)}");
await Task.Delay(Timeout.Infinite);
