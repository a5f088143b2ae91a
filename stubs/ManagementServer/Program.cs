// STAND-IN management server, console host (see ManagementServer.cs):
//   dotnet run --project stubs/ManagementServer -- --port 5080 --packages <dir> --client <id>=<secret>
//       [--client ...] [--reassign <pcIdentity>=<newPcIdentity>] [--token-lifetime <s>] [--max-rps <n>]
// Runs until Ctrl+C or SIGTERM.
using Quarevio.Stubs.ManagementServer;

int port = 0, tokenLifetime = 3600, maxRps = 0;
string packages = Path.Combine(Environment.CurrentDirectory, "packages");
var clients = new Dictionary<string, string>();
var reassign = new List<string[]>();
for (int i = 0; i + 1 < args.Length; i += 2)
{
    var value = args[i + 1];
    switch (args[i])
    {
        case "--port": port = int.Parse(value); break;
        case "--packages": packages = Path.GetFullPath(value); break;
        case "--client": clients[value.Split('=', 2)[0]] = value.Split('=', 2)[1]; break;
        case "--reassign": reassign.Add(value.Split('=', 2)); break;
        case "--token-lifetime": tokenLifetime = int.Parse(value); break;
        case "--max-rps": maxRps = int.Parse(value); break;
        default: Console.Error.WriteLine($"Unknown option {args[i]}"); return 2;
    }
}

using var server = new ManagementServer(port, packages, clients) { TokenLifetimeSeconds = tokenLifetime, MaxRequestsPerSecond = maxRps };
foreach (var pair in reassign)
{
    server.ReassignDevice(pair[0], pair[1]);
}
server.Start();
Console.WriteLine($"Listening on {server.BaseUri} (packages: {server.PackageDirectory}, clients: {string.Join(", ", clients.Keys)})");

var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.TrySetResult();
await stop.Task;
return 0;
