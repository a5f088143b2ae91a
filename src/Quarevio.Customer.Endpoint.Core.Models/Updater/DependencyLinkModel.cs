/*
 * Download link for one dependency: type, version, optional expiry, file URL, SHA-256 hash and
 * size in bytes.
 */
namespace Quarevio.Customer.Endpoint.Core.Models.Updater;

public class DependencyLinkModel
{
    public DependencyType Type { get; set; }

    public string Version { get; set; }

    public DateTimeOffset? Expires { get; set; }

    public string FileUrl { get; set; }

    public string Sha256Hash { get; set; }

    public long SizeInBytes { get; set; }
}
