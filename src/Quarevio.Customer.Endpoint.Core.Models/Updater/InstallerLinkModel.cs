/*
 * Download link for one installer, per endpoint type and OS platform, with version, optional
 * expiry, file URL, SHA-256 hash and size in bytes.
 */
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Core.Models.Updater;

public class InstallerLinkModel
{
    public EndpointType Type { get; set; }

    public OperatingSystemPlatform Platform { get; set; }

    public string Version { get; set; }

    public DateTimeOffset? Expires { get; set; }

    public string FileUrl { get; set; }

    public string Sha256Hash { get; set; }

    public long SizeInBytes { get; set; }
}
