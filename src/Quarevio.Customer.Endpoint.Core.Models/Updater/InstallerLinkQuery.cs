/*
 * Query for an installer link by endpoint type, platform and version. ToString writes all three as
 * query parameters, and TryParse reads them back from a URI, returning false with a null result
 * when any is missing or invalid.
 */
using Quarevio.Server.Definitions;
using Quarevio.Core.Net;

namespace Quarevio.Customer.Endpoint.Core.Models.Updater;

public class InstallerLinkQuery
{
    public EndpointType Type { get; }

    public OperatingSystemPlatform Platform { get; }

    public string Version { get; }

    public InstallerLinkQuery(EndpointType type,
        OperatingSystemPlatform platform,
        string version)
    {
        Type = type;
        Platform = platform;
        Version = version;
    }

    public override string ToString()
    {
        return $"type={Type}&platform={Platform}&version={Version}";
    }

    public static bool TryParse(Uri uri, out InstallerLinkQuery? result)
    {
        // fail-fast, since we want all to be present *all the time*
        result = null;

        if (!uri.TryGetFirstQueryEnumValue("type", out EndpointType endpointType))
        {
            return false;
        }

        if (!uri.TryGetFirstQueryValue("platform", out string? platformString))
        {
            return false;
        }

        // The raw platform text is read first, so Win32 is matched by exact, case-sensitive
        // comparison before any enum parsing; every other value must parse as an
        // OperatingSystemPlatform.
        OperatingSystemPlatform platformType;

        // "Win32" should not be enumerated, allow BW-compatibility
        if (platformString == "Win32")
        {
            platformType = OperatingSystemPlatform.Windows;
        }
        else if (!uri.TryGetFirstQueryEnumValue("platform", out platformType))
        {
            return false;
        }

        if (!uri.TryGetFirstQueryValue("version", out string? version))
        {
            return false;
        }

        // Reached only when all three values were found; version can be any string and is not
        // checked as a version.
        result = new InstallerLinkQuery(endpointType, platformType, version);
        return true;
    }
}
