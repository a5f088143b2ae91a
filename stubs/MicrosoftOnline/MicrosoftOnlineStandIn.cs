// Stand-in for Microsoft's identity platform and Microsoft Graph, served on 127.0.0.1 over plain HTTP. The code reaches
// it when the environment variable QUAREVIO_MICROSOFTONLINE_URL holds its address: 018 then sends the requests it builds
// for https://login.microsoftonline.com and https://graph.microsoft.com here, with path and query unchanged.
// Paths starting with /v1.0/ are Graph's; all others are the identity platform's.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Quarevio.Stubs.MicrosoftOnline;

public sealed class MicrosoftOnlineStandIn : IAsyncDisposable
{
    /// <summary>The setting (environment variable) that routes 018's Microsoft traffic to a stand-in.</summary>
    public const string Setting = "QUAREVIO_MICROSOFTONLINE_URL";

    private readonly WebApplication _app;

    public Tenant Tenant { get; }
    public IdentityPlatform Identity { get; }
    public GraphApi Graph { get; }

    /// <summary>The public client application administrators sign in with (the console's authentication app).</summary>
    public string SignInAppId { get; }

    public string Url { get; private set; }

    private MicrosoftOnlineStandIn(Tenant tenant, string signInAppId)
    {
        Tenant = tenant;
        Identity = new IdentityPlatform(tenant);
        Graph = new GraphApi(tenant, Identity);
        SignInAppId = (string)tenant.AddApplication("Quarevio Console sign-in", publicClient: true, signInAppId)["appId"];
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        _app = builder.Build();
        _app.Urls.Add("http://127.0.0.1:0");
        _app.Run(ctx =>
        {
            var segments = ctx.Request.Path.Value!.Trim('/').Split('/');
            return segments[0] == "v1.0" ? Graph.HandleAsync(ctx, segments[1..]) : Identity.HandleAsync(ctx, segments);
        });
    }

    /// <summary>Starts a stand-in with a new tenant on a free port of 127.0.0.1.</summary>
    public static async Task<MicrosoftOnlineStandIn> StartAsync(Tenant tenant = null, string signInAppId = null)
    {
        var standIn = new MicrosoftOnlineStandIn(tenant ?? new Tenant(), signInAppId);
        await standIn._app.StartAsync();
        standIn.Url = standIn._app.Urls.First();
        return standIn;
    }

    public async ValueTask DisposeAsync() => await _app.DisposeAsync();

    /// <summary>Runs the stand-in until Ctrl+C or SIGTERM; --app-id sets the sign-in app's id.</summary>
    public static async Task Main(string[] args)
    {
        var appId = args.SkipWhile(a => a != "--app-id").Skip(1).FirstOrDefault();
        await using var standIn = await StartAsync(signInAppId: appId);
        var admin = standIn.Tenant.List("users").First(u => standIn.Tenant.HasRole((string)u["id"], Tenant.GlobalAdministratorTemplateId));
        Console.WriteLine($"{Setting}={standIn.Url}");
        Console.WriteLine($"SignInAppId={standIn.SignInAppId}");
        Console.WriteLine($"TenantId={standIn.Tenant.Id}");
        Console.WriteLine($"Administrator={admin["userPrincipalName"]}");
        Console.Out.Flush();
        await standIn._app.WaitForShutdownAsync();
    }
}
