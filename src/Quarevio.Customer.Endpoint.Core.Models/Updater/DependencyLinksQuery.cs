using System.Diagnostics.CodeAnalysis;
using System.Collections.Specialized;
using Quarevio.Core;
using Quarevio.Core.Net;

namespace Quarevio.Customer.Endpoint.Core.Models.Updater;

public class DependencyLinksQuery
{
    /// <summary>
    /// Dependencies to obtain.
    /// </summary>
    public List<DependencyType> Types { get; }

    /// <summary>
    /// Required dotnet-runtime version.
    /// </summary>
    public NetFrameworkType NetVersion { get; }

    public DependencyLinksQuery(List<DependencyType> types, NetFrameworkType netVersion)
    {
        Types = types;
        NetVersion = netVersion;
    }

    /// <summary>
    /// Always returns true. An absent netVersion falls back to Net5_0, and types is whatever
    /// GetQueryEnumValues yields for that key.
    /// </summary>
    public static bool TryParse(Uri uri, [NotNullWhen(true)] out DependencyLinksQuery? result)
    {
        var types = uri.GetQueryEnumValues<DependencyType>("types");

        if (!uri.TryGetFirstQueryEnumValue("netVersion", out NetFrameworkType netVersion))
        {
            // do not fail if `netVersion` was not passed, for backward compatibility reasons
            netVersion = NetFrameworkType.Net5_0;
        }

        result = new DependencyLinksQuery(types, netVersion);
        return true;
    }

    /// <summary>
    /// Builds the query in the form TryParse reads: one "types" entry per type, then a single
    /// netVersion. For example, two types give types=A, types=B and netVersion=X.
    /// </summary>
    public NameValueCollection GetQueryParameters()
    {
        var nvc = new NameValueCollection();

        foreach (var type in Types)
        {
            nvc.Add("types", type.ToString());
        }

        nvc.Add("netVersion", NetVersion.ToString());

        return nvc;
    }
}
